using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Unity Ads rewarded video. The reward of each FROM is handed to the screen that asked for it when
/// the video has been watched to its end; a video VIP (gVideoVIP -1) gets it without a video.
/// </summary>
public static class MyUnityAds
{
	public enum FROM
	{
		BUY_FREE_CASH,
		BUY_FREE_COIN,
		BUY_FREE_JEWEL,
		BUY_FREE_KEY,
		FREE_SKILL_SPEED,
		FREE_SKILL_ATT,
		FREE_SKILL_JEWEL,
		FREE_SKILL_PET,
		EVENT_BONUS_NORMAL_USER_ALREADY,
		EVENT_BONUS_NORMAL_USER_NEW,
		OPEN_TREASURE,
	}

	const string PLACEMENT = "rewardedVideo";
	const int FREE_SKILL_TIME = 10*60;		// "10min Free"

	static FROM gFrom;

	/// <summary>
	/// True while no video can be had, so the field makes no video chest.
	/// </summary>
	public static bool gLessVideoAD
	{
		get { return DEF.gVideoVIP != -1 && !Advertisement.IsReady(PLACEMENT); }
	}

	public static bool ShowUnityAds(FROM nFrom)
	{
		if(DEF.gVideoVIP == -1)
		{
			GiveReward(nFrom);
			return true;
		}

		if(!Advertisement.IsReady(PLACEMENT))
		{
			return false;
		}

		gFrom = nFrom;
		ShowOptions tOptions = new ShowOptions();
		tOptions.resultCallback = HandleShowResult;
		Advertisement.Show(PLACEMENT, tOptions);
		return true;
	}

	static void HandleShowResult(ShowResult nResult)
	{
		if(nResult == ShowResult.Finished)
		{
			GiveReward(gFrom);
		}
		else if(nResult == ShowResult.Skipped)
		{
			GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>().OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_CANCEL_VIDEO));
		}
	}

	/// <summary>
	/// Shop, chest and event rewards are raised as flags that their screens collect in Update; a free
	/// skill starts here, with its 10 minute free cooldown.
	/// </summary>
	static void GiveReward(FROM nFrom)
	{
		DEF.DEBUG("[UnityAds] reward : " + nFrom);

		switch(nFrom)
		{
		case FROM.BUY_FREE_CASH:	page_shop.gFreeCash = true;		break;
		case FROM.BUY_FREE_COIN:	page_shop.gFreeCoin = true;		break;
		case FROM.BUY_FREE_JEWEL:	page_shop.gFreeJewel = true;	break;
		case FROM.BUY_FREE_KEY:		page_shop.gFreeKey = true;		break;
		case FROM.FREE_SKILL_SPEED:
			DEF.gSkillSPDFreeTime = System.DateTime.UtcNow.Ticks;
			FreeSkill(Datamanager.SKILL.SPEED);
			break;
		case FROM.FREE_SKILL_ATT:
			DEF.gSkillATTFreeTime = System.DateTime.UtcNow.Ticks;
			FreeSkill(Datamanager.SKILL.ATT);
			break;
		case FROM.FREE_SKILL_JEWEL:
			DEF.gSkillJEWELFreeTime = System.DateTime.UtcNow.Ticks;
			FreeSkill(Datamanager.SKILL.JEWEL);
			break;
		case FROM.FREE_SKILL_PET:
			DEF.gSkillPETFreeTime = System.DateTime.UtcNow.Ticks;
			FreeSkill(Datamanager.SKILL.PET);
			break;
		case FROM.EVENT_BONUS_NORMAL_USER_ALREADY:	pop_event_gift.gVideo_normal_user_already = true;	break;
		case FROM.EVENT_BONUS_NORMAL_USER_NEW:		pop_event_gift.gVideo_normal_user_new = true;		break;
		case FROM.OPEN_TREASURE:	pop_treasure_result.gVideo = true;	break;
		}
	}

	static void FreeSkill(Datamanager.SKILL nSkill)
	{
		GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>().StartSkillEffect((int)nSkill);
		DEF_MISSION.MissionComplete(0);
		Datamanager.SkillStart(nSkill, FREE_SKILL_TIME);
		DEF.SAVE();
		DEF.SAVE_DEVICE();
	}
}
