/*
 * Lists the helmet or armor costume entries tied to the stat in pop_info.gInfo and shows their
 * combined bonus range. Init clones the grid's template row 31 times and caches each row's
 * widgets. It must run before either open handler, because RefreshInfo indexes those arrays. Each
 * open handler shows the popup, calls RefreshInfo, then repositions the grid. RefreshInfo
 * multiplies each owned entry's bonus into m_Min and m_Max, which Min and Max then expose as
 * fractions.
 */
using UnityEngine;
using System.Text;

public class pop_info_armor : MonoBehaviour
{
	
	// =======================================================================================================
	// ==	Internal methods																				=
	// =======================================================================================================
	/* delegate */	public void OnClick_Open_Helmet()
	{
		this.gameObject.SetActive (true);
		RefreshInfo (true);
		// Reposition runs after RefreshInfo so the grid lays out only the rows that RefreshInfo
		// left active.
		m_UIGrid.Reposition();
	}
	/* delegate */	public void OnClick_Open_Armor()
	{
		this.gameObject.SetActive (true);
		RefreshInfo (false);
		m_UIGrid.Reposition();
	}
	/* delegate */	public void OnClick_Close()
	{
		this.gameObject.SetActive (false);
	}
	/* delegate */	void Update()
	{
		if(DEF.gBACKKEY)
		{
			// The shared flag is cleared before closing so the same press is not seen again on
			// later frames.
			DEF.gBACKKEY = false;
			OnClick_Close();
		}
	}
	/* public */	public void RefreshInfo(bool nHelmet)
	{
		// total is the number of rows shown: the helmet count for the current stat, or the armor
		// count when nHelmet is false. Rows at or past it are hidden.
		int total = DEF_COSTUME.getHelmetMaxCount (pop_info.gInfo);
		if (nHelmet == false) {
			total = DEF_COSTUME.getArmorMaxCount (pop_info.gInfo);
		}

		// Both totals are products, so they start at 1.0. With no owned entries the total label
		// shows 0%.
		m_Min = 1.0f;
		m_Max = 1.0f;
		for (int loop=0; loop<m_UIList.Length; loop++)
		{
			
			if (loop < total) {
				m_UIList [loop].gameObject.SetActive (true);
				int act_count = 0;
				int index = 0;
				// Finds the loop-th table entry whose info equals gInfo. If entries 0, 3 and 7
				// match, row 1 gets index 3 and, since sprite names are one-based, icon suffix 4.
				// With too few matches, index stays 0.
				for (int i = 0; i < m_UIList.Length; i++) {
					
					pop_info.INFO tcci;
					if (nHelmet == true) {
						tcci = DEF_COSTUME.getHelmetInfo (i);
					} else {
						tcci = DEF_COSTUME.getArmorInfo (i);
					}
					if (tcci != pop_info.gInfo)
						continue;
					
					if (act_count == loop) {
						index = i;
						break;
					}
					act_count++;
				}
				m_TempStr.Remove (0, m_TempStr.Length);
				if (nHelmet == true) {
					m_TempStr.Append ("icon_helmet_");
				} else {
					m_TempStr.Append ("icon_armor_");
				}
				m_TempStr.Append ((index+1).ToString ());
				m_UIIcon [loop].spriteName = m_TempStr.ToString ();

				int min = 0;
				int max = 0;
				// Only entries with a level above zero add to the totals and are drawn at full
				// opacity. The others are dimmed to 0.2 alpha.
				bool nact = false;
				if (nHelmet == true) {
					if (DEF_COSTUME.Level (DEF_COSTUME.SORT.HELMET, index) > 0) {
						nact = true;
					}
				} else {
					if (DEF_COSTUME.Level (DEF_COSTUME.SORT.ARMOR, index) > 0) {
						nact = true;
					}
				}

				if (nHelmet == true) {
					m_UIName [loop].text = GLOBAL.GetHelmetName (index);
					min = (int)(DEF_COSTUME.getHelmetMinDouble (index) * 100.0f);
					max = (int)(DEF_COSTUME.getHelmetMaxDouble (index) * 100.0f);
					if (nact == true) {
						m_Min = m_Min * (DEF_COSTUME.getHelmetMinDouble (index) + 1.0f);
						// When the max fraction is not positive, the min fraction is multiplied
						// into m_Max instead, so the entry still raises both ends equally.
						if (max > 0) {
							m_Max = m_Max * (DEF_COSTUME.getHelmetMaxDouble (index) + 1.0f);
						} else {
							m_Max = m_Max * (DEF_COSTUME.getHelmetMinDouble (index) + 1.0f);
						}
					}
				} else {
					m_UIName [loop].text = GLOBAL.GetArmorName (index);
					min = (int)(DEF_COSTUME.getArmorMinDouble (index) * 100.0f);
					max = (int)(DEF_COSTUME.getArmorMaxDouble (index) * 100.0f);
					if (nact == true) {
						m_Min = m_Min * (DEF_COSTUME.getArmorMinDouble (index) + 1.0f);
						if (max > 0) {
							m_Max = m_Max * (DEF_COSTUME.getArmorMaxDouble (index) + 1.0f);
						} else {
							m_Max = m_Max * (DEF_COSTUME.getArmorMinDouble (index) + 1.0f);
						}
					}
				}
				m_TempStr.Remove (0, m_TempStr.Length);
				// A negative max shows only the min; otherwise the row reads as a range, e.g.
				// fractions 0.25 and 0.5 give 25~50%.
				if (max < 0) {
					m_TempStr.Append (min.ToString ());
					m_TempStr.Append ("%");
				} else {
					m_TempStr.Append (min.ToString ());
					m_TempStr.Append ("~");
					m_TempStr.Append (max.ToString ());
					m_TempStr.Append ("%");
				}
				m_UIPercent [loop].text = m_TempStr.ToString();

				if (nact == true) {
					m_UIList [loop].color = UG.COLOR (255.0f, 255.0f, 255.0f);
					m_UIIcon [loop].alpha = 1.0f;
					m_UIName [loop].alpha = 1.0f;
					m_UICount [loop].alpha = 1.0f;
					m_UIPercent [loop].alpha = 1.0f;
				} else {
					m_UIList [loop].color = UG.COLOR (200.0f, 200.0f, 200.0f);
					m_UIIcon [loop].alpha = 0.2f;
					m_UIName [loop].alpha = 0.2f;
					m_UICount [loop].alpha = 0.2f;
					m_UIPercent [loop].alpha = 0.2f;
				}

			} else {
				m_UIList [loop].gameObject.SetActive (false);
			}
		}

		if (pop_info.gInfo == pop_info.INFO.HERO_ATT) {
			m_UITotalTitle.text = GLOBAL.INFO_ATT;
		} else if (pop_info.gInfo == pop_info.INFO.HERO_CRT) {
			m_UITotalTitle.text = GLOBAL.INFO_CRT;
		} else if (pop_info.gInfo == pop_info.INFO.GOLD_SHOP) {
			m_UITotalTitle.text = GLOBAL.INFO_GOLD_SHOP;
		} else if (pop_info.gInfo == pop_info.INFO.GOLD_MON) {
			m_UITotalTitle.text = GLOBAL.INFO_GOLD_MONSTER;
		}
		m_TempStr.Remove (0, m_TempStr.Length);
		// Two owned entries with min fractions 0.5 and 0.25 give 1.5 × 1.25 = 1.875, shown as 87.
		// The max is appended only when it exceeds the min.
		m_TempStr.Append (((int)(m_Min * 100.0f - 100.0f)).ToString ());
		if (m_Max > m_Min) {
			m_TempStr.Append ("~");
			m_TempStr.Append (((int)(m_Max * 100.0f - 100.0f)).ToString());
		}
		m_TempStr.Append ("%");
		m_UITotal.text = m_TempStr.ToString ();
	}
	/* public */	public float Min()
	{
		// Gives the product as a fraction, e.g. 0.875 for 1.875. Before any RefreshInfo it is -1,
		// since m_Min starts at 0.
		return m_Min - 1.0f;
	}
	/* public */	public float Max()
	{
		return m_Max - 1.0f;
	}
	/* public */	public void Init()
	{
		m_UITotalTitle = this.transform.Find ("title_total").GetComponent<UILabel> ();
		m_UITotal = this.transform.Find ("total").GetComponent<UILabel> ();
		m_UIScroll = this.transform.Find ("Scroll View").GetComponent<UIScrollView> ();
		m_UIGrid = m_UIScroll.transform.Find ("Grid").GetComponent<UIGrid> ();
		UISprite baseobj = m_UIGrid.transform.Find ("armor_list").GetComponent<UISprite> ();
		for (int loop=0; loop<m_UIList.Length; loop++) {
			m_UIList [loop] = (UISprite)Object.Instantiate (baseobj, baseobj.transform.position, Quaternion.identity);
			m_UIList [loop].transform.parent = baseobj.transform.parent;
			m_UIList [loop].transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
			m_UIList [loop].gameObject.SetActive (true);
			m_UIIcon[loop] = m_UIList[loop].transform.Find("icon").GetComponent<UISprite>();
			m_UIName[loop] = m_UIList[loop].transform.Find("name").GetComponent<UILabel>();
			m_UICount[loop] = m_UIList[loop].transform.Find("count").GetComponent<UILabel>();
			m_UIPercent[loop] = m_UIList[loop].transform.Find("plus").GetComponent<UILabel>();
		}
		baseobj.gameObject.SetActive (false);
	}

	// =======================================================================================================
	// ==	Internal data																				=
	// =======================================================================================================
	private float m_Min = 0.0f;
	private float m_Max = 0.0f;
	private UIScrollView m_UIScroll;
	private UIGrid m_UIGrid;
	/// <summary>
	/// Every per-row array has length 31, and RefreshInfo uses m_UIList.Length as both the row
	/// count and the search bound.
	/// </summary>
	private UISprite[] m_UIList = new UISprite[31];
	private UISprite[] m_UIIcon = new UISprite[31];
	private UILabel[] m_UIName = new UILabel[31];
	private UILabel[] m_UICount = new UILabel[31];
	private UILabel[] m_UIPercent = new UILabel[31];
	private UILabel m_UITotal;
	private UILabel m_UITotalTitle;
	private StringBuilder m_TempStr = new StringBuilder();
}
