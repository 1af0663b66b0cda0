using System.IO;
using UnityEngine;

namespace MidaRo {
	public class ResourceManager {
		/// <summary>
		/// Loads from the bundle file abName in the data folder; null when the bundle or the asset
		/// is missing.
		/// </summary>
		public T LoadAsset<T>(string abName, string assetName) where T : Object {
			AssetBundle bundle = AssetBundle.LoadFromFile(Path.Combine(Application.persistentDataPath, abName));
			if (bundle == null) {
				return null;
			}
			return bundle.LoadAsset<T>(assetName);
		}
	}
}
