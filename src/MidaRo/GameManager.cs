using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace MidaRo {
	public class GameManager {
		/// <summary>
		/// Copies the package's files that the data folder lacks, reporting each to UpdatePanel; a
		/// failure sends its reason to the tip box instead.
		/// </summary>
		public void CheckExtractResource() {
			AppFacade facade = AppFacade.Instance;
			string package = Application.streamingAssetsPath;
			string data = Application.persistentDataPath;
			try {
				List<string> lacking = new List<string>();
				foreach (string file in Directory.GetFiles(package, "*", SearchOption.AllDirectories)) {
					string name = Path.GetRelativePath(package, file);
					if (!File.Exists(Path.Combine(data, name))) {
						lacking.Add(name);
					}
				}
				facade.SendMessage("UpdateMessageCount", lacking.Count);
				foreach (string name in lacking) {
					string target = Path.Combine(data, name);
					Directory.CreateDirectory(Path.GetDirectoryName(target));
					File.Copy(Path.Combine(package, name), target);
					facade.SendMessage("UpdateMessage", "2");
				}
				facade.SendMessage("UpdateSucceed", "资源解压完成");
			} catch (Exception e) {
				facade.SendMessage("UpdateTips", "资源解压失败：" + e.Message);
			}
		}
	}
}
