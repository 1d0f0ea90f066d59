/*
 * Merges soul stones of one sort, opened from pop_soul_stone after its Init call has cloned one
 * grid cell per grade. Open refreshes the cells and selects a grade. Select redraws the detail
 * text, price and button from the live stone list. OnClick_Upgrade spends cash and soul base,
 * replaces two stones with one of the next grade, saves, and asks pop_soul_stone to update.
 */
using UnityEngine;

/// <summary>
/// Soul stone upgrade (pop_soul_stone/pop_stone_upgrade): for one necklace, the stones are counted by
/// grade, and NEED_COUNT stones of the selected grade are merged, for cash and soul base, into one
/// stone at the first level of the next grade.
/// </summary>
public class pop_stone_upgrade : MonoBehaviour
{
	const int NEED_COUNT = 2;
	const int GRADE_COUNT = 6;		// stone levels 0 to 17, three levels a grade

	pop_soul_stone			m_POPStone;
	pop						m_POP;
	motion_pop				m_UIPOP;
	UIGrid					m_UIGrid;
	/// <summary>
	/// Cell i stands for grade i, matching the index passed to its Init.
	/// </summary>
	scroll_item_soulring[]	m_UIItem = new scroll_item_soulring[GRADE_COUNT];
	UISprite				m_UIIcon;
	UISprite				m_UIIconBack;
	UILabel					m_UIName;
	UILabel					m_UIText;
	UISprite				m_UIButton;
	UILabel					m_UICash;

	DEF.SoulStone			m_Sort;
	/// <summary>
	/// The grade in focus, from 0 to GRADE_COUNT - 1; it is set only through Select.
	/// </summary>
	int						m_Grade;

	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

	public void Open(DEF.SoulStone nSort)
	{
		gameObject.SetActive(true);
		m_UIPOP.Play();

		m_Sort = nSort;
		m_UIIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameStone((int)m_Sort);

		for(int i = 0; i < m_UIItem.Length; i++)
		{
			m_UIItem[i].Refresh(m_Sort);
		}
		m_UIGrid.Reposition();

		// The lowest grade held is selected first.
		int tGrade = 0;
		while(tGrade < GRADE_COUNT - 1 && getCount(tGrade) == 0) tGrade++;
		// If no grade is held, the loop stops at the top grade with a count of 0, so grade 0 is
		// selected. With counts of 0, 0 and 3 for grades 0 to 2, grade 2 is selected.
		Select(getCount(tGrade) > 0 ? tGrade : 0);
	}

	public void Select(int nGrade)
	{
		m_Grade = nGrade;
		for(int i = 0; i < m_UIItem.Length; i++)
		{
			m_UIItem[i].RefreshFocus(m_Grade);
		}

		m_UIIconBack.spriteName = DEF_Balancing_SoulMode.SpriteNameStoneBack(m_Grade);
		m_UIName.text = DEF_Balancing_SoulMode.PieceName((int)m_Sort, m_Grade);

		// "value -> value of the merged stone"
		m_TempStr.Remove(0, m_TempStr.Length);
		// The current grade's value is shown at its first level, the grade times 3, for example
		// level 6 for grade 2.
		m_TempStr.Append(DEF_Balancing_SoulMode.PieceText((int)m_Sort, m_Grade * 3));
		// The top grade has no next grade, so no merge line follows.
		if(m_Grade < GRADE_COUNT - 1)
		{
			m_TempStr.Append("\n[ffdd00]x");
			m_TempStr.Append(NEED_COUNT);
			m_TempStr.Append(" > ");
			m_TempStr.Append(DEF_Balancing_SoulMode.PieceName((int)m_Sort, m_Grade + 1));
			m_TempStr.Append(" ");
			m_TempStr.Append(DEF_Balancing_SoulMode.getStoneValueString(m_Sort, DEF_Balancing_SoulMode.getStoneValue(m_Sort, (m_Grade + 1) * 3)));
		}
		m_UIText.text = m_TempStr.ToString();

		m_UICash.text = DEF_Balancing_SoulMode.getNeedCashUpgradeRing(m_Grade).ToString();
		// The dimming is only visual; OnClick_Upgrade checks the same conditions again.
		m_UIButton.alpha = (m_Grade < GRADE_COUNT - 1 && getCount(m_Grade) >= NEED_COUNT) ? 1f : 0.2f;
	}

	public void OnClick_Upgrade()
	{
		if(m_Grade >= GRADE_COUNT - 1 || getCount(m_Grade) < NEED_COUNT)
		{
			return;
		}

		int tCash = DEF_Balancing_SoulMode.getNeedCashUpgradeRing(m_Grade);
		int tBase = DEF_Balancing_SoulMode.getNeedBaseUpgradeRing(m_Grade);
		// Both costs are checked before either is taken, so a shortage of soul base leaves the
		// cash untouched.
		if(DEF.Cash < tCash)
		{
			m_POP.Open("alert_less_cash");
			return;
		}
		if(DEF.gSoulItemBase < tBase)
		{
			m_POP.Open("alert_less_soulbase");
			return;
		}

		DEF.UseCash(-tCash);
		DEF.gSoulItemBase -= tBase;

		int tUsed = 0;
		// Stones are marked deleted rather than removed, so the loop skips those already marked
		// and takes no more than NEED_COUNT.
		foreach(struct_soulstone tStone in DEF.GetSoulStoneList(m_Sort))
		{
			if(tUsed < NEED_COUNT && !tStone.IsDelete && tStone.Grade == m_Grade)
			{
				tStone.Delete();
				tUsed++;
			}
		}
		DEF.SoulRingListRefreshAll();
		// The new stone starts at the first level of the next grade: merging grade 1 stones gives
		// level 6.
		DEF.GetSoulStoneList(m_Sort).Add(new struct_soulstone((m_Grade + 1) * 3));

		DEF.SAVE();
		DEF.SAVE_DEVICE();

		for(int i = 0; i < m_UIItem.Length; i++)
		{
			m_UIItem[i].Refresh(m_Sort);
		}
		// Focus follows the new stone; the check above keeps this at most the top grade.
		Select(m_Grade + 1);
		m_POPStone.UpdateMainValue();
	}

	public void OnClick_Close()
	{
		gameObject.SetActive(false);
		// The parent list is redrawn on close so that it shows the merged stones.
		m_POPStone.Refresh();
	}

	int getCount(int nGrade)
	{
		int tCount = 0;
		foreach(struct_soulstone tStone in DEF.GetSoulStoneList(m_Sort))
		{
			if(!tStone.IsDelete && tStone.Grade == nGrade) tCount++;
		}
		return tCount;
	}

	public void Init(pop_soul_stone nPOP)
	{
		m_POPStone = nPOP;
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();

		m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
		m_UIIcon = m_UIPOP.transform.Find("icon").GetComponent<UISprite>();
		m_UIIconBack = m_UIIcon.transform.Find("back").GetComponent<UISprite>();
		m_UIName = m_UIPOP.transform.Find("name").GetComponent<UILabel>();
		m_UIText = m_UIPOP.transform.Find("text").GetComponent<UILabel>();
		m_UIButton = m_UIPOP.transform.Find("button").GetComponent<UISprite>();
		m_UICash = m_UIButton.transform.Find("cash").GetComponent<UILabel>();

		// One cell per grade, cloned from the template, which is hidden afterwards.
		m_UIGrid = m_UIPOP.transform.Find("Grid").GetComponent<UIGrid>();
		scroll_item_soulring tItem = m_UIGrid.transform.Find("item").GetComponent<scroll_item_soulring>();
		for(int i = 0; i < m_UIItem.Length; i++)
		{
			m_UIItem[i] = Instantiate(tItem, tItem.transform.position, Quaternion.identity) as scroll_item_soulring;
			m_UIItem[i].transform.parent = tItem.transform.parent;
			m_UIItem[i].transform.localScale = new Vector3(1f, 1f, 1f);
			m_UIItem[i].gameObject.SetActive(true);
			m_UIItem[i].Init(i, this);
		}
		tItem.gameObject.SetActive(false);
	}

	void Update()
	{
		// The back-key flag is cleared before closing, so one press acts only once.
		if(DEF.gBACKKEY)
		{
			DEF.gBACKKEY = false;
			OnClick_Close();
		}
	}
}
