/*
 * Builds the guild settings page and keeps it in step with the game server. Awake checks its
 * references, labels the page, hides the search toggle, joinable toggle, explanation and save
 * date, registers the tag-result handler and starts CacheLoad. When the cache arrives, the page
 * fills in the introduction and sends a tag request; RecvGmsvGuildSettingTagResult builds one row
 * per tag kind, shows the toggles and clears the waiting screen. Each save (search flag, joinable,
 * tags) registers its result handler just before sending, and that handler removes itself after
 * clearing the wait. Most methods read the cache field set by CacheLoad, so they assume the load
 * has finished.
 */
using UnityEngine;
using System.Linq;
using System;

/// <summary>
/// ギルド設定.
/// </summary>
public class GuildSetting : MonoBehaviour
{
	/// <summary>
	/// on/offボタン.
	/// </summary>
	[SerializeField]
	private GameObject onOffButton;
	
	/// <summary>
	/// 参加許可ボタン
	/// </summary>
	[SerializeField]
	private GameObject joinableButton;
	
	/// <summary>
	/// 保存ボタン.
	/// </summary>
	[SerializeField]
	private GameObject saveButton;
	
	/// <summary>
	/// ギルド紹介文.
	/// </summary>
	[SerializeField]
	private GameObject introduction;
	
	/// <summary>
	/// Created in Awake; its edit callback reloads the cache and refreshes only the introduction
	/// text.
	/// </summary>
	private GuildIntroductionWindow IntroductionWindow { get; set; }
	/// <summary>
	/// 各ギルドタグ設定部分のprefab.
	/// </summary>
	[SerializeField]
	private GameObject settingTagPrefab;
	
	/// <summary>
	/// ギルドタグ保存日時部分.
	/// </summary>
	[SerializeField]
	private GameObject date;
	
	/// <summary>
	/// ギルドタグ記載部分.
	/// </summary>
	[SerializeField]
	private GameObject _tag;
	
	/// <summary>
	/// ギルドタグ補足説明部分.
	/// </summary>
	[SerializeField]
	private UISysFontLabel exposition;
	
	/// <summary>
	/// background
	/// </summary>
	private GameObject background;
	
	/// <summary>
	/// キャッシュ.
	/// </summary>
	private GuildCache cache;
	
	/// <summary>
	/// 通信画面.
	/// </summary>
	private SuspendForLoadScreen waiter;
	
	/// <summary>
	/// 参加許可ボタンのステート
	/// </summary>
	private enum JoinableButtonState
	{
		Joinable = 1,
		NotJoinable = 0,
	}

	/// <summary>
	/// 共通処理.
	/// </summary>
	private GuildCommonParameterByClient common;
	
	/// <summary>
	/// The null checks below only write to the error log, and Awake carries on either way.
	/// </summary>
	private void Awake ()
	{
		//チェック
		if(null == onOffButton){
			Debug.LogError("onOffButton is null");
		}
		if(null == joinableButton){
			Debug.LogError("joinableButton is null");
		}
		if(null == saveButton){
			Debug.LogError("saveButton is null");
		}
		if(null == introduction){
			Debug.LogError("introduction is null");
		}
		if(null == _tag){
			Debug.LogError("_tag is null");
		}
		if(null == settingTagPrefab){
			Debug.LogError("settingTagPrefab is null");
		}
		if(null == exposition){
			Debug.LogError("exposition is null");
		}
		if(null == date){
			Debug.LogError("date is null");
		}
		//変数宣言
		common = GuildCommonParameterByClient.Instance;
		IntroductionWindow = new GuildIntroductionWindow();
		
		//初期表示
		background = gameObject.FindChildObject(GameObjectName.GuildPageBase);
		var pageBase = background.GetComponent<GuildPageBaseUI>();
		// The page base's close button tears down this whole page through Close.
		pageBase.onCloseButton += () => { Close(); };
		pageBase.setPageName(common.GetMessage(GuildUseMessageId.MessageID.PageNameGuildSetting));
		
		// These stay hidden until RecvGmsvGuildSettingTagResult, because their state comes from
		// the server reply; the date stays hidden if the reply has no save time.
		NGUITools.SetActive(onOffButton, false);
		NGUITools.SetActive(joinableButton, false);
		NGUITools.SetActive(exposition.gameObject, false);
		NGUITools.SetActive(date, false);
		// Delegate.Combine keeps any other listeners, and the handler is registered before
		// CacheLoad sends the tag request, so the reply already has a receiver.
		if(null != CGmClCli.Instance){
			var cli = CGmClCli.Instance;
			cli.OnRecvGmsvGuildSettingTagResult = (SolteRex.CGmClCliBase.DelegateTypeGmsvGuildSettingTagResult)System.Delegate.Combine(cli.OnRecvGmsvGuildSettingTagResult, new SolteRex.CGmClCliBase.DelegateTypeGmsvGuildSettingTagResult(this.RecvGmsvGuildSettingTagResult));
		}
		// (true, true) refreshes the introduction and also requests the tags. The load runs as a
		// coroutine, so the cache field is filled only in its completion callback.
		CacheLoad(true, true);
		//通信画面.
		waiter = MainScene.Instance.Anchor.FindChildAs<SuspendForLoadScreen>("Panel", GameObjectName.ConnectionWaiter);
		if(null == waiter){
			Debug.LogError("waiter is null");
		}
		
		//テキスト
		introduction.FindChildAs<UISysFontLabel>(GameObjectName.Title, GameObjectName.Label)
			.Text = common.GetMessage(GuildUseMessageId.MessageID.IntroductionTitle);
		_tag.FindChildAs<UISysFontLabel>(GameObjectName.Title, GameObjectName.Label)
			.Text = common.GetMessage(GuildUseMessageId.MessageID.TagTitle);
		saveButton.FindChildAs<UISysFontLabel>(GameObjectName.Label)
			.Text = common.GetMessage(GuildUseMessageId.MessageID.ButtonTagSave);

		//イベント
		UIClickListener.Get(saveButton).onClick += (GameObject _) => { SaveTags (); };
		// The toggle must change the sprite first, because SaveSearchFlag reads the new flag back
		// from it through GetSearchOnOffFlag; on an error reply the result handler toggles it
		// back.
		UIClickListener.Get(onOffButton).onClick += (GameObject _) => { SwitchSearchOnOff (); SaveSearchFlag (); };
		// SaveJoinable asks for the opposite of the current Joinable; the button changes only when
		// a success reply arrives.
		UIClickListener.Get(joinableButton).onClick += SaveJoinable;
		
		//紹介文編集
		var text = introduction.FindChildObject("Text");
		var edit = introduction.FindChildObject(GameObjectName.EditButton);
		edit.FindChildAs<UISysFontLabel>(GameObjectName.Label)
			.Text = common.GetMessage(GuildUseMessageId.MessageID.ButtonIntroductionEdit);
		// Passing tagUpdate false skips the tag request, and with it another SetTagItem pass,
		// which would add a new set of rows.
		UIClickListener.Get(edit).onClick += (GameObject _) => { IntroductionWindow.OpenIntroductionEditWindow(text, ()=>{ CacheLoad(true, false); }); };
	}
	
	/// <summary>
	/// Removes the tag-result and tag-save handlers; the search-flag and joinable handlers remove
	/// themselves when their replies arrive.
	/// </summary>
	private void OnDestroy()
	{
		var cli1 = CGmClCli.Instance;
		cli1.OnRecvGmsvGuildSettingTagResult = (SolteRex.CGmClCliBase.DelegateTypeGmsvGuildSettingTagResult)Delegate.Remove(cli1.OnRecvGmsvGuildSettingTagResult, new SolteRex.CGmClCliBase.DelegateTypeGmsvGuildSettingTagResult(this.RecvGmsvGuildSettingTagResult));
		var cli2 = CGmClCli.Instance;
		cli2.OnRecvGmsvGuildSettingTagSaveResult = (SolteRex.CGmClCliBase.DelegateTypeGmsvGuildSettingTagSaveResult)Delegate.Remove(cli2.OnRecvGmsvGuildSettingTagSaveResult, new SolteRex.CGmClCliBase.DelegateTypeGmsvGuildSettingTagSaveResult(this.RecvGmsvGuildSettingTagSaveResult));
	}
	
	/// <summary>
	/// アプリケーション本体を削除.
	/// </summary>
	private void Close()
	{
		// Unity defers both destroys to the end of the frame; destroying the GameObject also
		// triggers OnDestroy here.
		Destroy(this);
		//本体を削除
		Destroy(gameObject);
	}
	
	/// <summary>
	/// CacheLoad
	/// </summary>
	private void CacheLoad(bool introductionUpdate, bool tagUpdate)
	{
		var updates = GuildCache.Load(true);
		// Everything below runs once the load completes, and it runs again on each reload,
		// including after an introduction edit.
		updates.OnComplete(x =>{
			cache = x.Result;
			background.GetComponent<GuildPageBaseUI>().setGuildName(cache.guildData.guildName);
			//紹介文
			if(introductionUpdate){
				introduction.FindChildAs<UISysFontLabel>("Text")
					.Text = cache.guildData.guildInfo.introduction;
			}
			//ギルドタグ
			if(tagUpdate){
				// Sends the guild id and the player's own id; the waiting screen stays dark until
				// the tag reply clears it.
				var cli = CGmClCli.Instance;
				var req = new SolteRex.GmsvGuildSettingTagRequest();
				req.guildID = cache.guildData.guildUID;
				req.requesterCUID = COwnPlayerData.Instance.Uid;
				cli.sendGmsvGuildSettingTagRequest(req);
				waiter.Darken();
			}
			//チュートリアル
			Tutorial();
		});
		updates.Start(new CoroutineRunner(this));
	}
	
	/// <summary>
	/// チュートリアル開始判定
	/// </summary>
	private void Tutorial() 
	{
		//ギルドマスターでギルドチュートリアルが開いていない場合に開始
		if(cache.guildData.guildMasterID == COwnPlayerData.Instance.Uid ){ 
			// Only the guild master is checked, and the tutorial starts only when the player flag
			// check returns true.
			if(TutorialFactory.IsPlayerFlag(SolteRex.PlayerFlag.TUTORIAL_GUILDSETTING) == true) {
				TutorialFactory.Create(TutorialFactory.TutorialID.GUILDSETTING).Start(new CoroutineRunner(this));
			}
		}
	}
	#region 実処理
	/// <summary>
	// ギルドタグ要求イベント処理.
	/// </summary>
	private void RecvGmsvGuildSettingTagResult(SolteRex.GmsvGuildSettingTagResult param){
		//検索ギルドIDとの確認
		if(cache.guildData.guildUID != param.guildID){
			// A reply for another guild is ignored, and no rows are built.
			Debug.LogError("not accord guildID / "+cache.guildData.guildUID +" : "+ param.guildID);
			return;
		}
		//検索キー表示
		var scrollList = _tag.FindChildAs<UIDraggablePanel>(GameObjectName.ScrollList);
		var table = scrollList.FindChildAs<UITable>(GameObjectName.Table);
		//ギルドタグ設定部分
		SetTagItem(SolteRex.e_GuildSettingKind.Timing, param.timing);
		SetTagItem(SolteRex.e_GuildSettingKind.Style, param.style);
		SetTagItem(SolteRex.e_GuildSettingKind.Pvp, param.pvp);
		SetTagItem(SolteRex.e_GuildSettingKind.Age, param.age);
		// The scroll position and table layout are reset after all rows exist, so the new rows are
		// laid out.
		scrollList.ResetPosition();
		table.Reposition();
		//on/off
		NGUITools.SetActive(onOffButton, true);
		NGUITools.SetActive(joinableButton, true);
		NGUITools.SetActive(exposition.gameObject, true);
		// The sprite State set here is what GetSearchOnOffFlag and SwitchSearchOnOff later read as
		// the search flag.
		SetOnOffButton(param.searchFlag);
		SetExposition(param.searchFlag, param.joinable);
		// The Joinable setter also updates the button label and sprite.
		Joinable = param.joinable;

		SettingTagSaveTimeUpdate(param.date);
		// Runs after the rows are built, so it can also grey out their buttons.
		GuildMasterCheck();
		//通信画面.非表示
		waiter.Clear();
	}
	
	/// <summary>
	/// A time value of 0 means no save time, so the date stays as it is; otherwise the server time
	/// is converted and shown as time elapsed.
	/// </summary>
	void SettingTagSaveTimeUpdate(SolteRex.ServerTime time)
	{
		if(0 != time.Value){
			NGUITools.SetActive(date, true);
			date.FindChildAs<UISysFontLabel>(GameObjectName.Label)
				.Text = common.GetMessage(GuildUseMessageId.MessageID.TagDate);
			//サーバー時刻によって経過時間を表示
			var clock = MainSystem.Instance.ClockSynchronizer;
			var servertime = clock.GetServerTime(time);
			var strAgotime = MainSystem.Instance.ClockSynchronizer.ToDisplayStringTimeAgo(servertime);
			date.FindChildAs<UISysFontLabel>(GameObjectName.Time)
				.Text = strAgotime;
		}
	}
	
	/// <summary>
	/// ギルドマスターでなければon/off_ギルドタグ保存ボタンを押せなくする
	/// </summary>
	private void GuildMasterCheck()
	{
		if(cache.guildData.guildMasterID != COwnPlayerData.Instance.Uid ){
			// Only non-masters get here; the tag rows are not disabled, only their back sprites
			// are set to state 1.
			onOffButton.GetComponent<UILabelButton>().isEnabled = false;
			joinableButton.GetComponent<UILabelButton>().isEnabled = false;
			saveButton.GetComponent<UILabelButton>().isEnabled = false;
			introduction.FindChildAs<UILabelButton>(GameObjectName.EditButton).isEnabled = false;
			//各ギルドタグ部分ボタンを押せなくする
			var table = _tag.FindChildObject(GameObjectName.ScrollList, GameObjectName.Table);
			foreach(Transform child in table.transform){
				var back = child.FindChildAs<UIStateSprite>(GameObjectName.Button, GameObjectName.Back);
				if(null != back){ back.State = 1; }
			}
		}
	}
	
	private void SetOnOffButton(bool searchFlag)
	{
		// Sprite state 1 means on and 0 means off; this state doubles as the stored search flag.
		if(searchFlag == true){
			onOffButton.FindChildAs<UISysFontLabel>(GameObjectName.Label)
				.Text = common.GetMessage(GuildUseMessageId.MessageID.ButtonSearchOn);
			onOffButton.FindChildAs<UIStateSprite>(GameObjectName.Back).State = 1;
		}else{
			onOffButton.FindChildAs<UISysFontLabel>(GameObjectName.Label)
				.Text = common.GetMessage(GuildUseMessageId.MessageID.ButtonSearchOff);
			onOffButton.FindChildAs<UIStateSprite>(GameObjectName.Back).State = 0;
		}	
	}

	/// <summary>
	/// Backing field for Joinable; the setter also syncs the button, with state 1 for joinable and
	/// 0 for not.
	/// </summary>
	bool isJoinable;
	bool Joinable {
		get { return isJoinable; }
		set { 
			isJoinable = value;
			if( value ) {
				joinableButton.FindChildAs<UISysFontLabel>(GameObjectName.Label)
					.Text = Messages.Joinable;
				joinableButton.FindChildAs<UIStateSprite>(GameObjectName.Back).State = 1;
			} else {
				joinableButton.FindChildAs<UISysFontLabel>(GameObjectName.Label)
					.Text = Messages.NotJoinable;
				joinableButton.FindChildAs<UIStateSprite>(GameObjectName.Back).State = 0;
			}
		}
	}

	/// <summary>
	/// Fetches each string from the GILD message sheet every time it is read; the ids are used as
	/// they stand.
	/// </summary>
	private static class Messages
	{
		private static readonly SolteRex.MessageDataId turningJoinableId = new SolteRex.MessageDataId(1, 12, 2);
		private static readonly SolteRex.MessageDataId turningNotJoinableId = new SolteRex.MessageDataId(1, 12, 3);
		private static readonly SolteRex.MessageDataId joinableId = new SolteRex.MessageDataId(1, 12, 0);
		private static readonly SolteRex.MessageDataId notJoinableId = new SolteRex.MessageDataId(1, 12, 1);
		
		public static string TurningJoinable {
			get {
				return MessageDataLoader.Instance
					.GetString( MessageDataSheetNames.GILD, turningJoinableId );
			}
		}
		
		public static string TurningNotJoinable {
			get {
				return MessageDataLoader.Instance
					.GetString( MessageDataSheetNames.GILD, turningNotJoinableId );
			}
		}

		public static string Joinable {
			get {
				return MessageDataLoader.Instance
					.GetString( MessageDataSheetNames.GILD, joinableId );
			}
		}
		
		public static string NotJoinable {
			get {
				return MessageDataLoader.Instance
					.GetString( MessageDataSheetNames.GILD, notJoinableId );
			}
		}
	}

	/// <summary>
	/// Builds one line per condition, joined by newlines. For example, search off, non-master and
	/// not joinable gives three lines, while a master with search on and joinable gets empty text.
	/// </summary>
	private void SetExposition(bool searchFlag, bool joinable)
	{
		string exp = string.Empty;
		// 非公開
		if(!searchFlag){
			exp += common.GetMessage(GuildUseMessageId.MessageID.TagExpositionOff);
		}
		// 非GMの検索は不可
		if(cache.guildData.guildMasterID != COwnPlayerData.Instance.Uid ){
			// exp.Any() uses LINQ over the string's characters, so a newline is added only when a
			// line already exists.
			if( exp.Any() ) exp += Environment.NewLine;
			exp += common.GetMessage(GuildUseMessageId.MessageID.TagExpositionGM);
		}
		if(!joinable){
			if( exp.Any() ) exp += Environment.NewLine;
			exp += common.GetMessage(GuildUseMessageId.MessageID.TagExpositionJoinableOff);
		}
		exposition.Text = exp;
	}

	/// <summary>
	///検索on/off保存要求返答
	/// </summary>
	private void RecvGmsvGuildSettingSearchFlagSaveResult(SolteRex.GmsvGuildSettingSearchFlagSaveResult param){
		// On success the message comes from the sprite state, which was already flipped before the
		// request. On either error SwitchSearchOnOff undoes that flip. Any other result shows
		// nothing but still clears the wait.
		switch(param.ret){
		//成功
		case SolteRex.e_SettingTagResult.Success:
			GuildUseMessageId.MessageID msgID = 
				(GetSearchOnOffFlag() == true) ? GuildUseMessageId.MessageID.ChangedSearchFlagToOn : GuildUseMessageId.MessageID.ChangedSearchFlagToOff;
			common.DialogWindow(common.GetMessage(msgID));
			break;
		//ERROR_NOT_GUILD_MASTER
		case SolteRex.e_SettingTagResult.ErrorNotRequestorIsGuildMaster:
			common.TimeDialogWindow(common.GetMessage(GuildUseMessageId.MessageID.ErrorSearchFlagSaveGuildMasterOnly));
			SwitchSearchOnOff();
			break;
		//ERROR_NOT_FOUND
		case SolteRex.e_SettingTagResult.ErrorGuildIsNotFound:
			common.TimeDialogWindow(common.GetMessage(GuildUseMessageId.MessageID.ErrorNotFoundGuild));
			SwitchSearchOnOff();
			break;
		}
		//通信画面.非表示
		waiter.Clear();
		var cli = CGmClCli.Instance;
		// The handler removes itself so each request gets one reply handled; SaveSearchFlag
		// registers it again.
		cli.OnRecvGmsvGuildSettingSearchFlagSaveResult = (SolteRex.CGmClCliBase.DelegateTypeGmsvGuildSettingSearchFlagSaveResult)Delegate.Remove(cli.OnRecvGmsvGuildSettingSearchFlagSaveResult, new SolteRex.CGmClCliBase.DelegateTypeGmsvGuildSettingSearchFlagSaveResult(this.RecvGmsvGuildSettingSearchFlagSaveResult));
	}

	/// <summary>
	///参加か不参加かの保存要求
	/// </summary>
	private void RecvGmsvGuildSettingJoinableSaveResult(SolteRex.GmsvGuildSettingJoinableSaveResult param){
		switch(param.result){
		//成功
		case SolteRex.JoinableSaveResult.Success:
			// Joinable changes only here on success, and the explanation is rebuilt from the
			// current search sprite state.
			common.DialogWindow(param.joinable ? Messages.TurningJoinable : Messages.TurningNotJoinable );
			Joinable = param.joinable;
			SetExposition( GetSearchOnOffFlag(), Joinable );
			break;
		//ERROR_NOT_GUILD_MASTER
		case SolteRex.JoinableSaveResult.ErrorNotRequestorIsGuildMaster:
			common.TimeDialogWindow(common.GetMessage(GuildUseMessageId.MessageID.ErrorSearchFlagSaveGuildMasterOnly));
			break;
		//ERROR_NOT_FOUND
		case SolteRex.JoinableSaveResult.ErrorGuildIsNotFound:
			common.TimeDialogWindow(common.GetMessage(GuildUseMessageId.MessageID.ErrorNotFoundGuild));
			break;
		}
		//通信画面.非表示
		waiter.Clear();
		
		var cli = CGmClCli.Instance;
		cli.OnRecvGmsvGuildSettingJoinableSaveResult = (SolteRex.CGmClCliBase.DelegateTypeGmsvGuildSettingJoinableSaveResult)Delegate.Remove(cli.OnRecvGmsvGuildSettingJoinableSaveResult, new SolteRex.CGmClCliBase.DelegateTypeGmsvGuildSettingJoinableSaveResult(this.RecvGmsvGuildSettingJoinableSaveResult));
	}
	
	
	/// <summary>
	///検索ギルドタグ保存要求返答
	/// </summary>
	private void RecvGmsvGuildSettingTagSaveResult(SolteRex.GmsvGuildSettingTagSaveResult param){
		switch(param.ret){
		//成功
		case SolteRex.e_SettingTagResult.Success:
			common.DialogWindow(common.GetMessage(GuildUseMessageId.MessageID.TagSaveOk));
			// Success also refreshes the displayed save time from the reply's date.
			SettingTagSaveTimeUpdate(param.date);
			break;
		//ERROR_NOT_GUILD_MASTER
		case SolteRex.e_SettingTagResult.ErrorNotRequestorIsGuildMaster:
			common.TimeDialogWindow(common.GetMessage(GuildUseMessageId.MessageID.ErrorTagSaveGuildMasterOnly));
			break;
		//ERROR_NOT_FOUND
		case SolteRex.e_SettingTagResult.ErrorGuildIsNotFound:
			common.TimeDialogWindow(common.GetMessage(GuildUseMessageId.MessageID.ErrorNotFoundGuild));
			break;
		}
		//通信画面.非表示
		waiter.Clear();
		var cli = CGmClCli.Instance;
		cli.OnRecvGmsvGuildSettingTagSaveResult = (SolteRex.CGmClCliBase.DelegateTypeGmsvGuildSettingTagSaveResult)Delegate.Remove(cli.OnRecvGmsvGuildSettingTagSaveResult, new SolteRex.CGmClCliBase.DelegateTypeGmsvGuildSettingTagSaveResult(this.RecvGmsvGuildSettingTagSaveResult));
	}
	#endregion
	#region TagItem
	/// <summary>
	/// ギルドタグ設定部分
	/// </summary>
	private void SetTagItem(SolteRex.e_GuildSettingKind kind, string messageID)
	{
		//検索キー表示
		var scrollList = _tag.FindChildAs<UIDraggablePanel>(GameObjectName.ScrollList);
		var table = scrollList.FindChildAs<UITable>(GameObjectName.Table);
		
		// Each row records its kind in Set; GetTagItemMessageID and UpdateTagItem later find rows
		// by that kind.
		var item = settingTagPrefab.InstantiateAsChildOf(table.gameObject);
		item.GetComponent<GuildSettingTagItemBySetting>().Set(kind, messageID);
		
		//スクロールバー用
		item.FindChildAs<UIForwardEvents>(GameObjectName.Button).target = table.gameObject;
		//ボタン判定用コライダーを優先処理したい
		item.transform.localPosition += new Vector3 (0, 0, -1);
		//表示範囲処理
		item.RemovePanel();
	}
	
	/// <summary>
	/// 現在表示されているGuildSettingTagItemBySetting.messageIDを取得
	/// </summary>
	private string GetTagItemMessageID(SolteRex.e_GuildSettingKind kind)
	{
		// Scans the table's children and returns the first row of the given kind.
		foreach (Transform child in _tag.FindChildObject(GameObjectName.ScrollList, GameObjectName.Table).transform)
		{
			var component = child.GetComponent<GuildSettingTagItemBySetting>();
			if (null != component)
			{
				if( kind == component.kind ){
					return component.messageID;
				}
			}
		}
		//見つからなかった場合
		return "001_005_00200";
	}
	
	/// <summary>
	///on/off状態をとる
	/// </summary>
	private bool GetSearchOnOffFlag()
	{
		// Any state other than 0 counts as on.
		if(onOffButton.FindChildAs<UIStateSprite>(GameObjectName.Back).State == 0)
		{
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// 現在表示されているGuildSettingTagItemBySettingの文字列を変更する
	/// </summary>
	public void UpdateTagItem(SolteRex.e_GuildSettingKind kind, string messageid)
	{
		foreach (Transform child in _tag.FindChildObject(GameObjectName.ScrollList, GameObjectName.Table).transform)
		{
			var component = child.GetComponent<GuildSettingTagItemBySetting>();
			if (null != component)
			{
				if( kind == component.kind ){
					component.messageID = messageid;
				}
			}
		}
	}
	#endregion
	#region 保存
	/// <summary>
	/// on/off切り替えボタンを押した時の処理
	/// </summary>
	private void SwitchSearchOnOff()
	{
		// Flips the shown flag from the sprite state; it is used both on click and to undo a flip
		// after an error reply.
		if(onOffButton.FindChildAs<UIStateSprite>(GameObjectName.Back).State == 0)
		{
			SetExposition(true, Joinable);
			SetOnOffButton(true);
		}else{
			SetExposition(false, Joinable);
			SetOnOffButton(false);
		}
	}
	/// <summary>
	/// 検索on/off情報要求
	/// </summary>
	private void SaveSearchFlag()
	{
		var cli = CGmClCli.Instance;
		// Registered just before sending; RecvGmsvGuildSettingSearchFlagSaveResult removes it
		// again.
		cli.OnRecvGmsvGuildSettingSearchFlagSaveResult = (SolteRex.CGmClCliBase.DelegateTypeGmsvGuildSettingSearchFlagSaveResult)System.Delegate.Combine(cli.OnRecvGmsvGuildSettingSearchFlagSaveResult, new SolteRex.CGmClCliBase.DelegateTypeGmsvGuildSettingSearchFlagSaveResult(this.RecvGmsvGuildSettingSearchFlagSaveResult));
		var cli2 = CGmClCli.Instance;
		var req = new SolteRex.GmsvGuildSettingSearchFlagSaveRequest ();
		req.guildID = cache.guildData.guildUID;
		req.requesterCUID = COwnPlayerData.Instance.Uid;
		req.searchFlag = GetSearchOnOffFlag();
		cli2.sendGmsvGuildSettingSearchFlagSaveRequest(req);
		//通信画面.表示
		waiter.Darken();
	}
	/// <summary>
	/// 参加許可の変更要求
	/// </summary>
	private void SaveJoinable(GameObject go)
	{
		var cli = CGmClCli.Instance;
		cli.OnRecvGmsvGuildSettingJoinableSaveResult = (SolteRex.CGmClCliBase.DelegateTypeGmsvGuildSettingJoinableSaveResult)System.Delegate.Combine(cli.OnRecvGmsvGuildSettingJoinableSaveResult, new SolteRex.CGmClCliBase.DelegateTypeGmsvGuildSettingJoinableSaveResult(this.RecvGmsvGuildSettingJoinableSaveResult));
		var cli2 = CGmClCli.Instance;
		var req = new SolteRex.GmsvGuildSettingJoinableSaveRequest ();
		req.guildID = cache.guildData.guildUID;
		req.requesterCUID = COwnPlayerData.Instance.Uid;
		// Sends the inverse of the current value; Joinable is left as it is until the reply.
		req.joinable = !Joinable;
		cli2.sendGmsvGuildSettingJoinableSaveRequest(req);
		//通信画面.表示
		waiter.Darken();
	}

	/// <summary>
	/// ギルドタグ保存要求
	/// </summary>
	private void SaveTags()
	{
		var cli = CGmClCli.Instance;
		cli.OnRecvGmsvGuildSettingTagSaveResult = (SolteRex.CGmClCliBase.DelegateTypeGmsvGuildSettingTagSaveResult)System.Delegate.Combine(cli.OnRecvGmsvGuildSettingTagSaveResult, new SolteRex.CGmClCliBase.DelegateTypeGmsvGuildSettingTagSaveResult(this.RecvGmsvGuildSettingTagSaveResult));
		var cli2 = CGmClCli.Instance;
		var req = new SolteRex.GmsvGuildSettingTagSaveRequest ();
		req.guildID = cache.guildData.guildUID;
		req.requesterCUID = COwnPlayerData.Instance.Uid;
		// Each kind is read from its row. For example, a Timing row still holding the placeholder
		// sends an empty string, and a row with a chosen id sends that id.
		req.timing = GetSettingTagMessageID(SolteRex.e_GuildSettingKind.Timing);
		req.style = GetSettingTagMessageID(SolteRex.e_GuildSettingKind.Style);
		req.pvp = GetSettingTagMessageID(SolteRex.e_GuildSettingKind.Pvp);
		req.age = GetSettingTagMessageID(SolteRex.e_GuildSettingKind.Age);
		
		cli2.sendGmsvGuildSettingTagSaveRequest(req);
		//通信画面.表示
		waiter.Darken();
	}

	/// <summary>
	/// 保存用のギルドタグmessageIDを取得
	/// </summary>
	private string GetSettingTagMessageID(SolteRex.e_GuildSettingKind kind){
		var message = GetTagItemMessageID(kind);
		//未設定
		if(message == "001_005_00200"){
			return string.Empty;
		}
		return message;
	}
	#endregion
}
