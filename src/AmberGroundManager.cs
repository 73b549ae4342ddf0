/*
 * Adds a grid of mines to the ground manager's level setup. First the base class picks its bonus
 * list and scatters the finds. Then every cell of a RowCount by CellCount grid gets one mine,
 * placed at a random point inside the cell and snapped to the walkable navmesh. Mines carry
 * negative indices, so the pickup override can tell them apart from finds, which count up from
 * zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AmberGroundManager : GroundManager
{
    [SerializeField] private GameObject[] minesPref;
    BONUS_ID minesListId;
    protected override void spawnBonusForMap()
    {
        base.spawnBonusForMap();
        // Every mine is set up with the first id of the amber mine list, and a mine pickup
        // resolves to that id.
        minesListId = FabricBonus.GetBonusListForMap(MAP_T.kAMBERMINE)[0];
    }

    protected override void localStart()
    {
        base.localStart();

        for (int r = 0; r < RowCount; r++)
        {
            for (int c = 0; c < CellCount; c++)
            {
                float rx = UnityEngine.Random.Range(0f, cellSize.x);
                float rz = UnityEngine.Random.Range(0f, cellSize.z);
                // The point is the cell origin plus a random offset. For r=1, c=2 with the default
                // 7-unit cells, x falls in 7..14 and z in 14..21; adding BonusStartPoint
                // (-24,0,-24) moves these to -17..-10 and -10..-3.
                Vector3 randPos = new Vector3(rx + r * cellSize.x, 0f, rz + c * cellSize.z) + BonusStartPoint;
                UnityEngine.AI.NavMeshHit hit;
                int walkableMask = 1 << UnityEngine.AI.NavMesh.GetAreaFromName("Walkable");
                UnityEngine.AI.NavMesh.SamplePosition(randPos, out hit, 100f, walkableMask);
                // A point off the walkable area moves to the nearest walkable spot within 100
                // units, with its height flattened to y=0.
                if (randPos != hit.position)
                {
                    randPos = hit.position;
                    randPos.y = 0f;
                }

                GameObject b = Instantiate(minesPref[0], randPos, Quaternion.identity);
                if (b != null)
                {
                    b.gameObject.transform.SetParent(gameObject.transform);
                    BonusItem bI = b.GetComponent<BonusItem>();
                    // With the default 7x7 grid, mines take indices -1 to -49, apart from the finds.
                    bI.SetupItem(-1 - (r * RowCount + c), minesListId);
                }
            }
        }

    }

    public override int registryPickUpItemForIndex(int bonusIndex, ref BONUS_ID b, ref ITEM_ID total_id)
    {
        // A negative index is a mine: it resolves to the mines id, and only its cost is returned.
        if (bonusIndex >= 0)
            return base.registryPickUpItemForIndex(bonusIndex, ref b, ref total_id);
        b = minesListId;
        BonusModel bm = FabricBonus.bonusInfoFromKey[b];
        psm.AddBonusItem(b);
        return (int)bm.bCost;
    }
}
