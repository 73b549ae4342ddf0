/*
 * Walks the menu scenes through the Engine harness: the intro, the presentation, the level-select
 * carousel, settings, withdrawal and the loading screens. After each action it checks which scene
 * is active and what the UI shows. load is shared with MapTests: it registers the host's scenes,
 * loads one, steps two frames and returns the first object of the requested type. drag moves the
 * carousel by setting its panel's anchored position between StartDrag and StopDrag. PlayerPrefs
 * written before a load make the scene start as a returning player. Tests that change
 * DifficultyManager state save it first and write it back at the end.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    static PlayerStateManager psm { get { return GameInstanceManager.giInstance.GetPlayerStateManager(); } }
    static string scene { get { return SceneManager.GetActiveScene().name; } }

    /// <summary>
    /// Loads one of the host's scenes and plays its first two frames (Awake, then Start).
    /// </summary>
    internal static T load<T>(string name) where T : Object
    {
        // Registering on every load lets callers load straight after Engine.Reset without
        // registering scenes themselves.
        Scenes.Register();
        SceneManager.LoadScene(name);
        Engine.Step(Engine.DefaultStep);
        Engine.Step(Engine.DefaultStep);
        // FindObjectOfType returns null when the loaded scene holds no object of type T.
        return Object.FindObjectOfType<T>();
    }

    /// <summary>
    /// Drags the carousel panel onto a map, lets go, and lets it settle.
    /// </summary>
    static void drag(LevelSelectManager lsm, int map)
    {
        lsm.StartDrag();
        // Each map is 700 wide on the carousel, so map 2 puts the panel at x = −1400. One frame
        // passes while the drag is still held, so the manager sees the new position before
        // StopDrag.
        Scenes.Get<RectTransform>(lsm, "panel").anchoredPosition = new Vector2(-700f * map, 0f);
        Engine.Step(Engine.DefaultStep);
        lsm.StopDrag();
        // The one-second run lets the carousel snap to the map and refresh its name, price and
        // buttons.
        Engine.Run(1f);
    }

    static bool shown(Component c, string field)
    {
        // activeSelf reads only the object's own flag and ignores whether its parents are active.
        return Scenes.Get<Component>(c, field).gameObject.activeSelf;
    }

    [Fact]
    public void IntroFadesThenSendsANewPlayerToThePresentationAndAGraduateToLevelSelect()
    {
        Engine.Reset();
        load<IntroSceneManager>("Intro");
        Engine.Run(1f);
        // One second in, the intro is still fading. By three seconds a player without the tut
        // preference has moved on to the presentation.
        Assert.Equal("Intro", scene);
        Engine.Run(2f);
        Assert.Equal("Presentation", scene);

        Engine.Reset();
        // 101 is the value the tutorial writes on exit, and with it the intro goes straight to
        // level select.
        PlayerPrefs.SetInt("tut", 101);
        load<IntroSceneManager>("Intro");
        Engine.Run(3f);
        Assert.Equal("LevelSelect", scene);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void PresentationPlaysOrSkipsTheTutorialAndReloadsAfterSettings()
    {
        Engine.Reset();
        // The Tutorial scene is registered after the button is pressed. The switch happens only
        // during the following Run, when the scene is available.
        load<PresentationManager>("Presentation").OnPlayTutorial();
        // Until the map builders exist, an empty tutorial scene stands for it.
        Engine.RegisterScene("Tutorial", () => { });
        Engine.Run(1f);
        Assert.Equal("Tutorial", scene);
        SaveInvCell cell = new SaveInvCell();
        // Starting the tutorial puts ST_MDE_001 in the hand-detector body slot. GetInventoryCell
        // fills cell through ref and returns true when the slot is found.
        Assert.True(psm.GetInventoryCell(INVENTORY_T.INV_BODY_HANDDET, 0, 0, ref cell));
        Assert.Equal(ITEM_ID.ST_MDE_001, cell.itemType);

        load<PresentationManager>("Presentation").OnSkipTutorial();
        Engine.Run(1f);
        Assert.Equal("LevelSelect", scene);

        PresentationManager pm = load<PresentationManager>("Presentation");
        pm.OnSetupShow();
        Engine.Step(Engine.DefaultStep);
        SetupManager setup = Object.FindObjectOfType<SetupManager>();
        // A name change before closing makes CloseScreenSettings reload the presentation, giving a
        // new PresentationManager. Closing without a change only hides the panel, as the settings
        // test shows.
        setup.OnNameChange();
        setup.CloseScreenSettings();
        Engine.Run(1f);
        Assert.Equal("Presentation", scene);
        Assert.NotSame(pm, Object.FindObjectOfType<PresentationManager>());
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void CarouselShowsTheCentredMapAndAStarSetsItsLevel()
    {
        int[] levels = DifficultyManager.instance.mapLevels;
        // Zeroed levels give the base prices below: 200 to unlock Egypt, and 10 to play map 0 at
        // level 0.
        DifficultyManager.instance.mapLevels = new int[5];
        Engine.Reset();
        LevelSelectManager lsm = load<LevelSelectManager>("LevelSelect");

        drag(lsm, 2);
        Assert.Equal(2, lsm.CurrentButtonNum);
        Assert.Equal(LocalizManager.L_Str("egypt"), Scenes.Get<Text>(lsm, "mapNameText").text);
        Assert.Equal(LocalizManager.L_Str("egyptdesc"), Scenes.Get<Text>(lsm, "mapDescriptorText").text);
        Assert.Equal("200", Scenes.Get<Text>(lsm, "mapPriceText").text);
        Assert.False(Scenes.Get<Button>(lsm, "playButton").interactable);
        Assert.True(shown(lsm, "unlockButton"));

        drag(lsm, 0);
        Assert.Equal("10", Scenes.Get<Text>(lsm, "mapPriceText").text);
        Assert.True(Scenes.Get<Button>(lsm, "playButton").interactable);
        Assert.False(shown(lsm, "unlockButton"));

        // The first star of map 0 sets level 1 (its stars and price follow); a second click clears it.
        LevelScrollItem medieval = Scenes.Get<LevelScrollItem[]>(lsm, "levelVisualItems")[0];
        Image[] stars = Scenes.Get<Image[]>(medieval.GetComponentInChildren<StarManager>(), "mStars");
        // Clicking star 1 sets map 0 to level 1, lights one star and raises the price to 20.
        // Clicking the same star again takes the level back to 0.
        medieval.SetStarLevel(1);
        Assert.Equal(1, DifficultyManager.instance.mapLevels[0]);
        Assert.True(stars[0].enabled && !stars[1].enabled);
        Assert.Equal("20", Scenes.Get<Text>(lsm, "mapPriceText").text);
        medieval.SetStarLevel(1);
        Assert.Equal(0, DifficultyManager.instance.mapLevels[0]);
        Assert.False(stars[0].enabled);
        Assert.Empty(Engine.Errors);
        DifficultyManager.instance.mapLevels = levels;
    }

    [Fact]
    public void UnlockPaysTheDiamondsOrChangesNothing()
    {
        Engine.Reset();
        LevelSelectManager lsm = load<LevelSelectManager>("LevelSelect");
        drag(lsm, 2);
        // The fresh player holds no diamonds, so 199 is one short of Egypt's 200 price and the
        // unlock changes nothing.
        psm.TransferDiamonds(199);
        lsm.OnUnlock();
        Assert.False(psm.MapIsUnlocked(MAP_T.kEGYPT));
        Assert.Equal(199, psm.PlayerDiamonds);

        // 199 + 101 = 300 diamonds. Unlocking costs 200 and leaves 100, and the carousel then
        // shows Play instead of Unlock.
        psm.TransferDiamonds(101);
        lsm.OnUnlock();
        Assert.True(psm.MapIsUnlocked(MAP_T.kEGYPT));
        Assert.Equal(100, psm.PlayerDiamonds);
        Assert.False(shown(lsm, "unlockButton"));
        Assert.True(Scenes.Get<Button>(lsm, "playButton").interactable);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void PlayPaysTheCoinsRemembersTheMapAndLoadsIt()
    {
        int current = DifficultyManager.instance.currentMapIndex;
        // −1 is a value no map has, so the test can see whether OnPlay selected a map.
        DifficultyManager.instance.currentMapIndex = -1;
        // A saved player with 5 coins cannot pay.
        Engine.Reset();
        PlayerPrefs.SetInt("player", 1);
        // The player preference marks a returning player whose saved coins are 5, too few to play
        // Rome.
        PlayerPrefs.SetInt("coins", 5);
        LevelSelectManager lsm = load<LevelSelectManager>("LevelSelect");
        drag(lsm, 1);
        lsm.OnPlay();
        Engine.Run(1f);
        Assert.Equal("LevelSelect", scene);
        Assert.Equal(5, psm.PlayerCoins);
        // The failed play leaves LastMapIndex at 0 and currentMapIndex at −1.
        Assert.Equal(0, psm.LastMapIndex);
        Assert.Equal(-1, DifficultyManager.instance.currentMapIndex);

        Engine.Reset();
        lsm = load<LevelSelectManager>("LevelSelect");
        // Until the map builders exist, an empty scene stands for Rome.
        Engine.RegisterScene("Rome", () => { });
        drag(lsm, 1);
        int cost = DifficultyManager.instance.GetMapPlayCost(MAP_T.kROME, 1);
        lsm.OnPlay();
        // A new player has 100 coins. OnPlay charges the cost and records the map at once, but the
        // scene changes only during the following run.
        Assert.Equal(100 - cost, psm.PlayerCoins);
        Assert.Equal("rome", psm.LastMapDisc);
        Assert.Equal(1, psm.LastMapIndex);
        Assert.Equal(1, DifficultyManager.instance.currentMapIndex);
        Assert.Equal("LevelSelect", scene);
        Engine.Run(1f);
        Assert.Equal("Rome", scene);
        Assert.Empty(Engine.Errors);
        DifficultyManager.instance.currentMapIndex = current;
    }

    [Fact]
    public void SettingsRenameSwitchLanguageSetVolumesAndReloadOnClose()
    {
        Engine.Reset();
        LevelSelectManager lsm = load<LevelSelectManager>("LevelSelect");
        // Closing without a change only hides the panel.
        lsm.OnSetupShow();
        Engine.Step(Engine.DefaultStep);
        SetupManager setup = Object.FindObjectOfType<SetupManager>();
        setup.CloseScreenSettings();
        Engine.Run(1f);
        Assert.False(shown(lsm, "mPanelSetup"));
        Assert.Same(lsm, Object.FindObjectOfType<LevelSelectManager>());

        lsm.OnSetupShow();
        setup.OnStartEditName();
        Scenes.Get<InputField>(setup, "nameField").text = "Ann";
        // The name is typed into the field, applied with OnNameChange, and saved when editing
        // ends, both in the player state and in the name preference.
        setup.OnNameChange();
        setup.OnEndEditName();
        Assert.Equal("Ann", psm.PlayerName);
        Assert.Equal("Ann", PlayerPrefs.GetString("name"));

        setup.OnChangeLang("de");
        // Switching to German relabels the settings title at once.
        Assert.Equal("DIE EINSTELLUNGEN", Scenes.Get<Text>(setup, "settingText").text);

        Scenes.Get<Slider>(setup, "musicSlider").value = 0.25f;
        setup.OnMusicChange();
        Scenes.Get<Slider>(setup, "soundFxSlider").value = 0.5f;
        setup.OnSoundFxChange();
        Assert.Equal(0.25f, PlayerPrefs.GetFloat("musicVolume"));
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("soundFxVolume"));

        // The reloaded level select shows the new name in German.
        setup.CloseScreenSettings();
        Engine.Run(1f);
        LevelSelectManager reloaded = Object.FindObjectOfType<LevelSelectManager>();
        Assert.NotSame(lsm, reloaded);
        Assert.Equal("Ann", Scenes.Get<Text>(reloaded, "mPlayerNameText").text);
        Assert.Equal(LocalizManager.L_Str("medieval"), Scenes.Get<Text>(reloaded, "mapNameText").text);
        Assert.Equal("Mittelalterliches Europa", LocalizManager.L_Str("medieval"));
        LocalizManager.SwitchLang("en");

        // On a map the player's effects play at the new volume.
        PlayerOnLevelManager player = load<PlayerOnLevelManager>("Medieval");
        // The player's effects source follows the sound-effects setting of 0.5, not the music
        // setting of 0.25.
        Assert.Equal(0.5f, Scenes.Get<AudioSource>(player, "audioPlayer").volume);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void WithdrawNeedsThreeThousandDiamondsAndASignIn()
    {
        Engine.Reset();
        LevelSelectManager lsm = load<LevelSelectManager>("LevelSelect");
        GameObject withdraw = Scenes.Get<GameObject>(lsm, "withdrawPanel");
        lsm.WithdrawMoney();
        // With no diamonds, asking to withdraw shows the not-enough text and leaves the withdraw
        // panel closed.
        Assert.True(shown(lsm, "notEnoughDiamondsToWithdrawText"));
        Assert.False(withdraw.activeSelf);

        psm.TransferDiamonds(3000);
        lsm.WithdrawMoney();
        // Having 3000 diamonds is not enough alone: the panel opens only once Social reports a
        // sign-in.
        Assert.False(withdraw.activeSelf);

        Social.SetSignedIn(true);
        lsm.WithdrawMoney();
        Assert.True(withdraw.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void PanelsOpenAndCloseAndTheDebugUserCyclesMapLevels()
    {
        int[] levels = DifficultyManager.instance.mapLevels;
        DifficultyManager.instance.mapLevels = new int[5];
        Engine.Reset();
        LevelSelectManager lsm = load<LevelSelectManager>("LevelSelect");
        // The debug button is hidden for an ordinary new player and shows only for the saved
        // player named in the second half of this test.
        Assert.False(Scenes.Get<GameObject>(lsm, "CycleLevelsDebugButton").activeSelf);
        var panels = new List<(System.Action show, System.Action hide, string field)>
        {
            (lsm.OnCharacterShow, lsm.OnCharacterHide, "mPanelPlayer"),
            (lsm.OnShopShow, lsm.OnShopHide, "mPanelShop"),
            (lsm.OnLiderboardShow, lsm.OnLiderboardHide, "mPanelPrize"),
            (lsm.OnSetupShow, () => lsm.OnSetupHide(false), "mPanelSetup"),
        };
        foreach (var p in panels)
        {
            p.show();
            Assert.True(shown(lsm, p.field));
            p.hide();
            Assert.False(shown(lsm, p.field));
        }

        // The character panel's grid gets square cells that fit 5x4 in 500x400 less spacing 10, and so does the bag.
        lsm.OnCharacterShow();
        // The step after showing the character panel lets FixGridSize size its grid and the other
        // grids it lists.
        Engine.Step(Engine.DefaultStep);
        FixGridSize grid = Object.FindObjectOfType<FixGridSize>();
        Assert.Equal(new Vector2(90f, 90f), grid.GetComponent<GridLayoutGroup>().cellSize);
        Assert.Equal(new Vector2(90f, 90f), Scenes.Get<GridLayoutGroup[]>(grid, "otherGrids")[0].cellSize);

        Engine.Reset();
        PlayerPrefs.SetInt("player", 1);
        PlayerPrefs.SetString("name", "DebugUser42");
        lsm = load<LevelSelectManager>("LevelSelect");
        Assert.True(Scenes.Get<GameObject>(lsm, "CycleLevelsDebugButton").activeSelf);
        StarManager amberStars = Scenes.Get<LevelScrollItem[]>(lsm, "levelVisualItems")[4].GetComponentInChildren<StarManager>();
        // Each call raises every map's level by one, and the level after 3 wraps to 0. Map 4's
        // star row lights as many stars as the level.
        foreach (int level in new[] { 1, 2, 3, 0 })
        {
            lsm.DebugCycleMapLevels();
            Assert.Equal(new[] { level, level, level, level, level }, DifficultyManager.instance.mapLevels);
            Assert.Equal(level, System.Array.FindAll(Scenes.Get<Image[]>(amberStars, "mStars"), s => s.enabled).Length);
        }
        Assert.Empty(Engine.Errors);
        DifficultyManager.instance.mapLevels = levels;
    }

    [Fact]
    public void LoadingScreensLoadTheLastMapWithTheBarAndANamedScene()
    {
        Engine.Reset();
        Scenes.Register();
        // Until the map builders exist, an empty scene stands for Egypt.
        Engine.RegisterScene("Egypt", () => { });
        // Index 2 is Egypt, the map the carousel shows at position 2. The loading scene therefore
        // ends in Egypt.
        psm.LastMapIndex = 2;
        SceneManager.LoadScene("Loading");
        Engine.Step(Engine.DefaultStep);
        LevelLoadingManager loading = Object.FindObjectOfType<LevelLoadingManager>();
        // The loading image is up after the first frame. The bar reading taken after the second
        // frame is the baseline that the half-second run must exceed.
        Assert.True(loading.loadingImage.activeSelf);
        Engine.Step(Engine.DefaultStep);
        float first = loading.loadingBar.value;
        Engine.Run(0.5f);
        Assert.True(loading.loadingBar.value > first);
        Assert.Equal("Egypt", scene);

        // The async loader's own scene loads the named scene.
        LoadLevelAsyncManager async = load<LoadLevelAsyncManager>("AsyncLoading");
        // LoadAsync shows the loader's image at once and finishes in LevelSelect within half a
        // second.
        async.LoadAsync("LevelSelect", "hint");
        Assert.True(async.loadingImage.activeSelf);
        Engine.Run(0.5f);
        Assert.True(async.loadingBar.value > 0f);
        Assert.Equal("LevelSelect", scene);
        Assert.Empty(Engine.Errors);
    }
}
