// Stand-in for Unity's UI components (not Unity's code): Text, Button and Image, with the members
// that the scripts in src/ use.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Button : Component
    {
        public bool interactable = true;
    }

    public class Image : Component
    {
        public Transform rectTransform => transform;
    }
}
