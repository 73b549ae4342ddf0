using UnityEngine;

/// <summary>
/// Keeps each map's level (0..3, shown as stars) and derives from the current map's level the
/// finds, the chest chance, the monsters' strength and the rewards.
/// </summary>
public class DifficultyManager
{
    const int kMaxLevel = 3;

    static DifficultyManager mInstance;

    static readonly BONUS_ID[] mTotalBonusForIndex =
    {
        BONUS_ID.B_TOTALMAP1, BONUS_ID.B_TOTALMAP2, BONUS_ID.B_TOTALMAP3, BONUS_ID.B_TOTALMAP4, BONUS_ID.B_TOTALMAP5
    };

    public static DifficultyManager instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new DifficultyManager();
            }
            return mInstance;
        }
    }

    /// <summary>
    /// Indexed like PlayerStateManager's map table. Loaded from PlayerPrefs; LevelUp saves it.
    /// </summary>
    public int[] mapLevels = new int[5];

    /// <summary>
    /// -1 until a map is played.
    /// </summary>
    public int currentMapIndex = -1;

    /// <summary>
    /// Set when a map gets a chest, so one monster may drop the key for it.
    /// </summary>
    public bool monsterCanDropLoot;

    DifficultyManager()
    {
        for (int i = 0; i < mapLevels.Length; i++)
        {
            mapLevels[i] = PlayerPrefs.GetInt("mapLevel" + i, 0);
        }
    }

    int currentLevel
    {
        get { return levelForIndex(currentMapIndex); }
    }

    int levelForIndex(int index)
    {
        return (index >= 0 && index < mapLevels.Length) ? mapLevels[index] : 0;
    }

    public int GetItemCountForMap()
    {
        return 10 + 10 * currentLevel;
    }

    /// <summary>
    /// A chance of 1 in 4 at level 0, one more quarter per level, so level 3 always has a chest.
    /// </summary>
    public bool LocationShouldHaveTreasureChest()
    {
        bool hasChest = currentLevel >= kMaxLevel || Random.value < (currentLevel + 1) / 4f;
        monsterCanDropLoot = hasChest;
        return hasChest;
    }

    public float GetAttackMultiplierForCurrentMap()
    {
        return 1f + 0.5f * currentLevel;
    }

    public int GetMapDifficultyCoinsBonus()
    {
        return 2 * currentLevel;
    }

    public int GetTreasureChestBonus()
    {
        return 50 + 50 * currentLevel;
    }

    public int GetMapPlayCost(MAP_T mapType, int index)
    {
        return 10 + 10 * levelForIndex(index);
    }

    public int GetDiamondsBonusOnMap(MAP_T mapType)
    {
        return bonusForIndex(GameInstanceManager.giInstance.GetPlayerStateManager().getMapIndexForType(mapType));
    }

    public int GetMapBonusForAllItems()
    {
        return bonusForIndex(currentMapIndex);
    }

    /// <summary>
    /// The cost of that map's B_TOTALMAP bonus times one plus its level; 0 for an unknown map.
    /// </summary>
    int bonusForIndex(int index)
    {
        if (index < 0 || index >= mTotalBonusForIndex.Length)
        {
            return 0;
        }
        return FabricBonus.bonusInfoFromKey[mTotalBonusForIndex[index]].bCost * (1 + levelForIndex(index));
    }

    public void LevelUp()
    {
        if (currentMapIndex < 0 || currentMapIndex >= mapLevels.Length)
        {
            Debug.LogError("LevelUp without a current map");
            return;
        }
        mapLevels[currentMapIndex] = Mathf.Min(mapLevels[currentMapIndex] + 1, kMaxLevel);
        PlayerPrefs.SetInt("mapLevel" + currentMapIndex, mapLevels[currentMapIndex]);
    }
}
