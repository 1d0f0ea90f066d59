/*
 * Keeps the player state as public static fields and saves or loads it by field name through
 * reflection. gSaveNames lists the fields of the portable save and gDeviceNames the phone-only
 * ones. StateToText writes the named fields as strings into a dictionary, and StateFromText parses
 * them back into the same fields. getSaveData adds the emble necklace and the rule fields, then
 * serialises with LitJson. SAVE stores the result under "gSave". LOAD_DATA first restores the
 * start values from gStart and then layers the stored save and device data over them. Define
 * prepares the sword data before loading.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using LitJson;
using ScottGarland;
using UnityEngine;

public static partial class DEF
{
	/// <summary>
	/// The values index gWeaponPlus and gWeaponLock, which hold three entries to match.
	/// </summary>
	public enum WEAPON { SWORD, NECKLESS, DEFENCE }

	public static string	ANDROID_URL				= "https://play.google.com/store/apps/details?id=com.velmebex.freecashknight";
	public static string	ANDROID_ORIGINAL_URL	= "https://play.google.com/store/apps/details?id=com.velmebex.freecashknight";
	public static string	ANDROID_MOREGAME_URL	= "http://ranking.example/moregame";
	public static string	TSTORE_URL				= "http://tstore.example/freecashknight";

	public static bool		gCheat = false;
	public static bool		gBACKKEY = false;
	/// <summary>
	/// Sorting-order counter for damage numbers; NoProblem_ver1002 keeps it within 1 to 32000.
	/// </summary>
	public static int		gDamageDepth = 1;
	public static float		gClientFrame = 0f;
	/// <summary>
	/// SAVE copies it into gSaveTime only when it is positive.
	/// </summary>
	public static long		gServerTime = 0L;
	public static string	gCafe = string.Empty;
	public static string	gSaveData = string.Empty;

	//-- currencies
	public static BigInteger	Coin = 0;
	public static int			Cash = 0;
	public static int			Soul = 0;
	public static BigInteger	Emble = 0;
	public static long			Ruby = 0L;
	public static int			KnightSoul = 0;
	public static int			gKey = 0;

	//-- shop
	public static long		gPurchaseMoney = 0L;
	public static long		gIAPPoint = 0L;
	public static long		gIAPPointBoxOpen = 0L;
	public static int		gFreeViedoCashCount = 0;
	public static int		gLastShopSuccess = 0;
	public static int		gPackage3 = 0;
	public static int		gPackageCash = 0;
	public static int		gPackageCashBig = 0;
	public static int		gVideoVIP = 0;
	public static int		gVIP = 0;
	public static int		gVIPRuby = 0;

	//-- device and options
	public static int		gSound_ON = 1;
	public static int		gPlayCount = 0;
	public static string	gGooglePlayGameID = string.Empty;
	public static string	gGooglePlayMail = string.Empty;
	public static int		gTutorial = 0;
	public static string	gLog = string.Empty;
	public static string	gPromotionCode = string.Empty;
	public static int		gInfoShow = 0;
	public static int		gFriendCount = 0;
	public static int		gAutoStart = 0;
	public static int		gPaidEventVersion = 0;

	//-- hero and stage (five monsters a stage, the fifth is the boss)
	public static int			gHeroMonsterKillCount = 0;
	public static BigInteger	gMonsterHP = 0;
	public static int			gBestStage = 0;
	public static long			gSuperCrtCount = 0L;
	public static long			gKnightOnceCount = 0L;
	public static int[]			gWeaponPlus = new int[3];
	public static int[]			gWeaponLock = new int[3];
	public static int			gBestNeckless = 0;
	public static int			gBestDefense = 0;
	/// <summary>
	/// Read and raised through getHeroUpgrade and upHeroUpgrade by indexes 0 to 25.
	/// </summary>
	public static long[]		gHeroUpgrade = new long[26];

	//-- rebirth and statistics
	public static int			gResetCount = 0;
	public static BigInteger	gResetEmble = 0;
	public static int			gResetPower = 0;
	public static int			gAver3Min = 0;
	public static int			gAverageBox = 0;
	public static int			gAverageDungeon = 0;
	public static int			gAverageReset = 0;
	public static BigInteger	gAverLastEmble = 0;
	public static int			gAverResetPower = 0;
	public static int			gRankingVer = 0;
	public static int			gRankingListVer = 0;

	//-- tickets and timers (GetSystemTime ticks, gServerTime ms)
	public static long		gDungeonTime = 0L;
	public static long		gPVPTime = 0L;
	public static long		gDungeon3Time = 0L;
	public static long		gTimeDungeonReward = 0L;
	public static long		gATTTime = 0L;
	public static int		gATTTimeMax = 0;
	public static long		gSPDTime = 0L;
	public static int		gSPDTimeMax = 0;
	public static long		gGOLDTime = 0L;
	public static int		gGOLDTimeMax = 0;
	public static long		gPETTime = 0L;
	public static int		gPETTimeMax = 0;
	public static long		gSkillATTFreeTime = 0L;
	public static long		gSkillJEWELFreeTime = 0L;
	public static long		gSkillPETFreeTime = 0L;
	public static long		gSkillSPDFreeTime = 0L;
	public static long[]	gSkillPassiveTime = new long[4];
	public static long		gCashFreeTime = 0L;
	public static long		gCoinFreeTime = 0L;
	public static long		gJewelFreeTime = 0L;
	public static long		gKeyFreeTime = 0L;
	public static long		gCashVIPTime = 0L;
	public static long		gSoulVIPTime = 0L;
	public static long		gRubyVIPTime = 0L;
	public static long		gKeyTime = 0L;
	public static long		gDimentionTime = 0L;
	public static int		gEVENTDayNewYear = 0;
	public static long		gEventNormalUserTime = 0L;
	public static long		gEVENTRewardGetTime = 0L;
	public static long		gJewelAutoFreeTime = 0L;
	public static int		gMonthPackageCashDay = 0;
	public static int		gMonthPackageSoulDay = 0;
	public static int		gMonthPackageRubyDay = 0;
	public static long		gMonthStartTime = 0L;
	public static long		gPetRefreshTime = 0L;
	public static long		gPetStoneRefreshTime = 0L;
	public static long		gRankClientTime = 0L;
	/// <summary>
	/// Starts at -1, and LOAD_DATA restores that from gStart unless the save holds another value.
	/// </summary>
	public static long		gRankingServerTime = -1L;
	public static long		gSoulBoxTime = 0L;
	public static long		gSaveTime = 0L;

	// The phone's own values (SAVE_DEVICE) stay out of the save that moves between phones.
	static readonly string[] gDeviceNames = "gSound_ON,gPlayCount,gGooglePlayGameID,gGooglePlayMail".Split(',');
	/// <summary>
	/// Each name must match a DEF static field exactly. StateField returns null for an unknown
	/// name, and the later GetValue on it fails. Values are keyed by name, so the order of this
	/// list does not matter.
	/// </summary>
	static readonly string[] gSaveNames = ("Coin,Cash,Soul,Emble,Ruby,KnightSoul,gKey,gPurchaseMoney,gIAPPoint,gIAPPointBoxOpen,gFreeViedoCashCount,"
		+ "gLastShopSuccess,gPackage3,gPackageCash,gPackageCashBig,gVideoVIP,gVIP,gVIPRuby,gTutorial,gLog,gPromotionCode,gInfoShow,"
		+ "gFriendCount,gAutoStart,gPaidEventVersion,gHeroMonsterKillCount,gMonsterHP,gBestStage,gSuperCrtCount,gKnightOnceCount,"
		+ "gWeaponPlus,gWeaponLock,gBestNeckless,gBestDefense,gHeroUpgrade,gResetCount,gResetEmble,gResetPower,gAver3Min,"
		+ "gAverageBox,gAverageDungeon,gAverageReset,gAverLastEmble,gAverResetPower,gRankingVer,gRankingListVer,gDungeonTime,"
		+ "gPVPTime,gDungeon3Time,gTimeDungeonReward,gATTTime,gATTTimeMax,gSPDTime,gSPDTimeMax,gGOLDTime,gGOLDTimeMax,gPETTime,"
		+ "gPETTimeMax,gSkillATTFreeTime,gSkillJEWELFreeTime,gSkillPETFreeTime,gSkillSPDFreeTime,gSkillPassiveTime,gCashFreeTime,"
		+ "gCoinFreeTime,gJewelFreeTime,gKeyFreeTime,gCashVIPTime,gSoulVIPTime,gRubyVIPTime,gKeyTime,gDimentionTime,"
		+ "gEVENTDayNewYear,gEventNormalUserTime,gEVENTRewardGetTime,gJewelAutoFreeTime,gMonthPackageCashDay,gMonthPackageSoulDay,"
		+ "gMonthPackageRubyDay,gMonthStartTime,gPetRefreshTime,gPetStoneRefreshTime,gRankClientTime,gRankingServerTime,"
		+ "gSoulBoxTime,gSaveTime").Split(',');

	// The starting values are the initialisers above, kept before anything changes them.
	static readonly Dictionary<string, string> gStart = StateToText(gSaveNames, StateToText(gDeviceNames, new Dictionary<string, string>()));

	static FieldInfo StateField(string nName)
	{
		// NonPublic is included so that private static fields can be listed too; the lookup
		// returns null when no field has that name.
		return typeof(DEF).GetField(nName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
	}

	static Dictionary<string, string> StateToText(string[] nNames, Dictionary<string, string> nSave)
	{
		foreach(string tName in nNames) {
			// The target is null because every field is static.
			object tValue = StateField(tName).GetValue(null);
			// Int and long arrays are joined with commas because Convert.ToString on an array
			// gives only its type name. Other values use the invariant culture, so text written on
			// one phone parses the same on another. A BigInteger ends up as its own ToString text.
			if(tValue is int[] tInts) nSave[tName] = string.Join(",", tInts);
			else if(tValue is long[] tLongs) nSave[tName] = string.Join(",", tLongs);
			else nSave[tName] = Convert.ToString(tValue, CultureInfo.InvariantCulture);
		}
		return nSave;
	}

	static void StateFromText(string[] nNames, Dictionary<string, string> nSave)
	{
		foreach(string tName in nNames) {
			string tText;
			// A missing key leaves the field as it is, which is why LOAD_DATA applies gStart
			// first.
			if(!nSave.TryGetValue(tName, out tText)) continue;
			FieldInfo tField = StateField(tName);
			object tValue = tField.GetValue(null);
			// Arrays are filled in place, element by element, converted to their element type. The
			// field keeps the same array object, and only the shorter of the array and the text is
			// copied.
			if(tValue is Array tArray) {
				string[] tSplit = tText.Split(',');
				for(int i = 0; i < tArray.Length && i < tSplit.Length; ++i)
					tArray.SetValue(Convert.ChangeType(tSplit[i], tArray.GetType().GetElementType(), CultureInfo.InvariantCulture), i);
			}
			else if(tField.FieldType == typeof(BigInteger)) tField.SetValue(null, new BigInteger(tText));
			else tField.SetValue(null, Convert.ChangeType(tText, tField.FieldType, CultureInfo.InvariantCulture));
		}
	}

	/// <summary>
	/// The whole state as one string: what SAVE stores under "gSave" and what cloud save sends.
	/// </summary>
	public static string getSaveData()
	{
		Dictionary<string, string> tSave = StateToText(gSaveNames, new Dictionary<string, string>());
		// The necklace is written only when its first entry exists.
		if(DEF_Balancing_Emble.gEmbleNackace[0] != null) tSave["gEmbleNackace"] = DEF_Balancing_Emble.SaveData();
		SaveRules(tSave);
		// The JSON is also kept in gSaveData, the same field LOAD_DATA fills.
		gSaveData = JsonMapper.ToJson(tSave);
		return gSaveData;
	}

	public static void SAVE()
	{
		// The save is stamped with server time only once that time is known.
		if(gServerTime > 0L) gSaveTime = gServerTime;
		// Every full save also rewrites the device record.
		EncryptedPlayerPrefs.SetString("gSave", getSaveData());
		SAVE_DEVICE();
	}

	public static void SAVE_DEVICE()
	{
		EncryptedPlayerPrefs.SetString("gDevice", JsonMapper.ToJson(StateToText(gDeviceNames, new Dictionary<string, string>())));
	}

	/// <summary>
	/// Starting values, then what "gSave" holds (empty on a first start), then the phone's own values.
	/// </summary>
	public static void LOAD_DATA()
	{
		// Start values go back into every named field first. Without this step, fields missing
		// from the save, and arrays filled in place, would keep values from an earlier load.
		StateFromText(gSaveNames, gStart);
		StateFromText(gDeviceNames, gStart);
		DEF_Balancing_Emble.Init();
		// Rule fields are reset here so they hold defaults even when no save exists; LoadRules
		// resets them again before reading.
		DefineRules();
		gSaveData = EncryptedPlayerPrefs.GetString("gSave");
		// An empty "gSave", as on a first start, leaves the defaults in place.
		if(gSaveData.Length > 0) {
			Dictionary<string, string> tSave = JsonMapper.ToObject<Dictionary<string, string>>(gSaveData);
			StateFromText(gSaveNames, tSave);
			string tNacklace;
			if(tSave.TryGetValue("gEmbleNackace", out tNacklace)) DEF_Balancing_Emble.LoadData(tNacklace);
			LoadRules(tSave);
		}
		DEF_DEVICE.Load();
		string tDevice = EncryptedPlayerPrefs.GetString("gDevice");
		// Device values are applied last, over everything loaded above.
		if(tDevice.Length > 0) StateFromText(gDeviceNames, JsonMapper.ToObject<Dictionary<string, string>>(tDevice));
		// Stage and derived data are refreshed only after every value is in place.
		DEF_Balancing_Monster.m_Stage = -1;
		DEF_Balancing.AllDataRefresh();
	}

	public static void Define()
	{
		// Sword data is prepared before loading.
		struct_soulweapon_sword.Init();
		LOAD_DATA();
	}
}
