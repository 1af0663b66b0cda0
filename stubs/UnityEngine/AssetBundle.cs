// Stand-in for Unity's AssetBundle, whose format is not rebuilt: a bundle file that exists opens,
// and its assets are the objects that the host gave for it.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public class AssetBundle : Object {
		static Dictionary<string, Object> given = new Dictionary<string, Object>();
		string name;

		/// <summary>
		/// A given prefab leaves the frames: it is not in the scene.
		/// </summary>
		public static void Give(string bundle, string asset, GameObject prefab) {
			given[bundle + "/" + asset] = prefab;
			Engine.Objects.Remove(prefab);
		}

		public static AssetBundle LoadFromFile(string path) {
			return File.Exists(path) ? new AssetBundle { name = Path.GetFileName(path) } : null;
		}

		public T LoadAsset<T>(string asset) where T : Object {
			Object found;
			given.TryGetValue(name + "/" + asset, out found);
			return found as T;
		}
	}
}
