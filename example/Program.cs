using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The host: it registers the scenes, loads the intro and plays one session as a player would.
/// </summary>
public static class Program
{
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
