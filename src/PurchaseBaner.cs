/*
 * Listens to the player state manager's purchase event for as long as this object exists. On each
 * purchase it shows the item's localized name and shop icon and replays the banner animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class PurchaseBaner : MonoBehaviour
{
    [SerializeField] public Text nameLabel;
    [SerializeField] public Image iconImage;

    [SerializeField] Animation anim;

    void Awake()
    {
        GameInstanceManager.giInstance.GetPlayerStateManager().OnPlayerPurchase += SetupBaner;
    }

    public void SetupBaner(ITEM_ID iID)
    {
        anim.Stop();
        // Rewinding every state before Play makes a repeat purchase restart the banner instead of
        // continuing mid-animation.
        foreach (AnimationState state in anim)
        {
            state.time = 0.0f;
        }
        ItemModel iMod;
        // An unknown item id leaves the banner stopped and unchanged.
        if (FabricItems.itemInfoFromKey.TryGetValue(iID, out iMod))
        {
            nameLabel.text = LocalizManager.L_Str(iMod.iNameKey);
            iconImage.sprite = Resources.Load("ShopIcons/" + iMod.iPic, typeof(Sprite)) as Sprite;
            anim.Play();
        }
    }

    void OnDestroy()
    {
        GameInstanceManager.giInstance.GetPlayerStateManager().OnPlayerPurchase -= SetupBaner;
    }

}
