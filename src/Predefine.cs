using System.Collections.Generic;

/// <summary>
/// Keys of the packets NetworkManager sends to the server, and the scene names behind the
/// scene keys.
/// </summary>
public static class Predefine
{
    public const string kPackT = "packT";
    public const string kReqLogin = "login";
    public const string kReqGameStep = "gameStep";
    public const string kReqSelGame = "selGame";
    public const string kPlayer = "player";
    public const string kPlayerName = "name";
    public const string kPlayerPass = "pass";
    public const string kGame = "game";
    public const string kGameSesId = "sesId";
    public const string kGameSesData = "sesData";
    public const string kGameType = "gameType";

    /// <summary>
    /// The games the server knows; NetworkManager sends the numeric value.
    /// </summary>
    public enum GAME_T
    {
        kTREASURE_HUNT
    }

    public static Dictionary<string, string> mSceneNameForKey = new Dictionary<string, string>
    {
        { "kPresent", "Presentation" },
        { "kLEVELSELECT", "LevelSelect" },
        { "kTut", "Tutorial" },
        { "kMEDIEVAL", "Medieval" },
        { "kROME", "Rome" },
        { "kEGYPT", "Egypt" },
        { "kWESTLAND", "WildWest" },
        { "kAMBER", "Amber" }
    };

    /// <summary>
    /// No map ships as an asset bundle, so LevelSelectManager always loads the scene itself.
    /// </summary>
    public static Dictionary<string, string> mAssetBundleURLForKey = new Dictionary<string, string>();
}
