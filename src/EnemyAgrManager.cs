/*
 * Turns a trigger sphere around an enemy into aggression. SetupAgrMng must run first to bind the
 * enemy and size the sphere; after that the player's root staying inside keeps the enemy
 * aggressive, and leaving the sphere clears it.
 */
using UnityEngine;

/// <summary>
/// A trigger sphere around the enemy: the player inside it makes the enemy aggressive, leaving it
/// calms the enemy.
/// </summary>
public class EnemyAgrManager : MonoBehaviour
{
    [SerializeField] SphereCollider mAgrCollider;

    EnemyMovement mEnemy;

    public void SetupAgrMng(EnemyMovement enemy, float agrDist, bool active)
    {
        mEnemy = enemy;
        if (mAgrCollider == null)
        {
            mAgrCollider = GetComponent<SphereCollider>();
        }
        if (mAgrCollider == null)
        {
            Debug.LogError("Error init: no SphereCollider for EnemyAgrManager");
            return;
        }
        mAgrCollider.isTrigger = true;
        mAgrCollider.radius = agrDist;
        // With active false the trigger stays off, so no callbacks fire until the collider is
        // enabled.
        mAgrCollider.enabled = active;
    }

    void OnTriggerStay(Collider other)
    {
        if (mEnemy != null && !mEnemy.IsDead() && other.tag == "PlayerRoot")
        {
            mEnemy.AgrSet(true);
            mEnemy.SetAsAgrStay();
        }
    }

    void OnTriggerExit(Collider other)
    {
        // Unlike staying inside, exiting does not check for death, so a dead enemy still has its
        // aggression cleared.
        if (mEnemy != null && other.tag == "PlayerRoot")
        {
            mEnemy.AgrSet(false);
        }
    }
}
