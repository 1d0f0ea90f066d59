/*
 * Maps a GLOBAL.TAG value to its English display text through one static switch, and keeps no
 * state of its own. Most cases return a fixed literal. A few build their text at call time, either
 * by putting another GLOBAL member in place of a token with string.Replace, or by picking a
 * variant from Application.platform and RootInit.MARKET, which is why UnityEngine is imported. A
 * tag with no case here is passed on to ALREADY_WORD, so this method supplies text only for the
 * tags it lists. Many literals still carry tokens such as [%] and bracketed markup, and these are
 * returned unchanged.
 */
using UnityEngine;

public partial class GLOBAL
{
    // Get String from global tag
    public static string GetStringEN(TAG nTag)
    {
        // Every case ends in return, so none falls through and no break is needed. A tag that
        // matches no case goes to the default at the bottom, which returns ALREADY_WORD(nTag). The
        // result depends only on nTag, the platform and market checks in a few cases, the GLOBAL
        // members read by the Replace cases, and whatever ALREADY_WORD reads. Reordering cases is
        // harmless, but a second case for the same tag would not compile.
        switch(nTag)
        {
            // Window and popup titles. TITLE_PET_SELL returns "Honor Point", the same text as
            // WORD_EMBLE_POINT below, and TITLE_FATHER matches MANAGER_FATHER_TITLE. Each is a
            // separate case, so rewording one leaves its twin unchanged.
            case TAG.TITLE_JEWEL_BAG: return "Material Bag";
            case TAG.TITLE_JEWEL_BAG_UPGRADE: return "Upgrade Bag";
            case TAG.TITLE_AUTO_TARGET: return "Select the Target";
            case TAG.TITLE_PET_INFO: return "Pet Info";
            case TAG.TITLE_PET_SELL: return "Honor Point";
            case TAG.TITLE_RESULT: return "Result";
            case TAG.TITLE_SETTING: return "Settings";
            case TAG.TITLE_MISSION: return "Mission";
            case TAG.TITLE_MANAGER: return "Find the manager";
            case TAG.TITLE_FATHER: return "Find my father";
            case TAG.TITLE_PRESS: return "Tap to Start";
            case TAG.TITLE_GIFT_BOX: return "Gift Box";

            // Short words for buttons and labels. The returned text does not always echo the tag
            // name, so check the literal before reusing a tag: WORD_BUY_FINISH gives lower-case
            // "complete", and WORD_NEXT_TIME gives a full phrase.
            case TAG.WORD_BUY_FINISH: return "complete";
            case TAG.WORD_BUY_NOW: return "Buy Now";
            case TAG.WORD_TAGET: return "Target";
            // The trailing space after "Auto Change" is part of the returned value, as in
            // WORD_SLOT_ENCHANT and WORD_PACKAGE_DAY_TITLE below. Trimming it changes the exact
            // string callers receive.
            case TAG.WORD_AUTO_JEWL: return "Auto Change ";    
            case TAG.WORD_AUTO_JEWL_STOP: return "Auto Change Stopped";            
            case TAG.WORD_CHANGE: return "Change";
            case TAG.WORD_BUY: return "Buy";  
            case TAG.WORD_SEARCH: return "Searching";          
            case TAG.WORD_OK: return "OK";
            case TAG.WORD_YES: return "YES";
            case TAG.WORD_NO: return "NO";
            case TAG.WORD_BAG: return "Bag";
            case TAG.WORD_STONE: return "Change Stone";
            case TAG.WORD_INFO: return "Info";
            case TAG.WORD_NEXT_TIME: return "The Next Free Searching Time";           
            case TAG.WORD_WAIT: return "Wait";   
            case TAG.WORD_SELL: return "Sell";      
            // WORD_ENTER and WORD_SET both return "Equip", and WORD_SAVE and WORD_SET_OFF both
            // return "Unequip". The pairs are independent cases, so a wording change must be made
            // in both places to keep them alike.
            case TAG.WORD_ENTER: return "Equip";
            case TAG.WORD_REINFORCE: return "Power-up";
            case TAG.WORD_SUPER_REINFORCE: return "SUPER UP";
            case TAG.WORD_SUPER_ENTER: return "Enter SUPER";
            //-----------------------------------------------------
            case TAG.WORD_SAVE: return "Unequip";
            case TAG.WORD_LEVELUP: return "Level-up";
            case TAG.WORD_SUPERUP: return "Transcendence";
            //-----------------------------------------------------
			case TAG.WORD_COUNT: return "Number of holdings";            
			case TAG.WORD_EXP_COUNT: return "Exp";            
            case TAG.WORD_AUTO_LEVELUP: return "Auto Level-up";
            case TAG.WORD_AUTOSELL: return "Auto Sell";
			case TAG.WORD_SHOPBUILD: return "Build the Shop";
			case TAG.WORD_REBIRTH: return "Rebirth";
            case TAG.WORD_SET: return "Equip";
            case TAG.WORD_EMBLE_POINT: return "Honor Point";
            case TAG.WORD_SET_OFF: return "Unequip";
			case TAG.WORD_EMBLERING: return "Honor Ring";
			case TAG.WORD_SLOT_ENCHANT: return "Power-up Slot ";
			case TAG.WORD_MAKE_RING: return "Combine";          
			case TAG.WORD_GET_RING: return "Get the Ring";          
			case TAG.WORD_EXCHANGE: return "Exchange";          
            // Tab labels for the shop sections: gems, coins, free items and events.
            // WORD_SHOP_POINT names the same "Lucky Point" that TEXT_IAP_VIP describes further
            // down.
            case TAG.WORD_TAP_SHOP_CASH: return "Gem Shop";
            case TAG.WORD_TAP_SHOP_COIN: return "Coin Shop";
            case TAG.WORD_TAP_SHOP_FREE: return "Free Shop";          
            case TAG.WORD_TAP_SHOP_EVENT: return "Event Shop";       
            case TAG.WORD_SHOP_POINT: return "Lucky Point";            
            case TAG.WORD_GET_GIFT: return "Collect";

            // From here on, cases spell the enum as GLOBAL.TAG. Inside the partial class GLOBAL
            // this names the same nested TAG type as the bare TAG used above, since the switch on
            // nTag could not compile otherwise. Either spelling works when adding a case.
            case GLOBAL.TAG.WORD_PACKAGE_29900: return "Lucky Gift Set";
            case GLOBAL.TAG.WORD_PACKAGE_109900_SOUL: return "Blessed Gift Set";
            case GLOBAL.TAG.WORD_PACKAGE_109900_RUBY: return "Special Gift Set"; 
            case GLOBAL.TAG.WORD_PACKAGE_DAY_TITLE: return "Bonus for a lifetime ";
            case GLOBAL.TAG.WORD_PACKAGE_DAY_TEXT: return "Daily Gem Bonus";
            
            // Gem shop item names. The percentages inside the names are display text only and no
            // bonus is computed here, so changing an actual bonus means editing these literals by
            // hand to keep them in step.
            case GLOBAL.TAG.WORD_SHOP_1000: return "Few Gems";
            case GLOBAL.TAG.WORD_SHOP_5000: return "Handful of Gems (+5%)";   
            case GLOBAL.TAG.WORD_SHOP_10000: return "Sack of Gems (+10%)";
            case GLOBAL.TAG.WORD_SHOP_29900: return "Bundle of Gems (+20%)";
            case GLOBAL.TAG.WORD_SHOP_109000: return "Box of Gems (+50%)";

            case GLOBAL.TAG.WORD_SHOP_29900_SOUL: return "Essential Package";                                                 
            case GLOBAL.TAG.WORD_SHOP_109900_SOUL1: return "Luxury Package 1";
            case GLOBAL.TAG.WORD_SHOP_109900_SOUL2: return "Luxury Package 2";

            case GLOBAL.TAG.WORD_SHOP_29900_RUBY: return "Essential Ruby Package";                                                 
            case GLOBAL.TAG.WORD_SHOP_109900_RUBY: return "Luxury Ruby Package";    

            case GLOBAL.TAG.WORD_SHOP_COIN_1: return "Sack of Coin";
            case GLOBAL.TAG.WORD_SHOP_COIN_2: return "Bundle of Coin"; 
            
            case GLOBAL.TAG.WORD_SHOP_KEY_1: return "Bundle of Golden Keys";        
            case GLOBAL.TAG.WORD_SHOP_KEY_2: return "Golden Key"; 

            // Free shop entries. WORD_SHOP_FREE_JEWEL returns "Free Monster Material", so the tag
            // name alone does not tell you what the player reads.
            case GLOBAL.TAG.WORD_SHOP_FREE_CASH: return "Free Gems";            
            case GLOBAL.TAG.WORD_SHOP_CHECK_FREE: return "Reward";
            case GLOBAL.TAG.WORD_SHOP_FREE_JEWEL: return "Free Monster Material";
            case GLOBAL.TAG.WORD_SHOP_FREE_COIN: return "Free Coin";
            case GLOBAL.TAG.WORD_SHOP_FREE_KEY: return "Free Key";
            case GLOBAL.TAG.WORD_SHOP_SHOW_VIDEO: return "Video";

            case GLOBAL.TAG.WORD_2TIMES: return "2 times";
            case GLOBAL.TAG.WORD_10TIMES: return "10 times";        
            case GLOBAL.TAG.WORD_DIMENTION: return "Dimensional Stone";     
            // The [%] token is left in the returned text. Nothing in this case fills it, unlike
            // WORD_LOCK_DUNGEON3 below, which resolves its own token before returning.
            case GLOBAL.TAG.WORD_DIMENTION_RESET: return "Include [%]";        
            // Four dungeon names keyed by suffixes 1 to 4. WORD_DUNGEON_NORMAL and
            // WORD_DUNGEON_PVP further down are separate tags with their own words.
            case GLOBAL.TAG.WORD_DUNGEON_1: return "Memory Dungeon";    
            case GLOBAL.TAG.WORD_DUNGEON_2: return "Infinite Dungeon";    
            case GLOBAL.TAG.WORD_DUNGEON_3: return "Boss Dungeon";    
            case GLOBAL.TAG.WORD_DUNGEON_4: return "Soul Dungeon";    
			case GLOBAL.TAG.WORD_NACKLACE: return "Necklace";
            case GLOBAL.TAG.WORD_STAGE: return "Stage";
            case GLOBAL.TAG.WORD_PET: return "Pet";
            case GLOBAL.TAG.WORD_COSTUME: return "Costume";

            case GLOBAL.TAG.WORD_RANKING_BONUS: return "Ranking Bonus";            
			case GLOBAL.TAG.WORD_TOTAL: return "Total";     
			case GLOBAL.TAG.WORD_ANCIENT_EMBLE: return "Ancient Relics";     
			case GLOBAL.TAG.WORD_DUNGEON_REFRESH: return "Reset";     
			case GLOBAL.TAG.WORD_AUTO_DUNGEON: return "Auto Battle";     
			case GLOBAL.TAG.WORD_REWARD: return "Rewards";     
			case GLOBAL.TAG.WORD_DUNGEON_NORMAL: return "Dungeon";     
			case GLOBAL.TAG.WORD_DUNGEON_PVP: return "Colosseum";     
			// The stage count is fixed in the text, and nothing in this method ties it to an
			// unlock check. The message and the real condition can drift apart if only one of them
			// is changed.
			case GLOBAL.TAG.WORD_LOCK_DUNGEON2: return "Reach 300 Stages";     
			// Replace swaps every [%] for the value WORD_MANAGER holds when the call is made. If
			// WORD_MANAGER holds "X", the result is "You need X". A new string is built on each
			// call, so a later change to WORD_MANAGER shows up on the next call.
			case GLOBAL.TAG.WORD_LOCK_DUNGEON3: return "You need [%]".Replace("[%]", WORD_MANAGER);
			case GLOBAL.TAG.WORD_FREE_10MIN: return "10min Free";          
			case GLOBAL.TAG.WORD_BANK_BEFORE: return "Start Stage";          
			case GLOBAL.TAG.WORD_BANK_ING: return "Plus Stage";          
			case GLOBAL.TAG.WORD_BANK_NOW: return "Now Stage";     
			// This tag returns string.Empty explicitly instead of reaching default, so
			// ALREADY_WORD is not consulted for it.
			case GLOBAL.TAG.WORD_DUNGEON_REWARD_GET: return string.Empty;
			case GLOBAL.TAG.WORD_NECKLESS_UP: return "Power Up";          
			case GLOBAL.TAG.WORD_RING_MAKE: return "Combine of ring";          

			// The bracketed hex prefix is markup kept inside the literal and returned unchanged.
			// These three cases differ only in the final digit.
			case GLOBAL.TAG.WORD_FREE_1: return "[AAFB12FF]FREE 1";          
			case GLOBAL.TAG.WORD_FREE_2: return "[AAFB12FF]FREE 2";          
			case GLOBAL.TAG.WORD_FREE_3: return "[AAFB12FF]FREE 3";          
			// Mission names. WORD_MISSION_NEW_2 fixes ranking level 16 in the text, the same level
			// named by RANKING_NEED_MAXLEVEL and RANKING_16LEVEL_TIP. Nothing links these numbers,
			// so all three must be edited together.
			case GLOBAL.TAG.WORD_MISSION_NEW_1: return "Find Manager";          
			case GLOBAL.TAG.WORD_MISSION_NEW_2: return "Reach Ranking Level 16";          
			// WORD_NOW returns "GO" and WORD_LATER returns "LATER", both in capitals, unlike most
			// short words in this switch.
			case GLOBAL.TAG.WORD_NOW: return "GO";                  
			case GLOBAL.TAG.WORD_LATER: return "LATER";          
            // Relic names. WORD_RELICE_TITLE writes "relics" in lower case, while
            // WORD_ANCIENT_EMBLE above returns "Ancient Relics". They are distinct tags with
            // distinct texts.
            case GLOBAL.TAG.WORD_RELICE_TITLE: return "Ancient relics";
            case GLOBAL.TAG.WORD_RELICE_GRADE1: return "Ancient Knights relics";
            case GLOBAL.TAG.WORD_RELICE_GRADE2: return "Ancient Warrior's relics";
            case GLOBAL.TAG.WORD_RELICE_GRADE3: return "Ancient King's relics";
            case GLOBAL.TAG.WORD_RELICE_TIP: return "* The function of the relics is applied in duplicate and you can purchase it by clearing the stage.";
            case GLOBAL.TAG.WORD_UPGRADE: return "Upgrade";
            case GLOBAL.TAG.WORD_SUCCESS_RATE: return "Success";
            // WORD_SHOP returns the lower-case word "quest". Go by this literal, not the tag name,
            // when placing it.
            case GLOBAL.TAG.WORD_SHOP: return "quest";
            case GLOBAL.TAG.WORD_SOUL_WEAPON_INVEN: return "Inventory";
            case GLOBAL.TAG.WORD_SOUL_FIGHT: return "Fight";
            case GLOBAL.TAG.WORD_RETRY: return "Retry";
            case GLOBAL.TAG.WORD_SOUL_SHOP_DEFENSE: return "Ten of Armor";
            case GLOBAL.TAG.WORD_SOUL_SHOP_SWORD: return "Ten of Weapon";
            // Builds a grade range label in two Replace passes, [%1] first and [%2] second. [%1]
            // becomes GradeColor(0) followed by WORD_GRADE_1, and [%2] becomes GradeColor(2)
            // followed by WORD_GRADE_3, so each colour index is one below its grade number. The
            // [-] after [%1] stays between the two parts. If GradeColor(0) gave "A", WORD_GRADE_1
            // "g1", GradeColor(2) "C" and WORD_GRADE_3 "g3", the result would be "Ag1[-] ~ Cg3".
            case GLOBAL.TAG.WORD_SOUL_SHOP_MIN: return "[%1][-] ~ [%2]".Replace("[%1]", DEF_Balancing_SoulMode.GradeColor(0) + WORD_GRADE_1).Replace("[%2]", DEF_Balancing_SoulMode.GradeColor(2) + WORD_GRADE_3);
            // Same template as WORD_SOUL_SHOP_MIN, with wider bounds. [%1] takes GradeColor(1) and
            // WORD_GRADE_2, and [%2] takes GradeColor(4) and WORD_GRADE_5, again with each colour
            // index one below its grade number.
            case GLOBAL.TAG.WORD_SOUL_SHOP_MAX: return "[%1][-] ~ [%2]".Replace("[%1]", DEF_Balancing_SoulMode.GradeColor(1) + WORD_GRADE_2).Replace("[%2]", DEF_Balancing_SoulMode.GradeColor(4) + WORD_GRADE_5);
            // The \n escape splits the label into two lines, "Reward" and "Change".
            case GLOBAL.TAG.WORD_REWARD_CHANGE: return "Reward\nChange";
            case GLOBAL.TAG.WORD_ROBIN: return "Robin Story";
            case GLOBAL.TAG.WORD_VELMEBEX_NEWGAME: return "VELMEBEX's New Game";
            

            case GLOBAL.TAG.WORD_DOWNLOAD: return "Download";          

            //------------------------------------------------- long sentence

            case GLOBAL.TAG.TEXT_AUTO_STOP: return "[ff0000]Automatic change is stopped in the following situations.[-]\n1.If the amount of material acquired at one time is greater than the bag\n2.If your sword is at the highest level ";
            // Two bracketed markup runs sit inside the literal, one at the start and one before
            // the bag level. The whole string is returned exactly as written.
            case GLOBAL.TAG.TEXT_AUTO_TIP: return "[ffffff] Auto Change will be applied continuously [ffaa00] from bag level 13";
			case GLOBAL.TAG.TEXT_BAG_UPGRADE: return "You need to upgrade bag";
			case GLOBAL.TAG.TEXT_AUTO_TARGET: return "Select the final target material to be changed";
			case GLOBAL.TAG.TEXT_BAG_CONFIRM: return "Would you like to upgrade the bag?";
            case GLOBAL.TAG.TEXT_SLOT_OPEN: return "Would you like to open the slot?";

            // Pet texts. TEXT_PET_SUPER_LEVELUP and TEXT_PET_SUPER_CHANGE carry the same sentence,
            // the first with a bracketed markup prefix. They are separate cases, so an edit to one
            // does not reach the other.
            case GLOBAL.TAG.TEXT_PET_SELL: return "You get the Honor Point by selling the pet.";
            case GLOBAL.TAG.TEXT_PET_SAVE: return "Pets can be equipped again at any time.";
            case GLOBAL.TAG.TEXT_PET_SUPER_ENTER: return "Pet evolves into the Super Pet \nwhen the Super Level becomes maximum.";
            case GLOBAL.TAG.TEXT_PET_SUPER_ENTER_TIP: return "You can upgrade Super Level after entering the Super";
            case GLOBAL.TAG.TEXT_PET_SUPER_LEVELUP: return "[ffdd00]Increases the abilities of all skills by 2 times when transcending into the Super Pet";
            case GLOBAL.TAG.TEXT_PET_SUPER_EXP: return "Select the Super Exp Stone.";
			case GLOBAL.TAG.TEXT_PET_SUPER_CHANGE: return "Increases the abilities of all skills by 2 times when transcending into the Super Pet";
			case GLOBAL.TAG.TEXT_BUY: return "Would you like to Buy?";
			// The brackets around "Search Now" are part of the literal, next to markup runs. This
			// case calls no Replace, so every bracketed part is returned as written.
			case GLOBAL.TAG.TEXT_CASH_SEARCH: return "[ffdd00][Search Now][-]\nStart Searching Pets.";
			// The star character is non-ASCII, so the source file must be saved in an encoding
			// that keeps it. The same holds for the won sign in the price cases below.
			case GLOBAL.TAG.TEXT_PET_SAVE_5STAR: return "There's the pet of over 5★.\nWould you like to search?";
			case GLOBAL.TAG.TEXT_PET_INFO_TIP: return "You can increase Power-up Level with Honor Point.";
			case GLOBAL.TAG.TEXT_NEED_DUNGEON: return "You need to \n[ffdd00]open Dungeon[-] first.";
			case GLOBAL.TAG.TEXT_NEED_RANKING_POTION: return "Not enough level of [ffdd00]the Soul-Potion[-]. \n( Available at Ranking Shop )";
			// The blank line between the two sentences comes from the doubled \n escape. The red
			// note in brackets is part of the same literal.
			case GLOBAL.TAG.TEXT_WEAPON_AUTO: return "Automatically Powers-up if the weapon meets the condition.\n\n[ff0000]( Except the highest level of sword )[-]";
			case GLOBAL.TAG.TEXT_TOUCHSCREEN: return "Tap the Screen";
			case GLOBAL.TAG.TEXT_SHOP_TIP1: return "As the Quest Gold increases, \nthe Monster Gold is increased.";          
			case GLOBAL.TAG.TEXT_SHOP_TIP2: return "Focus on the Monster Gold \nafter upgrading the Legendary Treasure Map by level 25.";          
			case GLOBAL.TAG.TEXT_EMBLE_LIST1: return "You can get the \nHonor Point at rebirth.";
            case GLOBAL.TAG.TEXT_EMBLE_LIST2: return "Equip rings that increases \nthe Quest Gold, ATK, Honor Point.";
			case GLOBAL.TAG.TEXT_EXCHANGE_RING: return "Exchanges the selected ring \nfor a ring of other abilities\n\n(Exchange to a ring other than your current ability)";
			case GLOBAL.TAG.TEXT_RING_OFF: return "You can unequip \nthe ring without Gem.";
			case GLOBAL.TAG.TEXT_RING_DOUBLE: return "Increases the ability of the ring \nequipped on this slot by 2 times.";
            // States ring rules as text only. The rules themselves, such as which tab applies or
            // the level 2 limit also named in TEXT_RING_BAG_TIP, are not checked by this method.
            case GLOBAL.TAG.TEXT_RING_BAG: return "Only the rings in the selected tab out of 1, 2 and 3 are applied.";
            case GLOBAL.TAG.TEXT_RING_ALL_SET: return "All rings equipped on the slot of over level 2";
			case GLOBAL.TAG.TEXT_6STAR_TIP: return "*6★ ring can be changed to other ability by exchange.";
            // The count of five rings per combine is written into the text only. This method reads
            // no constant for it.
            case GLOBAL.TAG.TEXT_RING_MAKE_TIP: return "You can make higher level of the ring by combining the 5 same level rings.\n[ffaa00]( The ability of the higher level ring is randomly assigned when combining. )";
			case GLOBAL.TAG.TEXT_RING_BAG_TIP: return "All slots should be level 2+.";
			case GLOBAL.TAG.TEXT_IAP_VIP: return "Lucky Point is accumulated every time you purchase.";
			// The rate of 1 per 10 videos and the limit of 30 are literal text. Nothing here reads
			// them from game data.
			case GLOBAL.TAG.TEXT_IAP_FREE: return "Increases the Free Gem by 1 per 10 times of watching a video \n( Maximum 30 Free Gems available )";
            // [%] leads the returned text unfilled. No Replace runs in this case, so the token
            // reaches the caller as is. The 2000 stages and the step of 10 per 10 stages are plain
            // text.
            case GLOBAL.TAG.TEXT_RESET_DIMENTION: return "[%] : Reach 2000 stages first [FF69F5FF]( Increases by 10 per 10 stages )";
			// The rebirth explanation comes in three parts: TEXT_RESET_TEXT1 gives the effect,
			// TEXT_RESET_TEXT2 lists what is kept, and TEXT_RESET_TEXT3 names the 100-stage
			// requirement. That requirement is also fixed in EVENT_WORD_6 and EVENT_WORD_7.
			case GLOBAL.TAG.TEXT_RESET_TEXT1: return "After rebirth with initializing all of Gold and weapons, you will get the Honor Point that can be used at the Honor Store. You can grow the hero even stronger and faster with powerful and magical books from the Honor Store.";
			case GLOBAL.TAG.TEXT_RESET_TEXT2: return "[FFD800]Data of Gems, Honor Store, Pet levels and Rings will not be initialized.";
			case GLOBAL.TAG.TEXT_RESET_TEXT3: return "You can rebirth after reaching [ffcc00]100 stages[-].";
			case GLOBAL.TAG.TEXT_FINAL_CONFIRM: return "Would you like to continue?";
			case GLOBAL.TAG.TEXT_DUNGEON_AUTO: return "Enter the Dungeon automatically until tickets are remained.";
            // Replace puts the current WORD_SOUL_SWORD value in place of [%]. With WORD_SOUL_SWORD
            // holding "S", the result is "S Best level 35".
            case GLOBAL.TAG.TEXT_SOUL_LOCK_LEVEL: return "[%] Best level 35".Replace("[%]", WORD_SOUL_SWORD);
			case GLOBAL.TAG.TEXT_WAIT: return "Please wait.";
			case GLOBAL.TAG.TEXT_GIFT_EMPTY: return "No gift arrived.";          
			case GLOBAL.TAG.TEXT_BUY_DUNGEON_TICKET: return "Buy Dungeon Tickets";
			// Nine \n escapes separate the two sentences with a run of blank lines. Removing them
			// changes the spacing of the returned text.
			case GLOBAL.TAG.TEXT_NEEDID_DUNGEON: return "You need [ffdd00]Ranking ID[-] to enter the Dungeon.\n\n\n\n\n\n\n\n\nTouch the upper left icon on the screen to create the Ranking ID.";
			case GLOBAL.TAG.TEXT_SHOP_AUTO: return "Upgrade automatically";
                                    
            //------------------------------------------------- SETTINGS

            case GLOBAL.TAG.SETTING_WORD_COUPON_INPUT: return "Please enter your coupon number.";
            // Chooses by platform on each call. The iPhone player and the macOS editor get
            // "Facebook". Every other platform, including Android and the Windows editor, gets
            // "Facebook" with "(Coupon)" on a second line.
            case GLOBAL.TAG.SETTING_WORD_FACEBOOK: return (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor ) ? "Facebook" : "Facebook\n(Coupon)";
            // Settings menu labels. SETTING_WORD_BUGCHECK returns "Share" and SETTING_WORD_RAW
            // returns "Terms of privacy", so read the literal rather than the tag name.
            case GLOBAL.TAG.SETTING_WORD_CAFE: return "Community\n(Strategy)";
            case GLOBAL.TAG.SETTING_WORD_MAIL: return "Mail";
            case GLOBAL.TAG.SETTING_WORD_DATA_MOVE: return "Move Data";
            case GLOBAL.TAG.SETTING_WORD_DATA_GET: return "Get Data";
            case GLOBAL.TAG.SETTING_WORD_RANKING: return "Ranking";
            case GLOBAL.TAG.SETTING_WORD_MISSION: return "Achievements";
            case GLOBAL.TAG.SETTING_WORD_RAW: return "Terms of privacy";
            case GLOBAL.TAG.SETTING_WORD_STAR: return "Ratings";
            case GLOBAL.TAG.SETTING_WORD_BUGCHECK: return "Share";
            case GLOBAL.TAG.SETTING_WORD_SOUND: return "Sound";
            case GLOBAL.TAG.SETTING_WORD_RECOVERY: return "Data Recovery ";
            case GLOBAL.TAG.SETTING_WORD_RECOVERY_ID: return "Recovery ID";
            case GLOBAL.TAG.SETTING_WORD_GET_COUPON: return "Get coupons";            
            // The "( Case sensitive )" note reappears in EVENT_WORD_11 further down, spelled with
            // a capital S. Both are separate literals.
            case GLOBAL.TAG.SETTING_WORD_RECOVERY_NEEDID: return "Ranking ID ( Case sensitive )";
            case GLOBAL.TAG.SETTING_WORD_FIRST_LOGIN_ID: return "The First Login ID";
            case GLOBAL.TAG.SETTING_WORD_RECOVERY_SEND: return "Recovery Request";
            case GLOBAL.TAG.SETTING_WORD_RECOVERY_FINISH: return "Recovery Complete";

            //------------------------------------------------- BANK & OFFLINE

            case GLOBAL.TAG.BANK_TITLE: return "Bank";            
            case GLOBAL.TAG.BANK_MAX: return "Maximum Attack Count";
            case GLOBAL.TAG.BANK_OFFLINE_TEXT1: return "Coins you've collected while the offline";
            case GLOBAL.TAG.BANK_OFFLINE_TEXT2: return "Here's your coins you've collected during you were away from the game.";            
            case GLOBAL.TAG.BANK_OFFLINE_TEXT3: return "Automatically saved during the offline";            
            case GLOBAL.TAG.BANK_OFFLINE_TEXT4: return "You can collect coins as many as Maximum Storage Capacity. Capacity is increased by upgrading bank.";            
            // The tenfold increase in capacity is stated as text only. No factor is computed here.
            case GLOBAL.TAG.BANK_LEVEL_UP: return "Bank level is upgraded.\n[E9CA2AFF](10 times increase in maximum storage capacity) ";


			//------------------------------------------------- MANAGER FATHER
			case GLOBAL.TAG.MANAGER_MISSION_TITLE: return "If you wanna find the [%]".Replace("[%]", WORD_MANAGER);
			// Three manager mission goals, with their numbers fixed in the text. MANAGER_MISSION_2
			// names 500 stages, the same threshold given in TEXT_HONOR_GET_CONDITION and
			// TEXT_GET_RESET_EMBLE_STAGE.
			case GLOBAL.TAG.MANAGER_MISSION_1: return "Rebirth 10 times";
			case GLOBAL.TAG.MANAGER_MISSION_2: return "Reach 500 stages";
			case GLOBAL.TAG.MANAGER_MISSION_3: return "Power-up the sword as the level 40";
            case GLOBAL.TAG.NACKLACE_WORD_UP: return "Merge";
            case GLOBAL.TAG.NACKLACE_TIP: return "You can get pieces of the necklace from the Soul Dungeon.";


			//------------------------------------------------- Treasure Box
			case GLOBAL.TAG.TREASURE_TITLE: return "Treasure Box";
			case GLOBAL.TAG.TREASURE_REMOVE: return "Remove this box";
			case GLOBAL.TAG.TREASURE_ALERT: return "Available after Maximum Storage numbers of box is more than 10";
			case GLOBAL.TAG.TREASURE_MAX: return "Maximum Treasure Boxes";
			case GLOBAL.TAG.TREASURE_VIDEO: return "Open the Treasure Box by watching a video";
			case GLOBAL.TAG.TREASURE_WORD_REMOVE: return "Remove";
			// TREASUER_EMPTY returns the same sentence as TEXT_GIFT_EMPTY. The two cases are kept
			// separately.
			case GLOBAL.TAG.TREASUER_EMPTY: return "No gift arrived.";

			//------------------------------------------------- Ranking
			case GLOBAL.TAG.NETWORK_REFRESH: return "[ffffff]Updating ranking information.\n(Please try again.)";
            // Both monthly package names fix the 25-day span in text, as do MONTH_TEXT2 and
            // MONTH_25DAY.
            case GLOBAL.TAG.MONTH_SMALL: return "Happy 25 days";
            case GLOBAL.TAG.MONTH_BIG: return "Special 25 days";
            case GLOBAL.TAG.MONTH_TEXT1: return "Get gems right away after buying.\n[FF6E11EE](The Blessing Skills will turn on immediately) ";
            case GLOBAL.TAG.MONTH_TEXT2: return "Daily for [ffdd00]25 days[-]";
            case GLOBAL.TAG.MONTH_BUY: return "Buy";
            case GLOBAL.TAG.MONTH_TIP1: return "Daily Gems Info";
            case GLOBAL.TAG.MONTH_TIP2: return "1.[ffdd00]The level of the Special 25 days is increased by buying the Special 25 days and  [5DFF00FF]the additional benefit is increased by 10%.[-][-](MAX Lv.21)\n\nYou can get Gems on this page but can't get Gems on the day you don't access the game";
            // The leading space in " +25 Days", " +1 Day" and " +7 Day" is part of each value. The
            // three also differ in plural form, so they are not interchangeable.
            case GLOBAL.TAG.MONTH_25DAY: return " +25 Days";
			case GLOBAL.TAG.MONTH_1DAY: return " +1 Day";
			// The token [%] is followed by a literal percent sign. If [%] is replaced by 10, the
			// text reads "Bonus " then markup then "+10%".
			case GLOBAL.TAG.MONTH_BONUS: return "Bonus [5DFF00FF]+[%]%[-]";
            // Keeps its [%] token for a day count. No Replace runs here.
            case GLOBAL.TAG.MONTH_DAY: return "[%] days";
			case GLOBAL.TAG.MONTH_7DAY: return " +7 Day";

			//------------------------------------------------- Ranking
			case GLOBAL.TAG.RANKING_POINT_ROYAL: return "Royal\nRanking Point";
			case GLOBAL.TAG.RANKING_POINT: return "Normal\nRanking Point";
			case GLOBAL.TAG.RANKING_POINT_SHOP: return "Ranking Shop";
			case GLOBAL.TAG.RANKING_ID: return "Ranking ID";
			case GLOBAL.TAG.RANKING_STAGE: return "Stages";
			case GLOBAL.TAG.RANKING_REWARD: return "Rewards";
			case GLOBAL.TAG.RANKING_TIME: return "Remained time";
			case GLOBAL.TAG.RANKING_TITLE: return "Ranking";
			case GLOBAL.TAG.RANKING_GRADE: return "Grade Info";
			case GLOBAL.TAG.RANKING_FINISH: return "Ranking is over for today";

			case GLOBAL.TAG.RANKING_NEED_REBIRTH: return "You can join the ranking after rebirth.";
			case GLOBAL.TAG.RANKING_YET_BONUS: return "You can get rewards at the highest level.";

			case GLOBAL.TAG.RANKING_NEED_MAXLEVEL: return "You can get the Ranking Point on the level over 16.";
			// Both buff texts end in "[%]%", so a value placed in [%] reads as a percentage. The
			// token is not filled here.
			case GLOBAL.TAG.RANKING_BUFF_GOLD: return "Store,Monster Gold,Meterial +[%]%";
			case GLOBAL.TAG.RANKING_BUFF_EMBLE: return "Get the Honor point +[%]%";
			case GLOBAL.TAG.RANKING_ALERT_CHEAT: return "The game is ended because you are considered as a cheat user.";

			case GLOBAL.TAG.RANKING_MAKE_ID: return "Enter the Ranking ID.";
			case GLOBAL.TAG.RANKING_INPUT_ID: return "Type your Ranking ID here.";
			// Describes the ID rules, letters and digits only and more than 3 letters, as display
			// text. This method validates nothing, and TEXT_INPUT_RAININGID repeats the length
			// rule separately.
			case GLOBAL.TAG.RANKING_MAKE_ID_TIP: return "Ranking ID can not be changed.\n[FFCD00FF]\nPlease choose your Ranking ID carefully.\n\n[ff0000]\nPlease use alphabet upper-case, lower-case and numbers only.\n( More than 3 letters )";

			case GLOBAL.TAG.RANKING_ALREADY_ID_TIP: return "[ff0000]( ID registered on this device )[-]\nData Recovery is possible when you request Data Recovery in Settings with this ID.";
			case GLOBAL.TAG.RANKING_ALREADY_ID: return "You've already have Ranking ID registered on this device.";
			case GLOBAL.TAG.RANKING_EXIST_ID_TIP: return "This ID already exists.";
			case GLOBAL.TAG.RANKING_SERVER_CHECKTIME: return "The server is currently being checked.\nPlease wait a minute.";

			case GLOBAL.TAG.RANKING_POINT_LESS: return "Not enough Point";
			// The [%] token, for a stage count, is left in the returned text.
			case GLOBAL.TAG.RANKING_STAGE_BOUNCE: return "Reach [%] stages";

			case GLOBAL.TAG.RANKING_REWARD_EMPTY: return "No Rewards";
			case GLOBAL.TAG.RANKING_REWARD_TIP: return "TIP. [48FF00FF]Ranking rewards[ffdd00] are sent to the gift box.";

			case GLOBAL.TAG.RANKING_WORD: return "Ranking";
			case GLOBAL.TAG.RANKING_WORD_READY: return "Ready";
			case GLOBAL.TAG.RANKING_WORD_FINISH: return "Finish";
			case GLOBAL.TAG.RANKING_WORD_WAIT: return "Please wait";
			// RANKING_WORD_REWARD returns "OK", the same text as WORD_OK.
			case GLOBAL.TAG.RANKING_WORD_REWARD: return "OK";


			//------------------------------- Share String
			case GLOBAL.TAG.SHARE_TEXT_1: return "Congratulations! Now you have become the Honory Knight level ^^.";
			case GLOBAL.TAG.SHARE_TEXT_2: return "Here's a gift to celebrate.";
			case GLOBAL.TAG.SHARE_TEXT_3: return "Gift";
			case GLOBAL.TAG.SHARE_TEXT_4: return "I will repay you with a good game.^^";

			//------------------------------- Rating String
			case GLOBAL.TAG.RATE_TEXT_1: return "Are you enjoying CashKnight?";
			case GLOBAL.TAG.RATE_TEXT_2: return "I'll update this game to make better continuously. Please stay with us^^ Also, I prepared the gift for you.";
			case GLOBAL.TAG.RATE_TEXT_3: return "Thanks a lot. I'll update it steadily in the future. Here's a small gift ^^";
			case GLOBAL.TAG.RATE_TEXT_4: return "I'll do my best to update and grow this game! Please cheer me up~";

			//------------------------------- Knight Soul ' Warrior Soul '
			case GLOBAL.TAG.KNIGHT_SOUL_TEXT_1: return "The Warrior's Soul";
			// The 500-stage and 10-hit conditions for the soul drop appear only as text here.
			// Nothing in this method computes the probability it describes.
			case GLOBAL.TAG.KNIGHT_SOUL_TEXT_0: return "You can get the soul of warrior  at a certain probability when you hit a monster more than 10 time on 500 stages or more after getting Manager. [ffdd00]The higher the stages, the greater the probability to obtain.[-]";
			case GLOBAL.TAG.KNIGHT_SOUL_TIP: return "Maximum number of acquisitions is initialized at rebirth.";
			case GLOBAL.TAG.KNIGHT_SOUL_TIP_TEXT: return "Maximum number of acquisitions";

			//------------------------------- Shop
			case GLOBAL.TAG.WORD_SHOP_MONTH_CASH: return "VIP Gem Monthly Package";
			case GLOBAL.TAG.WORD_SHOP_MONTH_SOUL: return "VIP Soul Monthly Package";
            case GLOBAL.TAG.WORD_SHOP_MONTH_RUBY: return "VIP Ruby Monthly Package";


			//------------------------------- Ranking or Alert[Pop up]
            case GLOBAL.TAG.RANKING_RING_COUNT_TEXT: return "Fairy Ring Use Count ( [%] / 3 )";
			case GLOBAL.TAG.ALERT_NEED_IAP_LEVEL: return "Lucky Gauge LV.5 or later is available for purchase.";
			case GLOBAL.TAG.ALERT_IOS_RESTORE: return "Request about the issue of game data by Mail";
			case GLOBAL.TAG.ALERT_BAG_FULL: return "The material bag is full";
            case GLOBAL.TAG.ALERT_TREASURE_FULL: return "Treasure bag is full!\nRemove a treasure box?";
            case GLOBAL.TAG.ALERT_GAME_OFF: return "Finish Game?";
            // The 5-second unlock rule is text only. This method does not time anything.
            case GLOBAL.TAG.ALERT_LOCK: return "All X press within 5 seconds will unlock";
            case GLOBAL.TAG.ALERT_LOCK_TITLE: return "LOCK MODE";
            case GLOBAL.TAG.ALERT_RECOVERY_IOS: return "[ffdd00][Game Data Recovery][-]\n\nPlease send me the screen shot of the current screen and I will send you an e-mail immediately after recovery.";
            case GLOBAL.TAG.ALERT_CHEAT_1: return "[ff0000][GAME BLOCK][ffdd00]\n\nStop Game Because of Data Cheating[-]\n\n[00aaaa]All of data checked by cheating checking system\n\n[ff0000]If this happen again[-]\n[ffdd00]blocked game forever[-]\n\n[ffffff]Send mail about this problem\n(help@support.example)";
			case GLOBAL.TAG.ALERT_RANKING_CHEAT: return "Blocked by Cheat User\nIf not Please send us an E-mail";
			case GLOBAL.TAG.ALERT_YET_DUNGEON: return "Can not enter dungeon yet";
			case GLOBAL.TAG.ALERT_GAME_OFF_BANK: return "You can get Cashs & Coins from monster in offline";
            case GLOBAL.TAG.ALERT_CANCEL_VIDEO: return "Video is canceled.\n( If video is skipped, reward is canceled )";

			//------------------------------- Ranking TIP
            case GLOBAL.TAG.RANKING_16LEVEL_TIP: return "In LV.16, [ff0000] Best Stage [-] than [ffdd00] Last Stage [-] must be higher than 10 to receive gem reward (ranking points are available)";
            case GLOBAL.TAG.RANKING_BEST_STAGE: return "[ff0000]Best Stage :[-] [%]";
            case GLOBAL.TAG.RANKING_TODAY_STAGE: return "[ffdd00]Last Stage :[-] [%]";


			//------------------------------- Cant answer text
            case GLOBAL.TAG.RANKING_WAIT_RESULT: return "\n[FFFFFF]Final Record\n\n\n[FF0000]( It takes at least 10 min )\n";
            case GLOBAL.TAG.RANKING_WAIT_RESULT_ALERT: return "Now , waiting for result ... ";


            //============================== update 20150908
            case GLOBAL.TAG.WORD_PET_SKILL_OPEN: return "Open Skill";
            case GLOBAL.TAG.WORD_EMPTY: return "EMPTY";
            case GLOBAL.TAG.WORD_MAKE: return "MAKE";
            case GLOBAL.TAG.WORD_NEED: return "NEED";
            case GLOBAL.TAG.WORD_6HOURS: return "6 Hours";
            case GLOBAL.TAG.WORD_BLESS: return "Bless";
            case GLOBAL.TAG.TEXT_DIMENTION_ITEM_EMPTY: return "You can get item by [D94AFDFF]Dimention Gem[-]";
            case GLOBAL.TAG.TEXT_DIMENTION_ITEM_MAX: return "max level item";
            case GLOBAL.TAG.TEXT_SKILL_PACKAGE_1: return "[FB00FFFF]starter skill package[-]\nAdds 6 hours for all skills";
            case GLOBAL.TAG.TEXT_SKILL_PACKAGE_2: return "[87FF00FF]bless skill package[-]\nAdds 30 days for all skills";
            case GLOBAL.TAG.TEXT_MANAGER_PACKAGE_TITLE: return "Gift of Manager";
            case GLOBAL.TAG.TEXT_MANAGER_PACKAGE_TEXT: return "A Must have item";
            case GLOBAL.TAG.TEXT_MANAGER_PACKAGE_ALERT: return "This product is available only once.";

            
            //============================== update 20150916
            case GLOBAL.TAG.TEXT_INPUT_RAININGID: return "[ Input more than 3 letters ]";            
            case GLOBAL.TAG.TEXT_INPUT_COUPON: return "Input coupon number";
            case GLOBAL.TAG.TEXT_RECOVERY_IOS_FINISH: return "Restore finish";
            case GLOBAL.TAG.TEXT_RECOVERY_IOS_EMPTY: return "Empty restore item";

            //-------------------------------
            case GLOBAL.TAG.TEXT_FIRST_LOADDATA: 
            // This case uses an if instead of one expression. Android gets the Google ID wording,
            // and every other platform, including iOS and the editors, gets the GameCenter
            // wording. Both branches return, which C# needs because a case may not fall into the
            // next.
            if (Application.platform == RuntimePlatform.Android)
                return "There's Registered Move data with a Google ID. Do you want to call up the registered data?";
            return "There's Registered Move data with a GameCenter ID. Do you want to call up the registered data?";           
            
            case GLOBAL.TAG.TEXT_FIRST_TERM: return "Agree with terms of privacy";

            // Update popup pieces. TEXT_UPDATE_POP_4 frames its message between lines of dashes
            // separated by \n breaks, and the dash lines are part of the literal.
            case GLOBAL.TAG.TEXT_UPDATE_POP_1: return "[ff0000][ UPDATE PLEASE~!! ][-]";
            case GLOBAL.TAG.TEXT_UPDATE_POP_2: return "NOW";
            case GLOBAL.TAG.TEXT_UPDATE_POP_3: return "NEW";
            case GLOBAL.TAG.TEXT_UPDATE_POP_4: return "------------------------------------------\n\n[ff0000]Do not remove Game~!![-]\n[ffdd00]even though you can not find the new version[-]\n\nIt takes few time\nto find the new version in market.\n\n------------------------------------------";
            case GLOBAL.TAG.TEXT_UPDATE_POP_5: return "UPDATE";

            //-------------------------------
            case GLOBAL.TAG.TEXT_ENDING_TITLE: return "In the story";
            case GLOBAL.TAG.TEXT_ENDING_TEXT1: return "It's hard to believe... \nBut I'm a [ffaa00]P.R.I.N.C.E!";
            case GLOBAL.TAG.TEXT_ENDING_TEXT2: return "All of the surrounding kingdoms except our kingdom have collapsed by the invasion of monsters long ago.";
            case GLOBAL.TAG.TEXT_ENDING_TEXT3: return "My father was strong but finally our kingdom was destroyed.\n[ffaa00]The day when my weapons were broken....";
            case GLOBAL.TAG.TEXT_ENDING_TEXT4: return "My father asked the manager [ffaa00]to make me a strong knight[-] who is the last hope of my father.";
            case GLOBAL.TAG.TEXT_ENDING_TEXT5: return "My father's request was the only one thing.";
            case GLOBAL.TAG.TEXT_ENDING_TEXT6: return "Please be a strong knight and come back.. [ffaa00] at any cost  ...";
            case GLOBAL.TAG.TEXT_ENDING_MANAGER: return "Manager is join the game.";

            //-------------------------------
            case GLOBAL.TAG.TEXT_SOUL_UPGRADE_TIP: return "Need equal grade , +10 and Max level weapon for upgrade";
            case GLOBAL.TAG.TEXT_SOUL_POWERUP_TIP: return "Two way of Power-up is normal and bless";
            case GLOBAL.TAG.TEXT_SOUL_PVP_TIP: return "[ffdd00]Attack Power is increase 10 times[-] and [ff0000]Critical Attack is not effect other's Defense[-] Ability in Colosseum";
            // The LV.100000 threshold appears only in the text.
            case GLOBAL.TAG.TEXT_SETTING_EMBLE_STEP_TIP: return "level up by this level gab when over LV.100000";
            // Replace looks for [%S], not [%], so it fills only this token with SOULITEM_BASE.
            // With SOULITEM_BASE holding "T", the text ends "until T are remained.".
            case GLOBAL.TAG.TEXT_SOUL_DUNGEON_AUTO: return "Enter the Dungeon automatically until [%S] are remained.".Replace("[%S]", SOULITEM_BASE);
            case GLOBAL.TAG.TEXT_SOUL_DUNGEON_AUTO_POP: return "[ffdd00]Auto Battle Ready\nWait for a second";
            case GLOBAL.TAG.TEXT_VIDEO_VIP: return "You can get reward like free Gem , Meterial , Skill etc without watching video";
            case GLOBAL.TAG.TEXT_HONOR_GET_CONDITION: return "You can get if over 500 stage.";
            // Keeps its [%] token before "Get", unfilled.
            case GLOBAL.TAG.TEXT_GET: return "[%] Get";
            case GLOBAL.TAG.TEXT_PVP_FIRST_TEXT: return "You can get Piece of Soul when you win over other user setting on Soul weapon at PVP.";
            case GLOBAL.TAG.TEXT_PVP_CASH_START: return "Go to Dungeon";
            case GLOBAL.TAG.TEXT_PVP_REFRESH: return "Retry to search";
            case GLOBAL.TAG.TEXT_PVP_SEARCH: return "Searching";
            case GLOBAL.TAG.TEXT_GET_RESET_EMBLE_STAGE: return "You can get it from 500 stage.";
            case GLOBAL.TAG.TEXT_RING_CHANGE: return "Change this ring to the different ability ring\n\n(Different ability from current ring)";
           
            //-------------------------------
            case GLOBAL.TAG.TEXT_TITLE_EVENTPACKAGE_1: return "Only Once !!";
            case GLOBAL.TAG.TEXT_TITLE_EVENTPACKAGE_2: return "Only Once a month !!";
            case GLOBAL.TAG.TEXT_TIP_EVENTPACKAGE_1: return "You can buy this package only once";
            case GLOBAL.TAG.TEXT_TIP_EVENTPACKAGE_2: return "You can buy this package only once a month.";
            case GLOBAL.TAG.TEXT_TIP_NOBAG_COSTUNE: return "Current costume will be off and purchased Costume will be on because you have no magical box.";

            case GLOBAL.TAG.WORD_PACKAGE_DAY_SOUL: return "Daily Soul Stone Bonus";
            case GLOBAL.TAG.WORD_PACKAGE_DAY_RUBY: return "Daily Ruby Bonus";
            case GLOBAL.TAG.WORD_GET: return "GET";
            case GLOBAL.TAG.WORD_PRICE_REFRESH: return "Month 1 Day\nRefresh";
            // Sale prices pick a currency on each call. Only an Android build whose
            // RootInit.MARKET equals "TSTORE" gets won amounts; all other builds, including iOS
            // whatever the market, get dollars. The string comparison is ordinal and
            // case-sensitive, so "tstore" would also give dollars. Each value shows one price
            // inside markup on the first line and the other on the second.
            case GLOBAL.TAG.WORD_PRICE_SALE_33000: return (Application.platform == RuntimePlatform.Android  && RootInit.MARKET=="TSTORE") ? "[FFED00FF]109,900원[-]\n33,000원" : "[FFED00FF]$120.99[-]\n$32.99";
            // In the dollar branch this case returns the same text as WORD_PRICE_SALE_33000. Only
            // the won branch differs.
            case GLOBAL.TAG.WORD_PRICE_SALE_29900: return (Application.platform == RuntimePlatform.Android  && RootInit.MARKET=="TSTORE") ? "[FFED00FF]109,900원[-]\n29,900원" : "[FFED00FF]$120.99[-]\n$32.99";
            case GLOBAL.TAG.WORD_PRICE_SALE_109900: return (Application.platform == RuntimePlatform.Android  && RootInit.MARKET=="TSTORE") ? "[FFED00FF]220,000원[-]\n109,900원" : "[FFED00FF]$240.99[-]\n$109.99";

            // Single prices use the same Android-plus-TSTORE test as the sale prices above. The
            // amounts are literals, so a store price change needs an edit here in both branches.
            // For example, WORD_PRICE_4900 returns "4,900원" on that market and "$5.49" elsewhere.
            case GLOBAL.TAG.WORD_PRICE_1000: return (Application.platform == RuntimePlatform.Android  && RootInit.MARKET=="TSTORE") ? "1,000원" : "$1.09";
            case GLOBAL.TAG.WORD_PRICE_4900: return (Application.platform == RuntimePlatform.Android  && RootInit.MARKET=="TSTORE") ? "4,900원" : "$5.49";
            case GLOBAL.TAG.WORD_PRICE_9900: return (Application.platform == RuntimePlatform.Android  && RootInit.MARKET=="TSTORE") ? "9,900원" : "$10.99";
            case GLOBAL.TAG.WORD_PRICE_29900: return (Application.platform == RuntimePlatform.Android  && RootInit.MARKET=="TSTORE") ? "29,900원" : "$32.99";
            case GLOBAL.TAG.WORD_PRICE_109900: return (Application.platform == RuntimePlatform.Android  && RootInit.MARKET=="TSTORE") ? "109,900원" : "$109.99";
            case GLOBAL.TAG.WORD_PRICE_3000: return (Application.platform == RuntimePlatform.Android  && RootInit.MARKET=="TSTORE") ? "3,000원" : "$3.29";

            case GLOBAL.TAG.WORD_TALK_ME: return "Me";
            case GLOBAL.TAG.WORD_GET_JEWEL: return "Get";
            case GLOBAL.TAG.WORD_SKILL: return "Skill";
            case GLOBAL.TAG.WORD_START: return "Start";
            case GLOBAL.TAG.WORD_AGREE: return "Agree";
            case GLOBAL.TAG.WORD_VIDEO_VIP: return "Video all skip";
            case GLOBAL.TAG.WORD_HONOR_EMBLE: return "Honor Emblem";
            // Two-line labels, each split by a \n escape.
            case GLOBAL.TAG.WORD_AUTO: return "OFFLINE\nAUTO";
            case GLOBAL.TAG.WORD_SAFEMODE: return "Safe\nMode";
            
            //-------------------------------
            case GLOBAL.TAG.SETTING_CLOUD_LOAD: return "Gets the data registered on the server for data application.";
            case GLOBAL.TAG.SETTING_CLOUD_SAVE: return "Register the saved data to the server to move the data to another device. (The data of the current device is initialized after being securely registered to the server)";
            case GLOBAL.TAG.SETTING_MENU_RESTORE: return "RESTORE";

            case GLOBAL.TAG.BANK_OFFLINE_TITLE1: return "STAGE";
            case GLOBAL.TAG.BANK_OFFLINE_TITLE2: return "Coin frm monster";
            case GLOBAL.TAG.BANK_OFFLINE_TITLE3: return "Coin from quest";
            case GLOBAL.TAG.BANK_OFFLINE_TITLE4: return "Target Material";
            
            case GLOBAL.TAG.BANK_LOCK: return "you can join the Rankings after 2 times of rebirth.";
            
            case GLOBAL.TAG.MANAGER_FATHER_TITLE: return "Find my father";
            // Mixes markup with a literal trailing line. It is returned exactly as written, and no
            // part of it is filled in.
            case GLOBAL.TAG.MANAGER_FATHER_TEXT: return "[00FF4BFF]Kill boss of Boss Dungeon[-]\n\nThere is no known way to catch the boss yet. There is only an unknown trace of a legendary knight that blocked the boss dungeon thousands of years ago.[ffdd00]\n\n80 . 5 . 14 . PET";

            // Story lines returned one per tag. The ellipses and doubled \n breaks are part of the
            // literals.
            case GLOBAL.TAG.STORY_1: return "It was the day .... ";
            case GLOBAL.TAG.STORY_2: return "That was very very very beautiful day ...";
            case GLOBAL.TAG.STORY_HERO: return "Me ... Hero";
            case GLOBAL.TAG.STORY_MANAGER: return "The manager";
            case GLOBAL.TAG.STORY_TEXT_1: return "I'm gonna..\n\n catch you!!";
            case GLOBAL.TAG.STORY_TEXT_2: return "However.. time passes by one day, two days and a month...";
            case GLOBAL.TAG.STORY_TEXT_3: return "I can't see the manager anywhere.";
            case GLOBAL.TAG.STORY_TEXT_4: return "And.. a year later... ";
            case GLOBAL.TAG.STORY_TEXT_5: return "Now, I carry my bag by myself. ";
            case GLOBAL.TAG.STORY_TEXT_6: return "I wash my face by myself..";
            case GLOBAL.TAG.STORY_TEXT_7: return "I also speak to myself...";
            case GLOBAL.TAG.STORY_TEXT_8: return "I miss my manager soooooooo much";
            case GLOBAL.TAG.STORY_TEXT_9: return "One day, I was hunting\n\nso lonely... ";

            // Event texts. Most are fixed literals built from markup runs and \n breaks.
            case GLOBAL.TAG.EVENT_WORD_1: return "EVENT GIFT";
            case GLOBAL.TAG.EVENT_WORD_2: return "Gift for normal user";
            case GLOBAL.TAG.EVENT_WORD_3: return "[ffdd00]FIRST[-] GIFT";
            case GLOBAL.TAG.EVENT_WORD_4: return "[ffdd00]SECOND[-] GIFT";
            case GLOBAL.TAG.EVENT_WORD_5: return "[ffdd00]THIRD[-] GIFT";
            case GLOBAL.TAG.EVENT_WORD_6: return "REBIRTH\n[ffdd00]100STAGE";
            case GLOBAL.TAG.EVENT_WORD_7: return "ONE MORE\n[ffdd00]100STAGE";
            case GLOBAL.TAG.EVENT_WORD_8: return "Gift of Event are Worth about $100";
            case GLOBAL.TAG.EVENT_WORD_9: return "If you already play normal version,\nJust input [7DFF00FF]ranking ID of normal version[-][ffaa00]\nYou can get event gift without mission.";
            case GLOBAL.TAG.EVENT_WORD_10: return "Input Ranking ID of normal version";
            case GLOBAL.TAG.EVENT_WORD_11: return "Ranking ID ( Case Sensitive )";
            // The [R] token stays in the returned text. It differs from the [%] form used
            // elsewhere, so a Replace looking for [%] would not touch it.
            case GLOBAL.TAG.EVENT_WORD_12: return "Event gift request is sent to\n[ffdd00][R][-] successfully.\n\n[ffffff22]We'll often send gift of gems to\n random user have event version.";
            case GLOBAL.TAG.EVENT_WORD_13: return "Already get event gift";
            case GLOBAL.TAG.EVENT_WORD_14: return "This ID is not Exist";
            case GLOBAL.TAG.EVENT_WORD_15: return "Move Game Data is finish !!";
            
            case GLOBAL.TAG.EVENT_WORD_16: return "Game Data will be loaded automatically.\nwhen you start Normal Version";
            case GLOBAL.TAG.EVENT_WORD_17: return "Install\n[ffdd00]Normal Version";
            case GLOBAL.TAG.EVENT_WORD_18: return "FINISH EVENT";
            case GLOBAL.TAG.EVENT_WORD_19: return "Move Data to [ffdd00]Normal Version[-]\n\n1. Install Normal Version\n2. Start Normal Version\n\n[FF0000]Normal Version will automatically load this data.";
            case GLOBAL.TAG.EVENT_WORD_20: return "[ff0000]If Data is not loaded automatically.\n\n[ffdd00]You can load data like this in original version.\n[Setting > Get Data]";
            
            case GLOBAL.TAG.EVENT_WORD_21: return "[ffdd00]RANKING ID[-]\n\n\n\n\n\n\n[9DFF00FF]Request of event gems have finished.\n[ff00ff]If remained time is finished,You must touch\nGET button to send you event gift.";
            case GLOBAL.TAG.EVENT_WORD_22: return "If you delete game, Request is canceled.";


            //=======================================================================================
            case GLOBAL.TAG.EVENT_BONUS_NORMAL_USER_SEND: return "Bonus Gift has sent [1EFF00FF][ID][-] successfully";
            case GLOBAL.TAG.EVENT_BONUS_VIDEO_TEST: return "You can send [ffdd00]more bonus[-] to above ranking ID by watching.\n[ffdd00]( video count will be 0 next event, so you can get again )";
            case GLOBAL.TAG.EVENT_BONUS_VIDEO_MAX_TIP: return "VIDEO Bonus is available again,\nBecause video count will be 0 next event.";
            
            // The last listed case. After it, the default branch passes every tag not listed above
            // to ALREADY_WORD.
            case GLOBAL.TAG.EVENT_COMPLETE: return "[ff0000]This event version completed[-]\n[ffdd00]( You can get main event bonus only once\nper each event version, You can get video bonus\ncontinuously from completed event version )";

            //=======================================================================================

            default: return ALREADY_WORD(nTag);
        }
    }
}
