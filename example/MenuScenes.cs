using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    public static void Intro()
    {
        GameObject canvas = Root("Canvas");
        Set(canvas.AddComponent<IntroSceneManager>(), "fadeManager", fade(canvas));
        Activate();
    }

    public static void Presentation()
    {
        GameObject canvas = Root("Canvas");
        PresentationManager pm = canvas.AddComponent<PresentationManager>();
        CanvasRenderer setup = panel(canvas, "PanelSetup");
        Set(setup.gameObject.AddComponent<SetupManager>(), "closeDelegate", pm);
        Set(pm, "mPanelSetup", setup);
        Set(pm, "fadeManager", fade(canvas));
        Activate();
    }

    /// <summary>
    /// The carousel: five map buttons 700 apart under the panel, the centre mark at 0, the panels
    /// the buttons open (closed), and the character panel's grids.
    /// </summary>
    public static void LevelSelect()
    {
        PlayerStateManager psm = GameInstanceManager.giInstance.GetPlayerStateManager();
        GameObject canvas = Root("Canvas");
        LevelSelectManager lsm = canvas.AddComponent<LevelSelectManager>();
        GameObject carousel = Child(canvas, "Panel");
        Image[] buttons = new Image[5];
        LevelScrollItem[] items = new LevelScrollItem[5];
        for (int i = 0; i < buttons.Length; i++)
        {
            GameObject button = Child(carousel, "Map" + i, new Vector3(700f * i, 0f, 0f));
            buttons[i] = button.AddComponent<Image>();
            items[i] = button.AddComponent<LevelScrollItem>();
            Set(items[i], "mapType", psm.getMapTypeForIndex(i));
            Image diamonds = Add<Image>(button, "Diamonds");
            Add<Text>(diamonds.gameObject, "Amount");
            Set(items[i], "diamondImgContainer", diamonds);
            GameObject stars = Child(button, "Stars");
            Set(stars.AddComponent<StarManager>(), "mStars", new[] { Add<Image>(stars, "Star1"), Add<Image>(stars, "Star2"), Add<Image>(stars, "Star3") });
        }
        Set(lsm, "panel", carousel.transform);
        Set(lsm, "bttn", buttons);
        Set(lsm, "levelVisualItems", items);
        Set(lsm, "center", Child(canvas, "Center").transform);
        Set(lsm, "CycleLevelsDebugButton", Child(canvas, "CycleLevels"));
        Set(lsm, "baner", Add<PurchaseBaner>(canvas, "Baner"));
        Set(lsm, "fadeManager", fade(canvas));

        CanvasRenderer player = panel(canvas, "PanelPlayer");
        GameObject inventory = Child(player.gameObject, "Inventory");
        ((RectTransform)inventory.transform).sizeDelta = new Vector2(500f, 400f);
        inventory.AddComponent<GridLayoutGroup>().spacing = new Vector2(10f, 10f);
        Set(inventory.AddComponent<FixGridSize>(), "otherGrids", new[] { Add<GridLayoutGroup>(player.gameObject, "Bag") });
        Set(lsm, "mPanelPlayer", player);
        Set(lsm, "mPanelShop", panel(canvas, "PanelShop"));
        Set(lsm, "mPanelPrize", panel(canvas, "PanelPrize"));
        CanvasRenderer setup = panel(canvas, "PanelSetup");
        Set(setup.gameObject.AddComponent<SetupManager>(), "lsm", lsm);
        Set(lsm, "mPanelSetup", setup);
        GameObject withdraw = Child(canvas, "WithdrawPanel");
        withdraw.SetActive(false);
        Set(lsm, "withdrawPanel", withdraw);
        Text note = Add<Text>(canvas, "NotEnoughDiamonds");
        note.gameObject.SetActive(false);
        Set(lsm, "notEnoughDiamondsToWithdrawText", note);
        Activate();
    }

    public static void Loading()
    {
        GameObject canvas = Root("Canvas");
        canvas.AddComponent<LevelLoadingManager>().loadingImage = hidden(canvas, "LoadingImage");
        Add<LoadLevelAsyncManager>(canvas, "AsyncLoader").loadingImage = hidden(canvas, "AsyncLoadingImage");
        Activate();
    }

    /// <summary>
    /// The full-screen fade: VHCameraFade on its Image.
    /// </summary>
    static VHCameraFade fade(GameObject canvas)
    {
        GameObject go = Child(canvas, "Fade");
        go.AddComponent<Image>();
        return go.AddComponent<VHCameraFade>();
    }

    static GameObject hidden(GameObject parent, string name)
    {
        GameObject go = Child(parent, name);
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// A panel its button opens; closed at the start.
    /// </summary>
    static CanvasRenderer panel(GameObject parent, string name)
    {
        return hidden(parent, name).AddComponent<CanvasRenderer>();
    }
}
