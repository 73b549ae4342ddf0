using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The stars of one map's level (0..3).
/// </summary>
public class StarManager : MonoBehaviour
{
    [SerializeField] Image[] mStars;

    /// <summary>
    /// Lights the first level stars and dims the rest.
    /// </summary>
    public void SetCompletion(int level)
    {
        for (int i = 0; i < mStars.Length; i++)
        {
            mStars[i].enabled = i < level;
        }
    }
}
