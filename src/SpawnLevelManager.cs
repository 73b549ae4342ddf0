/*
 * Spawns at most mMaxCount enemies over the object's life, one every mSpawnInterval seconds while
 * spawning is on, each at a randomly chosen free spawn point. mPointBusy holds one flag array per
 * entry of mSectors, sized by that sector's child count in Awake. SpawnEnemy sets a flag and hands
 * the sector and point to the enemy through SetupSpawnInfo, and EnemyIsDeadFromSector clears the
 * flag again. mSpawnedCount counts every spawn, not the living, so deaths never allow more. Each
 * change ends in markLastMonster.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Spawns the location's monsters at its spawn points while spawning is on. Each sector is a
/// Transform whose children are its points; a point holds one living enemy at a time.
/// </summary>
public class SpawnLevelManager : MonoBehaviour
{
    [SerializeField] GameObject[] mEnemyPrefs;
    [SerializeField] Transform[] mSectors;
    [SerializeField] int mMaxCount = 5;
    [SerializeField] float mSpawnInterval = 3f;
    [SerializeField] bool mSpawnOn = true;

    List<bool[]> mPointBusy = new List<bool[]>();
    List<EnemyMovement> mAlive = new List<EnemyMovement>();
    int mSpawnedCount = 0;
    float mSpawnDelta = 0f;

    /// <summary>
    /// The point arrays are sized once here, so children added to a sector later are never used.
    /// </summary>
    void Awake()
    {
        foreach (Transform sector in mSectors)
        {
            mPointBusy.Add(new bool[sector.childCount]);
        }
        // The first enemy comes on the first frame.
        mSpawnDelta = mSpawnInterval;
    }

    void Update()
    {
        if (!mSpawnOn || mSpawnedCount >= mMaxCount)
        {
            return;
        }
        mSpawnDelta += Time.deltaTime;
        if (mSpawnDelta >= mSpawnInterval)
        {
            // The timer is reset, not reduced, so the time past the interval is dropped: with 3 s
            // and a 3.02 s total, the next count starts from 0.
            mSpawnDelta = 0f;
            SpawnEnemy();
        }
    }

    void SpawnEnemy()
    {
        // These are parallel lists of free pairs. With all points free, sector 0 with two points
        // and sector 1 with one give (0,0), (0,1) and (1,0), each picked with a chance of one
        // third.
        List<int> freeSectors = new List<int>();
        List<int> freePoints = new List<int>();
        for (int s = 0; s < mPointBusy.Count; s++)
        {
            for (int p = 0; p < mPointBusy[s].Length; p++)
            {
                if (!mPointBusy[s][p])
                {
                    freeSectors.Add(s);
                    freePoints.Add(p);
                }
            }
        }
        // The timer has already restarted, so the next try waits a full interval.
        if (freePoints.Count == 0 || mEnemyPrefs.Length == 0)
        {
            return;
        }
        int pick = Random.Range(0, freePoints.Count);
        int sector = freeSectors[pick];
        int point = freePoints[pick];
        Transform spawnPoint = mSectors[sector].GetChild(point);
        GameObject go = Instantiate(mEnemyPrefs[Random.Range(0, mEnemyPrefs.Length)], spawnPoint.position, spawnPoint.rotation);
        EnemyMovement enemy = go.GetComponent<EnemyMovement>();
        if (enemy == null)
        {
            Debug.LogError("Error spawn: the enemy prefab has no EnemyMovement");
            Destroy(go);
            return;
        }
        enemy.SetupSpawnInfo(this, sector, point);
        enemy.EnemyName = LocalizManager.L_Enemy(enemy.initEnemyType);
        mPointBusy[sector][point] = true;
        mAlive.Add(enemy);
        mSpawnedCount++;
        markLastMonster();
    }

    public void EnemyIsDeadFromSector(EnemyMovement enemy, int sector, int point)
    {
        if (sector >= 0 && sector < mPointBusy.Count && point >= 0 && point < mPointBusy[sector].Length)
        {
            mPointBusy[sector][point] = false;
        }
        mAlive.Remove(enemy);
        markLastMonster();
    }

    public void SetSpawnEnemyOn(bool val)
    {
        mSpawnOn = val;
        markLastMonster();
    }

    /// <summary>
    /// When no more enemies will come, the one left alive is the location's last monster.
    /// </summary>
    void markLastMonster()
    {
        // For example, with mMaxCount 5 and two enemies alive after the fifth spawn, the next
        // death leaves one and flags it; SetSpawnEnemyOn(false) can flag the survivor at once.
        bool moreWillCome = mSpawnOn && mSpawnedCount < mMaxCount;
        if (!moreWillCome && mAlive.Count == 1)
        {
            mAlive[0].isLastMonsterOnTheLocation = true;
        }
    }
}
