/*
 * On Awake, gets the scene key for the player's last map index from the player state manager and
 * turns it into a scene name through Predefine. It then loads that scene asynchronously, showing
 * the loading image and mirroring load progress on the slider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class LevelLoadingManager : MonoBehaviour  {

    public Slider loadingBar;
    public GameObject loadingImage;
    public Text hintText;
    private AsyncOperation async;

    PlayerStateManager psm;

    public void Awake()
    {
        psm = GameInstanceManager.giInstance.GetPlayerStateManager();
        Debug.Log(" scene disc: " + psm.getSceneNameForForMapIndex(psm.LastMapIndex));
        loadAsync(Predefine.mSceneNameForKey[ psm.getSceneNameForForMapIndex(psm.LastMapIndex)], " new level hint ----- ");

    }

      
    void loadAsync(string levelName, string hintInfo)
    {
        loadingImage.SetActive(true);
        StartCoroutine(LoadLevelWithBar(levelName));
    }

    IEnumerator LoadLevelWithBar(string levelName)
    {
        Debug.Log("1");
        async = SceneManager.LoadSceneAsync(levelName);

        // The bar is updated once per frame until the load finishes. LoadSceneAsync defaults to
        // single mode, so the new scene replaces this one.
        while (!async.isDone)
        {
            Debug.Log("progress: " + async.progress);
            loadingBar.value = async.progress;
            yield return null;
        }
        Debug.Log("------ load complete ------- ");
    }
}
