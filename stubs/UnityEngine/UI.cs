// Stand-in for the Unity engine: UI components (UnityEngine.UI); they hold their values and draw nothing.
namespace UnityEngine
{
    public class CanvasRenderer : Component
    {
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
    }

    public class Slider : Selectable
    {
        public float value;
    }

    public class Scrollbar : Selectable
    {
        public float value;
    }

    public class InputField : Selectable
    {
        public string text = "";
        /// <summary>
        /// Does nothing here; in Unity it gives the field focus.
        /// </summary>
        public void Select() { }
    }

    public class GridLayoutGroup : Behaviour
    {
        public Vector2 spacing = Vector2.zero;
        public Vector2 cellSize = new Vector2(100f, 100f);
    }
}
