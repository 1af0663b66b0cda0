// Runs the start scene: the package folder is the first argument, the data folder the second.
using System;
using UnityEngine;

Application.streamingAssetsPath = args[0];
Application.persistentDataPath = args[1];
UpdatePanel panel = StartScene.Load();
for (int frame = 0; frame < 3; frame++) {
	Engine.Step(1 / 30f);
}
Console.WriteLine("LoadText: " + panel.LoadText.text);
Console.WriteLine("Bar: width " + panel.Bar.sizeDelta.x + ", fill " + panel.BarImage.fillAmount);
if (panel.tipMessageBox.activeSelf) {
	Console.WriteLine("Tip box: " + panel.tipsText.text);
}
