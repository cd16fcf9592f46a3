// Stand-in for the engine's UI module (UnityEngine.UI): Text, Button and its Image. The other two
// namespaces are only named in a `using` by src/.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Color color = Color.white;
    }

    public class Button : Component
    {
        /// <summary>The button's graphic: the Image on the same object.</summary>
        public Image image
        {
            get { return GetComponent<Image>() ?? gameObject.AddComponent<Image>(); }
        }
    }
}

namespace UnityEngine.EventSystems
{
    internal static class Placeholder
    {
    }
}

namespace UnityEngine.SceneManagement
{
    internal static class Placeholder
    {
    }
}
