// Stand-in for the engine's uGUI components: texts, images, buttons and the event system's selection.
using System.Linq;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : MonoBehaviour
    {
        public Sprite overrideSprite { get; set; }
    }

    public class Button : MonoBehaviour
    {
        public Image image => GetComponent<Image>();
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        /// <summary>
        /// Looked up among the scene's components on every read, while Unity keeps the active
        /// EventSystem in a settable static property.
        /// </summary>
        public static EventSystem current => Engine.SceneComponents(true).OfType<EventSystem>().FirstOrDefault();
        public GameObject currentSelectedGameObject { get; private set; }
        public void SetSelectedGameObject(GameObject selected) => currentSelectedGameObject = selected;
    }
}
