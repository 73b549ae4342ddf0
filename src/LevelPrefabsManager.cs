using UnityEngine;

/// <summary>
/// Keeps the asset bundle a map was loaded from after the level select scene is gone.
/// </summary>
public class LevelPrefabsManager
{
    static LevelPrefabsManager mInstance;

    public static LevelPrefabsManager instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new LevelPrefabsManager();
            }
            return mInstance;
        }
    }

    public AssetBundle currentBundle;
}
