/*
 * Connects one PlayerOnLevelManager to the level HUD found under the scene's LevelCanvasManager.
 * Awake finds four panel managers and the character panel by child name, then hands each panel
 * this object so its buttons can call back. Calls to the panels pass straight through to the
 * matching panel field. Button handlers go to the player set by SetPlayerMan, so that call has to
 * come before any panel button is used.
 */
using UnityEngine;

/// <summary>
/// The player's link to the level HUD: PlayerOnLevelManager's updates go to the panel that shows
/// them, and the panels' buttons come back here and go on to the player.
/// </summary>
public class PlayLevelUIManager : MonoBehaviour
{
    /// <summary>
    /// Stays null until SetPlayerMan is called; every handler in the From the panels region calls
    /// it with no check.
    /// </summary>
    PlayerOnLevelManager mPlayer;
    PlayerUILeftPanelMng mLeftPanel;
    PlayerUICentrPanelMng mCentrPanel;
    PlayerUIControlPanelMng mControlPanel;
    PlayerUIOutPanelMng mOutPanel;
    GameObject mCharPanel;

    void Awake()
    {
        LevelCanvasManager canvas = FindObjectOfType<LevelCanvasManager>();
        // With no canvas, Awake returns before any lookup, and all panel fields stay null.
        if (canvas == null)
        {
            Debug.LogError("Error init: no LevelCanvasManager in the scene");
            return;
        }
        canvas.SetupPanels();
        Transform root = canvas.transform;
        // Transform.Find with a plain name searches only the direct children of the canvas
        // transform.
        mLeftPanel = GetPanel<PlayerUILeftPanelMng>(root, "PanelLeft");
        mCentrPanel = GetPanel<PlayerUICentrPanelMng>(root, "PanelCentr");
        mControlPanel = GetPanel<PlayerUIControlPanelMng>(root, "PanelInputUI");
        mOutPanel = GetPanel<PlayerUIOutPanelMng>(root, "PanelLevelOut");
        Transform charPanel = root.Find("PanelChar");
        if (charPanel != null)
        {
            mCharPanel = charPanel.gameObject;
        }
        else
        {
            Debug.LogError("Error init: no PanelChar");
        }

        // Only panels that were found get Setup, which gives each one this manager as its back
        // reference.
        if (mLeftPanel != null)
        {
            mLeftPanel.Setup(this);
        }
        if (mCentrPanel != null)
        {
            mCentrPanel.Setup(this);
        }
        if (mControlPanel != null)
        {
            mControlPanel.Setup(this);
        }
        if (mOutPanel != null)
        {
            mOutPanel.Setup(this);
        }
    }

    /// <summary>
    /// Returns null and logs an error when either the child or its component is missing. For
    /// example, a PanelLeft child without PlayerUILeftPanelMng logs "Error init: no
    /// PlayerUILeftPanelMng on PanelLeft".
    /// </summary>
    T GetPanel<T>(Transform root, string panelName) where T : MonoBehaviour
    {
        Transform panel = root.Find(panelName);
        T mng = null;
        if (panel != null)
        {
            mng = panel.GetComponent<T>();
        }
        if (mng == null)
        {
            Debug.LogError("Error init: no " + typeof(T).Name + " on " + panelName);
        }
        return mng;
    }

    public void SetPlayerMan(PlayerOnLevelManager player)
    {
        mPlayer = player;
    }

#region To the panels
    public void SetEnemyHealth(float percentHealth, float valHealth, bool enable)
    {
        mCentrPanel.SetEnemyHealth(percentHealth, valHealth, enable);
    }

    public void SetEnemyName(string val)
    {
        mCentrPanel.SetEnemyName(val);
    }

    public void SetRangeSearchBar(float percentRange, int valDistToTarget, bool show)
    {
        mCentrPanel.SetRangeSearchBar(percentRange, valDistToTarget, show);
    }

    /// <summary>
    /// The mode change is the one update sent to two panels, so the centre display and the controls
    /// switch together.
    /// </summary>
    public void SetUIMode(PlayerOnLevelManager.CHAR_MODE_T newMode, bool withItemsNear, bool withEnemyTarget)
    {
        mCentrPanel.SetUIMode(newMode, withItemsNear, withEnemyTarget);
        mControlPanel.SetUIMode(newMode, withItemsNear, withEnemyTarget);
    }

    public void ShowCoinsAndCount(int coins, int count, int totalBonus)
    {
        mLeftPanel.ShowCoinsAndCount(coins, count, totalBonus);
    }

    public void SetAlertDestroyItem(bool val)
    {
        mLeftPanel.SetAlertDestroyItem(val);
    }

    public void SetPlayerHealth(float percentHealth, float valHealth, float percentEnergy)
    {
        mLeftPanel.SetPlayerHealth(percentHealth, valHealth, percentEnergy);
    }

    public void OnShowOut(int coins, int count, int totalBonus, bool allArtefactsCollected)
    {
        mOutPanel.OnShowOut(coins, count, totalBonus, allArtefactsCollected);
    }

    public void SetCanDig(bool val)
    {
        mControlPanel.SetCanDig(val);
    }

    /// <summary>
    /// Only the item type and use count reach the button; the cell's itemLife is not passed on.
    /// </summary>
    public void SetupButtonUse(SaveInvCell cell)
    {
        mControlPanel.SetupButtonUse(cell.itemType, cell.itemCount);
    }

    public void EnableAttackControl(bool val)
    {
        mControlPanel.EnableAttak(val);
    }

    public void EnableDigControl(bool val)
    {
        mControlPanel.EnableDig(val);
    }

    public void EnableToggleControl(bool val)
    {
        mControlPanel.EnableToggle(val);
    }

    public void EnableMoveControl(bool val)
    {
        mControlPanel.EnableJoy(val);
    }

    public void EnableUseControl(bool val)
    {
        mControlPanel.EnableUse(val);
    }

    /// <summary>
    /// The banner shows the localized name and the icon from Resources/BonusIcons.
    /// </summary>
    public void SetShowBonus(BONUS_ID bonusId)
    {
        BonusModel bm;
        // TryGetValue means an unknown id logs an error and shows no banner, so nothing throws.
        if (FabricBonus.bonusInfoFromKey.TryGetValue(bonusId, out bm))
        {
            mCentrPanel.SetShowItemBaner(LocalizManager.L_Str(bm.bNameKey), "BonusIcons/" + bm.bPic);
        }
        else
        {
            Debug.LogError("Error bonus id: " + bonusId);
        }
    }

    public void SetShowPickupItem(ITEM_ID itemId)
    {
        ItemModel im;
        if (FabricItems.itemInfoFromKey.TryGetValue(itemId, out im))
        {
            mCentrPanel.SetShowItemBaner(LocalizManager.L_Str(im.iNameKey), "ShopIcons/" + im.iPic);
        }
        else
        {
            Debug.LogError("Error item id: " + itemId);
        }
    }

    public void SetShowChestBonus(int coins)
    {
        // The dictionary indexer throws KeyNotFoundException if the table has no treasure chest
        // entry.
        BonusModel bm = FabricBonus.bonusInfoFromKey[BONUS_ID.B_TREASURE_CHEST];
        // The banner text is the localized chest name plus the coin gain. For example, 25 coins
        // gives the name followed by " +25".
        mCentrPanel.SetShowItemBaner(LocalizManager.L_Str(bm.bNameKey) + " +" + coins.ToString(), "BonusIcons/" + bm.bPic);
    }
#endregion

#region From the panels
    public void OnPickUp()
    {
        mPlayer.PickUpItem();
    }

    public void OnUse()
    {
        mPlayer.UseInventory();
    }

    public void OnToggleMode()
    {
        mPlayer.TogglePlayerMode();
    }

    public void OnAttack()
    {
        mPlayer.AttackEnemy();
    }

    public void OnStopAttack()
    {
        mPlayer.StopAttack();
    }

    public void OnExitOut()
    {
        // The out panel's exit button ends the level through the player's OnGameOver.
        mPlayer.OnGameOver();
    }

    public void OnShowPlayerPanel()
    {
        // The character panel is only switched on here; nothing in this class turns it off.
        mCharPanel.SetActive(true);
    }
#endregion
}
