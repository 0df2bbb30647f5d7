// Stand-in for the Unity engine: the UI components that the game scripts fill.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }
}
