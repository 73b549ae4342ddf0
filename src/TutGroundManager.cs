/*
 * Runs the tutorial level as a staged script. Instead of spawning bonuses, localStart hands itself
 * to the tutorial UI and starts a coroutine. The coroutine enables the first controls, then shows
 * waves in order, each waiting for waveIndex to pass it. The Event methods, called from triggers
 * such as the ground marker, only raise waveIndex to their stage, so late events never step it
 * back. At game over it marks the tutorial done and returns to level select if the heal stage was
 * reached; otherwise it reloads the tutorial.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public class TutGroundManager : GroundManager
{
    [SerializeField] Animator anim;
    [SerializeField] TutMarkerGround groundMarker;
    [SerializeField] TutUIManager tutUIMng;
    [SerializeField] SpawnLevelManager enemySpawner;
    [SerializeField] PlayLevelUIManager playerUI;
    [SerializeField] PlayerOnLevelManager mPlayer;
    float delayShowMove = 9;

    /// <summary>
    /// Stage counter read by tutScript and FadeToNextScene. OnRunScript sets it to 0, and the Event
    /// methods raise it to 2 through 6.
    /// </summary>
    [SerializeField] int waveIndex = -1;
    public void EventPlayerOnMark()
    {
        if(waveIndex < 2)
        waveIndex = 2;
    }
    public void EventPlayerPickUpItem()
    {
        if(waveIndex < 3)
        waveIndex = 3;
    }
    public void EventPlayerDie()
    {
        if(waveIndex < 4)
            waveIndex = 4;
    }
    public void EventPlayerWin()
    {
        if(waveIndex < 5)
            waveIndex = 5;
    }
    public void EventPlayerUseHeal()
    {
        if(waveIndex < 6)
            waveIndex = 6;
    }



    protected override void localGameOver()
    {
        StartCoroutine(FadeToNextScene());
    }
    IEnumerator FadeToNextScene()
    {
        yield return StartCoroutine(fadeManager.BeginFadeOut(true));

        // Reaching 6 needs EventPlayerUseHeal. The value 101 saved under "tut" is above the intro
        // scene's threshold of 100, so later launches skip the tutorial.
        if(waveIndex >= 6)
        {
            Debug.Log("Save Tut Off");
            PlayerPrefs.SetInt("tut",101);
            SceneManager.LoadScene(Predefine.mSceneNameForKey["kLEVELSELECT"], LoadSceneMode.Single);

        }else
        {
            SceneManager.LoadScene(Predefine.mSceneNameForKey["kTut"], LoadSceneMode.Single);
        }
    }

    protected override void localAwake()
    {
        base.localAwake();
    }

    protected override void localStart()
    {
        tutUIMng.Setup(this);
        StartCoroutine(tutScript());
    }

    public void OnRunScript()
    {
       waveIndex = 0;
    }

    IEnumerator tutScript()
    {
        playerUI.EnableAttackControl(false);
        playerUI.EnableDigControl(true);
        playerUI.EnableToggleControl(false);
        playerUI.EnableMoveControl(true);
        playerUI.EnableUseControl(false);

        tutUIMng.SetWave(1);
        // Each wave waits while waveIndex is at or below its own number, so reaching the mark (2)
        // ends wave 1. If the index jumps, say straight to 3, wave 2 is shown once and its wait
        // ends at once.
        while( waveIndex <= 1)
            yield return null;

        tutUIMng.SetWave(2);
        while(waveIndex <= 2)
            yield return null;

        tutUIMng.SetWave(3);
        while(waveIndex <= 3)
            yield return null;

        // After the pickup wave, a death (4) shows only wave 4. Any higher value, a win (5) or a
        // heal (6), takes the branch with waves 5 and 6.
        if(waveIndex == 4)
        {
            tutUIMng.SetWave(4);
            while(waveIndex <= 4)
            {
                Debug.LogWarning(" wave 4 ");
                yield return null;
            }
        }else
        {
            tutUIMng.SetWave(5);
            while(waveIndex <= 5)
            {
                Debug.LogWarning(" wave 5 ");
                yield return null;
            }

            // Wave 6 waits for waveIndex to exceed 6, which no Event method sets, so it holds
            // until game over replaces the scene.
            tutUIMng.SetWave(6);
            while(waveIndex <= 6)
            {
                Debug.LogWarning(" wave 6 ");
                yield return null;
            }
        }




    }


    protected override void spawnBonusForMap()
    {
        base.spawnBonusForMap();
    }
    public void OnShowMarkerAndMove()
    {
        if(playerUI != null)
        {
         playerUI.EnableMoveControl(true);
        }
        if(groundMarker != null)
        {
         groundMarker.gameObject.SetActive(true);
        }
    }

    public void OnShowDigAndAddDetector()
    {
        if(playerUI != null)
        {
            playerUI.EnableMoveControl(true);
        }
    }

    void offSpawn()
    {
            enemySpawner.SetSpawnEnemyOn(false);
    }
    
    public void OnShowAttackAndAddUziAndCreateEnemy()
    {
        if(playerUI != null)
        {
            playerUI.EnableToggleControl(true);
        }
        if(enemySpawner != null)
        {
         enemySpawner.gameObject.SetActive(true);
          // offSpawn, invoked by name, switches spawning off two seconds after the spawner is
          // activated.
          Invoke("offSpawn", 2f);
        }
    }
    public void OnShowUseAndAddHeal()
    {
        if(playerUI != null)
        {
            playerUI.EnableUseControl(true);
        }
    }
}
