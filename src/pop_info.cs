/*
 * Shows a popup that breaks one stat (hero attack, hero critical, shop gold or monster gold) into
 * its base value and the bonuses from pets, helmet, armor, rings and emblem. A tab click stores
 * the chosen stat in the static gInfo. InitTap then highlights that tab, and SetInfo reads game
 * state to fill every label. gInfo is also read by the accessory sub-popup, so it must be set
 * before that popup opens. One StringBuilder is shared by SetInfo and every text helper, so each
 * built string has to be taken before the next helper runs.
 */
using UnityEngine;
using System.Collections.Generic;


public class pop_info : MonoBehaviour 
{
	/// <summary>
	/// Values 0 to 5 double as indexes into the six tab arrays; SetInfo assigns pet, ring and
	/// emblem types only for the first four.
	/// </summary>
	public enum INFO : int	{HERO_ATT, HERO_CRT, GOLD_SHOP, GOLD_MON, PET_ATT, PET_CRT, EMBLE, ELSE = 10};
	/// <summary>
	/// Static so pop_info_accesory can read which stat is shown; it keeps the last tab picked and
	/// is not reset on close.
	/// </summary>
	public static INFO				gInfo;

	/// <summary>
	/// Filled in Awake from the children tap_1 to tap_6, in the same order as the INFO values.
	/// </summary>
	UISprite[]					m_UITap 					= new UISprite[6];
	UILabel[]					m_UITapText 				= new UILabel[6];

	pop_info_pet				m_POPPet;
	pop_info_armor				m_POPArmor;
	pop_info_accesory			m_POPAccesory;

	UILabel						m_UIShowTitle;
	UILabel						m_UIShowTitleResult;
	UILabel						m_UIShowTip;
	
	UILabel						m_UIShowBase;
	UILabel						m_UIShowBaseResult;

	UILabel						m_UIShowTitlePet;
	UILabel						m_UIShowTitleHelmet;
	UILabel						m_UIShowTitleArmor;
	UILabel						m_UIShowTitleRing;
	UILabel						m_UIShowTitleEmble;

	UILabel						m_UIShowPercentPet;
	UILabel						m_UIShowPercentHelmet;
	UILabel						m_UIShowPercentArmor;
	UILabel						m_UIShowPercentRing;
	UILabel						m_UIShowPercentEmble;
	
	UILabel						m_UIShowResultPet;
	UILabel						m_UIShowResultHelmet;
	UILabel						m_UIShowResultArmor;
	UILabel						m_UIShowResultRing;
	UILabel						m_UIShowResultEmble;
	UILabel						m_UIShowResult;


	/// <summary>
	/// Shared scratch buffer; every helper clears it first, so a result must be turned into a
	/// string before another helper is called.
	/// </summary>
	System.Text.StringBuilder	m_TempStr					= new System.Text.StringBuilder ();
	/// <summary>
	/// Holds the big-number value being shown; SetInfo reuses it for the monster base gold and then
	/// for the title value.
	/// </summary>
	ScottGarland.BigInteger		m_TempBig;

	//한번 눌렀을 때
	public void OnClick_Open()
	{
		//아직 공격을 하지 않았다면
		if (DEF_Balancing.gDamage == 0)
			return;

		// Reached only when gDamage is non-zero; otherwise the popup stays hidden.
		gameObject.SetActive (true);

		// Each open resets to the hero attack tab, whatever was shown before.
		OnClick_Tap1_HeroATT ();//기본 탭
	}

	//뒤로 갔을 때
	public void OnClick_Close()
	{
		gameObject.SetActive (false);
	}

	//탭을 눌렀을 때
	public void OnClick_Tap1_HeroATT()
	{
		// Each tab handler only stores its stat and redraws; the six handlers differ only in the
		// INFO value.
		gInfo = INFO.HERO_ATT;

		InitTap (gInfo);//탭설정
	}

	public void OnClick_Tap2_HeroCRT()
	{
		gInfo = INFO.HERO_CRT;

		InitTap (gInfo);//탭설정
	}

	public void OnClick_Tap3_ShopGold()
	{
		gInfo = INFO.GOLD_SHOP;

		InitTap (gInfo);//탭설정
	}

	public void OnClick_Tap4_MonsterGold()
	{
		gInfo = INFO.GOLD_MON;

		InitTap (gInfo);//탭설정
	}

	public void OnClick_Tap5_PetATT()
	{
		gInfo = INFO.PET_ATT;

		InitTap (gInfo);//탭설정
	}

	public void OnClick_Tap6_PetCRT()
	{
		gInfo = INFO.PET_CRT;

		InitTap (gInfo);//탭설정
	}



	/// <summary>
	/// Every label is looked up by a fixed child path, so a renamed child makes Find return null
	/// and the next GetComponent throw. The armor and accessory sub-popups get Init here, before
	/// any open, because their lists are built there; the pet sub-popup is only looked up.
	/// </summary>
	void Awake()
	{
		//탭들
		for (int i = 0; i < 6; i++) 
		{
			// Remove(0, Length) empties the shared buffer; i = 0 builds tap_1.
			m_TempStr.Remove (0, m_TempStr.Length);
			m_TempStr.Append ("tap_");
			m_TempStr.Append ((i + 1).ToString ());
			m_UITap [i] = transform.Find ("pop").Find (m_TempStr.ToString ()).GetComponent <UISprite> ();
			m_UITapText[i] = m_UITap [i].transform.Find ("text").GetComponent <UILabel> ();
		}


		m_POPPet = transform.Find ("pop_info_pet").GetComponent <pop_info_pet> ();
		m_POPArmor = transform.Find ("pop_info_armor").GetComponent <pop_info_armor> ();
		m_POPArmor.Init ();
		m_POPAccesory = transform.Find ("pop_info_accesory").GetComponent <pop_info_accesory> ();
		m_POPAccesory.Init ();


		m_UIShowTitle = transform.Find ("pop").Find ("title").GetComponent <UILabel> ();
		m_UIShowTitleResult = transform.Find ("pop").Find ("result").GetComponent <UILabel> ();
		m_UIShowTip = transform.Find ("pop").Find ("tip").GetComponent <UILabel> ();

		m_UIShowBase = transform.Find ("pop").Find ("base").GetComponent <UILabel> ();
		m_UIShowBaseResult = transform.Find ("pop").Find ("base_result").GetComponent <UILabel> ();

		m_UIShowTitlePet = m_UIShowTitle.transform.Find ("pet").GetComponent <UILabel> ();
		m_UIShowTitleHelmet = m_UIShowTitle.transform.Find ("helmet").GetComponent <UILabel> ();
		m_UIShowTitleArmor = m_UIShowTitle.transform.Find ("armor").GetComponent <UILabel> ();
		m_UIShowTitleRing = m_UIShowTitle.transform.Find ("accesory").GetComponent <UILabel> ();
		m_UIShowTitleEmble = m_UIShowTitle.transform.Find ("emble").GetComponent <UILabel> ();

		m_UIShowPercentPet = transform.Find ("pop").Find ("percent").Find ("pet").GetComponent <UILabel> ();
		m_UIShowPercentHelmet = transform.Find ("pop").Find ("percent").Find ("helmet").GetComponent <UILabel> ();
		m_UIShowPercentArmor = transform.Find ("pop").Find ("percent").Find ("armor").GetComponent <UILabel> ();
		m_UIShowPercentRing = transform.Find ("pop").Find ("percent").Find ("accesory").GetComponent <UILabel> ();
		m_UIShowPercentEmble = transform.Find ("pop").Find ("percent").Find ("emble").GetComponent <UILabel> ();

		m_UIShowResultPet = transform.Find ("pop").Find ("double").Find ("pet").GetComponent <UILabel> ();
		m_UIShowResultHelmet = transform.Find ("pop").Find ("double").Find ("helmet").GetComponent <UILabel> ();
		m_UIShowResultArmor = transform.Find ("pop").Find ("double").Find ("armor").GetComponent <UILabel> ();
		m_UIShowResultRing = transform.Find ("pop").Find ("double").Find ("accesory").GetComponent <UILabel> ();
		m_UIShowResultEmble = transform.Find ("pop").Find ("double").Find ("emble").GetComponent <UILabel> ();
		m_UIShowResult = transform.Find ("pop").Find ("double").Find ("last").GetComponent <UILabel> ();
	}
	
	/// <summary>
	/// The back key closes this popup only while all three sub-popups are hidden; while one is
	/// open, the flag is left for that sub-popup.
	/// </summary>
	void Update()
	{

		//백키 작동
		if (!m_POPPet.gameObject.activeSelf && !m_POPArmor.gameObject.activeSelf && !m_POPAccesory.gameObject.activeSelf) 
		{
			//버튼을 눌렀을 때
			if (DEF.gBACKKEY) 
			{
				// Clearing the flag before closing keeps the same press from being handled again.
				DEF.gBACKKEY = false;
				OnClick_Close ();
			}
		}
	}

	/// <summary>
	/// nTap must be 0 to 5 because it indexes the six-element tab arrays; all tabs are first reset
	/// to off, then the chosen one is turned on.
	/// </summary>
	void InitTap(INFO nTap)
	{
		//모든탭을 비활성화
		for (int i = 0; i < m_UITap.Length; i++) 
		{
			m_UITap [i].spriteName = "info_tap_off";
			m_UITapText [i].color = UG.COLOR (140, 114, 97);
		}

		//선택된 탭만 활성화
		m_UITap [(int)nTap].spriteName = "info_tap_on";
		m_UITapText [(int)nTap].color = UG.COLOR (255, 255, 255);

		SetInfo (nTap);//정보표시
	}


	/// <summary>
	/// Fills the popup in stages: the base value, the owned count per source, each source's bonus
	/// as a percent, the same bonus as a multiplier, the combined multiplier, and finally the title
	/// value scaled by that multiplier.
	/// </summary>
	void SetInfo(INFO nTap)
	{
		//-----------------------------------------------------------------------------------------
		//기본 계산
		if (nTap == INFO.HERO_ATT) 
		{
			//표시
			m_TempStr.Remove (0, m_TempStr.Length);
			m_TempStr.Append ("검 (LV.");
			// The plus level is zero-based, so plus 0 shows as LV.1.
			m_TempStr.Append ((DEF.GetHeroWeaponPlus (DEF.WEAPON.SWORD) + 1).ToString ());
			m_TempStr.Append (")");
			m_UIShowBase.text = m_TempStr.ToString ();
			int plus = DEF.GetHeroWeaponPlus (DEF.WEAPON.SWORD);
			// The base attack is the sword's attack at its current plus level.
			m_UIShowBaseResult.text = DEF_String.ShowShort (DEF_Balancing_Weapon.getSwordATT (plus).ToString ());
		} 

		else if (nTap == INFO.HERO_CRT) 
		{
			m_TempStr.Remove (0, m_TempStr.Length);
			m_TempStr.Append ("영웅 공격력");
			m_UIShowBase.text = m_TempStr.ToString ();
			m_UIShowBaseResult.text = DEF_String.ShowShort (DEF_Balancing.gDamage.ToString ());
		} 

		else if (nTap == INFO.GOLD_SHOP) 
		{
			m_TempStr.Remove (0, m_TempStr.Length);
			m_TempStr.Append ("마지막 판매 상품 수익");
			m_UIShowBase.text = m_TempStr.ToString ();
			//최대 상품
			int level = -1;
			// Keeps the highest building index whose level is above zero; with levels above zero
			// at indexes 0, 1 and 3, the result is 3. A value of -1 means no building qualifies.
			for (int i = 0; i < DEF.gVillageTime.Length; i++)
			{
				//레벨이 0이 아니라면
				if (DEF.VillageBuildingLevel (i) > 0)
				{
					level = i;
				}
			}
			         
			if (level >= 0) 
			{
				// gVillageBaseShow is read at that highest built index.
				m_UIShowBaseResult.text = DEF_String.ShowShort (DEF_Balancing_Village.gVillageBaseShow [level].ToString ());
			} 
			else 
			{
				m_UIShowBaseResult.text = "0";
			}
		} 


		else if (nTap == INFO.GOLD_MON) 
		{
			m_TempStr.Remove (0, m_TempStr.Length);
			m_TempStr.Append ("기본 획득량");
			m_UIShowBase.text = m_TempStr.ToString ();
			//기본적으로는 상점수입의 50%퍼센트를 남게합니다.
			m_TempBig = DEF_Balancing_Village.getVillage_Total_Second ();
			m_TempBig *= 50;
			m_TempBig /= 100;
			m_UIShowBaseResult.text = DEF_String.ShowShort (m_TempBig.ToString ());
		}



		//-----------------------------------------------------------------------------------------
		//보유갯수 표시
		m_TempStr.Remove (0, m_TempStr.Length);
		m_TempStr.Append ("펫 ( ");
		// petPlus is the SKILL_SORT a pet must have to count for this tab: 20 for the hero tabs,
		// 30 for the gold tabs, and 0 otherwise.
		int petCount = 0;
		int petPlus = 0;
		if (nTap == INFO.HERO_ATT || nTap == INFO.HERO_CRT) 
		{
			petPlus = 20;
		} 
		else if (nTap == INFO.GOLD_SHOP || nTap == INFO.GOLD_MON)
		{
			petPlus = 30;
		}


		for (int i = 0; i < DEF.gPetList.Length; i++) 
		{
			// A negative Index marks an empty pet slot, which is skipped.
			if (DEF.gPetList [i].Index >= 0) 
			{
				int type = (int)Datamanager.getPetInfo (DEF.gPetList [i].Index).SKILL_SORT;
				if (type == petPlus) 
				{
					petCount++;
				}
			}
		}
		m_TempStr.Append (petCount);
		m_TempStr.Append (" / ");
		m_TempStr.Append (DEF.gPetMaxCount);
		m_TempStr.Append (" )");
		m_UIShowTitlePet.text = m_TempStr.ToString ();



		m_TempStr.Remove (0, m_TempStr.Length);
		m_TempStr.Append ("투구 ( ");
		// Helmet and armor counts and maximums come from DEF_COSTUME, keyed by the tab.
		m_TempStr.Append (DEF_COSTUME.getHelmetCount (nTap));
		m_TempStr.Append (" / ");
		m_TempStr.Append (DEF_COSTUME.getHelmetMaxCount (nTap));
		m_TempStr.Append (" )");
		m_UIShowTitleHelmet.text = m_TempStr.ToString ();
		
		m_TempStr.Remove (0, m_TempStr.Length);
		m_TempStr.Append ("갑옷 ( ");
		m_TempStr.Append (DEF_COSTUME.getArmorCount (nTap));
		m_TempStr.Append (" / ");
		m_TempStr.Append (DEF_COSTUME.getArmorMaxCount (nTap));
		m_TempStr.Append (" )");
		m_UIShowTitleArmor.text = m_TempStr.ToString ();
		
		m_TempStr.Remove (0, m_TempStr.Length);
		m_TempStr.Append ("반지 ( ");

		int accasoryCount = 0;
		// The ring skill type that counts for this tab; the same numbers are reused below as
		// emblePetType.
		int skillType = 0;

		if (nTap == INFO.HERO_ATT) 
		{
			skillType = 21;
		} 
		else if (nTap == INFO.HERO_CRT) 
		{
			skillType = 23;
		} 
		else if (nTap == INFO.GOLD_SHOP) 
		{
			skillType = 32;
		} 
		else if (nTap == INFO.GOLD_MON) 
		{
			skillType = 36;
		}


		// Covers the 14 ring slots that the accessory sub-popup also lists; a negative setting
		// means the slot is empty.
		for (int i = 0; i < 14; i++) 
		{
			if (DEF.getAccesorySetting (i) >= 0) 
			{
				int accasory = DEF.getAccesorySetting (i);
				// The slot holds a list position, which AccesoryList turns into the accessory id
				// whose skill type is compared.
				int id = DEF.AccesoryList (accasory);
				int type = DEF_Accesory.AccessorySkill (id);
				if (skillType == type) 
				{
					accasoryCount++;
				}
			}
		}
		
		m_TempStr.Append (accasoryCount);
		m_TempStr.Append (" / ");
		m_TempStr.Append (DEF.getAccesorySetMax);
		m_TempStr.Append (" )");
		m_UIShowTitleRing.text = m_TempStr.ToString ();




		// emblePetType selects the pet and ring bonus; emblePlayerType selects the hero upgrade
		// whose name and effect are shown.
		int emblePetType = 0;
		int emblePlayerType = 0;
		if (nTap == INFO.HERO_ATT) 
		{
			emblePetType = 21;
			emblePlayerType = 7;
		} 
		else if (nTap == INFO.HERO_CRT) 
		{
			emblePetType = 23;
			emblePlayerType = 5;
		} 
		else if (nTap == INFO.GOLD_SHOP) 
		{
			emblePetType = 32;
			emblePlayerType = 11;
		} 
		else if (nTap == INFO.GOLD_MON) 
		{
			emblePetType = 36;
			emblePlayerType = 10;
		}

		// Indexed by emblePlayerType, which stays 0 for the tabs not covered above.
		m_UIShowTitleEmble.text = GLOBAL.EMBLE_UP_NAME[emblePlayerType];

		
		
		//-----------------------------------------------------------------------------------------
		//퍼센트
		double petValue = Datamanager.getPetSkillAbillity (emblePetType);

		// Min and Max give the range from the last RefreshInfo call, so the true call supplies the
		// helmet range and the false call the armor range; swapping the calls swaps the two.
		m_POPArmor.RefreshInfo (true);
		float helmetMin = m_POPArmor.Min ();
		float helmetMax = m_POPArmor.Max ();
		m_POPArmor.RefreshInfo (false);
		float armorMin = m_POPArmor.Min ();
		float armorMax = m_POPArmor.Max ();
		double ringValue = DEF_Accesory.getAccesoryAbillity (emblePetType);
		// The emblem effect depends on the upgrade type and its current upgrade count.
		double emblePlayerValue = DEF_Balancing_Emble.getHeroUpgradeEffect(emblePlayerType, DEF.getHeroUpgrade(emblePlayerType));

		// Percent labels truncate, so 0.257 shows as 25%.
		m_UIShowPercentPet.text = getTextPercent (petValue);
		m_UIShowPercentHelmet.text = getTextMinMaxPercent (helmetMin, helmetMax);
		m_UIShowPercentArmor.text = getTextMinMaxPercent (armorMin, armorMax);
		m_UIShowPercentRing.text = getTextPercent (ringValue);
		m_UIShowPercentEmble.text = getTextPercent (emblePlayerValue);
		//-----------------------------------------------------------------------------------------
		//배율
		m_UIShowResultPet.text = getTextDouble (petValue + 1);
		m_UIShowResultHelmet.text = getTextMinMaxDouble (helmetMin + 1, helmetMax + 1);
		m_UIShowResultArmor.text = getTextMinMaxDouble (armorMin + 1, armorMax + 1);
		m_UIShowResultRing.text = getTextDouble (ringValue + 1);
		m_UIShowResultEmble.text = getTextDouble (emblePlayerValue + 1);
		//-----------------------------------------------------------------------------------------
		//최종 결과
		double plusMin = (petValue + 1) * (helmetMin + 1) * (armorMin + 1) * (ringValue + 1) * (emblePlayerValue + 1);
		double plusMax = (petValue + 1) * (helmetMax + 1) * (armorMax + 1) * (ringValue + 1) * (emblePlayerValue + 1);
		m_UIShowResult.text = getTextMinMaxDouble (plusMin, plusMax);

		//-----------------------------------------------------------------------------------------
		//타이틀



		if (nTap == INFO.HERO_ATT) 
		{
			// m_TempBig takes the unscaled title value for each tab; the critical tab gets its tip
			// text further down.
			m_UIShowTitle.text = "영웅 공격력";
			m_UIShowTip.text = GLOBAL.INFO_TIP_ATT;
			m_TempBig = DEF_Balancing.gDamage;
		} 
		else if (nTap == INFO.HERO_CRT) 
		{
			m_UIShowTitle.text = "영웅 크리티컬";
			m_TempBig = DEF_Balancing_Weapon.gCritical;
		} 
		//상점골드
		else if (nTap == INFO.GOLD_SHOP) 
		{
			m_UIShowTitle.text = "마지막 판매 상품 수익";
			m_UIShowTip.text = GLOBAL.INFO_TIP_SHOPGOLD;
			//최대 상품
			int level = -1;
			// Same highest-built-building search as in the base stage.
			for (int i = 0; i < DEF.gVillageTime.Length; i++)
			{
				//레벨이 0이 아니라면
				if (DEF.VillageBuildingLevel (i) > 0)
				{
					level = i;
				}
			}
			
			if (level >= 0) 
			{
				m_TempBig = DEF_Balancing_Village.getVillage_GetGold (level, false);
			} 
			else 
			{
				m_TempBig = 0;
			}
		} 
		else if (nTap == INFO.GOLD_MON) 
		{
			m_UIShowTitle.text = "몬스터 수익";
			m_UIShowTip.text = GLOBAL.INFO_TIP_MONGOLD;
			m_TempBig = DEF_Balancing_Monster.getMonsterGold;
		}
		
		// A range is shown only when plusMax exceeds plusMin. The upper value scales m_TempBig by
		// plusMax / plusMin truncated to whole percent: plusMin 2 and plusMax 3 give 150, so 1000
		// becomes 1500.
		if (plusMax > plusMin) 
		{
			//영웅 공격력, 기본 획득량
			m_TempStr.Remove (0, m_TempStr.Length);
			m_TempStr.Append (DEF_String.ShowShort (m_TempBig.ToString ()));
			m_TempStr.Append (" ~ ");
			// Multiplying by the percent before dividing by 100 keeps two decimals of the ratio in
			// integer math; afterwards m_TempBig holds the upper value.
			m_TempBig *= (int)(plusMax / plusMin * 100);
			m_TempBig /= 100;
			m_TempStr.Append (DEF_String.ShowShort (m_TempBig.ToString ()));
			m_UIShowTitleResult.text = m_TempStr.ToString ();
		} 
		else 
		{
			m_UIShowTitleResult.text = DEF_String.ShowShort (m_TempBig.ToString ());
		}

		// The critical tip shows damage plus critical; in the range case its upper bound uses
		// m_TempBig, which was already scaled above.
		if (nTap == INFO.HERO_CRT) 
		{
			m_TempStr.Remove (0, m_TempStr.Length);
			m_TempStr.Append (GLOBAL.INFO_TIP_CRT);
			m_TempStr.Append ("\n[ffdd00]( ");
			//2개라면
			if (plusMax > plusMin) 
			{
				m_TempStr.Append (DEF_String.ShowShort ((DEF_Balancing.gDamage + DEF_Balancing_Weapon.gCritical).ToString ()));
				m_TempStr.Append (" ~ ");
				m_TempStr.Append (DEF_String.ShowShort ((DEF_Balancing.gDamage + m_TempBig).ToString ()));
			} 
			else 
			{
				m_TempStr.Append (DEF_String.ShowShort ((DEF_Balancing.gDamage + DEF_Balancing_Weapon.gCritical).ToString ()));
			}
			m_TempStr.Append (" )");
			m_UIShowTip.text = m_TempStr.ToString ();
		}

	}

	/// <summary>
	/// Truncates toward zero, so 0.999 gives 99%.
	/// </summary>
	string getTextPercent(double tValue)
	{
		m_TempStr.Remove (0, m_TempStr.Length);
		m_TempStr.Append (((int)(tValue * 100)).ToString ());
		m_TempStr.Append ("%");
		return m_TempStr.ToString ();
	}

	/// <summary>
	/// A value of exactly 1 means no bonus and shows as a dash; any other value prints with the
	/// default double ToString and the suffix, so 1.5 prints 1.5.
	/// </summary>
	string getTextDouble(double tValue)
	{
		if (tValue == 1)
			return "-";

		m_TempStr.Remove (0, m_TempStr.Length);
		m_TempStr.Append (tValue.ToString ());
		m_TempStr.Append ("배");
		return m_TempStr.ToString ();
	}

	/// <summary>
	/// Falls back to a single percent of nMin when nMax does not exceed it.
	/// </summary>
	string getTextMinMaxPercent(float nMin, float nMax)
	{
		if (nMax > nMin) 
		{
			m_TempStr.Remove (0, m_TempStr.Length);
			m_TempStr.Append (((int)(nMin * 100)).ToString ());
			m_TempStr.Append ("~");
			m_TempStr.Append (((int)(nMax * 100)).ToString ());
			m_TempStr.Append ("%");
			return m_TempStr.ToString ();
		}

		return getTextPercent (nMin);
	}

	/// <summary>
	/// Follows the same rule as getTextMinMaxPercent: when nMax does not exceed nMin, it shows one
	/// value, or a dash for 1.
	/// </summary>
	string getTextMinMaxDouble(double nMin, double nMax)
	{
		if (nMax > nMin) 
		{
			m_TempStr.Remove (0, m_TempStr.Length);
			m_TempStr.Append (nMin.ToString ());
			m_TempStr.Append ("~");
			m_TempStr.Append (nMax.ToString ());
			m_TempStr.Append ("배");
			return m_TempStr.ToString ();
		}

		return getTextDouble (nMin);
	}


}
