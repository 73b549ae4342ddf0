using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An enemy's missile: flies to the player and hurts it on arrival.
/// </summary>
public class SwarmFx : MonoBehaviour
{
    [SerializeField] float mHitDist = 0.3f;

    PlayerOnLevelManager mPlayer;
    float mSpeed;
    List<AttackData> mAttacks;
    bool isDone = false;

    public void Setup(PlayerOnLevelManager player, float speed, List<AttackData> att)
    {
        mPlayer = player;
        mSpeed = speed;
        mAttacks = att;
    }

    void Update()
    {
        if (isDone)
        {
            return;
        }
        // A missile whose player is gone has nothing to fly to.
        if (mPlayer == null)
        {
            isDone = true;
            Destroy(gameObject);
            return;
        }
        Vector3 toPlayer = mPlayer.transform.position - transform.position;
        float step = mSpeed * Time.deltaTime;
        if (toPlayer.magnitude <= step + mHitDist)
        {
            isDone = true;
            transform.position = mPlayer.transform.position;
            mPlayer.OnDamage(mAttacks, transform.position);
            Destroy(gameObject);
        }
        else
        {
            transform.position = transform.position + toPlayer.normalized * step;
        }
    }
}
