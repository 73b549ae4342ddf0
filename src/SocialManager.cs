using UnityEngine;

/// <summary>
/// Talks to the sign-in service through Unity's Social API: sign-in, the profile picture, the
/// diamonds leaderboard and achievement progress.
/// </summary>
public class SocialManager
{
    const string kLeaderboardId = "diamonds_leaderboard";

    static SocialManager mInstance;

    public static SocialManager Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new SocialManager();
            }
            return mInstance;
        }
    }

    /// <summary>
    /// The signed-in user's picture, null otherwise.
    /// </summary>
    public Texture2D ProfilePic
    {
        get { return isUserAuthenticated() ? Social.localUser.image : null; }
    }

    public bool isUserAuthenticated()
    {
        return Social.localUser.authenticated;
    }

    public void LoginPlayService()
    {
        Social.localUser.Authenticate(success => Debug.Log("Play service sign-in: " + success));
    }

    public void ReportScore(long score)
    {
        Social.ReportScore(score, kLeaderboardId, success =>
        {
            if (success)
            {
                Debug.Log("Score reported: " + score);
            }
        });
    }

    /// <summary>
    /// progress is in percent, 100 unlocks the achievement. Reports sent while not signed in
    /// fail quietly.
    /// </summary>
    public void ReportProgress(string achievementId, double progress)
    {
        Social.ReportProgress(achievementId, progress, success =>
        {
            if (success)
            {
                Debug.Log("Achievement " + achievementId + ": " + progress + "%");
            }
        });
    }
}
