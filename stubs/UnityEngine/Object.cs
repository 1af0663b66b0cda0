// Stand-in for Unity's Object: Destroy leaves the object to the frame's end, where Engine calls its
// OnDestroy.
namespace UnityEngine {
	public class Object {
		public static Object Instantiate(Object original) {
			return ((GameObject)original).Clone();
		}

		public static void Destroy(Object obj) {
			Engine.Destroyed.Add((GameObject)obj);
		}
	}
}
