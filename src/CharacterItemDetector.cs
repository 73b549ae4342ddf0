/*
 * Collects items that are not yet picked up while they overlap the detector sphere. Each physics
 * step, it reports the first one to the player with the detector's XZ position, or null with zero,
 * then clears the list. Trigger callbacks run after FixedUpdate, so each report covers contacts
 * from the previous step.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CharacterItemDetector : MonoBehaviour
{
	[SerializeField]
	private SphereCollider mDetectorCollider;

	[SerializeField]
	private PlayerOnLevelManager mPlayer;

	private bool isActive;

	private List<UndergroundItem> item_list = new List<UndergroundItem>();

	private void Awake()
	{
		SetActiveDetector(val: false);
	}

	private void FixedUpdate()
	{
		if (item_list.Count > 0)
		{
			mPlayer.StayItem(item_list[0], new Vector2(transform.position.x, transform.position.z));
		}
		else
		{
			mPlayer.StayItem(null, Vector2.zero);
		}
		item_list.Clear();
	}

	private void OnTriggerStay(Collider other)
	{
		if (other.tag == "Item")
		{
			UndergroundItem item = other.GetComponent<UndergroundItem>();
			if (!item.isUp && !item_list.Contains(item))
			{
				item_list.Add(item);
			}
		}
	}

	/// <summary>
	/// The value is a diameter: 0.6 gives radius 0.3.
	/// </summary>
	public void SetColliderSize(float val)
	{
		mDetectorCollider.radius = val / 2f;
	}

	/// <summary>
	/// Disabling the collider is what stops OnTriggerStay, since that method does not read
	/// isActive.
	/// </summary>
	public void SetActiveDetector(bool val)
	{
		isActive = val;
		if (mDetectorCollider)
		{
			mDetectorCollider.enabled = isActive;
		}
	}
}
