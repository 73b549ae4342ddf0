/*
 * Moves the player by the horizontal and vertical input axes each frame, turns it to face the
 * move, and feeds the animator its Forward, Attack, AttackType and Dead parameters. Speed comes
 * from SetSpeedMult and starts at 0, so the player stays still until it is set. SlowMoveHV halves
 * the speed, and Dead stops all input handling.
 */
using UnityEngine;

/// <summary>
/// Walks the player by the input axes and drives its animator. The animator sits on the player or
/// a child, and the "Attack" clip's event reaches the player's attManager.
/// </summary>
public class ExThirdPersonUserControl : MonoBehaviour
{
    Animator mAnimator;
    float mSpeed = 0f;
    bool isSlow = false;
    bool isDead = false;

    void Awake()
    {
        mAnimator = GetComponentInChildren<Animator>();
        if (mAnimator == null)
        {
            Debug.LogError("Error init: no Animator on the player");
        }
    }

    void Update()
    {
        if (isDead)
        {
            return;
        }
        Vector3 move = new Vector3(Input.GetAxis("Horizontal"), 0f, Input.GetAxis("Vertical"));
        // Full diagonal input has a length of about 1.41. Normalizing it keeps the length at 1, so
        // diagonal moves are not faster.
        if (move.magnitude > 1f)
        {
            move = move.normalized;
        }
        // The speed is halved while the detector hears a find.
        float speed = isSlow ? mSpeed * 0.5f : mSpeed;
        if (move.magnitude > 0.01f && speed > 0f)
        {
            // Scaled by frame time: at speed 2 with a full stick, the player moves 2 units per
            // second.
            transform.position = transform.position + move * speed * Time.deltaTime;
            transform.rotation = Quaternion.LookRotation(move);
        }
        if (mAnimator != null)
        {
            // Forward is 0 whenever speed is 0, so the walk animation plays only when the player
            // can actually move.
            mAnimator.SetFloat("Forward", speed > 0f ? move.magnitude : 0f);
        }
    }

    public void SetSpeedMult(float speed)
    {
        mSpeed = speed;
    }

    public void SlowMoveHV(bool val)
    {
        isSlow = val;
    }

    public void Attack(bool attack, Transform target)
    {
        if (attack && target != null)
        {
            Vector3 dir = target.position - transform.position;
            // Flattened to the ground plane, so facing the target only turns the player about the
            // vertical axis.
            dir.y = 0f;
            if (dir.magnitude > 0.01f)
            {
                transform.rotation = Quaternion.LookRotation(dir);
            }
        }
        if (mAnimator != null)
        {
            mAnimator.SetBool("Attack", attack);
        }
    }

    public void OffAttack()
    {
        if (mAnimator != null)
        {
            mAnimator.SetBool("Attack", false);
        }
    }

    public void Dead(bool val)
    {
        isDead = val;
        if (mAnimator != null)
        {
            mAnimator.SetBool("Dead", val);
        }
    }

    public void CharAttackIndex(int index)
    {
        if (mAnimator != null)
        {
            mAnimator.SetInteger("AttackType", index);
        }
    }
}
