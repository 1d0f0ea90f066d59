/*
 * Drives the mission banner. It shows the current DEF event's text with progress and slides down
 * into view when an event is set. When the player claims, it pays the reward and slides back up.
 * SetEvent and the claim coroutine move state through DEF and DEF_EVENT, and Refresh rebuilds the
 * label and button look from that state. Update plays the in and out slides, the pulsing highlight
 * and a tutorial trigger. The banner's offset lives in the static gMissionUIY, so it is shared
 * with any other instance.
 */
using UnityEngine;
using System.Text;
using System.Collections;

public class field_event_mission : MonoBehaviour
{
	/// <summary>
	/// Offset from the resting y of 660: 0 at the start, -50 after sliding in.
	/// </summary>
	public static int gMissionUIY = 0;
	/// <summary>
	/// Stays set from the click until the claim coroutine ends, so repeated taps pay only once.
	/// </summary>
	private bool m_GetReward = false;

	private UILabel m_UITextShow;
	private Vector3 m_TempVec;

	private UILabel m_UIReward;
	private UILabel m_UIRewardSoul;
	private UISprite m_BTReward;
	private UISprite m_UIBack;
	private UISprite m_UIEffect;
	private UISprite m_UIAlert;

	private RootUI m_UIRoot; 
	private page_field m_PageField;

	private int m_Open = 0;
	private int m_GetTimer = 0;
	/// <summary>
	/// Slide counters, nonzero while running; SetEvent and the claim coroutine each set one and
	/// clear the other.
	/// </summary>
	private int m_InTimer = 0;
	private int m_OutTimer = 0;

	private string m_StrMission;
	private int m_EffectTimer = 0;

	private StringBuilder m_TempStr = new StringBuilder();
	private StringBuilder m_TempStrTerm = new StringBuilder();

//================================================================================
//  편의I        _    ____ _____ ___ ___  _   _____
//              / \  |  _ \_   _|_ _/ _ \| \ | |_   _|
//             / _ \ | | | || |  | | | | |  \| | | |
//            / ___ \| |_| || |  | | |_| | |\  | | |
//           /_/   \_\____/ |_| |___\___/|_| \_| |_|
//================================================================================
	public void OnClick_GetReward()
	{
		// A claim needs no claim already running, an active event, and DEF.EventCount at or past
		// that event's clear count.
		if(!m_GetReward && DEF.Event >= 0 && DEF_EVENT.ClearCount(DEF.Event) <= DEF.EventCount)
		{
			m_GetReward = true;
			// Currency follows which reward label SetEvent made visible: soul for events above 7,
			// cash otherwise. Both use the same DEF_EVENT.Reward amount.
			if(m_UIRewardSoul.gameObject.activeSelf)
			{
				DEF.UseSoul(DEF_EVENT.Reward(DEF.Event));
			}
			else
			{
				DEF.UseCash(DEF_EVENT.Reward(DEF.Event));
			}
			StartCoroutine(OnClick_GetReward_Button());		
		}
	}

	private IEnumerator OnClick_GetReward_Button()
	{
		yield return new WaitForSeconds(0.15f);

		m_InTimer = 0;
		m_OutTimer = 1;

		/* 다음 이벤트 설정 */
		int tEvent = DEF.Event;
		// The finished event is kept in tEvent before DEF's event is cleared to -1, because the
		// follow-up branches below need it.
		DEF.EventCountInit();
		DEF.SetEvent(-1);
		Refresh();
		// gEventIndex counts claimed missions and also names the log entry.
		DEF.gEventIndex++;

		// Half a second is well past the out slide, which takes five frames from -50.
		yield return new WaitForSeconds(0.5f);

		// Follow-ups depend on the finished event. Event 3 opens tutorial 4 below stage 50, or
		// else skips one gEventIndex step. Event 5 does nothing here. Event 7 opens tutorial 8.
		// Any event above 7 chains to the next challenge, so 8 leads to 9.
		if(tEvent == 3)
		{
			if(DEF.STAGE < 50)
			{
				m_UIRoot.Tutorial.Open(4);
			}
			else
			{
				DEF.gEventIndex++;
			}
		}
		else if(tEvent == 5)
		{
			// 팝업생성시 처리
		}
		else if(tEvent == 7)
		{
			m_UIRoot.Tutorial.Open(8);
		}
		else if(tEvent > 7)	// 힘, 체력, 치명타 챌린지
		{
			SetEvent(tEvent + 1);
		}

		// The log key is the prefix plus the updated gEventIndex, for example
		// log_field_mission_clear_3.
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("log_field_mission_clear_");
		m_TempStr.Append(DEF.gEventIndex.ToString());
		MyIgaw.Log_Retention(m_TempStr.ToString());

		m_GetReward = false;
		yield return null;
	}

	public void SetEvent(int nEvent)
	{
		// A negative event resets the count and hides the button, but neither changes the text nor
		// starts a slide.
		if(nEvent < 0)
		{
			DEF.EventCountInit();
			m_BTReward.gameObject.SetActive(false);
		}
		else
		{
			DEF.SetEvent(nEvent);

			// Events 1 to 7 take fixed texts; event 0 keeps the previous text.
			if(nEvent < 8)
			{
				if(nEvent > 0)
				{
					m_StrMission = GLOBAL.EVENT[nEvent - 1];
				}
			}
			else
			{
				// Later events fill {S} into the base text: event 8 gives 200, event 9 gives 300.
				m_StrMission = GLOBAL.EVENT_BASE.Replace("{S}", (100 + (nEvent - 7) * 100).ToString());
			}
			
			m_UIRewardSoul.gameObject.SetActive(false);
			m_UIReward.gameObject.SetActive(false);
			if(nEvent > 7)
			{
				m_UIRewardSoul.gameObject.SetActive(true);
				m_UIRewardSoul.text = DEF_EVENT.Reward(nEvent).ToString();
			}
			else
			{
				m_UIReward.gameObject.SetActive(true);
				m_UIReward.text = DEF_EVENT.Reward(nEvent).ToString();
			}

			m_BTReward.gameObject.SetActive(true);
			// Starts the slide in and cancels any slide out.
			m_InTimer = 1;
			m_OutTimer = 0;
		}

		Refresh();
	}

	public void Refresh()
	{
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(m_StrMission);
		m_TempStr.Append(" ( ");
		// Shows "count / target" while unfinished, such as ( 3 / 10 ), and the OK word once the
		// target is reached.
		if(DEF_EVENT.ClearCount(DEF.Event) > DEF.EventCount)
		{
			m_TempStr.Append(DEF.EventCount);
			m_TempStr.Append(" / ");
			m_TempStr.Append(DEF_EVENT.ClearCount(DEF.Event).ToString());
		}
		else
		{
			m_TempStr.Append(GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_OK));
		}
		m_TempStr.Append(" )");
		m_UITextShow.GetComponent<UILabel>().text = m_TempStr.ToString();

		// The button lights up with its effect and alert only when the target is met and the
		// banner isn't sliding away.
		if(m_OutTimer == 0 && DEF_EVENT.ClearCount(DEF.Event) <= DEF.EventCount)
		{
			m_BTReward.spriteName = "button_mission";
			m_BTReward.color = UG.COLOR(255,255,255);

			m_UIEffect.gameObject.SetActive(true);
			m_UIAlert.gameObject.SetActive(true);
		}
		else
		{
			m_BTReward.spriteName = "button_mission_off";
			m_BTReward.color = UG.COLOR(150,150,150);

			m_UIEffect.gameObject.SetActive(false);
			m_UIAlert.gameObject.SetActive(false);
		}
	}

//================================================================================
//  편의I     _____ _   _ ___ _____
//           |_   _| \ | |_ _|_   _|
//             | | |  \| || |  | |
//             | | | |\  || |  | |
//             |_| |_| \_|___| |_|
//================================================================================
	private void Awake()
	{
		m_UIRoot = GameObject.Find("UI Root").transform.Find("Camera").Find("RootUI").GetComponent<RootUI>();
		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_UITextShow = transform.Find("text_show").GetComponent<UILabel>();

		m_UIReward = transform.Find("button").Find("count").GetComponent<UILabel>();
		m_UIRewardSoul = transform.Find("button").Find("soul").GetComponent<UILabel>();

		m_BTReward = transform.Find("button").GetComponent<UISprite>();
		m_UIBack = transform.Find("back").GetComponent<UISprite>();
		m_UIEffect = transform.Find("effect").GetComponent<UISprite>();
		m_UIAlert = m_BTReward.transform.Find("alert").GetComponent<UISprite>();

		// Starts at offset 0, which is y 660.
		m_TempVec.Set(0f, 660f, 0f);
		transform.localPosition = m_TempVec;
	}
//================================================================================
//  편의I          ____  _____    _    ______   ______
//                |  _ \| ____|  / \  |  _ \ \ / / ___|
//                | | | |  _|   / _ \ | | | \ V /\___ \
//                | |_| | |___ / ___ \| |_| || |  ___) |
//                |____/|_____/_/   \_\____/ |_| |____/
//================================================================================
	private void Update()
	{
		UpdateState();
		UpdateInMotion();
		UpdateOutMotion();

		// Opens tutorial 6 once five missions are claimed and no event is set; the activeSelf
		// check keeps it from reopening while shown.
		if(DEF.gEventIndex == 5 && DEF.Event == -1 && !m_UIRoot.Tutorial.gameObject.activeSelf)
		{
			m_UIRoot.Tutorial.Open(6);
		}
	}

	private void UpdateState()
	{
		// One-shot flag; clearing it first makes Refresh run once per request.
		if(DEF_EVENT.gRefresh)
		{
			DEF_EVENT.gRefresh = false;
			Refresh();
		}

		if(m_UIEffect.gameObject.activeSelf)
		{
			m_EffectTimer++;
			// 40-frame pulse. Alpha rises from 0 to 0.19 over 20 frames, then falls from 0.2 to
			// 0.01. For example, timer 25 gives 0.2 - 0.05 = 0.15.
			if(m_EffectTimer % 40 < 20)
			{
				m_UIEffect.alpha = (m_EffectTimer % 40) * 0.01f;
			}
			else
			{
				m_UIEffect.alpha = 0.2f - (m_EffectTimer % 40 - 20) * 0.01f;
			}
		}
	}

	private void UpdateInMotion()
	{
		if(m_InTimer > 0)
		{
			m_InTimer++;
			// After a 10-frame delay it moves 5 per frame until the offset reaches -50, ten more
			// frames from 0.
			if(m_InTimer > 10)
			{
				gMissionUIY -= 5;
				m_TempVec.Set(0f, 660 + gMissionUIY, 0f);
				transform.localPosition = m_TempVec;

				if(gMissionUIY <= -50)
				{
					m_InTimer = 0;

					// On arrival, DEF.gEvent 7 or 6 sets gInfoShow, and 6 also refreshes the armor
					// display on page_field.
					if(DEF.gEvent == 7)
					{
						DEF.gInfoShow = 2;
					}
					else if(DEF.gEvent == 6)
					{
						DEF.gInfoShow = 1;
						m_PageField.RefreshGetArmor();
					}
				}
			}
		}
	}

	private void UpdateOutMotion()
	{
		if(m_OutTimer > 0)
		{
			// Moves 10 per frame, twice the slide-in speed, and stops at offset 0 or above.
			gMissionUIY += 10;
			m_TempVec.Set(0f, 660 + gMissionUIY, 0f);
			transform.localPosition = m_TempVec;

			if(gMissionUIY >= 0)
			{
				m_OutTimer = 0;
			}
		}
	}
}
