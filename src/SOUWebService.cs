using UnityEngine;
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Text;
using LitJson;
using FullInspector;
using UniRx;
using UniRx.Triggers;
using UnionAssets.FLE;
using DG.Tweening;

public class SOUWebService : BaseBehavior<FullInspector.FullSerializerSerializer>
{
	#region Fields

	[InspectorCategory("WebService")] private SOUResource.DornelinSOUResource SOUR = new SOUResource.DornelinSOUResource();
	[InspectorCategory("WebService")] public UserService.DornelinSOUUser SOUU = new UserService.DornelinSOUUser();
	[InspectorCategory("WebService")] public PlayService.PlayService SOUP = new PlayService.PlayService();
	[InspectorCategory("WebService")] public SouGameService.SouGameService SOUGS = new SouGameService.SouGameService();

	private const int UserSessionIsNull = 2003;
	private const string InviteComdAccept = "Accept";
	private const string InviteComdDeny = "Deny";

	private static object _lock = new object();
	private static SOUWebService _Inst;
	private static bool IsApplicationQuitting = false;

	[InspectorCategory("WebService")] public bool IsConnect = false;
	public static bool IsInit = false;
	public static bool IsFriendBattle = false;
	private bool IsFirstInit = false;
	
	[InspectorCategory("WebService")] public bool IsOtherAccount;

	private DataRowCollection DRows;
	private DataColumnCollection DColumns;
	private StringBuilder Sb = new StringBuilder();

	//clear///////////////////////
	[InspectorCategory("WebService")] public UserData MyData = new UserData();

	//init/////////////////////////
	public List<AttendenceData> AttendenceList = new List<AttendenceData>();
	public Dictionary<int, SOUEpisodeData> CachingEpisodeData = new Dictionary<int, SOUEpisodeData>();

	private DeckListCreater DeckCreater = new DeckListCreater();
	private Queue<Action> TitleInitEventListener = new Queue<Action>();

	//SetProfilelIcon Don't exist type///////////////
	private ProfileIcon RequestProfileData;

	//InitScenarioData//////////////////
	public Dictionary<int, Dictionary<int, NodeData>> NodeClearData = new Dictionary<int, Dictionary<int, NodeData>>();

	//Get node reward///////////////////////
	private PopUp ScenarioPopup;
	private List<NodeRewardData> NodeRewardList = new List<NodeRewardData>();

	//SetPlayState////////////////
	private UserData.State CachedPlayState;

	//request friend
	private List<FriendData> TempSearchFriendList = new List<FriendData>();

	//request friend invite
	public bool IsInviteCount = false;
	//request friend , post, rank only
	private List<FriendData> TempItemList = new List<FriendData>();

	//post data//////////////
	public Dictionary<long, ReuseSOUPostData> CachingPostDataList = new Dictionary<long, ReuseSOUPostData>();

	//Fiedl
	public BattleState CurBattleState = BattleState.None;
	private List<BattleFieldInfo> TempBFInfoList = new List<BattleFieldInfo>();

	//SendCommend
	private int SendCount = 0;
	private bool FailBattleCommSendMail;
	private string SendCommErrorTitle = "Battle SendCommFail";
	public string SendCommErrorText = string.Empty;

	private List<BattleComm> BattleCommList = new List<BattleComm>();

	private List<int> BuyResult = new List<int>();
	public Dictionary<int, ShopItemData> ShopBoosterData = new Dictionary<int, ShopItemData>();
	[InspectorCategory("ShopDatas")] public Dictionary<int, ShopItemData> ShopSkinData = new Dictionary<int, ShopItemData>();
	public Dictionary<int, ShopItemData> ShopGemStoneData = new Dictionary<int, ShopItemData>();
	public Dictionary<string, bool> ShopSkinIsBuy = new Dictionary<string, bool>();

	//-------Notice-Area----------
	public List<NoticeData> NoticeList = new List<NoticeData>();

	private List<BasicPopup.AlertData> CouponAlertData = new List<BasicPopup.AlertData>();

	[InspectorCategory("SkinList")]public Dictionary<int, Dictionary<long, ShardSkinData>> ShardSkinList = new Dictionary<int, Dictionary<long, ShardSkinData>>();
	private Dictionary<int, bool> IsGetSkinData = new Dictionary<int, bool>();
	public AlbumDataSet AlbumData = new AlbumDataSet();

	//ranking data/////////////////////////////////////////////
	private List<UserRankData> RankingList = new List<UserRankData>();

	//battle record////////////////
	private List<BattleRecordData> BattleRecordList = new List<BattleRecordData>();

	//deck////////////////
	public long testid;
	private Action LoadSelectDeckCallBack;

	//shard action////////////////
	private InvenCard KeepShardActionInvenCard;
	private int SelectSkinShardID;

	#endregion //Fields

	public event Action GoogleOnComplete;

	#region Properties

	public static SOUWebService Inst
	{
		get
		{
			if (IsApplicationQuitting)
				return null;

			lock(_lock)
			{
				if (_Inst == null)
				{
					GameObject NewGameObject = GameObject.Find("SOUWebService");

					if (NewGameObject == null)
					{
						NewGameObject = new GameObject("SOUWebService");
						_Inst = NewGameObject.AddComponent<SOUWebService>();
					}
					else
					{
						_Inst = NewGameObject.GetComponent<SOUWebService> ();
					}

					DontDestroyOnLoad(NewGameObject);
				}

				return _Inst;
			}
		}
	}

	private event Action FirstInitEvent;


	#endregion //Properties
	
	#region LifeCycles
	
	private void Awake()
	{
		SOUP.GetBattleCommListAtWaitByUserCompleted += new PlayService.GetBattleCommListAtWaitByUserCompletedEventHandler(SOUP_GetBattleCommListAtWaitByUserCompleted);
	}

	private void OnEnable()
	{
		Application.logMessageReceived += Application_logMessageReceived;
	}

	private void OnDisable()
	{
		Application.logMessageReceived -= Application_logMessageReceived;
	}

	private void Application_logMessageReceived(string condition, string stackTrace, LogType type)
	{
		StringBuilder errorLog = null;
		switch (type) {
		case LogType.Exception:
			errorLog = new StringBuilder();
			errorLog.AppendFormat("LevelName : {0}\n\n", Application.loadedLevelName);
			switch (Application.loadedLevelName) {
			case "Battle":
			case "Single":
				errorLog.AppendFormat("[ChainData]\nCurPhase : {0}, CurTurn : {1}, CurArcaneTurn : {2}\n", 
					(Application.loadedLevelName == "Battle" ? GM.Inst.CurPhase : GMSingleMode.GMSInst.CurPhase).ToString(),
					(Application.loadedLevelName == "Battle" ? GM.Inst.CurTurn : GMSingleMode.GMSInst.CurTurn).ToString(),
					ArcaneManager.Inst.CurArcaneTurn.ToString());
				if ((Application.loadedLevelName == "Battle" ? GM.Inst.CurPhase : GMSingleMode.GMSInst.CurPhase) == Phase.Magic) {
					var chainEnumerator = ArcaneManager.Inst.ChainCardList.GetEnumerator();
					errorLog.Append("-------------------ChainCardList-------------------\n");
					while (chainEnumerator.MoveNext()) {
						errorLog.AppendFormat("User:{0}, Sn:{1}, Name:{2}, TargetCount:{3}\n", 
							chainEnumerator.Current.user.ToString(),
							chainEnumerator.Current.attacker.ThisData.sn.ToString(),
							chainEnumerator.Current.attacker.ThisData.name,
							chainEnumerator.Current.targets.Count.ToString());
					}
					errorLog.Append("-------------------End-------------------\n");
				}
				break;
			}
			errorLog.AppendFormat("[BattleData] \n FieldID:{0} / My : {1} / Other : {2} \n\n", MyData.BattleFieldID, MyData.UserID, MyData.BattleOtherUserID);
			errorLog.AppendFormat("[condition]\n{0}\n\n", condition);
			errorLog.AppendFormat("[StackTrace]\n{0}\n\n", stackTrace);
			SendSOUTestMail("SOUException", errorLog.ToString());
			errorLog.Remove(0, errorLog.Length);
			errorLog = null;
			break;
		#region Development

		case LogType.Log:
			Debug.Log(string.Format("condition:{0}\nstackTrace:{1}", condition, stackTrace));
			break;
		default:
			break;
		}
				#endregion
	}

	[InspectorCategory("WebService")]
	[InspectorButton]
	public void MailTest()
	{
		SendSOUMail("tester@mail.example", GameSettings.MailPassword, "SOUException", "TEst");
	}

	public void GoogleInit()
	{
		try {
			SA_Singleton<GooglePlayConnection>.instance.addEventListener("player_connected", OnPlayerConnected);
			SA_Singleton<GooglePlayConnection>.instance.addEventListener("player_disconnected", OnPlayerDisconnected);
			GooglePlayConnection.ActionConnectionResultReceived += ActionConnectionResultReceived;
			GooglePlayManager.ActionOAuthTokenLoaded += ActionOAuthTokenLoaded;
			SA_Singleton<GooglePlayManager>.instance.addEventListener("achievement_updated", OnAchievementUpdated);

			if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) { }
			SA_Singleton<GooglePlayConnection>.instance.connect();
		} catch (Exception) { }
	}

	private void OnPlayerConnected()
	{
		SA_StatusBar.text = "Player Connected";
	}

	private void OnPlayerDisconnected()
	{
		SA_StatusBar.text = "Player Disconnected";
	}

	private void ConncetButtonPress()
	{
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
		{
			SA_Singleton<GooglePlayConnection>.instance.disconnect();
		}
		else
		{
			SA_Singleton<GooglePlayConnection>.instance.connect();
		}
	}

	private void GoogleConnectSucess()
	{
		Google_UserDataLoad();

		if (GoogleOnComplete != null)
			GoogleOnComplete();
	}

	private void InitPush()
	{
		SA_Singleton<GoogleCloudMessageService>.instance.addEventListener("cloud_message_service_registration_failed", OnRegFailed);
		SA_Singleton<GoogleCloudMessageService>.instance.addEventListener("cloud_message_service_registration_recived", OnRegstred);
		SA_Singleton<GoogleCloudMessageService>.instance.addEventListener("cloud_message_loaded", OnMessageLoaded);

		SA_Singleton<GoogleCloudMessageService>.instance.InitPushNotifications();

		GoogleCloudMessageService.ActionCouldMessageLoaded = OnLoadLastMessage;
		SA_Singleton<GoogleCloudMessageService>.instance.LoadLastMessage();
	}

	private void OnRegFailed()
	{
	}
	private void OnRegstred()
	{
	}

	private void OnMessageLoaded()
	{
	}

	private void OnLoadLastMessage(string text)
	{
		SA_Singleton<GoogleCloudMessageService>.instance.RemoveLastMessageInfo();
	}

	private void ActionConnectionResultReceived(GooglePlayConnectionResult result)
	{
		if (result.IsSuccess)
		{
			GoogleConnectSucess();
		}
	}

	public void Google_UserDataLoad()
	{
		MyData.SocialData.PlatformType = SocialUserData.Platform.Google;
		MyData.SocialData.SocialId = SA_Singleton<GooglePlayManager>.instance.player.playerId;
		SA_Singleton<GooglePlayManager>.instance.LoadToken();
		MyData.SocialData.SocialToken = SA_Singleton<GooglePlayManager>.instance.loadedAuthToken;
		MyData.SocialData.Url = "https://plus.google.com/";
	}

	private void ActionOAuthTokenLoaded(string token)
	{
		MyData.SocialData.SocialToken = SA_Singleton<GooglePlayManager>.instance.loadedAuthToken;
	}

	private void OnAchievementUpdated(CEvent e)
	{
		GP_GamesResult result = e.data as GP_GamesResult;

		SA_StatusBar.text = "Achievment Updated: Id: " + result.achievementId + "\n status: " + result.message;
		AN_PoupsProxy.showMessage("Achievment Updated ", "Id: " + result.achievementId + "\n status: " + result.message);
	}

	public void TitleInit(Action onComplete)
	{
		TitleInitEventListener.Enqueue(SetProfileList);
		TitleInitEventListener.Enqueue(GetDailyQuest);
		TitleInitEventListener.Enqueue(CheckAttendence);
		TitleInitEventListener.Enqueue(CheckEpisode);
		TitleInitEventListener.Enqueue(GetExtractGem);
		TitleInitEventListener.Enqueue(GetAchievementList);
		TitleInitEventListener.Enqueue(GetMyTickets);
		TitleInitEventListener.Enqueue(InitMailAddress);
		TitleInitEventListener.Enqueue(PushRegistID);
		TitleInitEventListener.Enqueue(GetOfferItem);
		TitleInitEventListener.Enqueue(GetShopItemList);
		TitleInitEventListener.Enqueue(GetAlbumData);

		TitleInitEventListener
			.ToObservable(Scheduler.ThreadPool)
			.Select(a => {
				a.Invoke();
				return a.Method.Name;
			})//in thread
			.ObserveOnMainThread()
			.Subscribe(_ => {}, ex => {
				Debug.Log(ex.ToString());
				Application.Quit();
				return;
			}, () => {
				if (onComplete != null)
					onComplete();
				TitleInitEventListener.Clear();
			});
	}

	public void GetOfferItem() {
		SOUU.GetOfferItemByUser(MyData.UserKey, MyData.UserID);
	}

	private void InitMailAddress()
	{
		DataSet ds = SOUR.SouUserInquiry("GM_System_1");

		DataRow row = null;

		for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
		{
			row = ds.Tables[0].Rows[i];
			SendEMail.Init(row["Sender"].ToString(), GameSettings.MailPassword);
			SendEMail.Add(row["Recipient"].ToString());
		}
	}

	[InspectorButton]
	public void FirstInit()
	{
		if (!IsFirstInit)
		{
			FirstInitEvent += InitBasicUserData;
			IsFirstInit = true;
		}
		
		FirstInitEvent();
	}

	public void Init(bool value)
	{
		IsConnect = false;
	}

	public void Init(string deviceID)
	{
		MyData.DeviceID = deviceID;
		MyData.SetPlatform(PlatformType.Android);
	}

	private void OnDestroy()
	{
		if (MyData.BattleFieldID != 0)
		{
			SendDirectGiveUp();
		}
		
		QuitSetOfflineState();
		
		IsApplicationQuitting = true;
	}

	private void OnApplicationQuit()
	{
		if (MyData.BattleFieldID != 0)
		{
			SendDirectGiveUp();
		}
		
		QuitSetOfflineState();
		
		IsApplicationQuitting = true;
	}

	private void GetResourceData()
	{
		DataSet platformInfo = SOUR.GetPlatformInfoList();
		DataSet serviceIfno = SOUR.GetServiceInfoList();
	}

	#endregion // LifeCycles

	#region User/Session

	[InspectorCategory("WebService")]
	[InspectorButton]
	public void GetSession()
	{
		ThreadPool.QueueUserWorkItem(a => UseUserService());
	}

	// For testing.
	[InspectorButton]
	public void UserDataClear()
	{
		MyData.Clear();
		IsConnect = false;
		AttendenceList.Clear();
		CachingPostDataList.Clear();
		NodeClearData.Clear();
		NodeRewardList.Clear();
		CurBattleState = BattleState.None;
		TempBFInfoList.Clear();
		TempItemList.Clear();
		TempSearchFriendList.Clear();
	}




	private void UseUserService()
	{
		UserService.EventResult result = SOUU.GetUserSession(MyData.PlatformID, MyData.DeviceID);

		switch (result.ResultCode)
		{
			//Succes will return session key
			case (int)ExceptionCode.Success:
				MyData.SetUserIdAndSession(result.ResultReference);
				CheckUserSession();
				IsInit = true;
				break;
			//Root session is null, create user.
			case UserSessionIsNull:
				CreateUser(result.ResultReference);
				break;
		}
	}

	private void CreateUser(string session)
	{
		UserService.EventResult result = SOUU.CreateUserInfo(session, MyData.PlatformID, MyData.DeviceID);

		switch (result.ResultCode)
		{
			case (int)ExceptionCode.Success:
				UseUserService();
				break;
			case 10002:
				break;
			case 1001:
				break;
		}
	}

	private void CheckUserSession()
	{
		UserService.EventResult result = SOUU.CheckUserSession(MyData.UserID, MyData.UserKey);

		if (result.ResultCode == (int)ExceptionCode.Success)
		{
			IsConnect = true;
		}
	}

	public void UpdateUserInfo()
	{
		SOUU.GetUserInfoCompleted += SOUU_GetUserInfoCompleted; ;
		SOUU.GetUserInfoAsync(MyData.UserKey, MyData.UserID);
	}

	private void SOUU_GetUserInfoCompleted(object sender, UserService.GetUserInfoCompletedEventArgs args)
	{
		try
		{
			SOUU.GetUserInfoCompleted -= SOUU_GetUserInfoCompleted;

			DataSet ds = args.Result;

			if (ds == null)
			{
				return;
			}
			MyData.NickName = ds.Tables[0].Rows[0][UserData.InfoField.NickName.ToString()].ToString();
			MyData.Powder = Convert.ToInt32(ds.Tables[0].Rows[0][UserData.InfoField.Powder.ToString()]);
			MyData.GemStone = Convert.ToInt32(ds.Tables[0].Rows[0][UserData.InfoField.GemStone.ToString()]);
			MyData.PlayState = (UserData.State)Convert.ToInt32(ds.Tables[0].Rows[0][UserData.InfoField.PlayState.ToString()]);

			//exposed scene - feel unsafe thread
			DataManager.EnqueueMainThreadWork("NewMain", () => {
				MenuManager.Inst.NickNameLabel.text = Inst.MyData.NickName.ToString();
				MenuManager.Inst.PowderLabel.text = Inst.MyData.Powder.ToString();
				MenuManager.Inst.GemStoneLabel.text = Inst.MyData.GemStone.ToString();
			});
		}
		catch (Exception ex)
		{
		}
	}

	public string PrintTable(DataSet ds)
	{
		if (ds == null)
		{
			return "DataSet Is Null";
		}

		Sb.Remove(0, Sb.Length);

		for (int i = 0; i < ds.Tables.Count; i++)
		{
			Sb.AppendFormat("Table Name [{0}]\n", ds.Tables[i].TableName);

			DRows = ds.Tables[i].Rows;
			DColumns = ds.Tables[i].Columns;

			Sb.Append("[index]");

			for (int j = 0; j < DColumns.Count; j++)
			{
				Sb.AppendFormat("[{0}]", DColumns[j].ToString());
			}

			Sb.Append("\n");


			for (int inRow = 0; inRow < DRows.Count; inRow++)
			{
				Sb.AppendFormat("[{0}]", inRow.ToString());

				for (int inCol = 0; inCol < DColumns.Count; inCol++)
				{
					Sb.AppendFormat("[{0}]", DRows[inRow][DColumns[inCol]].ToString());
				}

				Sb.Append("\n");
			}

			Sb.Append("---------------------------------------------------------");
		}

		return Sb.ToString();
	}

	#endregion

	public string EditorUseUserService(PlatformType platform, string deviceID)
	{
		MyData.SetPlatform(platform);
		MyData.DeviceID = deviceID;
		UserService.EventResult result = SOUU.GetUserSession(MyData.PlatformID, MyData.DeviceID);

		switch (result.ResultCode)
		{
			//Succes will return session key
			case (int)ExceptionCode.Success:
				MyData.SetUserIdAndSession(result.ResultReference);
				CheckUserSession();
				return "SucessSession";
			//Root session is null, create user.
			case UserSessionIsNull:
				CreateUser(result.ResultReference);
				return "SucessCreateSession";
			default:
				return result.ResultCode.ToString();
		}
	}

	public int EditorAddAuth(AuthType authType,string authID, string authToken, string Url, string nickName)
	{
		UserService.EventResult result = SOUU.InsertUserAuth(MyData.UserKey, MyData.UserID, (int)authType, authID, authToken, nickName, Url);

		return result.ResultCode;
	}

	#region Friend

	public int EditorSendFriendRequest(string nickName)
	{
		if (SearchFriendNickName(nickName))
		{
			for (int i = 0; i < TempSearchFriendList.Count; i++)
			{
				//data bind for friendreqest item.
			}

			UserService.EventResult result = SOUU.InsertUserInvite(MyData.UserKey, MyData.UserID,
				TempSearchFriendList[TempSearchFriendList.Count - 1].UserID, TempSearchFriendList[TempSearchFriendList.Count - 1].NickName);

			return result.ResultCode;
		}
		else
			return -1;
	}

	#endregion // Friend
	
	#region Title

	public bool IsServerOpen(string deviceID, string version)
	{
		SouGameService.EventResult eventData = SOUGS.CheckServerState(deviceID, version);
		
		switch (eventData.ResultCode)
		{
			case 0:
				return true;
			case 4001:
				AndroidToast.ShowToastNotification("[4001] 서버가 닫혀 있습니다.");
				DataManager.LoadWebView(StaticManager.LINK_MAINTENANCE);
				break;
			case 4002:
				AndroidToast.ShowToastNotification("업데이트가 필요합니다.");
				Application.OpenURL("http://update.example/usercontrol.php");
				break;
			case 4003:
				AndroidToast.ShowToastNotification("[4003] 서버 점검 중입니다");
				DataManager.LoadWebView(StaticManager.LINK_MAINTENANCE);
				break;
			default:
				AndroidToast.ShowToastNotification(string.Format("[{0}]{1}",eventData.ResultCode.ToString(),eventData.ResultReference));
				break;
		}

		return false;
	}

	public void EnterMainMenuEvent()
	{
		InitUserShardList();
		InitDeckList();
		SetDeckByShardList();
		MyData.RemoveBattleFieldData();
	}

	#endregion

	#region Auth

	public void SendSOUMailByRequestBlock(string title, string text)
	{
		ThreadPool.QueueUserWorkItem(a => {
			SendEMail.Send(string.Format("SOU [{0}/{1}] {2}", MyData.UserID, MyData.NickName, title), text, () => { });
			DataManager.EnqueueMainThreadWork(string.Empty, () => {
				RequestBlock.Inst.Reset();
			});
		});
	}

	public void SendSOUMail(string title, string text)
	{
		SendEMail.Send(string.Format("SOU [{0}/{1}] {2}", MyData.UserID, MyData.NickName, title), text, null);
	}

	public void SendSOUMail(string address, string pass, string title, string text)
	{
		SendEMail.Send(address, pass, string.Format("SOU [{0}/{1}] {2}", MyData.UserID, MyData.NickName, title), text, null);
	}

	public void SendSOUTestMail(string title, string text)
	{
		SendEMail.Send("tester@mail.example", GameSettings.MailPassword, string.Format("SOU [{0}/{1}] {2}", MyData.UserID, MyData.NickName, title), text, null);
	}

	public bool CheckUserAccount()
	{
		UserService.EventResult result = SOUU.CheckUserInfoAndUserAuth(MyData.DeviceID, MyData.SocialData.SocialId.ToString());
		
		switch (result.ResultCode)
		{
			case (int)ExceptionCode.Success:
				MyData.SetUserIdAndSession(result.ResultReference);
				return true;
			case 2008:
				MyData.SetUserIdAndSession(result.ResultReference);
				return true;
			//not exist user
			case 1008:
				MyData.SetUserIdAndSession(result.ResultReference);
				return false;
		}

		return false;
	}

	public bool CheckAuth()
	{
		DataSet ds = SOUU.GetUserAuthListByUser(MyData.UserKey, MyData.UserID);

		if (ds != null && ds.Tables[0].Rows.Count > 0)
		{
			MyData.NickName = ds.Tables[0].Rows[0]["NickName"].ToString();
			return true;
		}
		
		return false;
	}

	public bool AddAuth(int authType, string authID, string authToken, string nickName, string profileURL)
	{
		UserService.EventResult result = SOUU.InsertUserAuth(MyData.UserKey, MyData.UserID, authType,
			authID, authToken, nickName, profileURL);

		Debug.Log(string.Format("userid:{0}/result:{1}", MyData.UserID, JsonMapper.ToJson(result)));

		switch (result.ResultCode)
		{
			case (int)ExceptionCode.Success:
				return true;
			case 10002:
				CheckUserSession();
				return true;
			case 2005:
				return false;
			default:
				return false;
		}
	}

	public bool CheckNickName(string nickName)
	{
		SouGameService.EventResult eventData = SOUGS.CheckUserNickName(nickName);

		if (eventData.ResultCode == (int)ExceptionCode.Success)
		{
			return true;
		}

		return false;
	}

	#endregion

	#region Push

	public void RecordUserPush(string rgID)
	{
		UserService.EventResult result = SOUU.RecordUserPush(MyData.UserKey,MyData.UserID,MyData.PlatformID,rgID);
		
		switch (result.ResultCode)
		{
			case (int)ExceptionCode.Success:
				break;
			default:
				PrintResult(result.RequestMethod, result.ResultCode, result.ResultReference);
				break;
		}
	}

	void PrintResult(string methodName, int code, string refr)
	{
	}

	void PushRegistID()
	{
		DataManager.EnqueueMainThreadWork(string.Empty, () => {
			if (!PlayerPrefs.HasKey("PushKey"))
			{
				GoogleCloudMessageService.ActionCMDRegistrationResult = result => {

					if (result.isSuccess)
					{						
						PlayerPrefs.SetString("PushKey", result.RegistrationDeviceId);
						
						Inst.RecordUserPush(result.RegistrationDeviceId);
					}
					else if (result.isFailure)
					{
					}
				};
				
				SA_Singleton<GoogleCloudMessageService>.instance.RgisterDevice();
			}
		});
	}

	#endregion

	#region BasicData

	public void InitBasicUserData()
	{
		UserService.EventResult result = SOUU.ApplyBasicValueByUser(MyData.UserKey, MyData.UserID);

		SOUU.UpdateMiniIconByUser(MyData.UserKey, MyData.UserID, 1);
	}

	#endregion

	#region ProFile Icon

	public void FirstSetMiniProfile()
	{
		ProfileIcon basicIcon = new ProfileIcon();

		SetProfileIcon(basicIcon);
	}

	public void SetProfileList()
	{
		MyData.ProfileList.Clear();
		DataSet ds = SOUU.CheckMiniIconByUser(MyData.UserKey, MyData.UserID);

		ProfileIcon data = new ProfileIcon();

		DataRow row = null;

		for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
		{
			row = ds.Tables[0].Rows[i];
			data.Index = i;
			data.ProfileID = Convert.ToInt32(row["ProfileID"]);
			data.ProfileApply = Convert.ToBoolean(row["ProfileApply"]);

			if (data.ProfileApply)
			{
				MyData.ApplyProfile = data;
			}

			MyData.ProfileList.Add(data);
		}
	}

	#endregion

	#region DailyQuest

	public void GetDailyQuest()
	{
		MyData.DailyQuestList.Clear();
		DataSet ds = SOUU.InsertUserQuestDaily(MyData.UserKey, MyData.UserID);
		DailyQuestData data = new DailyQuestData();
		DataRow row = null;

		for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
		{
			row = ds.Tables[0].Rows[i];
			data.Index = i;
			data.ID = Convert.ToInt64(row["ID"]);
			data.Code = row["Code"].ToString();
			data.NameKr = row["NameKr"].ToString();
			data.DetailKr = row["DetailKr"].ToString();
			data.CompleteCount = Convert.ToInt32(row["CompleteCount"]);
			data.TargetCount = Convert.ToInt32(row["TargetCount"]);
			data.QuestEnd = Convert.ToBoolean(row["QuestEnd"]);
			data.QuestReward = Convert.ToBoolean(row["QuestReward"]);
			data.ItemType = Convert.ToInt32(row["ItemType"]);
			data.ItemID = Convert.ToInt32(row["ItemID"]);
			data.ItemCount = Convert.ToInt32(row["ItemCount"]);
			MyData.DailyQuestList.Add(data);
		}
	}

	#endregion
	#region Attendence
	public void CheckAttendence()
	{
		UserService.EventResult result = SOUU.CheckAttendenceEvent(MyData.UserKey, MyData.UserID);

		switch (result.ResultCode)
		{
			case (int)ExceptionCode.Success:
				MyData.CurAttendenceCount = Convert.ToInt32(result.ResultReference);
				break;
			case 1005:
				break;
			default:
				PrintResult(result.RequestMethod, result.ResultCode, result.ResultReference);
				break;
		}

		DataSet ds = SOUGS.CheckAttendenceReward();
		AttendenceData data = new AttendenceData();
		AttendenceList.Clear();
		DataRow row = null;

		for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
		{
			row = ds.Tables[0].Rows[i];
			data.ID = Convert.ToInt32(row["ID"]);
			data.ItemType = Convert.ToInt32(row["ItemType"]);
			data.ItemID = Convert.ToInt32(row["ItemID"]);
			data.ItemCount = Convert.ToInt32(row["ItemCount"]);
			AttendenceList.Add(data);
		}
	}

	#endregion

	#region Episode

	public List<SOUEpisodeData> EpisodeDataList { get { return new List<SOUEpisodeData>(CachingEpisodeData.Values); } }

	public void CheckEpisode()
	{
		MyData.EpisodeDataList.Clear();

		List<SOUEpisodeData> tempList = new List<SOUEpisodeData>();
		SOUEpisodeData data = new SOUEpisodeData();
		DataSet ds = SOUU.CheckEpisodeDataByUser(MyData.UserKey, MyData.UserID);

		data.DataType = SOUEpisodeData.Type.MyEpi;

		DataRow row = null;

		for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
		{
			row = ds.Tables[0].Rows[i];
			data.ID = Convert.ToInt32(row["ID"]);
			data.Code = row["Code"].ToString();
			data.EpisodeType = Convert.ToInt32(row["EpisodeType"]);
			tempList.Add(data);
		}

		data = new SOUEpisodeData();
		data.DataType = SOUEpisodeData.Type.NotEpi;

		ds = SOUU.CheckEpisodeDataNotUser(MyData.UserKey, MyData.UserID);

		row = null;

		for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
		{
			row = ds.Tables[0].Rows[i];
			data.ID = Convert.ToInt32(row["EpisodeID"]);
			data.ShopID = Convert.ToInt32(row["ID"]);
			data.ItemType = Convert.ToInt32(row["ItemType"]);
			data.ItemID = Convert.ToInt32(row["ItemID"]);
			data.ItemCount = Convert.ToInt32(row["ItemCount"]);
			data.IsPackage = Convert.ToBoolean(row["PackageValue"]);
			data.EpisodeType = Convert.ToInt32(row["EpisodeType"]);
			data.EpisodeName = row["BuyName"].ToString();

			if (data.IsPackage)
			{
				if (!MyData.PackageDataList.ContainsKey(data.EpisodeType))
					MyData.PackageDataList.Add(data.EpisodeType, data);
			}
			else
			{
				tempList.Add(data);
			}
		}

		MyData.EpisodeDataList.AddRange(tempList.OrderBy(o => o.ID));

		data = new SOUEpisodeData();
		data.DataType = SOUEpisodeData.Type.OpenEpi;
		row = null;

		for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
		{
			row = ds.Tables[1].Rows[i];
			data.ID = Convert.ToInt32(row["OpenEpisodeID"]);
			data.EpisodeType = Convert.ToInt32(row["OpenEpisodeType"]);
			data.EpisodeName = row["OpenName"].ToString();
			MyData.EpisodeDataList.Insert(Mathf.Clamp(data.ID - 1, 0, ds.Tables[1].Rows.Count), data);
		}

		CachingEpisodeData.Clear();
		for (int i = 0; i < MyData.EpisodeDataList.Count; i++)
			if (!CachingEpisodeData.ContainsKey(MyData.EpisodeDataList[i].ID))
				CachingEpisodeData.Add(MyData.EpisodeDataList[i].ID, MyData.EpisodeDataList[i]);
	}

	#endregion

	public void GetExtractGem()
	{
		UserService.EventResult result = SOUU.GetExtractGemShard(MyData.UserKey, MyData.UserID);
        switch (result.ResultCode)
		{
            case (int)ExceptionCode.Success:
				break;
        }
	}

	#region Achievement

	public void GetAchievementList()
	{
		DataSet ds = SOUU.CheckUserAchievementListByUser(MyData.UserKey, MyData.UserID);

		DataRow row = null;

		MyData.AchievementList.Clear();

		for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
		{
			row = ds.Tables[0].Rows[i];
			AchievementData data = new AchievementData();
			data.Index = i;
			data.ID = Convert.ToInt64(row["ID"]);
			data.AchievementID = Convert.ToInt32(row["AchievementID"]);
			data.NameKr = row["NameKr"].ToString();
			data.DetailKr = row["DetailKr"].ToString();
			data.AchievementType = Convert.ToInt32(row["AchievementType"]);
			data.ConditionType = Convert.ToInt32(row["ConditionType"]);
			data.TargetID = Convert.ToInt32(row["TargetID"]);
			data.TargetCount = Convert.ToInt32(row["TargetCount"]);
			data.CompleteCount = Convert.ToInt32(row["CompleteCount"]);
			data.ItemType = Convert.ToInt32(row["ItemType"]);
			data.ItemID = Convert.ToInt32(row["ItemID"]);
			data.ItemCount = Convert.ToInt32(row["ItemCount"]);
			data.AchievementEnd = Convert.ToBoolean(row["AchievementEnd"]);
			data.AchievementReward = Convert.ToBoolean(row["AchievementReward"]);

			MyData.AchievementList.Add(data);
		}
	}

	#endregion

	#region GetMyTickets

	public void GetMyTickets()
	{
		DataSet ds = SOUU.CheckTicketByUser(MyData.UserKey, MyData.UserID);
		DataRow row = null;

		TicketData data = new TicketData();

		MyData.MyTicketData.Clear();

		for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
		{
			row = ds.Tables[0].Rows[i];
			data.TicketID = Convert.ToInt32(row["TicketID"]);
			data.TicketCount = Convert.ToInt32(row["TicketCount"]);

			if (!MyData.MyTicketData.ContainsKey(data.TicketID))
			{
				MyData.MyTicketData.Add(data.TicketID, data);
			}
		}
	}

	public bool CheckBoosterTicket()
	{
		if (MyData.MyTicketData.ContainsKey(1))
		{
			return MyData.MyTicketData[1].TicketCount > 0;
		}
		else
		{
			return false;
		}
	}

	public int[] UseBoosterTicket(int itemID)
	{
		UserService.EventResult result = SOUU.DoUseTicketByUser(MyData.UserKey, MyData.UserID, 1, itemID);

		BuyResult.Clear();

		switch (result.ResultCode)
		{
			case 0:
				result.ResultReference = result.ResultReference.Trim();
				string[] resultSets = result.ResultReference.Split(',');
				for (int i = 0; i < resultSets.Length; i++)
				{
					if (!string.IsNullOrEmpty(resultSets[i]))
						BuyResult.Add(Convert.ToInt32(resultSets[i]));
				}
				break;
		}

		return BuyResult.ToArray();
	}

	#endregion
	#region Setter

	public void SetProfileIcon(ProfileIcon data)
	{
		RequestProfileData = data;

		this.UpdateAsObservable()
			.Select(_ => SOUU.UpdateMiniIconByUser(MyData.UserKey, MyData.UserID, RequestProfileData.ProfileID))
			.First()
			.Subscribe(a => {
				if (a.ResultCode == (int)ExceptionCode.Success)
				{
					MyData.ApplyProfile = RequestProfileData;
				}
				else
				{
					PrintResult(a.RequestMethod, a.ResultCode, a.ResultReference);
				}
			}, ex => { });
	}

	#endregion

	#region GetScenarioState

	public void InitScenarioData(int episodeID)
	{
		if (!NodeClearData.ContainsKey(episodeID))
		{
			NodeClearData.Add(episodeID, new Dictionary<int, NodeData>());
			DataSet ds = SOUU.GetUserScenarioByUser(MyData.UserKey, MyData.UserID, episodeID);
			DataRow row = null;
			NodeData data = null;

			for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
			{
				row = ds.Tables[0].Rows[i];
				data = new NodeData();
				data.NodeID = Convert.ToInt32(row["ScenarioID"]);
				data.ScenarioType = (SOUNode.ScenarioType)Convert.ToInt32(row["ScenarioType"]);
				data.ClearCount = Convert.ToInt32(row["ClearCount"]);
				data.ClearRank = Convert.ToInt32(row["ClearRank"]);
				data.IsOpen = true;
				if (!NodeClearData[episodeID].ContainsKey(data.NodeID))
					NodeClearData[episodeID].Add(data.NodeID, data);
			}
		}
	}

	//editorWork
	public NodeData GetScenarioData(int episodeID, int nodeID)
	{
		NodeData data = new NodeData();

		if (NodeClearData.ContainsKey(episodeID) && NodeClearData[episodeID].ContainsKey(nodeID))
		{
			data = NodeClearData[episodeID][nodeID];
		}

		return data;
	}

	public void AddOpenNode(int nodeID, NodeData data)
	{
		if (!NodeClearData[DataManager.Inst.SelectEpisodeID].ContainsKey(nodeID))
		{
			NodeClearData[DataManager.Inst.SelectEpisodeID].Add(nodeID, data);
		}
	}

	#endregion

	#region Set Clear 

	public void ClearNode(int nodeID)
	{
		UserService.EventResult result = SOUU.UpdateScenarioDataByUser(MyData.UserKey, MyData.UserID, nodeID);

		if (result.ResultCode == (int)ExceptionCode.Success)
		{
			DataManager.Inst.IsSingleClear = true;

			string[] splitResult = result.ResultReference.Split(',');
			string[] shardList = splitResult[2].Split(';');
			NodeClearRewardData data = new NodeClearRewardData();

			for (int i = 0; i < shardList.Length; i++)
			{
				if (!shardList[i].Equals("0"))
				{
					data.Type = NodeRewardType.Shard;
					data.StringValue = shardList[i];
					DataManager.Inst.QueueNodeClearData.Enqueue(data);
				}
			}

			int episodeID = Convert.ToInt32(splitResult[3]);

			if (episodeID != 0)
			{
				data.Type = NodeRewardType.Episode;
				data.IntValue = episodeID;

				if (CachingEpisodeData.ContainsKey(episodeID))
				{
					SOUEpisodeData episode = CachingEpisodeData[episodeID];
					episode.DataType = SOUEpisodeData.Type.MyEpi;
					CachingEpisodeData[episodeID] = episode;
				}

				DataManager.Inst.QueueNodeClearData.Enqueue(data);
			}
		}
	}

	#endregion

	#region Node Reward

	public void GetNodeReward(int nodeID, PopUp popup)
	{
		NodeRewardList.Clear();
		if (ScenarioPopup == null)
		{
			ScenarioPopup = popup;
		}

		SOUU.GetScenarioRewardCompleted += new UserService.GetScenarioRewardCompletedEventHandler(SOUU_GetScenarioRewardCompleted);
		SOUU.GetScenarioRewardAsync(nodeID);
	}

	private void SOUU_GetScenarioRewardCompleted(object sender, UserService.GetScenarioRewardCompletedEventArgs args)
	{
		try
		{
			SOUU.GetScenarioRewardCompleted -= SOUU_GetScenarioRewardCompleted;

			if (args.Result.ResultCode == (int)ExceptionCode.Success)
			{
				string[] splitResult = args.Result.ResultReference.Split('/');

				string[] split = null;
				NodeRewardData data;
				data = new NodeRewardData();
				for (int i = 0; i < splitResult.Length; i++)
				{
					split = splitResult[i].Split(',');
					data.Sn = split[0];
					data.Count = split[1];
					NodeRewardList.Add(data);
				}

				//in thread
				DataManager.EnqueueMainThreadWork("WorldMap", () => {
					if (ScenarioPopup != null)
					{
						ScenarioPopup.SetReward(NodeRewardList.ToArray());
					}
				});
			}
		}
		catch (Exception ex)
		{
		}
	}

	public void CheckSingleModeData(bool isOnline,int questType,int actType, int actProperty)
	{
		if (isOnline)
		{
			return;
		}

		SOUP.CheckUserQuestForAICompleted += new PlayService.CheckUserQuestForAICompletedEventHandler(SOUP_CheckUserQuestForAICompleted); 
		SOUP.CheckUserQuestForAIAsync(MyData.UserKey, MyData.UserID, questType, actType, actProperty);
	}

	private void SOUP_CheckUserQuestForAICompleted(object sender, PlayService.CheckUserQuestForAICompletedEventArgs args)
	{
		try
		{
			SOUP.CheckUserQuestForAICompleted -= SOUP_CheckUserQuestForAICompleted;

			if (args.Result.ResultCode == (int)ExceptionCode.Success)
			{

			}
		}
		catch (Exception ex)
		{
		}
	}

	#endregion

	#region Quest

	public bool GetDailyQuestReward(long questID)
	{
		UserService.EventResult result = SOUU.DoUserQuestDailyReward(MyData.UserKey, MyData.UserID, questID);

		if (result.ResultCode == (int)ExceptionCode.Success)
		{
			return true;
		}

		return false;
	}

	#endregion

	#region Achievement

	public bool GetAchievementReward(long targetID)
	{
		UserService.EventResult result = SOUU.DoUserUserAchievementReward(MyData.UserKey, MyData.UserID, targetID);

		if (result.ResultCode == (int)ExceptionCode.Success)
		{
			return true;
		}

		return false;
	}

	#endregion

	#region SetPlayState
	public void SetPlayState(UserData.State stateType)
	{
		if (MyData.PlayState == stateType)
		{
			return;
		}

		CachedPlayState = stateType;

		SOUU.UpdateUserInfoCompleted += new UserService.UpdateUserInfoCompletedEventHandler(SOUU_UpdateUserInfoCompleted);
		SOUU.UpdateUserInfoAsync(MyData.UserKey, MyData.UserID, "PlayState", ((int)stateType).ToString(), string.Empty);
	}

	private void SOUU_UpdateUserInfoCompleted(object sender, UserService.UpdateUserInfoCompletedEventArgs args)
	{
		try
		{
			SOUU.UpdateUserInfoCompleted -= SOUU_UpdateUserInfoCompleted;

			if(args.Result.ResultCode == (int)ExceptionCode.Success)
			{
				MyData.PlayState = CachedPlayState;
			}
		}

		catch (Exception ex)
		{
		}
	}

	public void QuitSetOfflineState()
	{
		SOUU.UpdateUserInfo(MyData.UserKey, MyData.UserID, "PlayState", ((int)UserData.State.OFFLINE).ToString(), string.Empty);
	}
	#endregion

	#region Friend
	/// <summary>
	/// nk : dynamic NickName Search and send
	/// </summary>
	public bool SendFriendRequest(string nickName)
	{
		if (SearchFriendNickName(nickName))
		{
			for (int i = 0; i < TempSearchFriendList.Count; i++)
			{
			}
			UserService.EventResult result = SOUU.InsertUserInvite(MyData.UserKey, MyData.UserID,
				TempSearchFriendList[TempSearchFriendList.Count - 1].UserID, TempSearchFriendList[TempSearchFriendList.Count - 1].NickName);

			if (result.ResultCode == (int)ExceptionCode.Success)
			{
				return true;
			}

		}

		AndroidToast.ShowToastNotification("닉네임을 찾을 수 없습니다.");

		return false;
	}

	private bool SearchFriendNickName(string nickName)
	{
		TempSearchFriendList.Clear();

		DataSet ds = SOUU.SearchUserOfNickNameForFriendList(MyData.UserKey, MyData.UserID, nickName);


		if (ds == null)
			return false;

		for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
		{
			FriendData data = new FriendData();
			data.UserID = (Int64)ds.Tables[0].Rows[i]["PID"];
			data.NickName = ds.Tables[0].Rows[i]["NickName"].ToString();
			TempSearchFriendList.Add(data);

			if (TempSearchFriendList[i].NickName.Length == nickName.Length)
				return true;
		}

		return false;
	}

	public List<FriendData> GetInviteList()
	{
		TempItemList.Clear();
		DataSet ds = SOUU.GetUserInvitedList(MyData.UserKey, MyData.UserID);
		FriendData data;
		data = new FriendData();

		for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
		{
			data.ID = Convert.ToInt32(ds.Tables[0].Rows[i]["ID"].ToString());
			data.UserID = Convert.ToInt64(ds.Tables[0].Rows[i]["UserID"].ToString());
			data.NickName = ds.Tables[0].Rows[i]["NickName"].ToString();
			TempItemList.Add(data);
		}

		if (TempItemList.Count > 0)
			IsInviteCount = true;

		return TempItemList;
	}

	//nk : change to update action enum
	public void InviteAccept(long targetID)
	{
		UserService.EventResult result = SOUU.UpdateUserInvite(MyData.UserKey, MyData.UserID, targetID, InviteComdAccept, string.Empty, string.Empty);

		switch (result.ResultCode)
		{
			case (int)ExceptionCode.Success:
				break;
		}
	}

	//nk : change to update action enum
	public void InviteDeny(long targetID)
	{
		UserService.EventResult result = SOUU.UpdateUserInvite(MyData.UserKey, MyData.UserID, targetID, InviteComdDeny, string.Empty, string.Empty);
	}

	public List<FriendData> GetFriendList()
	{
		TempItemList.Clear();
		DataSet ds = SOUU.GetUserFriendListByUser(MyData.UserKey, MyData.UserID);

		if (ds != null)
		{
			FriendData data;
			data = new FriendData();

			for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
			{
				data.ID = Convert.ToInt32(ds.Tables[0].Rows[i]["ID"].ToString());
				data.FriendID = Convert.ToInt64(ds.Tables[0].Rows[i]["FriendID"].ToString());
				data.UserID = Convert.ToInt64(ds.Tables[0].Rows[i]["UserID"].ToString());
				data.NickName = ds.Tables[0].Rows[i]["NickName"].ToString();
                data.ProfileIcon = Convert.ToInt32(ds.Tables[0].Rows[i]["UserIcon"]);
                data.State = (UserData.State)Convert.ToInt32(ds.Tables[0].Rows[i]["PlayState"]);
				TempItemList.Add(data);
			}
		}

		return TempItemList;
	}

	public bool DeleteFriend(FriendData data)
	{
		UserService.EventResult result = SOUU.DeleteUserFriend(MyData.UserKey, MyData.UserID, data.FriendID);
		
		if (result.ResultCode == (int)ExceptionCode.Success)
		{
			return true;
		}
		else
			return false;
	}

	#endregion
	#region Post Box

	public UniRx.IObservable<bool> GetPostData()
	{
		return Observable.Start(() => {
			return SOUU.GetUserGiftBoxListByUser(MyData.UserKey, MyData.UserID);
		}, Scheduler.ThreadPool)
		.Where(a => a != null)
		.Select(a => {
			CachingPostDataList.Clear();
			DataRow row = null;
			ReuseSOUPostData data = null;

			for (int i = 0; i < a.Tables[0].Rows.Count; i++)
			{
				row = a.Tables[0].Rows[i];
				data = new ReuseSOUPostData();
				data.ID = Convert.ToInt64(row["ID"]);
				data.ItemType = Convert.ToInt32(row["ItemType"]);
				data.ItemID = Convert.ToInt32(row["ItemID"]);
				data.ItemCount = Convert.ToInt32(row["ItemCount"]);
				data.GiftType = Convert.ToInt32(row["GiftType"]);
				data.GiftSource = Convert.ToInt64(row["GiftSource"]);
				data.Subject = row["Subject"].ToString();
				data.Detail = row["Detail"].ToString();
				data.GiftReceive = Convert.ToBoolean(row["GiftReceive"]);

				CachingPostDataList.Add(data.ID, data);
			}

			return true;
		}).ObserveOnMainThread()
    		.Select(_ => {
				UIFriend.Inst.UpdatePostItem();
				return true;
		});
	}

	private void SOUU_GetUserGiftBoxListByUserCompleted(object sender, UserService.GetUserGiftBoxListByUserCompletedEventArgs args)
	{
		CachingPostDataList.Clear();

		try
		{
			SOUU.GetUserGiftBoxListByUserCompleted -= new UserService.GetUserGiftBoxListByUserCompletedEventHandler(SOUU_GetUserGiftBoxListByUserCompleted);
			DataSet ds = args.Result;

			DataRow row = null;
			ReuseSOUPostData data = null;

			for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
			{
				row = ds.Tables[0].Rows[i];
				data = new ReuseSOUPostData();
				data.ID = Convert.ToInt64(row["ID"]);
				data.ItemType = Convert.ToInt32(row["ItemType"]);
				data.ItemID = Convert.ToInt32(row["ItemID"]);
				data.ItemCount = Convert.ToInt32(row["ItemCount"]);
				data.GiftType = Convert.ToInt32(row["GiftType"]);
				data.GiftSource = Convert.ToInt64(row["GiftSource"]);
				data.Subject = row["Subject"].ToString();
				data.Detail = row["Detail"].ToString();
				data.GiftReceive = Convert.ToBoolean(row["GiftReceive"]);

				CachingPostDataList.Add(data.ID, data);
			}

			//String.Empty = NewMain
			DataManager.EnqueueMainThreadWork(string.Empty, () => {
				UIFriend.Inst.UpdatePostItem();
			});
		}
		catch (Exception ex)
		{
		}
	}

	public bool GetGift(long giftID)
	{
		UserService.EventResult result = SOUU.TransUserGiftToInven(MyData.UserKey, MyData.UserID, giftID);

		if (result.ResultCode == (int)ExceptionCode.Success)
		{
			return true;
		}

		return false;
	}

	#endregion

	#region BattleSystem

	public bool OpenBattleField(int battleType)
	{
		PlayService.EventResult result = SOUP.OpenBattleField(MyData.UserKey, MyData.UserID, 0, battleType);

		if (result.ResultCode == (int)ExceptionCode.Success)
		{
			MyData.BattleFieldID = Convert.ToInt64(result.ResultReference);
			MyData.BattleFieldOwner = true;
			CurBattleState = BattleState.Join;
			return true;
		}

		return false;
	}

	public bool OpenFriendBattleField(long friendID)
	{
		PlayService.EventResult result = SOUP.OpenBattleField(MyData.UserKey, MyData.UserID, friendID, (int)PlyMatchingType.FriendBattle);

		if (result.ResultCode == (int)ExceptionCode.Success)
		{
			MyData.BattleFieldID = Convert.ToInt64(result.ResultReference);
			MyData.LastBattleFieldInfo = GetBattleFieldInfo(MyData.BattleFieldID, 0);
			MyData.BattleOtherUserID = MyData.LastBattleFieldInfo.VisitID;
			MyData.BattleFieldOwner = true;
			CurBattleState = BattleState.Join;
			return true;
		}

		return false;
	}

	public long CheckFrieldBattleRequest()
	{
		PlayService.EventResult result = SOUP.GetFriendBattleField(MyData.UserKey, MyData.UserID);

		if (result.ResultCode == (int)ExceptionCode.Success && !result.ResultReference.Equals("0"))
		{
			return Convert.ToInt64(result.ResultReference);
		}

		return -1;
	}

	public List<BattleFieldInfo> GetNormalBattleFieldList(int battleType)
	{
		DataSet ds = SOUP.GetBattleFieldListAtWaitByUser(MyData.UserKey, MyData.UserID, battleType);
		TempBFInfoList.Clear();

		BattleFieldInfo data;

		for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
		{
			data = new BattleFieldInfo();
			
			data.ID = Convert.ToInt64(ds.Tables[0].Rows[i]["ID"]);
			data.OwnerID = Convert.ToInt64(ds.Tables[0].Rows[i]["OwnerID"]);
			data.VisitID = Convert.ToInt64(ds.Tables[0].Rows[i]["VisitID"]);
			data.FirstTurn = Convert.ToBoolean(ds.Tables[0].Rows[i]["FirstTurn"]);

			if (data.ID != 0)
				TempBFInfoList.Add(data);
		}

		return TempBFInfoList;
	}

	public BattleFieldInfo GetBattleFieldInfo(long targetID, int waitTime = 0)
	{
		DataSet ds = SOUP.GetBattleField(MyData.UserKey, MyData.UserID, targetID, waitTime);

		BattleFieldInfo data;
		data = new BattleFieldInfo();

		for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
		{
			data.ID = Convert.ToInt64(ds.Tables[0].Rows[i]["ID"]);
			data.OwnerID = Convert.ToInt64(ds.Tables[0].Rows[i]["OwnerID"]);
			data.VisitID = Convert.ToInt64(ds.Tables[0].Rows[i]["VisitID"]);
			data.FirstTurn = Convert.ToBoolean(ds.Tables[0].Rows[i]["FirstTurn"]);
		}

		return data;
	}

    public bool JoinBattleField(BattleFieldInfo info, bool isResultProcess = true)
    {
        if (info.ID == 0)
            return false;

        PlayService.EventResult result = SOUP.JoinBattleField(MyData.UserKey, MyData.UserID, info.ID);

        if (isResultProcess && result.ResultCode == (int)ExceptionCode.Success) {
            MyData.BattleFieldID = info.ID;
            MyData.BattleFieldOwner = false;
            MyData.BattleOtherUserID = info.OwnerID;

            CurBattleState = BattleState.Join;
            return true;
        }
        return false;
    }

	public bool JoinBattleField(long targetID)
	{
		BattleFieldInfo info = GetBattleFieldInfo(targetID, 0);
		PlayService.EventResult result = SOUP.JoinBattleField(MyData.UserKey, MyData.UserID, targetID);

		if (result.ResultCode == (int)ExceptionCode.Success)
		{
			MyData.LastBattleFieldInfo = info;
			MyData.BattleFieldID = targetID;
			MyData.BattleFieldOwner = false;
			MyData.BattleOtherUserID = info.OwnerID;

			CurBattleState = BattleState.Join;
			return true;
		}

		return false;
	}

	public void JoinFriendBattleField(long targetID)
	{
        IsFriendBattle = true;

		BattleFieldInfo info = GetBattleFieldInfo(targetID, 0);
		if (!Inst.JoinBattleField(info))
			return;

			MyData.LastBattleFieldInfo = info;
			MyData.BattleFieldID = targetID;
			MyData.BattleFieldOwner = false;
			MyData.BattleOtherUserID = info.OwnerID;

			CurBattleState = BattleState.Join;
	}

	public bool GetBattleField(bool isMatch, int waitTime = 0)
	{
		if (isMatch)
		{
			DataSet ds = SOUP.GetBattleField(MyData.UserKey, MyData.UserID, MyData.BattleFieldID, waitTime);
			int result = Convert.ToInt32(ds.Tables[0].Rows[0]["VisitID"]);

			if (result != 0)
			{
				MyData.BattleOtherUserID = result;
				return true;
			}
		}

		return false;
	}

	public bool GetCurBattlFieldID()
	{
		PlayService.EventResult result = SOUP.GetBattleFieldDataOfUser(MyData.UserKey, MyData.UserID, MyData.BattleOtherUserID);

		if (result.ResultCode == (int)ExceptionCode.Success)
		{
			return long.TryParse(result.ResultReference, out MyData.BattleFieldID);
		}

		SendCommErrorTitle += string.Format("___[{0}/{1}][{2}]", MyData.UserID, MyData.BattleOtherUserID, JsonMapper.ToJson(result));
		return false;
	}

	#region BattleTime

	public void GetBattleTime(BattlePanel.BattleMode mode)
	{
		switch (mode)
		{
			case BattlePanel.BattleMode.Normal:
				SOUP.GetBattleFieldMeanTimeCompleted += new PlayService.GetBattleFieldMeanTimeCompletedEventHandler(SOUP_GetBattleFieldMeanTimeCompleted);
				SOUP.GetBattleFieldMeanTimeAsync();
				break;
			case BattlePanel.BattleMode.Rank:
				SOUP.GetBattleFieldMeanTimeOfRankCompleted += new PlayService.GetBattleFieldMeanTimeOfRankCompletedEventHandler(SOUP_GetBattleFieldMeanTimeOfRankCompleted);
				SOUP.GetBattleFieldMeanTimeOfRankAsync();
				break;
			case BattlePanel.BattleMode.Event:
				SOUP.GetBattleFieldMeanTimeOfEventCompleted += new PlayService.GetBattleFieldMeanTimeOfEventCompletedEventHandler(SOUP_GetBattleFieldMeanTimeOfEventCompleted);
				SOUP.GetBattleFieldMeanTimeOfEventAsync();
				break;
		}
	}

	private void SOUP_GetBattleFieldMeanTimeCompleted(object sender, PlayService.GetBattleFieldMeanTimeCompletedEventArgs args)
	{
		SOUP.GetBattleFieldMeanTimeCompleted -= SOUP_GetBattleFieldMeanTimeCompleted;
		try
		{
			if(args.Result.ResultCode == (int)ExceptionCode.Success || args.Result.ResultCode == 1001)
			{
				MenuManager.Inst.AverageBattleReadyTime = args.Result.ResultReference;
			}
			else
			{
				MenuManager.Inst.AverageBattleReadyTime = "20:00";
			}
		}
		catch (Exception ex)
		{
		}
	}

	private void SOUP_GetBattleFieldMeanTimeOfEventCompleted(object sender, PlayService.GetBattleFieldMeanTimeOfEventCompletedEventArgs args)
	{
		SOUP.GetBattleFieldMeanTimeOfEventCompleted -= SOUP_GetBattleFieldMeanTimeOfEventCompleted;
		try
		{
			if (args.Result.ResultCode == (int)ExceptionCode.Success || args.Result.ResultCode == 1001)
			{
				MenuManager.Inst.AverageBattleReadyTime = args.Result.ResultReference;
			}
			else
			{
				MenuManager.Inst.AverageBattleReadyTime = "20:00";
			}
		}
		catch (Exception ex)
		{
		}
	}

	private void SOUP_GetBattleFieldMeanTimeOfRankCompleted(object sender, PlayService.GetBattleFieldMeanTimeOfRankCompletedEventArgs args)
	{
		SOUP.GetBattleFieldMeanTimeOfRankCompleted -= SOUP_GetBattleFieldMeanTimeOfRankCompleted;
		try
		{
			if (args.Result.ResultCode == (int)ExceptionCode.Success || args.Result.ResultCode == 1001)
			{
				MenuManager.Inst.AverageBattleReadyTime = args.Result.ResultReference;
			}
			else
			{
				MenuManager.Inst.AverageBattleReadyTime = "20:00";
			}
		}
		catch (Exception ex)
		{
		}
	}
	#endregion
	#region BattleCommend

	private int GetSendCount()
	{
		int count = SendCount;
		SendCount = 0;
		return count;
	}

	public bool SendBattleCommend(int actType, int actTarget, int actProperty, string valueList)
	{
		PlayService.EventResult result = new PlayService.EventResult();

		try {
            if (MyData.BattleFieldID == 0) {
                #if UNITY_EDITOR
                    Debug.LogError("MyData.BattleFieldID==0 !!");
                #endif
                GetCurBattlFieldID();
            }
			result = SOUP.SendBattleComm(MyData.UserKey, MyData.UserID, MyData.BattleFieldID,
                actType, actTarget, actProperty, valueList);

			if (result.ResultCode == (int)ExceptionCode.Success) {
				SendCount++;

				return true;
			} else {
				if(!FailBattleCommSendMail)
				{
					FailBattleCommSendMail = true;
					SendSOUTestMail(string.Format("[SendBattleCommError][FieldID:{0}] {1}", MyData.BattleFieldID, SendCommErrorTitle), 
						string.Format("result:{0},[{1},{2},{3}],value:{4}\n{5}",
							LitJson.JsonMapper.ToJson(result), actType, actTarget, actProperty, valueList, SendCommErrorText));
				}

				return false;
			}

		} catch (Exception ex) {
			return false;
		}
	}

	public void SendDirectGiveUp()
	{
		SendBattleCommend(0, 0, 0, JsonMapper.ToJson(new GM.CommandValueData(GM.SendCommType.GiveUp, string.Empty)));
	}

	public List<BattleComm> GetBattleCommend()
	{
		DataSet ds = SOUP.GetBattleCommListAtWaitByUser(MyData.UserKey, MyData.UserID, MyData.BattleFieldID);

		BattleCommList.Clear();
		BattleComm data;
		for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
		{
			data = new BattleComm();
			data.ID = Convert.ToInt64(ds.Tables[0].Rows[i]["ID"]);
			data.BattleID = Convert.ToInt64(ds.Tables[0].Rows[i]["BattleID"]);
			data.CommConut = Convert.ToInt32(ds.Tables[0].Rows[i]["CommCount"]);
			data.Sender = Convert.ToInt32(ds.Tables[0].Rows[i]["Sender"]);
			data.ValueList = ds.Tables[0].Rows[i]["ValueList"].ToString();
			data.RecevieCheck = Convert.ToBoolean(ds.Tables[0].Rows[i]["ReceiveCheck"]);
			BattleCommList.Add(data);
		}
		MyData.CommCount += BattleCommList.Count + GetSendCount();

		return BattleCommList;
	}

	public bool IsCommReceiving = false;
	public void GetBattleCommendDataAsync()
	{
		if(!IsCommReceiving)
		{
			IsCommReceiving = true;
			SOUP.GetBattleCommListAtWaitByUserAsync(MyData.UserKey, MyData.UserID, MyData.BattleFieldID);
		}
	}

	private void SOUP_GetBattleCommListAtWaitByUserCompleted(object sender, PlayService.GetBattleCommListAtWaitByUserCompletedEventArgs args)
	{		
		try
		{
			if (args.Result != null)
			{
				if (args.Result.Tables.Count > 0)
				{
					for (int i = 0; i < args.Result.Tables.Count; i++)
					{
						for (int j = 0; j < args.Result.Tables[i].Rows.Count; j++)
						{
							GM.Inst.RefReceiveQueue.Enqueue(JsonMapper.ToObject<GM.CommandValueData>(args.Result.Tables[i].Rows[j]["ValueList"].ToString()));
						}
					}
				}
			}
		}
		catch (System.Reflection.TargetInvocationException e)
		{
			try {
                DataManager.EnqueueMainThreadWork("Battle", () => {
                    SimpleChat.Inst.SendChatByText("[System] 접속 환경이 불안정합니다.");
                });
			}
			catch(Exception ex) {
			}
		}
		catch (Exception e)
		{
		}
		finally
		{
			IsCommReceiving = false;
		}
	}

	public void CheckUserConnectState()
	{
		SOUP.CheckBattleFieldOfPartnerCompleted += new PlayService.CheckBattleFieldOfPartnerCompletedEventHandler(SOUP_CheckBattleFieldOfPartnerCompleted);
		SOUP.CheckBattleFieldOfPartnerAsync(MyData.UserKey, MyData.BattleFieldID, MyData.UserID);
	}

	private void SOUP_CheckBattleFieldOfPartnerCompleted(object sender, PlayService.CheckBattleFieldOfPartnerCompletedEventArgs args)
	{
		try
		{
			SOUP.CheckBattleFieldOfPartnerCompleted -= SOUP_CheckBattleFieldOfPartnerCompleted;

			switch (args.Result.ResultCode)
			{
				case (int)ExceptionCode.Success:
					break;
				case 2007:
					DataManager.EnqueueMainThreadWork(string.Empty, () => {
						GM.Inst.StartCoroutine(GM.Inst.OnGiveUp(new GM.CommandValueData()));
					});
					break;
				case 1001:
					break;
			}
		}
		catch (Exception ex)
		{
		}
	}

	#endregion

	#region FriendBattle

	public void SendFriendBattleCancel()
	{
		SendBattleCommend(0, 0, 0, JsonMapper.ToJson(new GM.CommandValueData(GM.SendCommType.FriendBattleCancel, string.Empty)));
	}

	#endregion

	#region NormalBattle

	public void CloseBattleField()
	{
		if (MyData.BattleFieldID != 0)
		{
			PlayService.EventResult result = SOUP.EndBattleField(MyData.UserKey, MyData.UserID, MyData.BattleFieldID,
				!MyData.BattleFieldOwner, false);
		}
	}

	#endregion

	#endregion


	#region Shop

	public int[] BuyCard(int shopID, int itemID, int count)
	{
		UserService.EventResult result = SOUU.GetShopItemByUser(MyData.UserKey, MyData.UserID, shopID, itemID, (int)UserService.ShopItemType.NewBooster, count);

		BuyResult.Clear();
		switch (result.ResultCode)
		{
			case 0:
                result.ResultReference = result.ResultReference.Trim();
				string[] resultSets = result.ResultReference.Split(',');
				for (int i = 0; i < resultSets.Length; i++)
				{
					if (!string.IsNullOrEmpty(resultSets[i]))
						BuyResult.Add(Convert.ToInt32(resultSets[i]));
				}
				break;
			case 1006:
				break;
		}

		return BuyResult.ToArray();
	}

	public bool BuyGemStone(ShopItemData data)
	{
		UserService.EventResult result = SOUU.GetShopItemByUser(MyData.UserKey, MyData.UserID, data.ShopID, data.ItemID, data.ItemType, data.BuyCount);

		switch (result.ResultCode)
		{
			case 0:
				return true;
		}

		return false;
	}

	public UniRx.IObservable<UserService.EventResult> BuyEpisode(int shopID, int EpisodeID)
	{
		return this.UpdateAsObservable()
		.ObserveOn(Scheduler.ThreadPool)
		.Select(_ => {
			return SOUU.GetEpisodeDataBuyConByUser(MyData.UserKey, MyData.UserID, shopID, EpisodeID);
		})
		.ObserveOnMainThread()
		.First();
    }

	public int BuySkin(int shopID, int itemID)
	{
		UserService.EventResult result = SOUU.GetShopItemByUser(MyData.UserKey, MyData.UserID, shopID, itemID, (int)UserService.ShopItemType.Skin, 1);

		switch (result.ResultCode)
		{
			case 0:
				return (int)SkinBuyResultType.Sussess;
			case 2005:
				return (int)SkinBuyResultType.AlreadyHasSkin;
			default:
				return (int)SkinBuyResultType.Fail;
		}
	}


	#endregion

	#region GetShopItemList

	public void GetShopItemList()
	{
		DataSet ds = SOUGS.CheckShopItemList(MyData.UserKey, MyData.UserID);

		DataRow row = null;
		ShopItemData data;
		data = new ShopItemData();

		ShopBoosterData.Clear();
		ShopSkinData.Clear();
		ShopGemStoneData.Clear();

		//IAP_List Start
		if (ds.Tables.Count > 1)
		{
			string getStr = string.Empty;
			for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
			{
				getStr = ds.Tables[1].Rows[i]["Code"].ToString();
				if (!ShopSkinIsBuy.ContainsKey(getStr))
				{
					ShopSkinIsBuy.Add(getStr, false);
				}
			}
		}
		//IAP_List End

		for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
		{
			row = ds.Tables[0].Rows[i];
			data.ShopID = Convert.ToInt32(row["ID"]);
			data.ItemCode = row["ItemCode"].ToString();
			data.BuyName = row["BuyName"].ToString();
			data.Note = row["Note"].ToString();
			data.ItemID = Convert.ToInt32(row["ItemID"]);
			data.ItemType = Convert.ToInt32(row["ItemType"]);
			data.BuyItemType = Convert.ToInt32(row["BuyItemType"]);
			data.BuyCount = Convert.ToInt32(row["BuyCount"]);
			data.MoneyCount = Convert.ToInt32(row["MoneyCount"]);
			data.DateString = row["DateString"].ToString();

			switch (data.ItemType)
			{
				case (int)UserService.ShopItemType.NewBooster:
					if (!ShopBoosterData.ContainsKey(data.ShopID))
						ShopBoosterData.Add(data.ShopID, data);
					break;
				case (int)UserService.ShopItemType.Skin:
					data.IsBuy = true;
					if (ShopSkinIsBuy.ContainsKey(data.ItemCode)) {
						data.IsBuy = false;
					}

					if (!ShopSkinData.ContainsKey(data.ShopID))
						ShopSkinData.Add(data.ShopID, data);
					break;
				case (int)StoreItemType.Gem:
					if (!ShopGemStoneData.ContainsKey(data.ShopID))
						ShopGemStoneData.Add(data.ShopID, data);
					break;
			}
		}
	}

	#endregion

	#region GetNotice

	public NoticeData[] GetNotice()
	{
		NoticeList.Clear();
		DataSet ds = SOUGS.CheckSouNoticeData();

		NoticeData data;
		data = new NoticeData();
		DataRow row = null;

		for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
		{
			row = ds.Tables[0].Rows[i];
			data.ID = Convert.ToInt32(row["ID"]);
			data.TitleKr = row["TitleKr"].ToString();
			data.NoteKr = row["NoteKr"].ToString();
			data.UpdateAct = Convert.ToDateTime(row["UpdateAct"]);
			NoticeList.Add(data);
		}
		return NoticeList.ToArray();
	}

	#endregion

	#region Coupon

	public void UseCoupon(string code)
	{
		RequestBlock.Inst.Set();
		SOUU.DoUseCouponByUserCompleted += new UserService.DoUseCouponByUserCompletedEventHandler(SOUU_DoUseCouponByUserCompleted);
		SOUU.DoUseCouponByUserAsync(MyData.UserKey, MyData.UserID, code);
	}

	private void SOUU_DoUseCouponByUserCompleted(object sender, UserService.DoUseCouponByUserCompletedEventArgs args)
	{
		try
		{
			SOUU.DoUseCouponByUserCompleted -= SOUU_DoUseCouponByUserCompleted;

			if (args.Result.ResultCode == (int)ExceptionCode.Success)
			{
				string[] split = args.Result.ResultReference.Split(';');//item_list string / type,sn,count/type,sn,count, not toJsonString, newLine means every updated date
				string[] reward = null;
				for (int i = 0; i < split.Length; i++)
				{
					reward = split[i].Split(',');
					switch (Convert.ToInt32(reward[0]))
					{
						case (int)CouponRewardType.Shard:
							CouponAlertData.Add(new BasicPopup.AlertData(null, null, reward[1], reward[2]));
							break;
						case (int)CouponRewardType.Gem:
							CouponAlertData.Add(new BasicPopup.AlertData("쿠폰 입력 성공", string.Format(InGameText.POPUP_GEM, reward[2]), null, null));
							break;
						case (int)CouponRewardType.Powder:
							CouponAlertData.Add(new BasicPopup.AlertData("쿠폰 입력 성공", string.Format(InGameText.POPUP_POWDER, reward[2]), null, null));
							break;
						default:
							CouponAlertData.Add(new BasicPopup.AlertData("쿠폰 입력 성공", "쿠폰 보상이 선물함으로 지급되었습니다.", null, null));
							break;
					}
				}

				for (int i = 0; i < CouponAlertData.Count; i++)
					BasicPopup.Inst.AddAlertEvent(CouponAlertData[i]);

				DataManager.EnqueueMainThreadWork("NewMain", () => {
					RequestBlock.Inst.Reset();
					BasicPopup.Inst.StartAlertEvent();
				});

				CouponAlertData.Clear();
			}
			else
			{
				DataManager.EnqueueMainThreadWork("NewMain", () => {
					RequestBlock.Inst.Reset();
					BasicPopup.Inst.ShowAlert("쿠폰 사용 실패", args.Result.ResultReference);
				});
			}
		}
		catch (Exception ex)
		{
			DataManager.EnqueueMainThreadWork("NewMain", () => {
				RequestBlock.Inst.Reset();
			});
		}
	}

	#endregion

	#region UserShard

	[InspectorButton]
	public void EditorGetUserShard()
	{
		DataSet ds = SOUU.GetUserShardListByUser(MyData.UserKey, MyData.UserID);
		if (ds == null) return;

		ShardData data;
		data = new ShardData();
		DataRow row = null;

		for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
		{
			row = ds.Tables[0].Rows[i];
			data.ID = Convert.ToInt64(row["ID"]);
			data.Sn = Convert.ToInt32(row["ShardID"]);
			data.Count = Convert.ToInt32(row["ShardCount"]);
			data.SkinID = Convert.ToInt32(row["SkinID"]);
			MyData.Inventory.Add(data.Sn, data);
		}
	}

	public void InitUserShardAndDeck()
	{
		ThreadPool.QueueUserWorkItem(a => {
			InitUserShardList();
			InitDeckList();
		});
	}

	private void InitUserShardList()
	{
		MyData.Inventory.Clear();
		DataSet ds = SOUU.GetUserShardListByUser(MyData.UserKey, MyData.UserID);
		DataRow row = null;
		ShardData data;
		data = new ShardData();
		for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
		{
			row = ds.Tables[0].Rows[i];
			data.UserShardID = Convert.ToInt64(row["ID"]);
			data.Sn = Convert.ToInt32(row["ShardID"]);
			data.Count = Convert.ToInt32(row["ShardCount"]);
			data.SkinID = Convert.ToInt32(row["SkinID"]);
			
			if (!MyData.Inventory.ContainsKey(data.Sn))
				MyData.Inventory.Add(data.Sn, data);
		}
	}
	
	public int GetInventoryByShardCount(int sn)
	{
		if(MyData.Inventory.ContainsKey(sn))
			return MyData.Inventory[sn].Count;
		else
			return 0;
	}

	#endregion
	#region Deck

	public void InitDeckList()
	{
		MyData.DeckList.Clear();
		DataSet ds = SOUU.GetUserDeckListByUser(MyData.UserKey, MyData.UserID);

		DataRow row = null;
		DeckData data = null;
		for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
		{
			data = new DeckData();
			row = ds.Tables[0].Rows[i];
			data.ID = Convert.ToInt64(row["ID"]);
			data.DeckName = row["DeckName"].ToString();
			data.DeckCount = Convert.ToInt32(row["DeckCount"]);

			if (!MyData.DeckList.ContainsKey(data.ID))
				MyData.DeckList.Add(data.ID, data);

			if (i == ds.Tables[0].Rows.Count - 1)
				MyData.SelectedDeckID = data.ID;
		}

		DataManager.EnqueueMainThreadWork("NewMain", () => {
			MenuManager.Inst.IsMenuWait = false;
			RequestBlock.Inst.Reset();
		});
	}

	public void SetDeckByShardList()
	{
		DataSet ds = null;
		DataRow row = null;
		ShardData data;
		data = new ShardData();
		List<long> keyList = new List<long>(MyData.DeckList.Keys);
		for (int index = 0; index < MyData.DeckList.Count; index++)
		{
			ds = SOUU.GetUserDeckSetListByDeck(MyData.UserKey, MyData.UserID, MyData.DeckList[keyList[index]].ID);
			MyData.DeckList[keyList[index]].Units.Clear();
			MyData.DeckList[keyList[index]].Magics.Clear();
			for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
			{
				row = ds.Tables[0].Rows[i];
				data.ID = Convert.ToInt64(row["ID"]);
				data.UserShardID = Convert.ToInt64(row["UserShardID"]);
				data.Sn = Convert.ToInt32(row["ShardID"]);

				switch (DataManager.Inst.GetCardData(data.Sn).kind)
				{
					case CardTypes.KindType.Unit:
						MyData.DeckList[keyList[index]].Units.Add(data);
						break;
					case CardTypes.KindType.Magic:
						MyData.DeckList[keyList[index]].Magics.Add(data);
						break;
				}
			}
		}
	}

	public bool CreateUserDeck(string deckName)
	{
		UserService.EventResult result = SOUU.InsertUserDeck(MyData.UserKey, MyData.UserID, deckName);

		switch (result.ResultCode)
		{
			case (int)ExceptionCode.Success:
				MyData.SelectedDeckID = Convert.ToInt32(result.ResultReference);
				return true;
		}

		PrintResult(result.RequestMethod, result.ResultCode, result.ResultReference);
		return false;
	}

	private bool InsertCard(long userShardID)
	{
		UserService.EventResult result = SOUU.InsertUserDeckSet(MyData.UserKey, MyData.UserID, MyData.SelectedDeckID, userShardID);

		if (result.ResultCode == (int)ExceptionCode.Success)
		{
			return true;
		}

		return false;
	}

	[InspectorButton]
	public void loaddeck()
	{
		LoadSelectDeckByCallBack(testid, () => {

		});
	}

	public void LoadSelectDeck()
	{
		LoadSelectDeckCallBack = null;
		SOUU.GetUserDeckSetListByDeckCompleted += SOUU_GetUserDeckSetListByDeckCompleted;
		SOUU.GetUserDeckSetListByDeckAsync(MyData.UserKey, MyData.UserID, MyData.SelectedDeckID);
	}

	public void LoadSelectDeckByCallBack(long deckID, Action callBack)
	{
		SOUU.GetUserDeckSetListByDeckCompleted += SOUU_GetUserDeckSetListByDeckCompleted;
		SOUU.GetUserDeckSetListByDeckAsync(MyData.UserKey, MyData.UserID, deckID);
		MyData.SelectedDeckID = deckID;
		LoadSelectDeckCallBack = callBack;
	}

	private void SOUU_GetUserDeckSetListByDeckCompleted(object sender, UserService.GetUserDeckSetListByDeckCompletedEventArgs args)
	{
		try
		{
			SOUU.GetUserDeckSetListByDeckCompleted -= SOUU_GetUserDeckSetListByDeckCompleted;

			DataSet ds = args.Result;

			DataRow row = null;

			ShardData data;
			data = new ShardData();

			DeckData deck = MyData.SelectDeckData;

			deck.Units.Clear();
			deck.Magics.Clear();
			for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
			{
				row = ds.Tables[0].Rows[i];
				data.ID = Convert.ToInt64(row["ID"]);
				data.UserShardID = Convert.ToInt64(row["UserShardID"]);
				data.Sn = Convert.ToInt32(row["ShardID"]);

				switch (DataManager.Inst.GetCardData(data.Sn).kind)
				{
					case CardTypes.KindType.Unit:
						deck.Units.Add(data);
						break;
					case CardTypes.KindType.Magic:
						deck.Magics.Add(data);
						break;
				}
			}

			if (LoadSelectDeckCallBack != null)
			{
				LoadSelectDeckCallBack();
			}
		}
		catch (Exception ex)
		{
		}
	}

	public void SaveNewDeck(string name, ShardData[] units, ShardData[] magics)
	{
		ThreadPool.QueueUserWorkItem(a => {
			DeckCreater.Clear();
			for (int i = 0; i < units.Length; i++)
			{
				DeckCreater.AddUserShardID(units[i].UserShardID);
			}

			for (int i = 0; i < magics.Length; i++)
			{
				DeckCreater.AddUserShardID(magics[i].UserShardID);
			}

			UserService.EventResult result = SOUU.InsertUserDeckAndSet(MyData.UserKey, MyData.UserID, name, DeckCreater.GetDeckListValue());

			switch (result.ResultCode)
			{
				case (int)ExceptionCode.Failed_UserDeck_SameDeckName:
					DataManager.EnqueueMainThreadWork("NewMain", () => {
						RequestBlock.Inst.Reset();
						BasicPopup.Inst.ShowAlert("덱 저장 실패", "덱 리스트중에 중복된 이름이 있습니다.");
					});
					break;
				case (int)ExceptionCode.Failed_UserDeck_OverLegend:
					DataManager.EnqueueMainThreadWork("NewMain", () => {
						RequestBlock.Inst.Reset();
						BasicPopup.Inst.ShowAlert("덱 저장 실패", "덱에 레전드가 2장이상 포함되어 있습니다. (제한 1장)");
					});
					break;
				default:
					switch (result.ResultCode)
					{
						case (int)ExceptionCode.Success:
							string[] split = result.ResultReference.Split(',');
							MyData.SelectedDeckID = Convert.ToInt64(split[0]);
							if (!MyData.DeckList.ContainsKey(MyData.SelectedDeckID))
							{
								MyData.DeckList.Add(MyData.SelectedDeckID, new DeckData(name, MyData.SelectedDeckID));
							}

							DataManager.EnqueueMainThreadWork("NewMain", () => {
								DeckSelector.Inst.Init();
								InvenPanelManager.Inst.CurEditMode = InvenPanelManager.DeckEditMode.DeckEdit;
								RequestBlock.Inst.Reset();
								BasicPopup.Inst.ShowAlert("덱 저장", "덱이 저장되었습니다.");
							});
							LoadSelectDeck();
							break;
						case 1005:
							DataManager.EnqueueMainThreadWork("NewMain", () => {
								RequestBlock.Inst.Reset();
								BasicPopup.Inst.ShowAlert("덱 저장 실패", "덱저장 과정에서 오류가 발생하였습니다. 다시한번 시도해 주세요");
							});
							break;
						default:
							DataManager.EnqueueMainThreadWork("NewMain", () => {
								RequestBlock.Inst.Reset();
								BasicPopup.Inst.ShowAlert("덱 저장 실패", "덱 저장이 실패하였습니다.");
							});
							break;
					}
					break;
			}
		});
	}

	public void DeleteDeck(long deckID)
	{
		RequestBlock.Inst.Set();

		Observable.Start(() => {
			return SOUU.DeleteUserDeckAndSet(MyData.UserKey, MyData.UserID, deckID);
		}, Scheduler.ThreadPool)
		.Where(a => a.ResultCode == (int)ExceptionCode.Success)
		.ObserveOnMainThread()
		.Subscribe(_ => {
			InvenPanelManager.Inst.CreateDeckSetting();

			if (MyData.DeckList.ContainsKey(deckID))
			{
				MyData.DeckList.Remove(deckID);
			}

			DeckSelector.Inst.Init();
			RequestBlock.Inst.Reset();
            BasicPopup.Inst.ShowAlert(LocalizeManager.GetData("DECK_REMOVE_TITLE"), LocalizeManager.GetData("DECK_REMOVE_CONTENT"));
		}, ex => {
			RequestBlock.Inst.Reset();
		}, () => {
			RequestBlock.Inst.Reset();
		});
	}


	#endregion

	#region ShardAction

	public void CheckShardAction(InvenCard invenCard)
	{
		SOUU.CheckUserPossibleFunctionShardCompleted += SOUU_CheckUserPossibleFunctionShardCompleted;
		SOUU.CheckUserPossibleFunctionShardAsync(MyData.UserKey, MyData.UserID, invenCard.ThisData.sn);
		KeepShardActionInvenCard = invenCard;
	}

	private void SOUU_CheckUserPossibleFunctionShardCompleted(object sender, UserService.CheckUserPossibleFunctionShardCompletedEventArgs args)
	{
		try
		{
			SOUU.CheckUserPossibleFunctionShardCompleted -= SOUU_CheckUserPossibleFunctionShardCompleted; ;
			if (args.Result.ResultCode == (int)ExceptionCode.Success)
			{
				DataManager.EnqueueMainThreadWork("NewMain", () => {
					DetailPopup.Inst.OnOpen(new ShardActionData(args.Result.ResultReference), KeepShardActionInvenCard);
				});
			}
		}
		catch (Exception ex)
		{
		}
	}

	#endregion
	#region SaveEditDeck
	public void SaveEditDeck(long deckID, ShardData[] units, ShardData[] magics)
	{
		SOUU.UpdateUserDeckAndSetCompleted += SOUU_UpdateUserDeckAndSetCompleted;
		SOUU.UpdateUserDeckAndSetAsync(MyData.UserKey, MyData.UserID, deckID, "Change",
		DeckCreater.GetDirectDeckListValue(units, magics), string.Empty);
	}
	private void SOUU_UpdateUserDeckAndSetCompleted(object sender, UserService.UpdateUserDeckAndSetCompletedEventArgs args)
	{
		try
		{
			SOUU.UpdateUserDeckAndSetCompleted -= SOUU_UpdateUserDeckAndSetCompleted;

			MenuManager.Inst.SwitchingController(MenuManager.MenuControlState.None);

			switch (args.Result.ResultCode)
			{
                case (int)ExceptionCode.Success:
					DataManager.EnqueueMainThreadWork("NewMain", () => {
                        BasicPopup.Inst.ShowAlert("덱 수정", "덱이 저장되었습니다.").Positive = () => {
                            MenuManager.Inst.SwitchingController(MenuManager.MenuControlState.Deck);
						};
					});

					MyData.SelectedDeckID = Convert.ToInt64(args.Result.ResultReference);
					LoadSelectDeck();
					
					break;
                case (int)ExceptionCode.Failed_UserDeck_OverLegend:
					DataManager.EnqueueMainThreadWork("NewMain", () => {
                        BasicPopup.Inst.ShowAlert("덱 저장 실패", "덱에 레전드가 2장이상 포함되어 있습니다. (제한 1장)").Positive = () => {
                            MenuManager.Inst.SwitchingController(MenuManager.MenuControlState.Deck);
						};
					});
					break;
				default:
                    DataManager.EnqueueMainThreadWork("NewMain", () => {
                        BasicPopup.Inst.ShowAlert("덱 저장 실패", "덱 저장이 실패하였습니다.").Positive = () => {
                            MenuManager.Inst.SwitchingController(MenuManager.MenuControlState.Deck);
						};
					});
					break;
			}
			RequestBlock.Inst.Reset();
		}
		catch (Exception ex)
		{
		}
	}
	#endregion

	#region Make/Destroy

	public void CreateShard(int sn)
	{
		RequestBlock.Inst.Set();
		SOUU.UpdateMakingShardCompleted += SOUU_UpdateMakingShardCompleted;
		SOUU.UpdateMakingShardAsync(MyData.UserKey, MyData.UserID, sn);
	}

	private void SOUU_UpdateMakingShardCompleted(object sender, UserService.UpdateMakingShardCompletedEventArgs args)
	{
		try
		{
			SOUU.UpdateMakingShardCompleted -= SOUU_UpdateMakingShardCompleted;

			if (args.Result.ResultCode == (int)ExceptionCode.Success)
			{
				DataManager.EnqueueMainThreadWork("NewMain", () => {
					DetailPopup.Inst.SucessCreate();
					RequestBlock.Inst.Reset();
				});
			}
			else
			{
				DataManager.EnqueueMainThreadWork("NewMain", () => {
					RequestBlock.Inst.Reset();
				});
			}
		}
		catch (Exception ex)
		{
			DataManager.EnqueueMainThreadWork("NewMain", () => {
				RequestBlock.Inst.Reset();
			});
		}
	}

	public void DestroyShard(int sn)
	{
		RequestBlock.Inst.Set();
		SOUU.UpdateDisamantleShardCompleted += SOUU_UpdateDisamantleShardCompleted;
		SOUU.UpdateDisamantleShardAsync(MyData.UserKey, MyData.UserID, sn);
	}

	private void SOUU_UpdateDisamantleShardCompleted(object sender, UserService.UpdateDisamantleShardCompletedEventArgs args)
	{
		try
		{
			SOUU.UpdateDisamantleShardCompleted -= SOUU_UpdateDisamantleShardCompleted;
			
			switch (args.Result.ResultCode)
			{
				case (int)ExceptionCode.Success:
					DataManager.EnqueueMainThreadWork("NewMain", () => {
						DetailPopup.Inst.SucessDestroy();
						RequestBlock.Inst.Reset();
					});
					break;
				case (int)ExceptionCode.Failed_UseShard_FromDeck:
					DataManager.EnqueueMainThreadWork("NewMain", () => {
						BasicPopup.Inst.ShowAlert("분해 실패", "현재 샤드를 사용중인 덱이 있습니다.");
						RequestBlock.Inst.Reset();
					});
					break;
				case (int)ExceptionCode.Failed_UseShard_IsEssential:
					DataManager.EnqueueMainThreadWork("NewMain", () => {
						BasicPopup.Inst.ShowAlert("분해 실패", "이 샤드를 분해시 게임진행에 필요한 샤드 수가 부족해집니다.(수호령 12장,비전 18장)");
						RequestBlock.Inst.Reset();
					});
					break;
				default:
					DataManager.EnqueueMainThreadWork("NewMain", () => {
						RequestBlock.Inst.Reset();
					});
					break;
			}
		}
		catch (Exception ex)
		{
			DataManager.EnqueueMainThreadWork("NewMain", () => {
				RequestBlock.Inst.Reset();
			});
		}
	}

	#endregion

	#region GetShardSkin

	public void GetShardSkin(int shardID)
	{
		if (!MyData.MyShardSkinData.ContainsKey(shardID))
		{
			SelectSkinShardID = shardID;
			SOUU.CheckUserSkinListCompleted += SOUU_CheckUserSkinListCompleted;
			SOUU.CheckUserSkinListAsync(MyData.UserKey, MyData.UserID, shardID);
		}
	}

	private void SOUU_CheckUserSkinListCompleted(object sender, UserService.CheckUserSkinListCompletedEventArgs args)
	{
		try
		{
			SOUU.CheckUserSkinListCompleted -= SOUU_CheckUserSkinListCompleted;
			
			int shardID = SelectSkinShardID;

			DataSet ds = args.Result;
			DataRow row = null;

			ShardSkinData data;
			data = new ShardSkinData();
			
			if (!MyData.MyShardSkinData.ContainsKey(shardID))
			{
				MyData.MyShardSkinData.Add(shardID,new Dictionary<long, ShardSkinData>());
			}

			MyData.MyShardSkinData[shardID].Clear();

			for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
			{
				row = ds.Tables[0].Rows[i];
				data.ShardID = shardID;
				data.SkinID = Convert.ToInt64(row["SkinID"]);
				data.SkinApply = Convert.ToBoolean(row["SkinApply"]);
				data.SkinName = row["SkinName"].ToString();

				if (!MyData.MyShardSkinData[shardID].ContainsKey(data.SkinID))
					MyData.MyShardSkinData[shardID].Add(data.SkinID, data);

				if (data.SkinApply && !MyData.MyShardIDBySkinID.ContainsKey(shardID))
				{
					MyData.MyShardIDBySkinID.Add(shardID, (int)data.SkinID);
				}
			}

			if (!ShardSkinList.ContainsKey(shardID))
			{
				ShardSkinList.Add(shardID, new Dictionary<long, ShardSkinData>());
			}

			data.SkinApply = false;
			ShardSkinList[shardID].Clear();

			for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
			{
				row = ds.Tables[1].Rows[i];
				data.ShardID = shardID;
				data.SkinID = Convert.ToInt32(row["ID"]);
				data.SkinName = row["SkinName"].ToString();

				if (!ShardSkinList[shardID].ContainsKey(data.SkinID))
					ShardSkinList[shardID].Add(data.SkinID, data);
			}
		}
		catch (Exception ex)
		{
			AndroidToast.ShowToastNotification("데이터를 불러오는데 실패하였습니다.");
		}
		finally
		{
		}
	}

	public bool SetShardSkin(int skinID, bool isApply)
	{
		UserService.EventResult result = SOUU.UpdateApplySkinByUser(MyData.UserKey, MyData.UserID, skinID, !isApply ? 0 : 1);

		if (result.ResultCode == (int)ExceptionCode.Success)
		{
			return true;
		}

		return false;
	}

	#endregion

	public string SOUBattleEnd(bool value)
	{
		PlayService.EventResult endResult = new PlayService.EventResult();

		if (MyData.BattleFieldOwner) {
			endResult = SOUP.EndBattleField(MyData.UserKey, MyData.UserID, MyData.BattleFieldID, value, true);
		} else {
			endResult = SOUP.EndBattleField(MyData.UserKey, MyData.UserID, MyData.BattleFieldID, !value, true);
		}

		PlayService.EventResult result = SOUP.EnterUserBattleRecord(MyData.UserKey, MyData.UserID, !value ? 0 : MyData.UserID, MyData.CurBattleType);

		if (endResult.ResultCode == (int)ExceptionCode.Success) {
			return endResult.ResultReference;
		}
		else {
			return string.Empty;
		}
	}

	#region Editor Controll

	[InspectorCategory("WebService")]
	[InspectorButton]
	public void EditorAddAuth()
	{
		AddAuth((int)SOUWebService.AuthType.Google,
			MyData.UserID.ToString(),
			MyData.UserID.ToString(),
			MyData.NickName,
			MyData.DeviceID);
	}

	[InspectorButton]
	public void DeleteFirstInit()
	{
		PlayerPrefs.DeleteKey("FirstInit");
	}

	[InspectorButton]
	public void DeleteKeyAll()
	{
		PlayerPrefs.DeleteAll();
	}
#endregion

    public void SetPlayStateByLevelName(string levelName)
    {
        switch (levelName)
        {
            case "Battle":
                SetPlayState(UserData.State.VSBATTLE);
                break;
            case "Single":
            case "WorldMap":
                SetPlayState(UserData.State.SNBATTLE);
                break;
            case "NewMain":
                SetPlayState(UserData.State.ONLINE);
                break;
        }
    }

    void OnApplicationPause(bool isPause) {
        if (isPause) {
            SetPlayState(UserData.State.OFFLINE);
        } else {
            SetPlayStateByLevelName(Application.loadedLevelName);
        }
    }

	public void AIJoin(long aiID, string aiKey)
	{
		PlayService.EventResult result = SOUP.JoinBattleField(aiKey, aiID, MyData.BattleFieldID);
	}

	public void GetAlbumData()
	{
		DataSet ds = SOUU.GetUserShardCheckCollectByUser(MyData.UserKey, MyData.UserID);

		for (int i = 0; i < ds.Tables.Count; i++)
		{
			for (int j = 0; j < ds.Tables[i].Rows.Count; j++)
			{
				AlbumData.AddAlbum(ds.Tables[i].Rows[j]);
			}
		}

        var albumKeyEnum = AlbumData.AlbumDataBase.Keys.GetEnumerator();
        while(albumKeyEnum.MoveNext()){
            var key = albumKeyEnum.Current;

			ds = SOUU.GetCollectSetList(MyData.UserKey, MyData.UserID, key);
			for (int i = 0; i < ds.Tables.Count; i++)
			{
				for (int j = 0; j < ds.Tables[i].Rows.Count; j++)
				{
					AlbumData.AddAlbumShard(key,ds.Tables[i].Rows[j]);
				}
			} 
		}
	}

	public void RefrashAlbumSetList(int collectID)
	{
		DataSet ds = SOUU.GetCollectSetList(MyData.UserKey, MyData.UserID, collectID);

		if (ds != null)
		{
			if (AlbumData.AlbumShardDataBase.ContainsKey(collectID))
			{
				AlbumData.AlbumShardDataBase[collectID].Clear();
			}

			for (int i = 0; i < ds.Tables.Count; i++)
			{
				for (int j = 0; j < ds.Tables[i].Rows.Count; j++)
				{
					AlbumData.AddAlbumShard(collectID, ds.Tables[i].Rows[j]);
				}
			}
		}
	}

	public string CheckAlbumComplete(int collectID)
	{
		UserService.EventResult result = SOUU.CheckUserCollectByCollect(MyData.UserKey, MyData.UserID, collectID);

		if (result.ResultCode == (int)ExceptionCode.Success)
		{
			return result.ResultReference;
		}
		
		return string.Empty;
	}

	public int GetUserShardID(int sn)
	{
		UserService.EventResult result = SOUU.GetUserShardIDByShardID(MyData.UserKey, MyData.UserID, sn);

		if (result.ResultCode == (int)ExceptionCode.Success)
		{
			return Convert.ToInt32(result.ResultReference);
		}

		return -1;
	}

	public void CheckEventAIQuest(int actType, int actTarget, int actProperty)
	{
        UniRx.Observable.Return(SOUP.CheckUserQuestAllForAI(MyData.UserID,MyData.UserKey,MyData.BattleFieldID,actType,actTarget,actProperty), Scheduler.ThreadPool)
            .Subscribe(_ => {});
	}

	public void CheckMyRanking()
	{
		RequestBlock.Inst.Set();

		this.UpdateAsObservable().ObserveOn(Scheduler.ThreadPool).Select(_ => {
			return SOUU.InsertUserRankData(MyData.UserKey, MyData.UserID);
		}).ObserveOnMainThread().First()
			.Subscribe(a => {

				switch(a.ResultCode)
				{
					case (int)ExceptionCode.Success:
						MyData.MyRankingData = ConvertRankingData(a.ResultReference);
						break;
					case (int)ExceptionCode.Failed_UserRank_InPlacement:
						MyData.MyRankingData = ConvertRankingData(a.ResultReference);
						BasicPopup.Inst.ShowAlert(LocalizeManager.GetData("BATTLE_RANK_QUIT"), LocalizeManager.GetData("BATTLE_RANK_REWARD_CONTENT"))
							.SetPositive(BattlePanel.Inst.OnNormalBattle).SetNegetive(BattlePanel.Inst.OnNormalBattle);
						break;
					case (int)ExceptionCode.Failed_UserRank_CheckTime:
					default:
						BasicPopup.Inst.ShowAlert(LocalizeManager.GetData("BATTLE_RANK_QUIT"), a.ResultReference)
							.SetPositive(BattlePanel.Inst.OnNormalBattle).SetNegetive(BattlePanel.Inst.OnNormalBattle);
						break;
				}

				BattlePanel.Inst.OpenUIBattleRank();
			}, ex => {
				RequestBlock.Inst.Reset();
			}, () => {
				RequestBlock.Inst.Reset();
			});
	}

	private RankingData ConvertRankingData(string data)
	{
		RankingData rankingData = new RankingData();

		string[] split = data.Split(',');

		if (split.Length == 8)
		{
			rankingData.ChangeType = (BattleRankChangeType)(int.Parse(split[0]));
			rankingData.RankingScore = int.Parse(split[1]);
			rankingData.BattleRank = (BattleRankType)(int.Parse(split[2]));
			rankingData.WinCount = int.Parse(split[3]);
			rankingData.LoseCount = int.Parse(split[4]);
			rankingData.WinAverage = float.Parse(split[5]);
			rankingData.CurPlacementCount = int.Parse(split[6]);
			rankingData.MaxPlacementCount = int.Parse(split[7]);
		}
		else
			rankingData.BattleRank = BattleRankType.None;

		return rankingData;
	}

	public void GetRankingViewDataAsync()
	{
		RequestBlock.Inst.Set();

		this.UpdateAsObservable().ObserveOn(Scheduler.ThreadPool).Select(_ =>
		{
			DataSet ds = SOUU.GetUsersRankingDataOfTopRanker(MyData.UserKey, MyData.UserID);

			if (ds != null)
			{
				//DataSet[0]	Ranking	NickName	RankScore	Rank	Badge	Title
				RankingList.Clear();

				UserRankData data;
				data = new UserRankData();

				for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
				{
					data.Ranking = Convert.ToInt32(ds.Tables[0].Rows[i]["Ranking"]);
					data.RankScore = Convert.ToInt32(ds.Tables[0].Rows[i]["RankScore"]);
					data.Rank = (BattleRankType)Convert.ToInt32(ds.Tables[0].Rows[i]["Rank"]);
					data.NickName = ds.Tables[0].Rows[i]["NickName"].ToString();

					RankingList.Add(data);
				}
			}

			return RankingList;
		})
		.ObserveOnMainThread().First()
		.Subscribe(list => {
			
			BaseView<RankingView, UserRankData, RankingItem>.Inst.DataList = list;
			BaseView<RankingView, UserRankData, RankingItem>.Inst.Init();

		}, ex => {
			Debug.Log(ex.ToString());
			RequestBlock.Inst.Reset();
		}, () => {
			RequestBlock.Inst.Reset();
		});
	}

	public void GetRankingViewDataAsyncBySearch(string keyword)
	{
		RequestBlock.Inst.Set();

		this.UpdateAsObservable().ObserveOn(Scheduler.ThreadPool).Select(_ =>
		{
			DataSet ds = SOUU.GetUserRankOfSearch(MyData.UserKey, MyData.UserID, keyword);

			if (ds != null)
			{
				//DataSet[0]	Ranking	NickName	RankScore	Rank	Badge	Title
				RankingList.Clear();
				//100개까지 수용

				UserRankData data;
				data = new UserRankData();

				for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
				{
					data.Ranking = Convert.ToInt32(ds.Tables[0].Rows[i]["Ranking"]);
					data.RankScore = Convert.ToInt32(ds.Tables[0].Rows[i]["RankScore"]);
					data.Rank = (BattleRankType)Convert.ToInt32(ds.Tables[0].Rows[i]["Rank"]);
					data.NickName = ds.Tables[0].Rows[i]["NickName"].ToString();

					RankingList.Add(data);
					if(RankingList.Count == 100)
					{
						break;
					}
				}
			}

			return RankingList;
		})
		.ObserveOnMainThread().First()
		.Subscribe(list => {
			
			BaseView<RankingView, UserRankData, RankingItem>.Inst.DataList = list;
			BaseView<RankingView, UserRankData, RankingItem>.Inst.Init();

		}, ex => {
			Debug.Log(ex.ToString());
			RequestBlock.Inst.Reset();
		}, () => {
			RequestBlock.Inst.Reset();
		});
	}

	public void GetBattleRecordAsync()
	{
		RequestBlock.Inst.Set();

		this.UpdateAsObservable().ObserveOn(Scheduler.ThreadPool).Select(_ => {
			DataSet ds = SOUU.GetUserRankRecordList(MyData.UserKey, MyData.UserID);

			RankingData result = new RankingData();
			result.BattleCount = 0;//
			result.WinCount = 0;
			result.LoseCount = 0;
			result.WinAverage = 0;

			if(ds != null)
			{
				result.BattleCount = Convert.ToInt32(ds.Tables[0].Rows[0]["BattleCount"]);
				result.WinCount = Convert.ToInt32(ds.Tables[0].Rows[0]["WinCount"]);
				result.LoseCount = Convert.ToInt32(ds.Tables[0].Rows[0]["LoseCount"]);
				result.WinAverage = Convert.ToSingle(ds.Tables[0].Rows[0]["WinningRate"]);
				
				BattleRecordList.Clear();
				BattleRecordData data;
				data = new BattleRecordData();
				for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
				{
					data.ProfileName = ds.Tables[1].Rows[i]["UserIcon"].ToString();
					data.UserName = ds.Tables[1].Rows[i]["NickName"].ToString();
					data.Rank = (BattleRankType)Convert.ToInt32(ds.Tables[1].Rows[i]["PartnerRank"]);
					data.Result = Convert.ToBoolean(ds.Tables[1].Rows[i]["BattleState"]);
					BattleRecordList.Add(data);
				}
			}

			return result;
		})
		.ObserveOnMainThread().First()
		.Subscribe(a => {
			BaseView<BattleRecordView, BattleRecordData, BattleRecordItem>.Inst.SetEntirlyData(a);
			BaseView<BattleRecordView, BattleRecordData, BattleRecordItem>.Inst.DataList = BattleRecordList;
			BaseView<BattleRecordView, BattleRecordData, BattleRecordItem>.Inst.Init();

		}, ex => {
			Debug.Log(ex.ToString());
			RequestBlock.Inst.Reset();
		}, ()=>{
			RequestBlock.Inst.Reset();
		});
	}

    public IEnumerator CheckRankEnd ()
    {
        RequestBlock.Inst.Set();
        yield return new WaitForSeconds(0.3f);
        UserService.EventResult result = SOUU.CheckUserRankEndData(MyData.UserKey, MyData.UserID);
        yield return null;
        RequestBlock.Inst.Reset();

        if (result.ResultCode == 1) {
            bool isWait = true;
            BasicPopup.Inst.ShowAlert("랭크전 보상", "랭크전 보상을 선물함에서 수령해주세요.").SetCloseComplete(() => {
                isWait = false;
            });
            while(isWait) {
                yield return null;
            }
        }
    }

    public void SetUserLanguage(LanguageType lang) {
        SOUU.InsertUserLanguageAsync(MyData.UserKey, MyData.UserID, (int)lang);
    }

	#region Enum

	public enum AuthType
	{
		None = 0,
		Google = 1,
		Facebook = 2,
		Twitter = 3,
	}

	public enum PlatformType
	{
		None = 0,
		Android = 1,
		IOS = 2,
	}

	public enum GoogleConnectionResultCode
	{
		SUCCESS = 0,
		SERVICE_MISSING = 1,
		SERVICE_VERSION_UPDATE_REQUIRED = 2,

		/**
		 * The installed version of Google Play services is disabled on this device.
		 */
		SERVICE_DISABLED = 3,

		/**
		 * The user is not signed in.
		 */
		SIGN_IN_REQUIRED = 4,

		/**
		 * The user's account was not recognized.
		 */
		INVALID_ACCOUNT = 5,

		/**
		 * The user needs to take some action. resolveConnection() will fire an intent to start the action, and onActivityResult() will be called when it's done.
		 */
		RESOLUTION_REQUIRED = 6,

		/**
		 * A network error occurred and the operation could not be completed.
		 */
		NETWORK_ERROR = 7,

		/**
		 * An unknown internal error occurred.
		 */
		INTERNAL_ERROR = 8,

		/**
		 * This client attempted to connect to the service with an invalid account name specified.
		 */
		SERVICE_INVALID = 9,

		/**
		 * The application is misconfigured.
		 */
		DEVELOPER_ERROR = 10,

		/**
		 * Deprecated: Not used anymore.
		 */
		LICENSE_CHECK_FAILED = 11,

		/**
		 * Deprecated: Not used anymore.
		 */
		DATE_INVALID = 12,

		/**
		 * A client disconnected before the connect operation has finished.
		 */
		CANCELED = 13,

		/**
		 * The connect operation has timed out.
		 */
		TIMEOUT = 14,

		/**
		 * The client attempted to connect while already connecting.
		 */
		INTERRUPTED = 15,

		/**
		 * Google Play services installation requires Drive, and no external storage is mounted.
		 */
		DRIVE_EXTERNAL_STORAGE_REQUIRED = 1500
	}

	public enum BattleState
	{
		None,
		Join
	}

	#endregion
	#region Class

	[System.Serializable]
	public struct BattleFieldInfo
	{
		public long ID;
		public long OwnerID;
		public long VisitID;
		public bool FirstTurn;

		public override string ToString()
		{
			return string.Format("ID:{0},OwnerID:{1},VisitID:{2},FirstTurn:{3}",
				ID.ToString(), OwnerID.ToString(), VisitID.ToString(), FirstTurn.ToString());
		}
	}

	public struct BattleComm
	{
		public long ID;
		public long BattleID;
		public int CommConut;
		public int Sender;
		public string ValueList;
		public bool RecevieCheck;
		public override string ToString()
		{
			return string.Format("ID:{0},CommCount:{1},Sender:{2},ValueList:{3},RecevieCheck:{4}",
				ID.ToString(), CommConut.ToString(), Sender.ToString(), ValueList.ToString(), RecevieCheck.ToString());
		}
	}
	
	public struct NodeRewardData
	{
		public string Sn;
		public string Count;
		public override string ToString()
		{
			return string.Format("{0}/{1}", Sn, Count);
		}
	}
	#endregion
}
