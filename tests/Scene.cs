using System.IO;
using UnityEngine;

static class Scene {
	public static string NewFolder() {
		return Directory.CreateTempSubdirectory().FullName;
	}

	/// <summary>
	/// Loads the start scene on a new data folder and runs its first frame.
	/// </summary>
	public static UpdatePanel Start(string package) {
		Application.streamingAssetsPath = package;
		Application.persistentDataPath = NewFolder();
		UpdatePanel panel = StartScene.Load();
		Engine.Step(0.1f);
		return panel;
	}
}
