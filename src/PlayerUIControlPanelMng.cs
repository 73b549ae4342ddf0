/*
 * Bottom control panel. Button callbacks are forwarded to the PlayLevelUIManager given in Setup,
 * and the level code sets the panel's look through the Enable/Set methods. The forwarding methods
 * dereference levelUIMng without a check, so Setup must run before any button is pressed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayerUIControlPanelMng : MonoBehaviour {
    [SerializeField]
    Button mButtonPickUp;

    [SerializeField]
    Button mButtonAttak;

    [SerializeField]
    Button mButtonUse;

    [SerializeField]
    Text mButtonUseCounter;

    [SerializeField]
    Image useImage;

    [SerializeField]
    Button mButtonToggleMode;

    [SerializeField]
    Image joyBtn;

    [SerializeField]
    Image joyBack;

    bool mFire;
    PlayLevelUIManager levelUIMng;

    /// <summary>
    /// The Enable* methods show or hide whole controls, while SetCanDig and SetCanAttak only change
    /// interactable on buttons that stay visible.
    /// </summary>
    public void EnableJoy (bool val) {
        joyBtn.enabled = val;
        joyBack.enabled = val;
    }

    public void EnableToggle (bool val) {
        mButtonToggleMode.gameObject.SetActive(val);
    }

    public void EnableUse(bool val) {
        mButtonUse.interactable = val;
    }

    public void EnableAttak(bool val) {
        mButtonAttak.gameObject.SetActive(val);
    }

    public void EnableDig(bool val) {
        mButtonPickUp.gameObject.SetActive(val);
    }

    public void Setup(PlayLevelUIManager lm)
    {
        levelUIMng = lm;
    }

    public void OnPickUp() {
        levelUIMng.OnPickUp();
    }

    public void OnAttack() {
    }

    public void OnUse() {
        levelUIMng.OnUse();
    }

    public void OnToggleMode() {
        levelUIMng.OnToggleMode();
    }

#region Enable_Disable_Buttons

    public void SetCanDig(bool val) {
        mButtonPickUp.interactable = val;
    }

    public void SetCanAttak(bool val) {
        mButtonAttak.interactable = val;
    }

    /// <summary>
    /// S_NONE hides the Use button. A known ID shows it with the icon loaded from Resources under
    /// "ShopIcons/". The counter appears only for more than one item: 3 shows "3", and 1 shows
    /// blank. An ID missing from itemInfoFromKey leaves the button as it was.
    /// </summary>
    public void SetupButtonUse(ITEM_ID iID, int itemcount) {
        if (iID == ITEM_ID.S_NONE) {
            mButtonUse.gameObject.SetActive(false);

        } else {
            if (FabricItems.itemInfoFromKey.TryGetValue(iID, out ItemModel infoItem)) {
                mButtonUse.gameObject.SetActive(true);
                useImage.sprite = Resources.Load<Sprite>("ShopIcons/" + infoItem.iPic);
                if (itemcount > 1)
                    mButtonUseCounter.text = itemcount.ToString();
                else
                    mButtonUseCounter.text = string.Empty;
            }
        }
    }

#endregion

    void Update() {
    }

#region Btn's notifiers reactiv

    /// <summary>
    /// StartAttack and StopAttack bracket a held press, mapping to OnAttack and OnStopAttack on the
    /// level manager.
    /// </summary>
    public void StartAttack() {
        print("Start Attack");
        levelUIMng.OnAttack();
    }

    public void StopAttack() {
        levelUIMng.OnStopAttack();
    }

#endregion

    void FixedUpdate() {
    }

    /// <summary>
    /// Battle mode also makes the dig button non-interactable. Switching back to search shows the
    /// button again but leaves it disabled until SetCanDig(true) is called.
    /// </summary>
    public void SetUIMode (PlayerOnLevelManager.CHAR_MODE_T new_mode, bool withItemsNear, bool withEnemyTarget)
    {
        switch (new_mode)
        {
            case PlayerOnLevelManager.CHAR_MODE_T.CHAR_SEARCH:
                {
                    mButtonPickUp.gameObject.SetActive(true);
                    mButtonAttak.gameObject.SetActive(false);
                    break;
                }
            case PlayerOnLevelManager.CHAR_MODE_T.CHAR_BATTLE:
                {
                    mButtonPickUp.gameObject.SetActive(false);
                    mButtonAttak.gameObject.SetActive(true);
                    SetCanDig(false);
                    break;
                }
            case PlayerOnLevelManager.CHAR_MODE_T.CHAR_UNK:
                {
                    mButtonPickUp.gameObject.SetActive(false);
                    mButtonAttak.gameObject.SetActive(false);
                    break;
                }
            default:
                break;
        }
    }

    /// <summary>
    /// The icon size is fixed here, before any sprite is assigned by SetupButtonUse.
    /// </summary>
    void Awake()
    {
        // resize icon to 100x100
        useImage.GetComponent<RectTransform>().sizeDelta = new Vector2(100f, 100f);
    }

    

    
    
}
