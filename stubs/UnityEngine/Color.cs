// Stand-in for Unity's Color: only the alpha is used.
namespace UnityEngine {
	public struct Color {
		public float a;
	}
}
