/*
 * Shows a pickup banner: it rewinds and replays the banner animation, sets the item name, and
 * loads the icon from Resources when a sprite path is given.
 */
using UnityEngine;
using UnityEngine.UI;

public class PickupBaner : MonoBehaviour {

    [SerializeField] public Text nameLabel;
    [SerializeField] public Image iconImage;

    [SerializeField] Animation anim;
    public void SetupBaner(string itemName, string itemSpriteName)
    {
        anim.Stop();
		foreach(AnimationState state in anim)
		{
			state.time=0.0f;
		}
        nameLabel.text = itemName;

        // An empty sprite path leaves the previous icon in place.
        if(itemSpriteName.Length > 0)
        {
            iconImage.sprite = Resources.Load(itemSpriteName,typeof(Sprite)) as Sprite;
        }

        anim.Play();
    }

}
