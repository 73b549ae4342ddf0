/*
 * Drives the top-centre HUD: an enemy target panel with name and health, a search panel with a
 * fill bar, and a pickup banner. Other code pushes values in through the setters. SetUIMode
 * decides which of the two panels is visible for the current character mode.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerUICentrPanelMng : MonoBehaviour {
    [SerializeField] CanvasRenderer  mPanelTarget;
    [SerializeField] PickupBaner     bonusShowPanel;
    [SerializeField] Image           mTargetHealthImage;
    [SerializeField] Text            mTargetNameText;
    [SerializeField] Text            mTargetHealthText;
    [SerializeField] CanvasRenderer  mPanelSearch;
    [SerializeField] Image           mSearchBarImage;
    [SerializeField] Text            mSearchNameText;
    [SerializeField] Text            mSearchText;
    PlayLevelUIManager               levelUIMng;

    // Use this for initialization
    public void Setup(PlayLevelUIManager lm)
    {
        // The search label starts as the localized "unknown" until other code changes it.
        levelUIMng = lm;
        mSearchNameText.text = LocalizManager.L_Str("unknown");
    }

    public void SetEnemyName(string val) {
        mTargetNameText.text = val;
    }

    public void SetShowItemBaner(string nameItem, string nameSprite) {
        bonusShowPanel.SetupBaner(nameItem, nameSprite);
    }

    /// <summary>
    /// Health text is truncated toward zero, so 12.9 shows "12". When enable is false, only the
    /// panel is hidden and the old values stay on it.
    /// </summary>
    public void SetEnemyHealth(float percentHealht, float valHealht, bool enable) {
        if (enable == true) {
            mTargetHealthText.text = ((int)valHealht).ToString();
            mTargetHealthImage.fillAmount = percentHealht;
            mPanelTarget.gameObject.SetActive(true);
        } else {
            mPanelTarget.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The activeSelf checks skip redundant SetActive calls. The fill amount is only updated while
    /// the bar is shown.
    /// </summary>
    public void SetRangeSearchBar(float percentRange, int  valDistToTarget, bool show) {
        if (show == true) {
            if (!mPanelSearch.gameObject.activeSelf)
                mPanelSearch.gameObject.SetActive(true);
        

            mSearchBarImage.fillAmount = percentRange;
        } else {
            if (mPanelSearch.gameObject.activeSelf)
                mPanelSearch.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// In search mode the search panel shows only when items are near. In battle mode the target
    /// panel shows only when there is an enemy target. CHAR_UNK hides both panels. Any other mode
    /// leaves them unchanged.
    /// </summary>
    public void SetUIMode(PlayerOnLevelManager.CHAR_MODE_T new_mode, bool withItemsNear, bool  withEnemyTarget) {
        switch (new_mode)
        {
            case PlayerOnLevelManager.CHAR_MODE_T.CHAR_SEARCH:
                {
                    mPanelTarget.gameObject.SetActive(false);
                    mPanelSearch.gameObject.SetActive(withItemsNear);
                    break;
                }
            case PlayerOnLevelManager.CHAR_MODE_T.CHAR_BATTLE:
                {
                    mPanelTarget.gameObject.SetActive(withEnemyTarget);
                    mPanelSearch.gameObject.SetActive(false);
                    break;
                }
            case PlayerOnLevelManager.CHAR_MODE_T.CHAR_UNK:
                {
                    mPanelTarget.gameObject.SetActive(false);
                    mPanelSearch.gameObject.SetActive(false);
                    break;
                }
            default:
                break;
        }
    }

   
}
