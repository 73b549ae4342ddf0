/*
 * Top-left HUD showing the player's name, health and energy bars, treasure and coin counts, and
 * alert icons. The button opens the player panel through the PlayLevelUIManager passed to Setup.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayerUILeftPanelMng : MonoBehaviour {

    [SerializeField]
    Button mButtonShowPlayerPanel;

    [SerializeField]
    Image mPlayerAlertDestImage;

    [SerializeField]
    Image mPlayerAlertPoisImage;

    [SerializeField]
    Image mPlayerAlertHeatImage;

    [SerializeField]
    Image mPlayerAlertColdImage;

    [SerializeField]
    Image mPlayerAlertRadImage;

    [SerializeField]
    Image mPlayerAlertFireImage;


    [SerializeField]
    Text mPlayerNameText;

    [SerializeField]
    Image   mPlayerHealthImage;

    [SerializeField]
    Image   mPlayerEnergyImage;

    [SerializeField]
    Text    mPlayerHealthText;

    [SerializeField]
    Text    mPlayerTreasureText;

    [SerializeField]
    Text    mPlayerCoinsText;

    PlayLevelUIManager levelUIMng;

    public void Setup(PlayLevelUIManager lm)
    {
        levelUIMng = lm;
    }

    public void SetAlertDestroyItem(bool val) {
        mPlayerAlertDestImage.gameObject.SetActive(val);
    }

    /// <summary>
    /// Treasure is shown as found/total, so 3 of 10 shows "3/10".
    /// </summary>
    public void ShowCoinsAndCount(int coins, int Count, int totalBonus) {
        mPlayerTreasureText.text = Count.ToString() + "/" + totalBonus.ToString();
        mPlayerCoinsText.text = coins.ToString();
    }

     /// <summary>
     /// Health is rounded up, so 0.2 shows "1" and a small nonzero health never reads as 0.
     /// </summary>
     public void SetPlayerHealth(float percentHealht, float valHealht, float  percentEnergy) {
        mPlayerHealthText.text =  Mathf.CeilToInt(valHealht).ToString();
        mPlayerHealthImage.fillAmount = percentHealht;
        mPlayerEnergyImage.fillAmount = percentEnergy;
    }

#region Btn's Click
    public void OnShowPlayerPanel () {
        // The null check makes a click before Setup do nothing instead of throwing.
        if (levelUIMng != null)
            levelUIMng.OnShowPlayerPanel();
    }
 #endregion

    public void SetInteractivePlayerButtun(bool val) {
        mButtonShowPlayerPanel.interactable = val;
    }

    /// <summary>
    /// Reads the player name from the GameInstanceManager singleton, so that instance must exist
    /// before this panel wakes.
    /// </summary>
    void Awake()
    {
        mPlayerNameText.text = GameInstanceManager.giInstance.GetPlayerStateManager().PlayerName;
    }
}
