// The start scene's objects, made as the engine would load them.
using System.Reflection;
using MidaRo;
using UnityEngine;

public static class StartScene {
	/// <summary>
	/// Main, and the update panel with an object for each of its fields; the bar is laid out
	/// 1586 wide, and the tip words' frames are blank placeholders.
	/// </summary>
	public static UpdatePanel Load() {
		new GameObject("Main").AddComponent<Main>();
		UpdatePanel panel = new GameObject("UpdatePanel").AddComponent<UpdatePanel>();
		foreach (FieldInfo field in typeof(UpdatePanel).GetFields()) {
			GameObject go = new GameObject(field.Name);
			field.SetValue(panel, field.FieldType == typeof(GameObject) ? go : go.AddComponent(field.FieldType));
		}
		panel.Bar.sizeDelta = new Vector2(1586, 30);
		panel.gameLoadTipWords.AddComponent<SequenceFrameAnim>().frames = new GameObject[] { new GameObject("Frame1"), new GameObject("Frame2") };
		return panel;
	}
}
