using System.Collections.Generic;
using UnityEngine;

namespace MidaRo {
	public class PanelManager {
		Dictionary<int, Transform> layers = new Dictionary<int, Transform>();

		/// <summary>
		/// Each layer has a parent node of its own, made when first used.
		/// </summary>
		public void SetLayer(Transform panel, int layer) {
			if (!layers.ContainsKey(layer)) {
				layers.Add(layer, new GameObject("Layer" + layer).transform);
			}
			panel.parent = layers[layer];
		}
	}
}
