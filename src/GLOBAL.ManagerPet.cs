/*
 * Fills the static display-text tables of the partial GLOBAL class (costume boxes, manager wands
 * and pet stones) in Korean or English, and builds cloud-account tips each time they are read. The
 * paired Korean and English setters send parallel name and text arrays to shared helpers, which
 * copy them into the static tables by index, so whichever setter runs last decides the language.
 * Pet stone strings keep an [S] placeholder; get_PET_STONE_NAME and get_PET_STONE_TEXT fill it
 * with a pet name picked by sort code, so Set_PET or Set_PET_EN must run first. Set_Combination
 * rewrites placeholders in EVENT and RELIC_TEXT_INFO in place.
 */
using System;
using UnityEngine;

public partial class GLOBAL
{
	public static void Set_MANAGER_NAME_TEXT()
	{
		string[] boxNames = new string[]
		{
			"[E5C956]마법의 갑옷 보관함",
			"[E5C956]마법의 투구 보관함",
			"[E5C956]마법의 셔츠 보관함",
			"[E5C956]마법의 팬츠 보관함",
			"[E5C956]마법의 양말 보관함",
			"[E5C956]마법의 지팡이 보관함",
			"[E5C956]마법의 날개 보관함"
		};
		string[] boxTexts = new string[]
		{
			"구매한 갑옷을 착용하지 않아도 각 기능이 계속 적용됩니다.",
			"구매한 투구를 착용하지 않아도 각 기능이 계속 적용됩니다.",
			"구매한 셔츠를 착용하지 않아도 각 기능이 계속 적용됩니다.",
			"구매한 팬츠를 착용하지 않아도 각 기능이 계속 적용됩니다.",
			"구매한 양말을 착용하지 않아도 각 기능이 계속 적용됩니다.",
			"구매한 지팡이를 착용하지 않아도 각 기능이 계속 적용됩니다.",
			"구매한 날개을 착용하지 않아도 각 기능이 계속 적용됩니다."
		};
		// Copies seven box entries, so COSTUME_BOX_NAME and COSTUME_BOX_TEXT need at least seven
		// slots.
		SetCostumeBoxes(boxNames, boxTexts);

		string[] weaponNames = new string[]
		{
			"붉은 보석 지팡이",
			"푸른 수정 지팡이",
			"달빛의 지팡이",
			"별빛의 지팡이",
			"안내자의 지팡이",
			"신비한 푸른 수정의 지팡이",
			"신비한 달빛의 지팡이",
			"신비한 별빛의 지팡이",
			"신비한 안내자의 지팡이",
			"달빛요정의 지팡이",
			"태양신의 지팡이",
			"파라오의 지팡이",
			"아폴론의 지팡이",
			"루시퍼의 지팡이",
			"전설교황의 지팡이",
			"천공마력의 지팡이",
			"타락천사의 지팡이"
		};
		// Each entry lines up by position with weaponNames (17 each). The Replace calls read
		// ACCESSORY_NAME at once, so slots 0, 1, 2, 5, 6 and 7 must already hold names when this
		// runs.
		string[] weaponTexts = new string[]
		{
			"모든 5.6성 반지 기능이 20 % 상승합니다.",
			"모든 반지의 기능이 50 % 상승합니다.",
			"5.6성 [%] 기능이 200 % 상승합니다".Replace("[%]", ACCESSORY_NAME[5]),
			"5.6성 [%] 기능이 200 % 상승합니다".Replace("[%]", ACCESSORY_NAME[7]),
			"5.6성 [%] 기능이 200 % 상승합니다".Replace("[%]", ACCESSORY_NAME[6]),
			"모든 반지의 기능이 100 % 상승합니다",
			"6성 [%] 기능이 200 % 상승합니다".Replace("[%]", ACCESSORY_NAME[5]),
			"6성 [%] 기능이 200 % 상승합니다".Replace("[%]", ACCESSORY_NAME[7]),
			"6성 [%] 기능이 200 % 상승합니다".Replace("[%]", ACCESSORY_NAME[6]),
			"모든 [%] 기능이 200% 상승합니다".Replace("[%]", ACCESSORY_NAME[0]),
			"모든 [%] 기능이 200% 상승합니다".Replace("[%]", ACCESSORY_NAME[1]),
			"모든 [%] 기능이 200% 상승합니다".Replace("[%]", ACCESSORY_NAME[2]),
			"3성 이상 [%] 기능이 300% 상승합니다".Replace("[%]", ACCESSORY_NAME[0]),
			"3성 이상 [%] 기능이 300% 상승합니다".Replace("[%]", ACCESSORY_NAME[1]),
			"3성 이상 [%] 기능이 300% 상승합니다".Replace("[%]", ACCESSORY_NAME[2]),
			"5성 이상 [%] 기능이 500% 상승합니다".Replace("[%]", ACCESSORY_NAME[2]),
			"6성 이상 [%] 기능이 1000% 상승합니다".Replace("[%]", ACCESSORY_NAME[2])
		};
		SetManagerWeapons(weaponNames, weaponTexts);
	}

	public static void Set_MANAGER_NAME_TEXT_EN()
	{
		string[] boxNames = new string[]
		{
			"[E5C956]Magical Armor Box",
			"[E5C956]Magical Helmet Box",
			"[E5C956]Magical Shirt Box",
			"[E5C956]Magical Pants Box",
			"[E5C956]Magical Socks Box",
			"[E5C956]Magical Wand Box",
			"[E5C956]Magical Wing Box"
		};
		string[] boxTexts = new string[]
		{
			"Applies the abilities of Armors purchased without wearing.",
			"Applies the abilities of Helmets purchased without wearing.",
			"Applies the abilities of Shirts purchased without wearing.",
			"Applies the abilities of Pants purchased without wearing.",
			"Applies the abilities of Socks purchased without wearing.",
			"Applies the abilities of Wands purchased without wearing.",
			"Applies the abilities of Wings purchased without wearing."
		};
		SetCostumeBoxes(boxNames, boxTexts);

		string[] weaponNames = new string[]
		{
			"Red Jewel Wand",
			"Blue Crystal Wand",
			"Moonlight Wand",
			"Starlight Wand",
			"Master's Wand",
			"Mysterious Blue Crystal Wand",
			"Mysterious Moonlight Wand",
			"Mysterious Starlight Wand",
			"Mysterious Master's Wand",
			"Wand of Moonlight Fairy ",
			"Wand of the Sun",
			"Wand of Pharaoh",
			"Apollo's Wand",
			"Lucifer's Wand",
			"Wand of the Legendary Pope",
			"Heavenly Wand",
			"Wand of the Fallen Angel"
		};
		string[] weaponTexts = new string[]
		{
			"Increases the abilities of all 5★ and 6★ rings by 20%",
			"Increases the abilities of all rings by 50%",
			"Increases the abilities of 5★ and 6★ of [%] by 200%".Replace("[%]", ACCESSORY_NAME[5]),
			"Increases the abilities of 5★ and 6★ of [%] by 200%".Replace("[%]", ACCESSORY_NAME[7]),
			"Increases the abilities of 5★ and 6★ of [%] by 200%".Replace("[%]", ACCESSORY_NAME[6]),
			"Increases the abilities of all rings by 100%",
			"Increases the abilities of 6★ of [%] by 200%".Replace("[%]", ACCESSORY_NAME[5]),
			"Increases the abilities of 6★ of [%] by 200%".Replace("[%]", ACCESSORY_NAME[7]),
			"Increases the abilities of 6★ of [%] by 200%".Replace("[%]", ACCESSORY_NAME[6]),
			"Increases all abilities of [%] by 200%".Replace("[%]", ACCESSORY_NAME[0]),
			"Increases all abilities of [%] by 200%".Replace("[%]", ACCESSORY_NAME[1]),
			"Increases all abilities of [%] by 200%".Replace("[%]", ACCESSORY_NAME[2]),
			"Increases the abilities of over 3★ of [%] by 300%".Replace("[%]", ACCESSORY_NAME[0]),
			"Increases the abilities of over 3★ of [%] by 300%".Replace("[%]", ACCESSORY_NAME[1]),
			"Increases the abilities of over 3★ of [%] by 300%".Replace("[%]", ACCESSORY_NAME[2]),
			"Increases the abilities of over 5★ of [%] by 500%".Replace("[%]", ACCESSORY_NAME[2]),
			"Increases the abilities of over 6★ of [%] by 1000%".Replace("[%]", ACCESSORY_NAME[2])
		};
		SetManagerWeapons(weaponNames, weaponTexts);
	}

	/// <summary>
	/// Loops over names.Length and reads texts with the same index, so texts must be at least as
	/// long as names. Both destination tables must hold names.Length entries, or an
	/// IndexOutOfRangeException is thrown partway through the copy.
	/// </summary>
	private static void SetCostumeBoxes(string[] names, string[] texts)
	{
		for (int i = 0; i < names.Length; i++)
		{
			COSTUME_BOX_NAME[i] = names[i];
			COSTUME_BOX_TEXT[i] = texts[i];
		}
	}

	/// <summary>
	/// Copies names and texts in separate loops, so the two arrays may differ in length. Each
	/// destination must fit its own source, and slots past the source length keep their earlier
	/// values.
	/// </summary>
	private static void SetManagerWeapons(string[] names, string[] texts)
	{
		for (int i = 0; i < names.Length; i++)
		{
			MANAGER_WEAPON_NAME[i] = names[i];
		}
		for (int i = 0; i < texts.Length; i++)
		{
			MANAGER_WEAPON_TEXT[i] = texts[i];
		}
	}

	/// <summary>
	/// The slot order matches PetIndexOfSort, which maps sort 10 to slot 0 and so on up to sort 50
	/// to slot 4.
	/// </summary>
	private static void SetPetNames()
	{
		PET_NAME[0] = PS1_SORT;
		PET_NAME[1] = PS2_SORT;
		PET_NAME[2] = PS3_SORT;
		PET_NAME[3] = PS4_SORT;
		PET_NAME[4] = PS5_SORT;
	}

	public static void Set_PET()
	{
		// Stone strings are stored with [S] left in place; the pet name is substituted only on
		// lookup. Slots 0 to 3 are the valid nIndex values for the getters.
		SetPetNames();
		PET_STONE_NAME[0] = "[노멀] [S] 차원석";
		PET_STONE_TEXT[0] = "차원으로 입장한 [S] 펫의 차원 경험치를 +1 증가시킵니다";
		PET_STONE_NAME[1] = "[고급] [S] 차원석";
		PET_STONE_TEXT[1] = "차원으로 입장한 [S] 펫의 차원 경험치를 +3 증가시킵니다";
		PET_STONE_NAME[2] = "[S] 차원 초월 주문서";
		PET_STONE_TEXT[2] = "차원 레벨이 최대인 [S] 펫을 차원의 펫으로 초월 시킵니다";
		PET_STONE_NAME[3] = "[S] 차원 열쇠";
		PET_STONE_TEXT[3] = "5성 [S] 펫을 차원으로 입장 시킵니다";
	}

	public static void Set_PET_EN()
	{
		SetPetNames();
		PET_STONE_NAME[0] = "[S]-Pet Super Exp Normal Stone";
		PET_STONE_TEXT[0] = "Super's Exp +1 of [S]-Pet ";
		PET_STONE_NAME[1] = "[S]-Pet Super Exp Advanced Stone";
		PET_STONE_TEXT[1] = "Super's Exp +3 of [S]-Pet";
		PET_STONE_NAME[2] = "[S]-Pet's Change Scroll to Super-Pet";
		PET_STONE_TEXT[2] = "Change the highest super level [S]-Pet to Super-Pet";
		PET_STONE_NAME[3] = "[S]-Pet Start Super Key";
		PET_STONE_TEXT[3] = "5★ [S]-Pet ready to start the Super-Pet";
	}

	public static string CLOUD_LOAD_TIP
	{
		get
		{
			// Exact, case-sensitive comparison: any other LANGUAGE value falls through to English.
			// Android gets the Google wording and every other platform gets the Game Center
			// wording. Unlike the tips below, this getter writes those account words inline rather
			// than calling ReplacePlatformId.
			if (RootInit.LANGUAGE == "Korean")
			{
				string korean = "데이터 이동시 사용된 [ID]로 로그인이 되어있어야 합니다.";
				if (Application.platform == RuntimePlatform.Android)
				{
					korean = korean.Replace("[ID]", "구글 계정");
				}
				else
				{
					korean = korean.Replace("[ID]", "게임센터 계정");
				}
				return korean;
			}
			string english = "You must be logged in with the [ID] used to move data.";
			if (Application.platform == RuntimePlatform.Android)
			{
				english = english.Replace("[ID]", "Google Account");
			}
			else
			{
				english = english.Replace("[ID]", "Game Center Account");
			}
			return english;
		}
	}

	public static string CLOUD_SAVE_TIP
	{
		get
		{
			// Recomputed on every read, so a language or platform change takes effect without
			// resetting anything.
			string result = string.Empty;
			if (RootInit.LANGUAGE == "Korean")
			{
				result = "데이터 적용 시 현재 [ID]으로 로그인이 되어있어야 합니다.";
			}
			else
			{
				result = "When applying data, you must be logged in as [ID].";
			}
			return ReplacePlatformId(result);
		}
	}

	public static string CLOUD_NEED_ID_TIP
	{
		get
		{
			string result = string.Empty;
			if (RootInit.LANGUAGE == "Korean")
			{
				result = "데이터 이동을 하기 위해서는 [ID]이 로그인 되어 있어야 합니다";
			}
			else
			{
				result = "To move data, [ID] must be logged in";
			}
			return ReplacePlatformId(result);
		}
	}

	public static string CLOUD_DIFFER_USER
	{
		get
		{
			string result = string.Empty;
			if (RootInit.LANGUAGE == "Korean")
			{
				result = "게임 중 계정이 변경 되었습니다.[ffdd00]\n(처음 다운로드 후 게임에 로그인 하였던 [ID]이 필요합니다)";
			}
			else
			{
				result = "Account changed during game [ffdd00] \n (You need [ID] that you logged into the game after the first download)";
			}
			return ReplacePlatformId(result);
		}
	}

	/// <summary>
	/// Swaps every [ID] occurrence: Android uses ID_GOOGLE and any other runtime platform uses
	/// ID_APPLE.
	/// </summary>
	private static string ReplacePlatformId(string text)
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			return text.Replace("[ID]", ID_GOOGLE);
		}
		return text.Replace("[ID]", ID_APPLE);
	}

	/// <summary>
	/// Turns a pet sort code into a PET_NAME slot, for example 30 gives 2. Codes that are not an
	/// exact multiple of ten from 10 to 50, such as 35 or 0, give -1.
	/// </summary>
	private static int PetIndexOfSort(int nSort)
	{
		switch (nSort)
		{
		case 10:
			return 0;
		case 20:
			return 1;
		case 30:
			return 2;
		case 40:
			return 3;
		case 50:
			return 4;
		default:
			return -1;
		}
	}

	/// <summary>
	/// Example: nSort 20 and nIndex 1 take PET_STONE_NAME[1] and replace [S] with PET_NAME[1]. An
	/// unknown sort code returns an empty string. nIndex is not range-checked, so it must be 0 to
	/// 3.
	/// </summary>
	public static string get_PET_STONE_NAME(int nSort, int nIndex)
	{
		string result = string.Empty;
		int petIndex = PetIndexOfSort(nSort);
		if (petIndex >= 0)
		{
			result = PET_STONE_NAME[nIndex].Replace("[S]", PET_NAME[petIndex]);
		}
		return result;
	}

	/// <summary>
	/// Same lookup as get_PET_STONE_NAME, but applied to the description table.
	/// </summary>
	public static string get_PET_STONE_TEXT(int nSort, int nIndex)
	{
		string result = string.Empty;
		int petIndex = PetIndexOfSort(nSort);
		if (petIndex >= 0)
		{
			result = PET_STONE_TEXT[nIndex].Replace("[S]", PET_NAME[petIndex]);
		}
		return result;
	}

	/// <summary>
	/// Replaces the placeholders in the stored strings themselves. It should run once, after EVENT
	/// and RELIC_TEXT_INFO and their source words are loaded in the current language.
	/// </summary>
	public static void Set_Combination()
	{
		EVENT[0] = EVENT[0].Replace("[%]", VILLAGE_NAME[3]);
		EVENT[4] = EVENT[4].Replace("[%]", GetStringGlobal(GLOBAL.TAG.WORD_DUNGEON_1));
		EVENT[6] = EVENT[6].Replace("[%]", GetStringGlobal(GLOBAL.TAG.WORD_REBIRTH));
		// Fills [%1] with the rebirth word first and then [%2] with the emblem point word.
		RELIC_TEXT_INFO = RELIC_TEXT_INFO.Replace("[%1]", GetStringGlobal(GLOBAL.TAG.WORD_REBIRTH)).Replace("[%2]", GetStringGlobal(GLOBAL.TAG.WORD_EMBLE_POINT));
	}
}
