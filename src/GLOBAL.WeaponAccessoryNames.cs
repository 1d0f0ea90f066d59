/*
 * Fills the static string tables of GLOBAL with display names and description templates for
 * weapons, shields, soul stones, soul necklaces and their pieces, rings, emblems and other soul
 * items. Each table has a Korean setter and an English setter (suffix _EN) that write the same
 * indices, so whichever ran last decides the language. Order matters: soul piece texts copy
 * necklace names, and emblem texts copy necklace texts, at the moment they run, so the weapon name
 * setter for a language should run before the emblem setter. The Get*Name helpers build equipment
 * names by substituting a piece word into a base set name.
 */
using UnityEngine;
using ArabicSupport;
using UnityEngine.UI;
using System;

public partial class GLOBAL
{

	//==================== Set_NAME_WEAPON
	static public void Set_NAME_WEAPON()
	{
		// Indices are written out of numeric order (7 before 4, 6 before 5), but all of 0 through
		// 8 are set, so NAME_SOUL_NECKLACE needs room for at least nine entries or the assignment
		// throws.
		NAME_SOUL_NECKLACE[0] = "힘의 목걸이";
		NAME_SOUL_NECKLACE[1] = "기력의 목걸이";
		NAME_SOUL_NECKLACE[2] = "우정의 목걸이";
		NAME_SOUL_NECKLACE[3] = "탄력의 목걸이";
		NAME_SOUL_NECKLACE[7] = "명예의 목걸이";
		NAME_SOUL_NECKLACE[4] = "재력의 목걸이";
		NAME_SOUL_NECKLACE[6] = "수집가의 목걸이";
		NAME_SOUL_NECKLACE[5] = "탐욕의 목걸이";
		NAME_SOUL_NECKLACE[8] = "기회의 목걸이";

		// The {P} token stays in the stored text; nothing here replaces it. Each entry shares its
		// index with the necklace name of the same index above.
		TEXT_SOUL_NECKLACE[0] = "영웅의 공격력을 {P} 올려줍니다";
		TEXT_SOUL_NECKLACE[1] = "영웅의 크리티컬을 {P} 올려줍니다";
		TEXT_SOUL_NECKLACE[2] = "펫 공격력을 {P} 올려줍니다";
		TEXT_SOUL_NECKLACE[3] = "펫 크리티컬을 {P} 올려줍니다";
		TEXT_SOUL_NECKLACE[7] = "기부 시 명예 획득량을 {P} 올려줍니다";
		TEXT_SOUL_NECKLACE[4] = "상점 수익을 {P} 올려 줍니다";
		TEXT_SOUL_NECKLACE[6] = "몬스터 재료 획득량을 {P} 올려줍니다";
		TEXT_SOUL_NECKLACE[5] = "몬스터 골드 획득량을 {P} 올려줍니다";
		TEXT_SOUL_NECKLACE[8] = "슈퍼 크리티컬을 최대 {P}회 할 수 있습니다";


		// {G} is left in the piece names as a token; nothing in this method fills it in.
		NAME_SOUL_STONE[0] = "{G} 힘의 조각";
		NAME_SOUL_STONE[1] = "{G} 기력의 조각";
		NAME_SOUL_STONE[2] = "{G} 우정의 조각";
		NAME_SOUL_STONE[3] = "{G} 탄력의 조각";
		NAME_SOUL_STONE[7] = "{G} 명예의 조각";
		NAME_SOUL_STONE[4] = "{G} 재력의 조각";
		NAME_SOUL_STONE[6] = "{G} 수집가의 조각";
		NAME_SOUL_STONE[5] = "{G} 탐욕의 조각";
		NAME_SOUL_STONE[8] = "{G} 기회의 조각";

		// Replace runs now and bakes in the necklace name current at this moment, so the necklace
		// names above must already be set. Only [%] is replaced; {C} and {P} remain. For the
		// English set, index 0 becomes "Adds the ATK by {P}% by powering-up {C}Necklace of Power".
		// A later change to NAME_SOUL_NECKLACE does not update these strings.
		TEXT_SOUL_STONE[0] = "{C}[%]를 강화하여 영웅 공격력 {P}% 추가 증가시킵니다".Replace("[%]", NAME_SOUL_NECKLACE[0]);
		TEXT_SOUL_STONE[1] = "{C}[%]를 강화하여 영웅 크리티컬을 {P}% 추가 증가시킵니다".Replace("[%]", NAME_SOUL_NECKLACE[1]);
		TEXT_SOUL_STONE[2] = "{C}[%]를 강화하여 펫 공격력을 {P}% 증가시킵니다".Replace("[%]", NAME_SOUL_NECKLACE[2]);
		TEXT_SOUL_STONE[3] = "{C}[%]를 강화하여 펫 크리티컬을 {P}% 증가시킵니다".Replace("[%]", NAME_SOUL_NECKLACE[3]);
		TEXT_SOUL_STONE[7] = "{C}[%]를 강화하여 명예 획득량을 {P}% 추가 증가시킵니다".Replace("[%]", NAME_SOUL_NECKLACE[7]);
		TEXT_SOUL_STONE[4] = "{C}[%]를 강화하여 상점 수익을 {P}% 추가 증가시킵니다".Replace("[%]", NAME_SOUL_NECKLACE[4]);
		TEXT_SOUL_STONE[6] = "{C}[%]를 강화하여 재료 획득량을 {P}% 증가시킵니다".Replace("[%]", NAME_SOUL_NECKLACE[6]);
		TEXT_SOUL_STONE[5] = "{C}[%]를 강화하여 몬스터 골드 획득량을 {P}% 증가시킵니다".Replace("[%]", NAME_SOUL_NECKLACE[5]);
		TEXT_SOUL_STONE[8] = "{C}[%]를 강화하여 슈퍼크리티컬 횟수를 {P}회 증가시킵니다".Replace("[%]", NAME_SOUL_NECKLACE[8]);



		// Fifteen entries, 0 through 14, so NAME_NECKLACE must hold at least fifteen elements.
		NAME_NECKLACE[0] =	"단단한 정령석";
		NAME_NECKLACE[1] =	"붉은 정령석";
		NAME_NECKLACE[2] =	"푸른 기운의 정령석";
		NAME_NECKLACE[3] =	"숲의 정령석";
		NAME_NECKLACE[4] =	"암흑의 정령석";
		NAME_NECKLACE[5] =	"용기사의 정령석";
		NAME_NECKLACE[6] =	"신비의 정령석";
		NAME_NECKLACE[7] =	"치유의 정령석";
		NAME_NECKLACE[8] =	"영웅의 정령석";
		NAME_NECKLACE[9] =	"전설의 정령석";
		NAME_NECKLACE[10] =	"요정의 정령석";
		NAME_NECKLACE[11] =	"달빛의 정령석";
		NAME_NECKLACE[12] =	"자연의 정령석";
		NAME_NECKLACE[13] =	"혼란의 정령석";
		NAME_NECKLACE[14] =	"미로의 정령석";
		

		// Eleven entries, 0 through 10; NAME_DEFENSE must be at least that long.
		NAME_DEFENSE[0] =	"연습용 방패";
		NAME_DEFENSE[1] =	"수습기사의 방패";
		NAME_DEFENSE[2] =	"기사단의 방패";
		NAME_DEFENSE[3] =	"검투사의 방패";
		NAME_DEFENSE[4] =	"푸른 기운의 방패";
		NAME_DEFENSE[5] =	"용기사의 방패";
		NAME_DEFENSE[6] =	"기사단장의 방패";
		NAME_DEFENSE[7] =	"찬란한 빛의 방패";
		NAME_DEFENSE[8] =	"축복의 방패";
		NAME_DEFENSE[9] = "악마의 방패";
		NAME_DEFENSE[10] = "신의 방패";
		


		// Ninety-five entries, 0 through 94, written in index order; NAME_SWORD must hold at least
		// 95 elements. An index above 94 is not written by this method, so it keeps whatever value
		// it had before.
		NAME_SWORD[0] = "몽둥이";
		NAME_SWORD[1] = "연습용 검";
		NAME_SWORD[2] = "단검";
		NAME_SWORD[3] = "장검";
		NAME_SWORD[4] = "삼단검";
		NAME_SWORD[5] = "대검";
		NAME_SWORD[6] = "기사의 장검";
		NAME_SWORD[7] = "기사의 삼단검";
		NAME_SWORD[8] = "기사의 대검";
		NAME_SWORD[9] = "영웅의 삼단검";
		NAME_SWORD[10] = "영웅의 대검";
		NAME_SWORD[11] = "기사단의 검";
		NAME_SWORD[12] = "붉은 기사의 검";
		NAME_SWORD[13] = "전사의 창";
		NAME_SWORD[14] = "지배자의 검";
		NAME_SWORD[15] = "피의 대검";
		NAME_SWORD[16] = "악마의 검";
		NAME_SWORD[17] = "지옥의 몽둥이";
		NAME_SWORD[18] = "영웅의 푸른 검";
		NAME_SWORD[19] = "거인의 망치";
		NAME_SWORD[20] = "분노의 망치";
		NAME_SWORD[21] = "마왕의 도끼";
		NAME_SWORD[22] = "전투 신의 철퇴";
		NAME_SWORD[23] = "지옥의 불";
		NAME_SWORD[24] = "황금 기사의 도끼";
		NAME_SWORD[25] = "광선검";
		NAME_SWORD[26] = "얼음꽃";
		NAME_SWORD[27] = "왜곡의 검";
		NAME_SWORD[28] = "태양의 검";
		NAME_SWORD[29] = "대마왕의 도끼";
		NAME_SWORD[30] = "썬더볼트";
		NAME_SWORD[31] = "롤리팝";
		NAME_SWORD[32] = "차원의 지배자";
		NAME_SWORD[33] = "기억의 부메랑";
		NAME_SWORD[34] = "악마의 발톱";
		NAME_SWORD[35] = "혼돈의 지배자";
		NAME_SWORD[36] = "헤라클레스";
		NAME_SWORD[37] = "대마법사의 빗자루";
		NAME_SWORD[38] = "청룡언월도";
		NAME_SWORD[39] = "테니스 라켓";
		NAME_SWORD[40] = "황금 골프채";
		NAME_SWORD[41] = "저승사자의 갈고리";
		NAME_SWORD[42] = "신비의 마법봉";
		NAME_SWORD[43] = "광전사의 검";
		NAME_SWORD[44] = "블레이드";
		NAME_SWORD[45] = "얼음 여왕의 검";
		NAME_SWORD[46] = "불의 정령의 검";
		NAME_SWORD[47] = "광속의 펜싱 검";
		NAME_SWORD[48] = "광전사의 도끼";
		NAME_SWORD[49] = "붉은 싸울아비 장검";
		NAME_SWORD[50] = "외계인의 기병창";
		NAME_SWORD[51] = "전설의 기병창";
		NAME_SWORD[52] = "화염의 검";
		NAME_SWORD[53] = "빙결의 검";
		NAME_SWORD[54] = "약탈자의 보검";
		NAME_SWORD[55] = "악의 심판자";
		NAME_SWORD[56] = "붉은 전사의 검";
		NAME_SWORD[57] = "검은 마녀의 검";
		NAME_SWORD[58] = "천상의 검";
		NAME_SWORD[59] = "국왕의 보검";
		NAME_SWORD[60] = "왕눈이의 나뭇잎";
		NAME_SWORD[61] = "검은 태양의 검";
		NAME_SWORD[62] = "고수의 죽도";
		NAME_SWORD[63] = "보석의 검";
		NAME_SWORD[64] = "붉은 악마의 검";
		NAME_SWORD[65] = "귀족의 검";
		NAME_SWORD[66] = "미래전사의 검";
		NAME_SWORD[67] = "파라오의 검";
		NAME_SWORD[68] = "루돌프의 뿔";
		NAME_SWORD[69] = "빛의 기사단장 검";
		NAME_SWORD[70] = "제국의 검";
		NAME_SWORD[71] = "수호자의 대검";
		NAME_SWORD[72] = "배쉬 슬레이어";
		NAME_SWORD[73] = "달빛 요정 지팡이";
		NAME_SWORD[74] = "매혹의 블러드 랜서";
		NAME_SWORD[75] = "블레스 크리스탈";
		NAME_SWORD[76] = "천공 기사단장의 검";
		NAME_SWORD[77] = "청룡 기사의 검";
		NAME_SWORD[78] = "절망의 망치";
		NAME_SWORD[79] = "해적왕의 보검";
		NAME_SWORD[80] = "황금기사의 도끼";
		NAME_SWORD[81] = "천공의 날개";
		NAME_SWORD[82] = "썬더 슬레이어";
		NAME_SWORD[83] = "흑룡 언월도";
		NAME_SWORD[84] = "황제의 비검";
		NAME_SWORD[85] = "천계의 지팡이";
		NAME_SWORD[86] = "황금기사의 비검";
		NAME_SWORD[87] = "신념의 대검";
		NAME_SWORD[88] = "블랙 쉐도우";
		NAME_SWORD[89] = "블레이드 드래곤";
		NAME_SWORD[90] = "운명의 심판자";
		NAME_SWORD[91] = "피의 장미";
		NAME_SWORD[92] = "메두사의 검";
		NAME_SWORD[93] = "스틸 커터";
		NAME_SWORD[94] = "드래곤 슬레이어";
	}



	/// <summary>
	/// English counterpart of Set_NAME_WEAPON; it writes exactly the same indices of the same
	/// arrays, so calling it after the Korean setter replaces every entry that setter wrote.
	/// </summary>
	static public void Set_NAME_WEAPON_EN()
	{
		// Same index layout as the Korean necklace names, including the 7-before-4 order; index 3
		// carries a trailing space, which is carried into the soul piece text built from it below.
		NAME_SOUL_NECKLACE[0] = "Necklace of Power";
		NAME_SOUL_NECKLACE[1] = "Necklace of Energy";
		NAME_SOUL_NECKLACE[2] = "Necklace of Friendship";
		NAME_SOUL_NECKLACE[3] = "Necklace of Elastic ";
		NAME_SOUL_NECKLACE[7] = "Necklace of Honor";
		NAME_SOUL_NECKLACE[4] = "Necklace of Wealth";
		NAME_SOUL_NECKLACE[6] = "Necklace of Collector";
		NAME_SOUL_NECKLACE[5] = "Necklace of Greed";
		NAME_SOUL_NECKLACE[8] = "Necklace of Opportunity";

		TEXT_SOUL_NECKLACE[0] = "Increases the ATK by {P}";
		TEXT_SOUL_NECKLACE[1] = "Increases the CRT by {P}";
		TEXT_SOUL_NECKLACE[2] = "Increases the ATK of pets by {P}";
		TEXT_SOUL_NECKLACE[3] = "Increases the CRT of pets by {P}";
		TEXT_SOUL_NECKLACE[7] = "Increases the amount of the Honor Point by {P} at rebirth";
		TEXT_SOUL_NECKLACE[4] = "Increases the Quest Gold by {P}";
		TEXT_SOUL_NECKLACE[6] = "Increases the Monster Material by {P} ";
		TEXT_SOUL_NECKLACE[5] = "Increases the Monster Gold by {P}";
		TEXT_SOUL_NECKLACE[8] = "can have up to {P} Super CRTs";
		
		
		// {G} is kept as a token, as in the Korean piece names.
		NAME_SOUL_STONE[0] = "{G} A Piece of Power";
		NAME_SOUL_STONE[1] = "{G} A Piece of Energy";
		NAME_SOUL_STONE[2] = "{G} A Piece of Friendship";
		NAME_SOUL_STONE[3] = "{G} A Piece of Elastic";
		NAME_SOUL_STONE[7] = "{G} A Piece of Honor";
		NAME_SOUL_STONE[4] = "{G} A Piece of Wealth";
		NAME_SOUL_STONE[6] = "{G} A Piece of Collector";
		NAME_SOUL_STONE[5] = "{G} A Piece of Greed";
		NAME_SOUL_STONE[8] = "{G} A Piece of Opportunity";

		// Built from the English necklace names just assigned, so running this method after
		// Set_NAME_WEAPON leaves no Korean necklace names inside these texts. Index 8 uses "{P}"
		// without a percent sign, matching its count-based Korean counterpart.
		TEXT_SOUL_STONE[0] = "Adds the ATK by {P}% by powering-up {C}[%]".Replace("[%]", NAME_SOUL_NECKLACE[0]);
		TEXT_SOUL_STONE[1] = "Adds the CRT by {P}% by powering-up {C}[%]".Replace("[%]", NAME_SOUL_NECKLACE[1]);
		TEXT_SOUL_STONE[2] = "Adds the ATK of pets by {P}% by powering-up {C}[%]".Replace("[%]", NAME_SOUL_NECKLACE[2]);
		TEXT_SOUL_STONE[3] = "Adds the CRT of pets by {P}% by powering-up {C}[%]".Replace("[%]", NAME_SOUL_NECKLACE[3]);
		TEXT_SOUL_STONE[7] = "Adds the Honor Point by {P}% by powering-up {C}[%]".Replace("[%]", NAME_SOUL_NECKLACE[7]);
		TEXT_SOUL_STONE[4] = "Adds the Quest Gold by {P}% by powering-up {C}[%]".Replace("[%]", NAME_SOUL_NECKLACE[4]);
		TEXT_SOUL_STONE[6] = "Adds the Monster Material by {P}% by powering-up {C}[%]".Replace("[%]", NAME_SOUL_NECKLACE[6]);
		TEXT_SOUL_STONE[5] = "Adds the Monster Gold by {P}% by powering-up {C}[%]".Replace("[%]", NAME_SOUL_NECKLACE[5]);
		TEXT_SOUL_STONE[8] = "Increases the number of the Super CRTs by {P} by powering-up {C}[%]".Replace("[%]", NAME_SOUL_NECKLACE[8]);

		




		// Same fifteen indices as the Korean necklace-stone names.
		NAME_NECKLACE[0] =	"Hard Soul Stone";
		NAME_NECKLACE[1] =	"Red Soul Stone";
		NAME_NECKLACE[2] =	"Blue Soul Stone";
		NAME_NECKLACE[3] =	"Soul Stone of the Forest";
		NAME_NECKLACE[4] =	"Darkness Soul Stone";
		NAME_NECKLACE[5] =	"Soul Stone of Dragon Knight";
		NAME_NECKLACE[6] =	"Mysterious Soul Stone";
		NAME_NECKLACE[7] =	"Healing Soul Stone";
		NAME_NECKLACE[8] =	"Heroic Soul Stone";
		NAME_NECKLACE[9] =	"Legendary Soul Stone";
		NAME_NECKLACE[10] =	"Fairy Soul Stone";
		NAME_NECKLACE[11] =	"Moonlight Soul Stone";
		NAME_NECKLACE[12] =	"Soul Stone of Nature";
		NAME_NECKLACE[13] =	"Chaotic Soul Stone";
		NAME_NECKLACE[14] =	"Maze Soul Stone";
		

		NAME_DEFENSE[0] =	"Training Shield";
		NAME_DEFENSE[1] =	"Starter's Shield";
		NAME_DEFENSE[2] =	"Knight's Shield";
		NAME_DEFENSE[3] =	"Gladiator's Shield";
		NAME_DEFENSE[4] =	"Shield of the Blue Energy";
		NAME_DEFENSE[5] =	"Shield of Dragon Knight";
		NAME_DEFENSE[6] =	"Captain's Shield";
		NAME_DEFENSE[7] =	"Shield of Light";
		NAME_DEFENSE[8] =	"Blessed Shield";
		NAME_DEFENSE[9] = "Devil Shield";
		NAME_DEFENSE[10] = "Shield of God";
		



		// Same 95 indices as the Korean sword list; an index here names the same item as in the
		// Korean list.
		NAME_SWORD[0] = "Stick";
		NAME_SWORD[1] = "Training Sword";
		NAME_SWORD[2] = "Dagger";
		NAME_SWORD[3] = "Long Sword";
		NAME_SWORD[4] = "Pointed sword";
		NAME_SWORD[5] = "Great Sword";
		NAME_SWORD[6] = "Knight's Longsword";
		NAME_SWORD[7] = "Knight's Pointed sword";
		NAME_SWORD[8] = "Knight's Greatsword";
		NAME_SWORD[9] = "Hero's Pointed sword";
		NAME_SWORD[10] = "Hero's Greatsword";
		NAME_SWORD[11] = "Sword of the Knights";
		NAME_SWORD[12] = "Sword of the Red Knight";
		NAME_SWORD[13] = "Warrior's Spear";
		NAME_SWORD[14] = "Master's Sword";
		NAME_SWORD[15] = "Blood Greatsword";
		NAME_SWORD[16] = "Devil's Sword";
		NAME_SWORD[17] = "Stick of Hell";
		NAME_SWORD[18] = "Hero's Blue Sword";
		NAME_SWORD[19] = "Giant's Hammer";
		NAME_SWORD[20] = "Hammer of Fury";
		NAME_SWORD[21] = "The Devil's Ax";
		NAME_SWORD[22] = "Mace of Battle God";
		NAME_SWORD[23] = "Fire of Hell";
		NAME_SWORD[24] = "Golden Knight's Ax";
		NAME_SWORD[25] = "Lightsaber";
		NAME_SWORD[26] = "Ice Flower";
		NAME_SWORD[27] = "Curvy Sword";
		NAME_SWORD[28] = "Sword of the Sun";
		NAME_SWORD[29] = "The Great King's Ax";
		NAME_SWORD[30] = "Thunderbolt";
		NAME_SWORD[31] = "Lollipop";
		NAME_SWORD[32] = "A ruler of a Dimension";
		NAME_SWORD[33] = "Boomerang of Memory";
		NAME_SWORD[34] = "Devil's Claw";
		NAME_SWORD[35] = "Ruler of Chaos";
		NAME_SWORD[36] = "Hercules";
		NAME_SWORD[37] = "Great Wizard Broom";
		NAME_SWORD[38] = "Green Dragon Crescent Blade";
		NAME_SWORD[39] = "Tennis Racket";
		NAME_SWORD[40] = "Golden Club";
		NAME_SWORD[41] = "Staff of the Death";
		NAME_SWORD[42] = "Wand of Mystery";
		NAME_SWORD[43] = "Sword of Lightning";
		NAME_SWORD[44] = "Wide Blade ";
		NAME_SWORD[45] = "Ice Queen's Sword";
		NAME_SWORD[46] = "Sword of Red Soul";
		NAME_SWORD[47] = "Fencing Sword of Light Speed";
		NAME_SWORD[48] = "Light Warrior's Ax";
		NAME_SWORD[49] = "Long Red Blood";
		NAME_SWORD[50] = "Silent Saber";
		NAME_SWORD[51] = "Legendary Saber";
		NAME_SWORD[52] = "Sword of Flame";
		NAME_SWORD[53] = "Sword of Freeze";
		NAME_SWORD[54] = "Sword of the Raiders";
		NAME_SWORD[55] = "Judge of Evil";
		NAME_SWORD[56] = "Sword of the Red Warrior";
		NAME_SWORD[57] = "Black Witch's Sword";
		NAME_SWORD[58] = "Heavenly Sword";
		NAME_SWORD[59] = "The Sword of State";
		NAME_SWORD[60] = "Leaf of the Green Frog";
		NAME_SWORD[61] = "Sword of the Black Sun";
		NAME_SWORD[62] = "Cruel bamboo Stick";
		NAME_SWORD[63] = "Sword of Jewel";
		NAME_SWORD[64] = "Red Devil's Sword";
		NAME_SWORD[65] = "Noble Sword";
		NAME_SWORD[66] = "Sword of the Future Warrior";
		NAME_SWORD[67] = "Sword of Pharaoh";
		NAME_SWORD[68] = "Rudolph's Horn";
		NAME_SWORD[69] = "Sword of the Knights of Light  ?";
		NAME_SWORD[70] = "Imperial Sword";
		NAME_SWORD[71] = "Guardian's Greatsword";
		NAME_SWORD[72] = "Bash Slayer";
		NAME_SWORD[73] = "Moonlight Fairy Staff";
		NAME_SWORD[74] = "Fascinating Blood Lancer";
		NAME_SWORD[75] = "Blessed Crystal";
		NAME_SWORD[76] = "Sword of Heavenly Knight";
		NAME_SWORD[77] = "Sword of the Blue Dragon Knight";
		NAME_SWORD[78] = "Hammer of Despair";
		NAME_SWORD[79] = "Sword of the Pirate King";
		NAME_SWORD[80] = "Golden Knight's Ax";
		NAME_SWORD[81] = "Wings of Heaven";
		NAME_SWORD[82] = "Thunder Slayer";
		NAME_SWORD[83] = "Black Dragon Crescent Blade";
		NAME_SWORD[84] = "Emperor's Secret Sword";
		NAME_SWORD[85] = "Staff of Heaven";
		NAME_SWORD[86] = "Sword of the Golden Knight";
		NAME_SWORD[87] = "Great Sword of belief";
		NAME_SWORD[88] = "Black shadow";
		NAME_SWORD[89] = "Blade dragon";
		NAME_SWORD[90] = "Judge of fate";
		NAME_SWORD[91] = "Rose of blood";
		NAME_SWORD[92] = "Sword of Medusa";
		NAME_SWORD[93] = "Steel Breaker";
		NAME_SWORD[94] = "Dragon Slayer";
	}




	/// <summary>
	/// Each grade string starts with a bracketed hex code and, for grades 1 to 5, a grade word
	/// followed by a space, which separates the word from text placed after it. ACCESSORY_GRADE
	/// must have at least six entries.
	/// </summary>
	static public void Set_ACCESSORY_GRADE()
	{
		// Grade 0 holds only the bracketed code and no word, so it adds nothing readable in front
		// of a name.
		ACCESSORY_GRADE[0] = "[ffffff]";
		ACCESSORY_GRADE[1] = "[ffffff]단단한 ";
		ACCESSORY_GRADE[2] = "[ffffff]세련된 ";
		ACCESSORY_GRADE[3] = "[ffffff]화려한 ";
		ACCESSORY_GRADE[4] = "[F8C02CFF]신비한 ";
		ACCESSORY_GRADE[5] = "[00FFBFFF]전설의 ";
	}

	/// <summary>
	/// English grade words for the same six indices; the bracketed codes are identical to the
	/// Korean set, only the words differ.
	/// </summary>
	static public void Set_ACCESSORY_GRADE_EN()
	{
		ACCESSORY_GRADE[0] = "[ffffff]";
		ACCESSORY_GRADE[1] = "[ffffff]Hard ";
		ACCESSORY_GRADE[2] = "[ffffff]Refined ";
		ACCESSORY_GRADE[3] = "[ffffff]Fancy ";
		ACCESSORY_GRADE[4] = "[F8C02CFF]Mysterious ";
		ACCESSORY_GRADE[5] = "[00FFBFFF]Legendary ";
	}

	/// <summary>
	/// Ring order starts with friendship and elasticity, unlike the necklace arrays, which start
	/// with power and energy, so ring index 0 and necklace index 0 describe different effects.
	/// ACCESSORY_NAME needs at least eight entries.
	/// </summary>
	static public void Set_ACCESSORY_NAME()
	{
		ACCESSORY_NAME[0] = "우정의 반지"	;
		ACCESSORY_NAME[1] = "탄력의 반지"	;
		ACCESSORY_NAME[2] = "힘의 반지"		;
		ACCESSORY_NAME[3] = "기력의 반지"	;
		ACCESSORY_NAME[4] = "명예의 반지"	;
		ACCESSORY_NAME[5] = "재력의 반지"	;
		ACCESSORY_NAME[6] = "수집가의 반지" ;
		ACCESSORY_NAME[7] = "탐욕의 반지"	;
	}

	/// <summary>
	/// English ring names in the same friendship-first order; index 1 keeps a trailing space like
	/// the matching necklace and emblem names.
	/// </summary>
	static public void Set_ACCESSORY_NAME_EN()
	{
		ACCESSORY_NAME[0] = "Ring of Friendship";
		ACCESSORY_NAME[1] = "Ring of Elastic ";
		ACCESSORY_NAME[2] = "Ring of Power";
		ACCESSORY_NAME[3] = "Ring of Energy";
		ACCESSORY_NAME[4] = "Ring of Honor";
		ACCESSORY_NAME[5] = "Ring of Wealth";
		ACCESSORY_NAME[6] = "Ring of Collector";
		ACCESSORY_NAME[7] = "Ring of Greed";
	}
	
	//==================== Set_EMBLE_NACKLACE_NAME
	
	static public void Set_EMBLE_NACKLACE_NAME()
	{
		// Emblems 0 to 7 follow the ring order (friendship first); 8 and 9 are emblem-only entries
		// with no necklace counterpart, so HONOR_EMBLE must hold at least ten entries.
		HONOR_EMBLE[0] 			= "우정의 엠블럼"	;
		HONOR_EMBLE[1] 			= "탄력의 엠블럼"	;
		HONOR_EMBLE[2] 			= "힘의 엠블럼"		;
		HONOR_EMBLE[3] 			= "기력의 엠블럼"	;
		HONOR_EMBLE[4] 			= "명예의 엠블럼"	;
		HONOR_EMBLE[5] 			= "재력의 엠블럼"	;
		HONOR_EMBLE[6] 			= "수집가의 엠블럼"	;
		HONOR_EMBLE[7] 			= "탐욕의 엠블럼"	;
		HONOR_EMBLE[8] 			= "풍요의 엠블럼"	;
		HONOR_EMBLE[9] 			= "광속의 엠블럼"	;

		
		// Each emblem text is copied from the necklace text with the same effect, not the same
		// index, because the two arrays are ordered differently. For example, emblem 0
		// (friendship) takes TEXT_SOUL_NECKLACE[2] and emblem 2 (power) takes
		// TEXT_SOUL_NECKLACE[0]. The copy is taken now, so TEXT_SOUL_NECKLACE must already hold
		// the wanted language or these entries stay in the older one.
		HONOR_EMBLE_TEXT[2] 		= TEXT_SOUL_NECKLACE[0];
		HONOR_EMBLE_TEXT[3] 		= TEXT_SOUL_NECKLACE[1];
		HONOR_EMBLE_TEXT[0] 		= TEXT_SOUL_NECKLACE[2];
		HONOR_EMBLE_TEXT[1] 		= TEXT_SOUL_NECKLACE[3];
		HONOR_EMBLE_TEXT[4] 		= TEXT_SOUL_NECKLACE[7];
		HONOR_EMBLE_TEXT[5] 		= TEXT_SOUL_NECKLACE[4];
		HONOR_EMBLE_TEXT[6] 		= TEXT_SOUL_NECKLACE[6];
		HONOR_EMBLE_TEXT[7] 		= TEXT_SOUL_NECKLACE[5];
		// These two texts have no necklace counterpart; [%] is filled with whatever
		// GetStringGlobal returns for KNIGHT_SOUL_TEXT_1 at the time this runs, while {P} is left
		// as a token.
		HONOR_EMBLE_TEXT[8] 		= "[%] 1회 최대 획득량을 {P} 올려줍니다".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
		HONOR_EMBLE_TEXT[9] 		= "[%] 획득 속도를 {P} 올려줍니다".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));	
	}


	/// <summary>
	/// English emblem setter; it depends on the English necklace texts already being in
	/// TEXT_SOUL_NECKLACE in the same way the Korean setter depends on the Korean ones.
	/// </summary>
	static public void Set_EMBLE_NACKLACE_NAME_EN()
	{
		HONOR_EMBLE[0] 			= "Emble of Friendship";
		HONOR_EMBLE[1] 			= "Emble of Elastic ";
		HONOR_EMBLE[2] 			= "Emble of Power";
		HONOR_EMBLE[3] 			= "Emble of Energy";
		HONOR_EMBLE[4] 			= "Emble of Honor";
		HONOR_EMBLE[5] 			= "Emble of Wealth";
		HONOR_EMBLE[6] 			= "Emble of Collector";
		HONOR_EMBLE[7] 			= "Emble of Greed";
		HONOR_EMBLE[8] 			= "Emble of Rich";
		HONOR_EMBLE[9] 			= "Emble of Speed";

		
		// Same effect-based remapping as the Korean emblem setter: emblem 0 (friendship) copies
		// necklace text 2 and emblem 2 (power) copies necklace text 0.
		HONOR_EMBLE_TEXT[2] 		= TEXT_SOUL_NECKLACE[0];
		HONOR_EMBLE_TEXT[3] 		= TEXT_SOUL_NECKLACE[1];
		HONOR_EMBLE_TEXT[0] 		= TEXT_SOUL_NECKLACE[2];
		HONOR_EMBLE_TEXT[1] 		= TEXT_SOUL_NECKLACE[3];
		HONOR_EMBLE_TEXT[4] 		= TEXT_SOUL_NECKLACE[7];
		HONOR_EMBLE_TEXT[5] 		= TEXT_SOUL_NECKLACE[4];
		HONOR_EMBLE_TEXT[6] 		= TEXT_SOUL_NECKLACE[6];
		HONOR_EMBLE_TEXT[7] 		= TEXT_SOUL_NECKLACE[5];
		// As in the Korean setter, [%] is filled from the tag lookup at call time; if that lookup
		// still returns Korean text, the English sentence will contain it.
		HONOR_EMBLE_TEXT[8] 		= "[%] increases max amount you get by {P}".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
		HONOR_EMBLE_TEXT[9] 		= "[%] increases obtaining speed by {P}".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));	
	}

	/// <summary>
	/// Seven entries, 0 through 6; SOUL_ITEM_ELSE must hold at least seven elements.
	/// </summary>
	static public void Set_SOUL_ITEM_ELSE()
	{
		SOUL_ITEM_ELSE[0] = "영혼 조각";
		SOUL_ITEM_ELSE[1] = "진화석";
		SOUL_ITEM_ELSE[2] = "축복 진화석";
		SOUL_ITEM_ELSE[3] = "무기 강화석";
		SOUL_ITEM_ELSE[4] = "축복 무기 강화석";
		SOUL_ITEM_ELSE[5] = "방어구 강화석";
		SOUL_ITEM_ELSE[6] = "축복 방어구 강화석";
	}


	/// <summary>
	/// English names for the same seven indices; index 2 carries a trailing space.
	/// </summary>
	static public void Set_SOUL_ITEM_ELSE_EN()
	{
		SOUL_ITEM_ELSE[0] = "A Piece of Soul";
		SOUL_ITEM_ELSE[1] = "Evolution Stone";
		SOUL_ITEM_ELSE[2] = "Blessed Evolution Stone ";
		SOUL_ITEM_ELSE[3] = "Weapon Stones";
		SOUL_ITEM_ELSE[4] = "Blessed Weapon Stones";
		SOUL_ITEM_ELSE[5] = "Armor Stones";
		SOUL_ITEM_ELSE[6] = "Blessed Armor Stones";
	}


	/// <summary>
	/// Returns the set's own name by putting WORD_SET into the [%] slot of the base name. Every [%]
	/// in the base name is replaced; a base name without [%] comes back unchanged. nIndex must lie
	/// within SET_BASE_NAME, otherwise the indexer throws.
	/// </summary>
	static public string GetSetName(int nIndex)
	{
		return SET_BASE_NAME[nIndex].Replace("[%]", WORD_SET);
	}

	/// <summary>
	/// Same base name as GetSetName for the same index, with WORD_ARMOR in the [%] slot instead of
	/// WORD_SET, so one base entry yields a name for each piece of the set.
	/// </summary>
	static public string GetArmorName(int nIndex)
	{
		return SET_BASE_NAME[nIndex].Replace("[%]", WORD_ARMOR);
	}

	/// <summary>
	/// Helmet variant: with a base name of "X [%]", the result is "X " followed by WORD_HELMET.
	/// </summary>
	static public string GetHelmetName(int nIndex)
	{
		return SET_BASE_NAME[nIndex].Replace("[%]", WORD_HELMET);
	}

	/// <summary>
	/// Shirt variant of the same substitution; the index range rule of GetSetName applies.
	/// </summary>
	static public string GetShirtsName(int nIndex)
	{
		return SET_BASE_NAME[nIndex].Replace("[%]", WORD_SHIRTS);
	}

	/// <summary>
	/// Pants variant of the same substitution.
	/// </summary>
	static public string GetPantsName(int nIndex)
	{
		return SET_BASE_NAME[nIndex].Replace("[%]", WORD_PANTS);
	}

	/// <summary>
	/// Socks variant, using WORD_SOCKs as the inserted word.
	/// </summary>
	static public string GetSocksName(int nIndex)
	{
		return SET_BASE_NAME[nIndex].Replace("[%]", WORD_SOCKs);
	}

	/// <summary>
	/// Wing variant; like every getter here, it reads WORD_WING and SET_BASE_NAME at call time, so
	/// it returns names in whichever language those fields hold then.
	/// </summary>
	static public string GetWingName(int nIndex)
	{
		return SET_BASE_NAME[nIndex].Replace("[%]", WORD_WING);
	}
}
