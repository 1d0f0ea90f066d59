/*
 * Lists the 14 ring slots with each equipped ring's bonus, and sums the bonuses that apply to the
 * stat selected in pop_info.gInfo. Init must run once before OnClick_Open, because it builds the
 * slot rows that OnClick_Open fills; pop_info calls it from Awake. Rings whose skill matches the
 * stat are shown bright and added to the total, while the others are dimmed.
 */
using UnityEngine;
using System.Collections.Generic;

/**
 * 장착한 장신구를 봅니다.
 */
public class pop_info_accesory : MonoBehaviour 
{
	/// <summary>
	/// All six arrays share one index per slot and are filled together in Init.
	/// </summary>
	UISprite[]					m_UIList					= new UISprite[14];
	UISprite[]					m_UIIcon					= new UISprite[14];
	UISprite[]					m_UIBack					= new UISprite[14];
	UILabel[]					m_UILevel					= new UILabel[14];
	UILabel[]					m_UIPlus					= new UILabel[14];
	UISprite[]					m_UILock					= new UISprite[14];

	UIGrid						m_UIGrid;

	UILabel						m_UITotal;
	UILabel						m_UITotalTitle;
	/// <summary>
	/// Sum of the matching ring effects as a fraction; reset on every open.
	/// </summary>
	double							m_Total;
	System.Text.StringBuilder	m_TempStr					= new System.Text.StringBuilder ();

	public void OnClick_Open()
	{
		gameObject.SetActive (true);
		m_Total = 0;
		for (int i = 0; i < m_UIList.Length; i++) 
		{
			m_TempStr.Remove (0, m_TempStr.Length);
			m_TempStr.Append ("slot_level_");
			// The slot level is zero-based, so level 0 uses slot_level_1 as its background.
			m_TempStr.Append ((DEF.getAccesorySlot (i) + 1).ToString ());
			m_UIBack [i].spriteName = m_TempStr.ToString ();
         
			//잠김
			if (DEF.gAccesorySetMax <= i) 
			{
				m_UIList [i].color = UG.COLOR (150, 150, 150);
				m_UIIcon [i].spriteName = "";
				m_UIPlus [i].text = "";
				m_UILock [i].gameObject.SetActive (true);
			} 
			else 
			{
				m_UILock [i].gameObject.SetActive (false);
				//그려입을 데이터가 있다면
				int set = DEF.getAccesorySetting (i);
				if (set >= 0) 
				{
					int accessory = DEF.AccesoryList (set);
					// The accessory id encodes both level and icon: id 12 gives level 3 and icon
					// accesory5.
					int level = accessory / 5 + 1;
					int skillType = DEF_Accesory.AccessorySkill (accessory);
					// Maps gInfo to the skill type that counts for it, using the same numbers as
					// pop_info; other tabs keep 0.
					int playerInfoType = 0;
					if (pop_info.gInfo == pop_info.INFO.HERO_ATT) 
					{
						playerInfoType = 21;
						
					} 
					else if (pop_info.gInfo == pop_info.INFO.HERO_CRT) 
					{
						playerInfoType = 23;
					} 
					else if (pop_info.gInfo == pop_info.INFO.GOLD_SHOP) 
					{
						playerInfoType = 32;
					} 
					else if (pop_info.gInfo == pop_info.INFO.GOLD_MON) 
					{
						playerInfoType = 36;
					}

					int test = accessory % 8 + 1;
					m_TempStr.Remove (0, m_TempStr.Length);
					m_TempStr.Append ("accesory");
					m_TempStr.Append (test.ToString ());
					m_UIIcon [i].spriteName = m_TempStr.ToString ();
					m_UILevel [i].gameObject.SetActive (true);
					m_UILevel [i].text = level.ToString ();
					
					m_TempStr.Remove (0, m_TempStr.Length);
					//현재 정보에 적용이 된다면
					if (skillType == playerInfoType) 
					{						
						m_TempStr.Append ("[ffdd00]");
						m_TempStr.Append ("+");
						m_UIList [i].color = UG.COLOR (255, 255, 255);
						m_UIIcon [i].alpha = 1f;
						m_UIPlus [i].alpha = 1f;
						
						m_Total += DEF_Accesory.getSkillEffect (accessory);
					} 
					else 
					{
						m_UIList [i].color = UG.COLOR (200, 200, 200);
						m_UIIcon [i].alpha = 0.2f;
						m_UIPlus [i].alpha = 0.2f;
					}
					// A slot level of 2 doubles only the shown percent: an effect of 0.25 shows as
					// 50%.
					if (DEF.getAccesorySlot (i) == 2) 
					{
						m_TempStr.Append ((DEF_Accesory.getSkillEffect (accessory) * 100 * 2).ToString ());
					} 
					else 
					{
						m_TempStr.Append ((DEF_Accesory.getSkillEffect (accessory) * 100).ToString ());
					}

					m_TempStr.Append ("%");
					m_UIPlus [i].text = m_TempStr.ToString ();
				} 
				else 
				{
					m_UIIcon [i].spriteName = "";
					m_UILevel [i].gameObject.SetActive (false);
					m_UIPlus [i].text = "-";
				}
			}
		}

		if (pop_info.gInfo == pop_info.INFO.HERO_ATT) 
		{
			m_UITotalTitle.text = GLOBAL.INFO_ATT;
		} 
		else if (pop_info.gInfo == pop_info.INFO.HERO_CRT) 
		{
			m_UITotalTitle.text = GLOBAL.INFO_CRT;
		} 
		else if (pop_info.gInfo == pop_info.INFO.GOLD_SHOP) 
		{
			m_UITotalTitle.text = GLOBAL.INFO_GOLD_SHOP;
		} 
		else if (pop_info.gInfo == pop_info.INFO.GOLD_MON) 
		{
			m_UITotalTitle.text = GLOBAL.INFO_GOLD_MONSTER;
		}
		m_TempStr.Remove (0, m_TempStr.Length);
		m_TempStr.Append ("+");
		// The total truncates to a whole percent, so 0.257 shows +25%.
		m_TempStr.Append (((int)(m_Total * 100)).ToString ());
		m_TempStr.Append ("%");
		m_UITotal.text = m_TempStr.ToString ();
	}
	
	public void OnClick_Close()
	{
		gameObject.SetActive (false);
	}

	/// <summary>
	/// Clones the ring_list template once per slot under the same parent, then hides the template
	/// so that only the copies show.
	/// </summary>
	public void Init()
	{
		m_UIGrid = 		transform.Find ("Grid").GetComponent<UIGrid> ();

		UISprite prefab = 	m_UIGrid.transform.Find ("ring_list").GetComponent <UISprite> ();
		for (int i = 0; i < m_UIList.Length; i++) 
		{
			m_UIList [i] = Instantiate (prefab, prefab.transform.position, Quaternion.identity) as UISprite;
			m_UIList [i].transform.parent = prefab.transform.parent;
			m_UIList [i].transform.localScale = new Vector3 (1f, 1f, 1f);
			m_UIList [i].gameObject.SetActive (true);
			m_UIIcon [i] = m_UIList [i].transform.Find ("icon").GetComponent <UISprite> ();
			m_UIBack [i] = m_UIIcon [i].transform.Find ("back").GetComponent <UISprite> ();
			m_UILevel [i] = m_UIIcon [i].transform.Find ("level").GetComponent <UILabel> ();
			m_UIPlus [i] = m_UIList [i].transform.Find ("plus").GetComponent <UILabel> ();
			m_UILock [i] = m_UIList [i].transform.Find ("lock").GetComponent <UISprite> ();
		}
		prefab.gameObject.SetActive (false);
		m_UITotal = 		transform.Find ("total").GetComponent <UILabel> ();
		m_UITotalTitle = 		transform.Find ("title_total").GetComponent <UILabel> ();
	}

	/// <summary>
	/// Consumes the back key while open; pop_info skips its own back handling because it sees this
	/// popup is active.
	/// </summary>
	void Update()
	{
		if (DEF.gBACKKEY) 
		{
			DEF.gBACKKEY = false;
			OnClick_Close ();
		}
	}
}
