/*
 * Plays whole maps frame by frame to check combat, environment damage, healing, death and map
 * completion. Each test resets the engine and loads a map through map(), which builds the scene
 * with only the chosen monsters. It then drives the game through the control panel (keys), the
 * input axes and Engine.Step and Engine.Run. Private fields are read and written through
 * Scenes.Get and Scenes.Set. The tests that change the DifficultyManager singleton or
 * ChestDebugToggle save the old values first and put them back at the end, and every test asserts
 * that no error was logged.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class FightTests
{
    static PlayerStateManager psm { get { return GameInstanceManager.giInstance.GetPlayerStateManager(); } }
    static DifficultyManager dm { get { return DifficultyManager.instance; } }
    static string scene { get { return SceneManager.GetActiveScene().name; } }
    /// <summary>
    /// These are looked up on every use rather than cached, so after a reset or a new map they give
    /// the current scene's objects.
    /// </summary>
    static PlayerUIControlPanelMng keys { get { return Object.FindObjectOfType<PlayerUIControlPanelMng>(); } }

    /// <summary>
    /// Loads the map with only the given monsters (none: nobody spawns) and plays its first two
    /// frames; the spawner brings the first monster on the second.
    /// </summary>
    static PlayerOnLevelManager map(MAP_T type, params ENEMY_T[] monsters)
    {
        // Scenes.Register runs first, and this map's scene name is then registered to a builder
        // given only the chosen monsters.
        Scenes.Register();
        string name = Predefine.mSceneNameForKey[type.ToString()];
        Engine.RegisterScene(name, () => Scenes.Map(type, monsters));
        SceneManager.LoadScene(name);
        Engine.Step(Engine.DefaultStep);
        Engine.Step(Engine.DefaultStep);
        return Object.FindObjectOfType<PlayerOnLevelManager>();
    }

    /// <summary>
    /// The first monster, moved to the point before its Start (so it is its post); no more come.
    /// </summary>
    static EnemyMovement monster(Vector3 at)
    {
        SpawnLevelManager spawner = Object.FindObjectOfType<SpawnLevelManager>();
        // With mSpawnOn off no further monster appears; mAlive[0] is the one spawned on the second
        // frame, and indexing it throws if nothing spawned.
        Scenes.Set(spawner, "mSpawnOn", false);
        EnemyMovement enemy = Scenes.Get<List<EnemyMovement>>(spawner, "mAlive")[0];
        enemy.transform.position = at;
        return enemy;
    }

    static float health()
    {
        // Only the value written into the first ref is returned; the same holds for the energy and
        // enemy helpers below.
        float v = 0f, m = 0f;
        psm.actorPlayerState.GetActroHealth(ref v, ref m);
        return v;
    }

    static float energy()
    {
        float v = 0f, m = 0f;
        psm.actorPlayerState.GetActroEnergy(ref v, ref m);
        return v;
    }

    static float enemyHealth(EnemyMovement enemy)
    {
        float v = 0f, m = 0f;
        enemy.GetEnemyHealth(ref v, ref m);
        return v;
    }

    static List<AttackData> blow(ATTACK_T type, float power)
    {
        // Wraps one attack in the list form that OnDamage takes.
        return new List<AttackData> { new AttackData(type, power, 0f, 0f) };
    }

    /// <summary>
    /// Runs frames until the condition holds or the seconds are up.
    /// </summary>
    static void runUntil(System.Func<bool> done, float seconds)
    {
        // done() is checked before each frame, so a condition already true runs no frame;
        // otherwise at most seconds / DefaultStep frames run. For example, with a step of 0.05,
        // runUntil(f, 5f) runs up to 100 frames.
        for (int i = 0; i < seconds / Engine.DefaultStep && !done(); i++)
        {
            Engine.Step(Engine.DefaultStep);
        }
    }

    /// <summary>
    /// The finds still buried (the chest apart).
    /// </summary>
    static List<BonusItem> buried()
    {
        List<BonusItem> finds = new List<BonusItem>();
        // Finds are children of LevelBorder; a child without a BonusItem is skipped, and so is a
        // find already raised (isUp).
        Transform border = GameObject.Find("LevelBorder").transform;
        for (int i = 0; i < border.childCount; i++)
        {
            BonusItem b = border.GetChild(i).GetComponent<BonusItem>();
            if (b != null && !b.isUp)
            {
                finds.Add(b);
            }
        }
        return finds;
    }

    /// <summary>
    /// Stands the player on the buried find nearest the origin (trash, worth nothing, last), lets
    /// the detector hear it and digs.
    /// </summary>
    static void dig(PlayerOnLevelManager player)
    {
        List<BonusItem> finds = buried();
        // The key is the distance from the origin plus 100 for a find with no cost, so worthless
        // finds sort after paying ones. For example, a paying find at 30 units keys 30, while a
        // free one at 5 units keys 105. finds[0] throws once nothing is left buried.
        System.Func<BonusItem, float> key = b => b.transform.position.magnitude + (FabricBonus.bonusInfoFromKey[b.bi].bCost > 0 ? 0f : 100f);
        finds.Sort((a, b) => key(a).CompareTo(key(b)));
        // The player stands on the find's x and z at height 0, and the 0.1 s run gives the
        // detector time to hear it before OnPickUp digs.
        player.transform.position = new Vector3(finds[0].transform.position.x, 0f, finds[0].transform.position.z);
        Engine.Run(0.1f);
        keys.OnPickUp();
    }

    [Fact]
    public void BattleModeTargetsTheMonsterAndTheWearingKnifeKillsItForTheKey()
    {
        int[] levels = dm.mapLevels;
        int current = dm.currentMapIndex;
        bool canDrop = dm.monsterCanDropLoot, toggle = ChestDebugToggle.toggleValue;
        dm.mapLevels = new int[5];
        // A fresh five-entry level array at index 0 starts this map at level 0.
        dm.currentMapIndex = 0;
        Engine.Reset();
        PlayerOnLevelManager player = map(MAP_T.kMEDIEVAL, ENEMY_T.WRAITH);
        // At 1.5 units the wraith is close enough for StartAttack to hit it at once.
        EnemyMovement wraith = monster(new Vector3(0f, 0f, 1.5f));
        ChestDebugToggle.toggleValue = true;
        dm.monsterCanDropLoot = true;

        // OnToggleMode switches to battle mode; 0.1 s later the wraith is the target and its
        // AimTarget marker shows.
        keys.OnToggleMode();
        Engine.Run(0.1f);
        Assert.Same(wraith, Scenes.Get<EnemyMovement>(player, "mEnemyTarget"));
        Assert.True(Scenes.Get<GameObject>(wraith.GetComponentInChildren<AimTarget>(), "mMarker").activeSelf);

        // Each swing takes the knife's power less the wraith's weapon defence and one tick of the knife's life.
        SaveInvCell knife = new SaveInvCell();
        // The knife in hand-weapon slot 0,0 gives the starting life that each swing counts down
        // from.
        psm.GetInventoryCell(INVENTORY_T.INV_BODY_HANDWEAP, 0, 0, ref knife);
        float power = FabricItems.itemInfoFromKey[ITEM_ID.S_WEA_001].iAttSkills[0].aPower;
        Dictionary<EXTSKILL_T, ExtSkillData> ext = null;
        Dictionary<ATTACK_T, AttackData> att = null;
        Dictionary<DEFEND_T, DefendData> def = null;
        FabricEnemy.enemyDic[ENEMY_T.WRAITH].GetAllStat(ref ext, ref att, ref def);
        // Defence is capped at 1, so a defence of 1 or more makes the hit 0. For example, power
        // 0.1 against defence 0.25 takes 0.075.
        float hit = power * (1f - Mathf.Min(1f, def[DEFEND_T.DEF_WEAPON].dVal));
        float full = enemyHealth(wraith);
        SaveInvCell cell = new SaveInvCell();
        keys.StartAttack();
        psm.GetInventoryCell(INVENTORY_T.INV_BODY_HANDWEAP, 0, 0, ref cell);
        // The first swing lands inside StartAttack itself, with no frame run; health is compared
        // to 5 decimal places.
        Assert.Equal(full - hit, enemyHealth(wraith), 5);
        Assert.Equal(knife.itemLife - 1, cell.itemLife);
        // One reload plus 0.1 s lets exactly one more swing land.
        Engine.Run(psm.actorPlayerState.GetAttackReload() + 0.1f);
        psm.GetInventoryCell(INVENTORY_T.INV_BODY_HANDWEAP, 0, 0, ref cell);
        Assert.Equal(full - 2 * hit, enemyHealth(wraith), 5);
        Assert.Equal(knife.itemLife - 2, cell.itemLife);
        // Stopped and asked again within the reload, the waiting loop goes on swinging.
        keys.StopAttack();
        keys.StartAttack();
        Engine.Run(psm.actorPlayerState.GetAttackReload());
        Assert.Equal(full - 3 * hit, enemyHealth(wraith), 5);

        // The kill counts, and with the loot forced the key lands in the bag, once.
        runUntil(wraith.IsDead, 10f);
        // The kill must clear the player's target and add one to the kills count in PlayerPrefs.
        keys.StopAttack();
        Assert.True(wraith.IsDead());
        Assert.False(player.IsDead());
        Assert.Null(Scenes.Get<EnemyMovement>(player, "mEnemyTarget"));
        Assert.Equal(1, PlayerPrefs.GetInt("kills"));
        Assert.True(psm.UseTreasureKey());
        // The second UseTreasureKey fails, so exactly one key reached the bag.
        Assert.False(psm.UseTreasureKey());
        Assert.Empty(Engine.Errors);
        ChestDebugToggle.toggleValue = toggle;
        dm.monsterCanDropLoot = canDrop;
        dm.mapLevels = levels;
        dm.currentMapIndex = current;
    }

    [Fact]
    public void MonstersWakeNearThePlayerChaseHitAndSleepOnceItIsDeadAndMissilesHurt()
    {
        Engine.Reset();
        PlayerOnLevelManager player = map(MAP_T.kMEDIEVAL, ENEMY_T.WEREWOLF);
        EnemyMovement wolf = monster(new Vector3(0f, 0f, 12f));
        // 12 units away, the wolf starts asleep; within a second it enters ENEMY_AGR mode, yet
        // isAgr stays false and it keeps its post.
        Assert.Equal(EnemyMovement.ENEMY_MODE_T.ENEMY_SLEEP, Scenes.Get<EnemyMovement.ENEMY_MODE_T>(wolf, "mMode"));
        Engine.Run(1f);
        Assert.Equal(EnemyMovement.ENEMY_MODE_T.ENEMY_AGR, Scenes.Get<EnemyMovement.ENEMY_MODE_T>(wolf, "mMode"));
        Assert.False(Scenes.Get<bool>(wolf, "isAgr"));
        Assert.Equal(new Vector3(0f, 0f, 12f), wolf.transform.position);

        // The player walks toward it: within 8 units it turns aggressive, comes and strikes.
        Input.SetAxis("Vertical", 1f);
        runUntil(() => Scenes.Get<bool>(wolf, "isAgr"), 5f);
        Input.SetAxis("Vertical", 0f);
        Assert.True(Scenes.Get<bool>(wolf, "isAgr"));
        // far is measured when isAgr turns true; half a second later the wolf must be closer.
        float far = Vector3.Distance(wolf.transform.position, player.transform.position);
        Engine.Run(0.5f);
        Assert.True(Vector3.Distance(wolf.transform.position, player.transform.position) < far);
        runUntil(() => health() < 0.9f, 5f);
        // Health starts at 1, so one werewolf strike leaves 1 minus the power of its first attack,
        // checked to 3 places.
        Assert.Equal(1f - FabricEnemy.enemyDic[ENEMY_T.WEREWOLF].ActorAttacks()[0].aPower, health(), 3);

        // A physical blow of power 1 kills the player outright; 1.5 s later the wolf is asleep
        // again.
        player.OnDamage(blow(ATTACK_T.ATT_PHIS, 1f), wolf.transform.position);
        Assert.True(player.IsDead());
        Engine.Run(1.5f);
        Assert.Equal(EnemyMovement.ENEMY_MODE_T.ENEMY_SLEEP, Scenes.Get<EnemyMovement.ENEMY_MODE_T>(wolf, "mMode"));

        // Rome's Mario shoots from 3 units; the missile flies to the player and hurts it on arrival.
        Engine.Reset();
        player = map(MAP_T.kROME, ENEMY_T.MARIO);
        monster(new Vector3(0f, 0f, 3f));
        // The missile exists as a SwarmFx while it flies: the player is unhurt when it appears,
        // and it is gone once the hit lands.
        runUntil(() => Object.FindObjectOfType<SwarmFx>() != null, 5f);
        Assert.NotNull(Object.FindObjectOfType<SwarmFx>());
        Assert.True(health() > 0.99f);
        runUntil(() => health() < 0.9f, 3f);
        Assert.Equal(1f - FabricEnemy.enemyDic[ENEMY_T.MARIO].ActorAttacks()[0].aPower, health(), 3);
        Assert.Null(Object.FindObjectOfType<SwarmFx>());
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TheAirHurtsAndDrainsEnergyEachSecondAndPoisonTicks()
    {
        Engine.Reset();
        PlayerOnLevelManager player = map(MAP_T.kEGYPT);
        float air = 0f;
        // air is the summed power of the attacks that Egypt's air makes each second.
        foreach (AttackData a in FabricBonus.GetMapEnvAttackForSecond(MAP_T.kEGYPT))
        {
            air += a.aPower;
        }
        // A fresh ActorState after one energy tick gives the drain per tick, measured from full
        // energy of 1.
        ActorState rested = new ActorState();
        rested.RecalcActorStats(true, false);
        rested.ChangeEnergyTick();
        float v = 0f, m = 0f;
        rested.GetActroEnergy(ref v, ref m);
        float drain = 1f - v;

        // At 0.5 s nothing has ticked; by 1.5 s one tick of air and drain has applied, and by 2.5
        // s two.
        Engine.Run(0.5f);
        Assert.Equal(1f, health());
        Assert.Equal(1f, energy());
        Engine.Run(1f);
        Assert.Equal(1f - air, health(), 6);
        Assert.Equal(1f - drain, energy(), 5);
        Engine.Run(1f);
        Assert.Equal(1f - 2 * air, health(), 6);
        Assert.Equal(1f - 2 * drain, energy(), 5);

        // Poison 0.05 halves to 0.025 and then ticks 0.01 at once and once a second, 2.5 -> 3 ticks.
        float before = health();
        player.OnDamage(blow(ATTACK_T.ATT_POISON, 0.05f), Vector3.zero);
        Assert.Equal(before - 0.025f - 0.01f, health(), 4);
        Engine.Run(0.5f);
        // Half a second later no tick has come yet, so the loss is still 0.025 + 0.01 = 0.035.
        Assert.Equal(before - 0.035f, health(), 3);
        Engine.Run(1f);
        Assert.Equal(before - 0.045f, health(), 3);
        Engine.Run(1f);
        Assert.Equal(before - 0.055f, health(), 3);
        // After the third tick (0.025 + 3 × 0.01 = 0.055) the poison has ended, so health stays
        // put.
        Engine.Run(2f);
        Assert.Equal(before - 0.055f, health(), 3);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TheFirstAidKitHealsUpToTheMaximumAndLeavesTheUseSlot()
    {
        Engine.Reset();
        // The kit is bought before the map loads, and the use button shows it with a counter of 2.
        psm.OnPurchaseItem(ITEM_ID.S_EAT_001);
        PlayerOnLevelManager player = map(MAP_T.kMEDIEVAL);
        Button use = Scenes.Get<Button>(keys, "mButtonUse");
        Assert.True(use.gameObject.activeSelf);
        Assert.Equal("2", Scenes.Get<Text>(keys, "mButtonUseCounter").text);
        float heal = FabricItems.itemInfoFromKey[ITEM_ID.S_EAT_001].iExtSkills[0].mVal;

        player.OnDamage(blow(ATTACK_T.ATT_PHIS, 0.5f), Vector3.zero);
        keys.OnUse();
        // From half health one use adds the kit's heal value, and with one use left the counter
        // text is empty.
        Assert.Equal(0.5f + heal, health(), 5);
        Assert.Equal("", Scenes.Get<Text>(keys, "mButtonUseCounter").text);
        keys.OnUse();
        // The second use caps health at 1, empties the use slot and hides the button.
        Assert.Equal(1f, health());
        Assert.False(use.gameObject.activeSelf);
        SaveInvCell cell = new SaveInvCell();
        Assert.False(psm.GetInventoryCell(INVENTORY_T.INV_BODY_USE, 0, 0, ref cell));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void DeathEndsTheMapAfterThePauseWithoutPayingTheFinds()
    {
        Engine.Reset();
        PlayerOnLevelManager player = map(MAP_T.kMEDIEVAL);
        // Digging one find raises tempDiamonds, which death must not pay out.
        dig(player);
        Assert.True(Scenes.Get<int>(player, "tempDiamonds") > 0);

        player.OnDamage(blow(ATTACK_T.ATT_PHIS, 2f), Vector3.zero);
        Assert.True(player.IsDead());
        // At 2 s the map still shows; by 3 s the game has moved to LevelSelect.
        Engine.Run(2f);
        Assert.Equal("Medieval", scene);
        Engine.Run(1f);
        Assert.Equal("LevelSelect", scene);
        // PlayerDiamonds stays 0, so the unpaid finds were dropped.
        Assert.Equal(0, psm.PlayerDiamonds);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TheBorderShowsTheSummaryAndCollectingEverythingPaysTheBonusAndRaisesTheLevel()
    {
        int[] levels = dm.mapLevels;
        int current = dm.currentMapIndex;
        dm.mapLevels = new int[5];
        dm.currentMapIndex = 0;
        Engine.Reset();
        // This seed leaves the map without a chest, so its finds are everything.
        Random.InitState(1);
        PlayerOnLevelManager player = map(MAP_T.kMEDIEVAL);
        GroundManager ground = Object.FindObjectOfType<GroundManager>();
        // TotalBonus counts every buried find, and costs sums their diamond values for the final
        // total.
        Assert.Equal(buried().Count, ground.TotalBonus());
        int total = ground.TotalBonus();
        int costs = 0;
        foreach (BonusItem b in buried())
        {
            costs += FabricBonus.bonusInfoFromKey[b.bi].bCost;
        }
        int bonus = dm.GetMapBonusForAllItems();

        // One find, then a walk east into the border.
        dig(player);
        PlayerUIOutPanelMng outPanel = Object.FindObjectOfType<PlayerUIOutPanelMng>();
        GameObject summary = Scenes.Get<CanvasRenderer>(outPanel, "mPanelLevelOut").gameObject;
        // Walking east with the horizontal axis until the summary opens, for up to 20 s.
        Input.SetAxis("Horizontal", 1f);
        runUntil(() => summary.activeSelf, 20f);
        Input.SetAxis("Horizontal", 0f);
        Assert.True(summary.activeSelf);
        // After one find the summary reads "1/" and the total, shows the unpaid tempDiamonds and
        // uses the exit-prompt title.
        Assert.Equal("1/" + total, Scenes.Get<Text>(outPanel, "mOutMapCompleteItemText").text);
        Assert.Equal(Scenes.Get<int>(player, "tempDiamonds").ToString(), Scenes.Get<Text>(outPanel, "mOutMapCompleteCoinsText").text);
        Assert.Equal(LocalizManager.L_Str("ExitPrompt"), Scenes.Get<Text>(outPanel, "mOutMapNameText").text);
        outPanel.OnCloseOut();

        // The rest: the last one adds the map's bonus, raises its level and shows the summary.
        for (int i = 0; i < 2 * total && buried().Count > 0; i++)
        {
            // The loop is capped at twice the find count, so a dig that raises nothing cannot loop
            // forever.
            dig(player);
        }
        // The final tempDiamonds is the sum of the find costs plus the map bonus; for example,
        // finds worth 10 and 20 with a bonus of 50 give 80.
        Assert.Equal(costs + bonus, Scenes.Get<int>(player, "tempDiamonds"));
        // Collecting everything raises map 0 from level 0 to 1.
        Assert.Equal(1, dm.mapLevels[0]);
        Assert.True(summary.activeSelf);
        Assert.Equal(total + "/" + total, Scenes.Get<Text>(outPanel, "mOutMapCompleteItemText").text);
        Assert.Equal(LocalizManager.L_Str("AllArtefactsCollectedTitle"), Scenes.Get<Text>(outPanel, "mOutMapNameText").text);

        // OnExitOut pays tempDiamonds into PlayerDiamonds at once, and LevelSelect is loaded
        // within 2 s.
        outPanel.OnExitOut();
        Assert.Equal(costs + bonus, psm.PlayerDiamonds);
        Engine.Run(2f);
        Assert.Equal("LevelSelect", scene);
        Assert.Empty(Engine.Errors);
        // Puts back the saved level array and map index.
        dm.mapLevels = levels;
        dm.currentMapIndex = current;
    }
}
