/*
 * End-of-level panel. OnShowOut fills in the found and total counts, coins, title and description,
 * then shows the panel. The close button hides the panel again. The exit button hands off to
 * PlayLevelUIManager.OnExitOut.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PlayerUIOutPanelMng : MonoBehaviour {

    [SerializeField]
    CanvasRenderer mPanelLevelOut;

    [SerializeField]
    internal CanvasRenderer mReviveAdsPanel;

    [SerializeField]
    Text mOutCloseButtonText;

    [SerializeField]
    Text mOutExitButtonText;

    [SerializeField]
    Image mOutMapImage;

    [SerializeField]
    Text mOutMapNameText;

    [SerializeField]
    Text mOutMapDesc1Text;

    [SerializeField]
    Text mOutMapCompleteItemText;

    [SerializeField]
    Text mOutMapCompleteCoinsText;

    PlayLevelUIManager levelUIMng;
    Button closeButton;
    int coinsLeft;

    public void Setup(PlayLevelUIManager lm)
    {
        levelUIMng = lm;
    }

    public void OnShowOut(int coins, int Count, int totalBonus, bool allArtefactsCollected) {
        mOutMapCompleteItemText.text = Count.ToString() + "/" + totalBonus.ToString();
        mOutMapCompleteCoinsText.text = coins.ToString();
        mPanelLevelOut.gameObject.SetActive(true);
        // Remaining count example: 10 total and 7 found gives 3. The format puts the first phrase,
        // then the number, then the second phrase.
        coinsLeft = totalBonus - Count;
        mOutMapNameText.text = allArtefactsCollected ?
            LocalizManager.L_Str("AllArtefactsCollectedTitle") :
            LocalizManager.L_Str("ExitPrompt");
        mOutMapDesc1Text.text = allArtefactsCollected ?
            LocalizManager.L_Str("AllArtefactsCollectedText") :
            string.Format("{1} {0} {2}",
                coinsLeft,
                LocalizManager.L_Str("FindMoreP1"),
                LocalizManager.L_Str("FindMoreP2"));
        mOutMapDesc1Text.text += ".\n" + LocalizManager.L_Str("exchangeRate") + ".";

        string discId = GameInstanceManager.giInstance.GetPlayerStateManager().LastMapDisc;
        // On the tutorial map both texts are replaced completely, which also drops the
        // exchange-rate line added above.
        if(discId == "tutorial")
        {
            mOutMapNameText.text = LocalizManager.L_Str("tutorial"); 
            mOutMapDesc1Text.text = LocalizManager.L_Str("tutorial_end");
        }

        // The close button is looked up once from its label's parents and cached. It is hidden
        // when all artefacts are collected, which leaves only exit.
        if (!closeButton)
        {
            closeButton = mOutCloseButtonText.GetComponentInParent<Button>();
        }

        closeButton.gameObject.SetActive(!allArtefactsCollected);
    }

#region Btn's Action
    public void OnCloseOut()
    {
        mPanelLevelOut.gameObject.SetActive(false);
    }
#endregion

    public void OnExitOut()
    {
        levelUIMng.OnExitOut();
    }

#region Inner Functions
    void Awake()
    {
        mOutCloseButtonText.text = LocalizManager.L_Str("close");
        mOutExitButtonText.text = LocalizManager.L_Str("exit");

        // The map icon comes from "LevelIcons/<LastMapDisc>_icon". If no such sprite exists,
        // Resources.Load returns null.
        mOutMapImage.sprite = Resources.Load<Sprite>("LevelIcons/" + GameInstanceManager.giInstance.GetPlayerStateManager().LastMapDisc + "_icon");
    }
#endregion
}
