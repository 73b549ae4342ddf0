using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The presentation scene ("kPresent") for a player who has not finished the tutorial: the intro
/// text, the tutorial offer, and the settings panel.
/// </summary>
public class PresentationManager : MonoBehaviour
{
    [SerializeField] Text mIntroText;
    [SerializeField] Text mTutorialWantText;
    [SerializeField] CanvasRenderer mPanelSetup;
    [SerializeField] VHCameraFade fadeManager;

    /// <summary>
    /// Guards so only one fade-and-load runs, whichever button starts it.
    /// </summary>
    bool nextIsRun = false;

    void Start()
    {
        mIntroText.text = LocalizManager.L_Str("intro");
        mTutorialWantText.text = LocalizManager.L_Str("TutorialWant");
    }

    public void OnSetupShow()
    {
        mPanelSetup.gameObject.SetActive(true);
    }

    public void OnSetupHide(bool reinit)
    {
        mPanelSetup.gameObject.SetActive(false);
        if (reinit)
        {
            // Reloading the scene rebuilds its texts with the new settings.
            GoToScene("kPresent");
        }
    }

    public void OnPlayTutorial()
    {
        if (nextIsRun)
        {
            return;
        }
        // The tutorial plays with its own kit; level select gives the player's kit back.
        GameInstanceManager.giInstance.GetPlayerStateManager().OnTutorialAir(true);
        GoToScene("kTut");
    }

    public void OnSkipTutorial()
    {
        GoToScene("kLEVELSELECT");
    }

    void GoToScene(string sceneKey)
    {
        if (!nextIsRun)
        {
            nextIsRun = true;
            StartCoroutine(FadeToNextScene(sceneKey));
        }
    }

    IEnumerator FadeToNextScene(string sceneKey)
    {
        yield return StartCoroutine(fadeManager.BeginFadeOut(true));
        SceneManager.LoadScene(Predefine.mSceneNameForKey[sceneKey], LoadSceneMode.Single);
    }
}
