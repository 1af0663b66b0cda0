using System;
using System.IO;
using System.Net.Http;
using UnityEngine;

namespace MidaRo {
	public class DownProject {
		/// <summary>
		/// Saves url in the data folder as fileName.apk; a forced update then opens the file, which
		/// hands it to the installer. A failure sends its reason to the tip box.
		/// </summary>
		public void Begin(string url, string fileName, bool forced) {
			string path = Path.Combine(Application.persistentDataPath, fileName + ".apk");
			try {
				using (HttpClient client = new HttpClient()) {
					File.WriteAllBytes(path, client.GetByteArrayAsync(url).GetAwaiter().GetResult());
				}
			} catch (Exception e) {
				AppFacade.Instance.SendMessage("UpdateTips", "下载失败：" + e.Message);
				return;
			}
			if (forced) {
				Application.OpenURL(path);
			}
		}
	}
}
