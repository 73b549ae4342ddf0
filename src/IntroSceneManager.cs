/*
 * Leaves the intro scene when the player presses play or when the camera fade reports completion,
 * whichever comes first. nextIsRun turns the later trigger into a no-op. After a one-second pause
 * and a fade-out, it loads level select if the saved "tut" value is above 100, otherwise the
 * kPresent scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class IntroSceneManager : MonoBehaviour
{
    [SerializeField] VHCameraFade fadeManager;
    bool nextIsRun = false;

    void Start()
    {
        fadeManager.OnFadeComplete += HandleFadeComplete;
    }

    void testGameData()
    {
        
    }

    public void OnGoPlay()
    {
        if(!nextIsRun)
        {
            nextIsRun = true;
            StartCoroutine(FadeToNextScene());
        }
    }

    /// <summary>
    /// Unsubscribes so the fade manager stops calling into this destroyed object.
    /// </summary>
    void OnDestroy()
    {
        fadeManager.OnFadeComplete -= HandleFadeComplete;
    }

    private void HandleFadeComplete()
    {
        if (!nextIsRun)
        {
            nextIsRun = true;
            StartCoroutine(FadeToNextScene());
        }
    }

    IEnumerator FadeToNextScene()
    {
        yield return new WaitForSeconds(1f);
        yield return StartCoroutine(fadeManager.BeginFadeOut(true));

        var gi = GameInstanceManager.giInstance;
        // TutGroundManager saves 101 under "tut" once the tutorial is finished, which passes this
        // check.
        if (100 < PlayerPrefs.GetInt("tut", 0))
            SceneManager.LoadScene(Predefine.mSceneNameForKey["kLEVELSELECT"], LoadSceneMode.Single);
        else
            SceneManager.LoadScene(Predefine.mSceneNameForKey["kPresent"], LoadSceneMode.Single);
    }
}
