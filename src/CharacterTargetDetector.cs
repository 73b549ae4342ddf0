/*
 * Picks one enemy target from living enemies overlapping the range and line colliders. It rebuilds
 * the candidate list from trigger contacts every step. On a change it flags the old and new enemy
 * and tells the player. Turning the detector off drops the target at once.
 */
using System.Collections.Generic;
using UnityEngine;

public class CharacterTargetDetector : MonoBehaviour
{
	[SerializeField]
	private SphereCollider mRangeCollider;

	[SerializeField]
	private BoxCollider mLineCollider;

	private EnemyMovement mLastEnemyAsTarget;

	private bool isActive;

	[SerializeField]
	private PlayerOnLevelManager mPlayer;

	private float mAimDist = 10f;

	private List<EnemyMovement> enemys_List = new List<EnemyMovement>();

	private void Awake()
	{
		// The radius is set before the colliders are disabled. The parent lookup replaces any
		// serialized player reference.
		mRangeCollider.radius = mAimDist;
		SetActiveDetector(val: false);
		mPlayer = GetComponentInParent<PlayerOnLevelManager>();
	}

	private void FixedUpdate()
	{
		// A single candidate always becomes the target. With several, the current target is kept
		// while still present, otherwise the first listed is taken. With none, the target is
		// cleared and the player gets null.
		if (enemys_List.Count == 1)
		{
			if (enemys_List[0] != mLastEnemyAsTarget)
			{
				if (mLastEnemyAsTarget != null)
				{
					mLastEnemyAsTarget.SetAsTarget(val: false);
				}
				mLastEnemyAsTarget = enemys_List[0];
				mLastEnemyAsTarget.SetAsTarget(val: true);
				mPlayer.SetEnemyAsTarget(mLastEnemyAsTarget);
			}
		}
		else if (enemys_List.Count > 1)
		{
			if (mLastEnemyAsTarget && !enemys_List.Contains(mLastEnemyAsTarget))
			{
				mLastEnemyAsTarget.SetAsTarget(val: false);
				mLastEnemyAsTarget = null;
			}
			if (!mLastEnemyAsTarget)
			{
				mLastEnemyAsTarget = enemys_List[0];
				mLastEnemyAsTarget.SetAsTarget(val: true);
				mPlayer.SetEnemyAsTarget(mLastEnemyAsTarget);
			}
		}
		else if (mLastEnemyAsTarget)
		{
			mLastEnemyAsTarget.SetAsTarget(val: false);
			mPlayer.SetEnemyAsTarget(null);
			mLastEnemyAsTarget = null;
		}
		enemys_List.Clear();
	}

	private void OnTriggerStay(Collider other)
	{
		// Only active detection counts, and enemies already dead are skipped so they are never
		// targeted.
		if (isActive && other.tag == "Enemy")
		{
			EnemyMovement enemy = other.GetComponent<EnemyMovement>();
			if (enemy && !enemy.IsDead() && !enemys_List.Contains(enemy))
			{
				enemys_List.Add(enemy);
			}
		}
	}

	public void SetActiveDetector(bool val)
	{
		if (!val && mLastEnemyAsTarget)
		{
			mLastEnemyAsTarget.SetAsTarget(val: false);
			mLastEnemyAsTarget = null;
			mPlayer.SetEnemyAsTarget(null);
		}
		isActive = val;
		if (mLineCollider)
		{
			mLineCollider.enabled = isActive;
		}
		if (mRangeCollider)
		{
			mRangeCollider.enabled = isActive;
		}
	}
}
