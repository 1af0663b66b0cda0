// Stand-in for Unity's GameObject: a new one joins the frames that Engine runs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class GameObject : Object {
		public string name;
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type) {
			return Add((Component)Activator.CreateInstance(type));
		}

		Component Add(Component component) {
			component.gameObject = this;
			components.Add(component);
			Engine.Fresh.Add(component);
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// The copy gets a Transform of its own; the other components are copied field by field.
		/// </summary>
		internal GameObject Clone() {
			GameObject copy = new GameObject(name);
			copy.activeSelf = activeSelf;
			foreach (Component component in components.Skip(1)) {
				copy.Add(component.Copy());
			}
			return copy;
		}
	}
}
