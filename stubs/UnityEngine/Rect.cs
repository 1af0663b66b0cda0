// Stand-in for Unity's Rect.
namespace UnityEngine {
	public struct Rect {
		public float width;
		public float height;
	}
}
