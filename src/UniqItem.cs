using UnityEngine;

/// <summary>
/// A buried shop item: digging it up puts the item in the player's inventory.
/// </summary>
public class UniqItem : UndergroundItem
{
    ITEM_ID mItemId = ITEM_ID.S_NONE;

    public void SetupItem(int index, ITEM_ID id)
    {
        itemIndex = index;
        mItemId = id;
    }

    public ITEM_ID GetItemId()
    {
        return mItemId;
    }
}
