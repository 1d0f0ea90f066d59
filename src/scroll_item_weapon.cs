/*
 * A Unity list row for one level of a hero weapon (sword, necklace or defence). Init finds the
 * child widgets by path, stores the zero-based level and weapon kind, sets the icon and calls
 * RefreshInfo. RefreshInfo compares m_Index with the hero's plus level and lock level to pick one
 * row state: a coin upgrade button, a jewel requirement panel, a locked "yet" button or a finished
 * marker. Clicks spend jewels to raise the lock level or coins to raise the plus level, then
 * refresh the hero page. Update dims the button, rewrites the jewel counts and plays a short fade
 * after an upgrade.
 */
using UnityEngine;
using System.Text;
using ScottGarland;

public class scroll_item_weapon : MonoBehaviour {
	BigInteger m_TempBig;
	/// <summary>
	/// Set the first time CheckNew reaches the coin branch, so m_WeaponUpGold is reloaded from the
	/// balance table only once there.
	/// </summary>
	bool m_CheckInitWeaponNew = false;
	UISprite m_UIList;
	UISprite m_UIIcon;
	UISprite m_UIIconBack;
	UILabel m_UIName;
	StringBuilder m_TempStr = new StringBuilder();
	UISprite m_UINeedBack;
	UISprite m_UINeedBack_1;
	UILabel m_UINeedAlert;
	UILabel[] m_UINeed;
	UILabel[] m_UINeedMax;
	UISprite[] m_UINeedIcon;
	UISprite m_UIButtonSprite;
	motion_button m_UIButton;
	UILabel m_UIButtonGold;
	/// <summary>
	/// Cost shown on the coin button; Update compares the coin total against it each frame to dim
	/// the button.
	/// </summary>
	BigInteger m_WeaponUpGold = new BigInteger("0");
	UISprite m_UIButtonFinish;
	UISprite m_UIButtonYet;
	UILabel m_UIButtonYetLevel;
	UISprite m_UINew;
	UISprite m_UIEffect;
	UISprite m_UIBest;
	UISprite m_UIFocus;
	pop m_POP;
	page_field m_PageField;
	page_hero m_PageHero;
	Vector3 m_TempVec = new Vector3();
	pop_weapon_upgrade m_POPUpgrade;
	motion_pop m_POPNecklessYet;
	/// <summary>
	/// Zero-based level of this row; the labels show it plus one.
	/// </summary>
	int m_Index = 0;
	DEF.WEAPON m_Weapon = DEF.WEAPON.SWORD;
	/// <summary>
	/// Filled by RefreshInfo only when the row is at the lock level. Each row holds a jewel kind in
	/// column 0 (negative means the slot is unused) and an effect value in column 1, which
	/// getJewelCountByEffect turns into a jewel count.
	/// </summary>
	BigInteger[,] m_JewelInfo = null;
	/// <summary>
	/// Zero when idle; a nonzero value is a frame counter advanced by UpEffect.
	/// </summary>
	int m_UPEffectTimer = 0;

	public void OnClick_Ready() {
		// Necklace rows from index 10 stay closed until gRankingItem[0] exceeds m_Index-10; for
		// example, row 12 needs a value above 2.
		if(m_Weapon == DEF.WEAPON.NECKLESS && m_Index >= 10 && DEF.gRankingItem[0] <= m_Index-10) {
			m_POPNecklessYet.Play();
			return;
		}
		
		// The first loop checks every required jewel before the second loop spends any, so a
		// shortage leaves all jewel counts untouched.
		bool is_ok = true;
		for(int i = 0;i<3;i++) {
			if(m_JewelInfo[i,0] >= 0) {
				m_TempBig = m_JewelInfo[i,1];
				m_TempBig = DEF_Balancing_Weapon.getJewelCountByEffect(m_TempBig, m_Weapon);
				// The jewel kind is held as a BigInteger, so it goes through its string form to
				// become an int index.
				if(DEF.getJewelCount(int.Parse(m_JewelInfo[i,0].ToString())) < m_TempBig) {
					is_ok = false;
					break;
				}
			}
		}
		
		if(is_ok) {
			for(int i = 0;i<3;i++) {
				if(m_JewelInfo[i,0] >= 0) {
					m_TempBig = m_JewelInfo[i,1];
					m_TempBig = DEF_Balancing_Weapon.getJewelCountByEffect(m_TempBig, m_Weapon);
					// UseJewel is given the negated count.
					DEF.UseJewel(int.Parse(m_JewelInfo[i,0].ToString()), - m_TempBig);
				}
			}
			
			// Raising the lock level by one moves this row out of the jewel panel state, so
			// RefreshInfo then shows the coin button.
			DEF.SetHeroWeaponLock(m_Weapon, DEF.GetHeroWeaponLock(m_Weapon)+1);
			
			RefreshInfo();
			m_PageHero.Init_Tap();
			m_UIButton.Play();
		}
	}
		
	public void OnClick_UpgradePOP() {
		// With too few coins nothing happens and no popup opens.
		if ( DEF.Coin >= DEF_Balancing_Weapon.getWeapon_UpGold(m_Weapon) )
		{
			this.OnClick_UpgradePOP_Button();
		}
	}

	private void OnClick_UpgradePOP_Button() {
		bool is_ok = true;
		// The upgrade goes ahead only when the best level of this kind is above this row's level.
		// For example, with gBestSword 5 a sword row at index 3 upgrades, but a row at index 5
		// opens the upgrade popup instead.
		if((m_Weapon == DEF.WEAPON.SWORD && DEF.gBestSword > m_Index) ||
		   (m_Weapon == DEF.WEAPON.NECKLESS && DEF.gBestNeckless > m_Index) ||
		   (m_Weapon == DEF.WEAPON.DEFENCE && DEF.gBestDefense > m_Index)) {
			
			DEF.MinusCoin(DEF_Balancing_Weapon.getWeapon_UpGold(m_Weapon));
			// Adds one to the stored plus level whatever this row's index is.
			int tempInt = DEF.GetHeroWeaponPlus(m_Weapon)+1;
			DEF.SetHeroWeaponPlus(m_Weapon, tempInt);
			// Sword and defence also take the new level as the equipped item; the necklace has no
			// such field here.
			if(m_Weapon == DEF.WEAPON.SWORD) {
				page_hero.gSword = tempInt;
				m_PageHero.RefreshSwordFocus(m_Index);
			} else if(m_Weapon == DEF.WEAPON.DEFENCE) {
				page_hero.gDefense = tempInt;
			}

			// Saves before the hero page and costume are refreshed.
			DEF.SAVE();

			m_PageHero.RefreshInfo();
			m_PageField.ChangeCostume();
			
			DEF.gWeaponUpCount++;
			// Reports an achievement on every tenth upgrade up to the hundredth, with ids
			// "10_weapon" through "100_weapon".
			if(DEF.gWeaponUpCount%10 == 0 && DEF.gWeaponUpCount <= 100) {
				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append(DEF.gWeaponUpCount.ToString());
				m_TempStr.Append("_weapon");
				MyGameCenter.GetInstance().ReportProgress(m_TempStr.ToString(), 100.0);
			}
			
			if(m_Weapon == DEF.WEAPON.SWORD) {
				DEF_EVENT.DoEvent(DEF_EVENT.TYPE.WEAPON_UPGRADE);
			}
			
			// Starts the fade that UpEffect runs over the next frames.
			m_UPEffectTimer = 1;
			is_ok = false;
		}
		
		if(is_ok) { m_POPUpgrade.Open(m_Weapon); }
	}
	
	public void RefreshFocus(int nFocus) {
		// The focus marker is shown only on the row whose index equals the equipped sword.
		m_UIFocus.gameObject.SetActive(false);
		
		if(m_Index == page_hero.gSword) {
			m_UIFocus.gameObject.SetActive(true);
		}
	}
	
	public void OnClick_ChangeSword() {
		// Switching to an older sword needs a best sword of at least 50 and a row no higher than
		// the current plus level.
		if(m_Weapon == DEF.WEAPON.SWORD && DEF.gBestSword >= 50 && m_Index <= DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD)) {
			page_hero.gSword = m_Index;
			m_PageField.ChangeCostume();
			
			m_PageHero.RefreshSwordFocus(m_Index);
		}
	}
	
	public void OnClick_ChangeDefence() {
		if(m_Weapon == DEF.WEAPON.DEFENCE) {
			// The defence item can only be switched in the Windows editor, or on Android when the
			// version code is "142" and RootInit.m_Cheat is set.
			if ( Application.platform == RuntimePlatform.WindowsEditor
			    || (Application.platform == RuntimePlatform.Android 
			    && DEF_DEVICE.gVERSION_CODE == "142" 
			    && RootInit.m_Cheat == true ) )
			{
				page_hero.gDefense = m_Index;
				m_PageField.ChangeCostume();
			}
		}
	}
	
	public void RefreshInfo() {

		// The label is built in m_TempStr; a row that is not the current plus level gets an NGUI
		// colour tag prefix and grey icons.
		m_TempStr.Remove(0, m_TempStr.Length);
		
		if(m_Index == DEF.GetHeroWeaponPlus(m_Weapon)) {
			m_UIIcon.color = UG.COLOR(255.0f, 255.0f, 255.0f);
			m_UIIconBack.color = UG.COLOR(255.0f, 255.0f, 255.0f);
		}else {
			m_TempStr.Append("[936B46]");
			m_UIIcon.color = UG.COLOR(150.0f, 150.0f, 150.0f);
			m_UIIconBack.color = UG.COLOR(150.0f, 150.0f, 150.0f);
		}


		m_UIEffect.alpha = 0.0f;
		m_UIBest.gameObject.SetActive(false);
		if(m_Weapon == DEF.WEAPON.SWORD) {
			if(DEF.gBestSword == m_Index) { m_UIBest.gameObject.SetActive(true); }
		} else if(m_Weapon == DEF.WEAPON.NECKLESS) {
			if(DEF.gBestNeckless == m_Index) { m_UIBest.gameObject.SetActive(true); }
		} else if(m_Weapon == DEF.WEAPON.DEFENCE) {
			if(DEF.gBestDefense == m_Index) { m_UIBest.gameObject.SetActive(true); }
		}
				
		// The label holds the level, the name and one stat line. For example, sword index 4 shows
		// "LV.5" and a jewel bonus of +5%, and defence index 3 shows +30%.
		m_TempStr.Append("LV.");
		m_TempStr.Append((m_Index+1).ToString());
		m_TempStr.Append("\n");
		m_TempStr.Append(DEF_Balancing_Weapon.getName(m_Weapon, m_Index));
		
		if(m_Weapon == DEF.WEAPON.SWORD) {
			m_TempStr.Append("\n");
			m_TempStr.Append(GLOBAL.WORD_ATTACK_POWER);
			m_TempStr.Append(" ");
			m_TempStr.Append(DEF_String.ShowShort(DEF_Balancing_Weapon.getSwordATT(m_Index).ToString()));
			m_TempStr.Append("\n");
			m_TempStr.Append(GLOBAL.WORD_GET_JEWEL_AMOUNT);
			m_TempStr.Append(" +");
			m_TempStr.Append((m_Index+1).ToString());
			m_TempStr.Append("%");
		} else if(m_Weapon == DEF.WEAPON.NECKLESS) {
			m_TempStr.Append("\n");
			m_TempStr.Append(GLOBAL.WORD_ATTACK_SPD);
			m_TempStr.Append(" +");
			m_TempStr.Append(DEF_Balancing_Weapon.getSPDString(m_Index));
			m_TempStr.Append("%");
		} else if(m_Weapon == DEF.WEAPON.DEFENCE) {
			m_TempStr.Append("\n");
			m_TempStr.Append(GLOBAL.WORD_DUNGEON_TIME);
			m_TempStr.Append(" +");
			m_TempStr.Append((m_Index*10).ToString());
			m_TempStr.Append("%");
		}
		
		m_UIName.text = m_TempStr.ToString();
		
		// Every state widget is hidden first, so only the branch below decides what is visible.
		m_UIButton.gameObject.SetActive(false);
		m_UINeedBack.gameObject.SetActive(false);
		for(int i=0;i<3;i++) {
			m_UINeed[i].gameObject.SetActive(false);
		}
		m_UIButtonYet.gameObject.SetActive(false);
		m_UIButtonYetLevel.gameObject.SetActive(false);
		m_UIButtonFinish.gameObject.SetActive(false);
		m_UINew.gameObject.SetActive(false);
			
		// Top index for each kind: a row at this index never offers an upgrade and falls into the
		// "yet" state.
		int tempMax = 94;
		if(m_Weapon == DEF.WEAPON.SWORD) {
			tempMax = 94;
		}else if(m_Weapon == DEF.WEAPON.NECKLESS) {
			tempMax = 14;
		}else if(m_Weapon == DEF.WEAPON.DEFENCE) {
			tempMax = 10;
		}
		if(m_Index == DEF.GetHeroWeaponPlus(m_Weapon) && m_Index < tempMax) {
			// Uses index minus 10 here, the same as the click check.
			if(m_Weapon == DEF.WEAPON.NECKLESS && m_Index >= 10 && DEF.gRankingItem[0] <= m_Index-10) {
				m_UIButtonYet.gameObject.SetActive(true);
				m_UIButtonYetLevel.gameObject.SetActive(true);
				m_TempStr.Remove(0, m_TempStr.Length);
				// The number shown is m_Index-9; for example, index 12 shows 3.
				m_TempStr.Append(GLOBAL.WEAPON_NECKLESS_LOCK.Replace("[1]", (m_Index-9).ToString()));
				m_UIButtonYetLevel.text = m_TempStr.ToString();
			}else if(m_Index == DEF.GetHeroWeaponLock(m_Weapon)) {
				m_UINeedBack.gameObject.SetActive(true);
				m_JewelInfo = DEF_Balancing_Weapon.getNeedWeaponUPCount(m_Weapon);
				int tempCount = 0;
				for(int i = 0;i<3;i++) {
					if(m_JewelInfo[i,0] >= 0) {
						tempCount++;
					}
				}
				int tempCount2 = 0;
				for(int i = 0;i<3;i++) {
					if(m_JewelInfo[i,0] >= 0) {
						m_TempStr.Remove(0, m_TempStr.Length);
						m_TempStr.Append("jewel_");
						m_TempStr.Append((m_JewelInfo[i,0]+1).ToString());
						m_UINeedIcon[tempCount2].spriteName = m_TempStr.ToString();
						m_UINeed[tempCount2].gameObject.SetActive(true);
						tempCount2++;
					}
				}
			}else {
				m_UIButton.gameObject.SetActive(true);
				m_WeaponUpGold = DEF_Balancing_Weapon.getWeapon_UpGold(m_Weapon);
				m_UIButtonGold.text = DEF_String.ShowShort(m_WeaponUpGold.ToString());
			}
			if(CheckNew == true) {
				m_UINew.gameObject.SetActive(true);
			}
		}else {
			bool is_YET = false;
			// Rows above the plus level, or at the cap, show the greyed "yet" state; rows below
			// the plus level show the finished marker.
			if(m_Index > DEF.GetHeroWeaponPlus(m_Weapon)) {
				is_YET = true;
			}else if(m_Weapon == DEF.WEAPON.SWORD && m_Index == tempMax) {
				is_YET = true;
			}else if(m_Weapon == DEF.WEAPON.NECKLESS && m_Index == tempMax) {
				is_YET = true;
			}else if(m_Weapon == DEF.WEAPON.DEFENCE && m_Index == tempMax) {
				is_YET = true;
			}
			if(is_YET) {
				m_UIButtonYet.gameObject.SetActive(true);
				m_UIButtonYetLevel.gameObject.SetActive(true);

				m_TempStr.Remove(0, m_TempStr.Length);
				
				if(m_Weapon == DEF.WEAPON.NECKLESS && m_Index >= 10 && DEF.gRankingItem[0] <= m_Index-10) {
					m_TempStr.Append(GLOBAL.WEAPON_NECKLESS_LOCK.Replace("[1]", (m_Index-9).ToString()));
				}else {
					m_TempStr.Append("LV.");
					m_TempStr.Append((m_Index+1).ToString());
				}
				
				m_UIButtonYetLevel.text = m_TempStr.ToString();
				m_UIIcon.color = UG.COLOR(110.0f, 110.0f, 110.0f);
				m_UIIconBack.color = UG.COLOR(110.0f, 110.0f, 110.0f);
			}else {
				m_UIIcon.color = UG.COLOR(255.0f, 255.0f, 255.0f);
				m_UIIconBack.color = UG.COLOR(255.0f, 255.0f, 255.0f);
				if(m_Index < DEF.GetHeroWeaponPlus(m_Weapon)) {
					m_UIButtonFinish.gameObject.SetActive(true);
					m_UIIcon.color = UG.COLOR(110.0f, 110.0f, 110.0f);
					m_UIIconBack.color = UG.COLOR(110.0f, 110.0f, 110.0f);
				}
			}
		}
	}
	
	/// <summary>
	/// True only for the current row when its next step is affordable: all jewels at the lock
	/// level, otherwise enough coins. It is false while m_JewelInfo is still null, in tutorial
	/// state 2, for defence before the first reset during early events, and for locked necklace
	/// rows.
	/// </summary>
	public bool CheckNew {
		get {
			if(DEF.gTutorial == 2) { return false; }
			if(DEF.gEventIndex < 4 || (DEF.gEventIndex == 4 && DEF.gEvent == -1)) {
				if(DEF.gResetCount == 0 && m_Weapon == DEF.WEAPON.DEFENCE) {
					return false;
				}
			}
			if(m_Weapon == DEF.WEAPON.NECKLESS && m_Index >= 10 && DEF.gRankingItem[0] <= m_Index-10) {
				return false;
			}
			if(m_JewelInfo != null && m_Index == DEF.GetHeroWeaponPlus(m_Weapon)) {
				if(m_Index == DEF.GetHeroWeaponLock(m_Weapon)) {
					for(int i = 0;i<3;i++) {
						if(m_JewelInfo[i,0] >= 0) {
							m_TempBig = m_JewelInfo[i,1];
							m_TempBig = DEF_Balancing_Weapon.getJewelCountByEffect(m_TempBig, m_Weapon);
							if(DEF.getJewelCount(int.Parse(m_JewelInfo[i,0].ToString())) < m_TempBig) {
								return false;
							}
						}
					}
					return true;
				}else {
					// The stored cost is replaced only if it is not above the table cost.
					if(m_CheckInitWeaponNew == false && m_WeaponUpGold <= DEF_Balancing_Weapon.getWeapon_UpGold(m_Weapon)) {
						m_WeaponUpGold = DEF_Balancing_Weapon.getWeapon_UpGold(m_Weapon);
						m_CheckInitWeaponNew = true;
					}
					if(DEF.Coin < m_WeaponUpGold) {
						return false;
					}
					return true;
				}
			}else {
				return false;
			}
		}
	}
	
	/// <summary>
	/// Performs this row's next step and returns true when an action was started. The check against
	/// gBestSword applies to every kind, and the method returns false while the upgrade popup is
	/// open.
	/// </summary>
	public bool OnClick_CheckNew() {
		if(m_Index >= DEF.gBestSword) { return false; }
		if(m_POPUpgrade.gameObject.activeSelf) { return false; }
		
		// With the jewel panel visible at the lock level, the row spends jewels. Otherwise a row
		// one below the lock level with a higher best level upgrades with coins, and that path
		// does not check the coin total.
		if(m_UINeedBack.gameObject.activeSelf) {
			if(m_Index == DEF.GetHeroWeaponLock(m_Weapon)) {
				if(m_Weapon == DEF.WEAPON.SWORD) {
					OnClick_Ready();
				}else if(m_Weapon == DEF.WEAPON.NECKLESS) {
					OnClick_Ready();
				}else if(m_Weapon == DEF.WEAPON.DEFENCE) {
					OnClick_Ready();
				}
				
				return true;
			}
		}else if(m_Index == DEF.GetHeroWeaponLock(m_Weapon)-1) {
			if((m_Weapon == DEF.WEAPON.SWORD && DEF.gBestSword > m_Index) ||
			   (m_Weapon == DEF.WEAPON.NECKLESS && DEF.gBestNeckless > m_Index) ||
			   (m_Weapon == DEF.WEAPON.DEFENCE && DEF.gBestDefense > m_Index)) {
				if(m_Weapon == DEF.WEAPON.SWORD) {
					OnClick_UpgradePOP_Button();
				}else if(m_Weapon == DEF.WEAPON.NECKLESS) {
					OnClick_UpgradePOP_Button();
				}else if(m_Weapon == DEF.WEAPON.DEFENCE) {
					OnClick_UpgradePOP_Button();
				}
				
				return true;
			}
		}
		
		return false;
	}
	
	public void MoveEffect() {
	}
	
	public void AfterReset() {
		
	}
	
	public void Init(int nIndex, DEF.WEAPON nSort) {
		// Transform.Find returns null for a missing path, so any missing child object causes an
		// exception on the GetComponent call.
		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_PageHero = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_hero").GetComponent<page_hero>();
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_POPNecklessYet = m_PageHero.transform.Find("pop_neckless_yet").GetComponent<motion_pop>();
		
		m_UIList = transform.GetComponent<UISprite>();
		
		m_UIName = transform.Find("name").GetComponent<UILabel>();
		m_UIIcon = transform.Find("weapon").GetComponent<UISprite>();

		m_UIIconBack = m_UIIcon.transform.Find("back").GetComponent<UISprite>();
		
		m_UINeedBack = transform.Find("button_jewel").GetComponent<UISprite>();
		m_UINeedBack.transform.Find("text").GetComponent<UILabel>().text = GLOBAL.WORD_ENCHANT_READY;
		m_UINeedBack_1 = m_UINeedBack.transform.Find("button_on").GetComponent<UISprite>();
		
		m_UIButton = transform.Find("button").GetComponent<motion_button>();
		m_UIButton.transform.Find("text").GetComponent<UILabel>().text = GLOBAL.WORD_ENCHANT;
		
		m_UIButtonSprite = transform.Find("button").GetComponent<UISprite>();
		
		
		
		m_UIButtonGold = m_UIButton.transform.Find("coin").GetComponent<UILabel>();
		
		m_UINew = transform.Find("new").GetComponent<UISprite>();
		
		m_UIButtonFinish = transform.Find("button_finish").GetComponent<UISprite>();
		m_UIButtonFinish.transform.Find("text").GetComponent<UILabel>().text = GLOBAL.WORD_ENCHANT_END;
		
		m_UIButtonYet = transform.Find("button_yet").GetComponent<UISprite>();
		m_UIButtonYetLevel = m_UIButtonYet.transform.Find("text").GetComponent<UILabel>();
		
		m_POPUpgrade = m_PageHero.transform.Find("pop_weapon_upgrade").GetComponent<pop_weapon_upgrade>();
		
		m_UIEffect = transform.Find("effect").GetComponent<UISprite>();
		
		m_UIBest = transform.Find("best").GetComponent<UISprite>();
		
		m_UIFocus = transform.Find("focus").GetComponent<UISprite>();
		
		
		// Three requirement slots named need1 to need3, each with "max" and "icon" children.
		m_UINeed = new UILabel[3];
		m_UINeedMax = new UILabel[3];
		m_UINeedIcon = new UISprite[3];
		for(int i= 0;i<m_UINeed.Length;i++) {
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("need");
			m_TempStr.Append((i+1).ToString());
			m_UINeed[i] = m_UINeedBack.transform.Find(m_TempStr.ToString()).GetComponent<UILabel>();
			m_UINeedMax[i] = m_UINeed[i].transform.Find("max").GetComponent<UILabel>();
			m_UINeedIcon[i] = m_UINeed[i].transform.Find("icon").GetComponent<UISprite>();
		}
		
		m_Index = nIndex;
		m_Weapon = nSort;
		
		m_TempStr.Remove(0, m_TempStr.Length);
		// The icon sprite name is a kind prefix plus the level; for example, sword index 0 gives
		// "w_sword_1".
		if(m_Weapon == DEF.WEAPON.SWORD) {
			m_TempStr.Append("w_sword_");
		}else if(m_Weapon == DEF.WEAPON.DEFENCE) {
			m_TempStr.Append("defense_");
		}else if(m_Weapon == DEF.WEAPON.NECKLESS) {
			m_TempStr.Append("neckless_");
		}

		m_TempStr.Append((m_Index+1).ToString());
		m_UIIcon.spriteName = m_TempStr.ToString();
		
		// Must come last, because RefreshInfo reads m_Index, m_Weapon and all the widgets found
		// above.
		RefreshInfo();
	}
	
	void Update() {
		UpEffect();

		if(m_UIButton.gameObject.activeSelf) {
			if(DEF.Coin < m_WeaponUpGold) {
				m_UIButtonSprite.alpha = 0.2f;
			}else {
				m_UIButtonSprite.alpha = 1.0f;
			}
		}
		
		// Each frame the requirement labels show owned/needed, with the owned part capped at the
		// needed count and marked red when short. The ready highlight button_on shows only when
		// every requirement is met.
		if(m_JewelInfo != null && m_UINeedBack.gameObject.activeSelf) {
			
			bool isOkAll = true;
			int count = 0;
			for(int i = 0;i<3;++i) {
				if(m_JewelInfo[i,0] >= 0) {
					m_TempBig = m_JewelInfo[i,1];
					int index = int.Parse(m_JewelInfo[i,0].ToString());
					m_TempBig = DEF_Balancing_Weapon.getJewelCountByEffect(m_TempBig, m_Weapon);
					m_TempStr.Remove(0, m_TempStr.Length);
					if(DEF.getJewelCount(index) < m_TempBig) {
						m_TempStr.Append("[ff0000]");
						isOkAll = false;
					}
					
					// The displayed owned amount is the smaller of owned and needed; for example,
					// owning 30 of 20 shows 20.
					if(DEF.getJewelCount(index) > m_TempBig) {
						m_TempStr.Append(DEF_String.ShowShort(m_TempBig.ToString()));
					}else {
						m_TempStr.Append(DEF_String.ShowShort(DEF.getJewelCount(index).ToString()));
					}
					
					m_UINeed[count].text = m_TempStr.ToString();
					m_UINeedMax[count++].text = DEF_String.ShowShort(m_TempBig.ToString());
				}
			}

			if(isOkAll) {
				m_UINeedBack_1.gameObject.SetActive(true);
			}else {
				m_UINeedBack_1.gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// The timer runs from 2 to 10 over frames, and alpha follows 0.2 - 0.02 × timer: 0.16 at 2 and
	/// 0.02 at 9. At 10 the timer resets, alpha returns to 1 and the effect is hidden.
	/// </summary>
	void UpEffect() {
		if(m_UPEffectTimer > 0) {
			m_UPEffectTimer++;
			m_UIEffect.gameObject.SetActive(true);
			m_UIEffect.alpha = 0.2f - (m_UPEffectTimer*0.02f);
			if(m_UPEffectTimer == 10) {
				m_UPEffectTimer = 0;
				m_UIEffect.alpha = 1.0f;
				m_UIEffect.gameObject.SetActive(false);
			}
		}
	}
}
