/*
 * Tests UpdatePanel as driven by AppFacade messages. Extraction should fill the bar to its full
 * 1586 width and set the finished text. A failed extraction shows the reason, and the tip button
 * retries it. Progress messages stop moving the bar once the panel is destroyed, and the tip-word
 * animation ends with it.
 */
using System.IO;
using MidaRo;
using UnityEngine;
using Xunit;

public class UpdatePanelTests {
	[Fact]
	public void ExtractsThePackageWhileTheBarFills() {
		// Two files, one in a subfolder, so the data folder lacks two and the count message
		// carries 2.
		string package = Scene.NewFolder();
		Directory.CreateDirectory(Path.Combine(package, "sub"));
		File.WriteAllText(Path.Combine(package, "a.bundle"), "a");
		File.WriteAllText(Path.Combine(package, "sub", "b.bundle"), "b");
		UpdatePanel panel = Scene.Start(package);
		Assert.Equal("b", File.ReadAllText(Path.Combine(Application.persistentDataPath, "sub", "b.bundle")));
		Assert.Equal(1586f, panel.Bar.sizeDelta.x);
		Assert.Equal(1f, panel.BarImage.fillAmount);
		Assert.Equal("资源解压完成", panel.LoadText.text);
	}

	[Fact]
	public void FailedExtractionShowsTheReasonAndTheButtonRetries() {
		// A shared static; cleared so that, as this test expects, the tip button retries
		// extraction.
		AppConst.isNeedToDown = false;
		// The package folder does not exist yet, so Directory.GetFiles throws, and its message,
		// which names the path, reaches the tip box.
		string package = Path.Combine(Scene.NewFolder(), "package");
		UpdatePanel panel = Scene.Start(package);
		Assert.True(panel.tipMessageBox.activeSelf);
		Assert.Contains(package, panel.tipsText.text);
		Directory.CreateDirectory(package);
		File.WriteAllText(Path.Combine(package, "a.bundle"), "a");
		panel.TipsButtonFun();
		Assert.False(panel.tipMessageBox.activeSelf);
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "a.bundle")));
		Assert.Equal("资源解压完成", panel.LoadText.text);
	}

	[Fact]
	public void MessagesMoveTheBarUntilThePanelIsDestroyed() {
		UpdatePanel panel = Scene.Start(Scene.NewFolder());
		AppFacade facade = AppFacade.Instance;
		facade.SendMessage("UpdateMessageCount", 200);
		for (int i = 0; i < 50; i++) {
			facade.SendMessage("UpdateMessage", "1");
		}
		// Fifty steps of 200 on a 1586-wide bar: 1586 × 50 / 200 = 396.5.
		Assert.Equal(396.5f, panel.Bar.sizeDelta.x);
		facade.SendMessage("UpdateMessageCount", 0);
		// With the count set to 0, a "2" message is expected to fill the bar and show the loading
		// text.
		facade.SendMessage("UpdateMessage", "2");
		Assert.Equal(1586f, panel.Bar.sizeDelta.x);
		Assert.Equal("正在加载资源（不消耗流量）", panel.LoadText.text);
		// Destroy takes effect in the next Step. Afterwards, new messages are expected to leave
		// the bar where it was.
		Object.Destroy(panel.gameObject);
		Engine.Step(0.1f);
		facade.SendMessage("UpdateMessageCount", 200);
		facade.SendMessage("UpdateMessage", "1");
		Assert.Equal(1586f, panel.Bar.sizeDelta.x);
	}

	[Fact]
	public void TipWordsPlayUntilThePanelIsDestroyed() {
		UpdatePanel panel = Scene.Start(Scene.NewFolder());
		AppFacade.Instance.SendMessage("SHOWTIPWORDS", null);
		Assert.True(panel.gameLoadTipWords.activeSelf);
		Assert.False(panel.gameLoadTipImage.activeSelf);
		SequenceFrameAnim anim = panel.gameLoadTipWords.GetComponent<SequenceFrameAnim>();
		Assert.True(anim.frames[0].activeSelf);
		// One step of exactly frameTime brings the timer to frameTime, so the animation moves from
		// frame 0 to frame 1.
		Engine.Step(anim.frameTime);
		Assert.False(anim.frames[0].activeSelf);
		Assert.True(anim.frames[1].activeSelf);
		Object.Destroy(panel.gameObject);
		Engine.Step(0.1f);
		// Expects the separate tip-words object to be destroyed along with the panel.
		Assert.DoesNotContain(panel.gameLoadTipWords, Engine.Objects);
	}
}
