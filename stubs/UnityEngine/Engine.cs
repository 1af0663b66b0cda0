// Not a Unity class: the engine's part that a host needs, one frame at a time.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static List<GameObject> Objects = new List<GameObject>();
		internal static List<Component> Fresh = new List<Component>();
		internal static List<GameObject> Destroyed = new List<GameObject>();

		/// <summary>
		/// As Unity does: Awake on every new component before any Start, then Update on active
		/// objects, then OnDestroy on the objects destroyed, which leave the frames.
		/// </summary>
		public static void Step(float deltaTime) {
			Time.deltaTime = deltaTime;
			List<Component> fresh = new List<Component>(Fresh);
			Fresh.Clear();
			fresh.ForEach(component => Call(component, "Awake"));
			fresh.ForEach(component => Call(component, "Start"));
			foreach (GameObject go in Objects.ToArray()) {
				if (go.activeSelf) {
					new List<Component>(go.components).ForEach(component => Call(component, "Update"));
				}
			}
			while (Destroyed.Count > 0) {
				GameObject go = Destroyed[0];
				Destroyed.RemoveAt(0);
				go.components.ForEach(component => Call(component, "OnDestroy"));
				Objects.Remove(go);
			}
		}

		static void Call(Component component, string method) {
			MethodInfo info = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null) {
				info.Invoke(component, null);
			}
		}
	}
}
