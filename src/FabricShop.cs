/*
 * Builds the shop's static catalogue as five lookup tables: display data per shop group, the
 * ordered item IDs shown in each group, a cost record per item, a weapon animation index per
 * weapon item, and an unlock price per map. All five live in public static fields of FabricShop,
 * and its static constructor fills them once. The runtime runs that constructor before the first
 * access to any static member, so callers never invoke the init methods themselves. Group lists
 * hold only IDs, and a caller resolves each ID's cost through sPurchaseData. Every ID placed in a
 * group list has an entry there. The two serializable structs are the value records stored in the
 * group and cost tables.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

//===============================================================================
//
//										SHOP ACTIONS
//
//===============================================================================
#region SHOP ACTIONS

/// <summary>
/// Shop groups model.
/// </summary>
[Serializable]
public struct shopGroupsModel
{
    /// <summary>
    /// Key of the group this record describes; initSGroupsData always passes the same value it uses
    /// as the dictionary key.
    /// </summary>
    public SHOPGROUP_ID gID;
    /// <summary>
    /// Label text for the group; it is an empty string when the constructor gets no second
    /// argument.
    /// </summary>
    public string gName;
    /// <summary>
    /// Icon name string, also empty by default; every entry built in this file supplies one with a
    /// ui_icon_ prefix.
    /// </summary>
    public string gPic;

    /// <summary>
    /// Both strings are optional, so new shopGroupsModel(id) yields a record with an empty name and
    /// picture. Because this is a struct, a value read from the dictionary is a copy, and changing
    /// its fields leaves the stored entry as it was.
    /// </summary>
    public shopGroupsModel(SHOPGROUP_ID g_id, string gname = "", string pic = "")
    {
        gID = g_id;
        gName = gname;
        gPic = pic;
    }
}

/// <summary>
/// Cost record for one item, stored in sPurchaseData under the same ID it carries; Serializable,
/// like shopGroupsModel, so its public fields can be serialized.
/// </summary>
[Serializable]
public struct shopPriceModel
{
    /// <summary>
    /// Item this cost belongs to; in initPurchaseDat it always equals its dictionary key.
    /// </summary>
    public ITEM_ID iID;
    /// <summary>
    /// Cost is a float so fractional values fit: entries with exPurch set use values like 0.5, 0.75
    /// or 1.5, while the rest use whole numbers such as 30 or 1000 that convert implicitly from
    /// int.
    /// </summary>
    public float sCost;
    /// <summary>
    /// Flag that splits the cost table in two: it is set on the COI entries and on most S-suffixed
    /// variants, and clear on everything else. It defaults to false when the constructor is called
    /// with two arguments.
    /// </summary>
    public bool exPurch;

    /// <summary>
    /// Every entry in this file uses the three-argument form, even where ex would default to false
    /// anyway.
    /// </summary>
    public shopPriceModel(ITEM_ID i_id, float cost, bool ex = false)
    {
        iID = i_id;
        sCost = cost;
        exPurch = ex;
    }
}

/// <summary>
/// Holder for the catalogue tables; every member is static and nothing uses instance state.
/// sGroupsData, keyed by group ID, holds each group's name and icon as built by initSGroupsData.
/// </summary>
public class FabricShop
{
    // ===============================================================================================

    public static Dictionary<SHOPGROUP_ID, shopGroupsModel> sGroupsData;
    /// <summary>
    /// Cost record per item ID, built by initPurchaseDat. It also covers IDs that no group list
    /// shows, such as the SB_GOLD, SU_NECK and ST entries, all priced 0.
    /// </summary>
    public static Dictionary<ITEM_ID, shopPriceModel> sPurchaseData;
    /// <summary>
    /// Ordered item IDs per group, built by initSGroupsLists. Its key set differs from sGroupsData:
    /// it includes SG_SALE, which sGroupsData lacks, so indexing sGroupsData with SG_SALE throws
    /// KeyNotFoundException.
    /// </summary>
    public static Dictionary<SHOPGROUP_ID, List<ITEM_ID>> sGroupsLists;
    /// <summary>
    /// Animation index per weapon item ID, filled in the static constructor. Non-weapon IDs are
    /// absent, so the indexer throws for them while TryGetValue returns false.
    /// </summary>
    public static Dictionary<ITEM_ID, int> indexAnimForWeapon;

    /// <summary>
    /// Unlock price per map as an int, unlike the float item costs; only the three maps added in
    /// the static constructor have a price.
    /// </summary>
    public static Dictionary<MAP_T, int> priceUnlockMaps;
    // ===============================================================================================
    protected static Dictionary<SHOPGROUP_ID, shopGroupsModel> initSGroupsData()
    {
        // Seven groups are registered here, and SG_SALE is not among them. Dictionary.Add throws
        // ArgumentException on a repeated key. Because this runs inside the static constructor,
        // such an exception would surface as a TypeInitializationException on first use of
        // FabricShop.
        var shopGroupsData = new Dictionary<SHOPGROUP_ID, shopGroupsModel>();
        shopGroupsData.Add(SHOPGROUP_ID.SG_ALL, new shopGroupsModel(SHOPGROUP_ID.SG_ALL, "all", "ui_icon_all"));
        shopGroupsData.Add(SHOPGROUP_ID.SG_POP, new shopGroupsModel(SHOPGROUP_ID.SG_POP, "popular", "ui_icon_favor"));
        shopGroupsData.Add(SHOPGROUP_ID.SG_METDET, new shopGroupsModel(SHOPGROUP_ID.SG_METDET, "metal detectors", "ui_icon_mdet"));
        shopGroupsData.Add(SHOPGROUP_ID.SG_WEAP, new shopGroupsModel(SHOPGROUP_ID.SG_WEAP, "weapons", "ui_icon_pistol"));
        shopGroupsData.Add(SHOPGROUP_ID.SG_ARMOR, new shopGroupsModel(SHOPGROUP_ID.SG_ARMOR, "equipment", "ui_icon_armor"));
        shopGroupsData.Add(SHOPGROUP_ID.SG_HEALT, new shopGroupsModel(SHOPGROUP_ID.SG_HEALT, "med kits", "ui_icon_eat"));
        shopGroupsData.Add(SHOPGROUP_ID.SG_HELP, new shopGroupsModel(SHOPGROUP_ID.SG_HELP, "accessories", "ui_icon_other"));
        return shopGroupsData;
    }

    /// <summary>
    /// Returns a fresh dictionary on each call. Each List is built from its array, so the order
    /// written below is the order enumeration of a group yields.
    /// </summary>
    protected static Dictionary<SHOPGROUP_ID, List<ITEM_ID>> initSGroupsLists()
    {
        var shopGroupsLists = new Dictionary<SHOPGROUP_ID, List<ITEM_ID>>();
        // SG_ALL lists 64 IDs, in blocks by family: 4 COI, 7 MDE, 7 HEA, 5 each of BOD, LEG and
        // FOT, 2 BAG, 6 NECK, 9 WEA, 6 EAT and 8 DRI. It is exactly the union of the family groups
        // below plus the COI IDs, which appear only here and in SG_POP. No S-suffixed variant is
        // included.
        shopGroupsLists.Add(SHOPGROUP_ID.SG_ALL, new List<ITEM_ID>(new ITEM_ID[]
            {
                ITEM_ID.S_COI_001,
                ITEM_ID.S_COI_002,
                ITEM_ID.S_COI_003,
                ITEM_ID.S_COI_004,

                ITEM_ID.S_MDE_001,
                ITEM_ID.S_MDE_002,
                ITEM_ID.S_MDE_003,
                ITEM_ID.S_MDE_004,
                ITEM_ID.S_MDE_005,
                ITEM_ID.S_MDE_006,
                ITEM_ID.S_MDE_007,

                ITEM_ID.S_HEA_001,
                ITEM_ID.S_HEA_002,
                ITEM_ID.S_HEA_003,
                ITEM_ID.S_HEA_004,
                ITEM_ID.S_HEA_005,
                ITEM_ID.S_HEA_006,
                ITEM_ID.S_HEA_007,

                ITEM_ID.S_BOD_001,
                ITEM_ID.S_BOD_002,
                ITEM_ID.S_BOD_003,
                ITEM_ID.S_BOD_004,
                ITEM_ID.S_BOD_005,

                ITEM_ID.S_LEG_001,
                ITEM_ID.S_LEG_002,
                ITEM_ID.S_LEG_003,
                ITEM_ID.S_LEG_004,
                ITEM_ID.S_LEG_005,

                ITEM_ID.S_FOT_001,
                ITEM_ID.S_FOT_002,
                ITEM_ID.S_FOT_003,
                ITEM_ID.S_FOT_004,
                ITEM_ID.S_FOT_005,
                
                ITEM_ID.S_BAG_001,
                ITEM_ID.S_BAG_002,
                
                ITEM_ID.S_NECK_001,
                ITEM_ID.S_NECK_002,
                ITEM_ID.S_NECK_003,
                ITEM_ID.S_NECK_004,
                ITEM_ID.S_NECK_005,
                ITEM_ID.S_NECK_006,

                ITEM_ID.S_WEA_001,
                ITEM_ID.S_WEA_002,
                ITEM_ID.S_WEA_003,
                ITEM_ID.S_WEA_004,
                ITEM_ID.S_WEA_005,
                ITEM_ID.S_WEA_006,
                ITEM_ID.S_WEA_007,
                ITEM_ID.S_WEA_008,
                ITEM_ID.S_WEA_009,

                ITEM_ID.S_EAT_001,
                ITEM_ID.S_EAT_002,
                ITEM_ID.S_EAT_003,
                ITEM_ID.S_EAT_004,
                ITEM_ID.S_EAT_005,
                ITEM_ID.S_EAT_006,

                ITEM_ID.S_DRI_001,
                ITEM_ID.S_DRI_002,
                ITEM_ID.S_DRI_003,
                ITEM_ID.S_DRI_004,
                ITEM_ID.S_DRI_005,
                ITEM_ID.S_DRI_006,
                ITEM_ID.S_DRI_007,
                ITEM_ID.S_DRI_008
            }));
    
        // SG_POP holds 17 IDs, each also in SG_ALL: the four COI IDs plus one or two picks from
        // each family, such as S_EAT_003 and S_EAT_004. The trailing comma after the last element
        // is legal in a C# array initializer.
        shopGroupsLists.Add(SHOPGROUP_ID.SG_POP, new List<ITEM_ID>(new ITEM_ID[]
        {
                ITEM_ID.S_COI_001,
                ITEM_ID.S_COI_002,
                ITEM_ID.S_COI_003,
                ITEM_ID.S_COI_004,

                ITEM_ID.S_MDE_007,

                ITEM_ID.S_HEA_007,

                ITEM_ID.S_BOD_005,

                ITEM_ID.S_LEG_005,

                ITEM_ID.S_FOT_005,

                ITEM_ID.S_BAG_002,

                ITEM_ID.S_NECK_005,
                ITEM_ID.S_NECK_006,

                ITEM_ID.S_WEA_008,
                ITEM_ID.S_WEA_009,

                ITEM_ID.S_EAT_003,
                ITEM_ID.S_EAT_004,

                ITEM_ID.S_DRI_005,
        }));

        // SG_SALE is the only list made solely of S-suffixed IDs, four in all. The base ID and its
        // S variant are separate keys with separate cost records, for example S_MDE_007 at 1000
        // and S_MDE_007S at 5.
        shopGroupsLists.Add(SHOPGROUP_ID.SG_SALE, new List<ITEM_ID>(new ITEM_ID[]
        {
                ITEM_ID.S_MDE_007S,
                ITEM_ID.S_NECK_006S,
                ITEM_ID.S_HEA_007S,
                ITEM_ID.S_WEA_007S,
        }));

        // SG_METDET repeats the seven MDE IDs from SG_ALL in the same ascending order.
        shopGroupsLists.Add(SHOPGROUP_ID.SG_METDET, new List<ITEM_ID>(new ITEM_ID[]
        {
                ITEM_ID.S_MDE_001,
                ITEM_ID.S_MDE_002,
                ITEM_ID.S_MDE_003,
                ITEM_ID.S_MDE_004,
                ITEM_ID.S_MDE_005,
                ITEM_ID.S_MDE_006,
                ITEM_ID.S_MDE_007,
        }));
        //------------------------------------------


        shopGroupsLists.Add(SHOPGROUP_ID.SG_ARMOR, new List<ITEM_ID>(new ITEM_ID[]
        {
                ITEM_ID.S_HEA_001,
                ITEM_ID.S_HEA_002,
                ITEM_ID.S_HEA_003,
                ITEM_ID.S_HEA_004,
                ITEM_ID.S_HEA_005,
                ITEM_ID.S_HEA_006,
                ITEM_ID.S_HEA_007,

                ITEM_ID.S_BOD_001,
                ITEM_ID.S_BOD_002,
                ITEM_ID.S_BOD_003,
                ITEM_ID.S_BOD_004,
                ITEM_ID.S_BOD_005,

                ITEM_ID.S_LEG_001,
                ITEM_ID.S_LEG_002,
                ITEM_ID.S_LEG_003,
                ITEM_ID.S_LEG_004,
                ITEM_ID.S_LEG_005,

                ITEM_ID.S_FOT_001,
                ITEM_ID.S_FOT_002,
                ITEM_ID.S_FOT_003,
                ITEM_ID.S_FOT_004,
                ITEM_ID.S_FOT_005,
        }));

        // SG_WEAP holds the nine base WEA IDs, and each also has a key in indexAnimForWeapon, so
        // any weapon listed here resolves to an animation index.
        shopGroupsLists.Add(SHOPGROUP_ID.SG_WEAP, new List<ITEM_ID>(new ITEM_ID[]
        {
                ITEM_ID.S_WEA_001,
                ITEM_ID.S_WEA_002,
                ITEM_ID.S_WEA_003,
                ITEM_ID.S_WEA_004,
                ITEM_ID.S_WEA_005,
                ITEM_ID.S_WEA_006,
                ITEM_ID.S_WEA_007,
                ITEM_ID.S_WEA_008,
                ITEM_ID.S_WEA_009,
        }));


        // SG_HEALT holds the six EAT and eight DRI IDs, 14 in all, under the med kits label set in
        // initSGroupsData.
        shopGroupsLists.Add(SHOPGROUP_ID.SG_HEALT, new List<ITEM_ID>(new ITEM_ID[]
        {
                ITEM_ID.S_EAT_001,
                ITEM_ID.S_EAT_002,
                ITEM_ID.S_EAT_003,
                ITEM_ID.S_EAT_004,
                ITEM_ID.S_EAT_005,
                ITEM_ID.S_EAT_006,

                ITEM_ID.S_DRI_001,
                ITEM_ID.S_DRI_002,
                ITEM_ID.S_DRI_003,
                ITEM_ID.S_DRI_004,
                ITEM_ID.S_DRI_005,
                ITEM_ID.S_DRI_006,
                ITEM_ID.S_DRI_007,
                ITEM_ID.S_DRI_008
        }));

        // SG_HELP holds the two BAG and six NECK IDs; no SU_NECK ID is placed in any group.
        shopGroupsLists.Add(SHOPGROUP_ID.SG_HELP, new List<ITEM_ID>(new ITEM_ID[]
        {
                ITEM_ID.S_BAG_001,
                ITEM_ID.S_BAG_002,

                ITEM_ID.S_NECK_001,
                ITEM_ID.S_NECK_002,
                ITEM_ID.S_NECK_003,
                ITEM_ID.S_NECK_004,
                ITEM_ID.S_NECK_005,
                ITEM_ID.S_NECK_006
        }));
        //------------------------------------------
        return shopGroupsLists;
    }

    /// <summary>
    /// Builds the cost table with one Add per ID, so the same duplicate-key rule applies as in the
    /// group builders. The first block gives the SB_GOLD IDs and S_TREASURE_KEY a cost of 0 with
    /// the flag clear.
    /// </summary>
    protected static Dictionary<ITEM_ID, shopPriceModel> initPurchaseDat()
    {
        var shopPurchaseData = new Dictionary<ITEM_ID, shopPriceModel>();
        //============================
        shopPurchaseData.Add(ITEM_ID.SB_GOLD_025, new shopPriceModel(ITEM_ID.SB_GOLD_025, 0f, false));
        shopPurchaseData.Add(ITEM_ID.SB_GOLD_030, new shopPriceModel(ITEM_ID.SB_GOLD_030, 0f, false));
        shopPurchaseData.Add(ITEM_ID.SB_GOLD_040, new shopPriceModel(ITEM_ID.SB_GOLD_040, 0f, false));
        shopPurchaseData.Add(ITEM_ID.SB_GOLD_050, new shopPriceModel(ITEM_ID.SB_GOLD_050, 0f, false));
        shopPurchaseData.Add(ITEM_ID.SB_GOLD_100, new shopPriceModel(ITEM_ID.SB_GOLD_100, 0f, false));
        shopPurchaseData.Add(ITEM_ID.S_TREASURE_KEY, new shopPriceModel(ITEM_ID.S_TREASURE_KEY, 0f, false));
        //============================
        shopPurchaseData.Add(ITEM_ID.S_COI_001, new shopPriceModel(ITEM_ID.S_COI_001, 1f, true));
        // An S-suffixed ID gets its own record next to its base ID. The pair may share a cost, as
        // S_COI_001 and S_COI_001S both do at 1, or differ, as the next pair does at 1.5 and 0.75.
        shopPurchaseData.Add(ITEM_ID.S_COI_001S, new shopPriceModel(ITEM_ID.S_COI_001S, 1f, true));

        shopPurchaseData.Add(ITEM_ID.S_COI_002, new shopPriceModel(ITEM_ID.S_COI_002, 1.5f, true));
        shopPurchaseData.Add(ITEM_ID.S_COI_002S, new shopPriceModel(ITEM_ID.S_COI_002S, 0.75f, true));

        shopPurchaseData.Add(ITEM_ID.S_COI_003, new shopPriceModel(ITEM_ID.S_COI_003, 3f, true));
        shopPurchaseData.Add(ITEM_ID.S_COI_003S, new shopPriceModel(ITEM_ID.S_COI_003S, 3f, true));

        // S_COI_004 has no S variant, so only the base ID is priced.
        shopPurchaseData.Add(ITEM_ID.S_COI_004, new shopPriceModel(ITEM_ID.S_COI_004, 5f, true));
        //============================
        shopPurchaseData.Add(ITEM_ID.S_MDE_001, new shopPriceModel(ITEM_ID.S_MDE_001, 30, false));
        shopPurchaseData.Add(ITEM_ID.S_MDE_002, new shopPriceModel(ITEM_ID.S_MDE_002, 100, false));
        shopPurchaseData.Add(ITEM_ID.S_MDE_003, new shopPriceModel(ITEM_ID.S_MDE_003, 130, false));
        shopPurchaseData.Add(ITEM_ID.S_MDE_004, new shopPriceModel(ITEM_ID.S_MDE_004, 300, false));
        shopPurchaseData.Add(ITEM_ID.S_MDE_005, new shopPriceModel(ITEM_ID.S_MDE_005, 400, false));
        shopPurchaseData.Add(ITEM_ID.S_MDE_006, new shopPriceModel(ITEM_ID.S_MDE_006, 800, false));
        shopPurchaseData.Add(ITEM_ID.S_MDE_007, new shopPriceModel(ITEM_ID.S_MDE_007, 1000, false));

        // The S_MDE_007S variant is priced 5 with the flag set, while the base entry above costs
        // 1000 with the flag clear. Which key a caller looks up therefore decides both the figure
        // and the flag.
        shopPurchaseData.Add(ITEM_ID.S_MDE_007S, new shopPriceModel(ITEM_ID.S_MDE_007S, 5, true));
        //============================
        shopPurchaseData.Add(ITEM_ID.S_HEA_001, new shopPriceModel(ITEM_ID.S_HEA_001, 5, false));
        shopPurchaseData.Add(ITEM_ID.S_HEA_002, new shopPriceModel(ITEM_ID.S_HEA_002, 15, false));
        shopPurchaseData.Add(ITEM_ID.S_HEA_003, new shopPriceModel(ITEM_ID.S_HEA_003, 30, false));
        shopPurchaseData.Add(ITEM_ID.S_HEA_004, new shopPriceModel(ITEM_ID.S_HEA_004, 40, false));
        shopPurchaseData.Add(ITEM_ID.S_HEA_005, new shopPriceModel(ITEM_ID.S_HEA_005, 45, false));
        shopPurchaseData.Add(ITEM_ID.S_HEA_006, new shopPriceModel(ITEM_ID.S_HEA_006, 45, false));
        shopPurchaseData.Add(ITEM_ID.S_HEA_007, new shopPriceModel(ITEM_ID.S_HEA_007, 200, false));

        // Of the HEA IDs, only 007 has an S variant, priced 1 with the flag set; SG_SALE lists
        // this variant.
        shopPurchaseData.Add(ITEM_ID.S_HEA_007S, new shopPriceModel(ITEM_ID.S_HEA_007S, 1, true));
        //============================
        shopPurchaseData.Add(ITEM_ID.S_BOD_001, new shopPriceModel(ITEM_ID.S_BOD_001, 5, false));
        shopPurchaseData.Add(ITEM_ID.S_BOD_002, new shopPriceModel(ITEM_ID.S_BOD_002, 25, false));
        shopPurchaseData.Add(ITEM_ID.S_BOD_003, new shopPriceModel(ITEM_ID.S_BOD_003, 35, false));
        shopPurchaseData.Add(ITEM_ID.S_BOD_004, new shopPriceModel(ITEM_ID.S_BOD_004, 50, false));
        shopPurchaseData.Add(ITEM_ID.S_BOD_005, new shopPriceModel(ITEM_ID.S_BOD_005, 200, false));
        // BOD, LEG and FOT each end with a 005S variant at 1 with the flag set. None of these
        // three variants appears in any group list.
        shopPurchaseData.Add(ITEM_ID.S_BOD_005S, new shopPriceModel(ITEM_ID.S_BOD_005S, 1, true));
        //============================
        shopPurchaseData.Add(ITEM_ID.S_LEG_001, new shopPriceModel(ITEM_ID.S_LEG_001, 5, false));
        shopPurchaseData.Add(ITEM_ID.S_LEG_002, new shopPriceModel(ITEM_ID.S_LEG_002, 20, false));
        shopPurchaseData.Add(ITEM_ID.S_LEG_003, new shopPriceModel(ITEM_ID.S_LEG_003, 30, false));
        shopPurchaseData.Add(ITEM_ID.S_LEG_004, new shopPriceModel(ITEM_ID.S_LEG_004, 50, false));
        shopPurchaseData.Add(ITEM_ID.S_LEG_005, new shopPriceModel(ITEM_ID.S_LEG_005, 200, false));
        shopPurchaseData.Add(ITEM_ID.S_LEG_005S, new shopPriceModel(ITEM_ID.S_LEG_005S, 1, true));
        //============================
        shopPurchaseData.Add(ITEM_ID.S_FOT_001, new shopPriceModel(ITEM_ID.S_FOT_001, 5, false));
        shopPurchaseData.Add(ITEM_ID.S_FOT_002, new shopPriceModel(ITEM_ID.S_FOT_002, 25, false));
        shopPurchaseData.Add(ITEM_ID.S_FOT_003, new shopPriceModel(ITEM_ID.S_FOT_003, 35, false));
        shopPurchaseData.Add(ITEM_ID.S_FOT_004, new shopPriceModel(ITEM_ID.S_FOT_004, 40, false));
        shopPurchaseData.Add(ITEM_ID.S_FOT_005, new shopPriceModel(ITEM_ID.S_FOT_005, 200, false));
        shopPurchaseData.Add(ITEM_ID.S_FOT_005S, new shopPriceModel(ITEM_ID.S_FOT_005S, 1, true));
        //============================
        shopPurchaseData.Add(ITEM_ID.S_BAG_001, new shopPriceModel(ITEM_ID.S_BAG_001, 40, false));
        shopPurchaseData.Add(ITEM_ID.S_BAG_002, new shopPriceModel(ITEM_ID.S_BAG_002, 100, false));
        // S_BAG_002S costs 0.5, which a float holds exactly, so comparing it with 0.5f gives an
        // exact match.
        shopPurchaseData.Add(ITEM_ID.S_BAG_002S, new shopPriceModel(ITEM_ID.S_BAG_002S, 0.5f, true));
        //============================
        shopPurchaseData.Add(ITEM_ID.S_NECK_001, new shopPriceModel(ITEM_ID.S_NECK_001, 200, false));
        shopPurchaseData.Add(ITEM_ID.S_NECK_002, new shopPriceModel(ITEM_ID.S_NECK_002, 200, false));
        shopPurchaseData.Add(ITEM_ID.S_NECK_003, new shopPriceModel(ITEM_ID.S_NECK_003, 420, false));
        shopPurchaseData.Add(ITEM_ID.S_NECK_004, new shopPriceModel(ITEM_ID.S_NECK_004, 420, false));
        // Two NECK IDs, 005 and 006, have S variants, and only S_NECK_006S is listed in SG_SALE.
        shopPurchaseData.Add(ITEM_ID.S_NECK_005, new shopPriceModel(ITEM_ID.S_NECK_005, 200, false));
        shopPurchaseData.Add(ITEM_ID.S_NECK_005S, new shopPriceModel(ITEM_ID.S_NECK_005S, 0.5f, true));
        shopPurchaseData.Add(ITEM_ID.S_NECK_006, new shopPriceModel(ITEM_ID.S_NECK_006, 200, false));
        shopPurchaseData.Add(ITEM_ID.S_NECK_006S, new shopPriceModel(ITEM_ID.S_NECK_006S, 1, true));
        //============================
        shopPurchaseData.Add(ITEM_ID.S_WEA_001, new shopPriceModel(ITEM_ID.S_WEA_001, 5, false));
        shopPurchaseData.Add(ITEM_ID.S_WEA_002, new shopPriceModel(ITEM_ID.S_WEA_002, 25, false));
        shopPurchaseData.Add(ITEM_ID.S_WEA_003, new shopPriceModel(ITEM_ID.S_WEA_003, 40, false));
        shopPurchaseData.Add(ITEM_ID.S_WEA_004, new shopPriceModel(ITEM_ID.S_WEA_004, 45, false));
        shopPurchaseData.Add(ITEM_ID.S_WEA_005, new shopPriceModel(ITEM_ID.S_WEA_005, 100, false));
        shopPurchaseData.Add(ITEM_ID.S_WEA_006, new shopPriceModel(ITEM_ID.S_WEA_006, 150, false));
        shopPurchaseData.Add(ITEM_ID.S_WEA_007, new shopPriceModel(ITEM_ID.S_WEA_007, 200, false));
        shopPurchaseData.Add(ITEM_ID.S_WEA_007S, new shopPriceModel(ITEM_ID.S_WEA_007S, 150, false));
        shopPurchaseData.Add(ITEM_ID.S_WEA_008, new shopPriceModel(ITEM_ID.S_WEA_008, 250, false));
        // S_WEA_008S and S_WEA_009S are priced 0.5 and 1.5 with the flag set. Like the other S
        // weapon variants, they share the animation index of their base weapon.
        shopPurchaseData.Add(ITEM_ID.S_WEA_008S, new shopPriceModel(ITEM_ID.S_WEA_008S, 0.5f, true));
        shopPurchaseData.Add(ITEM_ID.S_WEA_009, new shopPriceModel(ITEM_ID.S_WEA_009, 500, false));
        shopPurchaseData.Add(ITEM_ID.S_WEA_009S, new shopPriceModel(ITEM_ID.S_WEA_009S, 1.5f, true));
        //============================
        shopPurchaseData.Add(ITEM_ID.S_EAT_001, new shopPriceModel(ITEM_ID.S_EAT_001, 10, false));
        shopPurchaseData.Add(ITEM_ID.S_EAT_002, new shopPriceModel(ITEM_ID.S_EAT_002, 40, false));
        shopPurchaseData.Add(ITEM_ID.S_EAT_003, new shopPriceModel(ITEM_ID.S_EAT_003, 100, false));
        // The EAT S variants exist only for 003 and 004, each at 0.5 with the flag set; neither is
        // in a group list.
        shopPurchaseData.Add(ITEM_ID.S_EAT_003S, new shopPriceModel(ITEM_ID.S_EAT_003S, 0.5f, true));
        shopPurchaseData.Add(ITEM_ID.S_EAT_004, new shopPriceModel(ITEM_ID.S_EAT_004, 100, false));
        shopPurchaseData.Add(ITEM_ID.S_EAT_004S, new shopPriceModel(ITEM_ID.S_EAT_004S, 0.5f, true));
        shopPurchaseData.Add(ITEM_ID.S_EAT_005, new shopPriceModel(ITEM_ID.S_EAT_005, 50, false));
        shopPurchaseData.Add(ITEM_ID.S_EAT_006, new shopPriceModel(ITEM_ID.S_EAT_006, 50, false));
        //============================
        shopPurchaseData.Add(ITEM_ID.S_DRI_001, new shopPriceModel(ITEM_ID.S_DRI_001, 5, false));
        shopPurchaseData.Add(ITEM_ID.S_DRI_002, new shopPriceModel(ITEM_ID.S_DRI_002, 6, false));
        shopPurchaseData.Add(ITEM_ID.S_DRI_003, new shopPriceModel(ITEM_ID.S_DRI_003, 10, false));
        shopPurchaseData.Add(ITEM_ID.S_DRI_004, new shopPriceModel(ITEM_ID.S_DRI_004, 12, false));
        shopPurchaseData.Add(ITEM_ID.S_DRI_005, new shopPriceModel(ITEM_ID.S_DRI_005, 100, false));
        // S_DRI_005S is the only DRI variant, matching S_DRI_005 being the one DRI ID in SG_POP.
        shopPurchaseData.Add(ITEM_ID.S_DRI_005S, new shopPriceModel(ITEM_ID.S_DRI_005S, 0.5f, true));
        shopPurchaseData.Add(ITEM_ID.S_DRI_006, new shopPriceModel(ITEM_ID.S_DRI_006, 15, false));
        shopPurchaseData.Add(ITEM_ID.S_DRI_007, new shopPriceModel(ITEM_ID.S_DRI_007, 20, false));
        shopPurchaseData.Add(ITEM_ID.S_DRI_008, new shopPriceModel(ITEM_ID.S_DRI_008, 40, false));
        //============================
        shopPurchaseData.Add(ITEM_ID.SU_NECK_700, new shopPriceModel(ITEM_ID.SU_NECK_700, 0, false));

        // The five P-suffixed SU_NECK_700 IDs, plus 701 to 703, are priced 0 with the flag clear
        // like SU_NECK_700 above them, and sit in no group list.
        shopPurchaseData.Add(ITEM_ID.SU_NECK_700P1, new shopPriceModel(ITEM_ID.SU_NECK_700P1, 0, false));
        shopPurchaseData.Add(ITEM_ID.SU_NECK_700P2, new shopPriceModel(ITEM_ID.SU_NECK_700P2, 0, false));
        shopPurchaseData.Add(ITEM_ID.SU_NECK_700P3, new shopPriceModel(ITEM_ID.SU_NECK_700P3, 0, false));
        shopPurchaseData.Add(ITEM_ID.SU_NECK_700P4, new shopPriceModel(ITEM_ID.SU_NECK_700P4, 0, false));
        shopPurchaseData.Add(ITEM_ID.SU_NECK_700P5, new shopPriceModel(ITEM_ID.SU_NECK_700P5, 0, false));

        shopPurchaseData.Add(ITEM_ID.SU_NECK_701, new shopPriceModel(ITEM_ID.SU_NECK_701, 0, false));
        shopPurchaseData.Add(ITEM_ID.SU_NECK_702, new shopPriceModel(ITEM_ID.SU_NECK_702, 0, false));
        shopPurchaseData.Add(ITEM_ID.SU_NECK_703, new shopPriceModel(ITEM_ID.SU_NECK_703, 0, false));
        //----------------------
        shopPurchaseData.Add(ITEM_ID.ST_GOLD_001, new shopPriceModel(ITEM_ID.ST_GOLD_001, 0, false));
        // The ST IDs likewise cost 0; ST_WEA_001 is the one ST ID that also has an animation
        // index.
        shopPurchaseData.Add(ITEM_ID.ST_MDE_001, new shopPriceModel(ITEM_ID.ST_MDE_001, 0, false));
        shopPurchaseData.Add(ITEM_ID.ST_EAT_001, new shopPriceModel(ITEM_ID.ST_EAT_001, 0, false));
        shopPurchaseData.Add(ITEM_ID.ST_WEA_001, new shopPriceModel(ITEM_ID.ST_WEA_001, 0, false));
        //----------------------
        return shopPurchaseData;
    }
    // ===============================================================================================
    static FabricShop()
    {
        // The group data is built first, then the cost table, then the group lists. None of the
        // init methods reads another's result or any static field, so this order carries no
        // dependency between them.
        sGroupsData = initSGroupsData();
        sPurchaseData = initPurchaseDat();
        sGroupsLists = initSGroupsLists();
        //------------------------------------------
        var indexAnim = new Dictionary<ITEM_ID, int>();
        // Weapon IDs map to the last digit of their number, so S_WEA_003 gives 3, up to S_WEA_009
        // giving 9. ST_WEA_001 reuses index 9, the same as S_WEA_009, and no entry maps to 0.
        indexAnim.Add(ITEM_ID.ST_WEA_001, 9);
        indexAnim.Add(ITEM_ID.S_WEA_001, 1);
        indexAnim.Add(ITEM_ID.S_WEA_002, 2);
        indexAnim.Add(ITEM_ID.S_WEA_003, 3);
        indexAnim.Add(ITEM_ID.S_WEA_004, 4);
        indexAnim.Add(ITEM_ID.S_WEA_005, 5);
        indexAnim.Add(ITEM_ID.S_WEA_006, 6);
        indexAnim.Add(ITEM_ID.S_WEA_007, 7);
        indexAnim.Add(ITEM_ID.S_WEA_008, 8);
        indexAnim.Add(ITEM_ID.S_WEA_009, 9);
        // S-suffixed weapon variants share the index of their base ID, so S_WEA_008S gives 8, the
        // same as S_WEA_008.
        indexAnim.Add(ITEM_ID.S_WEA_007S, 7);
        indexAnim.Add(ITEM_ID.S_WEA_008S, 8);
        indexAnim.Add(ITEM_ID.S_WEA_009S, 9);
        // The table is filled in a local and only then stored in the static field, so the field
        // never refers to a partly filled dictionary.
        indexAnimForWeapon = indexAnim;
        //------------------------------------------
        var priceMaps = new Dictionary<MAP_T, int>();
        // Unlock prices rise from 200 to 1000 to 2000 across kEGYPT, kWESTLAND and kAMBER. Any
        // other MAP_T has no key, so the indexer throws KeyNotFoundException for it while
        // TryGetValue returns false.
        priceMaps.Add(MAP_T.kEGYPT, 200);
        priceMaps.Add(MAP_T.kWESTLAND, 1000);
        priceMaps.Add(MAP_T.kAMBER, 2000);

        // Assigned last; once the constructor finishes, all five static fields refer to filled
        // dictionaries. They are public and writable, so code elsewhere can still replace or
        // change them.
        priceUnlockMaps = priceMaps;
    }




}
#endregion
