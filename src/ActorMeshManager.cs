/*
 * Sets the hands' equipment mode from what the player holds, and briefly shows a weapon effect
 * object. SetCharMesh picks search, battle or the unarmed mode and hands it to the hands
 * component. ShowWeaponFx turns the effect on and starts a timer, which Update counts down before
 * hiding the effect again.
 */
using UnityEngine;

/// <summary>
/// Shows the hands' equipment for what the player wears.
/// </summary>
public class ActorMeshManager : MonoBehaviour
{
    [SerializeField] CharacterHandsEqipment mHands;
    [SerializeField] GameObject mWeaponFx;
    [SerializeField] float mWeaponFxTime = 0.2f;

    /// <summary>
    /// Seconds left before the effect hides. A value of 0 or less means no countdown is running.
    /// </summary>
    float mWeaponFxLeft = 0f;

    void Awake()
    {
        if (mHands == null)
        {
            // Found among children when not assigned. It may still be null, so every later use
            // checks it.
            mHands = GetComponentInChildren<CharacterHandsEqipment>();
        }
        if (mWeaponFx != null)
        {
            // The effect starts hidden and only appears through ShowWeaponFx.
            mWeaponFx.SetActive(false);
        }
    }

    /// <summary>
    /// A detector in hand means search, a weapon battle, neither the unarmed mode.
    /// </summary>
    public void SetCharMesh(ITEM_ID head, ITEM_ID faceO, ITEM_ID faceT, ITEM_ID body, ITEM_ID hand, ITEM_ID handWp, ITEM_ID legs)
    {
        PlayerOnLevelManager.CHAR_MODE_T mode = PlayerOnLevelManager.CHAR_MODE_T.CHAR_UNK;
        // The detector is checked first, so holding both a detector and a weapon gives search
        // mode.
        if (hand != ITEM_ID.S_NONE)
        {
            mode = PlayerOnLevelManager.CHAR_MODE_T.CHAR_SEARCH;
        }
        else if (handWp != ITEM_ID.S_NONE)
        {
            mode = PlayerOnLevelManager.CHAR_MODE_T.CHAR_BATTLE;
        }
        if (mHands != null)
        {
            mHands.SetPlayerEquipMode(mode);
        }
    }

    public void ShowWeaponFx()
    {
        if (mWeaponFx != null)
        {
            mWeaponFx.SetActive(true);
            // Calling again while the effect is shown restarts the full time, for example 0.2 s,
            // rather than adding to what is left.
            mWeaponFxLeft = mWeaponFxTime;
        }
    }

    void Update()
    {
        if (mWeaponFxLeft > 0f)
        {
            mWeaponFxLeft -= Time.deltaTime;
            if (mWeaponFxLeft <= 0f && mWeaponFx != null)
            {
                mWeaponFx.SetActive(false);
            }
        }
    }
}
