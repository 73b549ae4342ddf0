/*
 * Builds a static table that maps each item id to its model, once, when the type is first used,
 * and shares it as the lookup for all item data. initItemArray adds each entry through a builder
 * for its kind: detector, weapon, worn, charm, consumable or bag. Each builder fixes the inventory
 * slot, count and wear, and fills the extra-skill, attack and defence lists. Sale entries are
 * built from a base entry that must already be in the table.
 */
using System.Collections.Generic;

/// <summary>
/// Has only static members; the table is filled before its first use.
/// </summary>
public class FabricItems
{
    /// <summary>
    /// The model of every ITEM_ID but S_NONE. A duplicate key in initItemArray throws from
    /// Dictionary.Add during type initialization, which leaves the whole class unusable.
    /// </summary>
    static public Dictionary<ITEM_ID, ItemModel> itemInfoFromKey = initItemArray();

    /// <summary>
    /// Names are LocalizManager keys, icons the id's name. Values rise with the price in
    /// FabricShop. Worn items carry only EXT_SPEED, EXT_LUCKY or EXT_SDIST extra skills (ActorState
    /// logs any other); consumables carry EXT_HEAL, EXT_ENERGY, EXT_FIRE or EXT_COLD.
    /// </summary>
    protected static Dictionary<ITEM_ID, ItemModel> initItemArray()
    {
        // Entries are added in groups by kind. Each sale line reads its base item back through the
        // indexer, which throws when the key is missing, so the base must be added earlier.
        Dictionary<ITEM_ID, ItemModel> dictionary = new Dictionary<ITEM_ID, ItemModel>();
        // search distance, wear in seconds of search
        dictionary.Add(ITEM_ID.S_MDE_001, detector(ITEM_ID.S_MDE_001, "metal detector #1", 0.03f, 600));
        // Detector search distance rises by 0.01 per model, from 0.03 to 0.09. Wear rises by 400
        // per model, from 600 to 3000.
        dictionary.Add(ITEM_ID.S_MDE_002, detector(ITEM_ID.S_MDE_002, "metal detector #2", 0.04f, 1000));
        dictionary.Add(ITEM_ID.S_MDE_003, detector(ITEM_ID.S_MDE_003, "metal detector #3", 0.05f, 1400));
        dictionary.Add(ITEM_ID.S_MDE_004, detector(ITEM_ID.S_MDE_004, "metal detector #4", 0.06f, 1800));
        dictionary.Add(ITEM_ID.S_MDE_005, detector(ITEM_ID.S_MDE_005, "metal detector #5", 0.07f, 2200));
        dictionary.Add(ITEM_ID.S_MDE_006, detector(ITEM_ID.S_MDE_006, "metal detector #6", 0.08f, 2600));
        dictionary.Add(ITEM_ID.S_MDE_007, detector(ITEM_ID.S_MDE_007, "metal detector #7", 0.09f, 3000));
        // S_MDE_007S gets the search distance and wear of S_MDE_007, read from the entry added on
        // the line above.
        dictionary.Add(ITEM_ID.S_MDE_007S, sale(ITEM_ID.S_MDE_007S, dictionary[ITEM_ID.S_MDE_007]));
        // defence against physical and weapon attacks, then against the weather
        dictionary.Add(ITEM_ID.S_HEA_001, worn(ITEM_ID.S_HEA_001, "baseball cap", INVENTORY_T.INV_BODY_HEAD, 0.02f, 0f, DEFEND_T.DEF_FIRE, 0.05f));
        // Caps and hats with weap 0 list only two defences, DEF_PHIS and the fire one. From the
        // cowboy hat on, DEF_WEAPON becomes a third.
        dictionary.Add(ITEM_ID.S_HEA_002, worn(ITEM_ID.S_HEA_002, "bucket hat", INVENTORY_T.INV_BODY_HEAD, 0.03f, 0f, DEFEND_T.DEF_FIRE, 0.1f));
        dictionary.Add(ITEM_ID.S_HEA_003, worn(ITEM_ID.S_HEA_003, "cowboy hat", INVENTORY_T.INV_BODY_HEAD, 0.04f, 0.02f, DEFEND_T.DEF_FIRE, 0.15f));
        // From the helmet on, the extra defence turns to cold. The helmet lists DEF_PHIS 0.1,
        // DEF_WEAPON 0.06 and DEF_COLD 0.02.
        dictionary.Add(ITEM_ID.S_HEA_004, worn(ITEM_ID.S_HEA_004, "helmet", INVENTORY_T.INV_BODY_HEAD, 0.1f, 0.06f, DEFEND_T.DEF_COLD, 0.02f));
        dictionary.Add(ITEM_ID.S_HEA_005, worn(ITEM_ID.S_HEA_005, "tactical helmet", INVENTORY_T.INV_BODY_HEAD, 0.12f, 0.1f, DEFEND_T.DEF_COLD, 0.03f));
        // Head items end with poison defence, 0.3 on the gas mask and 0.5 on the beekeeping hat.
        dictionary.Add(ITEM_ID.S_HEA_006, worn(ITEM_ID.S_HEA_006, "gas mask", INVENTORY_T.INV_BODY_HEAD, 0.05f, 0.02f, DEFEND_T.DEF_POISON, 0.3f));
        dictionary.Add(ITEM_ID.S_HEA_007, worn(ITEM_ID.S_HEA_007, "beekeeping hat", INVENTORY_T.INV_BODY_HEAD, 0.08f, 0.05f, DEFEND_T.DEF_POISON, 0.5f));
        dictionary.Add(ITEM_ID.S_HEA_007S, sale(ITEM_ID.S_HEA_007S, dictionary[ITEM_ID.S_HEA_007]));
        // The shirt's weapon value is 0, so its defences are DEF_PHIS 0.02 and DEF_FIRE 0.05 only.
        dictionary.Add(ITEM_ID.S_BOD_001, worn(ITEM_ID.S_BOD_001, "shirt", INVENTORY_T.INV_BODY_UP, 0.02f, 0f, DEFEND_T.DEF_FIRE, 0.05f));
        dictionary.Add(ITEM_ID.S_BOD_002, worn(ITEM_ID.S_BOD_002, "summer canvas jacket", INVENTORY_T.INV_BODY_UP, 0.05f, 0.02f, DEFEND_T.DEF_FIRE, 0.1f));
        dictionary.Add(ITEM_ID.S_BOD_003, worn(ITEM_ID.S_BOD_003, "autumn jacket", INVENTORY_T.INV_BODY_UP, 0.07f, 0.03f, DEFEND_T.DEF_COLD, 0.1f));
        // Physical defence ties with the winter jacket at 0.15, and this jacket has the highest
        // weapon defence of the upper-body items, also 0.15.
        dictionary.Add(ITEM_ID.S_BOD_004, worn(ITEM_ID.S_BOD_004, "body armour jacket", INVENTORY_T.INV_BODY_UP, 0.15f, 0.15f, DEFEND_T.DEF_COLD, 0.05f));
        dictionary.Add(ITEM_ID.S_BOD_005, worn(ITEM_ID.S_BOD_005, "winter insulated jacket", INVENTORY_T.INV_BODY_UP, 0.15f, 0.1f, DEFEND_T.DEF_COLD, 0.3f));
        dictionary.Add(ITEM_ID.S_BOD_005S, sale(ITEM_ID.S_BOD_005S, dictionary[ITEM_ID.S_BOD_005]));
        // The shorts list DEF_PHIS 0.01 and DEF_FIRE 0.05; every later leg item also lists
        // DEF_WEAPON.
        dictionary.Add(ITEM_ID.S_LEG_001, worn(ITEM_ID.S_LEG_001, "shorts", INVENTORY_T.INV_BODY_DOWN, 0.01f, 0f, DEFEND_T.DEF_FIRE, 0.05f));
        dictionary.Add(ITEM_ID.S_LEG_002, worn(ITEM_ID.S_LEG_002, "canvas pants", INVENTORY_T.INV_BODY_DOWN, 0.04f, 0.02f, DEFEND_T.DEF_FIRE, 0.08f));
        dictionary.Add(ITEM_ID.S_LEG_003, worn(ITEM_ID.S_LEG_003, "jeans", INVENTORY_T.INV_BODY_DOWN, 0.06f, 0.03f, DEFEND_T.DEF_COLD, 0.05f));
        dictionary.Add(ITEM_ID.S_LEG_004, worn(ITEM_ID.S_LEG_004, "protective pants", INVENTORY_T.INV_BODY_DOWN, 0.12f, 0.12f, DEFEND_T.DEF_COLD, 0.05f));
        dictionary.Add(ITEM_ID.S_LEG_005, worn(ITEM_ID.S_LEG_005, "insulated pants", INVENTORY_T.INV_BODY_DOWN, 0.12f, 0.1f, DEFEND_T.DEF_COLD, 0.25f));
        dictionary.Add(ITEM_ID.S_LEG_005S, sale(ITEM_ID.S_LEG_005S, dictionary[ITEM_ID.S_LEG_005]));
        // boots also add speed
        dictionary.Add(ITEM_ID.S_FOT_001, worn(ITEM_ID.S_FOT_001, "moccasins", INVENTORY_T.INV_BODY_FOOT, 0.01f, 0f, DEFEND_T.DEF_FIRE, 0.05f, 0.001f));
        dictionary.Add(ITEM_ID.S_FOT_002, worn(ITEM_ID.S_FOT_002, "military boots", INVENTORY_T.INV_BODY_FOOT, 0.06f, 0.04f, DEFEND_T.DEF_COLD, 0.05f, 0.002f));
        dictionary.Add(ITEM_ID.S_FOT_003, worn(ITEM_ID.S_FOT_003, "rubber boots", INVENTORY_T.INV_BODY_FOOT, 0.06f, 0.03f, DEFEND_T.DEF_COLD, 0.08f, 0.002f));
        dictionary.Add(ITEM_ID.S_FOT_004, worn(ITEM_ID.S_FOT_004, "winter boots", INVENTORY_T.INV_BODY_FOOT, 0.06f, 0.03f, DEFEND_T.DEF_COLD, 0.2f, 0.003f));
        dictionary.Add(ITEM_ID.S_FOT_005, worn(ITEM_ID.S_FOT_005, "tactical boots", INVENTORY_T.INV_BODY_FOOT, 0.12f, 0.1f, DEFEND_T.DEF_COLD, 0.1f, 0.005f));
        dictionary.Add(ITEM_ID.S_FOT_005S, sale(ITEM_ID.S_FOT_005S, dictionary[ITEM_ID.S_FOT_005]));
        // Bags, coin packs, the key and the amulets all go through bag(), so they differ only in
        // id and name.
        dictionary.Add(ITEM_ID.S_BAG_001, bag(ITEM_ID.S_BAG_001, "5-cell bag"));
        dictionary.Add(ITEM_ID.S_BAG_002, bag(ITEM_ID.S_BAG_002, "10-cell bag"));
        dictionary.Add(ITEM_ID.S_BAG_002S, sale(ITEM_ID.S_BAG_002S, dictionary[ITEM_ID.S_BAG_002]));
        // luck
        dictionary.Add(ITEM_ID.S_NECK_001, charm(ITEM_ID.S_NECK_001, "indian amulet", 0.1f));
        dictionary.Add(ITEM_ID.S_NECK_002, charm(ITEM_ID.S_NECK_002, "pharaoh amulet", 0.1f));
        dictionary.Add(ITEM_ID.S_NECK_003, charm(ITEM_ID.S_NECK_003, "dead man amulet", 0.2f));
        dictionary.Add(ITEM_ID.S_NECK_004, charm(ITEM_ID.S_NECK_004, "lucky rabbit foot", 0.2f));
        dictionary.Add(ITEM_ID.S_NECK_005, charm(ITEM_ID.S_NECK_005, "horseshoe", 0.1f));
        dictionary.Add(ITEM_ID.S_NECK_005S, sale(ITEM_ID.S_NECK_005S, dictionary[ITEM_ID.S_NECK_005]));
        dictionary.Add(ITEM_ID.S_NECK_006, charm(ITEM_ID.S_NECK_006, "four leaf clover", 0.1f));
        dictionary.Add(ITEM_ID.S_NECK_006S, sale(ITEM_ID.S_NECK_006S, dictionary[ITEM_ID.S_NECK_006]));
        // power, distance, reload, wear in swings
        dictionary.Add(ITEM_ID.S_WEA_001, weapon(ITEM_ID.S_WEA_001, "knife", 0.1f, 0.015f, 0.8f, 200));
        dictionary.Add(ITEM_ID.S_WEA_002, weapon(ITEM_ID.S_WEA_002, "metal pipe", 0.14f, 0.018f, 1.0f, 300));
        dictionary.Add(ITEM_ID.S_WEA_003, weapon(ITEM_ID.S_WEA_003, "baseball bat", 0.18f, 0.02f, 1.1f, 400));
        dictionary.Add(ITEM_ID.S_WEA_004, weapon(ITEM_ID.S_WEA_004, "spear", 0.2f, 0.03f, 1.2f, 450));
        dictionary.Add(ITEM_ID.S_WEA_005, weapon(ITEM_ID.S_WEA_005, "machete", 0.25f, 0.02f, 0.9f, 550));
        dictionary.Add(ITEM_ID.S_WEA_006, weapon(ITEM_ID.S_WEA_006, "gun", 0.3f, 0.06f, 1.5f, 650));
        dictionary.Add(ITEM_ID.S_WEA_007, weapon(ITEM_ID.S_WEA_007, "revolver", 0.35f, 0.07f, 1.3f, 750));
        dictionary.Add(ITEM_ID.S_WEA_007S, sale(ITEM_ID.S_WEA_007S, dictionary[ITEM_ID.S_WEA_007]));
        dictionary.Add(ITEM_ID.S_WEA_008, weapon(ITEM_ID.S_WEA_008, "uzi", 0.4f, 0.08f, 0.5f, 850));
        dictionary.Add(ITEM_ID.S_WEA_008S, sale(ITEM_ID.S_WEA_008S, dictionary[ITEM_ID.S_WEA_008]));
        dictionary.Add(ITEM_ID.S_WEA_009, weapon(ITEM_ID.S_WEA_009, "torch", 0.5f, 0.1f, 1.0f, 1000));
        dictionary.Add(ITEM_ID.S_WEA_009S, sale(ITEM_ID.S_WEA_009S, dictionary[ITEM_ID.S_WEA_009]));
        // uses, then what one use gives
        dictionary.Add(ITEM_ID.S_EAT_001, consumable(ITEM_ID.S_EAT_001, "small first aid kit", 1, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 0.3f)));
        dictionary.Add(ITEM_ID.S_EAT_002, consumable(ITEM_ID.S_EAT_002, "large first aid kit", 2, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 0.5f)));
        dictionary.Add(ITEM_ID.S_EAT_003, consumable(ITEM_ID.S_EAT_003, "military first aid kit", 3, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 0.8f)));
        dictionary.Add(ITEM_ID.S_EAT_003S, sale(ITEM_ID.S_EAT_003S, dictionary[ITEM_ID.S_EAT_003]));
        // One use of the antidot applies both listed effects, healing 0.3 and energy 0.5.
        dictionary.Add(ITEM_ID.S_EAT_004, consumable(ITEM_ID.S_EAT_004, "antidot", 3, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 0.3f), new ExtSkillData(EXTSKILL_T.EXT_ENERGY, 0.5f)));
        dictionary.Add(ITEM_ID.S_EAT_004S, sale(ITEM_ID.S_EAT_004S, dictionary[ITEM_ID.S_EAT_004]));
        dictionary.Add(ITEM_ID.S_EAT_005, consumable(ITEM_ID.S_EAT_005, "chemical reagent", 2, new ExtSkillData(EXTSKILL_T.EXT_ENERGY, 0.5f)));
        dictionary.Add(ITEM_ID.S_EAT_006, consumable(ITEM_ID.S_EAT_006, "healing tincture", 2, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 0.4f)));
        // Drinks pair energy with a small side effect. The waters and the green tea carry EXT_COLD
        // at 0.01 or 0.02, while the warm tea and hot coffee carry EXT_FIRE instead.
        dictionary.Add(ITEM_ID.S_DRI_001, consumable(ITEM_ID.S_DRI_001, "water05t", 1, new ExtSkillData(EXTSKILL_T.EXT_ENERGY, 0.1f), new ExtSkillData(EXTSKILL_T.EXT_COLD, 0.01f)));
        dictionary.Add(ITEM_ID.S_DRI_002, consumable(ITEM_ID.S_DRI_002, "swater05t", 1, new ExtSkillData(EXTSKILL_T.EXT_ENERGY, 0.12f), new ExtSkillData(EXTSKILL_T.EXT_COLD, 0.01f)));
        dictionary.Add(ITEM_ID.S_DRI_003, consumable(ITEM_ID.S_DRI_003, "water15t", 3, new ExtSkillData(EXTSKILL_T.EXT_ENERGY, 0.1f), new ExtSkillData(EXTSKILL_T.EXT_COLD, 0.01f)));
        dictionary.Add(ITEM_ID.S_DRI_004, consumable(ITEM_ID.S_DRI_004, "swater15t", 3, new ExtSkillData(EXTSKILL_T.EXT_ENERGY, 0.12f), new ExtSkillData(EXTSKILL_T.EXT_COLD, 0.01f)));
        // Has 10 uses, the most of any consumable here.
        dictionary.Add(ITEM_ID.S_DRI_005, consumable(ITEM_ID.S_DRI_005, "water60t", 10, new ExtSkillData(EXTSKILL_T.EXT_ENERGY, 0.15f), new ExtSkillData(EXTSKILL_T.EXT_COLD, 0.01f)));
        dictionary.Add(ITEM_ID.S_DRI_005S, sale(ITEM_ID.S_DRI_005S, dictionary[ITEM_ID.S_DRI_005]));
        dictionary.Add(ITEM_ID.S_DRI_006, consumable(ITEM_ID.S_DRI_006, "warm tea", 1, new ExtSkillData(EXTSKILL_T.EXT_ENERGY, 0.2f), new ExtSkillData(EXTSKILL_T.EXT_FIRE, 0.01f)));
        dictionary.Add(ITEM_ID.S_DRI_007, consumable(ITEM_ID.S_DRI_007, "cold green tea", 1, new ExtSkillData(EXTSKILL_T.EXT_ENERGY, 0.25f), new ExtSkillData(EXTSKILL_T.EXT_COLD, 0.02f)));
        dictionary.Add(ITEM_ID.S_DRI_008, consumable(ITEM_ID.S_DRI_008, "hot coffee", 2, new ExtSkillData(EXTSKILL_T.EXT_ENERGY, 0.3f), new ExtSkillData(EXTSKILL_T.EXT_FIRE, 0.02f)));
        // kept in the bag
        dictionary.Add(ITEM_ID.S_COI_001, bag(ITEM_ID.S_COI_001, "coins pack1"));
        dictionary.Add(ITEM_ID.S_COI_001S, sale(ITEM_ID.S_COI_001S, dictionary[ITEM_ID.S_COI_001]));
        dictionary.Add(ITEM_ID.S_COI_002, bag(ITEM_ID.S_COI_002, "coins pack2"));
        dictionary.Add(ITEM_ID.S_COI_002S, sale(ITEM_ID.S_COI_002S, dictionary[ITEM_ID.S_COI_002]));
        dictionary.Add(ITEM_ID.S_COI_003, bag(ITEM_ID.S_COI_003, "coins pack3"));
        dictionary.Add(ITEM_ID.S_COI_003S, sale(ITEM_ID.S_COI_003S, dictionary[ITEM_ID.S_COI_003]));
        dictionary.Add(ITEM_ID.S_COI_004, bag(ITEM_ID.S_COI_004, "coins pack4"));
        dictionary.Add(ITEM_ID.SB_GOLD_025, bag(ITEM_ID.SB_GOLD_025, "coins pack_t25"));
        dictionary.Add(ITEM_ID.SB_GOLD_030, bag(ITEM_ID.SB_GOLD_030, "coins pack_t30"));
        dictionary.Add(ITEM_ID.SB_GOLD_040, bag(ITEM_ID.SB_GOLD_040, "coins pack_t40"));
        dictionary.Add(ITEM_ID.SB_GOLD_050, bag(ITEM_ID.SB_GOLD_050, "coins pack_t50"));
        dictionary.Add(ITEM_ID.SB_GOLD_100, bag(ITEM_ID.SB_GOLD_100, "coins pack_t100"));
        dictionary.Add(ITEM_ID.S_TREASURE_KEY, bag(ITEM_ID.S_TREASURE_KEY, "Treasure_Key"));
        // the amulets are kept in the bag; five parts make one SU_NECK_700
        dictionary.Add(ITEM_ID.SU_NECK_700, bag(ITEM_ID.SU_NECK_700, "Amulet_Life"));
        // The five parts share one name but keep distinct ids, so each is its own table entry.
        dictionary.Add(ITEM_ID.SU_NECK_700P1, bag(ITEM_ID.SU_NECK_700P1, "Amulet_Life_Part"));
        dictionary.Add(ITEM_ID.SU_NECK_700P2, bag(ITEM_ID.SU_NECK_700P2, "Amulet_Life_Part"));
        dictionary.Add(ITEM_ID.SU_NECK_700P3, bag(ITEM_ID.SU_NECK_700P3, "Amulet_Life_Part"));
        dictionary.Add(ITEM_ID.SU_NECK_700P4, bag(ITEM_ID.SU_NECK_700P4, "Amulet_Life_Part"));
        dictionary.Add(ITEM_ID.SU_NECK_700P5, bag(ITEM_ID.SU_NECK_700P5, "Amulet_Life_Part"));
        dictionary.Add(ITEM_ID.SU_NECK_701, bag(ITEM_ID.SU_NECK_701, "Amulet_Caesar"));
        dictionary.Add(ITEM_ID.SU_NECK_702, bag(ITEM_ID.SU_NECK_702, "Amulet_Horus"));
        dictionary.Add(ITEM_ID.SU_NECK_703, bag(ITEM_ID.SU_NECK_703, "Amulet_Condor"));
        // the tutorial's kit and find
        dictionary.Add(ITEM_ID.ST_MDE_001, detector(ITEM_ID.ST_MDE_001, "metal detector #1", 0.05f, 600));
        // Weaker than S_WEA_009: power 0.3, distance 0.03 and wear 500, against 0.5, 0.1 and 1000.
        dictionary.Add(ITEM_ID.ST_WEA_001, weapon(ITEM_ID.ST_WEA_001, "torch", 0.3f, 0.03f, 1.0f, 500));
        // Same heal as S_EAT_001 but 3 uses instead of 1.
        dictionary.Add(ITEM_ID.ST_EAT_001, consumable(ITEM_ID.ST_EAT_001, "small first aid kit", 3, new ExtSkillData(EXTSKILL_T.EXT_HEAL, 0.3f)));
        dictionary.Add(ITEM_ID.ST_GOLD_001, bag(ITEM_ID.ST_GOLD_001, "coin"));
        return dictionary;
    }

    static ItemModel detector(ITEM_ID id, string name, float searchDist, int life)
    {
        // Gets one EXT_SDIST skill holding the search distance, no attacks or defences, count 1
        // and the given wear.
        return new ItemModel(id, name, id.ToString(), INVENTORY_T.INV_BODY_HANDDET, 1, life,
            new List<ExtSkillData> { new ExtSkillData(EXTSKILL_T.EXT_SDIST, searchDist) },
            new List<AttackData>(),
            new List<DefendData>());
    }

    static ItemModel weapon(ITEM_ID id, string name, float power, float dist, float reload, int life)
    {
        // Gets a single attack built from power, distance and reload, and empty skill and defence
        // lists.
        return new ItemModel(id, name, id.ToString(), INVENTORY_T.INV_BODY_HANDWEAP, 1, life,
            new List<ExtSkillData>(),
            new List<AttackData> { new AttackData(ATTACK_T.ATT_WEAPON, power, dist, reload) },
            new List<DefendData>());
    }

    /// <summary>
    /// Clothes and boots: they never wear out. Physical and extra defence are always listed; weapon
    /// defence and speed are left out at zero.
    /// </summary>
    static ItemModel worn(ITEM_ID id, string name, INVENTORY_T slot, float phis, float weap, DEFEND_T extraDef, float extraVal, float speed = 0f)
    {
        List<ExtSkillData> ext = new List<ExtSkillData>();
        // Speed is listed only when positive, so worn items other than boots carry no extra
        // skills.
        if (speed > 0f)
            ext.Add(new ExtSkillData(EXTSKILL_T.EXT_SPEED, speed));
        List<DefendData> def = new List<DefendData> { new DefendData(DEFEND_T.DEF_PHIS, phis) };
        // Weapon defence is left out at 0. For example, the shorts list only DEF_PHIS 0.01 and
        // DEF_FIRE 0.05.
        if (weap > 0f)
            def.Add(new DefendData(DEFEND_T.DEF_WEAPON, weap));
        // The extra defence is always appended last, with no check on its value.
        def.Add(new DefendData(extraDef, extraVal));
        // Count is 1 and wear is 0 for every worn item.
        return new ItemModel(id, name, id.ToString(), slot, 1, 0, ext, new List<AttackData>(), def);
    }

    static ItemModel charm(ITEM_ID id, string name, float lucky)
    {
        // Count 1, wear 0, and a single EXT_LUCKY skill.
        return new ItemModel(id, name, id.ToString(), INVENTORY_T.INV_BODY_NECK, 1, 0,
            new List<ExtSkillData> { new ExtSkillData(EXTSKILL_T.EXT_LUCKY, lucky) },
            new List<AttackData>(),
            new List<DefendData>());
    }

    static ItemModel consumable(ITEM_ID id, string name, int count, params ExtSkillData[] effects)
    {
        // Count here is the number of uses. The params array is copied into a new list, so later
        // changes to the array do not reach the model.
        return new ItemModel(id, name, id.ToString(), INVENTORY_T.INV_BODY_USE, count, 0,
            new List<ExtSkillData>(effects),
            new List<AttackData>(),
            new List<DefendData>());
    }

    static ItemModel bag(ITEM_ID id, string name)
    {
        // INV_BAG slot, count 1, wear 0 and three empty lists.
        return new ItemModel(id, name, id.ToString(), INVENTORY_T.INV_BAG, 1, 0,
            new List<ExtSkillData>(),
            new List<AttackData>(),
            new List<DefendData>());
    }

    /// <summary>
    /// A sale variant is its base item under its own id; the skill lists are shared.
    /// </summary>
    static ItemModel sale(ITEM_ID id, ItemModel baseItem)
    {
        // Only the id is set; every other field stays as in baseItem.
        baseItem.iID = id;
        return baseItem;
    }
}
