/*
 * Shows the weapon mesh in battle mode and the detector mesh in search mode, and hides both for
 * the unknown mode. Other mode values change nothing. Each mesh is null-checked, so either may be
 * left unassigned.
 */
using UnityEngine;

public class CharacterHandsEqipment : MonoBehaviour
{
	[SerializeField]
	private GameObject mDetectorMesh;

	[SerializeField]
	private GameObject mWeaponMesh;

	public void SetPlayerEquipMode(PlayerOnLevelManager.CHAR_MODE_T newMode, ITEM_ID eqID = ITEM_ID.S_BAG_001, int coutOfUseItems = 0)
	{
		switch (newMode)
		{
		case PlayerOnLevelManager.CHAR_MODE_T.CHAR_UNK:
			if (mDetectorMesh)
			{
				mDetectorMesh.gameObject.SetActive(false);
			}
			if (mWeaponMesh)
			{
				mWeaponMesh.gameObject.SetActive(false);
			}
			break;
		case PlayerOnLevelManager.CHAR_MODE_T.CHAR_BATTLE:
			if (mDetectorMesh)
			{
				mDetectorMesh.gameObject.SetActive(false);
			}
			if (mWeaponMesh)
			{
				mWeaponMesh.gameObject.SetActive(true);
			}
			break;
		case PlayerOnLevelManager.CHAR_MODE_T.CHAR_SEARCH:
			if (mDetectorMesh)
			{
				mDetectorMesh.gameObject.SetActive(true);
			}
			if (mWeaponMesh)
			{
				mWeaponMesh.gameObject.SetActive(false);
			}
			break;
		}
	}
}
