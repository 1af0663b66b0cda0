// Stand-in for Unity's MonoBehaviour: Engine calls its Awake, Start, Update and OnDestroy.
namespace UnityEngine {
	public class MonoBehaviour : Component {
	}
}
