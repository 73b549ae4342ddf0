using UnityEngine;

/// <summary>
/// A find buried in the ground (tag "Item", with a collider for the detector).
/// </summary>
public class UndergroundItem : MonoBehaviour
{
    [SerializeField] float mUpHeight = 0.5f;

    public bool isUp = false;
    public int itemIndex = 0;

    /// <summary>
    /// Raises the find out of the ground once; the detector ignores it from then on.
    /// </summary>
    public void SetAsUp()
    {
        if (isUp)
        {
            return;
        }
        isUp = true;
        transform.position = transform.position + Vector3.up * mUpHeight;
    }
}
