using UnityEngine;

/// <summary>
/// The one object that lives through every scene. It is made on first use and holds the player's
/// state, the audio and the in-process server.
/// </summary>
public class GameInstanceManager : MonoBehaviour
{
    const string kLangKey = "lang";

    static GameInstanceManager mInstance;

    PlayerStateManager mPlayerStateManager;
    AudioManager mAudioManager;
    FakeServer mFakeServer;

    /// <summary>
    /// A destroyed instance compares equal to null, so it is made again.
    /// </summary>
    public static GameInstanceManager giInstance
    {
        get
        {
            if (!mInstance)
            {
                GameObject go = new GameObject("GameInstanceManager");
                DontDestroyOnLoad(go);
                mInstance = go.AddComponent<GameInstanceManager>();
            }
            return mInstance;
        }
    }

    void Awake()
    {
        mInstance = this;
        mPlayerStateManager = new PlayerStateManager();
        mAudioManager = gameObject.AddComponent<AudioManager>();
        mFakeServer = new FakeServer();
        string lang = PlayerPrefs.GetString(kLangKey, "");
        if (lang != "" && !LocalizManager.SwitchLang(lang))
        {
            Debug.LogError("Unknown saved language: " + lang);
        }
    }

    public PlayerStateManager GetPlayerStateManager()
    {
        return mPlayerStateManager;
    }

    public AudioManager GetAudioManager()
    {
        return mAudioManager;
    }

    public FakeServer GetFakeServer()
    {
        return mFakeServer;
    }

    /// <summary>
    /// The language is saved only when LocalizManager knows its code.
    /// </summary>
    public void SetLang(string lang)
    {
        if (LocalizManager.SwitchLang(lang))
        {
            PlayerPrefs.SetString(kLangKey, lang);
        }
        else
        {
            Debug.LogError("Unknown language: " + lang);
        }
    }
}
