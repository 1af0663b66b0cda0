// Stand-in for Unity's RectTransform: with no layout engine, rect is the size that the host set.
namespace UnityEngine {
	public class RectTransform : Transform {
		public Vector2 sizeDelta;

		public Rect rect {
			get { return new Rect { width = sizeDelta.x, height = sizeDelta.y }; }
		}
	}
}
