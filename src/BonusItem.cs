using UnityEngine;

/// <summary>
/// A find from the map's bonus list, or the treasure chest.
/// </summary>
public class BonusItem : UndergroundItem
{
    public BONUS_ID bi;
    bool isOpened = false;

    public void SetupItem(int index, BONUS_ID id)
    {
        itemIndex = index;
        bi = id;
    }

    /// <summary>
    /// A dug-up chest opens once, while the player stands at it and has a key from a monster.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (bi != BONUS_ID.B_TREASURE_CHEST || !isUp || isOpened || other.tag != "PlayerRoot")
        {
            return;
        }
        PlayerOnLevelManager player = other.GetComponent<PlayerOnLevelManager>();
        if (player == null)
        {
            player = other.GetComponentInParent<PlayerOnLevelManager>();
        }
        if (player == null || player.IsDead())
        {
            return;
        }
        if (GameInstanceManager.giInstance.GetPlayerStateManager().UseTreasureKey())
        {
            isOpened = true;
            player.PickUpItemFree(this);
        }
    }
}
