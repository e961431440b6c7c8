// Stand-in for the Unity engine's UI components: only the members that src/ and the start call.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Selectable : Component
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
    }

    public class InputField : Selectable
    {
        public string text = "";
    }
}
