/*
 * Shows one saved pet in a pop-up panel: its skill rows, skill sort, attack, enhancement cost and
 * super-pet progress. From the panel the player can enhance the pet with emble, sell it, move it
 * between storage and the field, or open the super-pet child pop-ups. Init must run before Open.
 * It caches every UI node by hierarchy path, clones the skill rows, and hands itself to the super
 * pop-ups. Open stores the pet and calls Refresh, which fans out to RefreshSuper and PlusRefresh.
 * Update polls a pending confirm, steps the frame-based effects, and routes the back key to
 * whichever child pop-up is open.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class pop_pet_skill : MonoBehaviour 
{
	private pet_icon		m_UIIcon;

	/// <summary>
	/// One row per skill slot. Refresh passes each row its own index along with the pet.
	/// </summary>
	private pet_skill[]		m_UISkill;

	private UILabel			m_UISkillSort;

	private UILabel			m_UIPlusEmble;
	private UILabel			m_UIChangeSoul;

	private UILabel			m_UIEmble;
	private UILabel			m_UICash;
	private UILabel			m_UIDPS;

	private UISprite		m_UIBTPlus;
	private UISprite		m_UIBTSell;

	private UILabel			m_UIInfo;

	private UISprite		m_UIEffect;

	private UILabel			m_UIWarriorText;

	private UISprite		m_UIBTMoveSave;
	private UISprite		m_UIBTMoveField;

	private pop_confirm		m_POPConfirm;

	private Vector3			m_TempVec;

	/// <summary>
	/// The pet being shown. Methods here change it in place through PlusUP and MoveToField, and
	/// Sell finds it in DEF.gPetList by comparing entries with ==.
	/// </summary>
	private struct_save_pet	m_Pet;

	private StringBuilder	m_TempStr	= new StringBuilder();

	/// <summary>
	/// When true the panel is read-only: the plus, sell and move buttons are hidden and the info
	/// label is shown instead.
	/// </summary>
	private bool			m_JustInfo;

	private page_pet 		m_PagePet;
	private page_field		m_PageField;

	private pop_pet_sell	m_POPSell;
	private pop_pet_move	m_POPMove;

	private pop				m_POP;

	private UILabel			m_UISuperLevel;
	private UILabel			m_UISuperExp;
	private UISprite		m_UISuperGage;

	private UISprite		m_UISuperButtonLevel;
	private UISprite		m_UISuperButtonLock;
	private UISprite		m_UISuperButtonExp;
	private UISprite		m_UISuperButtonChange;

	private pop_pet_super_start		m_POPSuperStart;
	private pop_pet_super_levelup	m_POPSuperLevelUP;
	private pop_pet_super_exp		m_POPSuperExp;
	private pop_pet_super_change	m_POPSuperChange;

	/// <summary>
	/// Frame counter for the open animation: 0 means idle, and Open sets it to 1 so UpdateOpen
	/// starts on the next frame.
	/// </summary>
	private int				m_OpenTimer;

	/// <summary>
	/// Frame counter for the upgrade flash. Setting it to 1 starts UpEffect, which then runs once
	/// no open animation is active.
	/// </summary>
	private int				m_UPEffect;

	/// <summary>
	/// Confirm acts only while this is true, polling m_POPConfirm each frame.
	/// </summary>
	private bool			m_WaitConfirm;

	/// <summary>
	/// The panel is activated before Refresh fills it in. The timer is set last, so the scale
	/// animation begins on the following Update.
	/// </summary>
	public void Open(struct_save_pet nPet, bool nJustInfo)
	{
		gameObject.SetActive(true);

		m_Pet		= nPet;
		m_JustInfo	= nJustInfo;

		Refresh();

		m_OpenTimer	= 1;
	}

	public void OnClick_Plus()
	{
		// The cost is read before the cap check, from the pet's current state.
		long		tNeedEmble	= DEF_Balancing_Pet.getPlusNeedEmble(m_Pet);

		// At Plus 500 or above, the click does nothing and shows no alert.
		if(m_Pet.Plus < 500)
		{
			if(DEF.Emble >= tNeedEmble)
			{
				DEF.UseEmble(-tNeedEmble);

				#region # Sound

				m_UIBTPlus.GetComponent<motion_button>().Play();

				#endregion

				OnClick_Plus_Button();

				// Queues the fade effect, which UpEffect plays once the open animation is idle.
				m_UPEffect = 1;
			}
			else
			{
				m_POP.Open("alert_less_emble");
			}
		}
	}

	private void OnClick_Plus_Button()
	{
		DEF_MISSION.MissionComplete(3);

		m_Pet.PlusUP();
		PlusRefresh();

		// Skill rows are redrawn only when the new Plus value equals an entry of DEF.SKILL_PLUS.
		// At other levels, only the icon and figures are updated through PlusRefresh.
		for(int i=0; i<DEF.SKILL_PLUS.Length; i++)
		{
			if(DEF.SKILL_PLUS[i] == m_Pet.Plus)
			{
				Refresh();
				break;
			}
		}
	}

	public void OnClick_Move()
	{
		m_POPMove.Open(m_Pet);
	}

	public void OnClick_Field()
	{
		// Moving is allowed only while the number of field pets is below DEF.gPetMaxCount.
		// Otherwise the slot alert opens and nothing changes.
		if(DEF.PetFieldCount < DEF.gPetMaxCount)
		{
			// The pet is moved and its DPS recomputed before saving, so the saved data holds the
			// new state.
			m_Pet.MoveToField();
			DEF_Balancing_Pet.setPet_DPS(m_Pet);
			DEF.SAVE();
			m_POP.Open("alert_move_pet_field");

			gameObject.SetActive(false);

			m_PageField.PetRefresh(false);
			m_PagePet.ListRefresh();

			m_PagePet.SaveListRefresh();
		}
		else
		{
			m_POP.Open("alert_less_petslot");
		}
	}

	public void OnClick_Sell()
	{
		#region # Sound

		m_UIBTSell.GetComponent<motion_button>().Play();

		#endregion

		StartCoroutine(OnClick_Sell_Button());
	}

	/// <summary>
	/// The soul value is computed 0.15 seconds after the press, while the button motion plays, and
	/// it reflects the pet as it is at that moment.
	/// </summary>
	private IEnumerator OnClick_Sell_Button()
	{
		yield return new WaitForSeconds(0.15f);

		long		tSoul	= DEF_Balancing_Pet.getSellMakeSoul(m_Pet);

		m_POPSell.Open(tSoul);

		yield return null;
	}

	public void OnClick_Close()
	{
		Refresh();

		DEF.SAVE();

		gameObject.SetActive(false);
	}

	/// <summary>
	/// Clears the first DEF.gPetList entry that equals this pet by calling Init(-1). If no entry
	/// matches, nothing is cleared, but the panel still closes, both pages refresh and the game
	/// saves.
	/// </summary>
	public void Sell()
	{
		#region # 팻 제거

		for(int i=0; i<DEF.gPetList.Length; i++)
		{
			if(DEF.gPetList[i] == m_Pet)
			{
				DEF.gPetList[i].Init(-1);
				break;
			}
		}

		#endregion

		gameObject.SetActive(false);

		m_PagePet.ListRefresh();
		m_PageField.PetRefresh(false);

		DEF.SAVE();
	}

	public void SuperChange()
	{
		// The field page is refreshed with true, then this panel is redrawn for the changed pet.
		m_PageField.PetRefresh(true);
		Refresh();
	}

	public void Refresh()
	{
		for(int i=0; i<m_UISkill.Length; i++)
		{
			m_UISkill[i].Refresh(m_Pet, i, m_JustInfo);
		}

		// The skill sort comes from the pet's static info, looked up by Index, and drives both the
		// label and the warrior note.
		int		tSkillSort	= Datamanager.getPetInfo(m_Pet.Index).SKILL_SORT;

		m_UISkillSort.text	= DEF.getSkillSortText(tSkillSort);
		m_UISkillSort.color	= DEF.getSkillSortTextColor(tSkillSort);

		// Sorts 10 and 40 show an extra attack note. For sort 10, {P} is replaced with 20 times
		// Grade; for example, Grade 3 gives 60.
		if(tSkillSort == 10 || tSkillSort == 40)
		{
			m_UIWarriorText.gameObject.SetActive(true);

			m_TempStr.Remove(0, m_TempStr.Length);

			if(tSkillSort == 10)
			{
				m_UIWarriorText.text	= GLOBAL.PET_BASE_ATT_WARRIOR.Replace("{P}", (20 * m_Pet.Grade).ToString());
			}
			else if(tSkillSort == 40)
			{
				m_UIWarriorText.text	= GLOBAL.PET_BASE_ATT_EVERY;
			}
		}
		else
		{
			m_UIWarriorText.gameObject.SetActive(false);
		}

		#region # 옮기기 버튼 활성화

		if(m_JustInfo)
		{
			m_UIBTMoveSave.gameObject.SetActive(false);
			m_UIBTMoveField.gameObject.SetActive(false);
		}
		else
		{
			// State 0 shows the save button; any other state shows the field button.
			if(m_Pet.State == 0)
			{
				m_UIBTMoveSave.gameObject.SetActive(true);
				m_UIBTMoveField.gameObject.SetActive(false);
			}
			else
			{
				m_UIBTMoveSave.gameObject.SetActive(false);
				m_UIBTMoveField.gameObject.SetActive(true);
			}
		}

		#endregion

		RefreshSuper();

		PlusRefresh();
	}

	public void RefreshSuper()
	{
		// Exp of 0 is treated as super mode not started, so only the lock button is shown.
		if(m_Pet.Exp == 0)
		{
			m_UISuperButtonLevel.gameObject.SetActive(false);
			m_UISuperButtonExp.gameObject.SetActive(false);
			m_UISuperButtonChange.gameObject.SetActive(false);
			m_UISuperButtonLock.gameObject.SetActive(true);
		}
		else if(m_Pet.SuperLevel(m_Pet.Exp) >= 100)
		{
			m_UISuperButtonLevel.gameObject.SetActive(false);
			m_UISuperButtonExp.gameObject.SetActive(false);
			m_UISuperButtonChange.gameObject.SetActive(false);
			m_UISuperButtonLock.gameObject.SetActive(false);
		}
		else
		{
			m_UISuperGage.gameObject.SetActive(true);

			// A pending level-up shows the level as one below SuperLevel and uses SuperLevel
			// itself as the gauge maximum. For example, SuperLevel 4 with ExpByLevelUpReady 2
			// gives "LV.3", "2 / 4" and a fill of 0.5.
			if(m_Pet.LevelUPReady == true)
			{
				int		tLevelUP	= m_Pet.SuperLevel(m_Pet.Exp);

				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append("LV.");
				m_TempStr.Append((tLevelUP - 1).ToString());
				m_UISuperLevel.text		= m_TempStr.ToString();

				float		tValue		= m_Pet.ExpByLevelUpReady;
				float		tMaxValue	= tLevelUP;

				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append(m_Pet.ExpByLevelUpReady);
				m_TempStr.Append(" / ");
				m_TempStr.Append(tLevelUP.ToString());
				m_UISuperExp.text		= m_TempStr.ToString();

				float		tGage		= tValue / tMaxValue;

				m_UISuperGage.fillAmount	= tGage;

				m_UISuperButtonLevel.gameObject.SetActive(true);
				m_UISuperButtonExp.gameObject.SetActive(false);
				m_UISuperButtonChange.gameObject.SetActive(false);
			}
			else
			{
				// Otherwise the gauge maximum is the level plus one. For example, level 4 with
				// ExpByLevelUpAfter 3 gives "LV.4", "3 / 5" and a fill of 0.6.
				int		tLevel		= m_Pet.SuperLevel(m_Pet.Exp);

				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append("LV.");
				m_TempStr.Append(tLevel.ToString());
				m_UISuperLevel.text		= m_TempStr.ToString();

				float		tValue		= m_Pet.ExpByLevelUpAfter;
				float		tMaxValue	= tLevel + 1;

				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append(m_Pet.ExpByLevelUpAfter);
				m_TempStr.Append(" / ");
				m_TempStr.Append((tLevel+1).ToString());
				m_UISuperExp.text		= m_TempStr.ToString();

				float		tGage		= tValue / tMaxValue;

				m_UISuperGage.fillAmount	= tGage;

				m_UISuperButtonLevel.gameObject.SetActive(false);

				// At level 8 the gauge and exp button are hidden, and the change button is shown
				// instead.
				if(tLevel == 8)
				{
					m_UISuperGage.gameObject.SetActive(false);
					m_UISuperButtonExp.gameObject.SetActive(false);
					m_UISuperButtonChange.gameObject.SetActive(true);
				}
				else
				{
					m_UISuperButtonExp.gameObject.SetActive(true);
					m_UISuperButtonChange.gameObject.SetActive(false);
				}
			}

			m_UISuperButtonLock.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Updates the icon, costs, currencies and attack. In editable mode it also refreshes the
	/// page_pet list, so every enhancement redraws that list too.
	/// </summary>
	private void PlusRefresh()
	{
		m_UIIcon.Refresh(m_Pet, pet_icon.SHOW.PET_SELECTED);

		m_UIPlusEmble.text		= DEF_String.ShowShort(DEF_Balancing_Pet.getPlusNeedEmble(m_Pet).ToString());
		m_UIChangeSoul.text		= DEF_Balancing_Pet.getChangeNeedSoul(m_Pet).ToString();

		m_UIEmble.text			= DEF_String.ShowShort(DEF.Emble.ToString());
		m_UICash.text			= DEF.Cash.ToString();
		m_UIDPS.text			= DEF_String.ShowShort(DEF_Balancing_Pet.getPet_ATT(m_Pet).ToString());

		#region # 강화 버튼 활성화

		if(m_JustInfo)
		{
			m_UIBTPlus.gameObject.SetActive(false);
			m_UIBTSell.gameObject.SetActive(false);
			m_UIInfo.gameObject.SetActive(true);
		}
		else
		{
			m_UIBTPlus.gameObject.SetActive(true);
			m_UIBTSell.gameObject.SetActive(true);
			m_UIInfo.gameObject.SetActive(false);

			m_PagePet.ListRefresh();
		}

		#endregion
	}

	public void OnClick_SuperLock()
	{
		// Super mode can start only from Grade 5 or above; lower grades get the alert instead.
		if(m_Pet.Grade < 5)
		{
			m_POP.OpenByString(GLOBAL.ALERT_NEED_5STAR);
		}
		else
		{
			m_POPSuperStart.Open(m_Pet);
		}
	}

	public void OnClick_SuperLevelUP()
	{
		m_POPSuperLevelUP.Open(m_Pet);
	}

	public void OnClick_SuperExpUP()
	{
		m_POPSuperExp.Open(m_Pet);
	}

	public void OnClick_SuperChange()
	{
		m_POPSuperChange.Open(m_Pet);
	}

	/// <summary>
	/// Every reference is found by a fixed hierarchy path. If a node is renamed, Find returns null
	/// and the chained call throws, so the layout and these paths must change together.
	/// </summary>
	public void Init()
	{
		#region # Temp

		m_POP			= GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();

		#endregion

		#region # 팻 스킬

		// Eight clones of the template row are placed under the template's parent. The template is
		// then hidden, so only the clones show.
		m_UISkill		= new pet_skill[8];

		pet_skill		tSkill	= transform.Find("pop").Find("Grid").Find("pet_skill").GetComponent<pet_skill>();

		for(int i=0; i<m_UISkill.Length; i++)
		{
			m_UISkill[i]						= Instantiate (tSkill, 
														   tSkill.transform.position, Quaternion.identity) as pet_skill ;
			// Setting parent this way keeps the world transform, so the local scale is reset to 1
			// afterwards.
			m_UISkill[i].transform.parent		= tSkill.transform.parent;
			m_UISkill[i].transform.localScale	= new Vector3(1, 1, 1);
			m_UISkill[i].gameObject.SetActive(true);
		}

		tSkill.gameObject.SetActive(false);

		#endregion

		m_UIIcon		= transform.Find("pop").Find("pet_info").Find("pet_show").GetComponent<pet_icon>();

		m_UISkillSort	= transform.Find("pop").Find("pet_info").Find("skillsort").GetComponent<UILabel>();
		
		m_UIPlusEmble	= transform.Find("pop").Find("button_plus").Find("emble").GetComponent<UILabel>();
		m_UIDPS			= transform.Find("pop").Find("pet_info").Find("attack_state").GetComponent<UILabel>();

		m_UIWarriorText	= transform.Find("pop").Find("warrior").GetComponent<UILabel>();

		m_UIChangeSoul	= transform.Find("pop").Find("button_change").Find("cash").GetComponent<UILabel>();

		m_UIEmble		= transform.Find("emble").GetComponent<UILabel>();
		m_UICash		= transform.Find("cash").GetComponent<UILabel>();

		m_PageField		= GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_PagePet		= GameObject.Find("UI Root").transform.Find("screen_game").Find("page_pet").GetComponent<page_pet>();

		m_POPSell		= transform.Find("pop_pet_sell").GetComponent<pop_pet_sell>();
		m_POPSell.Init();
		m_POPMove		= transform.Find("pop_pet_move").GetComponent<pop_pet_move>();

		m_UIBTPlus		= transform.Find("pop").Find("button_plus").GetComponent<UISprite>();
		m_UIBTSell		= transform.Find("pop").Find("button_sell").GetComponent<UISprite>();

		m_UIInfo		= transform.Find("pop").Find("info").GetComponent<UILabel>();

		m_UIEffect		= transform.Find("pop").Find("effect").GetComponent<UISprite>();

		// The confirm pop-up lives under page_pet, so m_PagePet must be assigned before this line.
		m_POPConfirm	= m_PagePet.transform.Find("pop_confirm").GetComponent<pop_confirm>();

		m_UIBTMoveSave	= transform.Find("pop").Find("button_save").GetComponent<UISprite>();
		m_UIBTMoveField	= transform.Find("pop").Find("button_go").GetComponent<UISprite>();

		#region # 슈퍼팻

		#region # 게이지 안의 수치 정보

		m_UISuperLevel			= transform.Find("pop").Find("pet_change").Find("gage").Find("level").GetComponent<UILabel>();
		m_UISuperExp			= transform.Find("pop").Find("pet_change").Find("gage").Find("exp").GetComponent<UILabel>();
		m_UISuperGage			= transform.Find("pop").Find("pet_change").Find("gage").GetComponent<UISprite>();

		#endregion

		m_UISuperButtonLevel	= transform.Find("pop").Find("pet_change").Find("button_up").GetComponent<UISprite>();
		m_UISuperButtonLock		= transform.Find("pop").Find("pet_change").Find("button_lock").GetComponent<UISprite>();
		m_UISuperButtonExp		= transform.Find("pop").Find("pet_change").Find("button_exp").GetComponent<UISprite>();
		m_UISuperButtonChange	= transform.Find("pop").Find("pet_change").Find("button_change").GetComponent<UISprite>();

		#region # Super pop

		m_POPSuperStart			= transform.Find("pop_pet_super_start").GetComponent<pop_pet_super_start>();
		// Each super pop-up gets this panel so it can call back into it.
		m_POPSuperStart.Init(this);
		m_POPSuperLevelUP		= transform.Find("pop_pet_super_levelup").GetComponent<pop_pet_super_levelup>();
		m_POPSuperLevelUP.Init(this);
		m_POPSuperExp			= transform.Find("pop_pet_super_exp").GetComponent<pop_pet_super_exp>();
		m_POPSuperExp.Init(this);
		m_POPSuperChange		= transform.Find("pop_pet_super_change").GetComponent<pop_pet_super_change>();
		m_POPSuperChange.Init(this);

		#endregion

		#endregion
	}

	private void Update()
	{
		Confirm();
		UpdateOpen();

		// The back key is ignored while the super level-up button is visible. Otherwise it closes
		// the first active child pop-up in this fixed order, or the panel itself if the shared pop
		// is closed, and clears the flag so the press is used once.
		if(DEF.gBACKKEY == true && !m_UISuperButtonLevel.gameObject.activeSelf)
		{
			if(m_POPSell.gameObject.activeSelf == true)
			{
				m_POPSell.OnClick_Close();
				DEF.gBACKKEY = false;
			}
			else if(m_POPMove.gameObject.activeSelf == true)
			{
				m_POPMove.OnClick_Close();
				DEF.gBACKKEY = false;
			}
			else if(m_POPSuperStart.gameObject.activeSelf == true)
			{
				m_POPSuperStart.OnClick_Close();
				DEF.gBACKKEY = false;
			}
			else if(m_POPSuperLevelUP.gameObject.activeSelf == true)
			{
				m_POPSuperLevelUP.Close();
				DEF.gBACKKEY = false;
			}
			else if(m_POPSuperExp.gameObject.activeSelf == true)
			{
				m_POPSuperExp.Close();
				DEF.gBACKKEY = false;
			}
			else if(m_POPSuperChange.gameObject.activeSelf == true)
			{
				m_POPSuperChange.OnClick_Close();
				DEF.gBACKKEY = false;
			}
			else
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
	/// Trace after Open: the first Update makes the timer 2, so tTimer is 0 and the scale is 0.98.
	/// tTimer 5 gives 1.03, tTimer 6 gives 1.02 and tTimer 8 gives 1.00. At tTimer 9 the scale is
	/// 1.0 and the timer resets to 0.
	/// </summary>
	private void UpdateOpen()
	{
		if(m_OpenTimer > 0)
		{
			m_OpenTimer++;

			int		tTimer	= m_OpenTimer - 2;

			float	tScale;

			if(tTimer < 6)
			{
				tScale	= 0.98f + (tTimer * 0.01f);
			}
			else if(tTimer < 9)
			{
				tScale	= 1.02f - ((tTimer - 6) * 0.01f);
			}
			else
			{
				tScale	= 1.0f;
				m_OpenTimer	= 0;
			}

			m_TempVec.Set(tScale, tScale, tScale);
		}
		else
		{
			// The upgrade flash advances only on frames when no open animation is running.
			UpEffect();
		}
	}

	private void UpEffect()
	{
		if(m_UPEffect > 0)
		{
			m_UPEffect++;

			m_UIEffect.gameObject.SetActive(true);

			m_UIEffect.spriteName	= "basic_round";
			// The counter is already 2 on the first frame, so alpha starts at 0.16 and drops by
			// 0.02 each frame. At 10, the sprite is hidden and reset with alpha 1.
			m_UIEffect.alpha		= 0.2f - (m_UPEffect * 0.02f);

			if(m_UPEffect == 10)
			{
				m_UIEffect.alpha = 1.0f;
				m_UIEffect.gameObject.SetActive(false);
				m_UIEffect.spriteName	= "shop_once";
			}
		}
	}

	private void Confirm()
	{
		if(m_WaitConfirm == true)
		{
			if(m_POPConfirm.IsOK() == true)
			{
				// When the player confirms, the item is consumed and the pet gains one Plus step.
				// No emble is spent on this path, and the game saves before the full Refresh.
				m_POPConfirm.UseItem();

				m_WaitConfirm	= false;

				m_UPEffect		= 1;

				DEF_MISSION.MissionComplete(3);

				m_Pet.PlusUP();

				DEF.SAVE();

				Refresh();
			}
			else if(m_POPConfirm.IsCancel() == true)
			{
				// Cancel only ends the wait and leaves the pet unchanged.
				m_WaitConfirm	= false;
			}
		}
	}
}
