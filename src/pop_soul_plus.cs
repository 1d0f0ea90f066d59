/*
 * Runs the popup that raises a soul weapon's plus level by spending plus stones or bless stones.
 * Init finds every UI reference by child path and must run before Open. Open picks one record in
 * DEF.SoulWeaponList by sort and index, and Refresh copies that record into cached fields and
 * labels. A click spends stones and calls PlusStart, which rolls the dice, applies and saves any
 * gain, and starts a success or fail timer. FixedUpdate then steps those timers to animate the
 * icon, refreshes the display at a set step, and redraws the stone counts on every step.
 */
using UnityEngine;
using System.Text;

public class pop_soul_plus : MonoBehaviour {

	public	pop_soul_weapon_result	m_POPResult;
	/// <summary>
	/// Init assigns this from a child object, so it replaces any value set in the inspector.
	/// </summary>
	public	pop_buy_plusstone		m_POPBuyStone;

	//================================================================
	pop							m_POP;
	/// <summary>
	/// List popup passed to Init; Close asks it to redraw so it shows the weapon's new plus.
	/// </summary>
	pop_soul_list				m_POPList;

	ParticleSystem		 		m_FxEffect1;
	ParticleSystem		 		m_FxEffect2;

	UISprite			 		m_UIIcon;
	UILabel				 		m_UIPlus;
	UILabel				 		m_UILevel;
	UILabel				 		m_UIName;
	UILabel				 		m_UISet;
	UILabel				 		m_UISetText;
	UILabel				 		m_UIRate;
	UILabel				 		m_UINowStone;
	UILabel				 		m_UINowBlessStone;
	UILabel				 		m_UINeedStone;
	UILabel				 		m_UINeedBlessStone;
	UILabel						m_UITitleMode;

	UISprite					m_UIMaxButton;
	UISprite					m_UIStoneButton;
	UISprite					m_UIBlessStoneButton;

	info_soul_option			m_Option;

	UILabel						m_UIMain;
	UILabel						m_UIMain_Value;
	UILabel						m_UIMain_2_1;
	UILabel						m_UIMain_Value_2_1;
	UILabel						m_UIMain_2_2;
	UILabel						m_UIMain_Value_2_2;

	//================================================================
	DEF.SoulWeapon		m_Sort;
	/// <summary>
	/// Together with m_Sort, this locates the record: every read goes through
	/// DEF.SoulWeaponList(m_Sort)[m_ListIndex].
	/// </summary>
	int					m_ListIndex;

	/// <summary>
	/// Success chance in hundredths of a percent, compared with a roll in 0..9999; for example,
	/// 7000 displays as 70%.
	/// </summary>
	int					m_SuccessRate;
	int					m_Plus;
	int					m_Level;
	int					m_Grade;
	/// <summary>
	/// Stones of either kind spent per attempt; both buttons use this same count.
	/// </summary>
	int					m_NeedCount;

	StringBuilder		m_TempStr			= new StringBuilder();
	Vector3				m_TempVec			= new Vector3();

	float				m_Frame				= 0;
	/// <summary>
	/// Nonzero while the success animation runs. PlusStart sets it to 1, and UpdateSuccess adds one
	/// per fixed step until step 100 resets it to 0.
	/// </summary>
	int					m_TimerSuccess		= 0;
	/// <summary>
	/// Nonzero while the fail animation runs; UpdateFail advances it and resets it to 0 at step 70.
	/// </summary>
	int					m_TimerFail			= 0;
	int					m_UpAmount			= 0;

	/// <summary>
	/// Main stat values last displayed, kept so the success step can compare them across its
	/// Refresh.
	/// </summary>
	long				m_MainValue			= 0;
	long				m_MainValue2_1		= 0;
	long				m_MainValue2_2		= 0;

	//================================================================
	public void Open(DEF.SoulWeapon nWeapon, int nListIndex)
	{
		// Effects start hidden and both timers are cleared, because closing mid-animation stops
		// FixedUpdate and would leave a timer set; the popup always reopens in plain-stone mode.
		gameObject.SetActive(true);

		m_FxEffect1.gameObject.SetActive(false);
		m_FxEffect2.gameObject.SetActive(false);

		m_TimerSuccess			= 0;
		m_TimerFail				= 0;

		m_Sort					= nWeapon;
		m_ListIndex				= nListIndex;


		m_UITitleMode.text		= GLOBAL.WORD_TITLE_PLUS;
		m_UIStoneButton.gameObject.SetActive(true);
		m_UIBlessStoneButton.gameObject.SetActive(false);

		// Refresh must come first, since UpdateUI compares stock against the m_NeedCount that
		// Refresh sets.
		Refresh();		
		UpdateUI();
	}

	public void Refresh()
	{
		// Refresh runs on open, at step 40 of a success and at the end of a failure.
		m_Plus			= DEF.SoulWeaponList(m_Sort)[m_ListIndex].Plus;
		m_Level			= DEF.SoulWeaponList(m_Sort)[m_ListIndex].Level;
		m_Grade			= DEF.SoulWeaponList(m_Sort)[m_ListIndex].Grade;

		m_UIIcon.spriteName				= DEF_Balancing_SoulMode.SpriteNameWeapon(DEF.SoulWeaponList(m_Sort)[m_ListIndex].Weapon, m_Grade);
		m_UIPlus.text					= DEF_Balancing_SoulMode.PlusString(m_Plus);
		m_UILevel.text					= DEF_Balancing_SoulMode.LevelString(DEF.SoulWeaponList(m_Sort)[m_ListIndex]);
		m_UIName.text					= DEF_Balancing_SoulMode.WeaponName(DEF.SoulWeaponList(m_Sort)[m_ListIndex].Weapon, m_Grade);



		m_SuccessRate					= DEF_Balancing_SoulMode.GetNeedPercentToPlus(m_Grade, m_Plus);

		// Plus 10 is the cap: the max button appears and the rate shows a dash, and both plus
		// handlers refuse at this level.
		if( m_Plus >= 10 )
		{
			m_UIMaxButton.gameObject.SetActive(true);

			m_UIRate.text				= "-";
		}
		else
		{
			m_UIMaxButton.gameObject.SetActive(false);

			// Clears the reused builder. Integer division drops the remainder, so a rate of 2550
			// displays as 25%.
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append((m_SuccessRate/100).ToString());
			m_TempStr.Append("%");

			m_UIRate.text				= m_TempStr.ToString();
		}

		m_NeedCount						= DEF_Balancing_SoulMode.GetNeedCountToPlus(m_Grade, m_Plus);
		int nSetCount					= DEF_Balancing_SoulMode.GetSetCount(DEF.SoulWeaponList(m_Sort)[m_ListIndex].Set);
		m_UISet.text					= DEF_Balancing_SoulMode.SetCountString( nSetCount
			, DEF.SoulWeaponList(m_Sort)[m_ListIndex].Set, m_Grade );

		m_UISetText.text				= DEF_Balancing_SoulMode.SetTextString(DEF.SoulWeaponList(m_Sort)[m_ListIndex].Set, m_Grade);

		int nID							= DEF.SoulWeaponList(m_Sort)[m_ListIndex].Weapon;
		int nGrade						= DEF.SoulWeaponList(m_Sort)[m_ListIndex].Grade;
		int nPlus						= DEF.SoulWeaponList(m_Sort)[m_ListIndex].Plus;
		int nLevel						= DEF.SoulWeaponList(m_Sort)[m_ListIndex].Level;
		bool nIsFocus					= DEF.SoulWeaponList(m_Sort)[m_ListIndex].IsFocus;
		
		m_UIMain.gameObject.SetActive(false);
		m_UIMain_2_1.gameObject.SetActive(false);
		m_UIMain_2_2.gameObject.SetActive(false);
		int	nMainCount					= 0;
		// Counts how many of this weapon's four WEAPON_INFO columns are positive. A count of one
		// shows the single main row, two shows the paired rows, and any other count leaves all
		// three hidden.
		for( int i = 0; i < 4; ++i )
		{
			if( 0 < DEF_Balancing_SoulMode.WEAPON_INFO[nID, i] )
			{
				nMainCount++;
			}
		}
		int nSetValue						= DEF_Balancing_SoulMode.GetSetValue(m_Sort, DEF.SoulWeaponList(m_Sort)[m_ListIndex].Set, m_Grade);
		nSetValue							= 0;
		if( 1 == nMainCount )
		{
			m_UIMain.gameObject.SetActive(true);

			DEF_Balancing_SoulMode.MainValue_Title( m_UIMain, 1, nID );

			m_MainValue						= DEF_Balancing_SoulMode.MainValue_Get(1, nID, nGrade, nPlus, nLevel, nSetValue);
			m_UIMain_Value.text				= m_MainValue.ToString();
		}
		else if( 2 == nMainCount )
		{
			m_UIMain_2_1.gameObject.SetActive(true);
			m_UIMain_2_2.gameObject.SetActive(true);

			DEF_Balancing_SoulMode.MainValue_Title( m_UIMain_2_1, 1, nID );
			m_MainValue2_1					= DEF_Balancing_SoulMode.MainValue_Get(1, nID, nGrade, nPlus, nLevel, nSetValue);
			m_UIMain_Value_2_1.text			= m_MainValue2_1.ToString();

			DEF_Balancing_SoulMode.MainValue_Title( m_UIMain_2_2, 2, nID );
			m_MainValue2_2					= DEF_Balancing_SoulMode.MainValue_Get(2, nID, nGrade, nPlus, nLevel, nSetValue);
			m_UIMain_Value_2_2.text			= m_MainValue2_2.ToString();
		}

		// Option panel reads the same record.
		m_Option.Refresh( DEF.SoulWeaponList(m_Sort)[m_ListIndex] );
	}

	public void OnClick_ChangeMode()
	{
		// The visible stone button serves as the mode flag; toggling swaps which button shows and
		// changes the title, and nothing else.
		if( m_UIStoneButton.gameObject.activeSelf )
		{
			m_UIStoneButton.gameObject.SetActive(false);
			m_UIBlessStoneButton.gameObject.SetActive(true);

			m_UITitleMode.text		= GLOBAL.WORD_TITLE_PLUSBLESS;
		}
		else
		{
			m_UIStoneButton.gameObject.SetActive(true);
			m_UIBlessStoneButton.gameObject.SetActive(false);

			m_UITitleMode.text		= GLOBAL.WORD_TITLE_PLUS;
		}
	}

	public void Close()
	{
		gameObject.SetActive(false);

		// Redraws the list so the plus change shows once this popup is hidden.
		m_POPList.RefreshSelf();
	}

	//================================================================
	public void OnClick_Plus()
	{
		// Clicks are ignored at the cap, while either animation runs, or when stock is short.
		// Stones are deducted before the roll, so a failed attempt still costs them.
		if( m_Plus >= 10 )
			return;

		if( 0 == m_TimerSuccess && 0 == m_TimerFail && m_NeedCount <= DEF.gSoulItemPlus )
		{
			DEF.gSoulItemPlus	-= m_NeedCount;
			m_UINowStone.text	= DEF.gSoulItemPlus.ToString();
			m_UIStoneButton.GetComponent<motion_button>().Play();

			m_FxEffect1.gameObject.SetActive(true);
			m_FxEffect1.Play();
			
			PlusStart(false);
		}
		else
		{
		}
	}

	public void OnClick_PlusBless()
	{
		if( m_Plus >= 10 )
			return;

		// Same gate as OnClick_Plus, checked against bless stock; this path plays both effects and
		// lets PlusStart roll a larger gain.
		if( 0 == m_TimerSuccess && 0 == m_TimerFail && m_NeedCount <= DEF.gSoulItemPlusBless )
		{
			DEF.gSoulItemPlusBless		-= m_NeedCount;
			m_UINowBlessStone.text		= DEF.gSoulItemPlusBless.ToString();
			m_UIBlessStoneButton.GetComponent<motion_button>().Play();

			m_FxEffect1.gameObject.SetActive(true);
			m_FxEffect1.Play();

			m_FxEffect2.gameObject.SetActive(true);
			m_FxEffect2.Play();
			
			PlusStart(true);
		}
		else
		{
		}
	}

	public void OnClick_BuyPlus()
	{
		// 0 here and 1 in OnClick_BuyPlusBless tell the buy popup which button opened it.
		m_POPBuyStone.Open(0);
	}

	public void OnClick_BuyPlusBless()
	{
		m_POPBuyStone.Open(1);
	}

	//================================================================
	public void Init(pop_soul_list nPOPList)
	{
		m_POPList					= nPOPList;

		// Every reference is looked up by fixed child names under "pop", so renaming or moving a
		// child breaks its lookup here.
		m_POP						= GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_UIIcon					= transform.Find("pop").Find("icon").GetComponent<UISprite>();
		m_UIPlus					= m_UIIcon.transform.Find("plus").GetComponent<UILabel>();
		m_UILevel					= m_UIIcon.transform.Find("level").GetComponent<UILabel>();
		m_UIName					= transform.Find("pop").Find("info").Find("name").GetComponent<UILabel>();
		m_UISet						= transform.Find("pop").Find("info").Find("set_count").GetComponent<UILabel>();
		m_UISetText					= transform.Find("pop").Find("info").Find("set_text").GetComponent<UILabel>();
		m_FxEffect1					= transform.Find("pop").Find("explode").GetComponent<ParticleSystem>();
		m_FxEffect2					= transform.Find("pop").Find("explode_2").GetComponent<ParticleSystem>();
		m_UIRate					= transform.Find("pop").Find("rate").GetComponent<UILabel>();
		m_UINowStone				= transform.Find("pop").Find("now_plus").GetComponent<UILabel>();
		m_UINowBlessStone			= transform.Find("pop").Find("now_plus_bless").GetComponent<UILabel>();
		m_UIMaxButton				= transform.Find("pop").Find("button_max").GetComponent<UISprite>();
		m_UIStoneButton				= transform.Find("pop").Find("button_plus").GetComponent<UISprite>();
		m_UIBlessStoneButton		= transform.Find("pop").Find("button_plus_bless").GetComponent<UISprite>();
		m_UINeedStone				= transform.Find("pop").Find("button_plus").Find("count").GetComponent<UILabel>();
		m_UINeedBlessStone			= transform.Find("pop").Find("button_plus_bless").Find("count").GetComponent<UILabel>();
		m_UITitleMode				= transform.Find("pop").Find("title").Find("name").GetComponent<UILabel>();

		m_Option					= transform.Find("pop").Find("info").transform.Find("option").GetComponent<info_soul_option>();

		m_UIMain					= transform.Find("pop").Find("info").transform.Find("main_1").GetComponent<UILabel>();
		m_UIMain_Value				= m_UIMain.transform.Find("value").GetComponent<UILabel>();

		m_UIMain_2_1				= transform.Find("pop").Find("info").transform.Find("main_2_1").GetComponent<UILabel>();
		m_UIMain_Value_2_1			= m_UIMain_2_1.transform.Find("value").GetComponent<UILabel>();

		m_UIMain_2_2				= transform.Find("pop").Find("info").transform.Find("main_2_2").GetComponent<UILabel>();
		m_UIMain_Value_2_2			= m_UIMain_2_2.transform.Find("value").GetComponent<UILabel>();

		m_POPBuyStone				= transform.Find("pop_buy_plusstone").GetComponent<pop_buy_plusstone>();
	}

	//================================================================
	void PlusStart(bool nBless)
	{
		m_Frame			= 0;
		m_TimerSuccess	= 0;
		m_TimerFail		= 0;

		// Integer Random.Range excludes the upper bound, so the roll is 0..99999, and the modulo
		// folds it to 0..9999 to match m_SuccessRate's scale.
		int	nDice		= Random.Range(0, 100000)%10000;

		// Succeeds when the roll is below the rate; for example, rate 5000 with roll 4321
		// succeeds.
		if( nDice < m_SuccessRate )
		{
			m_UpAmount	= 1;

			// Bless tiers reuse the same roll, so they only apply inside the success range. A roll
			// under 7000 gives +1, 7000..8999 gives +2, and 9000 or more gives +3. With a rate of
			// 5000, every success is below 7000 and gains +1.
			if( nBless )
			{
				if( nDice < 7000 )
				{
					m_UpAmount	= 1;	
				}
				else if( nDice < 9000 )
				{
					m_UpAmount	= 2;
				}
				else
				{
					m_UpAmount	= 3;
				}
			}

			// The gain is stored and saved at once, and the display catches up at step 40 of
			// UpdateSuccess.
			DEF.SoulWeaponList(m_Sort)[m_ListIndex].PlusUP(m_UpAmount);
			DEF.SAVE();
			
			m_TimerSuccess	= 1;
		}
		else
		{
			m_TimerFail		= 1;
		}
	}

	/// <summary>
	/// Animation timers count fixed steps rather than rendered frames, so their speed follows the
	/// fixed timestep.
	/// </summary>
	void FixedUpdate()
	{
		UpdateSuccess();
		UpdateFail();

		UpdateUI();
	}

	void UpdateSuccess()
	{
		if( 0 < m_TimerSuccess )
		{
			m_TimerSuccess++;

			// Steps 2..39 only wait. Step 40 refreshes the display, turns the plus label yellow
			// and scales the icon to 1.2. Steps 41..49 shrink the icon by 0.01 per step, and from
			// step 50 it stays at 1.0. Step 100 writes the final values, restores white and clears
			// the timer.
			if( m_TimerSuccess >= 40 )
			{
				if( m_TimerSuccess == 40 )
				{
					long	nBeforeMainValue			= m_MainValue;
					long	nBeforeMainValue2_1			= m_MainValue2_1;
					long	nBeforeMainValue2_2			= m_MainValue2_2;

					Refresh();

					long	nPlusMainValue				= m_MainValue - nBeforeMainValue;
					long	nPlusMainValue2_1			= m_MainValue2_1 - nBeforeMainValue2_1;
					long	nPlusMainValue2_2			= m_MainValue2_2 - nBeforeMainValue2_2;

					m_UIPlus.color						= UG.COLOR(255, 255, 0);

					m_TempVec.Set(1.2f, 1.2f, 1.0f);
					m_UIIcon.transform.localScale		= m_TempVec;
				}
				else if( m_TimerSuccess < 50 )
				{
					// For example, step 45 gives a scale of 1.2 - 0.05 = 1.15.
					m_TempVec.Set(1.2f-0.01f*(m_TimerSuccess-40), 1.2f-0.01f*(m_TimerSuccess-40), 1.0f);
					m_UIIcon.transform.localScale		= m_TempVec;
				}
				else
				{
					m_TempVec.Set(1.0f, 1.0f, 1.0f);
					m_UIIcon.transform.localScale		= m_TempVec;

					if( 100 <= m_TimerSuccess )
					{
						m_TimerSuccess					= 0;

						if( m_UIMain.gameObject.activeSelf )
						{
							m_UIMain_Value.text				= m_MainValue.ToString();
						}
						else
						{
							m_UIMain_Value_2_1.text			= m_MainValue2_1.ToString();
							m_UIMain_Value_2_2.text			= m_MainValue2_2.ToString();
						}

						m_UIPlus.color					= UG.COLOR(255, 255, 255);
					}
				}
			}
		}
	}

	void UpdateFail()
	{
		if( 0 < m_TimerFail )
		{
			m_TimerFail++;

			// Through step 40 nothing changes. Steps 41..69 turn the label red and alternate the
			// icon's x between -244 and -240 to shake it. Step 70 sets x to -242, restores white,
			// clears the timer and refreshes.
			if( 40 < m_TimerFail )
			{
				if( m_TimerFail < 70 )
				{
					m_UIPlus.color				= UG.COLOR(255, 0, 0);

					m_TempVec					= m_UIIcon.transform.localPosition;
					if( 0 == m_TimerFail%2 )
					{
						m_TempVec.x				= -244f;
					}
					else
					{
						m_TempVec.x				= -240f;
					}
					m_UIIcon.transform.localPosition	= m_TempVec;
				}
				else
				{
					m_UIPlus.color					= UG.COLOR(255, 255, 255);

					m_TempVec						= m_UIIcon.transform.localPosition;
					m_TempVec.x						= -242f;
					m_UIIcon.transform.localPosition	= m_TempVec;

					m_TimerFail						= 0;

					Refresh();
				}
			}
		}
	}

	/// <summary>
	/// Runs on open and on every fixed step, so stock changed elsewhere shows without a call. A
	/// need count above stock turns that count label red.
	/// </summary>
	void UpdateUI()
	{
		m_UINowStone.text		= DEF.gSoulItemPlus.ToString();
		m_UINowBlessStone.text	= DEF.gSoulItemPlusBless.ToString();

		if( m_NeedCount > DEF.gSoulItemPlus )
		{
			m_UINeedStone.color		= UG.COLOR(255, 0, 0);
		}
		else
		{
			m_UINeedStone.color		= UG.COLOR(255, 255, 255);
		}
		m_UINeedStone.text		= m_NeedCount.ToString();

		if( m_NeedCount > DEF.gSoulItemPlusBless )
		{
			m_UINeedBlessStone.color		= UG.COLOR(255, 0, 0);
		}
		else
		{
			m_UINeedBlessStone.color		= UG.COLOR(255, 255, 255);
		}
		m_UINeedBlessStone.text		= m_NeedCount.ToString();
	}

	//================================================================
}
