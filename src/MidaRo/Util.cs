using UnityEngine;

namespace MidaRo {
	public class Util {
		public static void Log(string str) {
			Debug.Log(str);
		}

		/// <summary>
		/// 1 for a PC player, 2 for Android, 3 for iOS.
		/// </summary>
		public static int GetRunPlatform() {
			switch (Application.platform) {
			case RuntimePlatform.Android:
				return 2;
			case RuntimePlatform.IPhonePlayer:
				return 3;
			default:
				return 1;
			}
		}

		public static void ExitApp() {
			Application.Quit();
		}
	}
}
