/*
 * Runs a level's ground. On Awake it caches the player state manager, sets the ambient sound to
 * the music volume and loads the map's bonus list. On Start it samples walkable points across a 50
 * by 50 area and shuffles them. It may put a treasure chest on the first point, then spawns one
 * bonus prefab per list entry, each tagged with its list index. Pickups come back through the
 * registry methods, which look up the id by that index, count the pickup and pass the item to the
 * player state; game over fades out and loads level select.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using UnityEngine.SceneManagement;

/// <summary>
/// These values are passed to FabricBonus to fetch a map's bonus list and its environment attacks.
/// </summary>
public enum MAP_T {
    kTUREEN,
    kDESSERT,
    kGULAG,
    kROME,
    kCOMMUNIST,
    kFEUDALISTIC,
    kCARNIVAL,
    kPARADISE,
    kTOKYO,
    kSOKOL,
    kWILD,
    kRAFF,
    kAMBERMINE,
    kMEDIEVAL,
    kEGYPT,
    kWESTLAND,
    kAMBER,
    kEMPTY,
    kTUTORIAL
}

public class GroundManager : MonoBehaviour
{
    AudioSource envSound;
    [SerializeField] protected VHCameraFade fadeManager;
    [SerializeField] private MAP_T mapType = MAP_T.kROME;
    [SerializeField] Terrain mTerrain;

    [SerializeField] protected GameObject[] bonusPref;
    [SerializeField] private GameObject uniqPref;
    /// <summary>
    /// The base class's own spawning does not read these grid fields; AmberGroundManager lays its
    /// mines out on them.
    /// </summary>
    protected int RowCount = 7;
    protected int CellCount = 7;
    protected Vector3 BonusStartPoint = new Vector3(-24, 0, -24);
    protected Vector3 cellSize = new Vector3(7, 0, 7);
    protected float xRandMult = 0.5f;
    protected float zRandMult = 0.5f;

    private int totalBonusOnLevel = 0;

    private List<BONUS_ID> bonusListIds = new List<BONUS_ID>();
    private int pickUpCounter = 0;
    private int pickUpCoins = 0;
    private int totalSec;

    protected PlayerStateManager psm;
    /// <summary>
    /// Counts elapsed seconds by starting itself again after each one-second wait. localStart
    /// resets totalSec to 0 and starts it after spawning.
    /// </summary>
    IEnumerator timerSec()
    {
        yield return new WaitForSeconds(1f);
        totalSec += 1;
        StartCoroutine(timerSec());
    }

    public int TotalBonus()
    {
        return totalBonusOnLevel;
    }

    public int PickupBonus()
    {
        return pickUpCounter;
    }

    /// <summary>
    /// Replaces the caller's list with the map's environment attacks from FabricBonus.
    /// </summary>
    public void GroundAttack(ref List<AttackData> att)
    {
      att = FabricBonus.GetMapEnvAttackForSecond(mapType);
    }

    protected virtual void spawnBonusForMap()
    {
        bonusListIds = FabricBonus.GetBonusListForMap(mapType);
    }

    protected virtual void localAwake()
    {

        psm = GameInstanceManager.giInstance.GetPlayerStateManager();
        envSound = GetComponent<AudioSource>();
        if (envSound)
        {
            envSound.volume = GameInstanceManager.giInstance.GetAudioManager().GetMusicVolume();
        }
        // This runs in Awake so that bonusListIds, and any ids a subclass adds, are ready before
        // localStart spawns items in Start.
        spawnBonusForMap();
    }

    protected virtual void localStart()
    {
        // Falls back to any VHCameraFade in the scene, because FadeToNextScene fades through it.
        if (!fadeManager)
        {
            fadeManager = FindObjectOfType<VHCameraFade>();
        }

        //find location points and spawn items - *******************************************
        List<Vector3> allPositions = new List<Vector3>(300);
        float stepsValue = 4;

        float x = -25;
        float z = -25;

        // The loops cover a grid from -25 to 21 in steps of 4, which is 13 by 13 = 169 candidates.
        // Each point is jittered by up to 4 units and kept only if a walkable navmesh point lies
        // within 4 units.
        while (x < 25)
        {
            z = -25;
            while (z < 25)
            {
                UnityEngine.Vector3 origin = new UnityEngine.Vector3(x, 0, z) + (UnityEngine.Random.insideUnitSphere * stepsValue);
                UnityEngine.AI.NavMeshHit hit;
                
                int walkableMask = 1 << UnityEngine.AI.NavMesh.GetAreaFromName("Walkable");
                if (UnityEngine.AI.NavMesh.SamplePosition(origin, out hit, 4f, walkableMask))
                {
                    Debug.DrawLine(hit.position, hit.position + new Vector3(0, 2, 0));
                    allPositions.Add(hit.position);                   
                }
                z += stepsValue;
            }
            x += stepsValue;
        }

        var rnd = new System.Random();

        // Sorting by random keys shuffles the points, so the chest and the bonuses land in
        // different spots each run.
        List<Vector3> availablePositions = new List<Vector3>(allPositions.OrderBy(item => rnd.Next()));
        
        // The chest takes and removes the first shuffled point, so bonus i goes to the i-th
        // remaining point. There must be at least as many remaining points as bonus ids.
        spawnTreasureChest(ref availablePositions);

        for (int i = 0; i < bonusListIds.Count; i++)
        {
            totalBonusOnLevel++;
            GameObject b = Instantiate(bonusPref[0], availablePositions[i], Quaternion.identity);
            if (b != null)
            {
                b.gameObject.transform.SetParent(gameObject.transform);
                BonusItem bI = b.GetComponent<BonusItem>();
                // The index i is what registryPickUpItemForIndex later uses to look up
                // bonusListIds[i].
                bI.SetupItem(i, bonusListIds[i]);
            }
        }

        totalSec = 0;
        StartCoroutine(timerSec());
    }

    void spawnTreasureChest(ref List<Vector3> availablePositions)
    {
        // The chest uses uniqPref and a BonusItem found in its children, set up with index 0 and
        // the treasure chest id. It counts towards totalBonusOnLevel.
        if (DifficultyManager.instance.LocationShouldHaveTreasureChest())
        {
            BONUS_ID bID = BONUS_ID.B_TREASURE_CHEST;

            Vector3 pos = availablePositions[0];
            GameObject b = Instantiate(uniqPref, pos, Quaternion.identity);
            totalBonusOnLevel++;
            if (b != null)
            {
                b.gameObject.transform.SetParent(gameObject.transform);
                BonusItem bI = b.GetComponentInChildren<BonusItem>();
                bI.SetupItem(0, bID);
            }
            availablePositions.RemoveAt(0);
        }
    }

    void Awake()
    {
        localAwake();
    }

    void Start()
    {
        localStart();
    }

    /// <summary>
    /// Chest pickups are counted and their id is passed on directly, without indexing bonusListIds.
    /// </summary>
    public virtual void registryChestPickup(BONUS_ID bonusId)
    {
        pickUpCounter++;
        psm.AddBonusItem(bonusId);
    }
    public virtual int registryFreePickUpItemForIndex(int bonusIndex, ref BONUS_ID b, ref ITEM_ID total_id)
    {
        b = bonusListIds[bonusIndex];
        BonusModel bm = FabricBonus.bonusInfoFromKey[b];
        // Coins grow by the cost scaled by luck. A cost of 10 with luck 0.5 adds 15, while the
        // method returns the unscaled 10.
        pickUpCoins += (int)(bm.bCost + bm.bCost * psm.actorPlayerState.GetLucky());
        pickUpCounter++;
        psm.AddBonusItem(b);
        return (int)bm.bCost;
    }
    public virtual int registryPickUpItemForIndex(int bonusIndex, ref BONUS_ID b, ref ITEM_ID total_id)
    {
        b = bonusListIds[bonusIndex];
        BonusModel bm = FabricBonus.bonusInfoFromKey[b];
        pickUpCoins += (int)(bm.bCost + bm.bCost * psm.actorPlayerState.GetLucky());
        pickUpCounter++;
        psm.AddBonusItem(b);
        return (int)bm.bCost;
    }
    /// <summary>
    /// Goes through the virtual localGameOver so that a subclass can choose which scene follows.
    /// </summary>
    public void OnGameOver()
    {
        localGameOver();
    }

    protected virtual void localGameOver()
    {
        StartCoroutine(FadeToNextScene());
    }
    IEnumerator FadeToNextScene()
    {
        // Waits for the fade-out to finish, then loads level select, replacing the current scene.
        yield return StartCoroutine(fadeManager.BeginFadeOut(true));
        SceneManager.LoadScene(Predefine.mSceneNameForKey["kLEVELSELECT"], LoadSceneMode.Single);
    }
}
