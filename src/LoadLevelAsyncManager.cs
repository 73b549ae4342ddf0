/*
 * Loads a named scene asynchronously on request, showing the loading image and copying progress to
 * the slider each frame until the load is done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadLevelAsyncManager : MonoBehaviour
{
    public Slider loadingBar;
    public GameObject loadingImage;

    private AsyncOperation async;

    public void LoadAsync(string levelName, string hintInfo)
    {
        loadingImage.SetActive(true);
        StartCoroutine(LoadLevelWithBar(levelName));
    }

    IEnumerator LoadLevelWithBar(string levelName)
    {
        // Single mode unloads the current scene, this manager included, once the new scene
        // activates.
        async = SceneManager.LoadSceneAsync(levelName,LoadSceneMode.Single);

        while (!async.isDone)
        {
            Debug.Log("progress: " + async.progress);
            loadingBar.value = async.progress;
            yield return null;
        }
    }
}
