/*
 * Drives the game through xUnit facts covering soul weapons, the four dungeons and PvP. Each test
 * seeds DEF in the setup action passed to ToField or Play.ToField, then sends scripted taps and
 * waits through Play.Do. It then asserts on DEF values, label text and which GameObjects are
 * active. The path constants build the UI hierarchy paths that taps and lookups target, and the
 * helpers wrap card taps, server posts and weapon seeding. Grid cards are addressed by their
 * position in DEF.SoulWeaponList, and two tests reach the game server through Post.
 */
using System;
using System.Net.Http;
using System.Text;
using UnityEngine;
using Xunit;

// Soul weapons and the dungeons and PvP.
public class SoulDungeonTests
{
	/// <summary>
	/// The paths nest: MODE, H and L sit under the dungeon popup D, and GRID is appended to a popup
	/// path to reach its card grid, e.g. L + GRID for the soul list.
	/// </summary>
	const string D = "UI Root/screen_game/page_field/pop_select_dungeon";
	const string MODE = D + "/pop_select_dungeon_mode";
	const string H = D + "/pop_hero_soulweapon";
	const string L = H + "/pop_soul_list";
	const string GRID = "/pop/list/Scroll View/Grid";
	const string PVP = D + "/pop_select_dungeon_pvp";
	/// <summary>
	/// Alerts are checked by comparing this label with the alert's key, such as
	/// alert/alert_less_cash.
	/// </summary>
	const string ALERT = "UI Root/Camera/pop/pop/text";
	/// <summary>
	/// ToField gives the player this ranking ID, and it is reused in the server posts, so uploads
	/// and rankings tie back to this player.
	/// </summary>
	const string ID = "a8knight";

	/// <summary>
	/// True only when the object and every parent are active.
	/// </summary>
	static bool Shown(string nPath) { return GameObject.Find(nPath).activeInHierarchy; }
	/// <summary>
	/// Skips the grid's first child: nIndex 0 returns child 1, and nIndex 2 returns child 3.
	/// </summary>
	static GameObject Item(string nGrid, int nIndex) { return GameObject.Find(nGrid).transform.GetChild(nIndex + 1).gameObject; }
	/// <summary>
	/// Null when no sword is focused, as the unlock test shows after OnClick_Off.
	/// </summary>
	static struct_soulmode_weapon Sword { get { return DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SWORD); } }

	// A touch on the nIndex-th card of a list.
	static void Tap(string nGrid, int nIndex, string nMethod, string nRow = "icon(Clone)")
	{
		// Builds e.g. "tap <grid>/icon(Clone)[0] OnClick", addressing the nIndex-th clone row.
		// nRow changes for lists of other prefabs, like icon_stone(Clone) on the necklace page.
		Assert.Equal("", Play.Do("tap " + nGrid + "/" + nRow + "[" + nIndex + "] " + nMethod));
	}

	static string Post(string nForm)
	{
		// Sends the url-encoded form to the server's sc_gate_ver2 page and blocks on .Result for
		// the body text. Each caller names its request in the form's page field.
		using (HttpClient tClient = new HttpClient())
			return tClient.PostAsync(Play.Server.Url + "sc_gate_ver2", new StringContent(nForm, Encoding.UTF8, "application/x-www-form-urlencoded")).Result.Content.ReadAsStringAsync().Result;
	}

	static void Add(DEF.SoulWeapon nSort, int nWeapon, int nGrade, int nPlus, int nLevel, bool nFocus = false)
	{
		// The weapon, grade and level go into the first, second and fourth slots, with zeros
		// elsewhere; plus is applied afterwards through PlusUP.
		struct_soulmode_weapon tWeapon = new struct_soulmode_weapon(nWeapon, nGrade, 0, nLevel, 0);
		tWeapon.PlusUP(nPlus);
		if (nFocus) tWeapon.FocusOn();
		DEF.SoulWeaponListAdd(nSort, tWeapon);
		// Reset after every add, so seeded state starts with gDungeonSoulFocus at 0 however many
		// weapons were added.
		DEF.gDungeonSoulFocus = 0;
	}

	// A player past the event steps with a ranking ID, on the field.
	static void ToField(Action nSetup)
	{
		// The defaults are set before nSetup runs, so a setup can override them: the unlock test
		// passes gBestSword = 33, replacing 40.
		Play.ToField(() => { DEF.gRankingID = ID; DEF.gEventIndex = 10; DEF.gBestSword = 40; nSetup(); });
	}

	static void ToSoulList(Action nSetup)
	{
		ToField(nSetup);
		// Opens the dungeon popup, enters soul-dungeon mode and taps the sword slot, leaving the
		// soul list L open.
		Play.Do("tap " + D + " Open", "tap " + MODE + " OnClick_GoSoulDungeon", "tap " + H + "/page1/icon_back_sword OnClick_Icon");
	}

	[Fact]
	public void SoulEquipmentUnlocksAtSword34IsEquippedAndItsStatsAreUploaded()
	{
		// At 33 soul mode must not show the hero page; at 34 it shows, still locked.
		ToField(() => DEF.gBestSword = 33);
		Play.Do("tap " + D + " Open", "tap " + MODE + " OnClick_GoSoulDungeon");
		Assert.False(Shown(H));
		DEF.gBestSword = 34;
		Play.Do("tap " + D + " Open", "tap " + MODE + " OnClick_GoSoulDungeon");
		Assert.True(Shown(H + "/page1/lock"));
		// Unlocking equips a sword without any Add, shown by the 125 read below and by Sword
		// becoming null once it is taken off.
		Play.Do("tap " + H + " OnClick_Open");
		Assert.False(Shown(H + "/page1/lock"));
		Assert.Equal("125", Play.Label(H + "/page1/info/title1/value"));

		Play.Do("tap " + H + "/page1/icon_back_sword OnClick_Icon", "tap " + L + " OnClick_Off", "tap " + H + " Close_pop_soul_list");
		Assert.Null(Sword);
		Assert.Equal("5", Play.Label(H + "/page1/info/title1/value"));
		Play.Do("tap " + H + "/page1/icon_back_sword OnClick_Icon");
		// Card 0 is the sword just taken off; setting it again brings the value back to 125.
		Tap(L + GRID, 0, "OnClick");
		Play.Do("tap " + L + " OnClick_Set", "tap " + H + " Close_pop_soul_list", "tap " + D + " OnClick_Close");
		Assert.Equal("125", Play.Label(H + "/page1/info/title1/value"));
		// The server already holds these stats when the get runs. The five numbers in the reply
		// follow the order of the data_ATT, data_CRT, data_DEF, data_HP and data_CRTRate fields
		// the PvP test posts.
		Assert.Contains("@125@10@5@16000@10@", Post("page=sc_soulweaponInfo_get_ver5&rankid=" + ID));
		// Armour adds its DEF to the defence and its HP to the HP.
		Add(DEF.SoulWeapon.ARMOR, 3, 0, 0, 0, true);
		// Against the 5 DEF and 16000 HP uploaded above, armour 3 at grade 0 brings defence to 25
		// and HP to 24000, that is +20 and +8000.
		Play.Do("tap " + D + " Open", "tap " + MODE + " OnClick_GoSoulDungeon");
		Assert.Equal("25", Play.Label(H + "/page1/info/title3/value"));
		Assert.Equal("24000", Play.Label(H + "/page1/info/title4/value"));

		// After a restart and a 12 second wait the sword is still weapon 0 at focus index 0, so
		// the equipment survives the restart.
		Play.Restart();
		Play.Do("wait 12");
		Assert.Equal(0, Sword.Weapon);
		Assert.Equal(0, DEF.gSoulFocusSword);
	}

	[Fact]
	public void TheSoulShopDrawsTenSwordsOrStonesForGemsAndRefusesWhenShort()
	{
		string S = H + "/pop_soul_shop";
		// One focused sword, and exactly the 3000 gems one small draw takes; 2999 Soul is too
		// little for the big draw tried below.
		ToField(() => { Add(DEF.SoulWeapon.SWORD, 0, 0, 0, 0, true); DEF.Cash = 3000; DEF.Soul = 2999; });
		Play.Do("tap " + D + " Open", "tap " + MODE + " OnClick_GoSoulDungeon", "tap " + H + " OnClick_Shop");
		Assert.True(Shown(S + "/pop/package_cash") && !Shown(S + "/pop_shop_confirm"));
		Play.Do("tap " + S + " OnClick_First_Gatcha_Sword_Small", "tap " + S + " OnClick_Confirm", "wait 3");
		// One seeded sword plus ten drawn gives 11, and gSoulCashGatcha counts the paid draw.
		Assert.Equal(11, DEF.SoulWeaponList(DEF.SoulWeapon.SWORD).Count);
		Assert.True(DEF.Cash == 0 && DEF.gSoulCashGatcha == 1);
		// Retry costs gems again, so with Cash at 0 it is refused and the list stays at 11.
		Play.Do("tap " + S + "/pop_soul_gatcha_weapon OnClick_Retry");
		Assert.Equal("alert/alert_less_cash", Play.Label(ALERT));
		Assert.Equal(11, DEF.SoulWeaponList(DEF.SoulWeapon.SWORD).Count);

		Play.Do("tap " + S + " OnClick_First_Gatcha_Sword_Big", "tap " + S + " OnClick_Confirm");
		Assert.Equal("alert/alert_less_soul", Play.Label(ALERT));
		DEF.Cash = 1000;
		// 1000 gems buy between 30 and 100 enhancement stones, the range the assert allows. The
		// second buy, at Cash 0, is refused.
		Play.Do("tap " + S + " OnClick_First_Gatcha_Plus", "tap " + S + " OnClick_Confirm");
		Assert.True(DEF.Cash == 0 && DEF.gSoulItemPlus >= 30 && DEF.gSoulItemPlus <= 100 && DEF.gSoulStoneGatcha == 1);
		Play.Do("tap " + S + " OnClick_First_Gatcha_Plus", "tap " + S + " OnClick_Confirm");
		Assert.Equal("alert/alert_less_cash", Play.Label(ALERT));

		// A soul box whose time is up gives its blessed stones when tapped (box 1: 20).
		DEF.gSoulBox[0] = 1; DEF.gSoulBoxOpenIndex = 0; DEF.gSoulBoxTime = -1;
		// Box index 0 is reached through treasure_1. Opening it empties gSoulBox[0] and shows the
		// result popup.
		Play.Do("tap " + S + "/pop/treasure_1 OnClick");
		Assert.True(DEF.gSoulBox[0] == 0 && DEF.gSoulItemPlusBless == 20 && Shown(S + "/pop_soul_box_result"));
	}

	[Fact]
	public void FusingCardsRaisesTheLevelAndDeletesThem()
	{
		string U = L + "/pop_soul_levelup";
		// Weapon 0 is focused and is the target, and the two weapon-6 cards are the fusion
		// material.
		ToSoulList(() => { Add(DEF.SoulWeapon.SWORD, 0, 0, 0, 0, true); Add(DEF.SoulWeapon.SWORD, 6, 0, 0, 0); Add(DEF.SoulWeapon.SWORD, 6, 0, 0, 0); });
		Play.Do("tap " + L + " OnClick_OpenLevelUP");
		// Each card is tapped twice, yet the count below reads 2 / 30.
		Tap(U + GRID, 0, "OnClick_Select");
		Tap(U + GRID, 0, "OnClick_Select");
		Tap(U + GRID, 1, "OnClick_Select");
		Tap(U + GRID, 1, "OnClick_Select");
		Assert.Equal("2 / 30", Play.Label(U + "/pop/info/count"));
		Assert.Equal("40", Play.Label(U + "/pop/info/button_up/base"));
		// Undo drops one card, so only one is fused: the sword reaches level 2 with 2 exp, and the
		// list falls from 3 swords to 2.
		Play.Do("tap " + U + " OnClick_UndoCard", "tap " + U + " OnClick_LevelUP", "tap " + U + " OnClick_LevelUP");
		Assert.True(Sword.Level == 2 && Sword.Exp == 2);
		Play.Do("tap " + U + " Close", "tap " + L + " OnClick_Close");
		Assert.Equal(2, DEF.SoulWeaponList(DEF.SoulWeapon.SWORD).Count);
		// Experience past the grade's top level (10) stops there, with none left over.
		ToSoulList(() => { Add(DEF.SoulWeapon.SWORD, 0, 0, 0, 9, true); Add(DEF.SoulWeapon.SWORD, 6, 0, 0, 0); });
		Play.Do("tap " + L + " OnClick_OpenLevelUP");
		Tap(U + GRID, 0, "OnClick_Select");
		Tap(U + GRID, 0, "OnClick_Select");
		Play.Do("tap " + U + " OnClick_LevelUP", "tap " + U + " OnClick_LevelUP");
		Assert.True(Sword.Level == 10 && Sword.Exp == 0);
	}

	[Fact]
	public void GradeUpNeedsAMaxedCardAMaterialAndTheGems()
	{
		string G = L + "/pop_soul_gradeup";
		// The focused sword and the weapon-6 card are maxed at plus 10, level 10; the third is
		// plus 3, level 2. Cash 299 is one short of the 300 the upgrade spends below.
		ToSoulList(() => { Add(DEF.SoulWeapon.SWORD, 0, 0, 10, 10, true); Add(DEF.SoulWeapon.SWORD, 6, 0, 10, 10); Add(DEF.SoulWeapon.SWORD, 0, 0, 3, 2); DEF.Cash = 299; });
		// The indices come from the list itself, so the taps hit the intended card in whatever
		// order seeding leaves; this relies on the grid showing cards in list order.
		int tWeak = DEF.SoulWeaponList(DEF.SoulWeapon.SWORD).FindIndex(w => w.Plus == 3);
		Tap(L + GRID, DEF.SoulWeaponList(DEF.SoulWeapon.SWORD).FindIndex(w => w.Weapon == 6), "OnClick");
		Assert.EndsWith("] " + GLOBAL.WORD_SOUL_SET2_NAME_SWORD, Play.Label(L + "/pop/info/icon/name"));
		Tap(L + GRID, tWeak, "OnClick");
		Play.Do("tap " + L + " OnClick_OpenGradeUP");
		// Plus 3 is too low for grade-up, so opening it from the weak card gives the lessplus
		// alert.
		Assert.Equal("alert/alert_gradeup_lessplus", Play.Label(ALERT));
		// gSoulFocusSword holds the focused card's list index, used here as a grid index.
		Tap(L + GRID, DEF.gSoulFocusSword, "OnClick");
		Play.Do("tap " + L + " OnClick_OpenGradeUP");
		Assert.True(Shown(G + "/pop/info/tip2") && !Shown(G + "/pop/info/tip1"));
		Tap(G + GRID, 0, "OnClick_Select");
		Tap(G + GRID, 0, "OnClick_Select");
		Assert.True(Shown(G + "/pop/icon_used") && Shown(G + "/pop/info/tip3"));
		// With 299 gems the grade stays 0.
		Play.Do("tap " + G + " OnClick_UP");
		Assert.Equal(0, Sword.Grade);
		DEF.Cash = 300;
		Play.Do("tap " + G + " OnClick_UP");
		Assert.True(Sword.Grade == 1 && Sword.Plus == 0 && Sword.Level == 0 && DEF.Cash == 0);
		// The material stays in the list, marked IsDelete, rather than being removed.
		Assert.True(DEF.SoulWeaponList(DEF.SoulWeapon.SWORD).Find(w => w.Weapon == 6).IsDelete);
	}

	[Fact]
	public void EnhancingSpendsStonesAndStonesAreBoughtWithGems()
	{
		string P = L + "/pop_soul_plus";
		ToSoulList(() => { Add(DEF.SoulWeapon.SWORD, 0, 0, 0, 0, true); DEF.gSoulItemPlus = 5; DEF.Cash = 2500; });
		// 5 stones are too few for one attempt, which the loop below shows costs 10.
		Play.Do("tap " + L + " OnClick_OpenPlusUP", "tap " + P + " OnClick_Plus", "wait 2");
		Assert.True(DEF.gSoulItemPlus == 5 && Sword.Plus == 0);
		// 100 stones for 2000 gems: the stones go 5 to 105 and the gems 2500 to 500.
		Play.Do("tap " + P + " OnClick_BuyPlus", "tap " + P + "/pop_buy_plusstone OnClick_Buy");
		Assert.True(DEF.gSoulItemPlus == 105 && DEF.Cash == 500);
		// Enhancing can fail, so attempts repeat up to 10 times. Every try costs 10 stones, e.g.
		// success on the third leaves 105 - 30 = 75.
		int tTries = 0;
		while (Sword.Plus == 0 && tTries < 10)
		{
			Play.Do("tap " + P + " OnClick_Plus", "wait 4");
			tTries++;
		}
		Assert.True(Sword.Plus == 1 && DEF.gSoulItemPlus == 105 - 10 * tTries);
		Assert.Equal("1", Play.Label(P + "/pop/icon/plus"));
		// The 500 gems left are refused for blessed stones, and none are added.
		Play.Do("tap " + P + " OnClick_BuyPlusBless", "tap " + P + "/pop_buy_plusstone OnClick_Buy");
		Assert.Equal("alert/alert_less_cash", Play.Label(ALERT));
		Assert.Equal(0, DEF.gSoulItemPlusBless);
	}

	[Fact]
	public void TwoSoulStonesMergeIntoOneOfTheNextGradeOnTheNecklace()
	{
		string ST = "UI Root/screen_game/page_hero/pop_soul_stone";
		// Three ATK stones of levels 0, 1 and 4, with Cash 499, one short of the 500 the merge
		// spends.
		Play.ToField(() => { DEF.gEventIndex = 10; DEF.Cash = 499; foreach (int l in new[] { 0, 1, 4 }) DEF.GetSoulStoneList(DEF.SoulStone.ATT).Add(new struct_soulstone(l)); });
		Play.Do("tap UI Root/screen_game/page_field OnClick_GoHero", "tap UI Root/screen_game/page_hero OnClick_Tap_SoulNecklace");
		// Item skips the list's first child, so index 0 is the first stone row, which shows 26%
		// for these stones.
		Assert.Equal("Increases the ATK by 26%", Item(ST + "/Scroll View/show_list", 0).transform.Find("text").GetComponent<UILabel>().text);
		Tap(ST + "/Scroll View/show_list", 0, "OnClick_OpenUpgradePOP", "icon_stone(Clone)");
		Play.Do("tap " + ST + "/pop_stone_upgrade OnClick_Upgrade");
		Assert.Equal("alert/alert_less_cash", Play.Label(ALERT));
		DEF.Cash = 500;
		Play.Do("tap " + ST + "/pop_stone_upgrade OnClick_Upgrade", "tap " + ST + "/pop_stone_upgrade OnClick_Close");
		// The merge leaves 2 of the 3 stones and raises the ATK total from 26 to 40.
		Assert.True(DEF.GetSoulStoneListCount(DEF.SoulStone.ATT) == 2 && DEF.getStoneValue(DEF.SoulStone.ATT) == 40 && DEF.Cash == 0);
		Assert.Equal("Increases the ATK by 40%", Item(ST + "/Scroll View/show_list", 0).transform.Find("text").GetComponent<UILabel>().text);
	}

	[Fact]
	public void ATicketIsUsedOnceAndRefillsOnItsTimerAndTicketsAreBought()
	{
		// Cash 499 is one short of the 500 that ten tickets cost below.
		ToField(() => DEF.Cash = 499);
		// Go_Dungeon1 is tapped twice, but the count below drops only from 5 to 4.
		Play.Do("tap " + D + " Open", "tap " + MODE + " OnClick_GoDungeon", "tap " + D + " OnClick_Go_Dungeon1", "tap " + D + " OnClick_Go_Dungeon1", "wait 4");
		Assert.True(Shown(D + "/dungeon_1"));
		Play.Do("tap " + D + "/dungeon_1 OnClick_Out", "wait 2");
		Assert.Equal(4, DEF.DungeonTicket);
		Assert.Equal("4 / 5", Play.Label(D + "/pop_dungeon/ticket"));
		// Moving the refill timer back lets the next update restore the ticket, and at 5 of 5 the
		// timer label reads MAX.
		DEF.gDungeonTime -= 600000;
		Play.Do("wait 1.1");
		Assert.Equal("5 / 5", Play.Label(D + "/pop_dungeon/ticket"));
		Assert.Equal("MAX", Play.Label(D + "/pop_dungeon/ticket/time"));

		Play.Do("tap " + D + "/pop_buy_ticket Open", "tap " + D + "/pop_buy_ticket OnClick_Buy_10");
		Assert.Equal("alert/alert_less_cash", Play.Label(ALERT));
		DEF.Cash = 500;
		Play.Do("tap " + D + "/pop_buy_ticket OnClick_Buy_10");
		Assert.True(DEF.DungeonTicket == 15 && DEF.Cash == 0);
	}

	[Fact]
	public void TheTimeDungeonPaysSoulForAKillAndKeepsTheDamageWhenTimeRunsOut()
	{
		// HP 100 lets the run clear within the 3 second wait, with a reward of 2.
		ToField(() => DEF.gDungeon1HP = 100);
		Play.Do("tap " + D + " Open", "tap " + MODE + " OnClick_GoDungeon", "tap " + D + " OnClick_Go_Dungeon1", "wait 3");
		Assert.Equal("2", Play.Label(D + "/dungeon_1/clear/reward"));
		Play.Do("tap " + D + "/dungeon_1 OnClick_Out", "wait 2");
		Assert.Equal("2", Play.Label(D + "/pop_dungeon/list_1/focus/button_reward/reward"));
		Play.Do("tap " + D + " OnClick_OpenReward1", "tap " + D + " OnClick_GetReward", "wait 1");
		// Collecting raises gDungeon1LV to 1 and resets HP to its max. The label shows the level
		// plus one, LV.2.
		Assert.True(DEF.Soul == 2 && DEF.gDungeon1LV == 1 && DEF.gDungeon1HP == DEF_Balancing_Monster.getDungeon1_MaxHP);
		Assert.Equal("LV.2", Play.Label(D + "/pop_dungeon/list_1/level"));

		// With no free ticket, entry goes through pop_confirm for 50 gems, and 49 is refused.
		DEF.gDungeonFreeTicket = 0;
		DEF.Cash = 49;
		Play.Do("tap " + D + " OnClick_Go_Dungeon1", "tap " + D + "/pop_confirm OnClick_Buy");
		Assert.Equal("alert/alert_less_cash", Play.Label(ALERT));
		DEF.Cash = 50;
		Play.Do("tap " + D + " OnClick_Go_Dungeon1", "tap " + D + "/pop_confirm OnClick_Buy", "wait 40");
		// After 40 s the run ends on timeover with no reward, and the damage dealt stays on
		// gDungeon1HP.
		Assert.True(Shown(D + "/dungeon_1/timeover") && DEF.Cash == 0 && DEF.gTimeDungeonReward == 0);
		Assert.True(DEF.gDungeon1HP > 0 && DEF.gDungeon1HP < DEF_Balancing_Monster.getDungeon1_MaxHP);
	}

	[Fact]
	public void TheTimeDungeonIsClearedAtLevel150AndTheLobbyMovesOnToTheInfinityDungeon()
	{
		// At level 150 dungeon 1 shows as cleared, and the focus moves to the infinity dungeon's
		// row.
		ToField(() => DEF.gDungeon1LV = 150);
		Play.Do("tap " + D + " Open", "tap " + MODE + " OnClick_GoDungeon", "tap " + D + " OnClick_Select_Dungeon1", "tap " + D + " OnClick_Go_Dungeon1", "wait 1");
		Assert.True(Shown(D + "/pop_dungeon/list_1/clear") && Shown(D + "/pop_dungeon/list_2/focus") && !Shown(D + "/pop_dungeon/list_1/focus"));
		// Tapping Go on the cleared dungeon spends no ticket.
		Assert.Equal(5, DEF.DungeonTicket);
	}

	[Fact]
	public void TheInfinityDungeonReadiesItsRewardAtTheMeterAndAutoReentersOnATicket()
	{
		// gDungeon2Meter starts at 9, one below the 10 at which the reward of 5 is readied.
		ToField(() => { DEF.gHeroMonsterKillCount = 1500; DEF.gWeaponPlus[0] = 300; DEF.gDungeon2Meter = 9; });
		Play.Do("tap " + D + " Open", "tap " + MODE + " OnClick_GoDungeon", "tap " + D + " OnClick_Select_Dungeon2", "tap " + D + " OnClick_AutoDungeon2");
		// Auto is refused until gManagerLevel is set to 1.
		Assert.Equal("alert/alert_need_manager", Play.Label(ALERT));
		DEF.gManagerLevel = 1;
		Play.Do("tap " + D + " OnClick_AutoDungeon2", "tap " + D + " OnClick_Go_Dungeon2", "wait 5");
		Assert.True(DEF.gDungeon2Meter >= 10 && DEF.gDungeon2Reward == 5);
		Play.Do("wait 75");
		// Two tickets are gone by now: the entry and an automatic re-entry.
		Assert.Equal(3, DEF.DungeonTicket);
		Play.Do("tap " + D + "/dungeon_2 OnClick_Out", "wait 2", "tap " + D + " OnClick_OpenReward2", "tap " + D + " OnClick_GetReward");
		Assert.True(DEF.Soul == 5 && DEF.gDungeon2LV == 1);
	}

	[Fact]
	public void TheBossDungeonIsLimitedPerDayRefreshesAndAutoReentersOnATicket()
	{
		// gDungeon3Count at 10 puts the refresh button on the boss entry.
		ToField(() => { DEF.SetVillageBuildingLevel(0, 1); DEF.gManagerLevel = 1; DEF.gWeaponPlus[0] = 300; DEF.gDungeon3Count = 10; });
		Play.Do("tap " + D + " Open", "tap " + MODE + " OnClick_GoDungeon", "tap " + D + " OnClick_Select_Dungeon3", "wait 0.1");
		Assert.True(Shown(D + "/pop_dungeon/list_3/focus/button_refresh"));
		// With the count at 10, Go refreshes: the count drops to 0, the timer starts and no ticket
		// is spent.
		Play.Do("tap " + D + " OnClick_Go_Dungeon3", "wait 1");
		Assert.True(DEF.gDungeon3Count == 0 && DEF.gDungeon3Time > 0 && DEF.DungeonTicket == 5);
		Play.Do("tap " + D + " OnClick_AutoDungeonBoss", "tap " + D + " OnClick_Go_Dungeon3", "wait 3");
		Assert.True(DEF.gDungeon3Count == 1 && DEF.DungeonTicket == 4);
		// Coin is read before the 34 s wait so the automatic run's payout can be compared.
		ScottGarland.BigInteger tCoin = DEF.Coin;
		Play.Do("wait 34");
		Assert.True(DEF.gDungeon3Count == 2 && DEF.DungeonTicket == 3 && DEF.Coin > tCoin);
		Play.Do("tap " + D + " OnClick_AutoDungeonBoss", "tap " + D + "/dungeon_3 OnClick_Out", "wait 2");
		// At the limit, Go neither spends a ticket nor opens dungeon_3.
		DEF.gDungeon3Count = DEF_Balancing_Monster.getDungeon3_Max;
		Play.Do("tap " + D + " OnClick_Go_Dungeon3", "wait 2");
		Assert.True(DEF.DungeonTicket == 3 && !Shown(D + "/dungeon_3"));
	}

	[Fact]
	public void TheSoulDungeonFillsTheGaugeAndItsBoxGivesTheStoneUnlessThatNecklaceIsFull()
	{
		ToField(() =>
		{
			// Grade-5 sword and armour, a gauge one short of the 10 the run fills, 3 base items
			// and ten ATT stones. The necklace's ten stones make the first box claim fail.
			Add(DEF.SoulWeapon.SWORD, 0, 5, 10, 40, true);
			Add(DEF.SoulWeapon.ARMOR, 3, 5, 10, 40, true);
			DEF.gDungeonSoulGage[0] = 9;
			DEF.gSoulItemBase = 3;
			for (int i = 0; i < 10; i++) DEF.GetSoulStoneList(DEF.SoulStone.ATT).Add(new struct_soulstone(0));
		});
		Play.Do("tap " + D + " Open", "tap " + MODE + " OnClick_GoSoulDungeon", "tap " + D + " OnClick_Go_SoulDungeon", "wait 7");
		Assert.True(Shown(D + "/dungeon_4/pop_dungeon4_result"));
		Assert.Equal("10 / 10", Play.Label(D + "/dungeon_4/count"));
		Play.Do("tap " + D + "/dungeon_4 OnClick_Finish", "wait 3");
		Assert.True(DEF.DungeonTicket == 4 && Shown(D + "/pop_dungeon/list_4/focus/button_reward"));
		Play.Do("tap " + D + " OnClick_GetSoulBox");
		Assert.Equal("alert/alert_over_stone", Play.Label(ALERT));
		// Freeing one slot lets the box add its stone, bringing the count back to 10.
		DEF.GetSoulStoneList(DEF.SoulStone.ATT).RemoveAt(0);
		Play.Do("tap " + D + " OnClick_GetSoulBox");
		Assert.True(DEF.GetSoulStoneListCount(DEF.SoulStone.ATT) == 10 && DEF.gDungeonSoulGage[0] == 0 && DEF.gDungeonSoulBestRecord == 1);
		Assert.True(Shown(D + "/pop_soulbox_result"));

		// Entry paid with base items is refused with the soul-base alert.
		Play.Do("tap " + D + " OnClick_CloseSoulBox", "tap " + D + " OnClick_Go_SoulDungeon_Bybase", "tap " + D + "/pop_confirm OnClick_Buy");
		Assert.Equal("alert/alert_less_soulbase", Play.Label(ALERT));
	}

	[Fact]
	public void PvpFightsTheSoulHeroAnotherPlayerUploadedAndPaysBaseItemsForTheWin()
	{
		// The rival uploads HP 16001, one more than this player's 16000, so the debug label below
		// proves the fight used the rival's upload.
		const string RIVAL = "a8rival";
		ToField(() => { Add(DEF.SoulWeapon.SWORD, 0, 5, 10, 40, true); Add(DEF.SoulWeapon.ARMOR, 3, 5, 10, 40, true); });
		Post("page=sc_soulweaponInfo_ver3&rankid=" + RIVAL + "&no1_sword=6%230%230%230&no2_shield=-&no3_helmet=-&no4_armor=-&no5_wing=-&no6_=-&item=-"
			+ "&data_ATT=125&data_CRT=10&data_DEF=5&data_HP=16001&data_CRTRate=10&gatcha_cash=0&gatcha_soul=0&gatcha_stone=0");
		// Both players report a win, so both are ranked when the first match is searched.
		Post("page=sc_soulweapon_refreshRaking_ver3&rankid=" + RIVAL + "&result=WIN");
		Post("page=sc_soulweapon_refreshRaking_ver3&rankid=" + ID + "&result=WIN");
		Play.Do("tap " + D + " Open", "tap " + MODE + " OnClick_GoPVP");
		Assert.True(Shown(PVP + "/pop/pop_pvp_first"));
		Play.Do("tap " + PVP + " OnClick_First", "wait 1");
		Assert.Equal(RIVAL, Play.Label(PVP + "/pop/vs_name"));
		// The paid search is refused for lack of gems, so the fight below goes through the ticket
		// path.
		Play.Do("tap " + PVP + " OnClick_StartSearch");
		Assert.Equal("alert/alert_less_cash", Play.Label(ALERT));

		Play.Do("tap " + PVP + " OnClick_StartPVPConfirm", "tap " + PVP + " OnClick_StartPVPTicket", "wait 6");
		Assert.Equal("ATT : 125\nDEF : 5\nHP : 16001", Play.Label(D + "/dungeon_pvp/debug_vs"));
		// The win spends one PvP ticket.
		Assert.True(Shown(D + "/dungeon_pvp/win") && DEF.gPVPTicket == 4);
		Play.Do("tap " + D + "/dungeon_pvp OnClick_OK", "wait 3");
		Assert.Equal("2", Play.Label(PVP + "/pop/pop_pvp_reward/reward/count"));
		// The point label opens with the colour tag [ffdd00] before the 6P value.
		Assert.StartsWith("[ffdd00]6P", Play.Label(PVP + "/pop/pop_pvp_reward/reward/point"));
		Play.Do("tap " + PVP + "/pop/pop_pvp_reward OnClick_Get");
		// Collecting pays the base items and counts the win in gPVPWin.
		Assert.True(DEF.gSoulItemBase == 2 && DEF.gPVPWin == 1);
	}
}
