/*
 * Tests the DownloadUrlManager singleton. A game is stored under its list name, the lookups by
 * name and by bundle name return the same object, and GetJsonString gives JSON keyed by list name.
 * The assembly attribute runs tests one at a time, because they share static singletons and
 * Application's folders.
 */
using System;
using MidaRo;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DownloadUrlManagerTests {
	[Fact]
	public void KeepsTheGamesToDownload() {
		// The instance outlives each test, so every test uses names of its own.
		DownloadUrlManager manager = DownloadUrlManager.Instance;
		manager.SetGameData("listA", "Game A", "http://a", "a1", "a2", "abA", 1);
		manager.SetGameData("listB", new configData("listB", "Game B", "http://b", "b1", "b2", "abB"));
		Assert.Equal("http://a", manager.GetGameDataByName("listA").url);
		Assert.Same(manager.GetGameDataByName("listA"), manager.GetGameDataByABName("abA"));
		Assert.Same(manager.GetGameDataByName("listB"), manager.GetGameDataByABName("abB"));
		JObject json = JObject.Parse(manager.GetJsonString());
		Assert.Equal(1, (int)json["listA"]["index"]);
		Assert.Equal("abB", (string)json["listB"]["abName"]);
	}

	[Fact]
	public void UnknownNamesAndClashes() {
		DownloadUrlManager manager = DownloadUrlManager.Instance;
		Assert.Null(manager.GetGameDataByName("none"));
		Assert.Null(manager.GetGameDataByABName("none"));
		manager.SetGameData("clashA", "A", "u", "", "", "abClash");
		// Expects a reused list name to throw, and a reused bundle name too, but only after clashB
		// has already been stored under its name.
		Assert.Throws<ArgumentException>(() => manager.SetGameData("clashA", "A", "u", "", "", "abOther"));
		Assert.Throws<ArgumentException>(() => manager.SetGameData("clashB", "B", "u", "", "", "abClash"));
		Assert.Equal("B", manager.GetGameDataByName("clashB").gameName);
	}
}
