using UnityEngine;

/// <summary>
/// One item row in the ranking-point shop, either the normal or the VIP list, set by Init.
/// </summary>
public class scroll_item_rankingshop : MonoBehaviour {

	////////////////////////////////////////////////////////////////////////
	// Member Variable
	////////////////////////////////////////////////////////////////////////

	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder ();
	
	UISprite	m_UIIcon;			// 주화 아이콘
	UILabel		m_UIName;			// 상품
	UILabel		m_UILevel;			// 레벨
	UILabel		m_UIText;			// 정보
	UISprite	m_UIButton;			// 구매버튼
	UILabel		m_UIButtonPoint;	// 구매버튼의 레이블

	int	m_Index;
	/// <summary>
	/// Picks the VIP name, text, price and point balance; both lists share the same icon sprites.
	/// </summary>
	bool m_VIP;

	pop_ranking_shop	m_POPShop;



	////////////////////////////////////////////////////////////////////////
	// Method 
	////////////////////////////////////////////////////////////////////////

	// 화면을 갱신.
	public void Refresh() {
		// 랭킹 상점
		if (!m_VIP) {
			// 아이콘 설정.
			m_TempStr.Remove (0, m_TempStr.Length);
			m_TempStr.Append ("ranking_");
			m_TempStr.Append ((m_Index + 1).ToString ());
			m_UIIcon.spriteName = m_TempStr.ToString ();
			m_UIName.text = pop_ranking_shop.setDataName (GLOBAL.RANKING_ITEM_NAME [m_Index], m_Index);
			m_UIText.text = pop_ranking_shop.setDataText (GLOBAL.RANKING_ITEM_TEXT [m_Index], m_Index);

			// 가격 설정.
			int nPrice = pop_ranking_shop.getPrice (m_Index);

			// A negative price means the item is at max level; the button is dimmed and shows
			// "MAX".
			if (nPrice < 0) {
				// 위험한 상태이니 구매할 수 없도록 만들어 준다.
				m_UIButton.alpha = 0.2f;

				// 최대레벨에 도달했음을 표기해 준다.
				m_UIButtonPoint.text = "MAX";
				// The level label is cleared on both paths.
				m_UILevel.text = string.Empty;
			} else {
				// 주화의 가격 표기.
				m_TempStr.Remove (0, m_TempStr.Length);
				m_TempStr.Append (nPrice.ToString ());
				m_TempStr.Append (" P");

				m_UIButtonPoint.text = m_TempStr.ToString ();
				m_UILevel.text = string.Empty;

				// 가격이 보유 주화보다 높을경우, 버튼을 비활성화 시켜 버린다.
				if (m_POPShop.getPoint < nPrice)
					m_UIButton.alpha = 0.2f;
				else
					m_UIButton.alpha = 1.0f;
			}
		} else {
			// 아이콘 설정.
			m_TempStr.Remove (0, m_TempStr.Length);
			m_TempStr.Append ("ranking_");
			m_TempStr.Append ((m_Index + 1).ToString ());
			m_UIIcon.spriteName = m_TempStr.ToString ();
			m_UIName.text = pop_ranking_shop.setDataName_vip (GLOBAL.RANKING_ITEM_NAME_VIP [m_Index], m_Index);
			m_UIText.text = pop_ranking_shop.setDataText (GLOBAL.RANKING_ITEM_TEXT_VIP [m_Index], m_Index);

			// 가격 설정.
			int nPrice = pop_ranking_shop.getPrice_vip (m_Index);
			
			if (nPrice < 0) {
				// 위험한 상태이니 구매할 수 없도록 만들어 준다.
				m_UIButton.alpha = 0.2f;
				
				// 최대레벨에 도달했음을 표기해 준다.
				m_UIButtonPoint.text = "MAX";
				m_UILevel.text = string.Empty;
			} else {
				// 주화의 가격 표기.
				m_TempStr.Remove (0, m_TempStr.Length);
				m_TempStr.Append (nPrice.ToString ());
				m_TempStr.Append (" P");
				
				m_UIButtonPoint.text = m_TempStr.ToString ();
				m_UILevel.text = string.Empty;
				
				// 가격이 보유 주화보다 높을경우, 버튼을 비활성화 시켜 버린다.
				if (m_POPShop.getPoint_vip < nPrice)
					m_UIButton.alpha = 0.2f;
				else
					m_UIButton.alpha = 1.0f;
			}
		}
	}

	public void OnClick_Buy()
	{
		// 해당 아이템을 구매한다고 상점에게 알림.
		m_POPShop.BuyItem (m_Index, m_VIP);
	}



	////////////////////////////////////////////////////////////////////////
	// Init
	////////////////////////////////////////////////////////////////////////

	public void Init(int nIndex, bool nVip) {
		m_Index = nIndex;
		m_VIP = nVip;
		
		// Relies on the shop popup sitting exactly four parents above this row.
		m_POPShop = transform.parent.parent.parent.parent.GetComponent <pop_ranking_shop>();
		m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
		m_UIName = transform.Find("name").GetComponent<UILabel>();
		m_UILevel = transform.Find("level").GetComponent<UILabel>();
		m_UIText = transform.Find("text").GetComponent<UILabel>();
		m_UIButton = transform.Find("button").GetComponent<UISprite>();
		m_UIButtonPoint = m_UIButton.transform.Find("text").GetComponent<UILabel>();
		Refresh();
	}



	////////////////////////////////////////////////////////////////////////
	// Base
	////////////////////////////////////////////////////////////////////////

	void Update() {
	}
}
