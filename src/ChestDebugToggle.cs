using UnityEngine;

/// <summary>
/// A debug toggle: while it is on, every killed monster carries loot.
/// </summary>
public class ChestDebugToggle : MonoBehaviour
{
    public static bool toggleValue;

    public void OnToggleChanged(bool value)
    {
        toggleValue = value;
    }
}
