using UnityEngine;

/// <summary>
/// One grade cell in the soul-stone list, counting how many stones of the chosen sort have grade
/// m_Index.
/// </summary>
public class scroll_item_soulring : MonoBehaviour
{
	////////////////////////////////////////////////////////////////////////
	// Member Variable
	////////////////////////////////////////////////////////////////////////

	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder ();

	int m_Index;								// 영혼석이 해당하는 등급 index.
	int m_Grade;								// 영혼석이 해당하는 등급
	UISprite m_UIIcon;							// 영혼석의 아이콘.
	UISprite m_UIIconBack;						// 영혼석 아이콘의 배경.
	UISprite m_UIFocus;							// 화면에 표기하고 있음을 나타내는 객체.
	UILabel m_UICount;							// 해당 등급의 영혼석의 합계.

	pop_stone_upgrade m_POPSoulStone;			// 슬롯은 초기화에 반드시 부모를 필요로 한다.



	////////////////////////////////////////////////////////////////////////
	// Method
	////////////////////////////////////////////////////////////////////////

	// 해당 영혼석 리스트의 모든 영혼석을 탐색하여 정보를 표기해 준다.
	public void Refresh (DEF.SoulStone nSort)
	{
		// Counted fresh on each call, so changing the sort never keeps a stale total.
		int count = 0;

		// Icon 설정.
		m_UIIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameStone ((int)nSort);

		for (int i = 0; i < DEF.GetSoulStoneList (nSort).Count; i ++)
		{
			if (DEF.GetSoulStoneList (nSort)[i].Grade == m_Index)
				count ++;
		}
		m_UICount.text = count.ToString ();

		//개수가 0개일 경우.
		if (count == 0) {
			// A count of zero shows no number and greys icon and back to 55 of 255.
			m_UICount.text = string.Empty;
			m_UIIcon.color = UG.COLOR (55.0f, 55.0f, 55.0f);
			m_UIIconBack.color = UG.COLOR (55.0f, 55.0f, 55.0f);
		} else {
			// 아이콘을 밝은 색으로 적용.
			m_UIIcon.color = UG.COLOR (255.0f, 255.0f, 255.0f);
			// Both colors are reset, since cells are reused across sorts.
			m_UIIconBack.color = UG.COLOR (255.0f, 255.0f, 255.0f);
		}
	}

	// 포커싱 갱신.
	public void RefreshFocus (int nFocus)
	{
		// Exactly the cell whose index equals nFocus shows the focus frame.
		if (m_Index == nFocus) {
			m_UIFocus.gameObject.SetActive (true);
		} else {
			m_UIFocus.gameObject.SetActive (false);
		}
	}



	////////////////////////////////////////////////////////////////////////
	// 클릭 이벤트
	////////////////////////////////////////////////////////////////////////

	public void OnClick ()
	{
		m_POPSoulStone.Select (m_Index);
	}



	////////////////////////////////////////////////////////////////////////
	// Init
	////////////////////////////////////////////////////////////////////////

	public void Init (int nIndex, pop_stone_upgrade nPOP)
	{
		m_Index = nIndex;
		m_POPSoulStone = nPOP;

		// The icon is this object's own sprite; the other widgets are its children.
		m_UIIcon = this.transform.GetComponent <UISprite>();
		m_UIIconBack = m_UIIcon.transform.Find ("back").GetComponent <UISprite>();
		m_UIFocus = m_UIIcon.transform.Find ("focus").GetComponent <UISprite>();
		m_UICount = m_UIIcon.transform.Find ("count").GetComponent <UILabel>();
	}
}
