// Stand-in for Unity's UnityEngine.UI components (engine not available here): plain components that
// hold their values; nothing is drawn. Button.onClick is invoked by the host or a test.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Button : MonoBehaviour
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class InputField : MonoBehaviour
    {
        public string text;
    }

    public class Toggle : MonoBehaviour
    {
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public Material material;
        public float fillAmount = 1;
    }

    public class RawImage : MonoBehaviour
    {
        public Texture texture;
    }
}
