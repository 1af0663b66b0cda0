/*
 * Drives the resource update screen: it listens for named update messages, turns their counts into
 * a progress bar and status texts, and shows a tip box. The tip box's button either resumes
 * resource extraction or starts a client download. Messages are registered in Awake and removed in
 * OnDestroy from the same name list. UpdateMessageCount must arrive before the UpdateMessage calls
 * so the progress rate has a total to divide by. NewVersion_TIPS sets the global flag that sends
 * the tip button down the download path.
 */
using System.Collections.Generic;
using System;
using MidaRo;
using UnityEngine;
using UnityEngine.UI;
using ProtoMsg;


public class UpdatePanel: LuaBehaviour
{
	private string m_CurFileSize = string.Empty;
	private int m_TotalCount = 0;
	private int m_CurCount = 0;
	private string m_CurFileUpdateSpeed = string.Empty;
	public GameObject tipMessageBox;
	public Text tipsText;
	public Button TipsButton;

	public RectTransform Bar;
	public GameObject BarHead;
	public Image BarImage;
	public Text LoadText;
	public Text LoadSpeedText;
	public Text FileNumText;
	public Text FileSizeText;
	public Text PercentText;
	public Text CurGameVersionText;

	public GameObject gameLoadTipWords;
	public GameObject gameLoadTipImage;
	private SequenceFrameAnim gameLoadTipWordsCs;

	bool barheadStatus = false;
	float barwidth = 0f;
	float barheight = 0f;
	int loadTextLen = 20;
	private static Dictionary<string, int> ds;


	List<string> loadTextlist = new List<string> ()
	{
		"不要太在乎输赢，好好享受游戏吧！",
		"心态，心态，心态！",
		"成为VIP就可以领取签到奖励！",
		"绑定手机才可以发送邮件！",
		"输了也不要灰心，更大的胜利就在前方！",
		"破产不要紧，每天可以免费领取1次破产补助!",
		"向好友赠送礼物可以增加魅力值！",
		"增加魅力值会奖励一定的金币！",
		"游戏在第三关后会进行神秘探宝哦!",
		"第一关有16个及以上宝石相连，据说会有大事发生！",
		"第二关有20个及以上宝石相连，据说会有大事发生！",
		"第一关有24个及以上宝石相连，据说会有大事发生！",
		"游戏线数和单线金币越多，奖励越丰富！",
		"游戏点累了？试试托管吧！",
		"完善帐号信息能让您的帐号更加安全！",
		"不要轻易相信其他玩家链接和消息，小心上当受骗！",
		"官方禁止私下交易，好的游戏环境要靠大家共同维护！",
		"绑定手机可以获得金币奖励哦！",
		"又没中到大奖？试试使用幸运石增加点运气吧！",
		"想要中到更大的奖励吗？快试试超级下注吧！",
		"中到超级大奖后会放到视频中被人膜拜哦！",
		"精彩刺激的游戏即将开始……",
		"不要太羡慕别人一夜暴富！",
		"我的人生我主宰，就在今天！",
		"其实大奖并没有想的那么复杂，我也行，so easy！"
	};

	/// <summary>
	/// Builds a fresh list on each access, so Awake and OnDestroy pass equal but distinct lists.
	/// </summary>
	private List<string> MessageList {
		get {
			return new List<string>() { 
				"UpdateMessage", 
				"UpdateExtract", 
				"UpdateDownload",
				"UpdateProgress",
				"UpdateMessageCount",
				"UpdateMessageFileSize",
				"UpdateSucceed",
				"UpdateTips",
				"NewVersion_TIPS",
				"SHOWTIPWORDS"
			};
		}
	}

	void Awake()
	{
		
		tipMessageBoxActivite (false);
		loadTextLen = loadTextlist.Count;
		
		// Captures the bar's laid-out height before collapsing its width to zero; that height is
		// reused for every later resize.
		barwidth = Bar.rect.width;
		barheight = Bar.rect.height;
		Bar.sizeDelta = new Vector2(0,barheight);
		BarImage.fillAmount = 0;
		RemoveMessage (this,MessageList);
		RegisterMessage (this, MessageList);
	}
	void Start(){
		gameLoadTipWordsCs = gameLoadTipWords.transform.GetComponent<SequenceFrameAnim>();
		gameLoadTipWords.SetActive (false);
		gameLoadTipImage.SetActive (true);
	}

	public override void OnMessage(IMessage message)
	{
		string name = message.Name;
		object body = message.Body;
		switch (name) {
		case "UpdateMessageCount":			//资源开始更新资源
			m_TotalCount = (int)body;
			m_CurCount = 0;
			break;
		case "SHOWTIPWORDS":
			gameLoadTipWords.SetActive (true);
			gameLoadTipWordsCs.PlayOrStop (true);
			gameLoadTipImage.SetActive (false);
			break;
		case "UpdateMessageFileSize":	//资源文件大小
			m_CurFileSize = body.ToString() + "KB";
			break;
		case "UpdateMessage"://资源开始更新前的加载信息
			{
				m_CurCount++;
					
				// For example, a total of 40 and a count of 10 give 0.25 and a bar width of 396.5;
				// with a total of 0, the float division yields infinity, which the clamp turns
				// into 1.
				float rate = (float) m_CurCount / m_TotalCount;
				if(rate>1){
					rate = 1;
				}
				barwidth = rate * 1586;
				Bar.sizeDelta = new Vector2(barwidth,barheight);
				BarImage.fillAmount = rate;	
				if(body.ToString() == "2"){
					LoadText.text = "正在加载资源（不消耗流量）";
				}else{
					// Other messages replace the text with a random tip only on the first message
					// and on every 20th one, so the tip does not change on every file.
					if(m_CurCount % 20 == 0 || m_CurCount == 1){
						LoadText.text = getRandomLoadText();	
					}	
				}
				
				if(!barheadStatus){
					barheadStatus = true;
					BarHead.SetActive(barheadStatus);
				}

				if(barheadStatus && barwidth > 1586){
					barheadStatus = false;
					BarHead.SetActive(barheadStatus);
				}
			}
			break;
		case "UpdateProgress":		//资源开始更新
			{
				m_CurFileUpdateSpeed = body.ToString();
			}
			break;
		case "UpdateSucceed"://资源更新完毕
			LoadText.text = body.ToString ();
			// Reuses the last computed width; only the fill image is forced to full.
			Bar.sizeDelta = new Vector2(barwidth,barheight);
			BarImage.fillAmount = 1f;	
			break;
		case "UpdateTips":
			tipMessageBoxActivite (true,body.ToString ());
			break;
		case "NewVersion_TIPS":
			AppConst.isNeedToDown = true;
			tipMessageBoxActivite (true,body.ToString ());
			break;
		}
	}
	string getRandomLoadText(){
		System.Random random = new System.Random ();
		// Next returns an index from 0 up to but not including loadTextLen, which Awake set to the
		// list's count.
		return loadTextlist [random.Next (loadTextLen)];
	}
	void tipMessageBoxActivite(bool showOrHide,string tips=""){
		tipMessageBox.SetActive (showOrHide);
		// Hiding, or showing with empty tips, leaves the previous text in place.
		if(showOrHide && tips!=string.Empty){
			tipsText.text = tips;
		}
	}

	public void TipsButtonFun(){
		// Without a pending new version, the button closes the box, resets the count and checks
		// extraction again.
		if (!AppConst.isNeedToDown) {
			m_CurCount = 0;
			tipMessageBoxActivite (false);

			GameManager gameManager = AppFacade.Instance.GetManager<GameManager> ("GameManager");
			gameManager.CheckExtractResource ();
		} else {
			int platform = Util.GetRunPlatform ();
			string downURL = string.Empty;
			if (platform == 2) {
				downURL = AppConst.AndroidApkUrl;
				string[] downloadstr = AppConst.AndroidApkUrl.Split('/');
				// The last path segment decides the branch: for a URL ending in game.apk, the name
				// passed to DownProject is game, the text before the first dot; otherwise the URL
				// is opened externally and the app exits.
				string apkStr = downloadstr[downloadstr.Length-1];
				if (apkStr.IndexOf(".apk") != -1)
				{
					//有Apk强更
					string fileName = apkStr.Split('.')[0];//文件名
					AppFacade.Instance.GetManager<DownProject>("DownProject").Begin(downURL,fileName,true);
				} else {
					downURL = AppConst.AndroidApkUrl;
					Application.OpenURL(downURL);
					Util.ExitApp();
				}
			} else if (platform == 1) {
				downURL = AppConst.PCExeUrl;
				Application.OpenURL(downURL);
				Util.ExitApp();
			} else if (platform == 3) {
				downURL = AppConst.IOSUrl;
			}
		}
	}
	void OnDestroy() {
		if (gameLoadTipWordsCs != null) {
			gameLoadTipWordsCs.GODestroy();
			Debugger.LogError ("======================");
		}
		RemoveMessage (this,MessageList);
	}
}
