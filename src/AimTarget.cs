using UnityEngine;

/// <summary>
/// The marker over an enemy that the player has targeted.
/// </summary>
public class AimTarget : MonoBehaviour
{
    [SerializeField] GameObject mMarker;

    void Awake()
    {
        SetAsTarget(false);
    }

    public void SetAsTarget(bool val)
    {
        if (mMarker != null)
        {
            mMarker.SetActive(val);
        }
    }
}
