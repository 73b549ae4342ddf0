/*
 * Checks the game's static tables and lookups: language switching and string lookup, padding of a
 * map's bonus list, the per-map environment attacks, agreement between the shop tables and the
 * item info, and enemy stats and names. The two tests that touch engine or DifficultyManager state
 * call Engine.Reset first, and the bonus test puts back the singleton values it changed. Parallel
 * runs are turned off for the whole assembly, so tests sharing that static state never run at
 * once.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CatalogueTests
{
    [Fact]
    public void LanguageSwitchesAndLooksUp()
    {
        Engine.Reset();
        Assert.True(LocalizManager.SwitchLang("de"));
        Assert.Equal("Ausfahrt", LocalizManager.L_Str("exit"));
        Assert.Equal("Werwolf", LocalizManager.L_Enemy(ENEMY_T.WEREWOLF));
        // An unknown code leaves the language as it was.
        Assert.False(LocalizManager.SwitchLang("EN"));
        Assert.Equal("Ausfahrt", LocalizManager.L_Str("exit"));
        // HL_Str takes a language index, so index 0 gives the English text even while German is
        // current.
        Assert.Equal("Exit", LocalizManager.HL_Str("exit", 0));
        // An unknown key logs and shows the marker.
        Assert.Equal("ERROR", LocalizManager.L_Str("no such key"));
        Assert.Equal("ERROR", LocalizManager.HL_Str("no such key", 0));
        // Exactly two errors means only the two unknown-key lookups logged; the failed
        // SwitchLang("EN") logged nothing.
        Assert.Equal(2, Engine.Errors.Count);
        // Switching back to English leaves later tests reading English text.
        Assert.True(LocalizManager.SwitchLang("en"));
    }

    [Fact]
    public void BonusListsArePaddedFromTheSeed()
    {
        Engine.Reset();
        DifficultyManager.instance.currentMapIndex = 0;
        // Level 1 of map 0 sets the item count that the padded list must reach.
        DifficultyManager.instance.mapLevels[0] = 1;
        List<BONUS_ID> list = FabricBonus.GetBonusListForMap(MAP_T.kMEDIEVAL);
        Assert.Equal(DifficultyManager.instance.GetItemCountForMap(), list.Count);
        // The 11-entry seed repeats in order.
        Assert.Equal(BONUS_ID.B_MDA1, list[0]);
        Assert.Equal(BONUS_ID.B_MDA1, list[11]);
        Assert.Equal(48, FabricBonus.GetBonusListForMap(MAP_T.kAMBERMINE).Count);
        Assert.Equal(49, FabricBonus.GetBonusListForMap(MAP_T.kEMPTY).Count);
        // Padding a copy leaves the seed alone.
        Assert.Equal(list, FabricBonus.GetBonusListForMap(MAP_T.kMEDIEVAL));
        // Puts back the level and map index so later tests find the singleton as before.
        DifficultyManager.instance.mapLevels[0] = 0;
        DifficultyManager.instance.currentMapIndex = -1;
    }

    [Fact]
    public void MapAirIsPerMap()
    {
        Assert.Equal(ATTACK_T.ATT_FIRE, FabricBonus.GetMapEnvAttackForSecond(MAP_T.kEGYPT)[0].aType);
        Assert.Equal(ATTACK_T.ATT_COLD, FabricBonus.GetMapEnvAttackForSecond(MAP_T.kAMBER)[0].aType);
        // The tutorial has an empty list, while a map with no entry at all throws instead of
        // giving an empty list.
        Assert.Empty(FabricBonus.GetMapEnvAttackForSecond(MAP_T.kTUTORIAL));
        Assert.Throws<KeyNotFoundException>(() => FabricBonus.GetMapEnvAttackForSecond(MAP_T.kAMBERMINE));
    }

    [Fact]
    public void ShopTablesAgree()
    {
        foreach (KeyValuePair<SHOPGROUP_ID, List<ITEM_ID>> group in FabricShop.sGroupsLists)
        {
            foreach (ITEM_ID id in group.Value)
            {
                // Every item in every shop group must have purchase data keyed by its own id and
                // an entry in the item info.
                Assert.Equal(id, FabricShop.sPurchaseData[id].iID);
                Assert.True(FabricItems.itemInfoFromKey.ContainsKey(id));
            }
        }
        Assert.False(FabricShop.sGroupsData.ContainsKey(SHOPGROUP_ID.SG_SALE));
        Assert.Equal(200, FabricShop.priceUnlockMaps[MAP_T.kEGYPT]);
        Assert.False(FabricShop.priceUnlockMaps.ContainsKey(MAP_T.kMEDIEVAL));
        Assert.Equal(1, FabricShop.indexAnimForWeapon[ITEM_ID.S_WEA_001]);
        Assert.True(FabricShop.sPurchaseData[ITEM_ID.S_COI_002S].exPurch);
    }

    [Fact]
    public void EnemyStatsAndNames()
    {
        ActorState knight = FabricEnemy.enemyDic[ENEMY_T.KNIGHT];
        float health = 0f, percent = 0f;
        // The knight's current health comes back through the first ref argument.
        knight.GetActroHealth(ref health, ref percent);
        Assert.Equal(0.8f, health);
        Assert.Equal(0.015f, knight.GetAttackDist());
        Assert.False(FabricEnemy.enemyDic.ContainsKey(ENEMY_T.TIGER));
        Assert.Equal("Lanzarote", FabricEnemy.GetEnemyName(ENEMY_T.KNIGHT, 3, 0));
        Assert.Equal("Crixus", FabricEnemy.GetEnemyName(ENEMY_T.GLADIATOR, 0, 2));
        // With no third argument the name may be any of three.
        Assert.Contains(FabricEnemy.GetEnemyName(ENEMY_T.COWBOY1, 0), new[] { "Burt", "Bill", "Clyde" });
        // A negative third argument is not clamped: it throws ArgumentOutOfRangeException.
        Assert.Throws<System.ArgumentOutOfRangeException>(() => FabricEnemy.GetEnemyName(ENEMY_T.KNIGHT, 0, -2));
    }
}
