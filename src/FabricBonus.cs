/*
 * Holds static lookup tables for each map's environmental attacks, each map's bonus item pool and
 * each bonus's model, all built by static initializers the first time the class is used.
 * GetBonusListForMap copies a map's seed pool and lengthens it by repeating its own entries until
 * it reaches a target count. That count comes from DifficultyManager, except on kAMBERMINE. The
 * tables share no state with each other. Every lookup indexes a dictionary directly, so a map or
 * bonus missing from a table throws KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FabricBonus
{
    /// <summary>
    /// Each map listed here has one AttackData, except kTUTORIAL, whose list is empty; kAMBERMINE
    /// and kEMPTY have no entry, so asking for them throws.
    /// </summary>
    static protected Dictionary<MAP_T, List<AttackData>> EnvAttackForSecondForMapId = initEnvAttackForSecond();
    /// <summary>
    /// Seed pools per map, used as templates: GetBonusListForMap copies a pool before lengthening
    /// it, so these lists keep their size.
    /// </summary>
    static protected Dictionary<MAP_T, List<BONUS_ID>> bonusArrayForMapId = initBonusSeed();
    /// <summary>
    /// Keyed by BONUS_ID and filled once; because it is public, any change to it or its models is
    /// seen by every caller.
    /// </summary>
    static public Dictionary<BONUS_ID, BonusModel> bonusInfoFromKey = InitBonusArray();

    /// <summary>
    /// Holds no state; every member is static, so an instance adds nothing.
    /// </summary>
    public FabricBonus()
    {
    }

    /// <summary>
    /// Returns the stored list itself rather than a copy, so changing the result changes the table
    /// for later callers.
    /// </summary>
    static public List<AttackData> GetMapEnvAttackForSecond(MAP_T t)
    {
        return EnvAttackForSecondForMapId[t];
    }

    /// <summary>
    /// Builds a pool of at least findCount entries by repeating the map's seed in order, so trash
    /// and item ratios follow the seed.
    /// </summary>
    static public List<BONUS_ID> GetBonusListForMap(MAP_T t)
    {
        int findCount;
        // The mine map ignores difficulty; its seed is a single B_MINE1, so it always yields 48
        // mines.
        if (t == MAP_T.kAMBERMINE) {
            findCount = 48;
        } else {
            findCount = DifficultyManager.instance.GetItemCountForMap();
        }
        // Copy first, so appending below never grows the shared seed list.
        List<BONUS_ID> answer = new List<BONUS_ID>(bonusArrayForMapId[t]);
        // A seed longer than findCount is returned whole, with no trimming; for example, kEMPTY
        // gives 49 entries even if the target is lower.
        while (answer.Count < findCount) {
            int count = findCount - answer.Count;
            // GetRange builds a new list before AddRange runs, so appending the list to itself is
            // valid. Each pass adds at most the current length, so the list at most doubles.
            // Example: the kEGYPT seed has 10 entries and the target is 25; pass one adds 10 to
            // make 20, and pass two adds the first 5 to make 25.
            answer.AddRange(answer.GetRange(0, count >= answer.Count ? answer.Count : count));
        }
        return answer;
    }

    /// <summary>
    /// kMEDIEVAL and kAMBER use ATT_COLD, while kROME, kEGYPT and kWESTLAND use ATT_FIRE; the maps
    /// differ only in the second AttackData argument.
    /// </summary>
    protected static Dictionary<MAP_T, List<AttackData>> initEnvAttackForSecond()
    {
        Dictionary<MAP_T, List<AttackData>> dictionary = new Dictionary<MAP_T, List<AttackData>>();
        dictionary.Add(MAP_T.kMEDIEVAL, new List<AttackData> { new AttackData(ATTACK_T.ATT_COLD, 0.00001f, 1.0f, 1.0f) });
        dictionary.Add(MAP_T.kROME, new List<AttackData> { new AttackData(ATTACK_T.ATT_FIRE, 0.00001f, 1.0f, 1.0f) });
        dictionary.Add(MAP_T.kEGYPT, new List<AttackData> { new AttackData(ATTACK_T.ATT_FIRE, 0.00003f, 1.0f, 1.0f) });
        dictionary.Add(MAP_T.kWESTLAND, new List<AttackData> { new AttackData(ATTACK_T.ATT_FIRE, 0.00005f, 1.0f, 1.0f) });
        dictionary.Add(MAP_T.kAMBER, new List<AttackData> { new AttackData(ATTACK_T.ATT_COLD, 0.00003f, 1.0f, 1.0f) });
        dictionary.Add(MAP_T.kTUTORIAL, new List<AttackData>());
        return dictionary;
    }

    /// <summary>
    /// Each themed pool ends with two B_TRASH entries, and repetition keeps them, so trash stays at
    /// about the same share of any lengthened pool.
    /// </summary>
    protected static Dictionary<MAP_T, List<BONUS_ID>> initBonusSeed()
    {
        Dictionary<MAP_T, List<BONUS_ID>> dictionary = new Dictionary<MAP_T, List<BONUS_ID>>();
        dictionary.Add(MAP_T.kMEDIEVAL, new List<BONUS_ID> {
            BONUS_ID.B_MDA1,
            BONUS_ID.B_MDA2,
            BONUS_ID.B_MDA3,
            BONUS_ID.B_MDA4,
            BONUS_ID.B_MDA5,
            BONUS_ID.B_MDA6,
            BONUS_ID.B_MDA7,
            BONUS_ID.B_MDA8,
            BONUS_ID.B_MDA9,
            BONUS_ID.B_TRASH,
            BONUS_ID.B_TRASH
        });
        dictionary.Add(MAP_T.kROME, new List<BONUS_ID> {
            BONUS_ID.B_ROM1,
            BONUS_ID.B_ROM2,
            BONUS_ID.B_ROM3,
            BONUS_ID.B_ROM4,
            BONUS_ID.B_ROM5,
            BONUS_ID.B_ROM6,
            BONUS_ID.B_ROM7,
            BONUS_ID.B_ROM8,
            BONUS_ID.B_ROM9,
            BONUS_ID.B_ROM10,
            BONUS_ID.B_TRASH,
            BONUS_ID.B_TRASH
        });
        dictionary.Add(MAP_T.kEGYPT, new List<BONUS_ID> {
            BONUS_ID.B_EGP1,
            BONUS_ID.B_EGP2,
            BONUS_ID.B_EGP3,
            BONUS_ID.B_EGP4,
            BONUS_ID.B_EGP5,
            BONUS_ID.B_EGP6,
            BONUS_ID.B_EGP7,
            BONUS_ID.B_EGP8,
            BONUS_ID.B_TRASH,
            BONUS_ID.B_TRASH
        });
        dictionary.Add(MAP_T.kWESTLAND, new List<BONUS_ID> {
            BONUS_ID.B_WST1,
            BONUS_ID.B_WST2,
            BONUS_ID.B_WST3,
            BONUS_ID.B_WST4,
            BONUS_ID.B_WST5,
            BONUS_ID.B_WST6,
            BONUS_ID.B_WST7,
            BONUS_ID.B_WST8,
            BONUS_ID.B_WST9,
            BONUS_ID.B_TRASH,
            BONUS_ID.B_TRASH
        });
        dictionary.Add(MAP_T.kAMBER, new List<BONUS_ID> {
            BONUS_ID.B_AMB1,
            BONUS_ID.B_AMB2,
            BONUS_ID.B_AMB3,
            BONUS_ID.B_AMB4,
            BONUS_ID.B_AMB5,
            BONUS_ID.B_AMB6,
            BONUS_ID.B_AMB7,
            BONUS_ID.B_TRASH,
            BONUS_ID.B_TRASH
        });
        // A single-entry seed, so GetBonusListForMap fills the mine map with copies of B_MINE1
        // alone.
        dictionary.Add(MAP_T.kAMBERMINE, new List<BONUS_ID> { BONUS_ID.B_MINE1 });
        List<BONUS_ID> list = new List<BONUS_ID>();
        // Builds 49 B_EMPTY entries, so these maps already meet any target up to 49 without
        // repeating.
        for (int i=0; i<49; ++i)
            list.Add(BONUS_ID.B_EMPTY);
        dictionary.Add(MAP_T.kEMPTY, list);
        // kTUTORIAL gets its own copy, so the two maps never share one list instance.
        dictionary.Add(MAP_T.kTUTORIAL, new List<BONUS_ID>(list));
        return dictionary;
    }

    /// <summary>
    /// Each BonusModel gets an id, an integer amount, a display name, an empty string and a name
    /// that is probably an asset key. Dictionary.Add throws on a repeated key, so listing a
    /// BONUS_ID twice would make the class fail to initialize.
    /// </summary>
    protected static Dictionary<BONUS_ID, BonusModel> InitBonusArray()
    {
        Dictionary<BONUS_ID, BonusModel> dictionary = new Dictionary<BONUS_ID, BonusModel>();
        // B_EMPTY maps to a model whose id is B_TRASH, so empty slots look and act like trash to
        // anything reading the model.
        dictionary.Add(BONUS_ID.B_EMPTY, new BonusModel(BONUS_ID.B_TRASH, 0, "trash", string.Empty, "TrashEmpty"));
        dictionary.Add(BONUS_ID.B_TRASH, new BonusModel(BONUS_ID.B_TRASH, 0, "trash", string.Empty, "TrashEmpty"));
        dictionary.Add(BONUS_ID.B_AMB1, new BonusModel(BONUS_ID.B_AMB1, 10, "amber nugget 10", string.Empty, "AmberBonus001"));
        dictionary.Add(BONUS_ID.B_AMB2, new BonusModel(BONUS_ID.B_AMB2, 15, "amber nugget 15", string.Empty, "AmberBonus002"));
        dictionary.Add(BONUS_ID.B_AMB3, new BonusModel(BONUS_ID.B_AMB3, 20, "amber nugget 20", string.Empty, "AmberBonus003"));
        dictionary.Add(BONUS_ID.B_AMB4, new BonusModel(BONUS_ID.B_AMB4, 25, "amber nugget 25", string.Empty, "AmberBonus004"));
        dictionary.Add(BONUS_ID.B_AMB5, new BonusModel(BONUS_ID.B_AMB5, 30, "amber nugget 30", string.Empty, "AmberBonus005"));
        dictionary.Add(BONUS_ID.B_AMB6, new BonusModel(BONUS_ID.B_AMB6, 35, "amber nugget 35", string.Empty, "AmberBonus006"));
        dictionary.Add(BONUS_ID.B_AMB7, new BonusModel(BONUS_ID.B_AMB7, 40, "amber nugget 40", string.Empty, "AmberBonus007"));
        dictionary.Add(BONUS_ID.B_EGP1, new BonusModel(BONUS_ID.B_EGP1, 3, "dish", string.Empty, "EgyptPlate"));
        dictionary.Add(BONUS_ID.B_EGP2, new BonusModel(BONUS_ID.B_EGP2, 3, "coin", string.Empty, "EgyptCoin"));
        dictionary.Add(BONUS_ID.B_EGP3, new BonusModel(BONUS_ID.B_EGP3, 5, "silver coin", string.Empty, "EgyptSilverCoin"));
        dictionary.Add(BONUS_ID.B_EGP4, new BonusModel(BONUS_ID.B_EGP4, 5, "scepter", string.Empty, "EgyptSciptr"));
        dictionary.Add(BONUS_ID.B_EGP5, new BonusModel(BONUS_ID.B_EGP5, 10, "bangle", string.Empty, "EgyptBracelet"));
        dictionary.Add(BONUS_ID.B_EGP6, new BonusModel(BONUS_ID.B_EGP6, 10, "golden coin", string.Empty, "EgyptGoldCoin"));
        dictionary.Add(BONUS_ID.B_EGP7, new BonusModel(BONUS_ID.B_EGP7, 15, "golden cup", string.Empty, "EgyptGoldCup"));
        dictionary.Add(BONUS_ID.B_EGP8, new BonusModel(BONUS_ID.B_EGP8, 15, "coronet", string.Empty, "EgyptHoop"));
        // B_MDA1 and B_MDA2 are the same apart from the id, which gives that model two entries in
        // the medieval pool.
        dictionary.Add(BONUS_ID.B_MDA1, new BonusModel(BONUS_ID.B_MDA1, 2, "crockery", string.Empty, "MiddleAgePlate"));
        dictionary.Add(BONUS_ID.B_MDA2, new BonusModel(BONUS_ID.B_MDA2, 2, "crockery", string.Empty, "MiddleAgePlate"));
        dictionary.Add(BONUS_ID.B_MDA3, new BonusModel(BONUS_ID.B_MDA3, 2, "crucifix", string.Empty, "MiddleAgeCross"));
        dictionary.Add(BONUS_ID.B_MDA4, new BonusModel(BONUS_ID.B_MDA4, 2, "padlock", string.Empty, "MiddleAgeLock"));
        dictionary.Add(BONUS_ID.B_MDA5, new BonusModel(BONUS_ID.B_MDA5, 2, "horseshoe bonus", string.Empty, "MiddleAgeHorse"));
        dictionary.Add(BONUS_ID.B_MDA6, new BonusModel(BONUS_ID.B_MDA6, 4, "signet ring", string.Empty, "MiddleAgeSilverRing"));
        dictionary.Add(BONUS_ID.B_MDA7, new BonusModel(BONUS_ID.B_MDA7, 4, "armour fragments", string.Empty, "MiddleAgeArmor"));
        dictionary.Add(BONUS_ID.B_MDA8, new BonusModel(BONUS_ID.B_MDA8, 4, "middlecoin", string.Empty, "MiddleCoin"));
        // B_MDA9 shares its name and asset with B_MDA6 but has 10 instead of 4.
        dictionary.Add(BONUS_ID.B_MDA9, new BonusModel(BONUS_ID.B_MDA9, 10, "signet ring", string.Empty, "MiddleAgeSilverRing"));
        // B_TREASURE_CHEST and the B_TOTALMAP entries appear in no seed pool here, so
        // GetBonusListForMap never returns them.
        dictionary.Add(BONUS_ID.B_TREASURE_CHEST, new BonusModel(BONUS_ID.B_TREASURE_CHEST, 0, "treasure chest", string.Empty, "TreasureChest"));
        // B_ROM1 uses the WILDWESTArrow asset, which is the one B_WST2 uses.
        dictionary.Add(BONUS_ID.B_ROM1, new BonusModel(BONUS_ID.B_ROM1, 2, "arrowheads", string.Empty, "WILDWESTArrow"));
        dictionary.Add(BONUS_ID.B_ROM2, new BonusModel(BONUS_ID.B_ROM2, 2, "dish", string.Empty, "ROMEPlate"));
        dictionary.Add(BONUS_ID.B_ROM3, new BonusModel(BONUS_ID.B_ROM3, 2, "knife", string.Empty, "ROMEKnife"));
        dictionary.Add(BONUS_ID.B_ROM4, new BonusModel(BONUS_ID.B_ROM4, 2, "spearhead", string.Empty, "ROMEPike"));
        dictionary.Add(BONUS_ID.B_ROM5, new BonusModel(BONUS_ID.B_ROM5, 3, "silver coin", string.Empty, "ROMESilverCoin"));
        dictionary.Add(BONUS_ID.B_ROM6, new BonusModel(BONUS_ID.B_ROM6, 5, "golden coin", string.Empty, "ROMEGoldCoin"));
        dictionary.Add(BONUS_ID.B_ROM7, new BonusModel(BONUS_ID.B_ROM7, 5, "golden cup", string.Empty, "ROMECup"));
        dictionary.Add(BONUS_ID.B_ROM8, new BonusModel(BONUS_ID.B_ROM8, 5, "coronet", string.Empty, "ROMEHoop"));
        dictionary.Add(BONUS_ID.B_ROM9, new BonusModel(BONUS_ID.B_ROM9, 5, "bangle", string.Empty, "ROMEBracet"));
        dictionary.Add(BONUS_ID.B_ROM10, new BonusModel(BONUS_ID.B_ROM10, 10, "laurel wreath", string.Empty, "ROMEHead"));
        dictionary.Add(BONUS_ID.B_WST1, new BonusModel(BONUS_ID.B_WST1, 5, "bullet casings", string.Empty, "WILDWESTGilz"));
        dictionary.Add(BONUS_ID.B_WST2, new BonusModel(BONUS_ID.B_WST2, 5, "arrowheads", string.Empty, "WILDWESTArrow"));
        dictionary.Add(BONUS_ID.B_WST3, new BonusModel(BONUS_ID.B_WST3, 10, "sheriff's star", string.Empty, "WILDWESTSheriffStar"));
        dictionary.Add(BONUS_ID.B_WST4, new BonusModel(BONUS_ID.B_WST4, 10, "pocket watch", string.Empty, "WILDWESTClock"));
        dictionary.Add(BONUS_ID.B_WST5, new BonusModel(BONUS_ID.B_WST5, 10, "revolver", string.Empty, "WILDWESTPistol"));
        dictionary.Add(BONUS_ID.B_WST6, new BonusModel(BONUS_ID.B_WST6, 10, "tomahawk", string.Empty, "WILDWESTTamahavk"));
        dictionary.Add(BONUS_ID.B_WST7, new BonusModel(BONUS_ID.B_WST7, 15, "golden statuette", string.Empty, "WILDWESTGoldMan"));
        dictionary.Add(BONUS_ID.B_WST8, new BonusModel(BONUS_ID.B_WST8, 15, "golden nugget", string.Empty, "WILDWESTGoldRock"));
        dictionary.Add(BONUS_ID.B_WST9, new BonusModel(BONUS_ID.B_WST9, 20, "silver dollar", string.Empty, "WILDWESTSilverDolar"));
        // The mine model has an amount of 0, the same as trash and the treasure chest.
        dictionary.Add(BONUS_ID.B_MINE1, new BonusModel(BONUS_ID.B_MINE1, 0, "landmina", string.Empty, "AmberMine"));
        // All five B_TOTALMAP entries share the name "coin" and the asset coinsBonus and differ
        // only in amount, which runs from 25 to 100.
        dictionary.Add(BONUS_ID.B_TOTALMAP1, new BonusModel(BONUS_ID.B_TOTALMAP1, 40, "coin", string.Empty, "coinsBonus"));
        dictionary.Add(BONUS_ID.B_TOTALMAP2, new BonusModel(BONUS_ID.B_TOTALMAP2, 25, "coin", string.Empty, "coinsBonus"));
        dictionary.Add(BONUS_ID.B_TOTALMAP3, new BonusModel(BONUS_ID.B_TOTALMAP3, 30, "coin", string.Empty, "coinsBonus"));
        dictionary.Add(BONUS_ID.B_TOTALMAP4, new BonusModel(BONUS_ID.B_TOTALMAP4, 50, "coin", string.Empty, "coinsBonus"));
        dictionary.Add(BONUS_ID.B_TOTALMAP5, new BonusModel(BONUS_ID.B_TOTALMAP5, 100, "coin", string.Empty, "coinsBonus"));
        return dictionary;
    }

}
