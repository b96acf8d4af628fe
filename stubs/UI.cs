// Stand-in for Unity's uGUI components (UnityEngine.UI Text and Image): blank, nothing is drawn.
// Unity is not rebuilt; see shared/unity-stand-in.md.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = string.Empty;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}
