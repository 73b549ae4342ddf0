// Stand-in for the Unity engine: assets (Sprite, Texture2D, AudioClip), sound, animation, TextMesh and Terrain; nothing is drawn or heard.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture2D : Object
    {
        public int width;
        public int height;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        Texture2D() : this(1, 1)
        {
        }
    }

    public class Sprite : Object
    {
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { name = texture ? texture.name : "" };
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;

        /// <summary>
        /// Playback is empty in this stub: nothing is heard and no playing state is kept, unlike
        /// Unity's AudioSource.
        /// </summary>
        public void Play() { }
        public void Stop() { }
        public void PlayOneShot(AudioClip oneShot) { }
    }

    // Keeps its parameters; AddClipEvent stands for an animation event on the clip a parameter starts.
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        Dictionary<string, List<string>> clipEvents = new Dictionary<string, List<string>>();

        // Stand-in only: setting the bool parameter true, or the trigger, sends message to this object (SendMessage).
        public void AddClipEvent(string parameter, string message)
        {
            if (!clipEvents.TryGetValue(parameter, out var list))
            {
                clipEvents[parameter] = list = new List<string>();
            }
            list.Add(message);
        }

        public void SetTrigger(string name)
        {
            parameters[name] = true;
            Fire(name);
        }

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
            if (value)
            {
                Fire(name);
            }
        }

        public void SetInteger(string name, int value) { parameters[name] = value; }
        public void SetFloat(string name, float value) { parameters[name] = value; }

        void Fire(string parameter)
        {
            if (enabled && clipEvents.TryGetValue(parameter, out var messages))
            {
                foreach (string message in messages.ToArray())
                {
                    gameObject.SendMessage(message);
                }
            }
        }
    }

    public class AnimationState
    {
        public string name;
        public float time;
    }

    public class Animation : Behaviour, IEnumerable
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string name]
        {
            get
            {
                // A missing name creates and stores a new state here; Unity's Animation indexer
                // gives null for a clip it does not hold.
                if (!states.TryGetValue(name, out var state))
                {
                    states[name] = state = new AnimationState { name = name };
                }
                return state;
            }
        }

        public void Play() { }
        public void Stop() { }
        public IEnumerator GetEnumerator() { return new List<AnimationState>(states.Values).GetEnumerator(); }
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Terrain : Behaviour
    {
    }
}
