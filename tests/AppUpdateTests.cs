/*
 * Tests the new-version tip's button. After a NewVersion_TIPS message, TipsButtonFun on Android
 * with an address ending in .apk is expected to download the file into the data folder and open it
 * without quitting. Other addresses are expected to be opened before quitting, and a failed
 * download should leave nothing opened and put a new text in a visible tip box.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using MidaRo;
using UnityEngine;
using Xunit;

public class AppUpdateTests {
	/// <summary>
	/// Application's fields are static and shared by every test, so each case resets the platform,
	/// openedURL and quit here.
	/// </summary>
	static UpdatePanel NewVersion(RuntimePlatform platform) {
		UpdatePanel panel = Scene.Start(Scene.NewFolder());
		AppFacade.Instance.SendMessage("NewVersion_TIPS", "new version");
		Application.platform = platform;
		Application.openedURL = null;
		Application.quit = false;
		return panel;
	}

	[Fact]
	public void AndroidDownloadsTheApkAndOpensIt() {
		// Binding to port 0 makes the system choose a free loopback port, which is then released
		// for the HTTP listener.
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		using (HttpListener server = new HttpListener()) {
			server.Prefixes.Add("http://127.0.0.1:" + port + "/");
			server.Start();
			// Answers one request with three bytes, which the test then expects to find in the
			// saved file.
			server.GetContextAsync().ContinueWith(request => {
				request.Result.Response.OutputStream.Write(new byte[] { 1, 2, 3 });
				request.Result.Response.Close();
			});
			UpdatePanel panel = NewVersion(RuntimePlatform.Android);
			AppConst.AndroidApkUrl = "http://127.0.0.1:" + port + "/files/game.apk";
			panel.TipsButtonFun();
		}
		string apk = Path.Combine(Application.persistentDataPath, "game.apk");
		Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(apk));
		Assert.Equal(apk, Application.openedURL);
		Assert.False(Application.quit);
	}

	[Fact]
	public void OtherAddressesOpenAndQuitAndAFailedDownloadShowsTheTip() {
		UpdatePanel panel = NewVersion(RuntimePlatform.Android);
		// Expects an Android address without .apk to be opened directly, followed by a quit,
		// instead of being downloaded.
		AppConst.AndroidApkUrl = "http://127.0.0.1:1/store";
		panel.TipsButtonFun();
		Assert.Equal("http://127.0.0.1:1/store", Application.openedURL);
		Assert.True(Application.quit);

		panel = NewVersion(RuntimePlatform.WindowsPlayer);
		AppConst.PCExeUrl = "http://127.0.0.1:1/game.exe";
		panel.TipsButtonFun();
		Assert.Equal("http://127.0.0.1:1/game.exe", Application.openedURL);
		Assert.True(Application.quit);

		panel = NewVersion(RuntimePlatform.Android);
		AppConst.AndroidApkUrl = "http://127.0.0.1:1/game.apk";
		panel.TipsButtonFun();
		Assert.Null(Application.openedURL);
		Assert.NotEqual("new version", panel.tipsText.text);
		Assert.True(panel.tipMessageBox.activeSelf);
	}
}
