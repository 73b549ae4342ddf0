using UnityEngine;

/// <summary>
/// Marks an enemy's object for the minimap; EnemyMovement hides it when the enemy dies.
/// </summary>
public class EnemyMapMarker : MonoBehaviour
{
}
