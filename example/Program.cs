using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host: it registers the scenes, loads the intro and plays one session as a player would.
/// </summary>
public static class Program
{
    static PlayerOnLevelManager mPlayer;
    static PlayerUIControlPanelMng mKeys;
    static int mFights;

    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene("Intro");
        play(4f, "Intro fades");

        // A new player skips the tutorial.
        UnityEngine.Object.FindObjectOfType<PresentationManager>().OnSkipTutorial();
        play(2f, "Skip the tutorial");
        PlayerStateManager psm = GameInstanceManager.giInstance.GetPlayerStateManager();
        Console.WriteLine(psm.PlayerName + ": coins " + psm.PlayerCoins + ", diamonds " + psm.PlayerDiamonds);

        UnityEngine.Object.FindObjectOfType<LevelSelectManager>().OnPlay();
        play(2f, "Play the first map, coins " + psm.PlayerCoins);
        mPlayer = UnityEngine.Object.FindObjectOfType<PlayerOnLevelManager>();
        mKeys = UnityEngine.Object.FindObjectOfType<PlayerUIControlPanelMng>();
        for (int i = 0; i < 3 && mFights == 0; i++)
        {
            dig();
        }
        // No monster came while digging: go and meet one.
        for (int frame = 0; frame < 3000 && mFights == 0 && !mPlayer.IsDead(); frame++)
        {
            EnemyMovement enemy = nearestMonster();
            steer(enemy != null ? enemy.transform.position : mPlayer.transform.position, 0f);
        }
        leave();
        Console.WriteLine(psm.PlayerName + ": coins " + psm.PlayerCoins + ", diamonds " + psm.PlayerDiamonds);
    }

    /// <summary>
    /// Walks to the nearest find that no monster watches, following the detector's cue, and digs
    /// as soon as the dig button allows.
    /// </summary>
    static void dig()
    {
        Transform border = mPlayer.transform.Find("/LevelBorder");
        BonusItem find = null;
        for (int i = 0; i < border.childCount; i++)
        {
            BonusItem b = border.GetChild(i).GetComponent<BonusItem>();
            if (b != null && !b.isUp && sight(b.transform.position) > 10f && (find == null || dist(b) < dist(find)))
            {
                find = b;
            }
        }
        Button digButton = Scenes.Get<Button>(mKeys, "mButtonPickUp");
        Console.WriteLine(find != null ? string.Format("Walk to a find {0:F1} units away", dist(find)) : "No find out of the monsters' sight");
        for (int frame = 0; find != null && frame < 2000 && mFights == 0 && !mPlayer.IsDead(); frame++)
        {
            if (digButton.gameObject.activeSelf && digButton.interactable)
            {
                mKeys.OnPickUp();
                GameObject hud = GameObject.Find("Canvas");
                PlayerUILeftPanelMng left = hud.GetComponentInChildren<PlayerUILeftPanelMng>();
                Console.WriteLine("Dig: " + hud.GetComponentInChildren<PickupBaner>().nameLabel.text + ", finds "
                    + Scenes.Get<Text>(left, "mPlayerTreasureText").text + ", diamonds " + Scenes.Get<Text>(left, "mPlayerCoinsText").text);
                return;
            }
            UndergroundItem heard = Scenes.Get<UndergroundItem>(mPlayer, "mUnGrItem");
            steer((heard != null ? heard : find).transform.position, 0f);
        }
    }

    /// <summary>
    /// Battle mode: close in, attack until the monster falls, use the first aid kit when wounded.
    /// </summary>
    static void fight(EnemyMovement enemy)
    {
        mFights++;
        Console.WriteLine("A monster attacks: " + enemy.EnemyName + " (" + enemy.initEnemyType + "); battle mode");
        mKeys.OnToggleMode();
        mKeys.StartAttack();
        Button use = Scenes.Get<Button>(mKeys, "mButtonUse");
        for (int frame = 0; frame < 3000 && !enemy.IsDead() && !mPlayer.IsDead(); frame++)
        {
            if (health() < 0.5f && use.gameObject.activeSelf)
            {
                mKeys.OnUse();
                Console.WriteLine(string.Format("Wounded: use the first aid kit, health {0:F2}", health()));
            }
            steer(enemy.transform.position, 1.2f);
        }
        mKeys.StopAttack();
        Console.WriteLine(string.Format("{0}: health {1:F2}", enemy.IsDead() ? "The monster falls" : "The player falls", health()));
        if (!mPlayer.IsDead())
        {
            mKeys.OnToggleMode();
        }
    }

    /// <summary>
    /// Walks out through the side whose way the monsters watch least, reads the summary and exits.
    /// </summary>
    static void leave()
    {
        Vector3 p = mPlayer.transform.position;
        Vector3[] exits = { new Vector3(30f, 0f, p.z), new Vector3(-30f, 0f, p.z), new Vector3(p.x, 0f, 30f), new Vector3(p.x, 0f, -30f) };
        Vector3 exit = exits[0];
        foreach (Vector3 e in exits)
        {
            if (Mathf.Min(sight((p + e) / 2f), sight(e)) - Vector3.Distance(p, e) / 4f > Mathf.Min(sight((p + exit) / 2f), sight(exit)) - Vector3.Distance(p, exit) / 4f)
            {
                exit = e;
            }
        }
        PlayerUIOutPanelMng outPanel = UnityEngine.Object.FindObjectOfType<PlayerUIOutPanelMng>();
        GameObject summary = Scenes.Get<CanvasRenderer>(outPanel, "mPanelLevelOut").gameObject;
        for (int frame = 0; frame < 3000 && !summary.activeSelf && !mPlayer.IsDead(); frame++)
        {
            steer(exit, 0f);
        }
        steer(mPlayer.transform.position, 0f);
        if (summary.activeSelf)
        {
            Console.WriteLine("Border: " + Scenes.Get<Text>(outPanel, "mOutMapNameText").text + " Finds "
                + Scenes.Get<Text>(outPanel, "mOutMapCompleteItemText").text + ", diamonds " + Scenes.Get<Text>(outPanel, "mOutMapCompleteCoinsText").text);
            outPanel.OnExitOut();
        }
        play(4f, "Exit");
    }

    /// <summary>
    /// One frame with the thumb pushed toward the target (released within reach); a monster that
    /// comes within 6 units is fought first.
    /// </summary>
    static void steer(Vector3 target, float reach)
    {
        Vector3 d = target - mPlayer.transform.position;
        Vector3 dir = d.magnitude > Mathf.Max(reach, 0.05f) ? d.normalized : Vector3.zero;
        Input.SetAxis("Horizontal", dir.x);
        Input.SetAxis("Vertical", dir.z);
        Engine.Step(Engine.DefaultStep);
        EnemyMovement enemy = nearestMonster();
        if (reach == 0f && enemy != null && dist(enemy) < 6f && !mPlayer.IsDead())
        {
            fight(enemy);
        }
    }

    static EnemyMovement nearestMonster()
    {
        EnemyMovement nearest = null;
        foreach (EnemyMovement enemy in Scenes.Get<List<EnemyMovement>>(UnityEngine.Object.FindObjectOfType<SpawnLevelManager>(), "mAlive"))
        {
            if (nearest == null || dist(enemy) < dist(nearest))
            {
                nearest = enemy;
            }
        }
        return nearest;
    }

    /// <summary>
    /// How far the point is from the nearest monster or spawn point (monsters see 8 units).
    /// </summary>
    static float sight(Vector3 p)
    {
        float d = float.MaxValue;
        foreach (EnemyMovement enemy in Scenes.Get<List<EnemyMovement>>(UnityEngine.Object.FindObjectOfType<SpawnLevelManager>(), "mAlive"))
        {
            d = Mathf.Min(d, Vector3.Distance(enemy.transform.position, p));
        }
        foreach (Vector3 point in Scenes.MapSpawnPoints)
        {
            d = Mathf.Min(d, Vector3.Distance(point, p));
        }
        return d;
    }

    static float dist(Component c)
    {
        return Vector3.Distance(c.transform.position, mPlayer.transform.position);
    }

    static float health()
    {
        float v = 0f, m = 0f;
        GameInstanceManager.giInstance.GetPlayerStateManager().actorPlayerState.GetActroHealth(ref v, ref m);
        return v;
    }

    /// <summary>
    /// Plays the frames of a step and prints the scene it ends in.
    /// </summary>
    static void play(float seconds, string step)
    {
        Engine.Run(seconds);
        Console.WriteLine("== " + step + " -> " + SceneManager.GetActiveScene().name);
    }
}
