// Stand-in for Unity's Object: Destroy leaves the object to the frame's end, where Engine calls its
// OnDestroy.
namespace UnityEngine {
	public class Object {
		public static T Instantiate<T>(T original) where T : Object {
			return (T)(Object)(original as GameObject).Clone();
		}

		public static void Destroy(Object obj) {
			Engine.Destroyed.Add((GameObject)obj);
		}
	}
}
