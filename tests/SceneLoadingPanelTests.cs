/*
 * Tests SceneLoadingPanel. Show is expected to load the prefab from the SceneLoading bundle in the
 * data folder and place it under layer 4's parent node. Init fades the panel in and calls the
 * first callback, and Reverse fades it out, calls the second callback and destroys the panel.
 * Without the bundle file, Show gives null.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneLoadingPanelTests {
	[Fact]
	public void FadesInThenOutAndIsDestroyed() {
		Scene.Start(Scene.NewFolder());
		// An empty file is enough here, because the stub's LoadFromFile only checks that the file
		// exists.
		File.WriteAllText(Path.Combine(Application.persistentDataPath, "SceneLoading"), "");
		SceneLoadingPanel prefab = new GameObject("Prefab").AddComponent<SceneLoadingPanel>();
		prefab.Img = new GameObject("Img").AddComponent<Image>();
		prefab.loadingBg = new GameObject("Bg");
		AssetBundle.Give("SceneLoading", "SceneLoadingPanel", prefab.gameObject);
		SceneLoadingPanel panel = SceneLoadingPanel.Show();
		Assert.Equal("Layer4", panel.transform.parent.gameObject.name);
		bool shown = false;
		bool hidden = false;
		panel.Init(() => shown = true, () => hidden = true);
		// Cumulative times: the background is hidden at 0.2 s, shown at 0.46 s with the fade
		// unfinished, and done with alpha 1 at 0.56 s.
		Engine.Step(0.2f);
		Assert.False(panel.loadingBg.activeSelf);
		Engine.Step(0.26f);
		Assert.True(panel.loadingBg.activeSelf);
		Assert.False(shown);
		Engine.Step(0.1f);
		Assert.True(shown);
		Assert.Equal(1f, panel.Img.color.a);
		panel.Reverse();
		// The fade-out is expected to take more than 0.3 s and at most 0.6 s, after which the
		// panel leaves Engine.Objects.
		Engine.Step(0.3f);
		Assert.False(hidden);
		Engine.Step(0.3f);
		Assert.True(hidden);
		Assert.Equal(0f, panel.Img.color.a);
		Assert.DoesNotContain(panel.gameObject, Engine.Objects);
	}

	[Fact]
	public void ShowIsNullWithoutTheBundle() {
		Scene.Start(Scene.NewFolder());
		Assert.Null(SceneLoadingPanel.Show());
	}
}
