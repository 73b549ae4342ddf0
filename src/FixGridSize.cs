/*
 * Gives this grid and each linked grid the same square cell size, chosen so that col columns and
 * row rows fit inside this object's RectTransform.
 */
using UnityEngine;
using UnityEngine.UI;

public class FixGridSize : MonoBehaviour
{
    [SerializeField] private GridLayoutGroup[] otherGrids;
    public int row = 4;
    public int col = 5;

    void Start()
    {
        GridLayoutGroup grid = GetComponent<GridLayoutGroup>(); 
        // Each cell side is the smaller of the two fits. A 600x400 rect with 5 columns, 4 rows and
        // spacing 10 gives min(120-10, 100-10) = 90.
        float f = Mathf.Min(gameObject.GetComponent<RectTransform>().rect.width / col - grid.spacing.x,
                    gameObject.GetComponent<RectTransform>().rect.height / row - grid.spacing.y);
        grid.cellSize = new Vector2(f, f);

        foreach(GridLayoutGroup g in otherGrids)
        {
            g.cellSize = new Vector2(f, f);
        }
    }

    void Update()
    {
        
    }
}
