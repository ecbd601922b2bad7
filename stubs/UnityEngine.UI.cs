// Stand-in for the Unity engine's UnityEngine.UI namespace, which can't be had here: only the
// members that the game's scripts, the tests and the example call. Nothing is drawn.
namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }

    public class Text : MonoBehaviour
    {
        public string text;
    }
}
