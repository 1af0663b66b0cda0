/*
 * Keeps one shared registry of per-game download settings keyed by game name, plus a second index
 * from asset bundle name to game name, so either key reaches the same configData record.
 * SetGameData fills both indexes together. The lookups return null instead of throwing on an
 * unknown key. GetJsonString logs the name-keyed dictionary as JSON and returns it.
 */
using UnityEngine;
using System.Collections.Generic;

namespace MidaRo {
	public class configData {
		public string name;
		public string url;//下载路径
		public string backUrl1;//备份下载路径
		public string backUrl2;//备份下载路径
		public bool isShow;//是否展示
		public bool isAvailable;//是否游戏地址是否可用 
		public int index;//游戏索引，用于区分游戏顺序
		public string abName;//ab文件名
		public string gameName;//显示在下载界面的游戏名
		public configData(string name, string gameName, string url, string back1, string back2, string abName, int index = 0, bool isShow = true, bool isAvailable = true){
			this.name = name;
			this.gameName = gameName;
			this.url = url;
			this.backUrl1 = back1;
			this.backUrl2 = back2;
			this.isShow = isShow;
			this.isAvailable = isAvailable;
			this.index = index;
			this.abName = abName;
		}
	}
	public class DownloadUrlManager {
		private string ctrlName;
		public string CtrlName{
			set{
				ctrlName = value;
			}
			get{
				return ctrlName;
			}
		}
		private static DownloadUrlManager instance;
		/// <summary>
		/// Created lazily on first access; because the constructor is private, this getter is the
		/// only way to obtain an instance.
		/// </summary>
		public static DownloadUrlManager Instance{
			get{
				if (instance == null) {
					instance = new DownloadUrlManager ();
				}
				return instance;
			}
		}

		List<string> gameList = new List<string>();
		Dictionary<string,configData> configs = new Dictionary<string, configData>();

		private DownloadUrlManager(){
			
		}
		/// <summary>
		/// Dictionary.Add throws on a name that is already present, and the second Add throws on a
		/// repeated abName; if only the second throws, the name stays registered without an abName
		/// entry.
		/// </summary>
		public void SetGameData(string name, configData data){
			configs.Add(name, data);
			abGame.Add(data.abName, name);
		}
		public void SetGameData(string name, string gameName, string url, string back1, string back2,string abName, int index=0, bool isShow = true, bool isAvailable = true){
			
			SetGameData(name, new configData(name, gameName, url, back1, back2, abName, index, isShow, isAvailable));
			
		}

		public configData GetGameDataByName(string name){
			configData data;
			if (configs.TryGetValue(name, out data)){
				return data;
			}
			return null;
		}
				
		Dictionary<string, string> abGame = new Dictionary<string, string>(); 
		public configData GetGameDataByABName(string ABname){
			string name;
			if(abGame.TryGetValue(ABname, out name)){
				return GetGameDataByName(name);
			}
			return null;
		}
		public string GetJsonString(){
			Util.Log(SimpleJson.SimpleJson.SerializeObject(configs));
			return SimpleJson.SimpleJson.SerializeObject(configs);
		}
	}
}
