/*
 * Drives the bank popup, which has three views. A locked view shows until DEF.gResetCount reaches
 * LOCK_COUNT. An upgrade view takes its level, gauge and prices from DEF.gBankLevel. A save view
 * reports what was earned while the game was closed. CheckSaveCoin compares DEF.gServerTime with
 * DEF.gSaveTime, simulates the offline attacks and village income, credits coin and jewels, stores
 * the totals in the m_*Save fields and sets gCoinAutoSave. OnClick_Open reads that flag to choose
 * OpenSave over Open. Update polls the confirm popup opened by the upgrade buttons and routes the
 * back key, and Init must run before any of this because every UI field is looked up there.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System;

using ScottGarland;

public class pop_bank : MonoBehaviour 
{
	/// <summary>
	/// Shared buffer for every label string; each use clears it first with Remove(0, Length).
	/// </summary>
	private StringBuilder		m_TempStr = new StringBuilder();

	public pop_ranking			m_POPRanking;
	private motion_pop			m_POPLoading;

	private pop					m_POP;
	private page_village		m_PageVillage;

	// UI Component
	private motion_pop			m_UIPOP;
    private UISprite			m_UIButtonClose;
	private UISprite			m_UISave;
	private UISprite			m_UIGage;
	private UILabel				m_UILevel;

	private UILabel				m_UISaveStage;
	private UILabel				m_UISaveStagePlus;
	private UILabel				m_UISaveStageBefore;
	private UILabel				m_UISaveCash;
	private UILabel				m_UISaveCoin;
	private UILabel				m_UISaveMosterCoin;
	private UILabel				m_UISaveJewel;
	private UISprite			m_UISaveJewelIcon;

	private UISprite			m_UILock;
	private UILabel				m_UILockCount;
	/// <summary>
	/// Resets needed before the bank unlocks; with fewer, OnClick_Open shows the lock sprite with a
	/// label such as "1 / 2".
	/// </summary>
	public const int			LOCK_COUNT = 2;
	
	private UILabel				m_UIAttackCount;
	private UILabel				m_UIAttackSpeed;
	private motion_button		m_UIUpButton;
	private motion_button		m_UICashButton;
	private motion_button		m_UIEmbleButton;
	private UILabel				m_UICashUP;
	private UILabel				m_UIEmbleUP;
	private UILabel				m_UIStage;
	private UISprite			m_UIStageGage;
    private UISprite			m_UIManager1;
    private UILabel				m_UIMax;
	private UILabel				m_UIText;
	private UILabel				m_UISoul;
	private UILabel				m_UIEmble;
	private UILabel				m_UICash;
	private UILabel				m_UISaveText;
	private RootUI				m_UIRoot;
	//
	private int					m_StartStage;

	//
	// 결핍
	private pop_confirm			m_POPConfirm;
	/// <summary>
	/// Set by both upgrade buttons; while true, Confirm checks m_POPConfirm every frame for OK or
	/// cancel.
	/// </summary>
	private bool				m_WaitConfirm;

	public static BigInteger	m_CoinPerSecond = new BigInteger("0");
	public static BigInteger	m_TempCoin = new BigInteger("0");

	/// <summary>
	/// Set by OnClick_Open_Start when the bank is not opened automatically.
	/// </summary>
	public static bool			gNotFirstOpen = false;
	/// <summary>
	/// Must be true for CheckSaveCoin to compute offline earnings.
	/// </summary>
	public static bool			gCheck = true;

	/// <summary>
	/// True only after CheckSaveCoin finds something earned offline; OnClick_Open clears it before
	/// calling OpenSave, so each result is shown once.
	/// </summary>
	public static bool			gCoinAutoSave = false;
	/// <summary>
	/// Cached "LV.n" text where n is DEF.gBankLevel + 1, rebuilt by Init and RefreshMax.
	/// </summary>
	public static string		gStrLevel;

	/// <summary>
	/// Automatic open path: opens only when the bank is unlocked and offline earnings are pending;
	/// otherwise it just marks gNotFirstOpen.
	/// </summary>
	public void OnClick_Open_Start()
	{
		if(DEF.gResetCount >= LOCK_COUNT && gCoinAutoSave == true)
		{
			OnClick_Open();
		}
		else
		{
			gNotFirstOpen = true;
		}
	}
	//
	// Button Event
	public void OnClick_Open() 
	{
		// Locked state still opens the normal view, with the lock sprite and reset progress shown
		// on top.
		if(DEF.gResetCount < LOCK_COUNT)
		{
			m_UILock.gameObject.SetActive(true);
			m_TempStr.Remove(0,m_TempStr.Length);
			m_TempStr.Append(DEF.gResetCount.ToString());
			m_TempStr.Append(" / ");
			m_TempStr.Append(LOCK_COUNT.ToString());
			m_UILockCount.text = m_TempStr.ToString();
			Open();
		}
		else
		{
			m_UILock.gameObject.SetActive(false);

			// Unlocked: start with the single upgrade button; the cash and emblem choices appear
			// only after OnClick_Upgrade.
			m_UIUpButton.gameObject.SetActive(true);
			m_UICashButton.gameObject.SetActive(false);
			m_UIEmbleButton.gameObject.SetActive(false);

			if(gCoinAutoSave == true)
			{
				gCoinAutoSave = false;
				OpenSave();
			}
			else
			{
				Open();
			}
		}
	}
	//
	// Function
	public void Open()
	{
		// Normal view: save panel hidden and gauge reset to 0, then RefreshMax sets the gauge and
		// labels from the bank level.
		this.gameObject.SetActive(true);
		m_UIPOP.gameObject.SetActive(true);

        m_UISave.gameObject.SetActive(false);
		m_UIText.gameObject.SetActive(true);
		m_UIButtonClose.gameObject.SetActive(true);

        m_POPLoading.gameObject.SetActive(false);

		m_UIGage.fillAmount = 0.0f;

		m_UIPOP.Play();

        SetManagerImage();
        RefreshMax();
    }

	/// <summary>
	/// Builds on Open, then hides the close button and swaps the text panel for the save panel
	/// filled from the m_*Save fields, so the view is left through OnClick_SaveGet or the back key.
	/// </summary>
	public void OpenSave()
	{
		this.gameObject.SetActive(true);
		m_UIPOP.gameObject.SetActive(true);
		//
		Open();
		//

		m_UIButtonClose.gameObject.SetActive(false);
		//
		RefreshSave();
	}
    //
    //
	private void SetManagerImage()
	{
		// Level 0 shows the hidden manager sprite; any other level sets the open sprite but hides
		// the object.
		if (DEF.gManagerLevel == 0)
		{
			m_UIManager1.spriteName = "manager_hidden";
		}
		else
		{
            m_UIManager1.spriteName = "manager_open";
			m_UIManager1.gameObject.SetActive (false);
		}
	}
	//
	// Button Event
	public void OnClick_Upgrade_Emble()
	{
		// Opens the shared confirm popup with the emblem price and soul icon; Confirm applies the
		// level-up once OK is pressed.
		m_UIEmbleButton.Play ();

		// Balancing
		m_POPConfirm.Open( DEF_Balancing.BankUPEmble, pop_confirm.ICON.SOUL);
		m_POPConfirm.setTitle( GLOBAL.CONFIRM_TITLE_BANK);
		m_WaitConfirm = true;
	}

	public void OnClick_Upgrade_Cash()
	{
		// Same flow as the emblem button, priced in cash.
		m_UICashButton.Play ();

		// Balancing
		m_POPConfirm.Open( DEF_Balancing.BankUPCash, pop_confirm.ICON.CASH);
		m_POPConfirm.setTitle( GLOBAL.CONFIRM_TITLE_BANK);
		m_WaitConfirm = true;
	}

	public void OnClick_Upgrade()
	{
		// Level 9 is the cap here and in RefreshMax, so the button does nothing there.
		if(DEF.gBankLevel >= 9)
		{
			return;
		}

		m_UIUpButton.Play ();
		StartCoroutine(OnClick_Upgrade_Button());
	}

	/// <summary>
	/// Waits 0.15 s so the press animation plays before the upgrade button is swapped for the cash
	/// and emblem buttons.
	/// </summary>
	IEnumerator OnClick_Upgrade_Button()
	{
		yield return new WaitForSeconds(0.15f);
		m_UIUpButton.gameObject.SetActive(false);
		m_UICashButton.gameObject.SetActive(true);
		m_UIEmbleButton.gameObject.SetActive(true);
		yield return null;
	}

	public void OnClick_Close() 
	{
		this.gameObject.SetActive(false);
	}

	public void OnClick_SaveGet()
	{
		// Ignored while the loading popup is visible, so repeated presses do nothing until
		// ShowLoading hides it.
		if(false == m_POPLoading.gameObject.activeSelf)
		{
			// m_CashSave is passed to DEF.UseCash once and then zeroed, so a second press does not
			// apply it again.
			if(m_CashSave > 0)
			{
				DEF.UseCash(m_CashSave);
				m_CashSave = 0;
			}

			// Only a ranking ID of three or more characters moves on to the ranking popup;
			// otherwise the bank stays open.
			if(DEF.gRankingID.Length >= 3)
			{
				StartCoroutine(ShowLoading());
			}
		}
	}

	/// <summary>
	/// Plays the loading popup, opens the ranking popup, then after 0.1 s hides both the loading
	/// popup and the bank.
	/// </summary>
	IEnumerator ShowLoading()
	{
		m_POPLoading.Play();
		//
		m_POPRanking.Open();
		yield return new WaitForSeconds(0.1f);
		//
		m_POPLoading.gameObject.SetActive(false);
		//
		this.gameObject.SetActive(false);
		yield return null;
	}
	//
	// Initial
	public void Init()
	{
		// Every lookup is by hierarchy path; a renamed child makes Find return null and the
		// chained GetComponent throw, so these names must match the scene.
		m_UIRoot		= GameObject.Find("UI Root").transform.Find("Camera").Find("RootUI").GetComponent<RootUI>();

		m_POP			= GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_PageVillage	= GameObject.Find("UI Root").transform.Find("screen_game").Find("page_village").GetComponent<page_village>();

		m_POPLoading	= transform.Find("pop_network_check").GetComponent<motion_pop>();

		// UI
        m_UIPOP			= transform.Find("pop").GetComponent<motion_pop>();
        m_UIButtonClose	= m_UIPOP.transform.Find("close").GetComponent<UISprite>();
		m_UISave		= m_UIPOP.transform.Find("save").GetComponent<UISprite>();
		m_UIGage		= m_UIPOP.transform.Find("gage").GetComponent<UISprite>();
		m_UILevel		= m_UIPOP.transform.Find("level").GetComponent<UILabel>();

		m_UISaveStage	= m_UISave.transform.Find("stage").GetComponent<UILabel>();
		m_UISaveStagePlus= m_UISaveStage.transform.Find("plus").GetComponent<UILabel>();
		m_UISaveStageBefore = m_UISaveStage.transform.Find("before").GetComponent<UILabel>();
		m_UISaveMosterCoin = m_UISave.transform.Find("monster").GetComponent<UILabel>();
		m_UISaveCash	= m_UISave.transform.Find("cash").GetComponent<UILabel>();
		m_UISaveCoin	= m_UISave.transform.Find("coin").GetComponent<UILabel>();
		m_UISaveJewel	= m_UISave.transform.Find("jewel").GetComponent<UILabel>();
		m_UISaveJewelIcon	= m_UISaveJewel.transform.Find("icon").GetComponent<UISprite>();
		//
		m_UIAttackCount = m_UIPOP.transform.Find("attack_count").GetComponent<UILabel>();
		m_UIAttackSpeed = m_UIPOP.transform.Find("attack_speed").GetComponent<UILabel>();
		//
		m_UILock	= m_UIPOP.transform.Find("button_lock").GetComponent<UISprite>();
		m_UILockCount	= m_UILock.transform.Find("text").Find("count").GetComponent<UILabel>();

		m_UIUpButton = m_UIPOP.transform.Find("button_up").GetComponent<motion_button>();
		m_UICashButton = m_UIPOP.transform.Find("button_cash").GetComponent<motion_button>();
		m_UIEmbleButton = m_UIPOP.transform.Find("button_emble").GetComponent<motion_button>();
		m_UICashUP = m_UIPOP.transform.Find("button_cash").Find("cash").GetComponent<UILabel>();
		m_UIEmbleUP = m_UIPOP.transform.Find("button_emble").Find("cash").GetComponent<UILabel>();

		m_UIStage = m_UIPOP.transform.Find("stage").GetComponent<UILabel>();
		m_UIStageGage = m_UIPOP.transform.Find("stage_gage").GetComponent<UISprite>();
		m_UIMax = m_UIPOP.transform.Find("max").GetComponent<UILabel>();
		m_UIText = m_UIPOP.transform.Find("text").GetComponent<UILabel>();
		m_UISaveText	= m_UISave.transform.Find("text").GetComponent<UILabel>();
		m_UISoul = m_UIPOP.transform.Find("soul").GetComponent<UILabel>();
		m_UIEmble = m_UIPOP.transform.Find("emble").GetComponent<UILabel>();
		m_UICash = m_UIPOP.transform.Find("cash").GetComponent<UILabel>();
        m_UIManager1 = m_UIText.transform.Find("manager").GetComponent<UISprite>();
		//
		m_StartStage	= DEF.STAGE;
		//
		//
		m_TempStr.Remove(0,m_TempStr.Length);
		// Built here as well so gStrLevel is valid before the popup is first opened.
		m_TempStr.Append("LV.");
		m_TempStr.Append((DEF.gBankLevel + 1).ToString());
		gStrLevel = m_TempStr.ToString();
		// 결핍
		m_POPConfirm	= this.transform.Find("pop_confirm").GetComponent<pop_confirm>();
	}

	private void RefreshMax()
	{
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append((DEF.gBankLevel + 1).ToString());
		gStrLevel = m_TempStr.ToString();
		m_UILevel.text = m_TempStr.ToString();
		//
		m_UIAttackSpeed.text = m_TempStr.ToString();
		//
		float per	= (float)(DEF.gBankLevel + 1);
		per /= 9.0f;
		m_UIGage.fillAmount = per;
		//
		m_UIAttackCount.text = DEF_Balancing.getBankAttackCount(DEF.gBankLevel).ToString();
		m_UICashUP.text = DEF_Balancing.BankUPCash.ToString();
		m_UIEmbleUP.text = DEF_Balancing.BankUPEmble.ToString();
		//
		m_UIMax.gameObject.SetActive(false);

		// At the cap the upgrade choices and stage display are removed, and both level labels read
		// "LV.MAX".
		if(DEF.gBankLevel >= 9)
		{
			m_UICashButton.gameObject.SetActive(false);
			m_UIEmbleButton.gameObject.SetActive(false);
			m_UIStage.gameObject.SetActive(false);
			m_UIStageGage.gameObject.SetActive(false);
			//
			m_UILevel.text = "LV.MAX";
			m_UIMax.gameObject.SetActive(true);

			m_UIUpButton.gameObject.SetActive(true);
			m_UIAttackSpeed.text = "LV.MAX";
		}
		//
		m_UISoul.text = DEF.Soul.ToString();
		m_UIEmble.text = DEF_String.ShowShort(DEF.Emble.ToString());
		m_UICash.text = DEF.Cash.ToString();
	}

	/// <summary>
	/// After CheckSaveCoin, m_StageSave holds the stages gained, so "before" shows the starting
	/// stage and "plus" the current one; at stage 120 with 20 gained the labels read 20, 100 and
	/// 120.
	/// </summary>
	private void RefreshSave()
	{
		m_UIText.gameObject.SetActive(false);
		m_UISave.gameObject.SetActive(true);
		//
		//
		//
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append(m_StageSave.ToString());
		m_UISaveStage.text = m_TempStr.ToString();

		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append((DEF.STAGE - m_StageSave).ToString());
		m_UISaveStageBefore.text = m_TempStr.ToString();

		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append(DEF.STAGE.ToString());
		m_UISaveStagePlus.text = m_TempStr.ToString();
		//
		//
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append(DEF_String.ShowShort(m_MonsterCoinSave.ToString()));
		m_UISaveMosterCoin.text = m_TempStr.ToString();
		//
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append(DEF_String.ShowShort(m_CashSave.ToString()));
		m_UISaveCash.text = m_TempStr.ToString();
		//
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append(DEF_String.ShowShort(m_CoinSave.ToString()));
		m_UISaveCoin.text = m_TempStr.ToString();
		//
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append(DEF_String.ShowShort(m_JewelSave.ToString()));
		m_UISaveJewel.text = m_TempStr.ToString();

		m_TempStr.Remove(0,m_TempStr.Length);
		// Icon name is "jewel_" plus gJewelTarget + 1, so target 3 gives "jewel_4".
		m_TempStr.Append("jewel_");
		m_TempStr.Append((DEF.gJewelTarget + 1).ToString());
		m_UISaveJewelIcon.spriteName = m_TempStr.ToString();
	}


	/// <summary>
	/// Computes offline progress, then refills the timed PVP tickets, dungeon tickets and keys.
	/// Every save field is zeroed first, so a skipped check leaves nothing to show.
	/// </summary>
	public void CheckSaveCoin()
	{
		DEF.DEBUG ("[pop_bank][CheckSaveCoin] : " + DEF.gServerTime);
		m_StageSave = 0;
		m_CoinSave = 0;
		m_CashSave = 0;
		m_MonsterCoinSave = 0;
		m_JewelSave = 0;

		// Offline earnings need the bank unlocked, gCheck set, and server and save times with the
		// same number of digits; a save time of a different length, such as 0, skips the
		// calculation.
		if((DEF.gResetCount >= LOCK_COUNT) && (DEF.gServerTime.ToString().Length == DEF.gSaveTime.ToString().Length) &&  (true == gCheck))
		{
			DEF.DEBUG("$$$$$$$$$$ OffLine Check End NowStage : " + DEF.STAGE);

			// STAGE
			m_StageSave = DEF.STAGE;
			//
			long time = (DEF.gServerTime - DEF.gSaveTime) / 1000;

			// Attacks that fit in that time, cut to the bank's attack count; 3600 s at a speed of
			// 10 gives 360 before the cap.
			long monAttCount = time / DEF_Balancing.getBankAttackSpeed(DEF.gBankLevel);

			long monsterMax = DEF_Balancing.getBankAttackCount(DEF.gBankLevel);
			monAttCount = (monAttCount > monsterMax) ? monsterMax : monAttCount;

			BigInteger tempJewel = 0;
			int killCount = 0;
			BigInteger tempCoin = 0;
			BigInteger tempGive = 0;
			// Per-grade jewel totals in 9 slots (grades 0 to 8); the village array has one slot
			// per building, 25 in all.
			BigInteger[] monsterSaveHero = new BigInteger[9];
			for(int i = 0;i < monsterSaveHero.Length;i++)
			{
				monsterSaveHero[i] = new BigInteger("0");
			}
			BigInteger[] monsterSaveVillage = new BigInteger[25];
			for(int i = 0;i < monsterSaveVillage.Length;i++)
			{
				monsterSaveVillage[i] = new BigInteger("0");
			}
			BigInteger attNow = 0;
			BigInteger hpNow = 0;
			attNow = DEF_Balancing.Damage;
			int addPet = 0;
			// Uses the strongest pet's attack if it beats the base damage; a pet counts only when
			// its Index is 0 or more and its State is 0.
			for(int i =0;i < DEF.gPetList.Length;i++)
			{
				if(DEF.gPetList[i].Index >= 0 && 0 == DEF.gPetList[i].State)
				{
					if(attNow < DEF_Balancing_Pet.getPet_ATT(DEF.gPetList[i]))
					{
						attNow = DEF_Balancing_Pet.getPet_ATT(DEF.gPetList[i]);
						addPet++;
						DEF.DEBUG ("SET ATTACK PET : " + addPet);
					}
				}
			}

			// Each attack subtracts attNow; a kill adds gold, counts the kill, resets the HP and
			// rolls jewels with false, otherwise the roll uses true.
			hpNow = DEF_Balancing_Monster.getMonsterHP;
            for (int i =0; i < monAttCount; i++)
			{
				hpNow -= attNow;
				if(hpNow <= 0)
				{
					killCount += 1;
                    tempGive += DEF_Balancing_Monster.getMonsterGold;

					tempJewel = DEF_Balancing_Jewel.getFromMonster(false);
					DEF.gHeroMonsterKillCount++;
					hpNow = DEF_Balancing_Monster.getMonsterHP;
                    DEF_Balancing_Monster.SetMonsterGold();
                }
				else
				{
					tempJewel = DEF_Balancing_Jewel.getFromMonster(true);
                }
				//
				if((DEF.getJewelTotal + tempJewel + tempCoin) < DEF_Balancing_Jewel.getJewelBagMax(DEF.getJewelBagLevel))
				{

					// Jewels build up only while the bag total plus this roll and tempCoin stays
					// under the bag max; MakeJewel picks the grade slot that receives the roll.
					int make = DEF_Balancing_Jewel.MakeJewel();
					monsterSaveHero[make] += tempJewel;
					// Below weapon plus 94, and when the sword lock is under gBestSword or the bag
					// level is 12 or more, grades merge upward from the rolled one to
					// gJewelTarget. Each step moves half of a slot up, except grade 7, which moves
					// one hundredth; 8 jewels at grade 5 with target 7 become 4 at grade 6, then 2
					// at grade 7.
					if(DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD) < 94)
					{
						if(DEF.GetHeroWeaponLock(DEF.WEAPON.SWORD) < DEF.gBestSword || DEF.getJewelBagLevel >= 12)
						{
                            for (int j = make; j < DEF.gJewelTarget; j++)
                            {
                                tempJewel = monsterSaveHero[j];
                                monsterSaveHero[j] = 0;
                                if (j == 7)
                                {
                                    monsterSaveHero[j + 1] += tempJewel / 100;
                                }
                                else
                                {
                                    monsterSaveHero[j + 1] += tempJewel / 2;
                                }
                            }

                            // Assigned, not added: tempCoin tracks the target-grade count for the
                            // bag check.
                            tempCoin = monsterSaveHero[DEF.gJewelTarget];
						}
						else
						{
							// The roll is already in its grade slot; adding it here only feeds the
							// bag check.
							tempCoin += tempJewel;
						}
					}
					else
					{
						tempCoin += tempJewel;
					}
                }
			}

			// Village income: for each built building, counts the production periods that fit in
			// the elapsed seconds, up to 100, and pays that many times its gold. With time 250 and
			// a period of 60, the sum steps 60, 120, 180, 240, 300 and stops at index 4, paying 4
			// × gold.
			for(int i = 0;i < 25;i++)
			{
				monsterSaveVillage[i] = 0;
				if(DEF.VillageBuildingLevel(i) > 0)
				{
					int index = 0;
					monsterSaveVillage[i] += (int)DEF_Balancing_Village.getVillage_Time_Original(i);
					for(;(BigInteger)time > monsterSaveVillage[i] && index < 100;index++)
					{
						monsterSaveVillage[i] += (int)DEF_Balancing_Village.getVillage_Time_Original(i);
					}

					monsterSaveVillage[i] = index * DEF_Balancing_Village.getVillage_GetGold(i, false);
				}
			}

			DEF_Balancing_Monster.m_Stage = -1;

			BigInteger villageCoin = 0;
			for(int i = 0;i < monsterSaveVillage.Length;i++)
			{
				villageCoin += monsterSaveVillage[i];
			}

			// Monster and village gold are credited here; the save panel only reports them.
			DEF.PlusCoin(tempGive);
			DEF.PlusCoin(villageCoin);

			//############ SET JEWL
			for(int i = 0;i < DEF.gJewel.Length;i++)
			{
				// Each grade slot goes to DEF.UseJewel, so the merged counts, not the raw rolls,
				// reach the jewel store.
				DEF.UseJewel (i, monsterSaveHero[i]);
			}

			gCoinAutoSave = false;

			// The save view is queued only if something was earned. m_StageSave becomes the stage
			// difference, and the cash amount is half of it rounded down, so 21 stages give 10.
			if(tempGive > 0 || killCount > 0 || monsterSaveHero[DEF.gJewelTarget] > 0 || villageCoin > 0)
			{
				m_StageSave = DEF.STAGE - m_StageSave;

				m_MonsterCoinSave = tempGive;
				m_CoinSave = villageCoin;
				//
				m_JewelSave = monsterSaveHero[DEF.gJewelTarget];
				//
				
				gCoinAutoSave = true;
				//
				m_CashSave = m_StageSave / 2;
			}
		}
		//
		// Ticket
		//
		//
		// PVP ticket
		long timeTicket = (DEF.gServerTime - DEF.gPVPTime) / 1000;
		// Whole PVP periods elapsed. Each ticket moves gPVPTime forward one period, so a partial
		// period carries over, and the loop stops once 5 tickets are held.
		timeTicket /= pop_select_dungeon_pvp.PVP_TICKET_TIME;
		for (int i = 0; i < timeTicket; i++) 
		{
			if (DEF.gPVPTicket < 5)
			{
				DEF.gPVPTime += pop_select_dungeon_pvp.PVP_TICKET_TIME * 1000;
				DEF.MakePVPTicket ();
			} 
			else {
				break;
			}
		}
		//
		// Normal ticket
		//
		timeTicket = (DEF.gServerTime - DEF.gDungeonTime) / 1000;
		// Same scheme for dungeon tickets, bounded by DungeonTicketMax.
		timeTicket /= pop_select_dungeon.DUNGEON_TICKET_MAKE_TIME;
		DEF.DEBUG ("[pop_bank][CheckSaveCoin] Ticket Count : " + timeTicket);
		//
		for (int i = 0; i < timeTicket; i++) 
		{
			if (DEF.DungeonTicket < DEF.DungeonTicketMax)
			{
				DEF.DEBUG ("[pop_bank][CheckSaveCoin] Ticket Make ");
				DEF.gDungeonTime += pop_select_dungeon.DUNGEON_TICKET_MAKE_TIME * 1000;
				DEF.MakeDungeonTicket ();
			} 
			else {
				break;
			}
		}
		//
		//
		//
		// Key
		//
		timeTicket = (DEF.GetSystemTime() - DEF.gKeyTime) / 10000000L;
		// Elapsed key time is divided by 10,000,000 and then by 300. Each key advances gKeyTime by
		// 300 × 10,000,000, so the remainder carries over until MAX_TREASURE_KEY is reached.
		timeTicket /= 300L;
		for (int i = 0; i < timeTicket; i++) 
		{
			if (DEF.gKey < DEF.MAX_TREASURE_KEY ()) 
			{
				long addS = 10000000L;
				DEF.gKeyTime += 300L * addS;
				DEF.MakeKey();
			} else {
				break;
			}
		}
	}

	//
	// Update
	private void Update()
	{
		// Checks the upgrade confirm popup every frame.
		Confirm();

		//
		if(!m_UIRoot.Tutorial.gameObject.activeSelf)
		{
			// Outside the tutorial, brings back the text panel when neither it nor the save panel
			// is visible.
			if(!m_UIText.gameObject.activeSelf && !m_UISave.gameObject.activeSelf)
			{
				m_UIText.gameObject.SetActive(true);
			}
			if(!m_UISaveText.gameObject.activeSelf)
			{
				m_UISaveText.gameObject.SetActive(true);
			}
		}

		if(m_UISave.gameObject.activeSelf == true)
		{
			// Gauge animation: m_PercentIng climbs 0.02 per frame toward m_Percent, then snaps to
			// it.
			m_UIGage.fillAmount = m_PercentIng;
			if(m_PercentIng < m_Percent)
			{
				m_PercentIng += 0.02f;
			}
			else
			{
				m_PercentIng = m_Percent;
			}
			//
			//
			if(DEF.gBACKKEY == true)
			{
				if(m_POP.gameObject.activeSelf == false)
				{
					OnClick_SaveGet();
					DEF.gBACKKEY = false;
				}
			}
		}
		else
		{
			if(DEF.gBACKKEY == true)
			{
				if(m_POP.gameObject.activeSelf == false)
				{
					OnClick_Close();
					DEF.gBACKKEY = false;
				}
			}
		}

	}

	/// <summary>
	/// Target and current gauge fill for the save view animation.
	/// </summary>
	float	m_Percent;
	float	m_PercentIng;

	Vector3		m_TempVec;

	BigInteger	m_CoinMax;
	/// <summary>
	/// Filled by CheckSaveCoin and read by RefreshSave; m_CashSave is also cleared by
	/// OnClick_SaveGet.
	/// </summary>
	int 		m_StageSave;
	int			m_CashSave;
	BigInteger 	m_CoinSave;
	BigInteger	m_MonsterCoinSave;
	BigInteger	m_JewelSave;

	// balancing event
	void Confirm()
	{
		// On OK, calls UseItem on the confirm popup, logs a retention event, raises and saves the
		// bank level, and redraws the view; on cancel, only the wait ends.
		if(m_WaitConfirm == true)
		{
			//
			if(m_POPConfirm.IsOK() == true)
			{
				m_POPConfirm.UseItem();
				m_WaitConfirm = false;
				//
				MyIgaw.Log_Retention ("cash_bank_upgrade");
				//
				DEF.BankLevelUP();
				DEF.SAVE();
				RefreshMax();
			}
			else if(m_POPConfirm.IsCancel() == true)
			{
				m_WaitConfirm = false;
			}
		}
	}
}
