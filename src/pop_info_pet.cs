/*
 * Shows nine pet slots and sums the bonus that the equipped pets give to the stat in
 * pop_info.gInfo. Awake clones the grid's template row nine times and caches each row's widgets
 * before OnClick_Open reads them. OnClick_Open walks the slots in step with DEF.gPetList. It
 * highlights only pets whose skill sort fits the stat group, adds their integer percentages into
 * m_Total, and writes the sum to the total label. Update closes the popup on a back-key press.
 */
using UnityEngine;
using System.Text;

public class pop_info_pet : MonoBehaviour
{

	// =======================================================================================================
	// ==	Internal methods																				=
	// =======================================================================================================
	/* delegate */	void Awake()
	{
		m_UITotalTitle = this.transform.Find ("title_total").GetComponent<UILabel> ();
		m_UITotal = this.transform.Find ("total").GetComponent<UILabel> ();
		m_UIGrid = this.transform.Find ("Grid").GetComponent<UIGrid> ();
		// Every per-slot array holds 3*3 = 9 entries. OnClick_Open indexes DEF.gPetList by the
		// same slot numbers, so that list needs at least nine entries.
		m_UIList = new UISprite[3*3];
		m_UIPet = new pet_icon[3*3];
		m_UISort = new UILabel[3*3];
		m_UIEmpty = new UILabel[3*3];
		m_UIPercent = new UILabel[3*3];
		m_UIPetSkillIcon = new pet_skill_icon[3*3];
		UISprite baseobj = m_UIGrid.transform.Find ("pet_list").GetComponent<UISprite> ();
		for (int loop=0; loop<m_UIList.Length; loop++) {
			m_UIList [loop] = (UISprite)Object.Instantiate (baseobj, baseobj.transform.position, Quaternion.identity);
			m_UIList [loop].transform.parent = baseobj.transform.parent;
			m_UIList [loop].transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
			m_UIList [loop].gameObject.SetActive (true);
			m_UIPet[loop] = m_UIList[loop].transform.Find("icon").GetComponent<pet_icon>();
			m_UISort[loop] = m_UIList[loop].transform.Find("sort").GetComponent<UILabel>();
			m_UIEmpty[loop] = m_UIList[loop].transform.Find("empty").GetComponent<UILabel>();
			m_UIPercent[loop] = m_UIList[loop].transform.Find("percent").GetComponent<UILabel>();
			m_UIPetSkillIcon[loop] = m_UIList[loop].transform.Find("pet_skill_icon").GetComponent<pet_skill_icon>();
			// The skill icon is set up once here; OnClick_Open later feeds it each slot's pet
			// through InitData and RefreshData.
			m_UIPetSkillIcon[loop].Init();
		}
		baseobj.gameObject.SetActive (false);
	}
	/* delegate */	public void OnClick_Open()
	{
		this.gameObject.SetActive (true);
		// m_Total is cleared on every open because the loop below only adds to it.
		m_Total = 0;
		for (int loop=0; loop<m_UIPet.Length; loop++) {
			// A negative Index marks an empty slot, which shows only the empty label.
			if (DEF.gPetList [loop].Index >= 0) {
				m_UIEmpty [loop].gameObject.SetActive (false);
				m_UIPetSkillIcon [loop].gameObject.SetActive (true);
				m_UIPet [loop].gameObject.SetActive (true);
				m_UIPet[loop].Refresh(DEF.gPetList[loop], pet_icon.SHOW.PET_HAVE_LIST);
				m_UISort [loop].gameObject.SetActive (true);
				int nsort = Datamanager.getPetInfo (DEF.gPetList [loop].Index).SKILL_SORT;
				m_UISort [loop].text = DEF.getSkillSortText (nsort);
				m_UISort [loop].color = DEF.getSkillSortTextColor (nsort);
				m_UIPercent [loop].gameObject.SetActive (true);
				
				bool nact = false;
				// The attack and critical stats match only skill sort 20, and the two gold stats
				// only sort 30. Any other gInfo value leaves every pet dimmed.
				if (pop_info.gInfo == pop_info.INFO.HERO_ATT || pop_info.gInfo == pop_info.INFO.HERO_CRT) {
					if (nsort == 20) {
						nact = true;
					}
				} else if (pop_info.gInfo == pop_info.INFO.GOLD_SHOP || pop_info.gInfo == pop_info.INFO.GOLD_MON) {
					if (nsort == 30) {
						nact = true;
					}
				}

				if (nact == true) {
					m_UIList [loop].color = UG.COLOR (255.0f, 255.0f, 255.0f);
					m_UIPercent [loop].alpha = 1.0f;
					m_UISort [loop].alpha = 1.0f;
					m_UIPet [loop].GetComponent<UISprite> ().alpha = 1.0f;

					m_UIPetSkillIcon [loop].GetComponent<UISprite> ().alpha = 1.0f;

					// num is the pet's value for the stat's skill id times 100, truncated before
					// summing. Two pets at 0.155 therefore add 15 + 15 = 30, not 31.
					int num = 0;
					if (pop_info.gInfo == pop_info.INFO.HERO_ATT) {
						num = (int)(Datamanager.getPetSkillFind (DEF.gPetList [loop], 21) * 100.0f);
						m_Total += num;
					} else if (pop_info.gInfo == pop_info.INFO.HERO_CRT) {
						num = (int)(Datamanager.getPetSkillFind (DEF.gPetList [loop], 23) * 100.0f);
						m_Total += num;
					} else if (pop_info.gInfo == pop_info.INFO.GOLD_SHOP) {
						num = (int)(Datamanager.getPetSkillFind (DEF.gPetList [loop], 32) * 100.0f);
						m_Total += num;
					} else if (pop_info.gInfo == pop_info.INFO.GOLD_MON) {
						num = (int)(Datamanager.getPetSkillFind (DEF.gPetList [loop], 36) * 100.0f);
						m_Total += num;
					}

					m_TempStr.Remove (0, m_TempStr.Length);
					m_TempStr.Append ("+");
					m_TempStr.Append (num.ToString ());
					m_TempStr.Append ("%");
					m_UIPercent [loop].text = m_TempStr.ToString ();

				} else {
					m_UIList [loop].color = UG.COLOR (200.0f, 200.0f, 200.0f);
					m_UIPercent [loop].alpha = 0.2f;
					m_UISort [loop].alpha = 0.2f;
					m_UIPet [loop].GetComponent<UISprite> ().alpha = 0.2f;
					// Non-matching pets show a dash and add nothing to m_Total.
					m_UIPercent [loop].text = "-";

					m_UIPetSkillIcon [loop].GetComponent<UISprite> ().alpha = 0.2f;
				}

				// Skill icons are refreshed for every occupied slot, whether or not the pet
				// matches.
				m_UIPetSkillIcon [loop].InitData (DEF.gPetList [loop]);
				int nref = m_UIPetSkillIcon [loop].RefreshData (DEF.gPetList [loop], false);
			} else {
				m_UIPet [loop].gameObject.SetActive (false);
				m_UISort [loop].gameObject.SetActive (false);
				m_UIPercent [loop].gameObject.SetActive (false);
				m_UIEmpty [loop].gameObject.SetActive (true);

				m_UIPetSkillIcon [loop].gameObject.SetActive (false);
			}
		}

		// The title follows gInfo; any other value keeps the label's previous text.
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
		// The total is a plain sum with no plus sign, e.g. 30%, while rows read +15%.
		m_TempStr.Append (m_Total.ToString ());
		m_TempStr.Append ("%");
		m_UITotal.text = m_TempStr.ToString ();
	}
	/* delegate */	public void OnClick_Close()
	{
		this.gameObject.SetActive (false);
	}
	/* delegate */	void Update()
	{
		if(DEF.gBACKKEY)
		{
			DEF.gBACKKEY = false;
			OnClick_Close();
		}
	}

	// =======================================================================================================
	// ==	Internal data																				=
	// =======================================================================================================
	private int m_Total = 0;
	private UILabel m_UITotalTitle;
	private UILabel m_UITotal;
	private UIGrid m_UIGrid;
	private UISprite[] m_UIList;
	private pet_icon[] m_UIPet;
	private UILabel[] m_UISort;
	private UILabel[] m_UIEmpty;
	private UILabel[] m_UIPercent;
	private pet_skill_icon[] m_UIPetSkillIcon;
	private StringBuilder m_TempStr = new StringBuilder();
}
