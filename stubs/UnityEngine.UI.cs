// Stand-in for Unity's UI scripts (namespace UnityEngine.UI), plain: they hold what the game sets.
namespace UnityEngine.UI
{
    public class ScrollRect : MonoBehaviour
    {
        public RectTransform content;
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }
}
