namespace MidaRo {
	/// <summary>
	/// The addresses are set by whatever announces the new version.
	/// </summary>
	public class AppConst {
		public static bool isNeedToDown = false;
		public static string AndroidApkUrl = string.Empty;
		public static string PCExeUrl = string.Empty;
		public static string IOSUrl = string.Empty;
	}
}
