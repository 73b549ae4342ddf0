/*
 * Drives the game's map scenes frame by frame through the Engine harness and checks the tutorial's
 * waves, where finds are placed, the detector's feedback, what digging pays, the chest's key rule
 * and the in-level screen. The helpers build on each other. map resets the engine, seeds Random,
 * picks a map type and level, then loads a scene with no monsters. buried and alone pick
 * BonusItems out of the ground's children. stand and walk move the player and advance frames so
 * the detector and input can react. diamonds, heard and wave read private fields by name. Tests
 * that overwrite DifficultyManager.instance's mapLevels or currentMapIndex save them first and
 * write them back at the end.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MapTests
{
    /// <summary>
    /// Each of these properties looks its object up again on every read, so it follows scene loads
    /// and engine resets instead of keeping a reference into an earlier scene; FindObjectOfType
    /// gives null when no such object is loaded.
    /// </summary>
    static PlayerStateManager psm { get { return GameInstanceManager.giInstance.GetPlayerStateManager(); } }
    static string scene { get { return SceneManager.GetActiveScene().name; } }
    static PlayerUIControlPanelMng keys { get { return Object.FindObjectOfType<PlayerUIControlPanelMng>(); } }
    static PlayerOnLevelManager player { get { return Object.FindObjectOfType<PlayerOnLevelManager>(); } }

    /// <summary>
    /// The host's map of that type at that level (made the current map), with no monsters.
    /// </summary>
    static GroundManager map(MAP_T type, int level)
    {
        // The reset comes first so the seed set next starts a fresh Random sequence.
        Engine.Reset();
        // A fixed seed makes the map scatter its finds the same way on every run. The counts and
        // the isolated finds that the tests look for depend on that layout.
        Random.InitState(5);
        DifficultyManager.instance.currentMapIndex = psm.getMapIndexForType(type);
        // The level is written at the index chosen on the line above, so mapLevels must already
        // have an entry there; callers in this file replace it with new int[5] first.
        DifficultyManager.instance.mapLevels[DifficultyManager.instance.currentMapIndex] = level;
        Scenes.Register();
        // The QuietMap builder passes an empty enemy list to Scenes.Map, which is what leaves the
        // loaded map without monsters.
        Engine.RegisterScene("QuietMap", () => Scenes.Map(type, new ENEMY_T[0]));
        // load steps two frames and returns at once. Callers read the finds straight afterwards,
        // so they expect the ground to have placed them during those frames.
        return MenuTests.load<GroundManager>("QuietMap");
    }

    /// <summary>
    /// Every BonusItem under /LevelBorder, the chest's included.
    /// </summary>
    static List<BonusItem> buried(GroundManager ground)
    {
        List<BonusItem> all = new List<BonusItem>();
        for (int i = 0; i < ground.transform.childCount; i++)
        {
            // This takes at most one BonusItem per direct child, the first one
            // GetComponentInChildren finds. By default that call skips inactive objects, so a
            // child whose item is disabled adds nothing.
            BonusItem b = ground.transform.GetChild(i).GetComponentInChildren<BonusItem>();
            if (b != null)
            {
                all.Add(b);
            }
        }
        return all;
    }

    /// <summary>
    /// A find of that kind, well inside the border, that no other find lies within the detector's reach of.
    /// </summary>
    static BonusItem alone(GroundManager ground, System.Predicate<BonusItem> kind)
    {
        List<BonusItem> all = buried(ground);
        // The find must match kind, lie within 20 of the origin on both x and z, and be more than
        // 3 from every other buried item. For example, a find at (5,0,5) with a mine at (7,0,5) is
        // only 2 away and is rejected. When nothing qualifies, Find returns null.
        return all.Find(b => kind(b) && Mathf.Abs(b.transform.position.x) < 20f && Mathf.Abs(b.transform.position.z) < 20f
            && all.TrueForAll(o => o == b || Vector3.Distance(o.transform.position, b.transform.position) > 3f));
    }

    /// <summary>
    /// Places the player at the point and lets the detector hear it.
    /// </summary>
    static void stand(Vector3 at)
    {
        // The position is set directly, bypassing input. The 0.1-second run then gives the
        // detector frames to pick up whatever lies in reach of the new spot.
        player.transform.position = at;
        Engine.Run(0.1f);
    }

    /// <summary>
    /// These three read private fields by their string names through Scenes.Get, so renaming those
    /// fields in the game classes affects them.
    /// </summary>
    static int diamonds { get { return Scenes.Get<int>(player, "tempDiamonds"); } }

    static UndergroundItem heard { get { return Scenes.Get<UndergroundItem>(player, "mUnGrItem"); } }

    static int wave(TutGroundManager ground) { return Scenes.Get<int>(ground, "waveIndex"); }

    /// <summary>
    /// Pushes the thumb toward the target each frame (released within reach) until done.
    /// </summary>
    static void walk(System.Func<Vector3> target, float reach, System.Func<bool> done)
    {
        // The 3000-step cap ends the loop even if done never turns true; callers then assert on
        // the state they wanted. The target is re-read every frame, so a moving target such as a
        // monster is followed.
        for (int i = 0; i < 3000 && !done(); i++)
        {
            Vector3 d = target() - player.transform.position;
            // With reach 0, any nonzero distance keeps the thumb pushed until done is true. With
            // reach 1.2 and a target 1.0 away, dir is zero and the player stands still that frame.
            Vector3 dir = d.magnitude > reach ? d.normalized : Vector3.zero;
            // Horizontal drives the player along x and Vertical along z, so the flat direction's x
            // and z go to those two axes.
            Input.SetAxis("Horizontal", dir.x);
            Input.SetAxis("Vertical", dir.z);
            Engine.Step(Engine.DefaultStep);
        }
        // Releasing both axes keeps later Engine.Run calls from carrying the player on.
        Input.SetAxis("Horizontal", 0f);
        Input.SetAxis("Vertical", 0f);
    }

    /// <summary>
    /// The tutorial up to its fight: walk onto the marker, dig the find there as soon as the
    /// dig button allows.
    /// </summary>
    static TutGroundManager tutorialToTheFight()
    {
        Engine.Reset();
        // The tutorial flag is set on the player state before the tutorial scene loads.
        psm.OnTutorialAir(true);
        TutGroundManager ground = MenuTests.load<TutGroundManager>(Predefine.mSceneNameForKey["kTut"]);
        Engine.Run(0.5f);
        // The walk stops once the wave reaches 2 or more. The next assert demands exactly 2, so
        // arriving at the marker must not skip a wave.
        walk(() => Scenes.TutorialMarkerPos, 0f, () => wave(ground) >= 2);
        Assert.Equal(2, wave(ground));
        Button dig = Scenes.Get<Button>(keys, "mButtonPickUp");
        // Within 0.05 of the marker the thumb is released. The walk ends on the first frame the
        // dig button is interactable, so the press below comes as soon as digging is allowed.
        walk(() => Scenes.TutorialMarkerPos, 0.05f, () => dig.interactable);
        keys.OnPickUp();
        Engine.Run(0.5f);
        // Digging the marked find moves the tutorial from wave 2 to wave 3, which releases the
        // monster that the fight tests look up.
        Assert.Equal(3, wave(ground));
        return ground;
    }

    [Fact]
    public void TutorialLeadsThroughDigFightAndHealToLevelSelect()
    {
        TutGroundManager ground = tutorialToTheFight();
        EnemyMovement monster = Object.FindObjectOfType<EnemyMovement>();
        // Toggling mode swaps the detector for the weapon, as the screen test checks. StartAttack
        // is held down for the whole approach.
        keys.OnToggleMode();
        keys.StartAttack();
        // The walk halts 1.2 from the monster and ends on either death, so the assert below tells
        // a won fight from a lost one.
        walk(() => monster.transform.position, 1.2f, () => monster.IsDead() || player.IsDead());
        keys.StopAttack();
        Assert.True(monster.IsDead());
        Engine.Run(0.5f);
        // Killing the monster takes the tutorial to wave 5, and the use button (the heal) takes it
        // to 6.
        Assert.Equal(5, wave(ground));

        keys.OnUse();
        Engine.Run(0.5f);
        Assert.Equal(6, wave(ground));

        // Out through the north border: the summary shows, and exit ends the tutorial for good.
        PlayerUIOutPanelMng outPanel = Object.FindObjectOfType<PlayerUIOutPanelMng>();
        GameObject summary = Scenes.Get<CanvasRenderer>(outPanel, "mPanelLevelOut").gameObject;
        // The walk heads for (0,0,40), which lies past the north border, until the exit summary
        // turns active.
        walk(() => new Vector3(0f, 0f, 40f), 0f, () => summary.activeSelf);
        Assert.True(summary.activeSelf);
        // The tut preference stays 0 through the whole tutorial. Only OnExitOut writes 101, the
        // same value that makes the intro skip to level select.
        Assert.Equal(0, PlayerPrefs.GetInt("tut", 0));
        outPanel.OnExitOut();
        Engine.Run(3f);
        Assert.Equal(101, PlayerPrefs.GetInt("tut"));
        Assert.Equal("LevelSelect", scene);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void DyingInTheTutorialFightRestartsTheTutorial()
    {
        TutGroundManager ground = tutorialToTheFight();
        // No attack: the tomb robber wins.
        for (int i = 0; i < 5000 && !player.IsDead(); i++)
        {
            Engine.Step(Engine.DefaultStep);
        }
        Assert.True(player.IsDead());
        // The death leaves the tutorial at wave 4, one short of the 5 that a kill gives.
        Assert.Equal(4, wave(ground));
        Engine.Run(4f);
        Assert.Equal("Tutorial", scene);
        TutGroundManager again = Object.FindObjectOfType<TutGroundManager>();
        // After the 4-second run a new TutGroundManager is present, so the tutorial was loaded
        // again rather than kept. The preference still reads 0, meaning not finished.
        Assert.NotSame(ground, again);
        Assert.Equal(0, PlayerPrefs.GetInt("tut", 0));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void MapsScatterTheirFindsByLevelAChestAtLevelThreeAndAmberItsMines()
    {
        int[] levels = DifficultyManager.instance.mapLevels;
        int current = DifficultyManager.instance.currentMapIndex;
        // Replacing the array zeroes all five levels, so only the level that map sets has any
        // effect.
        DifficultyManager.instance.mapLevels = new int[5];
        // Finds, the chest and the mines all lie inside the zone the player's blows count in.
        System.Predicate<BonusItem> inZone = b => Mathf.Abs(b.transform.position.x) <= Scenes.ZoneHalf && Mathf.Abs(b.transform.position.z) <= Scenes.ZoneHalf;
        GroundManager ground = map(MAP_T.kMEDIEVAL, 3);
        List<BonusItem> all = buried(ground);
        Assert.True(all.TrueForAll(inZone));
        // At Medieval level 3 there are 40 ordinary finds plus one chest, found by its clone name.
        // TotalBonus counts both, giving 41.
        Assert.Equal(40, all.FindAll(b => b.bi != BONUS_ID.B_TREASURE_CHEST).Count);
        Assert.Equal(BONUS_ID.B_TREASURE_CHEST, ground.transform.Find("Chest(Clone)").GetComponentInChildren<BonusItem>().bi);
        Assert.Equal(41, ground.TotalBonus());

        // Amber at level 0: ten finds (and the chest if chance gives one), and a mine per cell of its 7x7 grid.
        ground = map(MAP_T.kAMBER, 0);
        all = buried(ground);
        List<BonusItem> mines = all.FindAll(b => b.bi == BONUS_ID.B_MINE1);
        // 49 mines, one per cell of the 7×7 grid, are counted apart from the 10 ordinary finds.
        Assert.Equal(49, mines.Count);
        Assert.True(all.TrueForAll(inZone));
        Assert.Equal(10, all.FindAll(b => b.bi != BONUS_ID.B_MINE1 && b.bi != BONUS_ID.B_TREASURE_CHEST).Count);
        // TotalBonus leaves out the mines but counts the chest when chance placed one. So 10 finds
        // without a chest expect 10, and with a chest 11.
        Assert.Equal(all.Count - 49, ground.TotalBonus());

        // The mine is more than 3 from every other item, so standing on it can only pick up that
        // mine.
        BonusItem mine = alone(ground, b => b.bi == BONUS_ID.B_MINE1);
        stand(mine.transform.position);
        Assert.Same(mine, heard);
        keys.OnPickUp();
        Assert.True(mine.isUp);
        Assert.Equal(0, diamonds);
        // Digging the mine raises it but pays nothing and adds nothing to the picked-up count.
        Assert.Equal(0, ground.PickupBonus());
        // An amber find beside the mines still pays its cost and counts.
        all = buried(ground);
        // Trash is skipped, and only 1.6 clearance is asked for here, since finds lie among the
        // mines. The list is rebuilt first because the dug mine's child may no longer report a
        // BonusItem.
        BonusItem find = all.Find(b => b.bi != BONUS_ID.B_MINE1 && b.bi != BONUS_ID.B_TREASURE_CHEST && b.bi != BONUS_ID.B_TRASH
            && all.TrueForAll(o => o == b || Vector3.Distance(o.transform.position, b.transform.position) > 1.6f));
        stand(find.transform.position);
        Assert.Same(find, heard);
        keys.OnPickUp();
        Assert.Equal(FabricBonus.bonusInfoFromKey[find.bi].bCost, diamonds);
        // The count of 1 shows that the earlier mine dig did not count.
        Assert.Equal(1, ground.PickupBonus());
        Assert.Empty(Engine.Errors);
        DifficultyManager.instance.mapLevels = levels;
        DifficultyManager.instance.currentMapIndex = current;
    }

    [Fact]
    public void TheDetectorLeadsToAFindAndDiggingPaysCountsAndShowsIt()
    {
        int[] levels = DifficultyManager.instance.mapLevels;
        int current = DifficultyManager.instance.currentMapIndex;
        DifficultyManager.instance.mapLevels = new int[5];
        GroundManager ground = map(MAP_T.kMEDIEVAL, 0);
        // Luck is confirmed to be zero, because the payouts below are compared with the plain
        // bCost.
        Assert.Equal(0f, psm.actorPlayerState.GetLucky());
        // Since no other find lies within 3, any other find is at least 1.8 from the spot 1.2
        // beside this one. That makes heard expected to be this find.
        BonusItem find = alone(ground, b => b.bi != BONUS_ID.B_TREASURE_CHEST);
        PlayerUICentrPanelMng centre = Object.FindObjectOfType<PlayerUICentrPanelMng>();
        GameObject bar = Scenes.Get<CanvasRenderer>(centre, "mPanelSearch").gameObject;
        Button dig = Scenes.Get<Button>(keys, "mButtonPickUp");

        // The detector (3 units across) hears it 1.2 away: the bar shows 1 - 2 * 1.2 / 3, digging is not allowed yet.
        stand(find.transform.position + new Vector3(1.2f, 0f, 0f));
        Assert.Same(find, heard);
        Assert.True(bar.activeSelf);
        // The fill is 1 − 2 × 1.2 / 3 = 0.2, checked to three decimal places.
        Assert.Equal(0.2f, Scenes.Get<Image>(centre, "mSearchBarImage").fillAmount, 3);
        Assert.False(dig.interactable);
        stand(find.transform.position + new Vector3(0.6f, 0f, 0f));
        // At 0.6 away the fill is 1 − 2 × 0.6 / 3 = 0.6, and the dig button now enables. So the
        // cut-off lies between the two distances tried.
        Assert.Equal(0.6f, Scenes.Get<Image>(centre, "mSearchBarImage").fillAmount, 3);
        Assert.True(dig.interactable);

        keys.OnPickUp();
        BonusModel model = FabricBonus.bonusInfoFromKey[find.bi];
        Assert.True(find.isUp);
        Assert.Equal(model.bCost, diamonds);
        PlayerUILeftPanelMng left = Object.FindObjectOfType<PlayerUILeftPanelMng>();
        // The treasure counter reads picked-up over TotalBonus, and the coins text shows the same
        // amount that was added to tempDiamonds.
        Assert.Equal("1/" + ground.TotalBonus(), Scenes.Get<Text>(left, "mPlayerTreasureText").text);
        Assert.Equal(model.bCost.ToString(), Scenes.Get<Text>(left, "mPlayerCoinsText").text);
        Assert.Equal(LocalizManager.L_Str(model.bNameKey), Object.FindObjectOfType<PickupBaner>().nameLabel.text);

        // The dug find is no longer heard.
        stand(find.transform.position);
        // Standing on the dug find hears nothing: the find no longer answers the detector, and no
        // other find lies within 3.
        Assert.Null(heard);
        Assert.False(bar.activeSelf);
        Assert.False(dig.interactable);
        Assert.Empty(Engine.Errors);
        DifficultyManager.instance.mapLevels = levels;
        DifficultyManager.instance.currentMapIndex = current;
    }

    [Fact]
    public void ADugUpChestOpensOnlyWithAKeyAndPaysTheChestBonus()
    {
        int[] levels = DifficultyManager.instance.mapLevels;
        int current = DifficultyManager.instance.currentMapIndex;
        DifficultyManager.instance.mapLevels = new int[5];
        // Level 3 is used because the first map test shows a Medieval map at that level holds a
        // chest named Chest(Clone).
        GroundManager ground = map(MAP_T.kMEDIEVAL, 3);
        BonusItem chest = ground.transform.Find("Chest(Clone)").GetComponentInChildren<BonusItem>();
        stand(chest.transform.position);
        Assert.Same(chest, heard);
        keys.OnPickUp();
        Assert.True(chest.isUp);
        Assert.Equal(0, diamonds);

        // Without a key it stays shut.
        Engine.Run(0.5f);
        Assert.Equal(0, diamonds);

        // Buying the key writes it into the bag preference. The next frames open the chest, pay
        // GetTreasureChestBonus and remove the key from the bag.
        psm.OnPurchaseItem(ITEM_ID.S_TREASURE_KEY);
        Assert.Contains("S_TREASURE_KEY", PlayerPrefs.GetString("bag"));
        Engine.Run(0.5f);
        Assert.Equal(DifficultyManager.instance.GetTreasureChestBonus(), diamonds);
        Assert.DoesNotContain("S_TREASURE_KEY", PlayerPrefs.GetString("bag"));
        Assert.Equal(1, ground.PickupBonus());
        Assert.Empty(Engine.Errors);
        DifficultyManager.instance.mapLevels = levels;
        DifficultyManager.instance.currentMapIndex = current;
    }

    [Fact]
    public void ScreenPartsPanelsHandsDamagePopupAndPurchaseBanner()
    {
        Engine.Reset();
        MenuTests.load<PlayerOnLevelManager>(Predefine.mSceneNameForKey["kMEDIEVAL"]);
        Transform canvas = Object.FindObjectOfType<LevelCanvasManager>().transform;
        // These five parts of the level canvas must be active right after load, while the
        // character panel and the input blocker must be hidden.
        foreach (string name in new[] { "PanelLeft", "PanelCentr", "PanelRigth", "PanelInputUI", "PanelLevelOut" })
        {
            Assert.True(canvas.Find(name).gameObject.activeSelf, name);
        }
        Assert.False(canvas.Find("PanelChar").gameObject.activeSelf);
        Assert.False(canvas.Find("PanelBlockUserUI").gameObject.activeSelf);

        // The detector is in hand while searching, the weapon in battle.
        CharacterHandsEqipment hands = player.GetComponentInChildren<CharacterHandsEqipment>();
        GameObject detector = Scenes.Get<GameObject>(hands, "mDetectorMesh");
        GameObject weapon = Scenes.Get<GameObject>(hands, "mWeaponMesh");
        Assert.True(detector.activeSelf && !weapon.activeSelf);
        keys.OnToggleMode();
        Assert.True(!detector.activeSelf && weapon.activeSelf);
        keys.OnToggleMode();
        Assert.True(detector.activeSelf && !weapon.activeSelf);

        // A blow of 0.126 shows "13" on a popup that follows the camera.
        player.OnDamage(new List<AttackData> { new AttackData(ATTACK_T.ATT_PHIS, 0.126f, 1f, 1f) }, new Vector3(0f, 0f, 3f));
        DemageValueManager popup = Object.FindObjectOfType<DemageValueManager>();
        Assert.Equal("CameraArm", popup.transform.parent.name);
        Assert.Equal("13", Scenes.Get<TextMesh>(popup, "valueText").text);

        MenuTests.load<LevelSelectManager>(Predefine.mSceneNameForKey["kLEVELSELECT"]);
        // The purchase is made with the level select loaded, and the purchase banner there shows
        // the item's localized name.
        psm.OnPurchaseItem(ITEM_ID.S_WEA_001);
        Assert.Equal(LocalizManager.L_Str(FabricItems.itemInfoFromKey[ITEM_ID.S_WEA_001].iNameKey),
            Object.FindObjectOfType<PurchaseBaner>().nameLabel.text);
        Assert.Empty(Engine.Errors);
    }
}
