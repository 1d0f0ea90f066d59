/*
 * Runs a ranking popup. On open it first asks the server whether the device is blocked. It then
 * either fetches level info, when no earlier stage is stored, or sends the player's ranking packet
 * directly, and parses the delimited reply into the top-ten rows, reward labels and a 50-row
 * scroll list. Init must run before anything else, because it resolves every UI reference used
 * afterwards. UpdateState, through UpdateTime, moves the countdown text and DEF.gRankPacket from 0
 * through 2 and 3 to 4 as the round's time runs out. Shared round state lives in DEF statics and
 * is saved with DEF.SAVE and DEF.SAVE_DEVICE after each change that must persist.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;

public class pop_ranking : MonoBehaviour {
	
	/// <summary>
	/// Set to true when the device check answers "cheat". StartOpenRankingEndCheckCheat then shows
	/// the block popup instead of loading, and nothing here sets it back to false.
	/// </summary>
	static public bool gBlock = false;
	/// <summary>
	/// Set by an "oldpacket" reply. OnClick_Close then closes and reopens the popup so the packet
	/// is sent again with the stage data the server returned.
	/// </summary>
	private bool m_RefreshData = false;
	/// <summary>
	/// True only between sending the "finish" packet in getRankingInfo and handling its reply in
	/// RefreshList, which then shows the wait label with today's stage and clears the flag.
	/// </summary>
	private bool m_SendLastPacket = false;
	private int m_RetryConnect = 0;
	/// <summary>
	/// Set after a reward claim succeeds. Close then calls page_field.RefreshGift once and clears
	/// it, and Open also clears it.
	/// </summary>
	private bool m_RewardFinish;

	private motion_pop m_POPNetwork = null;
	
	/// <summary>
	/// Filled from the top-ten section of the reply. Entries starting with "_ID" are treated as
	/// empty slots and their rows keep "-".
	/// </summary>
	static public string[] gMyListID = new string[10];
	/// <summary>
	/// Thirteen rows: indexes 0 to 9 show the top ten, and indexes 10 to 12 show the m_20Stage,
	/// m_30Stage and m_50Stage values in their stage label.
	/// </summary>
	private UISprite[] m_UIList = new UISprite[13];
	private UILabel[] m_UIID = new UILabel[13];
	private UILabel[] m_UISTAGE = new UILabel[13];
	private UILabel[] m_UIREWARD = new UILabel[13];
	/// <summary>
	/// Cash reward labels exist only for the first five ranks. The same limit applies to
	/// m_UIRewardLock.
	/// </summary>
	private UILabel[] m_UIREWARDCash = new UILabel[5];
	private UILabel[] m_UIRewardLock = new UILabel[5];
	private string[] m_MyListSTAGE = new string[10];

	private page_field m_PageField = null;
	private motion_pop m_UIPOPRestart = null;
	
	private pop_ranking_id m_POPIDMake = null;
	private pop m_POP = null;
	
	private UISprite m_UIPOP = null;
	private UILabel m_UIAlert = null;
	private UISprite m_UIAlertTouch = null;
	
	private UILabel m_UIMyRank = null;
	private UILabel m_UIMyID = null;
	private UILabel m_UIMyStage = null;
	private UILabel m_UIMyReward = null;
	private UILabel m_UIMyRewardCash = null;
	private UILabel m_UIMyRewardEmpty = null;
	private UILabel m_UIMyRewardLock = null;
	
	private UILabel m_UITotalUser = null;
	
	private UILabel m_UILevel = null;
	private UISprite m_UILevelIcon = null;
	
	private UILabel m_UITime = null;
	private UILabel m_POPFinishWait = null;
	private UILabel m_POPFinishWaitStage = null;
	
	private UILabel m_AlertRetry = null;
	
	private UILabel m_AlertCheck = null;
	private UILabel m_AlertCheckTime = null;
	
	private GameObject m_POPYet = null;

	private GameObject m_UIFinishAlert = null;
	
	/// <summary>
	/// Cached status text. UpdateTime recomputes it at most once per second and returns the cached
	/// value in between.
	/// </summary>
	private string m_StrCountTime = "-";
	private GameObject m_POPReward = null;
	private GameObject m_POPRewardEmpty = null;
	private GameObject m_POPBlock = null;
	private UILabel m_POPRewardCount = null;
	private UILabel m_POPRewardCashCount = null;
	
	private UILabel m_FieldState = null;
	private UILabel m_UILastSendTime = null;

	private UILabel m_POP16LevelTip = null;
	private UILabel m_POPReward16LevelTip = null;

	private pop_ranking_shop m_POPShop = null;
	private pop_ranking_levelinfo m_POPRankInfo = null;
	private pop_ranking_bonus m_POPBonus = null;
	
	private pop_ranking_bonusicon m_UIIconBonus = null;

	private GameObject m_TopList = null;
	private UIScrollView m_TopListScroll;
	private UIGrid m_TopListGrid;
	private scroll_list_rank[] m_TopScrollList;

	private int m_MyTotalUser = 0;
	private int m_10Stage = 0;
	private int m_20Stage = 0;
	private int m_30Stage = 0;
	private int m_50Stage = 0;

	/// <summary>
	/// Stays at 0 while idle. RefreshList sets it to 1, which starts the pop-in scale animation in
	/// UpdateOpen, and UpdateOpen sets it back to 0 when the animation ends.
	/// </summary>
	private int m_OpenTimer = 0;

	private Vector3 m_TempVec;

	/// <summary>
	/// Snapshot of DEF.gRankingNowStage taken in getRankingInfo and sent as "todaystage". After a
	/// normal list reply it becomes DEF.gRankingBeforeStage.
	/// </summary>
	private int tTempNowStage = -1;
	private List<Rank> m_TopRank = new List<Rank>();

	/// <summary>
	/// Does nothing on the iPhone player or the Windows editor, when the popup is already active,
	/// or while DEF.gRankPacket is 2. Otherwise it hides every sub-panel before choosing a path.
	/// </summary>
	public void Open()
	{
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.WindowsEditor) {
            return;
        }

        if (!gameObject.activeSelf) {
			if (DEF.gRankPacket == 2) {
				return;
			} 
			m_RewardFinish = false;
			
			gameObject.SetActive(true);
			m_POPBlock.gameObject.SetActive(false);
			m_POPIDMake.gameObject.SetActive(false);
			m_UIAlert.gameObject.SetActive(false);
			m_UIAlertTouch.gameObject.SetActive(false);
			m_UIPOP.gameObject.SetActive(false);
			m_POPFinishWait.gameObject.SetActive(false);
			m_UIFinishAlert.gameObject.SetActive(false);
			m_POPReward.gameObject.SetActive(false);
			m_AlertRetry.gameObject.SetActive(false);
			m_AlertCheck.gameObject.SetActive(false);
			m_AlertCheckTime.gameObject.SetActive(false);
			m_POPYet.gameObject.SetActive(false);
			
			
			// UpdateState auto-opens only while this value is below 5, and UpdateTime only ever
			// adds to it, so setting 10 here stops any later auto-open.
			m_GameStartFrame = 10f;
			
			// There are three paths. A stored -100 shows only the retry alert. An empty ID opens
			// the ID creation popup. Otherwise the network popup plays and the device check
			// starts, and that check continues in StartOpenRankingEndCheckCheat.
			if (DEF.gRankingBeforeStage == -100) {
				m_AlertRetry.gameObject.SetActive(true);
			} else if (DEF.gRankingID.Length < 1) {
				m_POPIDMake.Open();
			} else {
				m_POPNetwork.Play();
				CheckCheatUser();
			}
			
		}	
		
	}
	
	/// <summary>
	/// Reached from CheckCheatUserCoroutine when the reply is not "cheat". It checks gBlock again
	/// before loading the ranking.
	/// </summary>
	public void StartOpenRankingEndCheckCheat()
	{
		m_POPNetwork.OnClick_Close();

		if (gBlock == true) {
			m_POPBlock.gameObject.SetActive(true);
		} else {
			InitRanking();
		}
	}
	
	/// <summary>
	/// Shows the loading label first. When DEF.gRankingBeforeStage is -1, level info is fetched and
	/// connectRankingLevelInfo calls getRankingInfo on success; otherwise the ranking packet is
	/// sent directly.
	/// </summary>
	public void InitRanking()
	{
		m_UIAlert.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.NETWORK_ING);
		m_UIAlert.gameObject.SetActive(true);
		
		if (DEF.gRankingBeforeStage == -1) {
			WWWForm tForm = new WWWForm();
			// 랭킹 정보 받기
			tForm.AddField("page", "sc_getlevelinfo_ver3");
			tForm.AddField("stage", DEF.gNewBestStage);
			tForm.AddField("id", DEF.gRankingID);
			tForm.AddField("GameVersion", DEF_DEVICE.gVERSION_CODE);
			tForm.AddField("Package", DEF_DEVICE.gPackage);

			WWW tWwwRanking = new WWW("http://rankingserver.example/sc_gate_ver2", tForm);
			StartCoroutine(connectRankingLevelInfo(tWwwRanking));
		} else {
			getRankingInfo();
		}
	}
	
	/// <summary>
	/// True for packet phases 2 and 3 only.
	/// </summary>
	public static bool IsRankingFinaling()
	{
		if (DEF.gRankPacket == 2 || DEF.gRankPacket == 3) {
			return true;
		} else {
			return false;
		}
	}
	
	/// <summary>
	/// Close deactivates the GameObject, so the Open that follows passes its activeSelf check and
	/// runs the whole open sequence again.
	/// </summary>
	public void OnClick_Close()
	{
		if (m_RefreshData == true) {
			Close();
			Open();

		} else {
			Close();
		}
	}
	/// <summary>
	/// Each close also reports DEF.gNewBestStage through MyGameCenter, whether or not the ranking
	/// loaded.
	/// </summary>
	private void Close()
	 {
        m_RefreshData = false;
        m_UIAlert.gameObject.SetActive(false);
        m_UIAlertTouch.gameObject.SetActive(false);
        m_UIPOP.gameObject.SetActive(false);

        gameObject.SetActive(false);

        if (m_RewardFinish == true) {
            m_RewardFinish = false;
            GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>().RefreshGift();
        }


        MyGameCenter.GetInstance().ReportScore("YOUR_LEADERBOARD_ID", DEF.gNewBestStage);
    }

    /// <summary>
    /// The reply is split on '#'. A reply with fewer than four fields is either "check#time", which
    /// shows the check alert with field 1, or a failure. On success, field 0 is the level, field 1
    /// the ranking version, field 3 the max level and field 4 the reward string, and field 2 is not
    /// read. For example, "3#12#x#20#100-50v500" gives level 3, version 12, max "20" and reward
    /// "100-50v500".
    /// </summary>
    private IEnumerator connectRankingLevelInfo(WWW www)
    {
        yield return www;
        do { } while (www.isDone == false);

        if (www.error == null) {
            DEF.DEBUG("### connectRankingLevelInfo ### : " + www.text);
            string[] tRecv = www.text.Split('#');
            if (tRecv == null || tRecv.Length < 4) {
                if (tRecv[0].Equals("check")) {
                    m_UIAlert.gameObject.SetActive(false);
                    m_AlertCheck.gameObject.SetActive(true);
                    m_AlertCheckTime.gameObject.SetActive(true);
                    m_AlertCheckTime.text = tRecv[1];

                } else {
                    m_UIAlert.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.NETWORK_FAIL);
                    m_UIAlertTouch.gameObject.SetActive(true);
                }
            } else {
                try {
                    DEF.gRankingLevel = int.Parse(tRecv[0]);
                    DEF.gRankingVer = int.Parse(tRecv[1]);
                    DEF.gRankingMaxLevel = tRecv[3];
                    DEF.gRankingReward = tRecv[4];
                    // A fresh round resets the phase, today's stage to 1, the list version, the
                    // rank, the server time and the bonus. Everything is saved before
                    // getRankingInfo sends the first packet.
                    DEF.gRankPacket = 0;
                    DEF.gRankingNowStage = 1;
                    DEF.gRankingListVer = 0;
                    DEF.gMyRank = 0;
                    DEF.gRankingServerTime = -1L;
                    DEF.gRankBonus = 0;
                    m_UIIconBonus.Init();
                    DEF.SAVE();
                    DEF.SAVE_DEVICE();
                    getRankingInfo();
                } catch (UnityException ex) {
                    m_UIAlert.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.NETWORK_FAIL);
                    m_UIAlertTouch.gameObject.SetActive(true);
                }
            }
        } else {
            m_UIAlert.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.NETWORK_FAIL);
            m_UIAlertTouch.gameObject.SetActive(true);
        }
        yield return null;
    }
	/// <summary>
	/// SetReward runs first because RefreshList indexes m_Reward and m_RewardCash when the reply
	/// arrives.
	/// </summary>
	private void getRankingInfo()
	{
		SetReward();
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF.gRankingID);
		m_UIMyID.text = m_TempStr.ToString();
		
		m_UIMyID.color = UG.COLOR(255f, 255f, 0f);
		
		// While in phase 0, today's stage is raised to the current DEF.STAGE when that is not
		// lower. For example, a stored 40 with STAGE 55 becomes 55. A stored value of 0 or below
		// is left untouched.
		if (DEF.gRankPacket == 0 && DEF.STAGE >= DEF.gRankingNowStage && DEF.gRankingNowStage > 0) {
			DEF.gRankingNowStage = DEF.STAGE;
		}
		tTempNowStage = DEF.gRankingNowStage;
		// In phase 1 the "finish" packet is sent, the phase moves to 2 and the last-send label is
		// hidden. Every other phase sends a regular "ranking" packet.
		if (DEF.gRankPacket == 1) {
			m_SendLastPacket = true;
			DEF.gRankPacket = 2;
			m_UILastSendTime.gameObject.SetActive(false);
			WWW tWWW = RankingPacket(false);
			StartCoroutine(connectRankingInfo(tWWW));

		} else {
			WWW tWWW = RankingPacket(true);
			StartCoroutine(connectRankingInfo(tWWW));

		}
	}

    /// <summary>
    /// On success the reply goes to RefreshList with nAuto false, so an "invalid" reply also shows
    /// the retry alert.
    /// </summary>
    private IEnumerator connectRankingInfo(WWW www)
    {
        yield return www;
        do { } while (www.isDone == false);

        if (www.error == null) {
            m_UIAlert.gameObject.SetActive(false);
            RefreshList(www.text, false);

        } else {
            m_UIAlert.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.NETWORK_FAIL);
            m_UIAlertTouch.gameObject.SetActive(true);
            DEF.ERROR("ERROR : " + www.error);
        }
        yield return null;
    }

    /// <summary>
    /// The request starts as soon as the WWW object is constructed. nIng picks the "sort" value:
    /// "ranking" while the round runs, "finish" for the final send. Callers must yield on the
    /// returned object.
    /// </summary>
    public WWW RankingPacket(bool nIng)
	{
		WWWForm tForm = new WWWForm();
		tForm.AddField("page", "sc_sendranking_ver5");
		tForm.AddField("rankver", DEF.gRankingVer);
		if (nIng == true) {
			tForm.AddField("sort", "ranking");
		} else {
			tForm.AddField("sort", "finish");
		}
		tForm.AddField("id", DEF.gRankingID);
		tForm.AddField("level",  DEF.gRankingLevel);
		tForm.AddField("rank",  DEF.gMyRank);
		tForm.AddField("beforestage",  DEF.gRankingBeforeStage);
		tForm.AddField("todaystage", tTempNowStage);
		tForm.AddField("listver", DEF.gRankingListVer);
		WWW tWWW = new WWW("http://rankingserver.example/sc_gate_ver2", tForm);

		return tWWW;
	}
	
	public void OnClick_GetReward()
	{
		StartCoroutine(OnClick_GetReward_Start());
	}

	/// <summary>
	/// The server is contacted only while the empty-reward panel is hidden. On success the stored
	/// best rises to today's stage if it was lower, the reward popup closes, and m_RewardFinish
	/// makes Close refresh the gifts. On a network error the retry alert opens through m_POP and
	/// the reward popup stays open.
	/// </summary>
	private IEnumerator OnClick_GetReward_Start()
	{
		if (m_POPRewardEmpty.gameObject.activeSelf == false) {
			WWWForm tForm = new WWWForm();
			tForm.AddField("page", "sc_rankpointget_ver3");
			tForm.AddField("id", DEF.gRankingID);
			tForm.AddField("version", DEF.gRankingVer);
			tForm.AddField("level", DEF.gRankingLevel);
			tForm.AddField("today", DEF.gRankingNowStage);
			tForm.AddField("before", DEF.gRankingBeforeBest);
			WWW tWWW = new WWW("http://rankingserver.example/sc_gate_ver2", tForm);
			yield return tWWW;
			if (tWWW.error == null) {
				if (DEF.gRankingBeforeBest < DEF.gRankingNowStage) {
					DEF.gRankingBeforeBest = DEF.gRankingNowStage;
				}
				DEF.DEBUG(tWWW.text);
			
				string[] tStrRewarReceive = tWWW.text.Split('#');
				if (tStrRewarReceive != null && tStrRewarReceive.Length > 1) {
					
				}
				
				m_POPReward.gameObject.SetActive(false);
				m_RewardFinish = true;
			} else {
				m_POP.OpenByString(GLOBAL.ALERT_NETWORK_RETRY);
			}

		} else {
			m_POPReward.gameObject.SetActive(false);
			DEF.DEBUG("No Reward");
		}
	}
	
	public void OnClick_OpenRankInfo()
	{
		m_POPRankInfo.Open();
	}
	
	public void OnClick_OpenBonus()
	{
		m_POPBonus.Open();
	}

	/// <summary>
	/// Writes the status text to the field label. During the first 5 seconds counted in
	/// m_GameStartFrame it shows the ready word instead. Between 3 and 5 seconds it calls Open when
	/// the ID has at least three characters and the bank and cheat flags allow. Open ignores repeat
	/// calls while active.
	/// </summary>
	public void UpdateState()
	{
		m_FieldState.text = UpdateTime();
		if (m_GameStartFrame < 5f) {
			m_FieldState.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_WORD_READY);

			if (DEF.gRankingID.Length >= 3 && m_GameStartFrame > 3f && pop_bank.gNotFirstOpen == true && RootInit.m_Cheat == false) {
				Open();
			}
		}
	}
	
	
	/// <summary>
	/// Resolves every UI reference by its hierarchy path, so it must run before Open, UpdateState
	/// or any click handler.
	/// </summary>
	public void Init()
	{
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		
		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_UIPOPRestart = GameObject.Find("UI Root").transform.Find("Camera").Find("pop_restart").GetComponent<motion_pop>();
		
		m_FieldState = m_PageField.transform.Find("ui").Find("stage_level").Find("go_ranking").Find("state").GetComponent<UILabel>();
		m_UILastSendTime = m_PageField.transform.Find("ui").Find("stage_level").Find("go_ranking").Find("finish_time").GetComponent<UILabel>();
		
		m_POPRankInfo = transform.Find("pop_info_level").GetComponent<pop_ranking_levelinfo>();
		m_POPRankInfo.Init();
		m_POPBonus = transform.Find("pop_ranking_bonus").GetComponent<pop_ranking_bonus>();
		m_POPShop = transform.Find("pop_ranking_shop").GetComponent<pop_ranking_shop>();
		m_POPIDMake = transform.Find("pop_ranking_id").GetComponent<pop_ranking_id>();
		m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
		m_UIAlert = transform.Find("loading").GetComponent<UILabel>();
		m_UIAlertTouch = m_UIAlert.transform.Find("touch").GetComponent<UISprite>();

		m_POPNetwork = transform.Find("pop_network_check").GetComponent<motion_pop>();
		
		// Children rank_list_1 to rank_list_13 map to indexes 0 to 12. Only the first five have a
		// reward_lock label, which starts hidden.
		for (int i = 0; i < 13; i++) {
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("rank_list_");
			m_TempStr.Append(i+1);
			m_UIList[i] = m_UIPOP.transform.Find(m_TempStr.ToString()).GetComponent<UISprite>();
			m_UIID[i] = m_UIList[i].transform.Find("name").GetComponent<UILabel>();
			m_UISTAGE[i] = m_UIList[i].transform.Find("stage").GetComponent<UILabel>();
			m_UIREWARD[i] = m_UIList[i].transform.Find("reward").GetComponent<UILabel>();
			if (i < 5) {
				m_UIRewardLock[i] = m_UIList[i].transform.Find("reward_lock").GetComponent<UILabel>();
				m_UIRewardLock[i].gameObject.SetActive(false);
			}
			
		}
		
		m_UIREWARDCash[0] = m_UIPOP.transform.Find("cash_1").GetComponent<UILabel>();
		m_UIREWARDCash[1] = m_UIPOP.transform.Find("cash_2").GetComponent<UILabel>();
		m_UIREWARDCash[2] = m_UIPOP.transform.Find("cash_3").GetComponent<UILabel>();
		m_UIREWARDCash[3] = m_UIPOP.transform.Find("cash_4").GetComponent<UILabel>();
		m_UIREWARDCash[4] = m_UIPOP.transform.Find("cash_5").GetComponent<UILabel>();
		
		for (int i = 0; i < m_UIREWARDCash.Length; i++) {
			m_UIREWARDCash[i].gameObject.SetActive(false);
		}
		
		m_UILevel = m_UIPOP.transform.Find("level").GetComponent<UILabel>();
		m_UILevelIcon = m_UIPOP.transform.Find("level_icon").GetComponent<UISprite>();

		m_UIMyRank = m_UIPOP.transform.Find("rank_myinfo").Find("title").GetComponent<UILabel>();
		m_UIMyID = m_UIPOP.transform.Find("rank_myinfo").Find("name").GetComponent<UILabel>();
		m_UIMyStage = m_UIPOP.transform.Find("rank_myinfo").Find("stage").GetComponent<UILabel>();
		m_UIMyReward = m_UIPOP.transform.Find("rank_myinfo").Find("reward").GetComponent<UILabel>();
		m_UIMyRewardCash = m_UIPOP.transform.Find("rank_myinfo").Find("reward_cash").GetComponent<UILabel>();
		m_UIMyRewardLock = m_UIPOP.transform.Find("rank_myinfo").Find("reward_lock").GetComponent<UILabel>();
		m_UIMyRewardEmpty = m_UIPOP.transform.Find("rank_myinfo").Find("reward_empty").GetComponent<UILabel>();
		m_UITime = m_UIPOP.transform.Find("time").Find("time").GetComponent<UILabel>();
		m_UIIconBonus = m_UIPOP.transform.Find("best").GetComponent<pop_ranking_bonusicon>();
		m_POP16LevelTip = m_UIPOP.transform.Find("tip_16").GetComponent<UILabel>();
		
		
		m_POPFinishWait = m_UIPOP.transform.Find("wait").GetComponent<UILabel>();
		m_POPFinishWaitStage = m_POPFinishWait.transform.Find("laststage").GetComponent<UILabel>();
		
		m_UIFinishAlert = m_UIPOP.transform.Find("finish_alert").gameObject;
		
		m_POPReward = m_UIPOP.transform.Find("pop_reward").gameObject;
		m_POPRewardEmpty = m_POPReward.transform.Find("pop").Find("empty").gameObject;
		m_POPRewardCount = m_POPReward.transform.Find("pop").Find("reward").GetComponent<UILabel>();
		m_POPRewardCashCount = m_POPReward.transform.Find("pop").Find("reward_cash").GetComponent<UILabel>();
		m_POPReward16LevelTip = m_POPReward.transform.Find("pop").Find("tip_16").GetComponent<UILabel>();
		
		m_POPYet = transform.Find("pop_yet").gameObject;

		m_POPBlock = transform.Find("pop_block").gameObject;
		
		m_AlertRetry = transform.Find("alert_retry").GetComponent<UILabel>();
		
		m_AlertCheck = transform.Find("alert_checktime").GetComponent<UILabel>();
		m_AlertCheckTime = m_AlertCheck.transform.Find("time").GetComponent<UILabel>();
		
		for (int i = 0; i < 13; i++) {
			m_UIID[i].text = "-";
			m_UISTAGE[i].text = "-";
			m_UIREWARD[i].text = "-";
		}
		
		m_UIMyRank.text = "-";
		m_UIMyStage.text = "-";
		m_UIMyReward.text = "-";
		
		m_TopList = transform.Find("pop").Find("top_list").gameObject;
		m_TopListScroll = m_TopList.transform.Find("Scroll View").GetComponent<UIScrollView>();
		m_TopListGrid = m_TopListScroll.transform.Find("Grid").GetComponent<UIGrid>();
		// Fifty rows are cloned from the template, enough for every tier RefreshList fills (up to
		// index 49). The template itself is hidden afterwards.
		m_TopScrollList = new scroll_list_rank[50];
		scroll_list_rank tScroll = m_TopListGrid.transform.Find("scroll_list_rank").GetComponent<scroll_list_rank>();
		for (int i = 0; i < m_TopScrollList.Length; i++) {
			m_TopScrollList[i] = UnityEngine.GameObject.Instantiate(tScroll,tScroll.transform.position, Quaternion.identity) as scroll_list_rank;
			// Assigning transform.parent keeps world scale, so the local scale is reset to 1 after
			// reparenting.
			m_TopScrollList[i].transform.parent = tScroll.transform.parent;
			m_TopScrollList[i].transform.localScale = new Vector3(1f, 1f, 1f);
			m_TopScrollList[i].gameObject.SetActive(true);
			m_TopScrollList[i].Init(i);
		}
		tScroll.gameObject.SetActive(false);

	}

	/// <summary>
	/// The back key closes the popup only when the shop, bonus, info and reward sub-popups are all
	/// hidden, and the flag is consumed only in that case.
	/// </summary>
	void Update()
	{
		UpdateOpen();

		if (false == m_POPShop.gameObject.activeSelf && 
			false == m_POPBonus.gameObject.activeSelf && 
			false == m_POPRankInfo.gameObject.activeSelf && 
			false == m_POPReward.gameObject.activeSelf) {
			if (DEF.gBACKKEY == true) {
				OnClick_Close();
				DEF.gBACKKEY = false;
			}
		}
	}

	/// <summary>
	/// tTimer is m_OpenTimer minus 2, and the first tick takes m_OpenTimer to 2. Scale goes 0.98,
	/// 0.99 and so on up to 1.03 for tTimer 0 to 5, then 1.02, 1.01 and 1.00 for tTimer 6 to 8. At
	/// 9 it stays 1 and the timer stops.
	/// </summary>
	void UpdateOpen()
	{
		if (m_OpenTimer > 0) {
			m_OpenTimer++;
			int tTimer = m_OpenTimer - 2;
			float tRate = 1f;
			if (tTimer < 6) {
				tRate = 0.98f + (tTimer * 0.01f);
			} else if (tTimer < 9) {
				tRate = 1.02f - ((tTimer - 6) * 0.01f);
			} else {
				m_OpenTimer = 0;
			}
			m_TempVec.Set(tRate, tRate, tRate);
			m_UIPOP.transform.localScale = m_TempVec;
		}
	}
	int[] m_Reward;
	int[] m_RewardCash;
	int m_RewardCount = 0;

	long m_LastTime = 0;
	/// <summary>
	/// The part before the first 'v' holds the '-'-separated point rewards per tier, and each part
	/// after a 'v' is a cash amount per rank. For example, "100-80-60-50-40-30-20-10-5-1v500v300"
	/// gives ten point tiers and cash [500, 300]. RefreshList reads m_Reward up to index 9.
	/// </summary>
	private void SetReward()
	{
		string[] tRewards = DEF.gRankingReward.Split('v');
		
		string[] tRewardSpl = tRewards[0].Split('-');
		
		m_Reward = new int[tRewardSpl.Length];
		for (int i = 0; i < tRewardSpl.Length; i++) {
			m_Reward[i] = int.Parse(tRewardSpl[i]);
		}
		
		if (tRewards.Length > 1) {
			m_RewardCash = new int[tRewards.Length - 1];
			
			for (int i = 0; i < m_RewardCash.Length; i++) {
				m_RewardCash[i] = int.Parse(tRewards[i + 1]);
			}
		}
	}
	
	float m_GameStartFrame = 0f;
	/// <summary>
	/// Starts at 1 so the first UpdateTime call computes the text at once instead of waiting a
	/// second.
	/// </summary>
	float m_Frame = 1f;
	
	private string UpdateTime()
	{
		m_GameStartFrame = m_GameStartFrame + Time.deltaTime;
		m_Frame = m_Frame + Time.deltaTime;
		if (m_Frame >= 1f) {
			m_Frame = 0f;
			if (DEF.gRankingBeforeStage == -1) {
				m_StrCountTime = GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_WORD_READY);
				return m_StrCountTime;
			} 
			if (DEF.gRankingBeforeStage == -100)
			{
				m_StrCountTime = GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_WORD_FINISH);
				DEF.gRankPacket = 4;
				return m_StrCountTime;
			}		
	
				// DEF.gRankingServerTime is the milliseconds left at the time of the reply.
				// Elapsed ticks since DEF.gRankClientTime are turned into seconds (1 tick is 100
				// ns) and subtracted. For example, 7,200,000 ms checked 1,800 s later gives 5,400
				// s left.
				long tRealTime = DEF.gRankingServerTime / 1000 - (long)((DateTime.UtcNow.Ticks - DEF.gRankClientTime) * 0.0000001f);
				if (tRealTime > 0L) {
					DEF.gRankPacket = 0;
					m_StrCountTime = DEF.GetIngTimeFormat(tRealTime);
				} else {
					// More than a day past the end counts as finished (phase 4), without updating
					// the time label.
					if (tRealTime < -86400L)
					{
						m_StrCountTime = GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_WORD_FINISH);
						DEF.gRankPacket = 4;
						return m_StrCountTime;
					}
					int tWaitTime = 3 * 60;
					// Phase 0 at expiry moves to 2. Within the first 180 seconds after the end,
					// today's stage is also raised to DEF.STAGE. This branch leaves the cached
					// text as it was.
					if (DEF.gRankPacket == 0) {
						DEF.gRankPacket = 2;

						if (tRealTime > -tWaitTime) {
							if (DEF.STAGE > DEF.gRankingNowStage && DEF.gRankingNowStage > 0) {
								DEF.gRankingNowStage = DEF.STAGE;
							}
						}
						DEF.SAVE();
					} else if (DEF.gRankPacket == 1) {
						m_StrCountTime = GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_WORD_FINISH);
						m_UILastSendTime.gameObject.SetActive(false);
						m_UILastSendTime.gameObject.SetActive(false);
						DEF.gRankPacket = 2;
						DEF.SAVE();
						DEF.SAVE_DEVICE();
					} else if (DEF.gRankPacket == 2) {
						m_StrCountTime = GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_WORD_WAIT);
						if (tRealTime < -20 * 60) {
							DEF.gRankPacket = 3;
							DEF.SAVE();
							DEF.SAVE_DEVICE();
						}
					} else if (DEF.gRankPacket == 3){
						m_StrCountTime = GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_WORD_REWARD);
					}else {

						m_StrCountTime = GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_WORD_FINISH);
					}
				}

				// Only the countdown path reaches here. The early returns for -1, -100 and the
				// day-old case leave m_UITime unchanged.
				m_UITime.text = m_StrCountTime;
			

		}
		return m_StrCountTime;
	}
	
	/// <summary>
	/// Branches on the reply prefix. "check#time" shows the check alert. "invalid" marks the round
	/// over. "oldpacket#stage#time" and "lastfail#stage" adopt the server's stage. Anything else is
	/// ranking data.
	/// </summary>
	private void RefreshList(string nPacket, bool nAuto)
	{
		Debug.Log("#### SUCCESS #### : " + nPacket);
		if (nPacket.StartsWith("check")) {
			string[] tRecv = nPacket.Split('#');
			m_AlertCheck.gameObject.SetActive(true);
			m_AlertCheckTime.gameObject.SetActive(true);
			m_AlertCheckTime.text = tRecv[1];
		} else if (nPacket.StartsWith("invalid")) {
			// The round is marked finished and the server time cleared. The retry alert appears
			// only for a request the player started, not when nAuto is true.
			DEF.gRankingBeforeStage = -100;
			DEF.gRankingServerTime = -1L;
			if (nAuto == false) {
				m_AlertRetry.gameObject.SetActive(true);
			}
		} else if (nPacket.StartsWith("oldpacket")) {

			// The server's stage becomes both the before and today stage, and the countdown
			// restarts from the given time. m_RefreshData then makes closing reopen and resend.
			m_UIAlert.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.NETWORK_REFRESH);
			m_UIAlert.gameObject.SetActive(true);
			m_UIAlertTouch.gameObject.SetActive(true);
			string[] tRecv = nPacket.Split('#');
			DEF.gRankingBeforeStage = int.Parse(tRecv[1]);
			DEF.gRankingNowStage = DEF.gRankingBeforeStage;
			DEF.gRankingServerTime = long.Parse(tRecv[2]);
			m_StrCountTime = DEF.GetIngTimeFormat(DEF.gRankingServerTime / 1000L);
			DEF.gRankClientTime = DateTime.UtcNow.Ticks;
			m_RefreshData = true;
		} else if (nPacket.StartsWith("lastfail")) {
			string[] tRecv = nPacket.Split('#');
			DEF.gRankingBeforeStage = int.Parse(tRecv[1]);
			DEF.gRankingNowStage = DEF.gRankingBeforeStage;
		} else {
			m_OpenTimer = 1;
			m_UIPOP.gameObject.SetActive(true);
			DEF.DEBUG("###################### RANK PACKET : " + nPacket);
			int tWinNowStage = DEF.gRankingNowStage;
			bool tAutoWin = false;
			string tBeforePacket = nPacket;
			// A '^' suffix means the round ended, in the form "body^version^stage". For example,
			// "...^13^250" sets version 13, shows stage 250, opens the finish alert and reward
			// popup, and stores -100.
			string[] tFinRange = tBeforePacket.Split('^');
			
			if (tFinRange.Length > 1) {
				tBeforePacket = tFinRange[0];
				DEF.gRankingVer = int.Parse(tFinRange[1]);
				tWinNowStage = int.Parse(tFinRange[2]);
				m_UIFinishAlert.gameObject.SetActive(true);
				m_POPReward.gameObject.SetActive(true);
				DEF.gRankingBeforeStage = -100;
				tAutoWin = true;
			}
			m_UIMyStage.text = tWinNowStage.ToString();
			m_UIMyStage.color = UG.COLOR(255f, 255f, 0f);
			
			string[] tRecv = tBeforePacket.Split('-');
			// Fewer than two '-' fields means no list yet. If no list version is stored, the body
			// is read as a number and the version becomes that number plus 1, so "12" gives 13.
			if (tRecv == null || tRecv.Length < 2) {
				m_POPFinishWait.gameObject.SetActive(true);
				if (DEF.gRankingListVer > 0) {
					m_POPFinishWaitStage.text = DEF.gRankingBeforeStage.ToString();
				} else {
					m_POPFinishWaitStage.text = GLOBAL.RANKING_WAIT_REFRESH;
					DEF.gRankingVer = int.Parse(tBeforePacket) + 1;
				}
			} else {
				
				if (tAutoWin == false) {
					// On a normal reply the stage just sent becomes the stored before-stage. A '^'
					// reply keeps the -100 set above instead.
					DEF.gRankingBeforeStage = tTempNowStage;
				}
				
				m_UILevel.text = GLOBAL.RANKING_LEVEL_NAME[DEF.gRankingLevel - 1];
				
				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append("ranking_emblem_");
				m_TempStr.Append(DEF.gRankingLevel.ToString());
				m_UILevelIcon.spriteName = m_TempStr.ToString();
				
				m_UIIconBonus.Refresh();
				
				
				// Fields by index: 0 rank, 1 total users, 2 list version, 3 to 6 stage thresholds,
				// 7 milliseconds left, 8 reward points, 9 the top-ten section, and 10 the extended
				// list when field 9 is the top ten.
				DEF.gMyRank = int.Parse(tRecv[0]);
				m_MyTotalUser = int.Parse(tRecv[1]);
				DEF.gRankingListVer = int.Parse(tRecv[2]);
				m_10Stage = int.Parse(tRecv[3]);
				m_20Stage = int.Parse(tRecv[4]);
				m_30Stage = int.Parse(tRecv[5]);
				m_50Stage = int.Parse(tRecv[6]);
				DEF.gRankingServerTime = long.Parse(tRecv[7]);
				m_StrCountTime = DEF.GetIngTimeFormat(DEF.gRankingServerTime / 1000L);
				DEF.gRankClientTime = DateTime.UtcNow.Ticks;
				m_RewardCount = int.Parse(tRecv[8]);
				
				if (tRecv.Length >= 10) {
					int tMyIDPos = 10;
					
					// 초고수 여부 사이렌
					bool tTopUser = false;
					// When field 9 starts with "[TOP]", it is itself the extended list (index
					// tMyIDPos - 1 = 9) and the top-ten block below is skipped.
					if (tRecv[9].StartsWith("[TOP]")) {
						tTopUser = true;
					}
					
					if (tTopUser == false) {
						tMyIDPos = 11;

						// TOP List + Reward Send
						string[] tMyTops = tRecv[9].Split('/');
						//10개
						for (int i = 0; i < 10; i++) {
							// Each top-ten entry is "id#stage" and exactly ten '/'-separated
							// entries are read.
							string[] t2RecvList = tMyTops[i].Split('#');
							gMyListID[i] = t2RecvList[0];
							m_MyListSTAGE[i] = t2RecvList[1];
						}
						
						// 현재 레벨에 따른 해금스테이지
						int tNextStage = (DEF.gRankingLevel + 2) * 100;
						if (DEF.gRankingLevel <= 3) {
							tNextStage = 500;
						}
						DEF.DEBUG("DEF.gRankingLevel : " + DEF.gRankingLevel);
						DEF.DEBUG("Next Stage : " + tNextStage);
						//10위가 넘을 수도 있으니
						for (int i = 0; i < 10; i++) {
							m_UIID[i].text = "-";
							m_UISTAGE[i].text = "-";
							if (!gMyListID[i].StartsWith("_ID")) {
								m_UIID[i].gameObject.SetActive(true);
								if (gMyListID[i].Equals(DEF.gRankingID) == true) {
									m_UIID[i].color = UG.COLOR(255f, 255f, 0f);
									m_UISTAGE[i].color = UG.COLOR(255f, 255f, 0f);
								} else {
									m_UIID[i].color = UG.COLOR(255f, 255f, 255f);
									m_UISTAGE[i].color = UG.COLOR(255f, 255f, 255f);
								}
								m_UIID[i].text = gMyListID[i];
								m_UISTAGE[i].text = m_MyListSTAGE[i];
							}
						}
						
						// Rows map to tiers this way: rows 0 to 4 use tiers 0 to 4, rows 5 to 9
						// share tier 5, and rows 10 to 12 use tiers 6 to 8 (for example, row 11
						// uses tier 7). A tier of 0 or less falls back to m_Reward[9], or to "-"
						// when that is 0 as well. The colour tag depends on whether the level is
						// below 17.
						for (int i = 0; i < m_UIREWARD.Length; i++) {
							int tLevelReward = i;
							if (i >= 5 && i < 10) {
								tLevelReward = 5;
							} else if (i >= 10) {
								tLevelReward = i - 4;
							}
							if (m_Reward[tLevelReward] > 0) {
								m_TempStr.Remove(0, m_TempStr.Length);
								//라운드 게임의 화폐가 이름 변경
								if (DEF.gRankingLevel < 17) {
									m_TempStr.Append("[72FF00FF]");
								} else {
									m_TempStr.Append("[FFED00FF]");
								}
								m_TempStr.Append(m_Reward[tLevelReward]);
								//포인트 아이콘으로 교채
								m_TempStr.Append("P");
							} else {
								m_TempStr.Remove(0, m_TempStr.Length);
								//라운드 게임의 화폐가 이름 변경
								if (DEF.gRankingLevel < 17) {
									m_TempStr.Append("[72FF00FF]");
								} else {
									m_TempStr.Append("[FFED00FF]");
								}
								// 5에서 10으로 강제 변경처리
								if (m_Reward[9] == 0) {
										m_TempStr.Append("-");
								} else {
									m_TempStr.Append(m_Reward[9]);
									//포인트 아이콘으로 교채
									m_TempStr.Append("P");
								}
							}
							m_UIREWARD[i].text = m_TempStr.ToString();
						}
						//캐쉬
						for (int i = 0; i < m_UIREWARDCash.Length; i++) {
							m_UIREWARDCash[i].gameObject.SetActive(false);
						}
						
						if (m_RewardCash != null) {
							// POP Reward
							
							for (int i = 0; i < m_RewardCash.Length; i++) {
								// Cash is shown for the first five rows only. Below level 16, a
								// row's stage must reach tNextStage: it turns orange when it does,
								// and otherwise the lock label shows RANK_REWARD_LOCK with "[S]"
								// replaced by tNextStage.
								if (m_RewardCash[i] > 0 && i < 5) {
									m_UIREWARDCash[i].gameObject.SetActive(true);
									m_UIREWARDCash[i].text = m_RewardCash[i].ToString();
									m_UIRewardLock[i].gameObject.SetActive(false);
									if (DEF.gRankingLevel < 16) {
										// 일단 해금처리 해줌 STAGE
										int tMyStage = int.Parse(m_MyListSTAGE[i]);
										if (tMyStage >= tNextStage) {
											m_UISTAGE[i].color = UG.COLOR(255f, 142f, 0f);
										} else {
											m_UIRewardLock[i].gameObject.SetActive(true);
											m_UIRewardLock[i].text = GLOBAL.RANK_REWARD_LOCK.Replace("[S]", tNextStage.ToString());
										}
									}
								}
							}
						}

						// Rows 10 to 12 show the 20th, 30th and 50th thresholds only when they are
						// positive, and otherwise keep their current text.
						if (m_20Stage > 0) {
							m_UISTAGE[10].text = m_20Stage.ToString();
						} 
						
						if (m_30Stage > 0) {
							m_UISTAGE[11].text = m_30Stage.ToString();
						}
						
						if (m_50Stage > 0) {
							m_UISTAGE[12].text = m_50Stage.ToString();
						}
						
						m_TempStr.Remove(0, m_TempStr.Length);
						m_TempStr.Append(DEF.gMyRank);
						m_UIMyRank.text = m_TempStr.ToString();
						
						m_UIMyStage.text = tWinNowStage.ToString();
						m_UIMyStage.color = UG.COLOR(255f, 255f, 0f);
						// The player's lock label is updated only for ranks 1 to 5. Otherwise it
						// keeps its current state, which the reward-empty check below reads.
						if (DEF.gMyRank <= 5) {
							if (tWinNowStage < tNextStage && DEF.gRankingLevel < 16) {
								m_UIMyRewardLock.text = GLOBAL.RANK_REWARD_LOCK.Replace("[S]", tNextStage.ToString());
								m_UIMyRewardLock.gameObject.SetActive(true);
							} else {
								m_UIMyRewardLock.gameObject.SetActive(false);
							}
						}
						
						m_TempStr.Remove(0, m_TempStr.Length);
						//라운드 게임의 화폐가 이름 변경
						if (DEF.gRankingLevel < 17) {
							m_TempStr.Append("[72FF00FF]");
						} else {
							m_TempStr.Append("[FFED00FF]");
						}
						m_TempStr.Append(m_RewardCount);
						//포인트 아이콘으로 교채
						m_TempStr.Append("P");
						m_UIMyReward.text = m_TempStr.ToString();
						
						m_POPRewardCount.text = m_RewardCount.ToString();

						// Rank 1 maps to cash index 0. A rank of 0 gives -1, which passes the
						// length check but skips the text update. Outside the table, below level
						// 16 the empty label replaces the reward, while level 16 and up still
						// shows it with cash "0".
						int tCashReward = DEF.gMyRank - 1;
						
						DEF.DEBUG("tCashReward : " + tCashReward);
						DEF.DEBUG("m_RewardCash.Length : " + m_RewardCash?.Length);
						if (m_RewardCash != null && tCashReward < m_RewardCash.Length) {
							m_UIMyRewardEmpty.gameObject.SetActive(false);
							m_UIMyReward.gameObject.SetActive(true);
							m_POPRewardCashCount.gameObject.SetActive(true);
							m_UIMyRewardCash.gameObject.SetActive(true);
							if (tCashReward >= 0) {
								m_POPRewardCashCount.text = m_RewardCash[tCashReward].ToString();
								m_UIMyRewardCash.text = m_RewardCash[tCashReward].ToString();
							}
						}
						// 16강 캐시 비료화 
						else if (DEF.gRankingLevel < 16) {
							m_UIMyRewardEmpty.gameObject.SetActive(true);
							m_UIMyReward.gameObject.SetActive(false);
							m_POPRewardCashCount.gameObject.SetActive(false);
							m_UIMyRewardCash.gameObject.SetActive(false);
							m_POPRewardCashCount.text = "0";
							m_UIMyRewardCash.text = "0";
						}
						// 16강 캐시 지금
						else {
							m_UIMyRewardEmpty.gameObject.SetActive(false);
							m_UIMyReward.gameObject.SetActive(true);
							m_POPRewardCashCount.gameObject.SetActive(true);
							m_UIMyRewardCash.gameObject.SetActive(true);
							m_POPRewardCashCount.text = "0";
							m_UIMyRewardCash.text = "0";
						}
						
						// The empty panel appears only while the reward popup is open, the player
						// is locked or ranked below 5, and the level is below 16. Its visibility
						// then makes OnClick_GetReward_Start skip the server.
						m_POPRewardEmpty.gameObject.SetActive(false);
						if (m_POPReward.gameObject.activeSelf == true) {
							if (m_UIMyRewardLock.gameObject.activeSelf == true || DEF.gMyRank > 5) {
									if (DEF.gRankingLevel < 16) {
										m_POPRewardEmpty.gameObject.SetActive(true);
									}
							}
						}
					}
					// At exactly level 16 the tips show the best and today stages. The reward cash
					// reads "----" unless today beats the best by at least 10: best 300 and today
					// 305 hides it, today 310 shows it.
					if (DEF.gRankingLevel == 16) {
						m_POPReward16LevelTip.gameObject.SetActive(true);
						m_TempStr.Remove(0, m_TempStr.Length);
						m_TempStr.Append(GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_BEST_STAGE).Replace("[%]", DEF.gRankingBeforeBest.ToString()));
						m_TempStr.Append("\n");
						m_TempStr.Append(GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_TODAY_STAGE).Replace("[%]", DEF.gRankingNowStage.ToString()));
						m_POPReward16LevelTip.text = m_TempStr.ToString();
						
						m_POP16LevelTip.gameObject.SetActive(true);
						m_TempStr.Remove(0, m_TempStr.Length);
						m_TempStr.Append(GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_BEST_STAGE).Replace("[%]", DEF.gRankingBeforeBest.ToString()));
						
						m_POP16LevelTip.text = m_TempStr.ToString();
						
						if (DEF.gRankingBeforeBest + 10 > DEF.gRankingNowStage) {
							m_POPRewardCashCount.text = "----";
						}
					} else {
						m_POPReward16LevelTip.gameObject.SetActive(false);
						m_POP16LevelTip.gameObject.SetActive(false);
					}
					// The extended list has its "[TOP]" prefix stripped (5 characters), is read as
					// "id/point" pairs, and is sorted by point in descending order. For example,
					// "a/30/b/50" becomes b 50, then a 30.
					if (tRecv.Length >= tMyIDPos) {
						
						int tRankIndex = tMyIDPos - 1;
						if (tRecv[tRankIndex].StartsWith("[TOP]")) {
							tRecv[tRankIndex] = tRecv[tRankIndex].Remove(0, 5);
						}
						string[] tTop = tRecv[tRankIndex].Split('/');
						int tMyTopLength = tTop.Length / 2;
						
						m_TopRank.Clear();
						for (int i = 0; i < tMyTopLength; i++) {
							m_TopRank.Add(new Rank(tTop[i * 2],tTop[i * 2 + 1]));
						}
						
						m_TopRank.Sort(delegate(Rank A, Rank B) {
							if (A.mPoint > B.mPoint)	return -1;
							if (A.mPoint < B.mPoint)	return 1;
							return 0;
						});
						
						// Scroll rows use tiers 0 to 4 for rows 0 to 4, then 5 for 5 to 9, 6 for
						// 10 to 19, 7 for 20 to 29 and 8 for 30 to 49. Cash is taken by row index,
						// or from the last cash entry past the table's end. Rows past the parsed
						// entries show "-".
						for (int i = 0; i < m_TopScrollList.Length; i++) {
							int tNextReward = m_Reward[m_Reward.Length - 1];
							int tTemp = i;
							if (i < 5) {
								tTemp = i;
							} else if (i < 10) {
								tTemp = 5;
							} else if (i < 20) {
								tTemp = 6;
							} else if (i < 30) {
								tTemp = 7;
							} else if (i < 50) {
								tTemp = 8;
							} else {
								tTemp = 9;
							}
							tNextReward = m_Reward[tTemp];
							int tNextCash = (m_RewardCash == null) ? 0 : m_RewardCash[m_RewardCash.Length - 1];
							if (m_RewardCash != null && i < m_RewardCash.Length) {
								tNextCash = m_RewardCash[i];
							}
							if (i < tMyTopLength) {
								m_TopScrollList[i].Refresh(m_TopRank[i].mID, m_TopRank[i].mPoint.ToString(), tNextReward, tNextCash);
							} else {
								m_TopScrollList[i].RefreshOff("-", "-", tNextReward, tNextCash);
							}
						}
						
						m_TopList.gameObject.SetActive(true);
						m_TopListScroll.ResetPosition();
						m_TopListGrid.Reposition();
					} else {
						m_TopList.gameObject.SetActive(false);
					}
				}
				
				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append(m_MyTotalUser.ToString());
				// 마지막 정해진 횟수
				if (m_SendLastPacket == true) {
					m_SendLastPacket = false;
					m_POPFinishWait.gameObject.SetActive(true);
					m_POPFinishWaitStage.text = DEF.gRankingNowStage.ToString();
				}
				
			}
			// Every ranking-data reply, including waiting and finished ones, is saved to both
			// stores.
			DEF.SAVE();
			DEF.SAVE_DEVICE();
		}
	}
	
	/// <summary>
	/// Holds one extended-list entry. int.Parse throws when the point text is not a number.
	/// </summary>
	public class Rank {
		public string mID;
		public int mPoint;
		public Rank(string nID, string nPoint)
		{
			mID = nID;
			mPoint = int.Parse(nPoint);
		}
	}
	
	/// <summary>
	/// Single builder reused by several methods. Each use clears it first, so no text carries over
	/// between them.
	/// </summary>
	StringBuilder m_TempStr = new StringBuilder();
	
	private void CheckCheatUser()
	{
		StartCoroutine(CheckCheatUserCoroutine());
	}
	
	/// <summary>
	/// Sends the device phone value and waits one second. It then polls for up to 5 more seconds. A
	/// "cheat" reply sets gBlock and shows the block popup. Any other successful reply continues
	/// the open. A timeout or network error closes the whole popup.
	/// </summary>
	private IEnumerator CheckCheatUserCoroutine()
	{
		WWWForm tForm = new WWWForm();
		tForm.AddField("page", "sc_logCHEAT_Check");
		tForm.AddField("phone", DEF_DEVICE.gTEL);
		WWW tWWW = new WWW("https://rankingserver.example/sc_gate_ver2", tForm);
		
		yield return new WaitForSeconds(1f);
		
		float timer = 0f;
		float timeOut = 5f;
		bool failed = false;
		
		while (tWWW.isDone == false)
		{
			if (timer > timeOut)
			{
				failed = true;
				break;
			}
			
			timer += Time.deltaTime;
			yield return null;
		}
		
		if (failed == false && string.IsNullOrEmpty(tWWW.error))
		{
			string tResult = tWWW.text;
			
			if (tResult.Equals("cheat"))
			{
				gBlock = true;
				m_POPBlock.gameObject.SetActive(true);
				m_POPNetwork.OnClick_Close();
			}
			else
			{
				StartOpenRankingEndCheckCheat();
			}
		}
		else
		{
			m_POPNetwork.OnClick_Close();
			Close();
		}
		yield return null;
		
	}
	

	
}
