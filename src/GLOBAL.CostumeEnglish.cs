/*
 * Fills the shared static text tables for costume sets and wings with English strings. There is
 * one set-name template per set id, and five effect descriptions per set (armor, helmet, shirt,
 * pants, socks), all keyed by the same set id. There is also one description per wing id. Many
 * effect strings embed the current names of other items by replacing placeholder tokens with
 * string.Replace when they are assigned, so those source names must already hold the wanted text
 * when this runs. The set names are written before any effect text that calls GetSetName, and
 * running the method again overwrites every slot it writes.
 */
using UnityEngine;

public partial class GLOBAL {

    /// <summary>
    /// Because the method is static, every table it writes is a static member of GLOBAL.
    /// SET_BASE_NAME and the five slot arrays need at least 31 elements (ids 0 to 30), and
    /// WING_TEXT needs at least 30 (ids 0 to 29). A shorter array throws IndexOutOfRangeException
    /// at the first index past its end, and any slots written before that point keep their new
    /// values.
    /// </summary>
    public static void Set_SHIRT_NAME_TEXT_EN()
    {
        // Set-name templates keep the literal "[%]" token, and this method never replaces it. The
        // token sits after a prefix in some entries ("Hunter's [%]") and before a suffix in others
        // ("[%] of Passion"). Each index here is the set id shared with the ARMOR, HELMET, SHIRT,
        // PANT and SOCK text arrays.
        SET_BASE_NAME[0] = "Hunter's [%]";
        SET_BASE_NAME[1] = "Seller's [%]";
        SET_BASE_NAME[2] = "Devil's [%]";
        SET_BASE_NAME[3] = "Golden Knight's [%]";
        SET_BASE_NAME[4] = "Assassin's [%]";
        SET_BASE_NAME[5] = "Trainer's [%]";
        SET_BASE_NAME[6] = "Gladiator's [%]";
        SET_BASE_NAME[7] = "Gold merchant's [%]";
        SET_BASE_NAME[8] = "[%] of Passion";
        SET_BASE_NAME[9] = "[%] of Coolness";
        SET_BASE_NAME[10] = "Wizard's [%]";
        SET_BASE_NAME[11] = "[%] of the Wind";
        SET_BASE_NAME[12] = "Immortal [%]";
        SET_BASE_NAME[13] = "Red Devil's [%]";
        SET_BASE_NAME[14] = "Royal Training [%]";
        SET_BASE_NAME[15] = "Master's [%]";
        SET_BASE_NAME[16] = "Tarantula [%]";
        SET_BASE_NAME[17] = "Green Frog [%]";
        SET_BASE_NAME[18] = "Noble [%]";
        SET_BASE_NAME[19] = "Future Warrior's [%]";
        SET_BASE_NAME[20] = "Santa's [%]";
        SET_BASE_NAME[21] = "[%] of the Knights of Light";
        SET_BASE_NAME[22] = "Crusader's [%]";
        SET_BASE_NAME[23] = "[%] of Heavenly Knight";
        SET_BASE_NAME[24] = "[%] of the Blue Dragon Knight";
        SET_BASE_NAME[25] = "[%] of the Sun";
        SET_BASE_NAME[26] = "Pirate's [%]";
        SET_BASE_NAME[27] = "Roman [%]";
        SET_BASE_NAME[28] = "[%] of the Robot Knight";
        SET_BASE_NAME[29] = "[%] of the Royal Knight";
        SET_BASE_NAME[30] = "[%] of the Gold Knight";

        // Each following block of five assigns one set id across the five slot arrays, in the
        // fixed order armor, helmet, shirt, pants, socks. Entries at the same index describe
        // pieces of the same set, so a new set needs all five arrays written at its id. Set 0 uses
        // fixed strings with no substitution.
        ARMOR_TEXT[0] = "Get x2 Monster Material from monsters at a certain probability";
        HELMET_TEXT[0] = "Below 100 Stages, the probability of acquiring the Monster Material doubles.";
        SHIRT_TEXT[0] = "Increases Quest Gold by 10% per pet.";
        PANT_TEXT[0] = "Increases Monster Gold by 10% per pet. ";
        SOCK_TEXT[0] = "Increases the Monster Material by 10% per pet.";

        ARMOR_TEXT[1] = "Completes one quest of the Store instantly.";
        HELMET_TEXT[1] = "Increases the Quest Gold by 50%.";
        SHIRT_TEXT[1] = "Increases the Quest Gold by 10% at every rebirth.";
        PANT_TEXT[1] = "Increases the Monster Gold by 10% at every rebirth.";
        SOCK_TEXT[1] = "Increases the Monster Material 10% at every rebirth.";

        ARMOR_TEXT[2] = "Increases the CRT DMG by 100% when attacking 10 times. It will be reset after the maximum accumulated number.";
        HELMET_TEXT[2] = "Increases the ATK of all pets by 100%.";
        SHIRT_TEXT[2] = "Increases the Quest Gold by 10% each time the Stage increases by 100 and is initialized at rebirth.";
        PANT_TEXT[2] = "Increases the Monster Gold by 10% each time the Stage increases by 100 and is initialized at rebirth.";
        SOCK_TEXT[2] = "Increases the Monster Material by 10% each time the Stage increases by 100 and is initialized at rebirth.";

        ARMOR_TEXT[3] = "Decreases the Monster HP greatly when using skills.";
        HELMET_TEXT[3] = "Increases the ATK by 200% when using skills.";
        // Replace runs once, at this assignment, and copies the name in. For example, if
        // EMBLE_UP_NAME[11] held "Foo", the stored text would end "upgrading of Foo from Honor
        // Store after equip". Later changes to EMBLE_UP_NAME do not reach SHIRT_TEXT until this
        // method runs again. A null entry makes Replace remove the token, and a null array throws.
        SHIRT_TEXT[3] = "Increases the Quest Gold by 100% every 10,000 levels upgrading of [%] from Honor Store after equip".Replace("[%]", EMBLE_UP_NAME[11]);
        // Pants take EMBLE_UP_NAME[10] and socks take [12], while shirts take [11]. The same
        // slot-to-index pairing returns in sets 8 and 9, so each line keeps its own index rather
        // than one shared value.
        PANT_TEXT[3] = "Increases the Monster Gold by 100% every 10,000 levels upgrading of [%] from Honor Store after equip".Replace("[%]", EMBLE_UP_NAME[10]);
        SOCK_TEXT[3] = "Increases the Monster Material by 100% every 10,000 levels upgrading of [%] from Honor Store after equip".Replace("[%]", EMBLE_UP_NAME[12]);

        ARMOR_TEXT[4] = "Makes 30 times of DMG at CRT at a certain probability.";
        HELMET_TEXT[4] = "Increases the CRT DMG by 200% on even stages.";
        // The accessory indices do not follow slot order: the shirt uses ACCESSORY_NAME[5], the
        // pants [7] and the socks [6].
        SHIRT_TEXT[4] = "Increases the ability of [%] over 5★ by 100% after equip".Replace("[%]", ACCESSORY_NAME[5]);
        PANT_TEXT[4] = "Increases the ability of [%] over 5★ by 100% after equip".Replace("[%]", ACCESSORY_NAME[7]);
        SOCK_TEXT[4] = "Increases the ability of [%] over 5★ by 100% after equip".Replace("[%]", ACCESSORY_NAME[6]);

        ARMOR_TEXT[5] = "Increases the ATK by 20% each time opening the pet skill.";
        HELMET_TEXT[5] = "Increases the CRT DMG by 20% every time opening the pet skill.";
        SHIRT_TEXT[5] = "Increases the Quest Gold by 100% every time making the ring of over 5★ after equip.";
        PANT_TEXT[5] = "Increases the Monster Gold by 100% every time making the ring of over 5★ after equip.";
        SOCK_TEXT[5] = "Increases the Monster Material by 100% every time making the ring of over 5★ after equip.";

        ARMOR_TEXT[6] = "Increases the ATK by 300% at the Dungeon";
        HELMET_TEXT[6] = "Increases the CRT DMG by 300% at the Dungeon";
        SHIRT_TEXT[6] = "Increases the Quest Gold by 10% per 5 monsters killed by a hit";
        PANT_TEXT[6] = "Increases the Monster Gold by 10% per 5 monsters killed by a hit";
        SOCK_TEXT[6] = "Increases the Monster Material by 10% per 5 monsters killed by a hit";

        ARMOR_TEXT[7] = "Gains 10 times of the Quest Gold with a 10% chance when completing quests";
        HELMET_TEXT[7] = "Gains 5 times of the Monster Gold with a 20% chance when killing monsters";
        SHIRT_TEXT[7] = "At rebirth, increases the Quest Gold by 10% with a 10% chance. (The higher the stage, the greater the probability of success)";
        PANT_TEXT[7] = "At rebirth, increases the Monster Gold by 10% with a 10% chance. (The higher the stage, the greater the probability of success)";
        SOCK_TEXT[7] = "At rebirth, increases the Monster Material by 10% with a 10% chance. (The higher the stage, the greater the probability of success)";

        // The armor of set 8 uses EMBLE_UP_NAME[11] and the armor of set 9 uses [10], the same
        // indices the shirt and pants use. Both helmets, in sets 8 and 9, take EMBLE_UP_NAME[4].
        ARMOR_TEXT[8] = "Increases the Quest Gold by 10% every 100 levels of upgrading [%] after equipment ( MAX 200% )".Replace("[%]", EMBLE_UP_NAME[11]);
        HELMET_TEXT[8] = "Increases the Honor Point by 10% at rebirth every 1 level of upgrading [%] after equipment ( MAX 50% )".Replace("[%]", EMBLE_UP_NAME[4]);
        SHIRT_TEXT[8] = "Increases the Quest Gold by 10% at upgrading [%] with a 1% chance after equipment".Replace("[%]", EMBLE_UP_NAME[11]);
        PANT_TEXT[8] = "Increases the Monster Gold by 10% at upgrading [%] with a 1% chance after equipment".Replace("[%]", EMBLE_UP_NAME[10]);
        SOCK_TEXT[8] = "Increases the Monster Material 10% at upgrading [%] with a 1% chance after equipment".Replace("[%]", EMBLE_UP_NAME[12]);

        ARMOR_TEXT[9] = "Increases the Monster Gold by 10% every 100 levels of upgrading [%] after equip ( MAX 200% )".Replace("[%]", EMBLE_UP_NAME[10]);
        HELMET_TEXT[9] = "Increases the Honor Point by 10% every 1 level of upgrading [%] from over 5 levels after equip. ( MAX 50% )".Replace("[%]", EMBLE_UP_NAME[4]);
        SHIRT_TEXT[9] = "When combining rings, increases the Quest Gold by 10% with a (level of the ring x 20)% chance ";
        PANT_TEXT[9] = "When combining rings, increases the Monster Gold by 10% with a (level of the ring x 20)% chance";
        SOCK_TEXT[9] = "When combining rings, increases the Monster Material 10% with a (level of the ring x 20)% chance";

        // Armor substitutes ACCESSORY_NAME[1] and helmet substitutes ACCESSORY_NAME[0]. The shirt,
        // pants and socks of set 10 are fixed text that states its thresholds directly.
        ARMOR_TEXT[10] = "Increases the Monster Gold by 100% when making 5 levels by combining 5 rings of 4 levels of [%] after equip ( MAX 300% )".Replace("[%]", ACCESSORY_NAME[1]);
        HELMET_TEXT[10] = "Increases the Quest Gold by 100% when making 5 levels by combining 5 rings of 4 levels of [%] after equip ( MAX 300% )".Replace("[%]", ACCESSORY_NAME[0]);
        SHIRT_TEXT[10] = "Decreases the Gold of upgrading weapons by 20% ( by 50% if you have over 10 Shirts ) ";
        PANT_TEXT[10] = "Decreases the amount of the Monster Material for upgrading weapons by 20% ( by 50% if you have over 10 Pants )";
        SOCK_TEXT[10] = "Increases  the Monster Material by 100% ( by 200% if you have over 10 Socks )";

        // From set 11 on, many texts name a set through GetSetName(id). Each line passes the id of
        // its own block, except set 27, which passes 25 and 26. These calls all run after every
        // SET_BASE_NAME entry has been written. For example, SHIRT_TEXT[11] stores this literal
        // with "[%]" replaced by whatever GetSetName(11) returns at this moment.
        ARMOR_TEXT[11] = "Decreases the Material for powering-up Sword by 30% ( by 70% if all of [%] are purchased )".Replace("[%]", GetSetName(11));
        HELMET_TEXT[11] = "Decreases the Gold of power-up Swords by 30% ( by 70% if all of [%] are purchased )".Replace("[%]", GetSetName(11));
        SHIRT_TEXT[11] = "Increases the Quest Gold by 100% ( by 300% if all of [%] are purchased )".Replace("[%]", GetSetName(11));
        PANT_TEXT[11] = "Increases the Monster Gold by 100% ( by 300% if all of [%] are purchased )".Replace("[%]", GetSetName(11));
        SOCK_TEXT[11] = "Increases the Monster Material by 100% ( by 300% if all of [%] are purchased )".Replace("[%]", GetSetName(11));

        ARMOR_TEXT[12] = "Decreases the Material for powering-up Sword by 30% ( by 50% if all of [%] are purchased )".Replace("[%]", GetSetName(12));
        HELMET_TEXT[12] = "Decreases the Gold of power-up Swords by 30% ( by 50% if all of [%] are purchased )".Replace("[%]", GetSetName(12));
        SHIRT_TEXT[12] = "Increases the Quest Gold by 10% ( by 100% if all of [%] are purchased )".Replace("[%]", GetSetName(12));
        PANT_TEXT[12] = "Increases the Monster Gold by 10% ( by 100% if all of [%] are purchased )".Replace("[%]", GetSetName(12));
        SOCK_TEXT[12] = "Increases the Monster Material by 10% ( by 100% if all of [%] are purchased )".Replace("[%]", GetSetName(12));

        ARMOR_TEXT[13] = "Decreases the Material for powering-up Sword by 50% ( by 70% if all of [%] are purchased )".Replace("[%]", GetSetName(13));
        // Some entries are plain literals with no token and no Replace call. Examples are the
        // helmets of sets 13, 14 and 16 and every slot of set 17. Whether a line substitutes
        // therefore varies line by line, even within one set.
        HELMET_TEXT[13] = "Decreases the Gold of power-up Swords by 50%";
        SHIRT_TEXT[13] = "Increases the Quest Gold by 50% ( by 200% if all of [%] are purchased )".Replace("[%]", GetSetName(13));
        PANT_TEXT[13] = "Increases the Monster Gold by 50% ( by 200% if all of [%] are purchased )".Replace("[%]", GetSetName(13));
        SOCK_TEXT[13] = "Increases the Monster Material acquition by 100% ( by 300% if all of [%] are purchased )".Replace("[%]", GetSetName(13));

        // WORD_MANAGER is read as a field at this moment, just like the array lookups. A later
        // change to it does not alter the stored text.
        ARMOR_TEXT[14] = "Decreases the Material for powering-up Sword by 50% ( by 60% after getting [%] )".Replace("[%]", WORD_MANAGER);
        HELMET_TEXT[14] = "Decreases the Gold of power-up Swords by 50%";
        SHIRT_TEXT[14] = "Increases the Quest Gold by 100% ( by 120% after getting [%] )".Replace("[%]", WORD_MANAGER);
        PANT_TEXT[14] = "Increases the Monster Gold by 100% ( by 120% after getting [%] )".Replace("[%]", WORD_MANAGER);
        SOCK_TEXT[14] = "Increases the Monster Material by 100% ( by 120% after getting [%] )".Replace("[%]", WORD_MANAGER);

        ARMOR_TEXT[15] = "Decreases the Material for powering-up Sword by 50% ( by 80% if all of [%] are purchased )".Replace("[%]", GetSetName(15));
        HELMET_TEXT[15] = "Decreases the Gold of power-up Swords by 50% ( by 80% if all of [%] are purchased )".Replace("[%]", GetSetName(15));
        // Two tokens are replaced in turn: first "[%1]" with WORD_MANAGER, then "[%2]" with
        // GetSetName(15). "[%]" is not a substring of "[%1]" or "[%2]", so the numbered tokens
        // never match the single-token pattern. For example, with WORD_MANAGER "A" and set name
        // "B", the shirt text reads "adds 300% if holding A ( Adds 200% if all of B are purchased
        // )".
        SHIRT_TEXT[15] = "Increases the Quest Gold by 50% & adds 300% if holding [%1] ( Adds 200% if all of [%2] are purchased )".Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(15));
        PANT_TEXT[15] = "Increases the Monster Gold by 50% & adds 300% if holding [%1] ( Adds 200% if all of [%2] are purchased)".Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(15));
        SOCK_TEXT[15] = "Increases the Monster Material by 50% & adds 300% if holding [%1] ( Adds 200% if all of [%2] are purchased ".Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(15));

        ARMOR_TEXT[16] = "Decreases the Material for powering-up Sword by 10% in Deep Forest ( by 80% if all of [%] are purchased )".Replace("[%]", GetSetName(16));
        HELMET_TEXT[16] = "Decreases the Gold of power-up Swords by 80% in Deep Forest";
        SHIRT_TEXT[16] = "Increases the Quest Gold by 30% in Deep Forest ( by 300% if all of [%] are purchased )".Replace("[%]", GetSetName(16));
        PANT_TEXT[16] = "Increases the Monster Gold by 30% in Deep Forest  ( by 300% if all of [%] are purchased )".Replace("[%]", GetSetName(16));
        SOCK_TEXT[16] = "Increases the Monster Material by 30% in Deep Forest  ( by 300% if all of [%] are purchased )".Replace("[%]", GetSetName(16));

        // Set 17 is entirely fixed text. None of its lines read another table, so its texts do not
        // depend on the state of any name array.
        ARMOR_TEXT[17] = "Decreases the Material for powering-up Sword by 20%";
        HELMET_TEXT[17] = "Decreases the Gold of power-up Swords by 20%";
        SHIRT_TEXT[17] = "Increases the Quest Gold by 100% ";
        PANT_TEXT[17] = "Increases the Monster Gold by 100%";
        SOCK_TEXT[17] = "Increases the Monster Material by 100%";

        ARMOR_TEXT[18] = "Decreases the Material for powering-up Sword by 50% when the level of Sword is over 40";
        HELMET_TEXT[18] = "Decreases the Gold of power-up Swords by 50% when the level of Sword is over 40";
        SHIRT_TEXT[18] = "Increases the Quest Gold by 100% when the level of Sword is over 40 ( by 300% if all of [%] are purchased )".Replace("[%]", GetSetName(18));
        PANT_TEXT[18] = "Increases the Monster Gold by 100% when the level of Sword is over 40 ( by 300% if all of [%] are purchased )".Replace("[%]", GetSetName(18));
        SOCK_TEXT[18] = "Increases the Monster Material by 100% when the level of Sword is over 40 ( by 300% if all of [%] are purchased )".Replace("[%]", GetSetName(18));

        // The blocks for sets 19 and 20 are also plain literals and change only when these strings
        // are edited.
        ARMOR_TEXT[19] = "Decreases the Material for powering-up Sword by 20% & adds the abilities of Shirt, Pants and Socks by 100% each if you have";
        HELMET_TEXT[19] = "Decreases the Gold of power-up Swords by 20% & adds the abilities of Shirt, Pants and Socks by 100% each if you have";
        SHIRT_TEXT[19] = "Increases the Quest Gold by 10% per equipped ring of over 3★ ( by maximum 30% per ring when buying Armor & Helmet )";
        PANT_TEXT[19] = "Increases the Monster Gold by 10% per equipped ring of over 3★ ( by maximum 30% per ring when buying Armor & Helmet )";
        SOCK_TEXT[19] = "Increases the Monster Material by 10% per equipped ring of over 3★ ( by maximum 30% per ring when buying Armor & Helmet )";

        ARMOR_TEXT[20] = "Decreases the Material for powering-up Sword by 50% (Santa's present : Get 10 rubies right away)";
        HELMET_TEXT[20] = "Decreases the Gold of power-up Swords by 50% (Santa's present : Get 10 rubies right away)";
        SHIRT_TEXT[20] = "Increases the Quest Gold by 300% (Santa's present : Get 10 rubies right away)";
        PANT_TEXT[20] = "Increases the Monster Gold by 300% (Santa's present : Get 10 rubies right away)";
        SOCK_TEXT[20] = "Increases the Monster Material by 300% (Santa's present : Get 10 rubies right away)";

        ARMOR_TEXT[21] = "Decreases the Material for powering-up Sword by 80% ( by 90% if all of [%] are purchased )".Replace("[%]", GetSetName(21));
        HELMET_TEXT[21] = "Decreases the Gold of power-up Swords by 80% ( by 90% if all of [%] are purchased )".Replace("[%]", GetSetName(21));
        SHIRT_TEXT[21] = "Increases the Quest Gold by 100% ( by 300% if all of [%] are purchased )".Replace("[%]", GetSetName(21));
        PANT_TEXT[21] = "Increases the Monster Gold by 100% ( by 300% if all of [%] are purchased )".Replace("[%]", GetSetName(21));
        SOCK_TEXT[21] = "Increases the Monster Material by 100% ( by 300% if all of [%] are purchased )".Replace("[%]", GetSetName(21));

        // The armor and helmet of set 22 fill only the "[%2]" token. The shirt, pants and socks
        // also fill "[%1]" from NAME_SOUL_NECKLACE at indices 4, 5 and 6 respectively.
        ARMOR_TEXT[22] = "Decreases the Material for powering-up Sword by 50% ( by 70% if all of [%2] are purchased )".Replace("[%2]", GetSetName(22));
        HELMET_TEXT[22] = "Decreases the Gold of power-up Swords by 50% ( by 70% if all of [%2] are purchased )".Replace("[%2]", GetSetName(22));
        SHIRT_TEXT[22] = "Increases the Quest Gold by 200% & adds 20% if [%1] is over 100% ( Adds 100% if all of [%2] are purchased )".Replace("[%1]", NAME_SOUL_NECKLACE[4]).Replace("[%2]", GetSetName(22));
        PANT_TEXT[22] = "Increases the Monster Gold by 200% & adds 20% if [%1] is over 100% ( Adds 100% if all of [%2] are purchased )".Replace("[%1]", NAME_SOUL_NECKLACE[5]).Replace("[%2]", GetSetName(22));
        SOCK_TEXT[22] = "Increases the Monster Material by 200% & adds 20% if [%1] is over 100% ( Adds 100% if all of [%2] are purchased )".Replace("[%1]", NAME_SOUL_NECKLACE[6]).Replace("[%2]", GetSetName(22));

        ARMOR_TEXT[23] = "Decreases the Material for powering-up Sword by 40% ( by 90% if all of [%] are purchased )".Replace("[%]", GetSetName(23));
        HELMET_TEXT[23] = "Decreases the Gold of power-up Swords by 40% ( by 90% if all of [%] are purchased )".Replace("[%]", GetSetName(23));
        SHIRT_TEXT[23] = "Increases the Quest Gold by 100% ( by 300% if all of [%] are purchased )".Replace("[%]", GetSetName(23));
        PANT_TEXT[23] = "Increases the Monster Gold by 100% ( by 300% if all of [%] are purchased )".Replace("[%]", GetSetName(23));
        SOCK_TEXT[23] = "Increases the Monster Material by 100% ( by 300% if all of [%] are purchased )".Replace("[%]", GetSetName(23));

        ARMOR_TEXT[24] = "Decreases the Material for powering-up Sword by 90% ( decreases 20% one more time if all of [%] are purchased )".Replace("[%]", GetSetName(24));
        HELMET_TEXT[24] = "Decreases the Gold of power-up Swords by 90% ( decreases 20% one more time if all of [%] are purchased )".Replace("[%]", GetSetName(24));
        SHIRT_TEXT[24] = "Increases the Quest Gold by 1000% ( by 2000% if all of [%] are purchased )".Replace("[%]", GetSetName(24));
        PANT_TEXT[24] = "Increases the Monster Gold by 1000% ( by 2000% if all of [%] are purchased )".Replace("[%]", GetSetName(24));
        SOCK_TEXT[24] = "Increases the Monster Material by 1000% ( by 2000% if all of [%] are purchased )".Replace("[%]", GetSetName(24));

        // Set 25 fills "[%]" from GetSetName(25) in all five slots. Set 27 reads the same set name
        // again further down.
        ARMOR_TEXT[25] = "Increases the ATK by 50% ( by 100% if all of [%] are purchased )".Replace("[%]", GetSetName(25));
        HELMET_TEXT[25] = "Increases the ATK by 50% ( by 100% if all of [%] are purchased )".Replace("[%]", GetSetName(25));
        SHIRT_TEXT[25] = "Increases the ATK by 20% ( by 50% if all of [%] are purchased )".Replace("[%]", GetSetName(25));
        PANT_TEXT[25] = "Increases the ATK by 20% ( by 50% if all of [%] are purchased )".Replace("[%]", GetSetName(25));
        SOCK_TEXT[25] = "Increases the ATK by 20% ( by 50% if all of [%] are purchased )".Replace("[%]", GetSetName(25));

        // Set 26 chains both tokens the same way as set 15: WORD_MANAGER goes into "[%1]" and its
        // own set name into "[%2]". The five slots share that substitution and differ only in
        // their percentages.
        ARMOR_TEXT[26] = "Increases the Honor Point by 20% if holding [%1] ( by 40% if all of [%2] are purchased )".Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(26));
        HELMET_TEXT[26] = "Increases the Honor Point by 50% if holding [%1] ( by 100% if all of [%2] are purchased )".Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(26));
        SHIRT_TEXT[26] = "Increases the Honor Point by 10% if holding [%1] ( by 20% if all of [%2] are purchased )".Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(26));
        PANT_TEXT[26] = "Increases the Honor Point by 10% if holding [%1] ( by 20% if all of [%2] are purchased )".Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(26));
        SOCK_TEXT[26] = "Increases the Honor Point by 10% if holding [%1] ( by 20% if all of [%2] are purchased )".Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(26));

        // Set 27 names two other sets: "[%1]" takes GetSetName(25) and "[%2]" takes
        // GetSetName(26). Its texts therefore depend on both of those set names and not on its
        // own.
        ARMOR_TEXT[27] = "Decreases the Material for powering-up Sword by 10% ( by 70% if all of [%1] & [%2] are purchased )".Replace("[%1]", GetSetName(25)).Replace("[%2]", GetSetName(26));
        HELMET_TEXT[27] = "Decreases the Gold of power-up Swords by 10% (  by 70% if all of [%1] & [%2] are purchased )".Replace("[%1]", GetSetName(25)).Replace("[%2]", GetSetName(26));
        SHIRT_TEXT[27] = "Increases the Quest Gold by 50% ( by 300% if all of [%1] & [%2] are purchased )".Replace("[%1]", GetSetName(25)).Replace("[%2]", GetSetName(26));
        PANT_TEXT[27] = "Increases the Monster Gold by 50% ( by 300% if all of [%1] & [%2] are purchased )".Replace("[%1]", GetSetName(25)).Replace("[%2]", GetSetName(26));
        SOCK_TEXT[27] = "Increases the Monster Material by 50% ( by 300% if all of [%1] & [%2] are purchased )".Replace("[%1]", GetSetName(25)).Replace("[%2]", GetSetName(26));

        // Sets 28 to 30 take their string from GetStringGlobal with a GLOBAL.TAG key instead of a
        // field or array. Sets 28 and 30 pass KNIGHT_SOUL_TEXT_1 and set 29 passes WORD_BLESS. The
        // call runs once per line, so each block makes five separate lookups.
        ARMOR_TEXT[28] = "Decreases the Material for powering-up Sword by 90% ( decreases 20% if you have [%] more 10,000 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        HELMET_TEXT[28] = "Decreases the Gold of power-up Swords by 90% ( decreases 20% if you have [%] more 10,000 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        SHIRT_TEXT[28] = "Increases the Quest Gold by 1000% ( by 2000% if you have [%] more 10,000 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        PANT_TEXT[28] = "Increases the Monster Gold by 1000% ( by 2000% if you have [%] more 10,000 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        SOCK_TEXT[28] = "Increases the Monster Material by 1000% ( by 2000% if you have [%] more 10,000 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));

        ARMOR_TEXT[29] = "Decreases the Material for powering-up Sword by 90% ( decreases 50% if you use [%] more 1 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.WORD_BLESS));
        HELMET_TEXT[29] = "Decreases the Gold of power-up Swords by 90% ( decreases 50% if you use [%] more 1 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.WORD_BLESS));
        SHIRT_TEXT[29] = "Increases the Quest Gold by 500% ( by 1000% if you use [%] more 1 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.WORD_BLESS));
        PANT_TEXT[29] = "Increases the Monster Gold by 500% ( by 1000% if you use [%] more 1 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.WORD_BLESS));
        SOCK_TEXT[29] = "Increases the Monster Material by 500% ( by 1000% if you use [%] more 1 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.WORD_BLESS));

        ARMOR_TEXT[30] = "Decreases the Material for powering-up Sword by 90% ( decreases 50% if you have wings more 5 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        HELMET_TEXT[30] = "Decreases the Gold of power-up Swords by 90% ( decreases 50% if you have wings more 5 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        SHIRT_TEXT[30] = "Increases the Quest Gold by 500% ( by 1000% if you have wings more 5 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        PANT_TEXT[30] = "Increases the Monster Gold by 500% ( by 1000% if you have wings more 5 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        SOCK_TEXT[30] = "Increases the Monster Material by 500% ( by 1000% if you have wings more 5 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));

        // Wing texts are indexed by wing id 0 to 29, separate from the set ids above. Where they
        // substitute, they use the "[%7]" token. They are display strings only, and nothing in
        // this method computes the bonuses they describe.
        WING_TEXT[0] = "Maximum Dungeon tickets + 1  ( +1 when leveling up )";
        WING_TEXT[1] = "Increases Honor Point by 50% at rebirth over 500 stages ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[2] = "Increases Honor Point by 50% at rebirth over 1000 stages ( +10% when leveling up when LV.10 300% )";
        // Wings 3 to 6 take EMBLE_UP_NAME[0] through [3] in order, one index per wing.
        WING_TEXT[3] = "Increases [%7] by 50%  ( +10% when leveling up when LV.10 300% )".Replace("[%7]", EMBLE_UP_NAME[0]);
        WING_TEXT[4] = "Increases[%7] by 50% ( +10% when leveling up when LV.10 300% )".Replace("[%7]", EMBLE_UP_NAME[1]);
        WING_TEXT[5] = "Increases [%7] by 50% ( +10% when leveling up when LV.10 300% )".Replace("[%7]", EMBLE_UP_NAME[2]);
        WING_TEXT[6] = "Increases [%7] by 50% ( +10% when leveling up when LV.10 300% )".Replace("[%7]", EMBLE_UP_NAME[3]);
        WING_TEXT[7] = "Increases Honor Point by 50% at rebirth over 1500 stages ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[8] = "Increases Honor Point by 50% at rebirth over 2000 stages  ( +10% when leveling up when LV.10 300% )";

        // Wings 9 to 12 substitute PS1_SORT, PS2_SORT, PS3_SORT and PS5_SORT, read at this call
        // like every other source name.
        WING_TEXT[9] = "Increases all [%7] Pet's skills under the level 6 by 50%  ( +10% when leveling up when LV.10 300% )".Replace("[%7]", PS1_SORT);
        WING_TEXT[10] = "Increases all [%7] Pet's skills under the level 6 by 50% ( +10% when leveling up when LV.10 300% )".Replace("[%7]", PS2_SORT);
        WING_TEXT[11] = "Increases all [%7] Pet's skills under the level 6 by 50% ( +10% when leveling up when LV.10 300% )".Replace("[%7]", PS3_SORT);
        WING_TEXT[12] = "Increases all [%7] Pet's skills under the level 6 by 50% ( +10% when leveling up when LV.10 300% )".Replace("[%7]", PS5_SORT);
        // Wing 13 uses the same GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1) lookup as sets 28
        // and 30. It fetches that string again instead of reusing an earlier result.
        WING_TEXT[13] = "Increases the maximum [%7] for one time by 20% ( +10% when leveling up )".Replace("[%7]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        WING_TEXT[14] = "Increases Honor Point by 50% at rebirth over 2500 stages ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[15] = "Increases Honor Point by 50% at rebirth over 3000 stages ( +10% when leveling up when LV.10 300% )";
        // Wings 16, 18 and 20 state a +50% step with a 1000% figure. Wings 0 and 13 state their
        // step differently, and the other wings state +10% with 300%.
        WING_TEXT[16] = "Increases Quest Gold by 100% ( +50% when leveling up when LV.10 1000% )";
        WING_TEXT[17] = "Increases Attack by 50% on even stages. ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[18] = "Increases Monster Gold by 100% ( +50% when leveling up when LV.10 1000% )";
        WING_TEXT[19] = "Increases Attack by 50% on odd stages ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[20] = "Increases Monster Material by 100% ( +50% when leveling up when LV.10 1000% )";
        // Wings 21 to 29 are fixed text. Wings 21 to 26 raise the sword-level threshold by one
        // each, from 80 to 85, and wings 27 to 29 raise the stage threshold by 500 each, from 3000
        // to 4000.
        WING_TEXT[21] = "Increases Attack by 50% on the sword level over 80 ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[22] = "Increases Attack by 50% on the sword level over 81 ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[23] = "Increases Attack by 50% on the sword level over 82 ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[24] = "Increases Attack by 50% on the sword level over 83 ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[25] = "Increases Attack by 50% on the sword level over 84 ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[26] = "Increases Attack by 50% on the sword level over 85 ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[27] = "Increases Attack by 50% at the stage over 3000 ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[28] = "Increases Attack by 50% at the stage over 3500 ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[29] = "Increases Attack by 50% at the stage over 4000 ( +10% when leveling up when LV.10 300% )";
    }
   
}
