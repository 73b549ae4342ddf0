// Stand-in for the Unity engine: Debug, PlayerPrefs, Application, Resources, Input, WWW/AssetBundle and the attributes.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("WARNING: " + message); }

        public static void LogError(object message)
        {
            Console.WriteLine("ERROR: " + message);
            // Unlike Unity, each error is also added to Engine.Errors.
            Engine.Errors.Add(message?.ToString());
        }

        internal static void LogException(Exception e) { LogError(e); }

        /// <summary>
        /// Draws nothing here; in Unity the line shows in the editor's Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end)
        {
        }
    }

    // Kept in memory for the process.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0f) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
        /// <summary>
        /// Does nothing here, where Unity writes the preferences to disk.
        /// </summary>
        public static void Save() { }
    }

    public static class Application
    {
        static string dataPath;

        public static string persistentDataPath
        {
            get
            {
                // A folder under the system temp path, made on first read, where Unity gives a
                // per-platform application folder.
                if (dataPath == null)
                {
                    dataPath = Path.Combine(Path.GetTempPath(), "UnityEngineStandIn");
                    Directory.CreateDirectory(dataPath);
                }
                return dataPath;
            }
        }
    }

    // No art ships: every load answers a blank placeholder of the asked type, named after the path.
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset;
            if (systemTypeInstance == typeof(GameObject))
            {
                var go = new GameObject(Path.GetFileName(path));
                Engine.MarkPrefab(go);
                return go;
            }
            if (typeof(Component).IsAssignableFrom(systemTypeInstance) || systemTypeInstance.IsAbstract)
            {
                return null;
            }
            asset = (Object)Activator.CreateInstance(systemTypeInstance, true);
            asset.name = Path.GetFileName(path);
            return asset;
        }
    }

    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>
        /// An axis never set reads 0, where Unity throws for an axis not set up.
        /// </summary>
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0f; }

        // Stand-in only: the host's thumbs.
        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
    }

    public class AssetBundle : Object
    {
        public bool isStreamedSceneAssetBundle { get; private set; }

        public string[] GetAllScenePaths() { return new string[0]; }
    }

    // Nothing can be downloaded here: done at once, with no bundle.
    public class WWW
    {
        public AssetBundle assetBundle { get { return null; } }

        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(); }

        public void Dispose() { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class SpaceAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }
}
