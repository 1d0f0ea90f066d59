/*
 * Runs the game headless from a line-based console. Start launches a local game server unless
 * GAME_SERVER is already set, installs LoadScene as the player's level loader and loads the splash
 * scene. LoadScene prepares each scene's objects by path: it looks up components, wires input
 * handlers and sets which panels start shown or hidden. Main then feeds each input line to Do,
 * which resolves paths with Existing and PathEnd, calls methods by reflection, sets input text,
 * advances frames or prints the active tree with Show. gServer is shared between Start and the
 * quit command, which pauses every object and stops the server.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;

// The start: plays the Unity player's part. It starts the splash scene, the main scene when the game
// loads it, the game-server stand-in on loopback unless GAME_SERVER is given, runs the frames and reads
// the player's touches, one a line (see README).
public static class Program
{
	/// <summary>
	/// Set only when Start launched the server itself, so quit stops the server only in that case;
	/// a server named through GAME_SERVER is left alone.
	/// </summary>
	static GameServer.Server gServer;

	// What the main scene holds hidden and the game's code does not hide before it reads or shows it (waits,
	// confirms, results, effects, badges, row templates' flashes).
	static readonly string[] gMainHidden = { "UI Root/screen_game/page_field/tutorial_manager",
		"UI Root/screen_game/page_shop/loading", "UI Root/screen_game/page_shop/loading_offerwall",
		"UI Root/screen_game/page_shop/loading_bonus", "UI Root/screen_game/pop_event/network",
		"UI Root/Camera/pop_force_update", "UI Root/Camera/pop_alert_update", "UI Root/Camera/pop_push_gift",
		"UI Root/Camera/MyCheckTimeCheat/alert", "UI Root/Camera/MyCheckTimeCheat/network", "UI Root/Camera/MyCheckTimeCheat/stop",
		"UI Root/screen_game/page_field/pop_setting/pop/pop_wait", "UI Root/screen_game/page_field/pop_setting/pop/pop_cloud",
		"UI Root/screen_game/page_field/pop_setting/pop/pop_cloud/pop/pop_need_id",
		"UI Root/Camera/pop_game_over/pop/loading", "UI Root/Camera/pop_game_over/pop/retry",
		"UI Root/screen_game/page_field/pop_select_dungeon/pop_dungeon/effect_ticket",
		"UI Root/screen_game/page_field/pop_select_dungeon/pop_dungeon/effect_ticket_back",
		"UI Root/screen_game/page_field/pop_select_dungeon/pop_dungeon/list_1/clear",
		"UI Root/screen_game/page_field/pop_select_dungeon/pop_dungeon/netword_wait",
		"UI Root/screen_game/page_field/pop_select_dungeon/pop_select_dungeon_pvp/pop/pop_pvp_load",
		"UI Root/screen_game/page_field/pop_select_dungeon/pop_hero_soulweapon/page1/lock",
		"UI Root/screen_game/pop_info/pop_info_armor", "UI Root/Camera/pop_ios_recovery/pop_finish",
		"UI Root/screen_game/page_pet/pop_pet_skill/pop/effect",
		"UI Root/screen_game/pop_ranking/pop/rank_myinfo/reward_lock",
		"UI Root/screen_game/page_field/pop_gift/pop/network/close",
		"UI Root/screen_game/page_field/pop_gift/pop/pop_gift_box/network/text",
		"UI Root/screen_game/page_field/pop_gift/pop/pop_gift_box/network/text/close",
		"UI Root/screen_game/page_upgrade/pop_dimention/Scroll View/Grid/item/new",
		"UI Root/screen_game/page_upgrade/pop_nacklace/Scroll View/Grid/scroll_item_have_honor_emblem/icon/effect",
		"UI Root/screen_game/page_upgrade/in_page_upgrade/Scroll View/Grid/item/icon/effect",
		"UI Root/screen_game/page_pet/Scroll View/Grid/item/effect",
		"UI Root/screen_game/page_guard/Scroll View1/Grid/item/effect_count",
		"UI Root/screen_game/page_guard/Scroll View2/Grid/item/effect_count",
		"UI Root/screen_game/page_guard/Scroll View1/Grid/item/button/text",
		"UI Root/Camera/screen_intro/intro/title/effect", "UI Root/Camera/screen_intro/intro/texttouch",
		"UI Root/screen_game/page_hero/scroll_1/Grid/item/effect",
		"UI Root/screen_game/page_hero/scroll_2/Grid/item/effect",
		"UI Root/screen_game/page_hero/scroll_3/Grid/item/effect",
		"UI Root/screen_game/page_hero/scroll_2/Grid/item/focus", "UI Root/screen_game/page_hero/scroll_3/Grid/item/focus",
		"UI Root/screen_game/pop_event", "UI Root/screen_game/page_upgrade/pop_dimention/pop_result",
		"UI Root/screen_game/page_hero/pop_yet", "UI Root/screen_game/pop_bank/pop/button_cash",
		"UI Root/screen_game/pop_bank/pop/button_emble",
		"UI Root/screen_game/page_field/pop_setting/pop/pop_event_gift/pop/bonus",
		"UI Root/screen_game/page_upgrade/pop_dimention/text/title",
		"UI Root/screen_game/page_upgrade/pop_dimention/text/icon",
		"UI Root/screen_game/page_upgrade/pop_dimention/text/level",
		"UI Root/screen_game/page_upgrade/pop_dimention/text/gage", "UI Root/screen_game/pop_event/pop_event_month/after",
		"UI Root/screen_game/page_field/pop_relics/pop/pop_confirm", "UI Root/screen_game/pop_skill/pop/focus/effect",
		"UI Root/screen_game/page_field/pop_select_dungeon/pop_dungeon/list_1/focus/effect",
		"UI Root/screen_game/page_field/pop_select_dungeon/pop_dungeon/list_2/focus/effect",
		"UI Root/screen_game/page_field/pop_select_dungeon/pop_select_dungeon_pvp/pop/close_soul_weapon",
		"UI Root/screen_game/page_field/pop_select_dungeon/pop_select_dungeon_pvp/pop/pop_pvp_search_confirm",
		"UI Root/screen_game/page_field/pop_select_dungeon/pop_hero_soulweapon/pop_soul_list/pop_soul_levelup/pop/max",
		"UI Root/screen_game/page_field/pop_select_dungeon/pop_hero_soulweapon/pop_soul_shop/pop_shop_confirm",
		"UI Root/screen_game/page_field/pop_setting/pop/pop_recovery/m_POPWait",
		"UI Root/screen_game/page_field/pop_select_dungeon/pop_dungeon/list_4",
		"UI Root/screen_game/page_field/field/skillef_back", "UI Root/field/hero_soul_spine",
		"UI Root/field/hero_soul_spine_pvp", "UI Root/screen_game/page_field/field/field_gift/cash",
		"UI Root/screen_game/page_field/field/field_gift/jewel", "UI Root/screen_game/page_field/ui/go_jewel/arrow",
		"UI Root/screen_game/page_field/ui/stage_level/go_mission/show",
		"UI Root/screen_game/page_accesory/new/pop/button_make", "UI Root/screen_game/page_field/ui/go_hero/new_hero",
		"UI Root/screen_game/page_field/ui/go_guard/new_armor", "UI Root/screen_game/page_field/ui/stage_level/alert",
		"UI Root/screen_game/page_field/field/die_effect", "UI Root/screen_game/page_field/ui/stage_level/effect_soul_mode" };
	// The panels the main scene holds shown in popups whose code never plays their motion_pop.
	static readonly string[] gMainShown = { "UI Root/screen_game/page_field/pop_select_dungeon/pop_select_dungeon_mode/pop",
		"UI Root/screen_game/page_field/pop_select_dungeon/pop_hero_soulweapon/pop_soul_shop/pop" };
	/// <summary>
	/// Splash-scene paths hidden after Story is made active, so each story page, the load popup and
	/// the block popup start hidden.
	/// </summary>
	static readonly string[] gSplashHidden = { "UI Root/Camera/screen_grade/pop_block", "UI Root/Camera/Story/pop_event_end",
		"UI Root/Camera/Story/pop_load/error", "UI Root/Camera/Story/story/story_first",
		"UI Root/Camera/Story/pop_load", "UI Root/Camera/Story/story/story0", "UI Root/Camera/Story/story/story1",
		"UI Root/Camera/Story/story/story2", "UI Root/Camera/Story/story/story3", "UI Root/Camera/Story/story/story4",
		"UI Root/Camera/Story/story/story5", "UI Root/Camera/Story/story/story6", "UI Root/Camera/Story/story/story7",
		"UI Root/Camera/Story/story/story8", "UI Root/Camera/Story/story/story9", "UI Root/Camera/Story/text" };

	/// <summary>
	/// Returns 0 both on the quit command and once the player asks to quit.
	/// </summary>
	public static int Main(string[] args)
	{
		Start();
		string tLine;
		// One command per line. The loop ends at end of input or when the game asks to quit, and
		// output is written only when a command printed something.
		while (!Player.QuitRequested && (tLine = Console.ReadLine()) != null)
		{
			string tOut = Do(tLine);
			if (tOut.Length > 0) Console.Write(tOut);
			// Do has already paused every object and stopped the server by this point. Surrounding
			// spaces are ignored, so " quit " also ends the program.
			if (tLine.Trim() == "quit") return 0;
		}
		// With input exhausted, the game keeps running on its own at one frame every 33 ms (about
		// 30 frames a second) until it asks to quit.
		while (!Player.QuitRequested)
		{
			Player.Frame();
			Thread.Sleep(33);
		}
		return 0;
	}

	public static void Start()
	{
		// Null and empty both count as unset. The variable is filled in before any scene loads, so
		// later reads of GAME_SERVER in this process find the local server's Url.
		if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_SERVER")))
		{
			gServer = GameServer.Server.Start();
			Environment.SetEnvironmentVariable("GAME_SERVER", gServer.Url);
		}
		// Installed before the splash load, so a scene the game later asks for, such as "main", is
		// prepared by LoadScene too.
		Player.LevelLoader = LoadScene;
		LoadScene("splash");
	}

	static void LoadScene(string nName)
	{
		// Only "main" gets the main-scene setup; any other name is treated as the splash scene.
		if (nName == "main")
		{
			// The hold buttons that the main scene puts in the row templates (no code makes them).
			GameObject.Find("UI Root/screen_game/page_pet/Scroll View/Grid/item/up_button/touch").GetComponent<pet_up_button>();
			// The jewel row template's gauge sprite starts empty (fillAmount 0). On the
			// neighbouring lines the returned components are not kept; only the lookup is made.
			GameObject.Find("UI Root/screen_game/pop_jewel/Scroll View/Grid/item/button_count/touch/gage").GetComponent<UISprite>().fillAmount = 0;
			GameObject.Find("UI Root/screen_game/pop_jewel/Scroll View/Grid/item/button_count/touch").GetComponent<jewel_up_button>();
			GameObject.Find("UI Root/screen_game/page_upgrade/in_page_upgrade/Scroll View/Grid/item/bt_up/touch").GetComponent<emble_up_button>();
			// The popups that only the scene's buttons open.
			GameObject.Find("UI Root/screen_game/pop_info").GetComponent<pop_info>();
			GameObject.Find("UI Root/screen_game/page_field/pop_relics").GetComponent<pop_relics>();
			GameObject.Find("UI Root/screen_game/page_field/pop_first_alert").GetComponent<pop_first_alert>();
			GameObject.Find("UI Root/screen_game/page_field/pop_clear_reward").GetComponent<pop_clear_reward>();
			GameObject.Find("UI Root/screen_game/page_field/pop_select_dungeon/pop_buy_ticket").GetComponent<pop_buy_ticket>();
			GameObject.Find("UI Root/Camera/pop_ios_recovery").GetComponent<pop_ios_recovery>();
			// The inputs' onChange, wired in the scene: each popup cleans what the player types as it is typed.
			Wire(GameObject.Find("UI Root/screen_game/pop_ranking/pop_ranking_id").GetComponent<pop_ranking_id>(), "pop/Input");
			Wire(GameObject.Find("UI Root/screen_game/page_field/pop_gift/pop/pop_friend_send").GetComponent<pop_friend_send>(), "Input");
			Wire(GameObject.Find("UI Root/screen_game/page_field/pop_setting/pop/pop_recovery").GetComponent<pop_recovery>(), "pop/recovery/Input");
			Wire(GameObject.Find("UI Root/screen_game/page_field/pop_setting/pop/pop_event_gift").GetComponent<pop_event_gift>(), "pop/Input");
			// The motion_pop that is looked up sits on the same object that is activated, so each
			// listed panel is on without its motion ever being played.
			foreach (string tPath in gMainShown) GameObject.Find(tPath).GetComponent<motion_pop>().gameObject.SetActive(true);
			// Each listed object is deactivated itself; Show later skips it and all of its
			// children because it checks activeSelf.
			foreach (string tPath in gMainHidden) GameObject.Find(tPath).SetActive(false);
			// Looked up only after the shown and hidden states above are already set.
			GameObject.Find("UI Root").GetComponent<RootInit>();
		}
		else
		{
			// The splash branch reaches Camera through transform.Find from the root, then looks up
			// the screen_grade component before Story is turned on.
			GameObject.Find("UI Root").transform.Find("Camera").Find("screen_grade").GetComponent<screen_grade>();
			// Story is activated before its listed children are hidden, so Story itself is on
			// while the story pages stay off.
			GameObject.Find("UI Root").transform.Find("Camera").Find("Story").gameObject.SetActive(true);
			foreach (string tPath in gSplashHidden) GameObject.Find(tPath).SetActive(false);
		}
	}

	/// <summary>
	/// Adds one handler per call to the UIInput found at nInput, a path relative to the popup. The
	/// EventDelegate names the popup's method "onChangeInput" by string, so that method runs on the
	/// popup at each change.
	/// </summary>
	static void Wire(MonoBehaviour nPopup, string nInput)
	{
		nPopup.transform.Find(nInput).GetComponent<UIInput>().onChange.Add(new EventDelegate(nPopup, "onChangeInput"));
	}

	// Runs one command line and gives back what it prints.
	public static string Do(string nLine)
	{
		// Words are split on single spaces with empty ones dropped, so runs of spaces count as
		// one; a blank line prints nothing.
		string[] tWords = nLine.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (tWords.Length == 0) return "";
		switch (tWords[0])
		{
		case "tap":
			{
				// The last word is kept out of the path search so at least one word remains for
				// the method name, and the longest existing path wins. In "tap UI Root/a/b click
				// 3", if "UI Root/a/b" exists and "UI Root/a/b click" does not, tEnd is 3,
				// tWords[3] is "click" and "3" is its argument.
				int tEnd = PathEnd(tWords, tWords.Length - 1);
				if (tEnd == 0) return NothingAt(tWords);
				// PathEnd found this path, so Existing does not return null here.
				GameObject tObj = Existing(string.Join(" ", tWords, 1, tEnd - 1)).gameObject;
				int tCalls = 0;
				foreach (Component tComp in tObj.GetComponents<Component>())
				{
					// Public and non-public instance methods are both matched, and every component
					// on the object that has the method is called, not only the first.
					MethodInfo tMethod = tComp.GetType().GetMethod(tWords[tEnd], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					if (tMethod == null) continue;
					ParameterInfo[] tParams = tMethod.GetParameters();
					object[] tArgs = new object[tParams.Length];
					for (int i = 0; i < tParams.Length; i++)
					{
						Type tType = tParams[i].ParameterType;
						// Each parameter takes the next word in order. Enums are read by member
						// name through Enum.Parse; other types go through Convert.ChangeType with
						// the invariant culture, so "1.5" reads as 1.5 whatever the machine's
						// locale.
						tArgs[i] = tType.IsEnum ? Enum.Parse(tType, tWords[tEnd + 1 + i]) : Convert.ChangeType(tWords[tEnd + 1 + i], tType, CultureInfo.InvariantCulture);
					}
					tMethod.Invoke(tComp, tArgs);
					tCalls++;
				}
				// One frame runs after the calls, even when none matched, so their effects appear
				// before the next command.
				Player.Frame();
				// Only a tap that matched no component reports back; a successful tap prints
				// nothing.
				return tCalls == 0 ? "no " + tWords[tEnd] + " there\n" : "";
			}
		case "type":
			{
				// Unlike tap, every word may belong to the path, and whatever follows it is the
				// text, rejoined with single spaces. If the path takes all the words, the input is
				// set to an empty string.
				int tEnd = PathEnd(tWords, tWords.Length);
				if (tEnd == 0) return NothingAt(tWords);
				// The text is assigned with no frame run; the next tap, back or wait lets the game
				// react.
				Existing(string.Join(" ", tWords, 1, tEnd - 1)).GetComponent<UIInput>().value = string.Join(" ", tWords, tEnd, tWords.Length - tEnd);
				return "";
			}
		case "back":
			// The back press is followed by one frame, so its handling takes effect before the
			// next line.
			Player.PressBack();
			Player.Frame();
			return "";
		case "wait":
			// Seconds are parsed with the invariant culture, so "0.5" means half a second.
			Player.Run(float.Parse(tWords[1], CultureInfo.InvariantCulture));
			return "";
		case "show":
			{
				StringBuilder tStr = new StringBuilder();
				if (tWords.Length == 1)
				{
					// With no path, the output covers every root object in turn.
					foreach (GameObject tRoot in Player.Roots) Show(tRoot.transform, 0, tStr);
				}
				else
				{
					string tPath = string.Join(" ", tWords, 1, tWords.Length - 1);
					Transform tAt = Existing(tPath);
					// A path that names nothing prints this line instead of a tree.
					if (tAt == null) return "nothing at " + tPath + "\n";
					Show(tAt, 0, tStr);
				}
				return tStr.ToString();
			}
		case "quit":
			// Every object, children included, gets the pause message before the server stops, so
			// work done on pause happens while the server is still up.
			foreach (GameObject tRoot in Player.Roots) Pause(tRoot.transform);
			if (gServer != null) gServer.Stop();
			return "";
		}
		// Any unknown first word gets this usage line.
		return "commands: tap PATH METHOD [ARGS], type PATH TEXT, back, wait SECONDS, show [PATH], quit\n";
	}

	// The path may hold spaces ("UI Root/..."): it is the longest run of words, up to nLast, that names an
	// object; 0 when none does.
	static int PathEnd(string[] nWords, int nLast)
	{
		// Tries the longest path first. i counts words from index 1, so i = nLast tries words 1 to
		// nLast-1, and each step drops the last word. The loop stops at i = 2, a one-word path,
		// and the first path that exists wins.
		for (int i = nLast; i > 1; i--)
		{
			if (Existing(string.Join(" ", nWords, 1, i - 1)) != null) return i;
		}
		return 0;
	}

	// The path the player meant: its words run to the last one that holds a '/'.
	static string NothingAt(string[] nWords)
	{
		// FindLastIndex gives the index of the last word with a '/', used as the word count from
		// word 1, so the text reaches exactly through that word. With no such word (-1) the count
		// is raised to 1. For "tap UI Root/x/y go" it prints "nothing at UI Root/x/y".
		return "nothing at " + string.Join(" ", nWords, 1, Math.Max(Array.FindLastIndex(nWords, w => w.Contains('/')), 1)) + "\n";
	}

	// A name may end in [N]: the N-th (from 0) of the children that share it, as rows of a list do.
	static Transform Existing(string nPath)
	{
		// The first name must match a root object's name; later names are searched among direct
		// children only.
		string[] tNames = nPath.Split('/');
		Transform tAt = null;
		foreach (GameObject tRoot in Player.Roots)
		{
			if (tRoot.name == tNames[0]) { tAt = tRoot.transform; break; }
		}
		// The walk stops once a name matches no child, and that null is returned.
		for (int i = 1; i < tNames.Length && tAt != null; i++)
		{
			Transform tNext = null;
			string tName = tNames[i];
			int tSkip = 0;
			int tOpen = tName.LastIndexOf('[');
			// A suffix counts only if it ends with ']', the '[' is not the first character and the
			// inside parses as an integer. Otherwise the name is matched as written with tSkip 0,
			// since TryParse leaves 0 when it fails.
			if (tName.EndsWith("]") && tOpen > 0 && int.TryParse(tName.Substring(tOpen + 1, tName.Length - tOpen - 2), out tSkip)) tName = tName.Substring(0, tOpen);
			for (int k = 0; k < tAt.childCount; k++)
			{
				// tSkip drops only on a name match, because && short-circuits, and the
				// post-decrement compares before it drops. For "item[2]" the matches compare 2, 1,
				// then 0, so the third child named item is taken.
				if (tAt.GetChild(k).name == tName && tSkip-- == 0) { tNext = tAt.GetChild(k); break; }
			}
			tAt = tNext;
		}
		return tAt;
	}

	// The phone pauses the app as it leaves the screen (the game saves then).
	static void Pause(Transform nAt)
	{
		// The message goes to the object itself and then, depth first, to each child in turn. No
		// active check is made, so inactive objects get it too.
		nAt.gameObject.SendMessage("OnApplicationPause", true);
		for (int i = 0; i < nAt.childCount; i++) Pause(nAt.GetChild(i));
	}

	static void Show(Transform nAt, int nDepth, StringBuilder nStr)
	{
		// An inactive object hides its whole subtree, even children that are active themselves.
		if (!nAt.gameObject.activeSelf) return;
		nStr.Append(' ', nDepth * 2).Append(nAt.name);
		UILabel tLabel = nAt.gameObject.GetComponents<UILabel>().Length > 0 ? nAt.gameObject.GetComponents<UILabel>()[0] : null;
		// Only the first UILabel's text is shown, and only when it is non-empty. Line breaks print
		// as a backslash followed by n, so each object stays on one line.
		if (tLabel != null && !string.IsNullOrEmpty(tLabel.text)) nStr.Append("  \"").Append(tLabel.text.Replace("\n", "\\n")).Append('"');
		UISprite tSprite = nAt.gameObject.GetComponents<UISprite>().Length > 0 ? nAt.gameObject.GetComponents<UISprite>()[0] : null;
		// Likewise, only the first UISprite's name is added, in square brackets, and only when
		// non-empty.
		if (tSprite != null && !string.IsNullOrEmpty(tSprite.spriteName)) nStr.Append("  [").Append(tSprite.spriteName).Append(']');
		nStr.Append('\n');
		// Children are listed in their order under the parent, two spaces deeper per level.
		for (int i = 0; i < nAt.childCount; i++) Show(nAt.GetChild(i), nDepth + 1, nStr);
	}
}
