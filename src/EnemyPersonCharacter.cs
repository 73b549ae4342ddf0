using UnityEngine;

/// <summary>
/// The enemy's model: faces where the agent walks and drives the animator. The NavMeshAgent moves
/// the enemy; the "Attack" clip's event reaches the enemy's attManager.
/// </summary>
public class EnemyPersonCharacter : MonoBehaviour
{
    Animator mAnimator;

    void Awake()
    {
        mAnimator = GetComponentInChildren<Animator>();
        if (mAnimator == null)
        {
            Debug.LogError("Error init: no Animator on the enemy");
        }
    }

    public void Move(Vector3 move, bool crouch, bool jump)
    {
        move.y = 0f;
        if (move.magnitude > 0.01f)
        {
            transform.rotation = Quaternion.LookRotation(move);
        }
        if (mAnimator != null)
        {
            mAnimator.SetFloat("Forward", Mathf.Clamp01(move.magnitude));
        }
    }

    public void Turn(Vector3 dir)
    {
        dir.y = 0f;
        if (dir.magnitude > 0.01f)
        {
            transform.rotation = Quaternion.LookRotation(dir);
        }
    }

    public void Attack(bool attack)
    {
        if (mAnimator != null)
        {
            mAnimator.SetBool("Attack", attack);
        }
    }

    public void Dead(bool val)
    {
        if (mAnimator != null)
        {
            mAnimator.SetBool("Dead", val);
        }
    }
}
