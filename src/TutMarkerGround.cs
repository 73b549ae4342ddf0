/*
 * Marks a spot on the tutorial ground. It sets up its item as ST_GOLD_001 at index 0 and reports
 * the player reaching it to the tutorial manager, which moves the script to stage 2.
 */
using UnityEngine;

public class TutMarkerGround : MonoBehaviour
{
    [SerializeField] TutGroundManager grMng;
    [SerializeField] UniqItem mItem;
    void Start()
    {
        mItem.SetupItem(0, ITEM_ID.ST_GOLD_001);
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "PlayerRoot")
        {
            if(grMng != null)
            grMng.EventPlayerOnMark();
        }
    }
}
