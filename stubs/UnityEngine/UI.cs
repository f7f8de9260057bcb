// Stand-in for UnityEngine.UI: the text and image components that the scripts hold; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
    }
}
