/*
 * Holds the managers under string keys and routes named messages to views. Views register lists of
 * names. SendMessage then gives each view registered for that name a new Message, in registration
 * order, and iterates over a copy of the list so that a view may register or remove itself during
 * delivery. StartUp must run before GetManager, because an unknown key makes the dictionary
 * indexer throw.
 */
using System.Collections.Generic;
using ProtoMsg;

namespace MidaRo {
	public class AppFacade {
		private static AppFacade instance;
		public static AppFacade Instance {
			get {
				if (instance == null) {
					instance = new AppFacade();
				}
				return instance;
			}
		}

		Dictionary<string, object> managers = new Dictionary<string, object>();
		/// <summary>
		/// A view registered twice for a name is listed twice and gets each message twice;
		/// RemoveMessage takes out one entry per call.
		/// </summary>
		Dictionary<string, List<View>> views = new Dictionary<string, List<View>>();

		private AppFacade() {
		}

		public void StartUp() {
			managers["ResourceManager"] = new ResourceManager();
			managers["PanelManager"] = new PanelManager();
			managers["GameManager"] = new GameManager();
			managers["DownProject"] = new DownProject();
			GetManager<GameManager>("GameManager").CheckExtractResource();
		}

		public T GetManager<T>(string name) where T : class {
			return managers[name] as T;
		}

		public void RegisterMessage(View view, List<string> names) {
			foreach (string name in names) {
				if (!views.ContainsKey(name)) {
					views.Add(name, new List<View>());
				}
				views[name].Add(view);
			}
		}

		public void RemoveMessage(View view, List<string> names) {
			foreach (string name in names) {
				if (views.ContainsKey(name)) {
					views[name].Remove(view);
				}
			}
		}

		/// <summary>
		/// The message reaches every view registered for its name.
		/// </summary>
		public void SendMessage(string name, object body) {
			if (views.ContainsKey(name)) {
				foreach (View view in views[name].ToArray()) {
					view.OnMessage(new Message(name, body));
				}
			}
		}
	}
}
