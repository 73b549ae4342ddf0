using System.Collections.Generic;

/// <summary>
/// Where an item sits: the body slots are worn (INV_BODY_USE holds the consumable at hand),
/// INV_BAG is kept but not worn.
/// </summary>
public enum INVENTORY_T
{
    INV_BODY_HEAD,
    INV_BODY_UP,
    INV_BODY_DOWN,
    INV_BODY_FOOT,
    INV_BODY_HANDWEAP,
    INV_BODY_HANDDET,
    INV_BODY_NECK,
    INV_BODY_USE,
    INV_BAG
}

/// <summary>
/// One saved inventory cell: the item, how many uses are left and its remaining wear ticks.
/// </summary>
public struct SaveInvCell
{
    public ITEM_ID itemType;
    public int itemCount;
    public int itemLife;

    public SaveInvCell(ITEM_ID i_type, int count, int life)
    {
        itemType = i_type;
        itemCount = count;
        itemLife = life;
    }
}

/// <summary>
/// An item's model. iNameKey is a LocalizManager key, iPic an icon name under
/// Resources/ShopIcons. iCount is the uses of a consumable, iLife the wear ticks (0 = never wears).
/// </summary>
public struct ItemModel
{
    public ITEM_ID iID;
    public string iNameKey;
    public string iPic;
    public INVENTORY_T iSlot;
    public int iCount;
    public int iLife;
    public List<ExtSkillData> iExtSkills;
    public List<AttackData> iAttSkills;
    public List<DefendData> iDefSkills;

    public ItemModel(ITEM_ID i_id, string name, string pic, INVENTORY_T slot, int count, int life,
        List<ExtSkillData> ext,
        List<AttackData> att,
        List<DefendData> def)
    {
        iID = i_id;
        iNameKey = name;
        iPic = pic;
        iSlot = slot;
        iCount = count;
        iLife = life;
        iExtSkills = ext;
        iAttSkills = att;
        iDefSkills = def;
    }
}
