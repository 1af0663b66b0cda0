// Stand-in for Unity's UI Button: the host calls the click's method itself.
namespace UnityEngine.UI {
	public class Button : MonoBehaviour {
	}
}
