/*
 * Turns fixed localization term keys into read-only static string properties, so callers write
 * ScriptLocalization.alert.alert_less_gold instead of passing a key by hand. Every property getter
 * passes one hard-coded key to a Get overload, and every Get overload forwards straight to
 * LocalizationManager.GetTermTranslation. Nothing here caches or stores a translation, so each
 * read does a new lookup against whatever language LocalizationManager holds at that moment. Keys
 * with a slash-separated category live in a nested static class named by joining the path segments
 * with underscores: the key costume/armor/c_armor_all_name is read through
 * costume_armor.c_armor_all_name. The class keeps no fields and has no setup method of its own.
 */
using UnityEngine;


namespace I2.Loc
{
	/// <summary>
	/// Declared static, so it has no instances and no per-object state. The nested classes below
	/// call Get without a class prefix because a nested type can use its enclosing type's static
	/// members by simple name. Within each block the properties are listed by key with case ignored
	/// and the underscore ahead of digits, which is why numbered keys run 1, 10, 11 up to 19 and
	/// then 2. The compiler does not require this order; it only makes entries easy to find.
	/// </summary>
	public static class ScriptLocalization
	{
		/// <summary>
		/// Default path for every property in this class and its nested classes. The right-to-left
		/// flag is read from LocalizationManager.IsRight2Left at the moment of the call, not
		/// captured once, so after a language change the next read of the same property can pass a
		/// different flag. None of the properties can ask for a line length or number handling; a
		/// caller that needs those passes the same key string to one of the longer overloads, for
		/// example Get("word/name/word_ok", true, 20).
		/// </summary>
		public static string Get( string Term )
		{return LocalizationManager.GetTermTranslation(Term, LocalizationManager.IsRight2Left);}
		/// <summary>
		/// Replaces the language-derived flag with the caller's own choice. Passing false sends a
		/// false FixForRTL even while IsRight2Left is true, and passing true sends true while a
		/// left-to-right language is active. The term is passed through untouched, so a key typed
		/// here must include its full category path, such as alert/alert_less_gold rather than
		/// alert_less_gold.
		/// </summary>
		public static string Get( string Term , bool FixForRTL )
		{return LocalizationManager.GetTermTranslation(Term, FixForRTL);}
		/// <summary>
		/// Adds maxLineLengthForRTL and forwards it unchanged. Nothing here checks its range, so
		/// zero or a negative number reaches GetTermTranslation exactly as given. The overloads
		/// call GetTermTranslation directly rather than each other, so changing what one overload
		/// passes leaves the others as they are.
		/// </summary>
		public static string Get( string Term , bool FixForRTL  , int maxLineLengthForRTL)
		{return LocalizationManager.GetTermTranslation(Term, FixForRTL, maxLineLengthForRTL);}
		/// <summary>
		/// Takes all four arguments, with ignoreNumbers forwarded last. It is the only overload
		/// that lets the caller choose ignoreNumbers; the shorter overloads do not pass that
		/// argument at all.
		/// </summary>
		public static string Get( string Term , bool FixForRTL , int maxLineLengthForRTL, bool ignoreNumbers )
		{return LocalizationManager.GetTermTranslation(Term, FixForRTL, maxLineLengthForRTL, ignoreNumbers);}

		/// <summary>
		/// Flat terms: keys with no category prefix sit directly in this class, and each key string
		/// equals its property name. The string literal, not the property name, is what gets looked
		/// up. Renaming the property keeps the same translation, while editing the literal points
		/// it at a different term.
		/// </summary>
		public static string attack_skill_desc {get{return Get ("attack_skill_desc");}}
		public static string bank_save_text {get{return Get ("bank_save_text");}}
		/// <summary>
		/// The underscore and the upper-case letters are part of the key itself. Only a slash marks
		/// a category, so this key stays among the flat terms instead of going to a nested class.
		/// </summary>
		public static string BMJUA_ttf {get{return Get ("BMJUA_ttf");}}
		public static string button_manager {get{return Get ("button_manager");}}
		/// <summary>
		/// button_text_awake and button_text_open share the button_text_ start but are two separate
		/// keys. Nothing in this class groups them, and each is read on its own.
		/// </summary>
		public static string button_text_awake {get{return Get ("button_text_awake");}}
		public static string button_text_open {get{return Get ("button_text_open");}}
		public static string decoration_state_1 {get{return Get ("decoration_state_1");}}
		public static string decoration_tip1 {get{return Get ("decoration_tip1");}}
		/// <summary>
		/// pop_share_text_1 to pop_share_text_3 can't be picked by an index through these
		/// properties, since the class has no indexer. A caller holding a number n can call
		/// Get("pop_share_text_" + n) instead; n = 2 yields the key used by the second of these
		/// properties.
		/// </summary>
		public static string pop_share_text_1 {get{return Get ("pop_share_text_1");}}
		public static string pop_share_text_2 {get{return Get ("pop_share_text_2");}}
		public static string pop_share_text_3 {get{return Get ("pop_share_text_3");}}
		public static string pop_treasure {get{return Get ("pop_treasure");}}
		/// <summary>
		/// The STATE_ keys keep their upper-case spelling in both the property and the key string.
		/// They are listed between pop_ and tip_ because the listing ignores case.
		/// </summary>
		public static string STATE_ATT {get{return Get ("STATE_ATT");}}
		public static string STATE_CRT {get{return Get ("STATE_CRT");}}
		public static string STATE_DEF {get{return Get ("STATE_DEF");}}
		public static string STATE_HP {get{return Get ("STATE_HP");}}
		public static string STATE_LUK {get{return Get ("STATE_LUK");}}
		/// <summary>
		/// tip_dungeon keys put the digit straight after the word with no underscore, unlike
		/// pop_share_text_1. Code that builds keys from a number must follow each family's own
		/// spelling: 1 gives tip_dungeon1 here, not tip_dungeon_1.
		/// </summary>
		public static string tip_dungeon1 {get{return Get ("tip_dungeon1");}}
		public static string tip_dungeon2 {get{return Get ("tip_dungeon2");}}
		public static string tip_dungeon3 {get{return Get ("tip_dungeon3");}}
		/// <summary>
		/// Last of the flat terms. A new key without a slash belongs in this block at its sorted
		/// place; a key with a category belongs in the nested class for that category.
		/// </summary>
		public static string title_mission {get{return Get ("title_mission");}}
		
		/// <summary>
		/// Terms under accesory/. Each key repeats the category inside its last segment, and only
		/// that last segment becomes the property name, so accesory.accesory_name_7 reads
		/// accesory/accesory_name_7. The twenty-five names run 1 to 25 but are listed 1, 10 to 19,
		/// 2, 20 to 25, then 3 to 9.
		/// </summary>
		public static class accesory
		{
			public static string accesory_name_1 {get{return Get ("accesory/accesory_name_1");}}
			/// <summary>
			/// A number-driven lookup can skip the properties and build the same key: for i = 10,
			/// "accesory/accesory_name_" + i gives accesory/accesory_name_10, the key this property
			/// reads.
			/// </summary>
			public static string accesory_name_10 {get{return Get ("accesory/accesory_name_10");}}
			public static string accesory_name_11 {get{return Get ("accesory/accesory_name_11");}}
			public static string accesory_name_12 {get{return Get ("accesory/accesory_name_12");}}
			public static string accesory_name_13 {get{return Get ("accesory/accesory_name_13");}}
			public static string accesory_name_14 {get{return Get ("accesory/accesory_name_14");}}
			public static string accesory_name_15 {get{return Get ("accesory/accesory_name_15");}}
			public static string accesory_name_16 {get{return Get ("accesory/accesory_name_16");}}
			public static string accesory_name_17 {get{return Get ("accesory/accesory_name_17");}}
			public static string accesory_name_18 {get{return Get ("accesory/accesory_name_18");}}
			public static string accesory_name_19 {get{return Get ("accesory/accesory_name_19");}}
			/// <summary>
			/// Number 2 appears only after 19 because the listing compares characters, not numeric
			/// values; code that walks items in numeric order can't follow property order here.
			/// </summary>
			public static string accesory_name_2 {get{return Get ("accesory/accesory_name_2");}}
			public static string accesory_name_20 {get{return Get ("accesory/accesory_name_20");}}
			public static string accesory_name_21 {get{return Get ("accesory/accesory_name_21");}}
			public static string accesory_name_22 {get{return Get ("accesory/accesory_name_22");}}
			public static string accesory_name_23 {get{return Get ("accesory/accesory_name_23");}}
			public static string accesory_name_24 {get{return Get ("accesory/accesory_name_24");}}
			public static string accesory_name_25 {get{return Get ("accesory/accesory_name_25");}}
			public static string accesory_name_3 {get{return Get ("accesory/accesory_name_3");}}
			public static string accesory_name_4 {get{return Get ("accesory/accesory_name_4");}}
			public static string accesory_name_5 {get{return Get ("accesory/accesory_name_5");}}
			public static string accesory_name_6 {get{return Get ("accesory/accesory_name_6");}}
			public static string accesory_name_7 {get{return Get ("accesory/accesory_name_7");}}
			public static string accesory_name_8 {get{return Get ("accesory/accesory_name_8");}}
			public static string accesory_name_9 {get{return Get ("accesory/accesory_name_9");}}
		}

		/// <summary>
		/// Terms under alert/, seventy-two of them, each with alert_ repeated at the start of its
		/// last segment. Related keys share stems rather than sub-categories. For example,
		/// alert_cloud_load, alert_cloud_load_success and alert_cloud_load_tip are three
		/// independent terms with no nesting between them.
		/// </summary>
		public static class alert
		{
			public static string alert_accesory_max {get{return Get ("alert/alert_accesory_max");}}
			public static string alert_accesory_max_level {get{return Get ("alert/alert_accesory_max_level");}}
			public static string alert_auto_load {get{return Get ("alert/alert_auto_load");}}
			public static string alert_buy_confirm {get{return Get ("alert/alert_buy_confirm");}}
			/// <summary>
			/// alert_cloud_empty through alert_cloud_save_tip form one stem. alert_cloud_load is
			/// listed ahead of alert_cloud_load_success because a key that is a prefix of another
			/// comes first.
			/// </summary>
			public static string alert_cloud_empty {get{return Get ("alert/alert_cloud_empty");}}
			public static string alert_cloud_error {get{return Get ("alert/alert_cloud_error");}}
			public static string alert_cloud_load {get{return Get ("alert/alert_cloud_load");}}
			public static string alert_cloud_load_success {get{return Get ("alert/alert_cloud_load_success");}}
			public static string alert_cloud_load_tip {get{return Get ("alert/alert_cloud_load_tip");}}
			public static string alert_cloud_save {get{return Get ("alert/alert_cloud_save");}}
			public static string alert_cloud_save_success {get{return Get ("alert/alert_cloud_save_success");}}
			public static string alert_cloud_save_tip {get{return Get ("alert/alert_cloud_save_tip");}}
			/// <summary>
			/// alert_crack_1 to alert_crack_3 end in a number. Choosing one by index means building
			/// alert/alert_crack_ plus the number; 3 gives alert/alert_crack_3.
			/// </summary>
			public static string alert_crack_1 {get{return Get ("alert/alert_crack_1");}}
			public static string alert_crack_2 {get{return Get ("alert/alert_crack_2");}}
			public static string alert_crack_3 {get{return Get ("alert/alert_crack_3");}}
			public static string alert_diffrent_user {get{return Get ("alert/alert_diffrent_user");}}
			public static string alert_dungeon {get{return Get ("alert/alert_dungeon");}}
			public static string alert_false_id {get{return Get ("alert/alert_false_id");}}
			public static string alert_fault_gift {get{return Get ("alert/alert_fault_gift");}}
			public static string alert_gradeup_lesslevel {get{return Get ("alert/alert_gradeup_lesslevel");}}
			public static string alert_gradeup_lessplus {get{return Get ("alert/alert_gradeup_lessplus");}}
			public static string alert_ing_soulmode {get{return Get ("alert/alert_ing_soulmode");}}
			/// <summary>
			/// alert_less_bless2 is its own key, and the unnumbered alert_less_bless is listed
			/// first because it is a prefix of the numbered one. Reading one never touches the
			/// other through anything in this class.
			/// </summary>
			public static string alert_less_bless {get{return Get ("alert/alert_less_bless");}}
			public static string alert_less_bless2 {get{return Get ("alert/alert_less_bless2");}}
			public static string alert_less_cash {get{return Get ("alert/alert_less_cash");}}
			public static string alert_less_dimention {get{return Get ("alert/alert_less_dimention");}}
			public static string alert_less_emble {get{return Get ("alert/alert_less_emble");}}
			public static string alert_less_gold {get{return Get ("alert/alert_less_gold");}}
			public static string alert_less_jewel {get{return Get ("alert/alert_less_jewel");}}
			public static string alert_less_key {get{return Get ("alert/alert_less_key");}}
			public static string alert_less_level {get{return Get ("alert/alert_less_level");}}
			public static string alert_less_petslot {get{return Get ("alert/alert_less_petslot");}}
			public static string alert_less_plus {get{return Get ("alert/alert_less_plus");}}
			public static string alert_less_ruby {get{return Get ("alert/alert_less_ruby");}}
			public static string alert_less_soul {get{return Get ("alert/alert_less_soul");}}
			public static string alert_less_soulbase {get{return Get ("alert/alert_less_soulbase");}}
			public static string alert_move_pet {get{return Get ("alert/alert_move_pet");}}
			public static string alert_move_pet_field {get{return Get ("alert/alert_move_pet_field");}}
			public static string alert_need_googleid {get{return Get ("alert/alert_need_googleid");}}
			public static string alert_need_manager {get{return Get ("alert/alert_need_manager");}}
			/// <summary>
			/// alert_need_rankid and alert_need_rankid_cloud are separate terms, each passed to Get
			/// as its own full string.
			/// </summary>
			public static string alert_need_rankid {get{return Get ("alert/alert_need_rankid");}}
			public static string alert_need_rankid_cloud {get{return Get ("alert/alert_need_rankid_cloud");}}
			public static string alert_need_soulsword {get{return Get ("alert/alert_need_soulsword");}}
			public static string alert_no_data {get{return Get ("alert/alert_no_data");}}
			public static string alert_no_sell {get{return Get ("alert/alert_no_sell");}}
			public static string alert_not_ready_video {get{return Get ("alert/alert_not_ready_video");}}
			public static string alert_only_6star {get{return Get ("alert/alert_only_6star");}}
			public static string alert_over_stone {get{return Get ("alert/alert_over_stone");}}
			public static string alert_over_weapon {get{return Get ("alert/alert_over_weapon");}}
			public static string alert_pet_sell_yet {get{return Get ("alert/alert_pet_sell_yet");}}
			public static string alert_rankerid {get{return Get ("alert/alert_rankerid");}}
			/// <summary>
			/// alert_recovery and six suffixed keys, from alert_recovery_error to
			/// alert_recovery_tip, make up the recovery stem. Each is a separate lookup with its
			/// own key.
			/// </summary>
			public static string alert_recovery {get{return Get ("alert/alert_recovery");}}
			public static string alert_recovery_error {get{return Get ("alert/alert_recovery_error");}}
			public static string alert_recovery_fail {get{return Get ("alert/alert_recovery_fail");}}
			public static string alert_recovery_reject {get{return Get ("alert/alert_recovery_reject");}}
			public static string alert_recovery_success {get{return Get ("alert/alert_recovery_success");}}
			public static string alert_recovery_tip {get{return Get ("alert/alert_recovery_tip");}}
			public static string alert_select_target {get{return Get ("alert/alert_select_target");}}
			public static string alert_send_error {get{return Get ("alert/alert_send_error");}}
			public static string alert_send_error_empty {get{return Get ("alert/alert_send_error_empty");}}
			public static string alert_server_pause {get{return Get ("alert/alert_server_pause");}}
			/// <summary>
			/// The soulweapon keys end in armor, defense, glove and helmet. They are read
			/// independently, and nothing here maps a value to one of these four keys.
			/// </summary>
			public static string alert_soulweapon_armor {get{return Get ("alert/alert_soulweapon_armor");}}
			public static string alert_soulweapon_defense {get{return Get ("alert/alert_soulweapon_defense");}}
			public static string alert_soulweapon_glove {get{return Get ("alert/alert_soulweapon_glove");}}
			public static string alert_soulweapon_helmet {get{return Get ("alert/alert_soulweapon_helmet");}}
			public static string alert_tnk_alert {get{return Get ("alert/alert_tnk_alert");}}
			public static string alert_treasure_max {get{return Get ("alert/alert_treasure_max");}}
			public static string alert_treasure_yet {get{return Get ("alert/alert_treasure_yet");}}
			public static string alert_wait_upgrade {get{return Get ("alert/alert_wait_upgrade");}}
			public static string alert_wait_upgrade_manager {get{return Get ("alert/alert_wait_upgrade_manager");}}
			public static string alert_yet_jewel {get{return Get ("alert/alert_yet_jewel");}}
			public static string alert_yet_souldungeon {get{return Get ("alert/alert_yet_souldungeon");}}
		}

		/// <summary>
		/// Terms under costume/armor, a two-level path whose class name joins the segments with an
		/// underscore. The key families are all, base, auto 1 to 6, cash 1 and 2 and emble 1 to 19,
		/// each with a name key and a text key, plus six auto_plus text keys. The auto_plus texts
		/// are listed ahead of auto1 because the underscore sorts before digits.
		/// </summary>
		public static class costume_armor
		{
			public static string c_armor_all {get{return Get ("costume/armor/c_armor_all");}}
			public static string c_armor_all_name {get{return Get ("costume/armor/c_armor_all_name");}}
			public static string c_armor_base_name {get{return Get ("costume/armor/c_armor_base_name");}}
			public static string c_armor_base_text {get{return Get ("costume/armor/c_armor_base_text");}}
			/// <summary>
			/// A key for auto tier t is built as costume/armor/c_armor_name_auto + t. For t = 4
			/// this gives c_armor_name_auto4, the fourth property of this run.
			/// </summary>
			public static string c_armor_name_auto1 {get{return Get ("costume/armor/c_armor_name_auto1");}}
			public static string c_armor_name_auto2 {get{return Get ("costume/armor/c_armor_name_auto2");}}
			public static string c_armor_name_auto3 {get{return Get ("costume/armor/c_armor_name_auto3");}}
			public static string c_armor_name_auto4 {get{return Get ("costume/armor/c_armor_name_auto4");}}
			public static string c_armor_name_auto5 {get{return Get ("costume/armor/c_armor_name_auto5");}}
			public static string c_armor_name_auto6 {get{return Get ("costume/armor/c_armor_name_auto6");}}
			/// <summary>
			/// Only two cash names exist, 1 and 2. Cash 2 reads costume/armor/c_armor_name_cash2.
			/// </summary>
			public static string c_armor_name_cash1 {get{return Get ("costume/armor/c_armor_name_cash1");}}
			public static string c_armor_name_cash2 {get{return Get ("costume/armor/c_armor_name_cash2");}}
			/// <summary>
			/// The emble name run covers 1 to 19 and is listed 1, 10 to 19, then 2 to 9, so the
			/// numeric order of items is not the order of these properties.
			/// </summary>
			public static string c_armor_name_emble1 {get{return Get ("costume/armor/c_armor_name_emble1");}}
			public static string c_armor_name_emble10 {get{return Get ("costume/armor/c_armor_name_emble10");}}
			public static string c_armor_name_emble11 {get{return Get ("costume/armor/c_armor_name_emble11");}}
			public static string c_armor_name_emble12 {get{return Get ("costume/armor/c_armor_name_emble12");}}
			public static string c_armor_name_emble13 {get{return Get ("costume/armor/c_armor_name_emble13");}}
			public static string c_armor_name_emble14 {get{return Get ("costume/armor/c_armor_name_emble14");}}
			public static string c_armor_name_emble15 {get{return Get ("costume/armor/c_armor_name_emble15");}}
			public static string c_armor_name_emble16 {get{return Get ("costume/armor/c_armor_name_emble16");}}
			public static string c_armor_name_emble17 {get{return Get ("costume/armor/c_armor_name_emble17");}}
			public static string c_armor_name_emble18 {get{return Get ("costume/armor/c_armor_name_emble18");}}
			public static string c_armor_name_emble19 {get{return Get ("costume/armor/c_armor_name_emble19");}}
			public static string c_armor_name_emble2 {get{return Get ("costume/armor/c_armor_name_emble2");}}
			public static string c_armor_name_emble3 {get{return Get ("costume/armor/c_armor_name_emble3");}}
			public static string c_armor_name_emble4 {get{return Get ("costume/armor/c_armor_name_emble4");}}
			public static string c_armor_name_emble5 {get{return Get ("costume/armor/c_armor_name_emble5");}}
			public static string c_armor_name_emble6 {get{return Get ("costume/armor/c_armor_name_emble6");}}
			public static string c_armor_name_emble7 {get{return Get ("costume/armor/c_armor_name_emble7");}}
			public static string c_armor_name_emble8 {get{return Get ("costume/armor/c_armor_name_emble8");}}
			public static string c_armor_name_emble9 {get{return Get ("costume/armor/c_armor_name_emble9");}}
			/// <summary>
			/// c_armor_text_auto_plus1 to 6 are listed before c_armor_text_auto1 since the
			/// underscore sorts ahead of 1. They are separate keys from the auto texts, not
			/// variants chosen by a flag.
			/// </summary>
			public static string c_armor_text_auto_plus1 {get{return Get ("costume/armor/c_armor_text_auto_plus1");}}
			public static string c_armor_text_auto_plus2 {get{return Get ("costume/armor/c_armor_text_auto_plus2");}}
			public static string c_armor_text_auto_plus3 {get{return Get ("costume/armor/c_armor_text_auto_plus3");}}
			public static string c_armor_text_auto_plus4 {get{return Get ("costume/armor/c_armor_text_auto_plus4");}}
			public static string c_armor_text_auto_plus5 {get{return Get ("costume/armor/c_armor_text_auto_plus5");}}
			public static string c_armor_text_auto_plus6 {get{return Get ("costume/armor/c_armor_text_auto_plus6");}}
			public static string c_armor_text_auto1 {get{return Get ("costume/armor/c_armor_text_auto1");}}
			public static string c_armor_text_auto2 {get{return Get ("costume/armor/c_armor_text_auto2");}}
			public static string c_armor_text_auto3 {get{return Get ("costume/armor/c_armor_text_auto3");}}
			public static string c_armor_text_auto4 {get{return Get ("costume/armor/c_armor_text_auto4");}}
			public static string c_armor_text_auto5 {get{return Get ("costume/armor/c_armor_text_auto5");}}
			public static string c_armor_text_auto6 {get{return Get ("costume/armor/c_armor_text_auto6");}}
			public static string c_armor_text_cash1 {get{return Get ("costume/armor/c_armor_text_cash1");}}
			public static string c_armor_text_cash2 {get{return Get ("costume/armor/c_armor_text_cash2");}}
			public static string c_armor_text_emble1 {get{return Get ("costume/armor/c_armor_text_emble1");}}
			public static string c_armor_text_emble10 {get{return Get ("costume/armor/c_armor_text_emble10");}}
			public static string c_armor_text_emble11 {get{return Get ("costume/armor/c_armor_text_emble11");}}
			public static string c_armor_text_emble12 {get{return Get ("costume/armor/c_armor_text_emble12");}}
			public static string c_armor_text_emble13 {get{return Get ("costume/armor/c_armor_text_emble13");}}
			public static string c_armor_text_emble14 {get{return Get ("costume/armor/c_armor_text_emble14");}}
			public static string c_armor_text_emble15 {get{return Get ("costume/armor/c_armor_text_emble15");}}
			public static string c_armor_text_emble16 {get{return Get ("costume/armor/c_armor_text_emble16");}}
			public static string c_armor_text_emble17 {get{return Get ("costume/armor/c_armor_text_emble17");}}
			public static string c_armor_text_emble18 {get{return Get ("costume/armor/c_armor_text_emble18");}}
			public static string c_armor_text_emble19 {get{return Get ("costume/armor/c_armor_text_emble19");}}
			public static string c_armor_text_emble2 {get{return Get ("costume/armor/c_armor_text_emble2");}}
			public static string c_armor_text_emble3 {get{return Get ("costume/armor/c_armor_text_emble3");}}
			public static string c_armor_text_emble4 {get{return Get ("costume/armor/c_armor_text_emble4");}}
			public static string c_armor_text_emble5 {get{return Get ("costume/armor/c_armor_text_emble5");}}
			public static string c_armor_text_emble6 {get{return Get ("costume/armor/c_armor_text_emble6");}}
			public static string c_armor_text_emble7 {get{return Get ("costume/armor/c_armor_text_emble7");}}
			public static string c_armor_text_emble8 {get{return Get ("costume/armor/c_armor_text_emble8");}}
			public static string c_armor_text_emble9 {get{return Get ("costume/armor/c_armor_text_emble9");}}
			/// <summary>
			/// This key lives under costume/armor, so it reads costume/armor/c_helmet_all_name. It
			/// is a different term from everything in costume_helmet, and moving the property there
			/// without editing the literal would still look up the armor path.
			/// </summary>
			public static string c_helmet_all_name {get{return Get ("costume/armor/c_helmet_all_name");}}
		}

		/// <summary>
		/// Terms under costume/helmet. The families match costume_armor's name and text keys for
		/// auto 1 to 6, cash 1 and 2 and emble 1 to 19, plus c_helmet_all. The property shapes
		/// repeat, but every key carries the helmet path, so armor and helmet entries never resolve
		/// to the same term.
		/// </summary>
		public static class costume_helmet
		{
			public static string c_helmet_all {get{return Get ("costume/helmet/c_helmet_all");}}
			public static string c_helmet_name_auto1 {get{return Get ("costume/helmet/c_helmet_name_auto1");}}
			public static string c_helmet_name_auto2 {get{return Get ("costume/helmet/c_helmet_name_auto2");}}
			public static string c_helmet_name_auto3 {get{return Get ("costume/helmet/c_helmet_name_auto3");}}
			public static string c_helmet_name_auto4 {get{return Get ("costume/helmet/c_helmet_name_auto4");}}
			public static string c_helmet_name_auto5 {get{return Get ("costume/helmet/c_helmet_name_auto5");}}
			public static string c_helmet_name_auto6 {get{return Get ("costume/helmet/c_helmet_name_auto6");}}
			public static string c_helmet_name_cash1 {get{return Get ("costume/helmet/c_helmet_name_cash1");}}
			public static string c_helmet_name_cash2 {get{return Get ("costume/helmet/c_helmet_name_cash2");}}
			/// <summary>
			/// Emble helmet names follow costume/helmet/c_helmet_name_emble + n. For n = 15 this
			/// gives the key read by c_helmet_name_emble15.
			/// </summary>
			public static string c_helmet_name_emble1 {get{return Get ("costume/helmet/c_helmet_name_emble1");}}
			public static string c_helmet_name_emble10 {get{return Get ("costume/helmet/c_helmet_name_emble10");}}
			public static string c_helmet_name_emble11 {get{return Get ("costume/helmet/c_helmet_name_emble11");}}
			public static string c_helmet_name_emble12 {get{return Get ("costume/helmet/c_helmet_name_emble12");}}
			public static string c_helmet_name_emble13 {get{return Get ("costume/helmet/c_helmet_name_emble13");}}
			public static string c_helmet_name_emble14 {get{return Get ("costume/helmet/c_helmet_name_emble14");}}
			public static string c_helmet_name_emble15 {get{return Get ("costume/helmet/c_helmet_name_emble15");}}
			public static string c_helmet_name_emble16 {get{return Get ("costume/helmet/c_helmet_name_emble16");}}
			public static string c_helmet_name_emble17 {get{return Get ("costume/helmet/c_helmet_name_emble17");}}
			public static string c_helmet_name_emble18 {get{return Get ("costume/helmet/c_helmet_name_emble18");}}
			public static string c_helmet_name_emble19 {get{return Get ("costume/helmet/c_helmet_name_emble19");}}
			public static string c_helmet_name_emble2 {get{return Get ("costume/helmet/c_helmet_name_emble2");}}
			public static string c_helmet_name_emble3 {get{return Get ("costume/helmet/c_helmet_name_emble3");}}
			public static string c_helmet_name_emble4 {get{return Get ("costume/helmet/c_helmet_name_emble4");}}
			public static string c_helmet_name_emble5 {get{return Get ("costume/helmet/c_helmet_name_emble5");}}
			public static string c_helmet_name_emble6 {get{return Get ("costume/helmet/c_helmet_name_emble6");}}
			public static string c_helmet_name_emble7 {get{return Get ("costume/helmet/c_helmet_name_emble7");}}
			public static string c_helmet_name_emble8 {get{return Get ("costume/helmet/c_helmet_name_emble8");}}
			public static string c_helmet_name_emble9 {get{return Get ("costume/helmet/c_helmet_name_emble9");}}
			/// <summary>
			/// Text keys mirror name keys one for one. c_helmet_name_auto3 and c_helmet_text_auto3
			/// share a suffix, and that suffix is the only thing linking a name to its text here.
			/// </summary>
			public static string c_helmet_text_auto1 {get{return Get ("costume/helmet/c_helmet_text_auto1");}}
			public static string c_helmet_text_auto2 {get{return Get ("costume/helmet/c_helmet_text_auto2");}}
			public static string c_helmet_text_auto3 {get{return Get ("costume/helmet/c_helmet_text_auto3");}}
			public static string c_helmet_text_auto4 {get{return Get ("costume/helmet/c_helmet_text_auto4");}}
			public static string c_helmet_text_auto5 {get{return Get ("costume/helmet/c_helmet_text_auto5");}}
			public static string c_helmet_text_auto6 {get{return Get ("costume/helmet/c_helmet_text_auto6");}}
			public static string c_helmet_text_cash1 {get{return Get ("costume/helmet/c_helmet_text_cash1");}}
			public static string c_helmet_text_cash2 {get{return Get ("costume/helmet/c_helmet_text_cash2");}}
			public static string c_helmet_text_emble1 {get{return Get ("costume/helmet/c_helmet_text_emble1");}}
			public static string c_helmet_text_emble10 {get{return Get ("costume/helmet/c_helmet_text_emble10");}}
			public static string c_helmet_text_emble11 {get{return Get ("costume/helmet/c_helmet_text_emble11");}}
			public static string c_helmet_text_emble12 {get{return Get ("costume/helmet/c_helmet_text_emble12");}}
			public static string c_helmet_text_emble13 {get{return Get ("costume/helmet/c_helmet_text_emble13");}}
			public static string c_helmet_text_emble14 {get{return Get ("costume/helmet/c_helmet_text_emble14");}}
			public static string c_helmet_text_emble15 {get{return Get ("costume/helmet/c_helmet_text_emble15");}}
			public static string c_helmet_text_emble16 {get{return Get ("costume/helmet/c_helmet_text_emble16");}}
			public static string c_helmet_text_emble17 {get{return Get ("costume/helmet/c_helmet_text_emble17");}}
			public static string c_helmet_text_emble18 {get{return Get ("costume/helmet/c_helmet_text_emble18");}}
			public static string c_helmet_text_emble19 {get{return Get ("costume/helmet/c_helmet_text_emble19");}}
			public static string c_helmet_text_emble2 {get{return Get ("costume/helmet/c_helmet_text_emble2");}}
			public static string c_helmet_text_emble3 {get{return Get ("costume/helmet/c_helmet_text_emble3");}}
			public static string c_helmet_text_emble4 {get{return Get ("costume/helmet/c_helmet_text_emble4");}}
			public static string c_helmet_text_emble5 {get{return Get ("costume/helmet/c_helmet_text_emble5");}}
			public static string c_helmet_text_emble6 {get{return Get ("costume/helmet/c_helmet_text_emble6");}}
			public static string c_helmet_text_emble7 {get{return Get ("costume/helmet/c_helmet_text_emble7");}}
			public static string c_helmet_text_emble8 {get{return Get ("costume/helmet/c_helmet_text_emble8");}}
			public static string c_helmet_text_emble9 {get{return Get ("costume/helmet/c_helmet_text_emble9");}}
		}

		/// <summary>
		/// Terms under costume/manager: nine name keys and nine text keys numbered 1 to 9. With
		/// single digits only, the listed order matches numeric order. Keys built from a number
		/// follow costume/manager/c_manager_waepon_text_ + n, so 6 gives the sixth text key.
		/// </summary>
		public static class costume_manager
		{
			public static string c_manager_waepon_name_1 {get{return Get ("costume/manager/c_manager_waepon_name_1");}}
			public static string c_manager_waepon_name_2 {get{return Get ("costume/manager/c_manager_waepon_name_2");}}
			public static string c_manager_waepon_name_3 {get{return Get ("costume/manager/c_manager_waepon_name_3");}}
			public static string c_manager_waepon_name_4 {get{return Get ("costume/manager/c_manager_waepon_name_4");}}
			public static string c_manager_waepon_name_5 {get{return Get ("costume/manager/c_manager_waepon_name_5");}}
			public static string c_manager_waepon_name_6 {get{return Get ("costume/manager/c_manager_waepon_name_6");}}
			public static string c_manager_waepon_name_7 {get{return Get ("costume/manager/c_manager_waepon_name_7");}}
			public static string c_manager_waepon_name_8 {get{return Get ("costume/manager/c_manager_waepon_name_8");}}
			public static string c_manager_waepon_name_9 {get{return Get ("costume/manager/c_manager_waepon_name_9");}}
			/// <summary>
			/// Name and text entries pair by their trailing number. Nothing else in this class ties
			/// c_manager_waepon_name_n to c_manager_waepon_text_n.
			/// </summary>
			public static string c_manager_waepon_text_1 {get{return Get ("costume/manager/c_manager_waepon_text_1");}}
			public static string c_manager_waepon_text_2 {get{return Get ("costume/manager/c_manager_waepon_text_2");}}
			public static string c_manager_waepon_text_3 {get{return Get ("costume/manager/c_manager_waepon_text_3");}}
			public static string c_manager_waepon_text_4 {get{return Get ("costume/manager/c_manager_waepon_text_4");}}
			public static string c_manager_waepon_text_5 {get{return Get ("costume/manager/c_manager_waepon_text_5");}}
			public static string c_manager_waepon_text_6 {get{return Get ("costume/manager/c_manager_waepon_text_6");}}
			public static string c_manager_waepon_text_7 {get{return Get ("costume/manager/c_manager_waepon_text_7");}}
			public static string c_manager_waepon_text_8 {get{return Get ("costume/manager/c_manager_waepon_text_8");}}
			public static string c_manager_waepon_text_9 {get{return Get ("costume/manager/c_manager_waepon_text_9");}}
		}

		/// <summary>
		/// Terms under costume/pants, with twenty names and twenty texts numbered 1 to 20 and
		/// listed 1, 10 to 19, 2, 20, then 3 to 9. The key for pants text 12 is
		/// costume/pants/c_pants_text_12.
		/// </summary>
		public static class costume_pants
		{
			public static string c_pants_name_1 {get{return Get ("costume/pants/c_pants_name_1");}}
			public static string c_pants_name_10 {get{return Get ("costume/pants/c_pants_name_10");}}
			public static string c_pants_name_11 {get{return Get ("costume/pants/c_pants_name_11");}}
			public static string c_pants_name_12 {get{return Get ("costume/pants/c_pants_name_12");}}
			public static string c_pants_name_13 {get{return Get ("costume/pants/c_pants_name_13");}}
			public static string c_pants_name_14 {get{return Get ("costume/pants/c_pants_name_14");}}
			public static string c_pants_name_15 {get{return Get ("costume/pants/c_pants_name_15");}}
			public static string c_pants_name_16 {get{return Get ("costume/pants/c_pants_name_16");}}
			public static string c_pants_name_17 {get{return Get ("costume/pants/c_pants_name_17");}}
			public static string c_pants_name_18 {get{return Get ("costume/pants/c_pants_name_18");}}
			public static string c_pants_name_19 {get{return Get ("costume/pants/c_pants_name_19");}}
			public static string c_pants_name_2 {get{return Get ("costume/pants/c_pants_name_2");}}
			public static string c_pants_name_20 {get{return Get ("costume/pants/c_pants_name_20");}}
			public static string c_pants_name_3 {get{return Get ("costume/pants/c_pants_name_3");}}
			public static string c_pants_name_4 {get{return Get ("costume/pants/c_pants_name_4");}}
			public static string c_pants_name_5 {get{return Get ("costume/pants/c_pants_name_5");}}
			public static string c_pants_name_6 {get{return Get ("costume/pants/c_pants_name_6");}}
			public static string c_pants_name_7 {get{return Get ("costume/pants/c_pants_name_7");}}
			public static string c_pants_name_8 {get{return Get ("costume/pants/c_pants_name_8");}}
			public static string c_pants_name_9 {get{return Get ("costume/pants/c_pants_name_9");}}
			/// <summary>
			/// The text keys start here and repeat the name run's order, so the text properties
			/// follow the same 1, 10, 11 sequence as the names above.
			/// </summary>
			public static string c_pants_text_1 {get{return Get ("costume/pants/c_pants_text_1");}}
			public static string c_pants_text_10 {get{return Get ("costume/pants/c_pants_text_10");}}
			public static string c_pants_text_11 {get{return Get ("costume/pants/c_pants_text_11");}}
			public static string c_pants_text_12 {get{return Get ("costume/pants/c_pants_text_12");}}
			public static string c_pants_text_13 {get{return Get ("costume/pants/c_pants_text_13");}}
			public static string c_pants_text_14 {get{return Get ("costume/pants/c_pants_text_14");}}
			public static string c_pants_text_15 {get{return Get ("costume/pants/c_pants_text_15");}}
			public static string c_pants_text_16 {get{return Get ("costume/pants/c_pants_text_16");}}
			public static string c_pants_text_17 {get{return Get ("costume/pants/c_pants_text_17");}}
			public static string c_pants_text_18 {get{return Get ("costume/pants/c_pants_text_18");}}
			public static string c_pants_text_19 {get{return Get ("costume/pants/c_pants_text_19");}}
			public static string c_pants_text_2 {get{return Get ("costume/pants/c_pants_text_2");}}
			public static string c_pants_text_20 {get{return Get ("costume/pants/c_pants_text_20");}}
			public static string c_pants_text_3 {get{return Get ("costume/pants/c_pants_text_3");}}
			public static string c_pants_text_4 {get{return Get ("costume/pants/c_pants_text_4");}}
			public static string c_pants_text_5 {get{return Get ("costume/pants/c_pants_text_5");}}
			public static string c_pants_text_6 {get{return Get ("costume/pants/c_pants_text_6");}}
			public static string c_pants_text_7 {get{return Get ("costume/pants/c_pants_text_7");}}
			public static string c_pants_text_8 {get{return Get ("costume/pants/c_pants_text_8");}}
			public static string c_pants_text_9 {get{return Get ("costume/pants/c_pants_text_9");}}
		}

		/// <summary>
		/// Terms under costume/shirts. The category segment is plural while each key uses c_shirt_,
		/// so a key built for shirt 12 is costume/shirts/c_shirt_name_12, with the singular stem
		/// after the plural category.
		/// </summary>
		public static class costume_shirts
		{
			public static string c_shirt_name_1 {get{return Get ("costume/shirts/c_shirt_name_1");}}
			public static string c_shirt_name_10 {get{return Get ("costume/shirts/c_shirt_name_10");}}
			public static string c_shirt_name_11 {get{return Get ("costume/shirts/c_shirt_name_11");}}
			public static string c_shirt_name_12 {get{return Get ("costume/shirts/c_shirt_name_12");}}
			public static string c_shirt_name_13 {get{return Get ("costume/shirts/c_shirt_name_13");}}
			public static string c_shirt_name_14 {get{return Get ("costume/shirts/c_shirt_name_14");}}
			public static string c_shirt_name_15 {get{return Get ("costume/shirts/c_shirt_name_15");}}
			public static string c_shirt_name_16 {get{return Get ("costume/shirts/c_shirt_name_16");}}
			public static string c_shirt_name_17 {get{return Get ("costume/shirts/c_shirt_name_17");}}
			public static string c_shirt_name_18 {get{return Get ("costume/shirts/c_shirt_name_18");}}
			public static string c_shirt_name_19 {get{return Get ("costume/shirts/c_shirt_name_19");}}
			public static string c_shirt_name_2 {get{return Get ("costume/shirts/c_shirt_name_2");}}
			public static string c_shirt_name_20 {get{return Get ("costume/shirts/c_shirt_name_20");}}
			public static string c_shirt_name_3 {get{return Get ("costume/shirts/c_shirt_name_3");}}
			public static string c_shirt_name_4 {get{return Get ("costume/shirts/c_shirt_name_4");}}
			public static string c_shirt_name_5 {get{return Get ("costume/shirts/c_shirt_name_5");}}
			public static string c_shirt_name_6 {get{return Get ("costume/shirts/c_shirt_name_6");}}
			public static string c_shirt_name_7 {get{return Get ("costume/shirts/c_shirt_name_7");}}
			public static string c_shirt_name_8 {get{return Get ("costume/shirts/c_shirt_name_8");}}
			public static string c_shirt_name_9 {get{return Get ("costume/shirts/c_shirt_name_9");}}
			/// <summary>
			/// Shirt texts 1 to 20 use c_shirt_text_ with the same number as the matching name key.
			/// </summary>
			public static string c_shirt_text_1 {get{return Get ("costume/shirts/c_shirt_text_1");}}
			public static string c_shirt_text_10 {get{return Get ("costume/shirts/c_shirt_text_10");}}
			public static string c_shirt_text_11 {get{return Get ("costume/shirts/c_shirt_text_11");}}
			public static string c_shirt_text_12 {get{return Get ("costume/shirts/c_shirt_text_12");}}
			public static string c_shirt_text_13 {get{return Get ("costume/shirts/c_shirt_text_13");}}
			public static string c_shirt_text_14 {get{return Get ("costume/shirts/c_shirt_text_14");}}
			public static string c_shirt_text_15 {get{return Get ("costume/shirts/c_shirt_text_15");}}
			public static string c_shirt_text_16 {get{return Get ("costume/shirts/c_shirt_text_16");}}
			public static string c_shirt_text_17 {get{return Get ("costume/shirts/c_shirt_text_17");}}
			public static string c_shirt_text_18 {get{return Get ("costume/shirts/c_shirt_text_18");}}
			public static string c_shirt_text_19 {get{return Get ("costume/shirts/c_shirt_text_19");}}
			public static string c_shirt_text_2 {get{return Get ("costume/shirts/c_shirt_text_2");}}
			public static string c_shirt_text_20 {get{return Get ("costume/shirts/c_shirt_text_20");}}
			public static string c_shirt_text_3 {get{return Get ("costume/shirts/c_shirt_text_3");}}
			public static string c_shirt_text_4 {get{return Get ("costume/shirts/c_shirt_text_4");}}
			public static string c_shirt_text_5 {get{return Get ("costume/shirts/c_shirt_text_5");}}
			public static string c_shirt_text_6 {get{return Get ("costume/shirts/c_shirt_text_6");}}
			public static string c_shirt_text_7 {get{return Get ("costume/shirts/c_shirt_text_7");}}
			public static string c_shirt_text_8 {get{return Get ("costume/shirts/c_shirt_text_8");}}
			public static string c_shirt_text_9 {get{return Get ("costume/shirts/c_shirt_text_9");}}
		}

		/// <summary>
		/// Terms under costume/socks, laid out like shirts: a plural category, a singular key stem
		/// c_sock_, and numbers 1 to 20 for both names and texts. For sock 20 the keys are
		/// costume/socks/c_sock_name_20 and costume/socks/c_sock_text_20.
		/// </summary>
		public static class costume_socks
		{
			public static string c_sock_name_1 {get{return Get ("costume/socks/c_sock_name_1");}}
			public static string c_sock_name_10 {get{return Get ("costume/socks/c_sock_name_10");}}
			public static string c_sock_name_11 {get{return Get ("costume/socks/c_sock_name_11");}}
			public static string c_sock_name_12 {get{return Get ("costume/socks/c_sock_name_12");}}
			public static string c_sock_name_13 {get{return Get ("costume/socks/c_sock_name_13");}}
			public static string c_sock_name_14 {get{return Get ("costume/socks/c_sock_name_14");}}
			public static string c_sock_name_15 {get{return Get ("costume/socks/c_sock_name_15");}}
			public static string c_sock_name_16 {get{return Get ("costume/socks/c_sock_name_16");}}
			public static string c_sock_name_17 {get{return Get ("costume/socks/c_sock_name_17");}}
			public static string c_sock_name_18 {get{return Get ("costume/socks/c_sock_name_18");}}
			public static string c_sock_name_19 {get{return Get ("costume/socks/c_sock_name_19");}}
			public static string c_sock_name_2 {get{return Get ("costume/socks/c_sock_name_2");}}
			public static string c_sock_name_20 {get{return Get ("costume/socks/c_sock_name_20");}}
			public static string c_sock_name_3 {get{return Get ("costume/socks/c_sock_name_3");}}
			public static string c_sock_name_4 {get{return Get ("costume/socks/c_sock_name_4");}}
			public static string c_sock_name_5 {get{return Get ("costume/socks/c_sock_name_5");}}
			public static string c_sock_name_6 {get{return Get ("costume/socks/c_sock_name_6");}}
			public static string c_sock_name_7 {get{return Get ("costume/socks/c_sock_name_7");}}
			public static string c_sock_name_8 {get{return Get ("costume/socks/c_sock_name_8");}}
			public static string c_sock_name_9 {get{return Get ("costume/socks/c_sock_name_9");}}
			/// <summary>
			/// Sock texts begin here and pair with the names above only through the shared trailing
			/// number.
			/// </summary>
			public static string c_sock_text_1 {get{return Get ("costume/socks/c_sock_text_1");}}
			public static string c_sock_text_10 {get{return Get ("costume/socks/c_sock_text_10");}}
			public static string c_sock_text_11 {get{return Get ("costume/socks/c_sock_text_11");}}
			public static string c_sock_text_12 {get{return Get ("costume/socks/c_sock_text_12");}}
			public static string c_sock_text_13 {get{return Get ("costume/socks/c_sock_text_13");}}
			public static string c_sock_text_14 {get{return Get ("costume/socks/c_sock_text_14");}}
			public static string c_sock_text_15 {get{return Get ("costume/socks/c_sock_text_15");}}
			public static string c_sock_text_16 {get{return Get ("costume/socks/c_sock_text_16");}}
			public static string c_sock_text_17 {get{return Get ("costume/socks/c_sock_text_17");}}
			public static string c_sock_text_18 {get{return Get ("costume/socks/c_sock_text_18");}}
			public static string c_sock_text_19 {get{return Get ("costume/socks/c_sock_text_19");}}
			public static string c_sock_text_2 {get{return Get ("costume/socks/c_sock_text_2");}}
			public static string c_sock_text_20 {get{return Get ("costume/socks/c_sock_text_20");}}
			public static string c_sock_text_3 {get{return Get ("costume/socks/c_sock_text_3");}}
			public static string c_sock_text_4 {get{return Get ("costume/socks/c_sock_text_4");}}
			public static string c_sock_text_5 {get{return Get ("costume/socks/c_sock_text_5");}}
			public static string c_sock_text_6 {get{return Get ("costume/socks/c_sock_text_6");}}
			public static string c_sock_text_7 {get{return Get ("costume/socks/c_sock_text_7");}}
			public static string c_sock_text_8 {get{return Get ("costume/socks/c_sock_text_8");}}
			public static string c_sock_text_9 {get{return Get ("costume/socks/c_sock_text_9");}}
		}

		/// <summary>
		/// Terms under dimention/, keyed by two numbers joined with an underscore. The first number
		/// runs 1 to 5 and the second 1 to 6. Because both are single digits, the listed order is
		/// numeric, first number and then second.
		/// </summary>
		public static class dimention
		{
			/// <summary>
			/// Name keys follow dimention/dimention_name_ + first + _ + second. For example, 2 and
			/// 4 give dimention/dimention_name_2_4.
			/// </summary>
			public static string dimention_name_1_1 {get{return Get ("dimention/dimention_name_1_1");}}
			public static string dimention_name_1_2 {get{return Get ("dimention/dimention_name_1_2");}}
			public static string dimention_name_1_3 {get{return Get ("dimention/dimention_name_1_3");}}
			public static string dimention_name_1_4 {get{return Get ("dimention/dimention_name_1_4");}}
			public static string dimention_name_1_5 {get{return Get ("dimention/dimention_name_1_5");}}
			public static string dimention_name_1_6 {get{return Get ("dimention/dimention_name_1_6");}}
			public static string dimention_name_2_1 {get{return Get ("dimention/dimention_name_2_1");}}
			public static string dimention_name_2_2 {get{return Get ("dimention/dimention_name_2_2");}}
			public static string dimention_name_2_3 {get{return Get ("dimention/dimention_name_2_3");}}
			public static string dimention_name_2_4 {get{return Get ("dimention/dimention_name_2_4");}}
			public static string dimention_name_2_5 {get{return Get ("dimention/dimention_name_2_5");}}
			public static string dimention_name_2_6 {get{return Get ("dimention/dimention_name_2_6");}}
			public static string dimention_name_3_1 {get{return Get ("dimention/dimention_name_3_1");}}
			public static string dimention_name_3_2 {get{return Get ("dimention/dimention_name_3_2");}}
			public static string dimention_name_3_3 {get{return Get ("dimention/dimention_name_3_3");}}
			public static string dimention_name_3_4 {get{return Get ("dimention/dimention_name_3_4");}}
			public static string dimention_name_3_5 {get{return Get ("dimention/dimention_name_3_5");}}
			public static string dimention_name_3_6 {get{return Get ("dimention/dimention_name_3_6");}}
			public static string dimention_name_4_1 {get{return Get ("dimention/dimention_name_4_1");}}
			public static string dimention_name_4_2 {get{return Get ("dimention/dimention_name_4_2");}}
			public static string dimention_name_4_3 {get{return Get ("dimention/dimention_name_4_3");}}
			public static string dimention_name_4_5 {get{return Get ("dimention/dimention_name_4_5");}}
			public static string dimention_name_4_6 {get{return Get ("dimention/dimention_name_4_6");}}
			public static string dimention_name_5_1 {get{return Get ("dimention/dimention_name_5_1");}}
			public static string dimention_name_5_2 {get{return Get ("dimention/dimention_name_5_2");}}
			public static string dimention_name_5_3 {get{return Get ("dimention/dimention_name_5_3");}}
			public static string dimention_name_5_4 {get{return Get ("dimention/dimention_name_5_4");}}
			public static string dimention_name_5_5 {get{return Get ("dimention/dimention_name_5_5");}}
			public static string dimention_name_5_6 {get{return Get ("dimention/dimention_name_5_6");}}
			/// <summary>
			/// The text run holds thirty keys, one for each first number 1 to 5 paired with each
			/// second number 1 to 6. For first 3 and second 5 the built key is
			/// dimention/dimention_text_3_5.
			/// </summary>
			public static string dimention_text_1_1 {get{return Get ("dimention/dimention_text_1_1");}}
			public static string dimention_text_1_2 {get{return Get ("dimention/dimention_text_1_2");}}
			public static string dimention_text_1_3 {get{return Get ("dimention/dimention_text_1_3");}}
			public static string dimention_text_1_4 {get{return Get ("dimention/dimention_text_1_4");}}
			public static string dimention_text_1_5 {get{return Get ("dimention/dimention_text_1_5");}}
			public static string dimention_text_1_6 {get{return Get ("dimention/dimention_text_1_6");}}
			public static string dimention_text_2_1 {get{return Get ("dimention/dimention_text_2_1");}}
			public static string dimention_text_2_2 {get{return Get ("dimention/dimention_text_2_2");}}
			public static string dimention_text_2_3 {get{return Get ("dimention/dimention_text_2_3");}}
			public static string dimention_text_2_4 {get{return Get ("dimention/dimention_text_2_4");}}
			public static string dimention_text_2_5 {get{return Get ("dimention/dimention_text_2_5");}}
			public static string dimention_text_2_6 {get{return Get ("dimention/dimention_text_2_6");}}
			public static string dimention_text_3_1 {get{return Get ("dimention/dimention_text_3_1");}}
			public static string dimention_text_3_2 {get{return Get ("dimention/dimention_text_3_2");}}
			public static string dimention_text_3_3 {get{return Get ("dimention/dimention_text_3_3");}}
			public static string dimention_text_3_4 {get{return Get ("dimention/dimention_text_3_4");}}
			public static string dimention_text_3_5 {get{return Get ("dimention/dimention_text_3_5");}}
			public static string dimention_text_3_6 {get{return Get ("dimention/dimention_text_3_6");}}
			public static string dimention_text_4_1 {get{return Get ("dimention/dimention_text_4_1");}}
			public static string dimention_text_4_2 {get{return Get ("dimention/dimention_text_4_2");}}
			public static string dimention_text_4_3 {get{return Get ("dimention/dimention_text_4_3");}}
			public static string dimention_text_4_4 {get{return Get ("dimention/dimention_text_4_4");}}
			public static string dimention_text_4_5 {get{return Get ("dimention/dimention_text_4_5");}}
			public static string dimention_text_4_6 {get{return Get ("dimention/dimention_text_4_6");}}
			public static string dimention_text_5_1 {get{return Get ("dimention/dimention_text_5_1");}}
			public static string dimention_text_5_2 {get{return Get ("dimention/dimention_text_5_2");}}
			public static string dimention_text_5_3 {get{return Get ("dimention/dimention_text_5_3");}}
			public static string dimention_text_5_4 {get{return Get ("dimention/dimention_text_5_4");}}
			public static string dimention_text_5_5 {get{return Get ("dimention/dimention_text_5_5");}}
			public static string dimention_text_5_6 {get{return Get ("dimention/dimention_text_5_6");}}
		}

		/// <summary>
		/// Terms under game/event. Joining the path's segments gives game_event; a bare event would
		/// be a reserved word in C#. There are thirteen texts, listed 1, 10 to 13, then 2 to 9, and
		/// text 11 reads game/event/event_text_11.
		/// </summary>
		public static class game_event
		{
			public static string event_text_1 {get{return Get ("game/event/event_text_1");}}
			public static string event_text_10 {get{return Get ("game/event/event_text_10");}}
			public static string event_text_11 {get{return Get ("game/event/event_text_11");}}
			public static string event_text_12 {get{return Get ("game/event/event_text_12");}}
			public static string event_text_13 {get{return Get ("game/event/event_text_13");}}
			public static string event_text_2 {get{return Get ("game/event/event_text_2");}}
			public static string event_text_3 {get{return Get ("game/event/event_text_3");}}
			public static string event_text_4 {get{return Get ("game/event/event_text_4");}}
			public static string event_text_5 {get{return Get ("game/event/event_text_5");}}
			public static string event_text_6 {get{return Get ("game/event/event_text_6");}}
			public static string event_text_7 {get{return Get ("game/event/event_text_7");}}
			public static string event_text_8 {get{return Get ("game/event/event_text_8");}}
			public static string event_text_9 {get{return Get ("game/event/event_text_9");}}
		}

		/// <summary>
		/// Terms under game/mission: fifteen keys with the number attached directly to mission and
		/// no underscore, so mission 14 reads game/mission/mission14. They are listed 1, 10 to 15,
		/// then 2 to 9.
		/// </summary>
		public static class game_mission
		{
			public static string mission1 {get{return Get ("game/mission/mission1");}}
			public static string mission10 {get{return Get ("game/mission/mission10");}}
			public static string mission11 {get{return Get ("game/mission/mission11");}}
			public static string mission12 {get{return Get ("game/mission/mission12");}}
			public static string mission13 {get{return Get ("game/mission/mission13");}}
			public static string mission14 {get{return Get ("game/mission/mission14");}}
			public static string mission15 {get{return Get ("game/mission/mission15");}}
			public static string mission2 {get{return Get ("game/mission/mission2");}}
			public static string mission3 {get{return Get ("game/mission/mission3");}}
			public static string mission4 {get{return Get ("game/mission/mission4");}}
			public static string mission5 {get{return Get ("game/mission/mission5");}}
			public static string mission6 {get{return Get ("game/mission/mission6");}}
			public static string mission7 {get{return Get ("game/mission/mission7");}}
			public static string mission8 {get{return Get ("game/mission/mission8");}}
			public static string mission9 {get{return Get ("game/mission/mission9");}}
		}

		/// <summary>
		/// Terms under hero_upgrade/, a single-segment path whose own underscore stays in the class
		/// name. Numbering starts at 0 here and runs to 25 for both hero_upgrade_n and
		/// hero_upgrade_name_n, so index 0 maps to hero_upgrade/hero_upgrade_0 and
		/// hero_upgrade/hero_upgrade_name_0. That gives twenty-six keys in each family.
		/// </summary>
		public static class hero_upgrade
		{
			public static string hero_upgrade_0 {get{return Get ("hero_upgrade/hero_upgrade_0");}}
			public static string hero_upgrade_1 {get{return Get ("hero_upgrade/hero_upgrade_1");}}
			public static string hero_upgrade_10 {get{return Get ("hero_upgrade/hero_upgrade_10");}}
			public static string hero_upgrade_11 {get{return Get ("hero_upgrade/hero_upgrade_11");}}
			public static string hero_upgrade_12 {get{return Get ("hero_upgrade/hero_upgrade_12");}}
			public static string hero_upgrade_13 {get{return Get ("hero_upgrade/hero_upgrade_13");}}
			public static string hero_upgrade_14 {get{return Get ("hero_upgrade/hero_upgrade_14");}}
			public static string hero_upgrade_15 {get{return Get ("hero_upgrade/hero_upgrade_15");}}
			public static string hero_upgrade_16 {get{return Get ("hero_upgrade/hero_upgrade_16");}}
			public static string hero_upgrade_17 {get{return Get ("hero_upgrade/hero_upgrade_17");}}
			public static string hero_upgrade_18 {get{return Get ("hero_upgrade/hero_upgrade_18");}}
			public static string hero_upgrade_19 {get{return Get ("hero_upgrade/hero_upgrade_19");}}
			public static string hero_upgrade_2 {get{return Get ("hero_upgrade/hero_upgrade_2");}}
			public static string hero_upgrade_20 {get{return Get ("hero_upgrade/hero_upgrade_20");}}
			public static string hero_upgrade_21 {get{return Get ("hero_upgrade/hero_upgrade_21");}}
			public static string hero_upgrade_22 {get{return Get ("hero_upgrade/hero_upgrade_22");}}
			public static string hero_upgrade_23 {get{return Get ("hero_upgrade/hero_upgrade_23");}}
			public static string hero_upgrade_24 {get{return Get ("hero_upgrade/hero_upgrade_24");}}
			public static string hero_upgrade_25 {get{return Get ("hero_upgrade/hero_upgrade_25");}}
			public static string hero_upgrade_3 {get{return Get ("hero_upgrade/hero_upgrade_3");}}
			public static string hero_upgrade_4 {get{return Get ("hero_upgrade/hero_upgrade_4");}}
			public static string hero_upgrade_5 {get{return Get ("hero_upgrade/hero_upgrade_5");}}
			public static string hero_upgrade_6 {get{return Get ("hero_upgrade/hero_upgrade_6");}}
			public static string hero_upgrade_7 {get{return Get ("hero_upgrade/hero_upgrade_7");}}
			public static string hero_upgrade_8 {get{return Get ("hero_upgrade/hero_upgrade_8");}}
			public static string hero_upgrade_9 {get{return Get ("hero_upgrade/hero_upgrade_9");}}
			/// <summary>
			/// The name keys start here. hero_upgrade_name_0 is listed after hero_upgrade_9 because
			/// n ranks after the digits in this listing.
			/// </summary>
			public static string hero_upgrade_name_0 {get{return Get ("hero_upgrade/hero_upgrade_name_0");}}
			public static string hero_upgrade_name_1 {get{return Get ("hero_upgrade/hero_upgrade_name_1");}}
			public static string hero_upgrade_name_10 {get{return Get ("hero_upgrade/hero_upgrade_name_10");}}
			public static string hero_upgrade_name_11 {get{return Get ("hero_upgrade/hero_upgrade_name_11");}}
			public static string hero_upgrade_name_12 {get{return Get ("hero_upgrade/hero_upgrade_name_12");}}
			public static string hero_upgrade_name_13 {get{return Get ("hero_upgrade/hero_upgrade_name_13");}}
			public static string hero_upgrade_name_14 {get{return Get ("hero_upgrade/hero_upgrade_name_14");}}
			public static string hero_upgrade_name_15 {get{return Get ("hero_upgrade/hero_upgrade_name_15");}}
			public static string hero_upgrade_name_16 {get{return Get ("hero_upgrade/hero_upgrade_name_16");}}
			public static string hero_upgrade_name_17 {get{return Get ("hero_upgrade/hero_upgrade_name_17");}}
			public static string hero_upgrade_name_18 {get{return Get ("hero_upgrade/hero_upgrade_name_18");}}
			public static string hero_upgrade_name_19 {get{return Get ("hero_upgrade/hero_upgrade_name_19");}}
			public static string hero_upgrade_name_2 {get{return Get ("hero_upgrade/hero_upgrade_name_2");}}
			public static string hero_upgrade_name_20 {get{return Get ("hero_upgrade/hero_upgrade_name_20");}}
			public static string hero_upgrade_name_21 {get{return Get ("hero_upgrade/hero_upgrade_name_21");}}
			public static string hero_upgrade_name_22 {get{return Get ("hero_upgrade/hero_upgrade_name_22");}}
			public static string hero_upgrade_name_23 {get{return Get ("hero_upgrade/hero_upgrade_name_23");}}
			public static string hero_upgrade_name_24 {get{return Get ("hero_upgrade/hero_upgrade_name_24");}}
			public static string hero_upgrade_name_25 {get{return Get ("hero_upgrade/hero_upgrade_name_25");}}
			public static string hero_upgrade_name_3 {get{return Get ("hero_upgrade/hero_upgrade_name_3");}}
			public static string hero_upgrade_name_4 {get{return Get ("hero_upgrade/hero_upgrade_name_4");}}
			public static string hero_upgrade_name_5 {get{return Get ("hero_upgrade/hero_upgrade_name_5");}}
			public static string hero_upgrade_name_6 {get{return Get ("hero_upgrade/hero_upgrade_name_6");}}
			public static string hero_upgrade_name_7 {get{return Get ("hero_upgrade/hero_upgrade_name_7");}}
			public static string hero_upgrade_name_8 {get{return Get ("hero_upgrade/hero_upgrade_name_8");}}
			public static string hero_upgrade_name_9 {get{return Get ("hero_upgrade/hero_upgrade_name_9");}}
		}

		/// <summary>
		/// Terms under pet/skill, in three groups: pet_skill_1 to 12, pet_skill_text_1 to 12, and
		/// upper-case PS keys. The lower-case pet_ entries come first because the listing ignores
		/// case and pe sorts before ps. PS_ALL_X2 leads the PS group since the underscore after PS
		/// sorts ahead of any digit.
		/// </summary>
		public static class pet_skill
		{
			public static string pet_skill_1 {get{return Get ("pet/skill/pet_skill_1");}}
			public static string pet_skill_10 {get{return Get ("pet/skill/pet_skill_10");}}
			public static string pet_skill_11 {get{return Get ("pet/skill/pet_skill_11");}}
			public static string pet_skill_12 {get{return Get ("pet/skill/pet_skill_12");}}
			public static string pet_skill_2 {get{return Get ("pet/skill/pet_skill_2");}}
			public static string pet_skill_3 {get{return Get ("pet/skill/pet_skill_3");}}
			public static string pet_skill_4 {get{return Get ("pet/skill/pet_skill_4");}}
			public static string pet_skill_5 {get{return Get ("pet/skill/pet_skill_5");}}
			public static string pet_skill_6 {get{return Get ("pet/skill/pet_skill_6");}}
			public static string pet_skill_7 {get{return Get ("pet/skill/pet_skill_7");}}
			public static string pet_skill_8 {get{return Get ("pet/skill/pet_skill_8");}}
			public static string pet_skill_9 {get{return Get ("pet/skill/pet_skill_9");}}
			/// <summary>
			/// pet_skill_text_n pairs with pet_skill_n only through n. Pet skill 12 reads
			/// pet/skill/pet_skill_12, and its text reads pet/skill/pet_skill_text_12.
			/// </summary>
			public static string pet_skill_text_1 {get{return Get ("pet/skill/pet_skill_text_1");}}
			public static string pet_skill_text_10 {get{return Get ("pet/skill/pet_skill_text_10");}}
			public static string pet_skill_text_11 {get{return Get ("pet/skill/pet_skill_text_11");}}
			public static string pet_skill_text_12 {get{return Get ("pet/skill/pet_skill_text_12");}}
			public static string pet_skill_text_2 {get{return Get ("pet/skill/pet_skill_text_2");}}
			public static string pet_skill_text_3 {get{return Get ("pet/skill/pet_skill_text_3");}}
			public static string pet_skill_text_4 {get{return Get ("pet/skill/pet_skill_text_4");}}
			public static string pet_skill_text_5 {get{return Get ("pet/skill/pet_skill_text_5");}}
			public static string pet_skill_text_6 {get{return Get ("pet/skill/pet_skill_text_6");}}
			public static string pet_skill_text_7 {get{return Get ("pet/skill/pet_skill_text_7");}}
			public static string pet_skill_text_8 {get{return Get ("pet/skill/pet_skill_text_8");}}
			public static string pet_skill_text_9 {get{return Get ("pet/skill/pet_skill_text_9");}}
			/// <summary>
			/// The PS keys keep their upper-case form in both property and key. Group digits such
			/// as the 1 in PS1_ are part of the key text, not a separate index, so PS1_SORT and
			/// PS2_SORT are unrelated lookups.
			/// </summary>
			public static string PS_ALL_X2 {get{return Get ("pet/skill/PS_ALL_X2");}}
			public static string PS_ALL_X4 {get{return Get ("pet/skill/PS_ALL_X4");}}
			public static string PS1_PET_ATT_ME {get{return Get ("pet/skill/PS1_PET_ATT_ME");}}
			public static string PS1_PET_ATT_WE {get{return Get ("pet/skill/PS1_PET_ATT_WE");}}
			public static string PS1_PET_CRT_ME {get{return Get ("pet/skill/PS1_PET_CRT_ME");}}
			public static string PS1_PET_CRT_RATE_ME {get{return Get ("pet/skill/PS1_PET_CRT_RATE_ME");}}
			public static string PS1_PET_CRT_RATE_WE {get{return Get ("pet/skill/PS1_PET_CRT_RATE_WE");}}
			public static string PS1_PET_CRT_WE {get{return Get ("pet/skill/PS1_PET_CRT_WE");}}
			public static string PS1_SORT {get{return Get ("pet/skill/PS1_SORT");}}
			public static string PS2_HERO_ATT {get{return Get ("pet/skill/PS2_HERO_ATT");}}
			public static string PS2_HERO_ATT_DUNGEON {get{return Get ("pet/skill/PS2_HERO_ATT_DUNGEON");}}
			public static string PS2_HERO_CRT {get{return Get ("pet/skill/PS2_HERO_CRT");}}
			public static string PS2_HERO_CRT_DUNGEON {get{return Get ("pet/skill/PS2_HERO_CRT_DUNGEON");}}
			public static string PS2_HERO_CRT_RATE {get{return Get ("pet/skill/PS2_HERO_CRT_RATE");}}
			public static string PS2_HERO_SPD {get{return Get ("pet/skill/PS2_HERO_SPD");}}
			public static string PS2_SORT {get{return Get ("pet/skill/PS2_SORT");}}
			public static string PS3_EMBLE {get{return Get ("pet/skill/PS3_EMBLE");}}
			public static string PS3_MONSTER_GOLD {get{return Get ("pet/skill/PS3_MONSTER_GOLD");}}
			public static string PS3_MONSTER_JEWEL {get{return Get ("pet/skill/PS3_MONSTER_JEWEL");}}
			public static string PS3_SHOP_CHANGE_GOLD {get{return Get ("pet/skill/PS3_SHOP_CHANGE_GOLD");}}
			public static string PS3_SHOP_SELL_GOLD {get{return Get ("pet/skill/PS3_SHOP_SELL_GOLD");}}
			public static string PS3_SHOP_UP_GOLD {get{return Get ("pet/skill/PS3_SHOP_UP_GOLD");}}
			public static string PS3_SORT {get{return Get ("pet/skill/PS3_SORT");}}
			public static string PS4_SORT {get{return Get ("pet/skill/PS4_SORT");}}
			/// <summary>
			/// The PS5_ keys carry extra digits inside the segment, as in PS5_3SHOP_RING. They are
			/// copied verbatim and can't be produced by appending a number to a shared prefix.
			/// </summary>
			public static string PS5_3HEROATT_RING {get{return Get ("pet/skill/PS5_3HEROATT_RING");}}
			public static string PS5_3JELWE_RING {get{return Get ("pet/skill/PS5_3JELWE_RING");}}
			public static string PS5_3SHOP_RING {get{return Get ("pet/skill/PS5_3SHOP_RING");}}
			public static string PS5_4EMBLE_RING {get{return Get ("pet/skill/PS5_4EMBLE_RING");}}
			public static string PS5_5ALL_RING {get{return Get ("pet/skill/PS5_5ALL_RING");}}
			public static string PS5_6ALL_RING {get{return Get ("pet/skill/PS5_6ALL_RING");}}
		}

		/// <summary>
		/// Terms under skill/active: four keys named by a suffix and four numbered 1 to 4. Nothing
		/// in this class links a numbered name key to a suffixed key.
		/// </summary>
		public static class skill_active
		{
			public static string skill_desc_att {get{return Get ("skill/active/skill_desc_att");}}
			public static string skill_desc_jewel {get{return Get ("skill/active/skill_desc_jewel");}}
			public static string skill_desc_pet {get{return Get ("skill/active/skill_desc_pet");}}
			public static string skill_desc_speed {get{return Get ("skill/active/skill_desc_speed");}}
			public static string skill_name_1 {get{return Get ("skill/active/skill_name_1");}}
			public static string skill_name_2 {get{return Get ("skill/active/skill_name_2");}}
			public static string skill_name_3 {get{return Get ("skill/active/skill_name_3");}}
			public static string skill_name_4 {get{return Get ("skill/active/skill_name_4");}}
		}

		/// <summary>
		/// Terms under skill/passive. The number sits in different places across these keys, as in
		/// gold_name_1, mongold_name_2, jewel_name3 and emble_name4, so no single pattern rebuilds
		/// them from an index. jewel_name3 here and weapon_name_jewel.jewel_name3 share a property
		/// name but read skill/passive/jewel_name3 and weapon_name/jewel/jewel_name3.
		/// </summary>
		public static class skill_passive
		{
			public static string emble_name4 {get{return Get ("skill/passive/emble_name4");}}
			public static string gold_name_1 {get{return Get ("skill/passive/gold_name_1");}}
			public static string jewel_name3 {get{return Get ("skill/passive/jewel_name3");}}
			public static string mongold_name_2 {get{return Get ("skill/passive/mongold_name_2");}}
			/// <summary>
			/// The texts put the number before the word, from text1_gold to text4_emble, while the
			/// name keys put it after, so each key has to be copied exactly.
			/// </summary>
			public static string text1_gold {get{return Get ("skill/passive/text1_gold");}}
			public static string text2_mongold {get{return Get ("skill/passive/text2_mongold");}}
			public static string text3_jewel {get{return Get ("skill/passive/text3_jewel");}}
			public static string text4_emble {get{return Get ("skill/passive/text4_emble");}}
		}

		/// <summary>
		/// Terms under souldungeon/monster. One of them, souldungeon/monster/name, is also the
		/// start of other keys. Since these classes are flat siblings, that term is
		/// souldungeon_monster.name while the longer keys sit in souldungeon_monster_name, and the
		/// two don't collide.
		/// </summary>
		public static class souldungeon_monster
		{
			public static string mission {get{return Get ("souldungeon/monster/mission");}}
			/// <summary>
			/// Reads the term souldungeon/monster/name itself, not any of the monster1 to monster5
			/// keys below it.
			/// </summary>
			public static string name {get{return Get ("souldungeon/monster/name");}}
			public static string reward {get{return Get ("souldungeon/monster/reward");}}
		}

		/// <summary>
		/// Terms under the three-level path souldungeon/monster/name: five keys, monster1 to
		/// monster5. Monster 3 reads souldungeon/monster/name/monster3.
		/// </summary>
		public static class souldungeon_monster_name
		{
			public static string monster1 {get{return Get ("souldungeon/monster/name/monster1");}}
			public static string monster2 {get{return Get ("souldungeon/monster/name/monster2");}}
			public static string monster3 {get{return Get ("souldungeon/monster/name/monster3");}}
			public static string monster4 {get{return Get ("souldungeon/monster/name/monster4");}}
			public static string monster5 {get{return Get ("souldungeon/monster/name/monster5");}}
		}

		/// <summary>
		/// Terms under story/first: nineteen keys numbered 1 to 19 and listed 1, 10 to 19, then 2
		/// to 9. A sequence shown in numeric order must step by number rather than follow this
		/// listing; step 11 reads story/first/story_11.
		/// </summary>
		public static class story_first
		{
			public static string story_1 {get{return Get ("story/first/story_1");}}
			public static string story_10 {get{return Get ("story/first/story_10");}}
			public static string story_11 {get{return Get ("story/first/story_11");}}
			public static string story_12 {get{return Get ("story/first/story_12");}}
			public static string story_13 {get{return Get ("story/first/story_13");}}
			public static string story_14 {get{return Get ("story/first/story_14");}}
			public static string story_15 {get{return Get ("story/first/story_15");}}
			public static string story_16 {get{return Get ("story/first/story_16");}}
			public static string story_17 {get{return Get ("story/first/story_17");}}
			public static string story_18 {get{return Get ("story/first/story_18");}}
			public static string story_19 {get{return Get ("story/first/story_19");}}
			public static string story_2 {get{return Get ("story/first/story_2");}}
			public static string story_3 {get{return Get ("story/first/story_3");}}
			public static string story_4 {get{return Get ("story/first/story_4");}}
			public static string story_5 {get{return Get ("story/first/story_5");}}
			public static string story_6 {get{return Get ("story/first/story_6");}}
			public static string story_7 {get{return Get ("story/first/story_7");}}
			public static string story_8 {get{return Get ("story/first/story_8");}}
			public static string story_9 {get{return Get ("story/first/story_9");}}
		}

		/// <summary>
		/// Terms under story/tutorial, the largest class here, split by stem: tutorial_alert_bank 1
		/// to 8, dungeon 1 to 24, ending 1 to 24, hero 1 to 17, last 1 to 25, pet 1 to 14, reset 1
		/// to 23, shop 1 to 36, stage100 1 to 19 and stage50 1 to 11. Each stem counts from 1, and
		/// every key has the form story/tutorial/tutorial_ + stem + _ + n.
		/// </summary>
		public static class story_tutorial
		{
			/// <summary>
			/// The bank stem is alert_bank, so step 5 reads story/tutorial/tutorial_alert_bank_5;
			/// the alert in this key has no tie to the alert class.
			/// </summary>
			public static string tutorial_alert_bank_1 {get{return Get ("story/tutorial/tutorial_alert_bank_1");}}
			public static string tutorial_alert_bank_2 {get{return Get ("story/tutorial/tutorial_alert_bank_2");}}
			public static string tutorial_alert_bank_3 {get{return Get ("story/tutorial/tutorial_alert_bank_3");}}
			public static string tutorial_alert_bank_4 {get{return Get ("story/tutorial/tutorial_alert_bank_4");}}
			public static string tutorial_alert_bank_5 {get{return Get ("story/tutorial/tutorial_alert_bank_5");}}
			public static string tutorial_alert_bank_6 {get{return Get ("story/tutorial/tutorial_alert_bank_6");}}
			public static string tutorial_alert_bank_7 {get{return Get ("story/tutorial/tutorial_alert_bank_7");}}
			public static string tutorial_alert_bank_8 {get{return Get ("story/tutorial/tutorial_alert_bank_8");}}
			/// <summary>
			/// Dungeon steps run 1 to 24, and step 24 reads story/tutorial/tutorial_dungeon_24. The
			/// listing order, 1, 10 to 19, 2, 20 to 24, 3 to 9, is not step order.
			/// </summary>
			public static string tutorial_dungeon_1 {get{return Get ("story/tutorial/tutorial_dungeon_1");}}
			public static string tutorial_dungeon_10 {get{return Get ("story/tutorial/tutorial_dungeon_10");}}
			public static string tutorial_dungeon_11 {get{return Get ("story/tutorial/tutorial_dungeon_11");}}
			public static string tutorial_dungeon_12 {get{return Get ("story/tutorial/tutorial_dungeon_12");}}
			public static string tutorial_dungeon_13 {get{return Get ("story/tutorial/tutorial_dungeon_13");}}
			public static string tutorial_dungeon_14 {get{return Get ("story/tutorial/tutorial_dungeon_14");}}
			public static string tutorial_dungeon_15 {get{return Get ("story/tutorial/tutorial_dungeon_15");}}
			public static string tutorial_dungeon_16 {get{return Get ("story/tutorial/tutorial_dungeon_16");}}
			public static string tutorial_dungeon_17 {get{return Get ("story/tutorial/tutorial_dungeon_17");}}
			public static string tutorial_dungeon_18 {get{return Get ("story/tutorial/tutorial_dungeon_18");}}
			public static string tutorial_dungeon_19 {get{return Get ("story/tutorial/tutorial_dungeon_19");}}
			public static string tutorial_dungeon_2 {get{return Get ("story/tutorial/tutorial_dungeon_2");}}
			public static string tutorial_dungeon_20 {get{return Get ("story/tutorial/tutorial_dungeon_20");}}
			public static string tutorial_dungeon_21 {get{return Get ("story/tutorial/tutorial_dungeon_21");}}
			public static string tutorial_dungeon_22 {get{return Get ("story/tutorial/tutorial_dungeon_22");}}
			public static string tutorial_dungeon_23 {get{return Get ("story/tutorial/tutorial_dungeon_23");}}
			public static string tutorial_dungeon_24 {get{return Get ("story/tutorial/tutorial_dungeon_24");}}
			public static string tutorial_dungeon_3 {get{return Get ("story/tutorial/tutorial_dungeon_3");}}
			public static string tutorial_dungeon_4 {get{return Get ("story/tutorial/tutorial_dungeon_4");}}
			public static string tutorial_dungeon_5 {get{return Get ("story/tutorial/tutorial_dungeon_5");}}
			public static string tutorial_dungeon_6 {get{return Get ("story/tutorial/tutorial_dungeon_6");}}
			public static string tutorial_dungeon_7 {get{return Get ("story/tutorial/tutorial_dungeon_7");}}
			public static string tutorial_dungeon_8 {get{return Get ("story/tutorial/tutorial_dungeon_8");}}
			public static string tutorial_dungeon_9 {get{return Get ("story/tutorial/tutorial_dungeon_9");}}
			/// <summary>
			/// Ending steps run 1 to 24, the same count and layout as the dungeon run.
			/// </summary>
			public static string tutorial_ending_1 {get{return Get ("story/tutorial/tutorial_ending_1");}}
			public static string tutorial_ending_10 {get{return Get ("story/tutorial/tutorial_ending_10");}}
			public static string tutorial_ending_11 {get{return Get ("story/tutorial/tutorial_ending_11");}}
			public static string tutorial_ending_12 {get{return Get ("story/tutorial/tutorial_ending_12");}}
			public static string tutorial_ending_13 {get{return Get ("story/tutorial/tutorial_ending_13");}}
			public static string tutorial_ending_14 {get{return Get ("story/tutorial/tutorial_ending_14");}}
			public static string tutorial_ending_15 {get{return Get ("story/tutorial/tutorial_ending_15");}}
			public static string tutorial_ending_16 {get{return Get ("story/tutorial/tutorial_ending_16");}}
			public static string tutorial_ending_17 {get{return Get ("story/tutorial/tutorial_ending_17");}}
			public static string tutorial_ending_18 {get{return Get ("story/tutorial/tutorial_ending_18");}}
			public static string tutorial_ending_19 {get{return Get ("story/tutorial/tutorial_ending_19");}}
			public static string tutorial_ending_2 {get{return Get ("story/tutorial/tutorial_ending_2");}}
			public static string tutorial_ending_20 {get{return Get ("story/tutorial/tutorial_ending_20");}}
			public static string tutorial_ending_21 {get{return Get ("story/tutorial/tutorial_ending_21");}}
			public static string tutorial_ending_22 {get{return Get ("story/tutorial/tutorial_ending_22");}}
			public static string tutorial_ending_23 {get{return Get ("story/tutorial/tutorial_ending_23");}}
			public static string tutorial_ending_24 {get{return Get ("story/tutorial/tutorial_ending_24");}}
			public static string tutorial_ending_3 {get{return Get ("story/tutorial/tutorial_ending_3");}}
			public static string tutorial_ending_4 {get{return Get ("story/tutorial/tutorial_ending_4");}}
			public static string tutorial_ending_5 {get{return Get ("story/tutorial/tutorial_ending_5");}}
			public static string tutorial_ending_6 {get{return Get ("story/tutorial/tutorial_ending_6");}}
			public static string tutorial_ending_7 {get{return Get ("story/tutorial/tutorial_ending_7");}}
			public static string tutorial_ending_8 {get{return Get ("story/tutorial/tutorial_ending_8");}}
			public static string tutorial_ending_9 {get{return Get ("story/tutorial/tutorial_ending_9");}}
			/// <summary>
			/// Hero steps run 1 to 17. The run stops at 17, so a built key for 18 or above matches
			/// none of these properties.
			/// </summary>
			public static string tutorial_hero_1 {get{return Get ("story/tutorial/tutorial_hero_1");}}
			public static string tutorial_hero_10 {get{return Get ("story/tutorial/tutorial_hero_10");}}
			public static string tutorial_hero_11 {get{return Get ("story/tutorial/tutorial_hero_11");}}
			public static string tutorial_hero_12 {get{return Get ("story/tutorial/tutorial_hero_12");}}
			public static string tutorial_hero_13 {get{return Get ("story/tutorial/tutorial_hero_13");}}
			public static string tutorial_hero_14 {get{return Get ("story/tutorial/tutorial_hero_14");}}
			public static string tutorial_hero_15 {get{return Get ("story/tutorial/tutorial_hero_15");}}
			public static string tutorial_hero_16 {get{return Get ("story/tutorial/tutorial_hero_16");}}
			public static string tutorial_hero_17 {get{return Get ("story/tutorial/tutorial_hero_17");}}
			public static string tutorial_hero_2 {get{return Get ("story/tutorial/tutorial_hero_2");}}
			public static string tutorial_hero_3 {get{return Get ("story/tutorial/tutorial_hero_3");}}
			public static string tutorial_hero_4 {get{return Get ("story/tutorial/tutorial_hero_4");}}
			public static string tutorial_hero_5 {get{return Get ("story/tutorial/tutorial_hero_5");}}
			public static string tutorial_hero_6 {get{return Get ("story/tutorial/tutorial_hero_6");}}
			public static string tutorial_hero_7 {get{return Get ("story/tutorial/tutorial_hero_7");}}
			public static string tutorial_hero_8 {get{return Get ("story/tutorial/tutorial_hero_8");}}
			public static string tutorial_hero_9 {get{return Get ("story/tutorial/tutorial_hero_9");}}
			/// <summary>
			/// Last steps run 1 to 25, one more than the dungeon and ending runs.
			/// </summary>
			public static string tutorial_last_1 {get{return Get ("story/tutorial/tutorial_last_1");}}
			public static string tutorial_last_10 {get{return Get ("story/tutorial/tutorial_last_10");}}
			public static string tutorial_last_11 {get{return Get ("story/tutorial/tutorial_last_11");}}
			public static string tutorial_last_12 {get{return Get ("story/tutorial/tutorial_last_12");}}
			public static string tutorial_last_13 {get{return Get ("story/tutorial/tutorial_last_13");}}
			public static string tutorial_last_14 {get{return Get ("story/tutorial/tutorial_last_14");}}
			public static string tutorial_last_15 {get{return Get ("story/tutorial/tutorial_last_15");}}
			public static string tutorial_last_16 {get{return Get ("story/tutorial/tutorial_last_16");}}
			public static string tutorial_last_17 {get{return Get ("story/tutorial/tutorial_last_17");}}
			public static string tutorial_last_18 {get{return Get ("story/tutorial/tutorial_last_18");}}
			public static string tutorial_last_19 {get{return Get ("story/tutorial/tutorial_last_19");}}
			public static string tutorial_last_2 {get{return Get ("story/tutorial/tutorial_last_2");}}
			public static string tutorial_last_20 {get{return Get ("story/tutorial/tutorial_last_20");}}
			public static string tutorial_last_21 {get{return Get ("story/tutorial/tutorial_last_21");}}
			public static string tutorial_last_22 {get{return Get ("story/tutorial/tutorial_last_22");}}
			public static string tutorial_last_23 {get{return Get ("story/tutorial/tutorial_last_23");}}
			public static string tutorial_last_24 {get{return Get ("story/tutorial/tutorial_last_24");}}
			public static string tutorial_last_25 {get{return Get ("story/tutorial/tutorial_last_25");}}
			public static string tutorial_last_3 {get{return Get ("story/tutorial/tutorial_last_3");}}
			public static string tutorial_last_4 {get{return Get ("story/tutorial/tutorial_last_4");}}
			public static string tutorial_last_5 {get{return Get ("story/tutorial/tutorial_last_5");}}
			public static string tutorial_last_6 {get{return Get ("story/tutorial/tutorial_last_6");}}
			public static string tutorial_last_7 {get{return Get ("story/tutorial/tutorial_last_7");}}
			public static string tutorial_last_8 {get{return Get ("story/tutorial/tutorial_last_8");}}
			public static string tutorial_last_9 {get{return Get ("story/tutorial/tutorial_last_9");}}
			/// <summary>
			/// Pet steps run 1 to 14. These keys are separate from the pet/skill keys, which sit
			/// under another category.
			/// </summary>
			public static string tutorial_pet_1 {get{return Get ("story/tutorial/tutorial_pet_1");}}
			public static string tutorial_pet_10 {get{return Get ("story/tutorial/tutorial_pet_10");}}
			public static string tutorial_pet_11 {get{return Get ("story/tutorial/tutorial_pet_11");}}
			public static string tutorial_pet_12 {get{return Get ("story/tutorial/tutorial_pet_12");}}
			public static string tutorial_pet_13 {get{return Get ("story/tutorial/tutorial_pet_13");}}
			public static string tutorial_pet_14 {get{return Get ("story/tutorial/tutorial_pet_14");}}
			public static string tutorial_pet_2 {get{return Get ("story/tutorial/tutorial_pet_2");}}
			public static string tutorial_pet_3 {get{return Get ("story/tutorial/tutorial_pet_3");}}
			public static string tutorial_pet_4 {get{return Get ("story/tutorial/tutorial_pet_4");}}
			public static string tutorial_pet_5 {get{return Get ("story/tutorial/tutorial_pet_5");}}
			public static string tutorial_pet_6 {get{return Get ("story/tutorial/tutorial_pet_6");}}
			public static string tutorial_pet_7 {get{return Get ("story/tutorial/tutorial_pet_7");}}
			public static string tutorial_pet_8 {get{return Get ("story/tutorial/tutorial_pet_8");}}
			public static string tutorial_pet_9 {get{return Get ("story/tutorial/tutorial_pet_9");}}
			/// <summary>
			/// Reset steps run 1 to 23, listed 1, 10 to 19, 2, 20 to 23, then 3 to 9.
			/// </summary>
			public static string tutorial_reset_1 {get{return Get ("story/tutorial/tutorial_reset_1");}}
			public static string tutorial_reset_10 {get{return Get ("story/tutorial/tutorial_reset_10");}}
			public static string tutorial_reset_11 {get{return Get ("story/tutorial/tutorial_reset_11");}}
			public static string tutorial_reset_12 {get{return Get ("story/tutorial/tutorial_reset_12");}}
			public static string tutorial_reset_13 {get{return Get ("story/tutorial/tutorial_reset_13");}}
			public static string tutorial_reset_14 {get{return Get ("story/tutorial/tutorial_reset_14");}}
			public static string tutorial_reset_15 {get{return Get ("story/tutorial/tutorial_reset_15");}}
			public static string tutorial_reset_16 {get{return Get ("story/tutorial/tutorial_reset_16");}}
			public static string tutorial_reset_17 {get{return Get ("story/tutorial/tutorial_reset_17");}}
			public static string tutorial_reset_18 {get{return Get ("story/tutorial/tutorial_reset_18");}}
			public static string tutorial_reset_19 {get{return Get ("story/tutorial/tutorial_reset_19");}}
			public static string tutorial_reset_2 {get{return Get ("story/tutorial/tutorial_reset_2");}}
			public static string tutorial_reset_20 {get{return Get ("story/tutorial/tutorial_reset_20");}}
			public static string tutorial_reset_21 {get{return Get ("story/tutorial/tutorial_reset_21");}}
			public static string tutorial_reset_22 {get{return Get ("story/tutorial/tutorial_reset_22");}}
			public static string tutorial_reset_23 {get{return Get ("story/tutorial/tutorial_reset_23");}}
			public static string tutorial_reset_3 {get{return Get ("story/tutorial/tutorial_reset_3");}}
			public static string tutorial_reset_4 {get{return Get ("story/tutorial/tutorial_reset_4");}}
			public static string tutorial_reset_5 {get{return Get ("story/tutorial/tutorial_reset_5");}}
			public static string tutorial_reset_6 {get{return Get ("story/tutorial/tutorial_reset_6");}}
			public static string tutorial_reset_7 {get{return Get ("story/tutorial/tutorial_reset_7");}}
			public static string tutorial_reset_8 {get{return Get ("story/tutorial/tutorial_reset_8");}}
			public static string tutorial_reset_9 {get{return Get ("story/tutorial/tutorial_reset_9");}}
			/// <summary>
			/// Shop steps run 1 to 36, the longest run here. With two-digit numbers up to 36, the
			/// listing goes 1, 10 to 19, 2, 20 to 29, 3, 30 to 36, then 4 to 9.
			/// </summary>
			public static string tutorial_shop_1 {get{return Get ("story/tutorial/tutorial_shop_1");}}
			public static string tutorial_shop_10 {get{return Get ("story/tutorial/tutorial_shop_10");}}
			public static string tutorial_shop_11 {get{return Get ("story/tutorial/tutorial_shop_11");}}
			public static string tutorial_shop_12 {get{return Get ("story/tutorial/tutorial_shop_12");}}
			public static string tutorial_shop_13 {get{return Get ("story/tutorial/tutorial_shop_13");}}
			public static string tutorial_shop_14 {get{return Get ("story/tutorial/tutorial_shop_14");}}
			public static string tutorial_shop_15 {get{return Get ("story/tutorial/tutorial_shop_15");}}
			public static string tutorial_shop_16 {get{return Get ("story/tutorial/tutorial_shop_16");}}
			public static string tutorial_shop_17 {get{return Get ("story/tutorial/tutorial_shop_17");}}
			public static string tutorial_shop_18 {get{return Get ("story/tutorial/tutorial_shop_18");}}
			public static string tutorial_shop_19 {get{return Get ("story/tutorial/tutorial_shop_19");}}
			public static string tutorial_shop_2 {get{return Get ("story/tutorial/tutorial_shop_2");}}
			public static string tutorial_shop_20 {get{return Get ("story/tutorial/tutorial_shop_20");}}
			public static string tutorial_shop_21 {get{return Get ("story/tutorial/tutorial_shop_21");}}
			public static string tutorial_shop_22 {get{return Get ("story/tutorial/tutorial_shop_22");}}
			public static string tutorial_shop_23 {get{return Get ("story/tutorial/tutorial_shop_23");}}
			public static string tutorial_shop_24 {get{return Get ("story/tutorial/tutorial_shop_24");}}
			public static string tutorial_shop_25 {get{return Get ("story/tutorial/tutorial_shop_25");}}
			public static string tutorial_shop_26 {get{return Get ("story/tutorial/tutorial_shop_26");}}
			public static string tutorial_shop_27 {get{return Get ("story/tutorial/tutorial_shop_27");}}
			public static string tutorial_shop_28 {get{return Get ("story/tutorial/tutorial_shop_28");}}
			public static string tutorial_shop_29 {get{return Get ("story/tutorial/tutorial_shop_29");}}
			public static string tutorial_shop_3 {get{return Get ("story/tutorial/tutorial_shop_3");}}
			public static string tutorial_shop_30 {get{return Get ("story/tutorial/tutorial_shop_30");}}
			public static string tutorial_shop_31 {get{return Get ("story/tutorial/tutorial_shop_31");}}
			public static string tutorial_shop_32 {get{return Get ("story/tutorial/tutorial_shop_32");}}
			public static string tutorial_shop_33 {get{return Get ("story/tutorial/tutorial_shop_33");}}
			public static string tutorial_shop_34 {get{return Get ("story/tutorial/tutorial_shop_34");}}
			public static string tutorial_shop_35 {get{return Get ("story/tutorial/tutorial_shop_35");}}
			public static string tutorial_shop_36 {get{return Get ("story/tutorial/tutorial_shop_36");}}
			public static string tutorial_shop_4 {get{return Get ("story/tutorial/tutorial_shop_4");}}
			public static string tutorial_shop_5 {get{return Get ("story/tutorial/tutorial_shop_5");}}
			public static string tutorial_shop_6 {get{return Get ("story/tutorial/tutorial_shop_6");}}
			public static string tutorial_shop_7 {get{return Get ("story/tutorial/tutorial_shop_7");}}
			public static string tutorial_shop_8 {get{return Get ("story/tutorial/tutorial_shop_8");}}
			public static string tutorial_shop_9 {get{return Get ("story/tutorial/tutorial_shop_9");}}
			/// <summary>
			/// stage100 is listed ahead of stage50 because keys are compared character by character
			/// and 1 sorts before 5, even though 50 is the smaller number. The 100 and 50 belong to
			/// the stem; the trailing number, 1 to 19 here, is the step.
			/// </summary>
			public static string tutorial_stage100_1 {get{return Get ("story/tutorial/tutorial_stage100_1");}}
			public static string tutorial_stage100_10 {get{return Get ("story/tutorial/tutorial_stage100_10");}}
			public static string tutorial_stage100_11 {get{return Get ("story/tutorial/tutorial_stage100_11");}}
			public static string tutorial_stage100_12 {get{return Get ("story/tutorial/tutorial_stage100_12");}}
			public static string tutorial_stage100_13 {get{return Get ("story/tutorial/tutorial_stage100_13");}}
			public static string tutorial_stage100_14 {get{return Get ("story/tutorial/tutorial_stage100_14");}}
			public static string tutorial_stage100_15 {get{return Get ("story/tutorial/tutorial_stage100_15");}}
			public static string tutorial_stage100_16 {get{return Get ("story/tutorial/tutorial_stage100_16");}}
			public static string tutorial_stage100_17 {get{return Get ("story/tutorial/tutorial_stage100_17");}}
			public static string tutorial_stage100_18 {get{return Get ("story/tutorial/tutorial_stage100_18");}}
			public static string tutorial_stage100_19 {get{return Get ("story/tutorial/tutorial_stage100_19");}}
			public static string tutorial_stage100_2 {get{return Get ("story/tutorial/tutorial_stage100_2");}}
			public static string tutorial_stage100_3 {get{return Get ("story/tutorial/tutorial_stage100_3");}}
			public static string tutorial_stage100_4 {get{return Get ("story/tutorial/tutorial_stage100_4");}}
			public static string tutorial_stage100_5 {get{return Get ("story/tutorial/tutorial_stage100_5");}}
			public static string tutorial_stage100_6 {get{return Get ("story/tutorial/tutorial_stage100_6");}}
			public static string tutorial_stage100_7 {get{return Get ("story/tutorial/tutorial_stage100_7");}}
			public static string tutorial_stage100_8 {get{return Get ("story/tutorial/tutorial_stage100_8");}}
			public static string tutorial_stage100_9 {get{return Get ("story/tutorial/tutorial_stage100_9");}}
			/// <summary>
			/// stage50 steps run 1 to 11, and step 11 reads story/tutorial/tutorial_stage50_11.
			/// </summary>
			public static string tutorial_stage50_1 {get{return Get ("story/tutorial/tutorial_stage50_1");}}
			public static string tutorial_stage50_10 {get{return Get ("story/tutorial/tutorial_stage50_10");}}
			public static string tutorial_stage50_11 {get{return Get ("story/tutorial/tutorial_stage50_11");}}
			public static string tutorial_stage50_2 {get{return Get ("story/tutorial/tutorial_stage50_2");}}
			public static string tutorial_stage50_3 {get{return Get ("story/tutorial/tutorial_stage50_3");}}
			public static string tutorial_stage50_4 {get{return Get ("story/tutorial/tutorial_stage50_4");}}
			public static string tutorial_stage50_5 {get{return Get ("story/tutorial/tutorial_stage50_5");}}
			public static string tutorial_stage50_6 {get{return Get ("story/tutorial/tutorial_stage50_6");}}
			public static string tutorial_stage50_7 {get{return Get ("story/tutorial/tutorial_stage50_7");}}
			public static string tutorial_stage50_8 {get{return Get ("story/tutorial/tutorial_stage50_8");}}
			public static string tutorial_stage50_9 {get{return Get ("story/tutorial/tutorial_stage50_9");}}
		}

		/// <summary>
		/// Terms under village_shop_name/, a single segment whose underscores carry over, so the
		/// class and the path read the same. There are twenty-five building names, 1 to 25, and
		/// building 21 reads village_shop_name/name_building_21.
		/// </summary>
		public static class village_shop_name
		{
			public static string name_building_1 {get{return Get ("village_shop_name/name_building_1");}}
			public static string name_building_10 {get{return Get ("village_shop_name/name_building_10");}}
			public static string name_building_11 {get{return Get ("village_shop_name/name_building_11");}}
			public static string name_building_12 {get{return Get ("village_shop_name/name_building_12");}}
			public static string name_building_13 {get{return Get ("village_shop_name/name_building_13");}}
			public static string name_building_14 {get{return Get ("village_shop_name/name_building_14");}}
			public static string name_building_15 {get{return Get ("village_shop_name/name_building_15");}}
			public static string name_building_16 {get{return Get ("village_shop_name/name_building_16");}}
			public static string name_building_17 {get{return Get ("village_shop_name/name_building_17");}}
			public static string name_building_18 {get{return Get ("village_shop_name/name_building_18");}}
			public static string name_building_19 {get{return Get ("village_shop_name/name_building_19");}}
			public static string name_building_2 {get{return Get ("village_shop_name/name_building_2");}}
			public static string name_building_20 {get{return Get ("village_shop_name/name_building_20");}}
			public static string name_building_21 {get{return Get ("village_shop_name/name_building_21");}}
			public static string name_building_22 {get{return Get ("village_shop_name/name_building_22");}}
			public static string name_building_23 {get{return Get ("village_shop_name/name_building_23");}}
			public static string name_building_24 {get{return Get ("village_shop_name/name_building_24");}}
			public static string name_building_25 {get{return Get ("village_shop_name/name_building_25");}}
			public static string name_building_3 {get{return Get ("village_shop_name/name_building_3");}}
			public static string name_building_4 {get{return Get ("village_shop_name/name_building_4");}}
			public static string name_building_5 {get{return Get ("village_shop_name/name_building_5");}}
			public static string name_building_6 {get{return Get ("village_shop_name/name_building_6");}}
			public static string name_building_7 {get{return Get ("village_shop_name/name_building_7");}}
			public static string name_building_8 {get{return Get ("village_shop_name/name_building_8");}}
			public static string name_building_9 {get{return Get ("village_shop_name/name_building_9");}}
		}

		/// <summary>
		/// Terms under weapon_name/jewel: nine keys, 1 to 9, listed in numeric order since all are
		/// single digits. The stem jewel_name has no underscore before the number, so jewel 4 reads
		/// weapon_name/jewel/jewel_name4.
		/// </summary>
		public static class weapon_name_jewel
		{
			public static string jewel_name1 {get{return Get ("weapon_name/jewel/jewel_name1");}}
			public static string jewel_name2 {get{return Get ("weapon_name/jewel/jewel_name2");}}
			public static string jewel_name3 {get{return Get ("weapon_name/jewel/jewel_name3");}}
			public static string jewel_name4 {get{return Get ("weapon_name/jewel/jewel_name4");}}
			public static string jewel_name5 {get{return Get ("weapon_name/jewel/jewel_name5");}}
			public static string jewel_name6 {get{return Get ("weapon_name/jewel/jewel_name6");}}
			public static string jewel_name7 {get{return Get ("weapon_name/jewel/jewel_name7");}}
			public static string jewel_name8 {get{return Get ("weapon_name/jewel/jewel_name8");}}
			public static string jewel_name9 {get{return Get ("weapon_name/jewel/jewel_name9");}}
		}

		/// <summary>
		/// Terms under weapon_name/neckless: fifteen keys, name_neckless1 to name_neckless15, with
		/// no underscore before the number. They are listed 1, 10 to 15, then 2 to 9.
		/// </summary>
		public static class weapon_name_neckless
		{
			public static string name_neckless1 {get{return Get ("weapon_name/neckless/name_neckless1");}}
			public static string name_neckless10 {get{return Get ("weapon_name/neckless/name_neckless10");}}
			public static string name_neckless11 {get{return Get ("weapon_name/neckless/name_neckless11");}}
			public static string name_neckless12 {get{return Get ("weapon_name/neckless/name_neckless12");}}
			public static string name_neckless13 {get{return Get ("weapon_name/neckless/name_neckless13");}}
			public static string name_neckless14 {get{return Get ("weapon_name/neckless/name_neckless14");}}
			public static string name_neckless15 {get{return Get ("weapon_name/neckless/name_neckless15");}}
			public static string name_neckless2 {get{return Get ("weapon_name/neckless/name_neckless2");}}
			public static string name_neckless3 {get{return Get ("weapon_name/neckless/name_neckless3");}}
			public static string name_neckless4 {get{return Get ("weapon_name/neckless/name_neckless4");}}
			public static string name_neckless5 {get{return Get ("weapon_name/neckless/name_neckless5");}}
			public static string name_neckless6 {get{return Get ("weapon_name/neckless/name_neckless6");}}
			public static string name_neckless7 {get{return Get ("weapon_name/neckless/name_neckless7");}}
			public static string name_neckless8 {get{return Get ("weapon_name/neckless/name_neckless8");}}
			public static string name_neckless9 {get{return Get ("weapon_name/neckless/name_neckless9");}}
		}

		/// <summary>
		/// Terms under weapon_name/piece: nine single-word keys. weapon_text_piece uses the same
		/// nine last segments under weapon_text/piece, so a name and its text pair up by property
		/// name. weapon_name_piece.gold reads weapon_name/piece/gold, and weapon_text_piece.gold
		/// reads weapon_text/piece/gold.
		/// </summary>
		public static class weapon_name_piece
		{
			public static string att {get{return Get ("weapon_name/piece/att");}}
			public static string crt {get{return Get ("weapon_name/piece/crt");}}
			public static string emble {get{return Get ("weapon_name/piece/emble");}}
			public static string gold {get{return Get ("weapon_name/piece/gold");}}
			public static string jewel {get{return Get ("weapon_name/piece/jewel");}}
			public static string mongold {get{return Get ("weapon_name/piece/mongold");}}
			public static string petatt {get{return Get ("weapon_name/piece/petatt");}}
			public static string petcrt {get{return Get ("weapon_name/piece/petcrt");}}
			public static string supercrt {get{return Get ("weapon_name/piece/supercrt");}}
		}

		/// <summary>
		/// Terms under weapon_name/set: two name keys and two text keys, paired by their trailing 1
		/// or 2. Unlike the piece classes, the texts sit in the same category as the names.
		/// </summary>
		public static class weapon_name_set
		{
			public static string set_name_1 {get{return Get ("weapon_name/set/set_name_1");}}
			public static string set_name_2 {get{return Get ("weapon_name/set/set_name_2");}}
			public static string set_text_1 {get{return Get ("weapon_name/set/set_text_1");}}
			public static string set_text_2 {get{return Get ("weapon_name/set/set_text_2");}}
		}

		/// <summary>
		/// Terms under weapon_name/shield. The category says shield while the keys use
		/// name_defense, so shield 9 reads weapon_name/shield/name_defense9. Numbers 1 to 11 are
		/// listed 1, 10, 11, then 2 to 9.
		/// </summary>
		public static class weapon_name_shield
		{
			public static string name_defense1 {get{return Get ("weapon_name/shield/name_defense1");}}
			public static string name_defense10 {get{return Get ("weapon_name/shield/name_defense10");}}
			public static string name_defense11 {get{return Get ("weapon_name/shield/name_defense11");}}
			public static string name_defense2 {get{return Get ("weapon_name/shield/name_defense2");}}
			public static string name_defense3 {get{return Get ("weapon_name/shield/name_defense3");}}
			public static string name_defense4 {get{return Get ("weapon_name/shield/name_defense4");}}
			public static string name_defense5 {get{return Get ("weapon_name/shield/name_defense5");}}
			public static string name_defense6 {get{return Get ("weapon_name/shield/name_defense6");}}
			public static string name_defense7 {get{return Get ("weapon_name/shield/name_defense7");}}
			public static string name_defense8 {get{return Get ("weapon_name/shield/name_defense8");}}
			public static string name_defense9 {get{return Get ("weapon_name/shield/name_defense9");}}
		}

		/// <summary>
		/// Terms under weapon_name/soul_neckless: nine keys of the form name_soul_ring_ plus a
		/// suffix. The suffixes track the weapon_name_piece keys but not letter for letter, with
		/// pet_att and pet_crt here against petatt and petcrt there. A suffix from one class can't
		/// be reused unchanged in the other.
		/// </summary>
		public static class weapon_name_soul_neckless
		{
			public static string name_soul_ring_att {get{return Get ("weapon_name/soul_neckless/name_soul_ring_att");}}
			public static string name_soul_ring_crt {get{return Get ("weapon_name/soul_neckless/name_soul_ring_crt");}}
			public static string name_soul_ring_emble {get{return Get ("weapon_name/soul_neckless/name_soul_ring_emble");}}
			public static string name_soul_ring_gold {get{return Get ("weapon_name/soul_neckless/name_soul_ring_gold");}}
			public static string name_soul_ring_jewel {get{return Get ("weapon_name/soul_neckless/name_soul_ring_jewel");}}
			public static string name_soul_ring_mongold {get{return Get ("weapon_name/soul_neckless/name_soul_ring_mongold");}}
			public static string name_soul_ring_pet_att {get{return Get ("weapon_name/soul_neckless/name_soul_ring_pet_att");}}
			public static string name_soul_ring_pet_crt {get{return Get ("weapon_name/soul_neckless/name_soul_ring_pet_crt");}}
			public static string name_soul_ring_supercrt {get{return Get ("weapon_name/soul_neckless/name_soul_ring_supercrt");}}
		}

		/// <summary>
		/// Terms under weapon_name/soulset0: five single-word keys. weapon_name_soulset1 has the
		/// same five property names, and only the digit in the path tells them apart.
		/// weapon_name_soulset0.sword reads weapon_name/soulset0/sword, while
		/// weapon_name_soulset1.sword reads weapon_name/soulset1/sword.
		/// </summary>
		public static class weapon_name_soulset0
		{
			public static string armor {get{return Get ("weapon_name/soulset0/armor");}}
			public static string helmet {get{return Get ("weapon_name/soulset0/helmet");}}
			public static string shield {get{return Get ("weapon_name/soulset0/shield");}}
			public static string sword {get{return Get ("weapon_name/soulset0/sword");}}
			public static string wing {get{return Get ("weapon_name/soulset0/wing");}}
		}

		/// <summary>
		/// Holds the same five keys as weapon_name_soulset0, under weapon_name/soulset1. A key for
		/// set s and slot p is built as weapon_name/soulset + s + / + p, giving
		/// weapon_name/soulset1/wing for s = 1 and p = wing.
		/// </summary>
		public static class weapon_name_soulset1
		{
			public static string armor {get{return Get ("weapon_name/soulset1/armor");}}
			public static string helmet {get{return Get ("weapon_name/soulset1/helmet");}}
			public static string shield {get{return Get ("weapon_name/soulset1/shield");}}
			public static string sword {get{return Get ("weapon_name/soulset1/sword");}}
			public static string wing {get{return Get ("weapon_name/soulset1/wing");}}
		}

		/// <summary>
		/// Terms under weapon_name/sword: eighty keys, name_sword1 to name_sword80, with no
		/// underscore before the number. The listing runs 1, 10 to 19, 2, 20 to 29 and so on,
		/// ending with 8, 80 and 9. Sword 57 reads weapon_name/sword/name_sword57.
		/// </summary>
		public static class weapon_name_sword
		{
			public static string name_sword1 {get{return Get ("weapon_name/sword/name_sword1");}}
			public static string name_sword10 {get{return Get ("weapon_name/sword/name_sword10");}}
			public static string name_sword11 {get{return Get ("weapon_name/sword/name_sword11");}}
			public static string name_sword12 {get{return Get ("weapon_name/sword/name_sword12");}}
			public static string name_sword13 {get{return Get ("weapon_name/sword/name_sword13");}}
			public static string name_sword14 {get{return Get ("weapon_name/sword/name_sword14");}}
			public static string name_sword15 {get{return Get ("weapon_name/sword/name_sword15");}}
			public static string name_sword16 {get{return Get ("weapon_name/sword/name_sword16");}}
			public static string name_sword17 {get{return Get ("weapon_name/sword/name_sword17");}}
			public static string name_sword18 {get{return Get ("weapon_name/sword/name_sword18");}}
			public static string name_sword19 {get{return Get ("weapon_name/sword/name_sword19");}}
			public static string name_sword2 {get{return Get ("weapon_name/sword/name_sword2");}}
			public static string name_sword20 {get{return Get ("weapon_name/sword/name_sword20");}}
			public static string name_sword21 {get{return Get ("weapon_name/sword/name_sword21");}}
			public static string name_sword22 {get{return Get ("weapon_name/sword/name_sword22");}}
			public static string name_sword23 {get{return Get ("weapon_name/sword/name_sword23");}}
			public static string name_sword24 {get{return Get ("weapon_name/sword/name_sword24");}}
			public static string name_sword25 {get{return Get ("weapon_name/sword/name_sword25");}}
			public static string name_sword26 {get{return Get ("weapon_name/sword/name_sword26");}}
			public static string name_sword27 {get{return Get ("weapon_name/sword/name_sword27");}}
			public static string name_sword28 {get{return Get ("weapon_name/sword/name_sword28");}}
			public static string name_sword29 {get{return Get ("weapon_name/sword/name_sword29");}}
			public static string name_sword3 {get{return Get ("weapon_name/sword/name_sword3");}}
			public static string name_sword30 {get{return Get ("weapon_name/sword/name_sword30");}}
			public static string name_sword31 {get{return Get ("weapon_name/sword/name_sword31");}}
			public static string name_sword32 {get{return Get ("weapon_name/sword/name_sword32");}}
			public static string name_sword33 {get{return Get ("weapon_name/sword/name_sword33");}}
			public static string name_sword34 {get{return Get ("weapon_name/sword/name_sword34");}}
			public static string name_sword35 {get{return Get ("weapon_name/sword/name_sword35");}}
			public static string name_sword36 {get{return Get ("weapon_name/sword/name_sword36");}}
			public static string name_sword37 {get{return Get ("weapon_name/sword/name_sword37");}}
			public static string name_sword38 {get{return Get ("weapon_name/sword/name_sword38");}}
			public static string name_sword39 {get{return Get ("weapon_name/sword/name_sword39");}}
			public static string name_sword4 {get{return Get ("weapon_name/sword/name_sword4");}}
			public static string name_sword40 {get{return Get ("weapon_name/sword/name_sword40");}}
			public static string name_sword41 {get{return Get ("weapon_name/sword/name_sword41");}}
			public static string name_sword42 {get{return Get ("weapon_name/sword/name_sword42");}}
			public static string name_sword43 {get{return Get ("weapon_name/sword/name_sword43");}}
			public static string name_sword44 {get{return Get ("weapon_name/sword/name_sword44");}}
			public static string name_sword45 {get{return Get ("weapon_name/sword/name_sword45");}}
			public static string name_sword46 {get{return Get ("weapon_name/sword/name_sword46");}}
			public static string name_sword47 {get{return Get ("weapon_name/sword/name_sword47");}}
			public static string name_sword48 {get{return Get ("weapon_name/sword/name_sword48");}}
			public static string name_sword49 {get{return Get ("weapon_name/sword/name_sword49");}}
			/// <summary>
			/// name_sword5 comes directly before name_sword50 to name_sword59. The numeric order of
			/// swords is not the order of these properties.
			/// </summary>
			public static string name_sword5 {get{return Get ("weapon_name/sword/name_sword5");}}
			public static string name_sword50 {get{return Get ("weapon_name/sword/name_sword50");}}
			public static string name_sword51 {get{return Get ("weapon_name/sword/name_sword51");}}
			public static string name_sword52 {get{return Get ("weapon_name/sword/name_sword52");}}
			public static string name_sword53 {get{return Get ("weapon_name/sword/name_sword53");}}
			public static string name_sword54 {get{return Get ("weapon_name/sword/name_sword54");}}
			public static string name_sword55 {get{return Get ("weapon_name/sword/name_sword55");}}
			public static string name_sword56 {get{return Get ("weapon_name/sword/name_sword56");}}
			public static string name_sword57 {get{return Get ("weapon_name/sword/name_sword57");}}
			public static string name_sword58 {get{return Get ("weapon_name/sword/name_sword58");}}
			public static string name_sword59 {get{return Get ("weapon_name/sword/name_sword59");}}
			public static string name_sword6 {get{return Get ("weapon_name/sword/name_sword6");}}
			public static string name_sword60 {get{return Get ("weapon_name/sword/name_sword60");}}
			public static string name_sword61 {get{return Get ("weapon_name/sword/name_sword61");}}
			public static string name_sword62 {get{return Get ("weapon_name/sword/name_sword62");}}
			public static string name_sword63 {get{return Get ("weapon_name/sword/name_sword63");}}
			public static string name_sword64 {get{return Get ("weapon_name/sword/name_sword64");}}
			public static string name_sword65 {get{return Get ("weapon_name/sword/name_sword65");}}
			public static string name_sword66 {get{return Get ("weapon_name/sword/name_sword66");}}
			public static string name_sword67 {get{return Get ("weapon_name/sword/name_sword67");}}
			public static string name_sword68 {get{return Get ("weapon_name/sword/name_sword68");}}
			public static string name_sword69 {get{return Get ("weapon_name/sword/name_sword69");}}
			public static string name_sword7 {get{return Get ("weapon_name/sword/name_sword7");}}
			public static string name_sword70 {get{return Get ("weapon_name/sword/name_sword70");}}
			public static string name_sword71 {get{return Get ("weapon_name/sword/name_sword71");}}
			public static string name_sword72 {get{return Get ("weapon_name/sword/name_sword72");}}
			public static string name_sword73 {get{return Get ("weapon_name/sword/name_sword73");}}
			public static string name_sword74 {get{return Get ("weapon_name/sword/name_sword74");}}
			public static string name_sword75 {get{return Get ("weapon_name/sword/name_sword75");}}
			public static string name_sword76 {get{return Get ("weapon_name/sword/name_sword76");}}
			public static string name_sword77 {get{return Get ("weapon_name/sword/name_sword77");}}
			public static string name_sword78 {get{return Get ("weapon_name/sword/name_sword78");}}
			public static string name_sword79 {get{return Get ("weapon_name/sword/name_sword79");}}
			public static string name_sword8 {get{return Get ("weapon_name/sword/name_sword8");}}
			/// <summary>
			/// name_sword80 is the highest number in the run, and it sits between name_sword8 and
			/// name_sword9 in the listing.
			/// </summary>
			public static string name_sword80 {get{return Get ("weapon_name/sword/name_sword80");}}
			public static string name_sword9 {get{return Get ("weapon_name/sword/name_sword9");}}
		}

		/// <summary>
		/// Terms under weapon_text/piece, with the same nine last segments as weapon_name_piece.
		/// Property names repeat across the two classes, so the enclosing class decides between
		/// weapon_name/piece and weapon_text/piece.
		/// </summary>
		public static class weapon_text_piece
		{
			public static string att {get{return Get ("weapon_text/piece/att");}}
			public static string crt {get{return Get ("weapon_text/piece/crt");}}
			public static string emble {get{return Get ("weapon_text/piece/emble");}}
			public static string gold {get{return Get ("weapon_text/piece/gold");}}
			public static string jewel {get{return Get ("weapon_text/piece/jewel");}}
			public static string mongold {get{return Get ("weapon_text/piece/mongold");}}
			public static string petatt {get{return Get ("weapon_text/piece/petatt");}}
			public static string petcrt {get{return Get ("weapon_text/piece/petcrt");}}
			public static string supercrt {get{return Get ("weapon_text/piece/supercrt");}}
		}

		/// <summary>
		/// Terms under weapon_text/soul_necklace, with text_soul_ring_ keys whose suffixes match
		/// weapon_name_soul_neckless one for one. The category segment is soul_necklace here and
		/// soul_neckless there, and the stems are text_soul_ring_ against name_soul_ring_. Pairing
		/// a name with its text therefore goes by suffix, for example att, not by a shared path.
		/// </summary>
		public static class weapon_text_soul_necklace
		{
			public static string text_soul_ring_att {get{return Get ("weapon_text/soul_necklace/text_soul_ring_att");}}
			public static string text_soul_ring_crt {get{return Get ("weapon_text/soul_necklace/text_soul_ring_crt");}}
			public static string text_soul_ring_emble {get{return Get ("weapon_text/soul_necklace/text_soul_ring_emble");}}
			public static string text_soul_ring_gold {get{return Get ("weapon_text/soul_necklace/text_soul_ring_gold");}}
			public static string text_soul_ring_jewel {get{return Get ("weapon_text/soul_necklace/text_soul_ring_jewel");}}
			public static string text_soul_ring_mongold {get{return Get ("weapon_text/soul_necklace/text_soul_ring_mongold");}}
			public static string text_soul_ring_pet_att {get{return Get ("weapon_text/soul_necklace/text_soul_ring_pet_att");}}
			public static string text_soul_ring_pet_crt {get{return Get ("weapon_text/soul_necklace/text_soul_ring_pet_crt");}}
			public static string text_soul_ring_supercrt {get{return Get ("weapon_text/soul_necklace/text_soul_ring_supercrt");}}
		}

		/// <summary>
		/// Terms under word/else, with a single key, dday, read as word/else/dday.
		/// </summary>
		public static class word_else
		{
			public static string dday {get{return Get ("word/else/dday");}}
		}

		/// <summary>
		/// Terms under word/name, a mix of single words and short families. The grade keys run 0 to
		/// 5 and start at zero, so grade 0 reads word/name/grade0. The dungeon keys run 1 to 4, as
		/// word_dungeon1 to word_dungeon4.
		/// </summary>
		public static class word_name
		{
			public static string grade0 {get{return Get ("word/name/grade0");}}
			public static string grade1 {get{return Get ("word/name/grade1");}}
			public static string grade2 {get{return Get ("word/name/grade2");}}
			public static string grade3 {get{return Get ("word/name/grade3");}}
			public static string grade4 {get{return Get ("word/name/grade4");}}
			public static string grade5 {get{return Get ("word/name/grade5");}}
			/// <summary>
			/// shop_else and shop_sword sit between grade5 and the word_ keys. Everything from
			/// word_awake on shares the word_ stem inside the word/name category.
			/// </summary>
			public static string shop_else {get{return Get ("word/name/shop_else");}}
			public static string shop_sword {get{return Get ("word/name/shop_sword");}}
			public static string word_awake {get{return Get ("word/name/word_awake");}}
			public static string word_bank {get{return Get ("word/name/word_bank");}}
			/// <summary>
			/// word_bank and word_bank_max are separate keys. The shorter one comes first because
			/// it is a prefix of the longer.
			/// </summary>
			public static string word_bank_max {get{return Get ("word/name/word_bank_max");}}
			public static string word_button_set {get{return Get ("word/name/word_button_set");}}
			public static string word_button_unset {get{return Get ("word/name/word_button_unset");}}
			public static string word_dungeon1 {get{return Get ("word/name/word_dungeon1");}}
			public static string word_dungeon2 {get{return Get ("word/name/word_dungeon2");}}
			public static string word_dungeon3 {get{return Get ("word/name/word_dungeon3");}}
			public static string word_dungeon4 {get{return Get ("word/name/word_dungeon4");}}
			public static string word_fail {get{return Get ("word/name/word_fail");}}
			public static string word_first_mail {get{return Get ("word/name/word_first_mail");}}
			public static string word_get {get{return Get ("word/name/word_get");}}
			public static string word_ing {get{return Get ("word/name/word_ing");}}
			public static string word_jewel_bag {get{return Get ("word/name/word_jewel_bag");}}
			public static string word_levelup {get{return Get ("word/name/word_levelup");}}
			public static string word_manager {get{return Get ("word/name/word_manager");}}
			public static string word_monster {get{return Get ("word/name/word_monster");}}
			public static string word_no {get{return Get ("word/name/word_no");}}
			public static string word_off {get{return Get ("word/name/word_off");}}
			public static string word_ok {get{return Get ("word/name/word_ok");}}
			public static string word_rankid {get{return Get ("word/name/word_rankid");}}
			public static string word_recovery {get{return Get ("word/name/word_recovery");}}
			public static string word_recovery_finish {get{return Get ("word/name/word_recovery_finish");}}
			public static string word_reset_dungeon {get{return Get ("word/name/word_reset_dungeon");}}
			public static string word_restart {get{return Get ("word/name/word_restart");}}
			public static string word_reward {get{return Get ("word/name/word_reward");}}
			/// <summary>
			/// word_sort_gradedown and word_sort_gradeup are two independent keys; neither is
			/// derived from the other.
			/// </summary>
			public static string word_sort_gradedown {get{return Get ("word/name/word_sort_gradedown");}}
			public static string word_sort_gradeup {get{return Get ("word/name/word_sort_gradeup");}}
			/// <summary>
			/// The word_soul_ keys include names for armor, helmet, shield, sword and wing, along
			/// with title keys and other labels. All of them share one word/name category, so their
			/// last segments must stay unique within it.
			/// </summary>
			public static string word_soul_armor {get{return Get ("word/name/word_soul_armor");}}
			public static string word_soul_grade {get{return Get ("word/name/word_soul_grade");}}
			public static string word_soul_helmet {get{return Get ("word/name/word_soul_helmet");}}
			public static string word_soul_level {get{return Get ("word/name/word_soul_level");}}
			public static string word_soul_no_option {get{return Get ("word/name/word_soul_no_option");}}
			public static string word_soul_plus {get{return Get ("word/name/word_soul_plus");}}
			public static string word_soul_set_count {get{return Get ("word/name/word_soul_set_count");}}
			public static string word_soul_shield {get{return Get ("word/name/word_soul_shield");}}
			public static string word_soul_sword {get{return Get ("word/name/word_soul_sword");}}
			/// <summary>
			/// There are six title keys, att, crt, crt_rate, def, hp and spd, all under
			/// word/name/word_soul_title_. crt is listed before crt_rate as a prefix of it, and spd
			/// reads word/name/word_soul_title_spd.
			/// </summary>
			public static string word_soul_title_att {get{return Get ("word/name/word_soul_title_att");}}
			public static string word_soul_title_crt {get{return Get ("word/name/word_soul_title_crt");}}
			public static string word_soul_title_crt_rate {get{return Get ("word/name/word_soul_title_crt_rate");}}
			public static string word_soul_title_def {get{return Get ("word/name/word_soul_title_def");}}
			public static string word_soul_title_hp {get{return Get ("word/name/word_soul_title_hp");}}
			public static string word_soul_title_spd {get{return Get ("word/name/word_soul_title_spd");}}
			public static string word_soul_wing {get{return Get ("word/name/word_soul_wing");}}
			public static string word_soulweapon {get{return Get ("word/name/word_soulweapon");}}
			public static string word_stage {get{return Get ("word/name/word_stage");}}
			public static string word_success {get{return Get ("word/name/word_success");}}
			public static string word_ticket {get{return Get ("word/name/word_ticket");}}
			public static string word_wait {get{return Get ("word/name/word_wait");}}
			public static string word_yes {get{return Get ("word/name/word_yes");}}
		}

		/// <summary>
		/// Terms under word/title. Most start with title_setting, and title_setting_coupon_go
		/// follows title_setting_coupon because a key that is a prefix of another sorts first. plus
		/// and plusbless are likewise separate keys.
		/// </summary>
		public static class word_title
		{
			public static string plus {get{return Get ("word/title/plus");}}
			public static string plusbless {get{return Get ("word/title/plusbless");}}
			public static string title_setting {get{return Get ("word/title/title_setting");}}
			public static string title_setting_cafe {get{return Get ("word/title/title_setting_cafe");}}
			public static string title_setting_coupon {get{return Get ("word/title/title_setting_coupon");}}
			public static string title_setting_coupon_go {get{return Get ("word/title/title_setting_coupon_go");}}
			public static string title_setting_facebook {get{return Get ("word/title/title_setting_facebook");}}
			public static string title_setting_getdata {get{return Get ("word/title/title_setting_getdata");}}
			public static string title_setting_mail {get{return Get ("word/title/title_setting_mail");}}
			public static string title_setting_mission {get{return Get ("word/title/title_setting_mission");}}
			public static string title_setting_private {get{return Get ("word/title/title_setting_private");}}
			public static string title_setting_ranking {get{return Get ("word/title/title_setting_ranking");}}
			public static string title_setting_rate {get{return Get ("word/title/title_setting_rate");}}
			public static string title_setting_recovery {get{return Get ("word/title/title_setting_recovery");}}
			public static string title_setting_recoveryid {get{return Get ("word/title/title_setting_recoveryid");}}
			public static string title_setting_save_load {get{return Get ("word/title/title_setting_save_load");}}
			public static string title_setting_save_move {get{return Get ("word/title/title_setting_save_move");}}
			/// <summary>
			/// Last entry of the last nested class. A new category would get its own nested class,
			/// named by joining its path segments with underscores, with each getter passing the
			/// full path to Get.
			/// </summary>
			public static string title_setting_sound {get{return Get ("word/title/title_setting_sound");}}
		}
	}
}
