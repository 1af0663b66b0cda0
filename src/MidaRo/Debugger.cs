/*
 * Passes an error string on to Unity's error log.
 */
using UnityEngine;

namespace MidaRo {
	public class Debugger {
		public static void LogError(string str) {
			Debug.LogError(str);
		}
	}
}
