using UnityEngine;

/// <summary>
/// Plays the music on its source and keeps the effects volume for the effect sources. Death music
/// wins over battle music, and battle music over the calm one.
/// </summary>
public class AudioManager : MonoBehaviour
{
    const string kMusicKey = "musicVolume";
    const string kSoundFxKey = "soundFxVolume";

    AudioSource mMusicSource;
    float mSoundFxVolume;
    AudioClip mCalmClip;
    AudioClip mAgrClip;
    AudioClip mDieClip;
    bool mAgr;
    bool mDie;

    void Awake()
    {
        mMusicSource = gameObject.AddComponent<AudioSource>();
        mMusicSource.volume = PlayerPrefs.GetFloat(kMusicKey, 1f);
        mSoundFxVolume = PlayerPrefs.GetFloat(kSoundFxKey, 1f);
        mCalmClip = Resources.Load<AudioClip>("Music/calm");
        mAgrClip = Resources.Load<AudioClip>("Music/battle");
        mDieClip = Resources.Load<AudioClip>("Music/death");
        updateMusic();
    }

    public float GetMusicVolume()
    {
        return mMusicSource.volume;
    }

    public float GetSoundFxVolume()
    {
        return mSoundFxVolume;
    }

    public void SetMusicFxVolume(float volume)
    {
        mMusicSource.volume = volume;
        PlayerPrefs.SetFloat(kMusicKey, volume);
    }

    public void SetSoundFxVolume(float volume)
    {
        mSoundFxVolume = volume;
        PlayerPrefs.SetFloat(kSoundFxKey, volume);
    }

    public void SetAgr(bool agr)
    {
        mAgr = agr;
        updateMusic();
    }

    public void SetDie(bool die)
    {
        mDie = die;
        updateMusic();
    }

    /// <summary>
    /// The clip restarts only when it changes, so repeated calls keep the music running.
    /// </summary>
    void updateMusic()
    {
        AudioClip clip = mDie ? mDieClip : (mAgr ? mAgrClip : mCalmClip);
        if (mMusicSource.clip != clip)
        {
            mMusicSource.clip = clip;
            mMusicSource.Play();
        }
    }
}
