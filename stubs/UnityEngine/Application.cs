// Stand-in for Unity's Application: the host sets the folders and the platform; OpenURL and Quit
// print what they do and keep it.
using System;

namespace UnityEngine {
	public static class Application {
		public static string streamingAssetsPath;
		public static string persistentDataPath;
		public static RuntimePlatform platform;
		public static string openedURL;
		public static bool quit;

		public static void OpenURL(string url) {
			openedURL = url;
			Console.WriteLine("OpenURL " + url);
		}

		public static void Quit() {
			quit = true;
			Console.WriteLine("Quit");
		}
	}
}
