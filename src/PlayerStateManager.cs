using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's saved state: name, coins, diamonds, the open maps, what is worn, the bag and the
/// achievement counters. Everything is kept in PlayerPrefs as plain ints and strings; an inventory
/// cell is saved as "item,count,life" under "inv_" + its slot, the bag and the collection as
/// "item:count;...".
/// </summary>
public class PlayerStateManager
{
    const string kTrashAchievement = "CgkI4-fMtLoXEAIQAg";
    const string kKillsAchievement = "CgkI4-fMtLoXEAIQAQ";
    const string kChestsAchievement = "CgkI4-fMtLoXEAIQAA";
    const int kTrashGoal = 100;
    const int kKillsGoal = 100;
    const int kChestsGoal = 10;

    /// <summary>
    /// Index 0..4 of the level select carousel. Each map's name is also its key in
    /// Predefine.mSceneNameForKey; its description is a LocalizManager key and an icon name.
    /// </summary>
    static readonly MAP_T[] mMapTypes = { MAP_T.kMEDIEVAL, MAP_T.kROME, MAP_T.kEGYPT, MAP_T.kWESTLAND, MAP_T.kAMBER };
    static readonly string[] mMapDescs = { "medieval", "rome", "egypt", "wildwest", "amber" };

    static readonly INVENTORY_T[] mBodySlots =
    {
        INVENTORY_T.INV_BODY_HEAD, INVENTORY_T.INV_BODY_UP, INVENTORY_T.INV_BODY_DOWN, INVENTORY_T.INV_BODY_FOOT,
        INVENTORY_T.INV_BODY_HANDWEAP, INVENTORY_T.INV_BODY_HANDDET, INVENTORY_T.INV_BODY_NECK, INVENTORY_T.INV_BODY_USE
    };

    public ActorState actorPlayerState = new ActorState();

    public event Action<ITEM_ID> OnPlayerPurchase;
    /// <summary>
    /// Raised by the withdraw form, which is not part of the game yet.
    /// </summary>
    public Action onAllDiamondsWithdrawn;

    string mPlayerName;
    Dictionary<INVENTORY_T, SaveInvCell> mBody = new Dictionary<INVENTORY_T, SaveInvCell>();
    /// <summary>
    /// The player's own kit while the tutorial's is worn; null otherwise.
    /// </summary>
    Dictionary<INVENTORY_T, SaveInvCell> mOwnBody;
    Dictionary<ITEM_ID, int> mBag = new Dictionary<ITEM_ID, int>();
    Dictionary<BONUS_ID, int> mCollection = new Dictionary<BONUS_ID, int>();
    int mKills;
    int mTrash;
    int mChests;

    public PlayerStateManager()
    {
        LastMapDisc = mMapDescs[0];
        if (PlayerPrefs.GetInt("player", 0) == 0)
        {
            // A new player.
            mPlayerName = "Player";
            PlayerCoins = 100;
            mBody[INVENTORY_T.INV_BODY_HANDDET] = newCell(ITEM_ID.S_MDE_001);
            mBody[INVENTORY_T.INV_BODY_HANDWEAP] = newCell(ITEM_ID.S_WEA_001);
            mBody[INVENTORY_T.INV_BODY_USE] = newCell(ITEM_ID.S_EAT_001);
            save();
            return;
        }
        mPlayerName = PlayerPrefs.GetString("name", "Player");
        PlayerCoins = PlayerPrefs.GetInt("coins", 0);
        PlayerDiamonds = PlayerPrefs.GetInt("diamonds", 0);
        mKills = PlayerPrefs.GetInt("kills", 0);
        mTrash = PlayerPrefs.GetInt("trash", 0);
        mChests = PlayerPrefs.GetInt("chests", 0);
        foreach (INVENTORY_T slot in mBodySlots)
        {
            string[] parts = PlayerPrefs.GetString("inv_" + slot, "").Split(',');
            ITEM_ID id;
            if (parts.Length == 3 && Enum.TryParse(parts[0], out id) && id != ITEM_ID.S_NONE)
            {
                mBody[slot] = new SaveInvCell(id, int.Parse(parts[1]), int.Parse(parts[2]));
            }
        }
        loadCounts(mBag, "bag");
        loadCounts(mCollection, "collection");
    }

    public string PlayerName
    {
        get { return mPlayerName; }
        set
        {
            mPlayerName = value;
            PlayerPrefs.SetString("name", value);
        }
    }

    public int PlayerCoins { get; private set; }

    public int PlayerDiamonds { get; private set; }

    public string LastMapDisc { get; set; }

    public int LastMapIndex { get; set; }

    #region Maps
    public MAP_T getMapTypeForIndex(int index)
    {
        return mMapTypes[index];
    }

    public int getMapIndexForType(MAP_T mapType)
    {
        return Array.IndexOf(mMapTypes, mapType);
    }

    public string getMapDescForIndex(int index)
    {
        return mMapDescs[index];
    }

    public string getSceneNameForForMapIndex(int index)
    {
        return mMapTypes[index].ToString();
    }

    public bool MapIsUnlocked(MAP_T mapType)
    {
        return !FabricShop.priceUnlockMaps.ContainsKey(mapType) || PlayerPrefs.GetInt("unlocked_" + mapType, 0) == 1;
    }

    public bool UnlockMap(MAP_T mapType)
    {
        if (MapIsUnlocked(mapType))
        {
            return true;
        }
        int price = FabricShop.priceUnlockMaps[mapType];
        if (PlayerDiamonds < price)
        {
            return false;
        }
        PlayerDiamonds -= price;
        PlayerPrefs.SetInt("unlocked_" + mapType, 1);
        save();
        return true;
    }

    public bool PayForPlayingOnMap(MAP_T mapType, int index)
    {
        int cost = DifficultyManager.instance.GetMapPlayCost(mapType, index);
        if (PlayerCoins < cost)
        {
            return false;
        }
        PlayerCoins -= cost;
        save();
        return true;
    }

    public void TransferDiamonds(int diamonds)
    {
        PlayerDiamonds += diamonds;
        save();
    }

    public void OnMapExit()
    {
        save();
        ReportAllScoreToSocial();
    }
    #endregion

    #region Inventory
    /// <summary>
    /// True if the slot holds an item; the cell is emptied otherwise. index and sub are unused:
    /// each body slot holds one cell.
    /// </summary>
    public bool GetInventoryCell(INVENTORY_T slot, int index, int sub, ref SaveInvCell cell)
    {
        if (mBody.TryGetValue(slot, out cell))
        {
            return true;
        }
        cell = new SaveInvCell();
        return false;
    }

    /// <summary>
    /// The worn ids in the mesh order: head, neck, foot, up, detector, weapon, down.
    /// </summary>
    public void GetMeshedInventoryId(out ITEM_ID head, out ITEM_ID faceO, out ITEM_ID faceT, out ITEM_ID body, out ITEM_ID hand, out ITEM_ID handWp, out ITEM_ID legs)
    {
        head = wornId(INVENTORY_T.INV_BODY_HEAD);
        faceO = wornId(INVENTORY_T.INV_BODY_NECK);
        faceT = wornId(INVENTORY_T.INV_BODY_FOOT);
        body = wornId(INVENTORY_T.INV_BODY_UP);
        hand = wornId(INVENTORY_T.INV_BODY_HANDDET);
        handWp = wornId(INVENTORY_T.INV_BODY_HANDWEAP);
        legs = wornId(INVENTORY_T.INV_BODY_DOWN);
    }

    /// <summary>
    /// A worn item replaces the slot's, a consumable stacks in the use slot (replacing another
    /// kind), anything else counts into the bag.
    /// </summary>
    public void OnPurchaseItem(ITEM_ID id)
    {
        ItemModel model;
        if (!FabricItems.itemInfoFromKey.TryGetValue(id, out model))
        {
            Debug.LogError("Unknown item: " + id);
            return;
        }
        SaveInvCell cell;
        if (model.iSlot == INVENTORY_T.INV_BAG)
        {
            addToBag(id, 1);
        }
        else if (model.iSlot == INVENTORY_T.INV_BODY_USE && mBody.TryGetValue(model.iSlot, out cell) && cell.itemType == id)
        {
            cell.itemCount += newCell(id).itemCount;
            mBody[model.iSlot] = cell;
        }
        else
        {
            mBody[model.iSlot] = newCell(id);
        }
        save();
        if (OnPlayerPurchase != null)
        {
            OnPlayerPurchase(id);
        }
    }

    /// <summary>
    /// Uses one of the items in the slot: its extra skills apply to the player, and the slot
    /// empties at 0.
    /// </summary>
    public bool IfCanUseToAplay(INVENTORY_T slot, int index, int sub)
    {
        SaveInvCell cell;
        if (!mBody.TryGetValue(slot, out cell) || cell.itemCount <= 0)
        {
            return false;
        }
        actorPlayerState.UpdateSkillFromList(FabricItems.itemInfoFromKey[cell.itemType].iExtSkills);
        cell.itemCount--;
        if (cell.itemCount <= 0)
        {
            mBody.Remove(slot);
        }
        else
        {
            mBody[slot] = cell;
        }
        save();
        return true;
    }

    /// <summary>
    /// One second of wear on the detector in search mode; true when it broke and left its slot.
    /// alert is set while a worn item has under a tenth of its life left.
    /// </summary>
    public bool DestroyTackt(bool searchMode, out bool alert)
    {
        bool broke = searchMode && wear(INVENTORY_T.INV_BODY_HANDDET);
        alert = false;
        foreach (KeyValuePair<INVENTORY_T, SaveInvCell> pair in mBody)
        {
            int life = FabricItems.itemInfoFromKey[pair.Value.itemType].iLife;
            if (pair.Key != INVENTORY_T.INV_BODY_USE && life > 0 && pair.Value.itemLife * 10 < life)
            {
                alert = true;
            }
        }
        return broke;
    }

    /// <summary>
    /// One swing of wear on the weapon; true when it broke.
    /// </summary>
    public bool DestroyWeaponTackt()
    {
        return wear(INVENTORY_T.INV_BODY_HANDWEAP);
    }

    /// <summary>
    /// true: the player's kit is put aside and the tutorial's kit is worn; false: the own kit comes
    /// back. Saving keeps the own kit meanwhile.
    /// </summary>
    public void OnTutorialAir(bool on)
    {
        if (on)
        {
            if (mOwnBody == null)
            {
                mOwnBody = mBody;
            }
            mBody = new Dictionary<INVENTORY_T, SaveInvCell>();
            mBody[INVENTORY_T.INV_BODY_HANDDET] = newCell(ITEM_ID.ST_MDE_001);
            mBody[INVENTORY_T.INV_BODY_HANDWEAP] = newCell(ITEM_ID.ST_WEA_001);
            mBody[INVENTORY_T.INV_BODY_USE] = newCell(ITEM_ID.ST_EAT_001);
            LastMapDisc = "tutorial";
        }
        else if (mOwnBody != null)
        {
            mBody = mOwnBody;
            mOwnBody = null;
        }
    }

    public bool UseTreasureKey()
    {
        if (bagCount(ITEM_ID.S_TREASURE_KEY) <= 0)
        {
            return false;
        }
        addToBag(ITEM_ID.S_TREASURE_KEY, -1);
        save();
        return true;
    }

    /// <summary>
    /// All five parts of the Amulet of Life become one amulet.
    /// </summary>
    public bool TestColectionAsFull()
    {
        ITEM_ID[] parts = { ITEM_ID.SU_NECK_700P1, ITEM_ID.SU_NECK_700P2, ITEM_ID.SU_NECK_700P3, ITEM_ID.SU_NECK_700P4, ITEM_ID.SU_NECK_700P5 };
        foreach (ITEM_ID part in parts)
        {
            if (bagCount(part) <= 0)
            {
                return false;
            }
        }
        foreach (ITEM_ID part in parts)
        {
            addToBag(part, -1);
        }
        OnPurchaseItem(ITEM_ID.SU_NECK_700);
        return true;
    }

    /// <summary>
    /// The game is won with the four amulets in the bag.
    /// </summary>
    public bool TestGameWon()
    {
        ITEM_ID[] amulets = { ITEM_ID.SU_NECK_700, ITEM_ID.SU_NECK_701, ITEM_ID.SU_NECK_702, ITEM_ID.SU_NECK_703 };
        foreach (ITEM_ID amulet in amulets)
        {
            if (bagCount(amulet) <= 0)
            {
                return false;
            }
        }
        return true;
    }
    #endregion

    #region Finds and achievements
    public void AddBonusItem(BONUS_ID bonusId)
    {
        int count;
        mCollection.TryGetValue(bonusId, out count);
        mCollection[bonusId] = count + 1;
        PlayerPrefs.SetString("collection", packCounts(mCollection));
    }

    public void ReportPickupOnMap(BONUS_ID bonusId, int coins)
    {
        if (bonusId == BONUS_ID.B_TRASH || bonusId == BONUS_ID.B_EMPTY)
        {
            mTrash++;
            PlayerPrefs.SetInt("trash", mTrash);
            reportProgress(kTrashAchievement, mTrash, kTrashGoal);
        }
        else if (bonusId == BONUS_ID.B_TREASURE_CHEST)
        {
            mChests++;
            PlayerPrefs.SetInt("chests", mChests);
            reportProgress(kChestsAchievement, mChests, kChestsGoal);
        }
    }

    public void ReportKillOnMap(ENEMY_T enemy)
    {
        mKills++;
        PlayerPrefs.SetInt("kills", mKills);
        reportProgress(kKillsAchievement, mKills, kKillsGoal);
    }

    public void ReportAllScoreToSocial()
    {
        SocialManager.Instance.ReportScore(PlayerDiamonds);
    }

    void reportProgress(string achievementId, int count, int goal)
    {
        SocialManager.Instance.ReportProgress(achievementId, Math.Min(100.0, count * 100.0 / goal));
    }
    #endregion

    #region Inner Functions
    static SaveInvCell newCell(ITEM_ID id)
    {
        ItemModel model = FabricItems.itemInfoFromKey[id];
        return new SaveInvCell(id, Math.Max(1, model.iCount), model.iLife);
    }

    ITEM_ID wornId(INVENTORY_T slot)
    {
        SaveInvCell cell;
        return mBody.TryGetValue(slot, out cell) ? cell.itemType : ITEM_ID.S_NONE;
    }

    /// <summary>
    /// Takes one tick of life from the worn item; an item with iLife 0 never wears.
    /// </summary>
    bool wear(INVENTORY_T slot)
    {
        SaveInvCell cell;
        if (!mBody.TryGetValue(slot, out cell) || FabricItems.itemInfoFromKey[cell.itemType].iLife <= 0)
        {
            return false;
        }
        cell.itemLife--;
        if (cell.itemLife > 0)
        {
            mBody[slot] = cell;
            return false;
        }
        mBody.Remove(slot);
        save();
        return true;
    }

    int bagCount(ITEM_ID id)
    {
        int count;
        mBag.TryGetValue(id, out count);
        return count;
    }

    void addToBag(ITEM_ID id, int count)
    {
        mBag[id] = bagCount(id) + count;
        if (mBag[id] <= 0)
        {
            mBag.Remove(id);
        }
    }

    void save()
    {
        PlayerPrefs.SetInt("player", 1);
        PlayerPrefs.SetString("name", mPlayerName);
        PlayerPrefs.SetInt("coins", PlayerCoins);
        PlayerPrefs.SetInt("diamonds", PlayerDiamonds);
        Dictionary<INVENTORY_T, SaveInvCell> body = mOwnBody ?? mBody;
        foreach (INVENTORY_T slot in mBodySlots)
        {
            SaveInvCell cell;
            PlayerPrefs.SetString("inv_" + slot, body.TryGetValue(slot, out cell) ? cell.itemType + "," + cell.itemCount + "," + cell.itemLife : "");
        }
        PlayerPrefs.SetString("bag", packCounts(mBag));
        PlayerPrefs.SetString("collection", packCounts(mCollection));
    }

    static string packCounts<T>(Dictionary<T, int> counts)
    {
        List<string> parts = new List<string>();
        foreach (KeyValuePair<T, int> pair in counts)
        {
            parts.Add(pair.Key + ":" + pair.Value);
        }
        return string.Join(";", parts);
    }

    static void loadCounts<T>(Dictionary<T, int> counts, string key) where T : struct
    {
        foreach (string part in PlayerPrefs.GetString(key, "").Split(';'))
        {
            string[] pair = part.Split(':');
            T id;
            if (pair.Length == 2 && Enum.TryParse(pair[0], out id))
            {
                counts[id] = int.Parse(pair[1]);
            }
        }
    }
    #endregion
}
