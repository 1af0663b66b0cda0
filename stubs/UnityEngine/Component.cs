// Stand-in for Unity's Component.
namespace UnityEngine {
	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}

		/// <summary>
		/// Shallow copy: references to the original's own components stay, where Unity's
		/// Instantiate repoints them at the copy's.
		/// </summary>
		internal Component Copy() {
			return (Component)MemberwiseClone();
		}
	}
}
