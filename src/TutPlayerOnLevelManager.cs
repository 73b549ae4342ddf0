/*
 * Adds tutorial reporting to four player events: each override runs the base handling first, then
 * tells the TutGroundManager on the scene-root object LevelBorder. The lookup is lazy and cached
 * in mTutGround. While none is found, each access searches again and logs an error, and the report
 * is skipped.
 */
using UnityEngine;

/// <summary>
/// The tutorial's player: after the usual handling, each step reports to TutGroundManager.
/// </summary>
public class TutPlayerOnLevelManager : PlayerOnLevelManager
{
    TutGroundManager mTutGround;

    TutGroundManager tutGround
    {
        get
        {
            if (mTutGround == null)
            {
                // The leading slash searches from the scene root, as the base does for its ground.
                Transform borderGO = transform.Find("/LevelBorder");
                if (borderGO != null)
                {
                    mTutGround = borderGO.GetComponent<TutGroundManager>();
                }
                // This is also reached when LevelBorder exists but has no TutGroundManager.
                if (mTutGround == null)
                {
                    Debug.LogError("Error init: no TutGroundManager");
                }
            }
            return mTutGround;
        }
    }

    protected override void localPickupUniqItem(ITEM_ID mId)
    {
        base.localPickupUniqItem(mId);
        if (tutGround != null)
        {
            tutGround.EventPlayerPickUpItem();
        }
    }

    protected override void OnDead()
    {
        base.OnDead();
        if (tutGround != null)
        {
            tutGround.EventPlayerDie();
        }
    }

    /// <summary>
    /// Any enemy kill reports EventPlayerWin, whatever eT is.
    /// </summary>
    protected override void localKillEnemy(ENEMY_T eT)
    {
        base.localKillEnemy(eT);
        if (tutGround != null)
        {
            tutGround.EventPlayerWin();
        }
    }

    protected override void localUseInv()
    {
        base.localUseInv();
        if (tutGround != null)
        {
            tutGround.EventPlayerUseHeal();
        }
    }
}
