/*
 * Shows one guild's detail page inside a window, either as a member page or as a non-member page,
 * depending on which detailed-info reply the client delivers. Awake hides every panel and
 * subscribes server-reply handlers on CGmClCli. A details request then produces one of those
 * replies, and its handler fills the matching page. That page triggers follow-up requests for
 * ranking points, the player's application state and the guild's setting tags, whose replies
 * complete the page. Button handlers open other windows (member list, bonus list, my pages, recent
 * activity) and close this one. A rename dialog adds a one-shot reply hook, and a successful
 * rename requests the details again to refresh the page.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using Aiming.IteratorTasks;
using System;
using SolteRex;

/// <summary>
/// Guild detail window; guildUID and the shared cache are filled in asynchronously by server
/// replies and GuildCache loads, so most methods read whatever value arrived last.
/// </summary>
public class GuildDetail : Window
{
	/// <summary>
	/// Keys for UI strings; only the values that appear in messageIds below can be resolved to text
	/// by MessageDataLoader in this class.
	/// </summary>
	enum message
	{
		PageName,

		// ギルド用
		RemarkTitle,
		TrendTitle,
		RemarkNoData,
		TrendNoData,
		EntryTitle,
		EntryMessage,
		EntryInput,
		EntryCompletion,
		EntryCancelTitle,
		EntryCancelMessage,
		EntryCancelCompletion,
		SettingTagTitle,
		NameEditTitle,
		NameEditMainText,
		NameEditOkMessage,
		IntroEditTitle,
		IntroEditMainText,
		IntroEditOkMessage,

		ErrorTitle,
		ErrorUnknown,
		ErrorNGWord,
		ErrorCharacterLimit,
		ErrorOverlap,
		ErrorNumberOnly,
		ErrorContainWhiteSpace,

		ButtonTrue,
		ButtonFalse,
		ButtonAffirmation,

		MemberMax,
		NotFoundGuild,
		AlreadyApply,
		NotAloneGuild,
		NotApplyCancel
	};

	/// <summary>
	/// Maps each message key to a sheet and id; ErrorTitle comes from the SYSM sheet, every other
	/// entry from the GILD sheet.
	/// </summary>
	private static readonly System.Collections.Generic.Dictionary<ValueWrapper<message>, Tuple<MessageDataSheetName, MessageDataId>> messageIds =
		new System.Collections.Generic.Dictionary<ValueWrapper<message>, Tuple<MessageDataSheetName, MessageDataId>>() {
			{ new ValueWrapper<message>(message.PageName)              , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(1,4,201)) },

			{ new ValueWrapper<message>(message.RemarkTitle)           , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(1,4,301)) },
			{ new ValueWrapper<message>(message.TrendTitle)            , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(1,4,401)) },
			{ new ValueWrapper<message>(message.RemarkNoData)          , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(1,4,303)) },
			{ new ValueWrapper<message>(message.TrendNoData)           , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(1,4,406)) },
			{ new ValueWrapper<message>(message.SettingTagTitle)       , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(1,5,50)) },
			{ new ValueWrapper<message>(message.NameEditTitle)         , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(1,4,1168)) },
			{ new ValueWrapper<message>(message.NameEditMainText)      , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(1,4,1136)) },
			{ new ValueWrapper<message>(message.NameEditOkMessage)     , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(1,4,1169)) },
			{ new ValueWrapper<message>(message.IntroEditTitle)        , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(1,4,1112)) },
			{ new ValueWrapper<message>(message.IntroEditMainText)     , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(1,4,1113)) },
			{ new ValueWrapper<message>(message.IntroEditOkMessage)    , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(1,4,1116)) },
			{ new ValueWrapper<message>(message.ButtonTrue)            , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(0,4,3)) },
			{ new ValueWrapper<message>(message.ButtonFalse)           , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(0,4,9)) },
			{ new ValueWrapper<message>(message.ButtonAffirmation)     , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(0,4,5)) },
			{ new ValueWrapper<message>(message.ErrorTitle)            , Tuple.Create(MessageDataSheetNames.SYSM,new MessageDataId(1,1,1)) },
			{ new ValueWrapper<message>(message.ErrorUnknown)          , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(1,4,8)) },
			{ new ValueWrapper<message>(message.ErrorNGWord)           , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(1,4,6)) },
			{ new ValueWrapper<message>(message.ErrorCharacterLimit)   , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(1,4,7)) },
			{ new ValueWrapper<message>(message.ErrorOverlap)          , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(1,4,1140)) },
			{ new ValueWrapper<message>(message.ErrorNumberOnly)       , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(1,4,1171)) },
			{ new ValueWrapper<message>(message.ErrorContainWhiteSpace) , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(1,4,11)) },
			{ new ValueWrapper<message>(message.MemberMax)              , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(1,4,1162)) },
			{ new ValueWrapper<message>(message.NotFoundGuild)           , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(1,4,1161)) },
			{ new ValueWrapper<message>(message.AlreadyApply)           , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(1,4,1163)) },
			{ new ValueWrapper<message>(message.NotAloneGuild)           , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(1,4,1164)) },
			{ new ValueWrapper<message>(message.NotApplyCancel)           , Tuple.Create(MessageDataSheetNames.GILD,new MessageDataId(1,4,1167)) }
		};
	// inspector
	[SerializeField]
	private GameObject myDetail;
	[SerializeField]
	private GameObject otherDetail;
	[SerializeField]
	private GameObject trend;
	[SerializeField]
	private GameObject entryInputWindowPrefab;
	[SerializeField]
	private GameObject trendPrefab;
	[SerializeField]
	private GameObject settingTagPrefab;
	[SerializeField]
	private GameObject mypageWindowPrefab;
	[SerializeField]
	private GuildMemberWindow   guildMemberWindowPrefab;
	[SerializeField]
	private GuildBonusList guildBonusWindowPrefab;

	// member
	private GameObject background;
	/// <summary>
	/// Guild currently shown; the value 0 means none yet, and the reply handlers use it to ignore
	/// replies for any other guild once the first one has been accepted.
	/// </summary>
	private SolteRex.GuildID guildUID = new SolteRex.GuildID( 0 );
	/// <summary>
	/// Last loaded guild cache, replaced on each GuildCache.Load completion; it is null until the
	/// first load finishes.
	/// </summary>
	private GuildCache cache = null;

	/// <summary>
	/// Guards against adding page button hooks twice; the first call of either showMyDetail or
	/// showOtherDetail sets it, so the hooks are added only once, on that first page.
	/// </summary>
	private bool initButton;

	/// <summary>
	/// Loading overlay found under the main scene anchor, darkened after a cancel request is sent.
	/// </summary>
	private SuspendForLoadScreen waiter = null;

	/// <summary>
	/// Helpers that open the apply and cancel dialogs and the introduction edit dialog, created
	/// once in Awake.
	/// </summary>
	private GuildApplyWindow ApplyWindow { get; set; }

	private GuildIntroductionWindow IntroductionWindow { get; set; }

	void Awake()
	{
		// Missing inspector references are only logged, so Awake carries on, and a later use of
		// the null reference fails at that point instead.
		if( null == myDetail )           { Debug.LogError( "myDetail is null" ); }
		if( null == otherDetail )        { Debug.LogError( "otherDetail is null" ); }
		if( null == trend )              { Debug.LogError( "trend is null" ); }
		if( null == entryInputWindowPrefab )              { Debug.LogError( "entryInputWindowPrefab is null" ); }
		if( null == trendPrefab )        { Debug.LogError( "trendPrefab is null" ); }
		if( null == settingTagPrefab )   { Debug.LogError( "settingTagPrefab is null" ); }
		if( null == mypageWindowPrefab ) { Debug.LogError( "mypageWindowPrefab is null" ); }
		if( null == guildMemberWindowPrefab )   { Debug.LogError( "guildMemberWindowPrefab is null" ); }
		if( null == guildBonusWindowPrefab)   { Debug.LogError( "guildBonusWindowPrefab is null" ); }

		// background
		this.background = this.gameObject.FindChildObject( "GuildPageBase" );
		// The close button on the page header simply closes this window.
		var ui = this.background.GetComponent<GuildPageBaseUI>();
		ui.onCloseButton += () => { Close(); };
		// Loads the guild cache in the background and writes the guild name into the header once
		// the load completes, independent of the detail replies.
		GuildCache.Load().OnComplete( x => {
			cache = x.Result;
			ui.setGuildName( cache.guildData.guildName );
		}).Start( new CoroutineRunner( this ) );
		

		// 非表示状態にして読み込む
		NGUITools.SetActive( this.background, false );

		// NGUIの部分非表示
		NGUITools.SetActive( this.myDetail, false );
		// Every panel starts hidden and becomes visible only when showMyDetail or showOtherDetail
		// runs for a reply.
		NGUITools.SetActive( this.otherDetail, false );
		NGUITools.SetActive( this.trend, false );


		// callback registration
		CGmClCli.Instance.OnRecvGmsvGuildDetailedInfoResultForMember += this.RecvGmsvGuildDetailedInfoResultForMember;
		// Both detailed-info handlers stay subscribed for the window's lifetime; whichever one the
		// client fires decides between the member page and the non-member page. OnDestroy removes
		// each of them.
		CGmClCli.Instance.OnRecvGmsvGuildDetailedInfoResultForNonMember += this.RecvGmsvGuildDetailedInfoResultForNonMember;

		CGmClCli.Instance.OnRecvGmsvMyApplyInfoResult += this.recvGmsvMyApplyInfoResult;
		CGmClCli.Instance.OnRecvGmsvGuildSettingTagResult += this.recvGmsvGuildSettingTagResult;
		CGmClCli.Instance.OnRecvGmsvGuildRankingPoints += this.recvGmsvGuildRankingPoints;
		

		// Button hooks are not attached yet; the first page shown attaches them.
		this.initButton = false;

		// ローディング画面追加
		waiter = MainScene.Instance.Anchor.FindChildAs<SuspendForLoadScreen>( "Panel", "ConnectionWaiter" );
		// A missing overlay is only logged; goEntryCancel still uses waiter later.
		if (null == waiter) { Debug.LogError("waiter is null"); }

		// The window helpers are plain objects, not components, so they are created here rather
		// than found in the hierarchy.
		ApplyWindow = new GuildApplyWindow();
		IntroductionWindow = new GuildIntroductionWindow();
	}

	// Use this for initialization
	void Start ()
	{
		if ( !WindowOpen() )
		{
		    // only if main
		    return;
		}

	}

	/// <summary>
	/// Unsubscribes every handler added in Awake, plus the rename hook in case the window is
	/// destroyed while a rename reply is still pending.
	/// </summary>
	protected override void OnDestroy()
	{
		// remove callback
		CGmClCli.Instance.OnRecvGmsvChangeGuildNameResult 				-= this.RecvGmsvChangeGuildNameResult;
		CGmClCli.Instance.OnRecvGmsvGuildDetailedInfoResultForMember -= this.RecvGmsvGuildDetailedInfoResultForMember;
		CGmClCli.Instance.OnRecvGmsvGuildDetailedInfoResultForNonMember -= this.RecvGmsvGuildDetailedInfoResultForNonMember;

		CGmClCli.Instance.OnRecvGmsvMyApplyInfoResult -= this.recvGmsvMyApplyInfoResult;
		CGmClCli.Instance.OnRecvGmsvGuildSettingTagResult -= this.recvGmsvGuildSettingTagResult;
		CGmClCli.Instance.OnRecvGmsvGuildRankingPoints -= this.recvGmsvGuildRankingPoints;
		// Stops coroutines started on this component, such as the cache loads and dialogs, before
		// the base teardown runs.
		base.StopAllCoroutines();
		base.OnDestroy();
	}


	/// <summary>
	/// Requests details by guild id; the reply arrives later through one of the two detailed-info
	/// handlers. The cache is reloaded in parallel so the owner check and rename prefill see fresh
	/// data.
	/// </summary>
	private void sendGuildDetailsInfoRequest( SolteRex.GuildID guildUID )
	{
		CGmClCli.Instance.sendGmsvGuildDetailedInfoRequest(
			new SolteRex.GmsvGuildDetailedInfoRequest
			{
				guildID = guildUID
			}
		);

		// This load only replaces cache and touches no UI.
		GuildCache.Load().OnComplete( x => {
			cache = x.Result;
		}).Start( new CoroutineRunner( this ) );
			
	}

	/// <summary>
	/// Same as the guild-id overload, but the server looks up the guild from a character UID.
	/// </summary>
	private void sendGuildDetailsInfoRequest( SolteRex.CharacterUID characterUID )
	{
		CGmClCli.Instance.sendGmsvGuildDetailedInfoRequestFromCharacterUID(
			new SolteRex.GmsvGuildDetailedInfoRequestFromCharacterUID
			{
				searchCharacterUID = characterUID
			}
		);

		GuildCache.Load().OnComplete( x => {
			cache = x.Result;
		}).Start( new CoroutineRunner( this ) );
	}
	//-------------------------------------------------------------------------
	// event handler
	public void RecvGmsvGuildDetailedInfoResultForMember( SolteRex.GmsvGuildDetailedInfoResultForMember param )
	{
		// A failed member reply is logged and nothing is shown; the page stays hidden.
		if ( param.result != SolteRex.e_GuildInfoRep.Success )
		{
			Debug.LogError("error guild detail");
			return;
		}

		// The tutorial check runs for every successful member reply, before the guild filter
		// below.
		this.Tutorial();

		// Example: with guildUID still 0, a reply for guild 42 is accepted and stored; a later
		// reply for guild 57 is dropped, while further replies for 42 refresh the page.
		if( guildUID != new SolteRex.GuildID( 0uL ) && guildUID != param.guildInfo.guildID ) {
			return;
		}
		guildUID = param.guildInfo.guildID;

		// Guild points are shown only after the ranking reply comes back, which
		// recvGmsvGuildRankingPoints filters by this same guildUID.
		CGmClCli.Instance.sendGmsvRequestGuildRankingPoints( new SolteRex.GmsvRequestGuildRankingPoints{ guildID = guildUID } );

		this.showMyDetail( param.guildInfo, param.latestActionHistory );
	}

	public void RecvGmsvGuildDetailedInfoResultForNonMember( SolteRex.GmsvGuildDetailedInfoResultForNonMember param )
	{
		// The non-member reply has no result check and goes straight to the same guild filter as
		// the member handler.
		if( guildUID != new SolteRex.GuildID( 0uL ) && guildUID != param.guildInfo.guildID ) {
			return;
		}
		guildUID = param.guildInfo.guildID;

		CGmClCli.Instance.sendGmsvRequestGuildRankingPoints( new SolteRex.GmsvRequestGuildRankingPoints{ guildID = guildUID } );
		this.showOtherDetail( param.guildInfo );
	}

	/// <summary>
	/// Starts the guild info tutorial when the player flag for this window is set; the flag
	/// handling itself sits in TutorialFactory.
	/// </summary>
	private void Tutorial()
	{
		// The tutorial runs as a coroutine on this component, so StopAllCoroutines in OnDestroy
		// ends it with the window.
		if ( TutorialFactory.IsPlayerFlag(PlayerFlag.TUTORIAL_BY_WINDOW_GUILD_DETAIL) )
		{
			TutorialFactory.Create( TutorialFactory.TutorialID.GUILDINFO_WINDOW ).Start( new CoroutineRunner( this ) );
		}
	}

	//-------------------------------------------------------------------------
	// member info page
	private void showMyDetail( t_GuildInfo info, t_ActionHistoryInfo actionHistory )
	{
		// mydetail
		NGUITools.SetActive( this.myDetail, true );

		// other
		NGUITools.SetActive( this.otherDetail, false );

		// bg
		NGUITools.SetActive( this.background, true );
		// The recent-activity panel belongs only to the member page; showOtherDetail never turns
		// it off, since the two pages are not expected to alternate in one window.
		NGUITools.SetActive( this.trend, true );

		// The header page name is shown only on the member page; showOtherDetail hides it.
		var ui = this.background.GetComponent<GuildPageBaseUI>();
		ui.setPageNameDisp( true );
		ui.setPageName( MessageDataLoader.Instance.GetString( messageIds[message.PageName] ) );
		
		// 自分がギルドオーナーでない場合は「編集」ボタン「名称変更」ボタン「申請一覧」ボタンを無効化
		GuildCache.Load().OnComplete( x => {
			// The owner check waits for a fresh cache load, so until it completes the three
			// buttons keep their previous enabled state.
			cache = x.Result;
			// Only the guild master counts as owner; any other member sees edit, rename and
			// request list disabled.
			bool isGuildOwner = ( cache.guildData.guildMasterID == COwnPlayerData.Instance.Uid );
			myDetail.FindChildAs<UILabelButton>( "EditButton" ).isEnabled   	 = isGuildOwner;
			myDetail.FindChildAs<UILabelButton>( "NameChangeButton" ).isEnabled  = isGuildOwner;
			myDetail.FindChildAs<UILabelButton>( "RequestListButton" ).isEnabled = isGuildOwner;
		} ).Start( new CoroutineRunner( this ) );

		// The member and non-member panels each carry their own GuildDetailUI, and each one is
		// filled only by its own page method.
		var myDetailUI = this.myDetail.GetComponent<GuildDetailUI>();
		myDetailUI.setMyDetailData( info );
		
		// trend
 		var newsUI = this.trend.GetComponent<GuildDetailNewsUI>();
		newsUI.setTitle( MessageDataLoader.Instance.GetString(messageIds[message.TrendTitle]) );
		// An Unknown member state stands for no recorded recent action, which shows the no-data
		// text instead of name, message and date.
		if( actionHistory.characterState == SolteRex.e_GuildMemberState.Unknown ) {
			// 最近の動きがない場合は「未記入」を表示
			newsUI.noData( MessageDataLoader.Instance.GetString( messageIds[ message.TrendNoData ] ) );
		} else {
			// 最近の動きがある場合は動きを表示
			newsUI.setCharacterUID( actionHistory.characterUID, actionHistory.characterState );
			newsUI.setMessage( actionHistory.ToDisplayMessage() );
			// The history timestamp is passed through the clock synchronizer's GetServerTime
			// before display.
			newsUI.setDate( MainSystem.Instance.ClockSynchronizer.GetServerTime( actionHistory.date ) );
		}

		// banner
        this.background.FindChildAs<UIStateSprite>( "Back" ).State = 0; // my

		// Banner state 0 marks the own-guild page; showOtherDetail sets 1.
		if ( !this.initButton )
		{
    		newsUI.onMoreButton += goTrend;
				newsUI.onNameButton += goMemberPage;
				myDetailUI.onMasterButton += goMasterPage;
				myDetailUI.onMemberButton += goMemberList;
				myDetailUI.onEditButton += goEdit;
				myDetailUI.onNameChangeButton += goNameChange;
				myDetailUI.onRequestListButton += goRequestList;
				myDetailUI.onBonusButton += goBonusButton;
			this.initButton = true;
		}
	}

	/// <summary>
	/// Fills the non-member page and sends two follow-up requests, application info and setting
	/// tags; their replies enable the entry button and build the tag list.
	/// </summary>
	private void showOtherDetail( t_GuildInfo info )
	{
		// mydetail
		NGUITools.SetActive( this.myDetail, false );

		// other
		NGUITools.SetActive( this.otherDetail, true );

		// bg
		NGUITools.SetActive( this.background, true );

		var otherDetailUI = this.otherDetail.GetComponent<GuildDetailUI>();
		otherDetailUI.setOtherDetailData( info );
		
		// banner
        this.background.FindChildAs<UIStateSprite>( "Back" ).State = 1; // other

		var ui = this.background.GetComponent<GuildPageBaseUI>();
		ui.setPageNameDisp( false );

		if ( !initButton )
		{
			otherDetailUI.onMasterButton += goMasterPage;
			otherDetailUI.onMemberButton += goMemberList;
			initButton = true;
		}

		// The entry button stays disabled until recvGmsvMyApplyInfoResult decides between apply
		// and cancel, so it cannot be pressed in between.
		otherDetail.FindChildAs<UILabelButton>( "EntryButton" ).isEnabled = false;
		CGmClCli.Instance.sendGmsvMyApplyInfoRequest( new SolteRex.GmsvMyApplyInfoRequest() );

		// The tag section title is set before the tag request, so it already shows while the reply
		// is pending.
		otherDetail.FindChildAs<UISysFontLabel>( "Tag", "Title" ).Text
			= MessageDataLoader.Instance.GetString(messageIds[message.SettingTagTitle]);
		// The request names this guild, and the reply handler rejects any reply whose guild id
		// does not match the panel.
		CGmClCli.Instance.sendGmsvGuildSettingTagRequest( new SolteRex.GmsvGuildSettingTagRequest
		{
			guildID = info.guildID,
			requesterCUID = COwnPlayerData.Instance.Uid
		} );
	}

	//--------------------------------------------------------------
	private void recvGmsvMyApplyInfoResult( SolteRex.GmsvMyApplyInfoResult param )
	{
		// Handles every application-info reply, including those requested again after applying or
		// cancelling.
		var ui = this.otherDetail.GetComponent<GuildDetailUI>();

		// Both hooks are removed before one is added again, so repeated replies never stack
		// handlers and exactly one action is attached.
		ui.onEntryButton -= goEntry; // remove hook if exist.
		ui.onEntryCancelButton -= goEntryCancel;


		// The player has an application pending for this very guild, so the button turns into
		// cancel and is always enabled.
		if ( param.guildID == ui.getGuildUID() )
		{
			otherDetail.FindChildAs<UILabelButton>( "EntryButton" ).isEnabled = true;
			ui.onEntryCancelButton += goEntryCancel;
			ui.setOtherDetailButton( false );
		}
		else
		{
			// Otherwise applying is offered only while there is room: with 29 of 30 members the
			// button is enabled, with 30 of 30 it is disabled.
			bool anyEmpty = ui.guildMemberNum < ui.guildMemberMax;
			otherDetail.FindChildAs<UILabelButton>( "EntryButton" ).isEnabled = anyEmpty;
			ui.onEntryButton += goEntry;

			ui.setOtherDetailButton( true );
		}
	}

	/// <summary>
	/// Builds the four setting tags for the non-member page from the server reply, then adjusts the
	/// table's collider.
	/// </summary>
	private void recvGmsvGuildSettingTagResult( SolteRex.GmsvGuildSettingTagResult param )
	{
		var ui = this.otherDetail.GetComponent<GuildDetailUI>();
		if ( ui.getGuildUID() != param.guildID )
		{
			Debug.LogError( "not accord guildID / " + ui.getGuildUID().ToString() + " : " + param.guildID.ToString() );
			return;
		}

		// If the table is not found, setTagItem returns without creating items.
		var table = otherDetail.FindChildAs<UITable>( "Tag", "ScrollList", "Table" );

		var index = 0;
		// Pre-increment names the items 1_tagItem to 4_tagItem in the order Timing, Style, Pvp,
		// Age.
		string baseItemName = "{0}_tagItem";
		this.setTagItem( table, SolteRex.e_GuildSettingKind.Timing, param.timing
			, string.Format( baseItemName, ++index ) );
		this.setTagItem( table, SolteRex.e_GuildSettingKind.Style, param.style
			, string.Format( baseItemName, ++index ) );
		this.setTagItem( table, SolteRex.e_GuildSettingKind.Pvp, param.pvp
			, string.Format( baseItemName, ++index ) );
		this.setTagItem( table, SolteRex.e_GuildSettingKind.Age, param.age
			, string.Format( baseItemName, ++index ) );

		// Repositioning after all four items are added lays them out in one pass.
		table.Reposition();

		// The collider check needs the scroll bar state after layout, so it runs as a separate
		// task that waits a frame.
		new Task( EnableToOtherDetailTagTableBoxColliderIfNeeded() ).RunInGlobalContext();
	}

	/// <summary>
	/// Replies for any guild other than the shown one are ignored, which also drops replies
	/// arriving before guildUID is set.
	/// </summary>
	private void recvGmsvGuildRankingPoints( SolteRex.GmsvGuildRankingPoints param )
	{
		if ( this.guildUID != param.guildID ) {
			return;
		}

		// イベント参加でのみ加算される戦績ポイントを足してギルドポイントを算出
		ulong guildPoint = 0;
		// Only Event-type entries count: Event 100, Event 250 and an entry of another type with
		// 999 give 350.
		foreach( SolteRex.GuildRankingPointData data in param.data.Where( x => x.type == GuildRankingType.Event ) ) {
			guildPoint = guildPoint + data.points.Value;
		}

		// 算出したギルドポイントを表示する
		var myDetailUI     = this.myDetail.GetComponent<GuildDetailUI>();
		// Both panels get the value because the same handler serves whichever page is active.
		myDetailUI.setGuildPoint( guildPoint.ToString() );
		var otherDetailUI  = this.otherDetail.GetComponent<GuildDetailUI>();
		otherDetailUI.setGuildPoint( guildPoint.ToString() );
	}

	/// <summary>
	/// Enables the tag table's collider only when its scroll bar is showing, so dragging the list
	/// is possible only when there is something to scroll.
	/// </summary>
	private IEnumerator EnableToOtherDetailTagTableBoxColliderIfNeeded()
	{
		if ( !NGUITools.GetActive( otherDetail ) )
		{
			yield break;
		}

		// Waits one frame so the scroll bar's active state reflects the repositioned table.
		yield return null;

		// The window may have been destroyed during the wait, so the panel is checked again before
		// use.
		if ( otherDetail == null )
		{
			yield break;
		}

		var table = otherDetail.FindChildAs<UITable>( "Tag", "ScrollList", "Table" );
		var scrollBarActive = NGUITools.GetActive( otherDetail.FindChildObject( "Tag", "ScrollBar", "Background" ) );
		if ( table == null )
		{
			yield break;
		}

		// Collider state follows the scroll bar: a visible bar enables it, a hidden bar disables
		// it.
		table.GetComponent<BoxCollider>().enabled = scrollBarActive;
	}

	/// <summary>
	/// Creates one tag item under the table; a null table means nothing is created.
	/// </summary>
	private void setTagItem( UITable table, SolteRex.e_GuildSettingKind kind, string messageID, string objectName )
	{
		if ( null == table )
		{
			return;
		}

		// The item's name is overwritten below so each tag has a distinct object name.
		GameObject item = this.settingTagPrefab.InstantiateAsChildOf( table.gameObject );
		item.GetComponent<GuildSettingTagItem>().Set( kind, messageID );
		// Each item is moved one unit along negative z from the prefab's local position.
		item.transform.localPosition = item.transform.localPosition + new Vector3( 0.0f, 0.0f, -1.0f );
		item.name = objectName;

		item.RemovePanel();
	}

	//-------------------------------------------------------------------------
	// button events
	private void goMasterPage( SolteRex.CharacterUID uid )
	{
		// Opens the player page as a sibling of this window, under the same parent.
		var p = this.mypageWindowPrefab.InstantiateAsChildOf( this.transform.parent.gameObject );
		// The master page keeps the prefab's own position, while goMemberPage offsets by this
		// window's z.
		p.transform.localPosition = this.mypageWindowPrefab.transform.localPosition;
		var w = p.GetComponent<MypageWindow>();
		w.StartCoroutine( w.ShowPageAsync( uid ) );

		// This window is closed with the new window passed to Close.
		Close( w );
	}

	/// <summary>
	/// Opens a member's page from the recent-activity name button.
	/// </summary>
	private void goMemberPage( SolteRex.CharacterUID uid )
	{
		// A UID of 0 means there is no character to open, so nothing happens.
		if ( uid == 0 ) { return; } 

		var p = this.mypageWindowPrefab.InstantiateAsChildOf( this.transform.parent.gameObject );
		// Adds this window's z to the new window's position so it sits at the same depth layer.
		p.transform.localPosition += new Vector3( 0.0f, 0.0f, this.transform.localPosition.z );
    var w = p.GetComponent<MypageWindow>();
		w.StartCoroutine( w.ShowPageAsync( uid ) );

		Close( w );
	}

	/// <summary>
	/// Opens the member list for the given guild as a sibling, sends its list request, then closes
	/// this window.
	/// </summary>
	private void goMemberList( SolteRex.GuildID guildUID )
	{
		GuildMemberWindow gw = this.guildMemberWindowPrefab.InstantiateAsChildOf( this.gameObject.transform.parent.gameObject );
		// The list request is sent before the new window is positioned and before this one closes.
		gw.sendGmsvGuildMemberListRequest( guildUID );
		gw.transform.localPosition += new Vector3( 0.0f, 0.0f, this.transform.localPosition.z );
		this.Close( gw );
	}

	/// <summary>
	/// Opens the introduction edit dialog; when it reports completion, details are requested again
	/// so the page shows the new text.
	/// </summary>
	private void goEdit()
	{
		var ui = myDetail.GetComponent<GuildDetailUI>();
		// Uses the current guildUID, so the refresh reply passes the guild filter.
		IntroductionWindow.OpenIntroductionEditWindow( ui.getIntroductionGameObject(), () => {
			this.sendGuildDetailsInfoRequest(this.guildUID);
		}
		);
	}

	/// <summary>
	/// The main menu opens the request list and returns a window, which is handed to Close.
	/// </summary>
	private void goRequestList()
	{
		// Only the owner can reach this, since showMyDetail disables the button for everyone else.
		Close( MainScene.Instance.MainMenu.OnClickGuildMotionIcon() );
	}

	/// <summary>
	/// Opens the guild bonus list at this window's depth and closes this window.
	/// </summary>
	private void goBonusButton()
	{
		GuildBonusList gw = this.guildBonusWindowPrefab.InstantiateAsChildOf( this.gameObject.transform.parent.gameObject );
		gw.transform.localPosition += new Vector3( 0.0f, 0.0f, this.transform.localPosition.z );
		this.Close( gw );
	}
	
	//-------------------------------------------------------------------------
	// recv results
	private void RecvGmsvChangeGuildNameResult( SolteRex.GmsvChangeGuildNameResult param )
	{
		// remove hook
		CGmClCli.Instance.OnRecvGmsvChangeGuildNameResult -= this.RecvGmsvChangeGuildNameResult;
		// The hook removes itself before looking at the result, so each rename request is handled
		// exactly once.
		if( param.ret != SolteRex.e_GuildChangeTextResult.Success ) {
			this.ErrorDialogWindow( param.ret );
			return;
		}

		// 更新完了メッセージ
		this.TimeDialogWindow(
			string.Format( MessageDataLoader.Instance.GetString( messageIds[ message.NameEditOkMessage ] ), param.newGuildName )
			, 3.0f
		);

		// 最新の状態でページを更新する
		this.sendGuildDetailsInfoRequest( this.guildUID );
	}
	
	/// <summary>
	/// Maps a rename result to its error text; any result not listed falls to the unknown-error
	/// text and is also logged.
	/// </summary>
	private void ErrorDialogWindow( SolteRex.e_GuildChangeTextResult result )
	{
		switch( result )
		{
			case SolteRex.e_GuildChangeTextResult.ContainWhiteSpace:
				this.ErrorDialogWindow(
					MessageDataLoader.Instance.GetString( messageIds[ message.ErrorContainWhiteSpace ] )
				);
			break;
			
			case SolteRex.e_GuildChangeTextResult.NGWord:
				this.ErrorDialogWindow(
					MessageDataLoader.Instance.GetString( messageIds[ message.ErrorNGWord ] )
				);
			break;
			
			case SolteRex.e_GuildChangeTextResult.Overlap:
				this.ErrorDialogWindow(
					MessageDataLoader.Instance.GetString( messageIds[ message.ErrorOverlap ] )
				);
			break;
			
			case SolteRex.e_GuildChangeTextResult.NumberOnly:
				this.ErrorDialogWindow(
					MessageDataLoader.Instance.GetString( messageIds[ message.ErrorNumberOnly ] )
				);
			break;
			
			// それ以外のエラー（不正操作など）
			default:
				this.ErrorDialogWindow(
					MessageDataLoader.Instance.GetString( messageIds[ message.ErrorUnknown ] )
				);
				// Logged here so unexpected results are visible beyond the generic dialog.
				Debug.LogError( result );
            break;
		}
	}
	/// <summary>
	/// Shows an error dialog with a single confirm button that closes it; it sits at offsetZ -400,
	/// compared with -300 for the input and timed dialogs.
	/// </summary>
	private void ErrorDialogWindow ( string mainText )
	{
		var dp = new CommonWindow.BasicDialogCreateParam
		{
			parent = gameObject.transform.parent.gameObject,
			offsetZ = -400,
			title = MessageDataLoader.Instance.GetString( messageIds[ message.ErrorTitle ] ),
			mainText = mainText,
			buttons = new []
			{
				new CommonWindow.ButtonCreateParam
				{
					text = MessageDataLoader.Instance.GetString( messageIds[ message.ButtonAffirmation ] ),
					onButtonClicked = w => w.CloseDestroyDialogBackground()
				}
			}.ToList(),
		};
		// Runs on this component, so the dialog's creation stops if the window is destroyed first.
		CommonWindow.CreateAsync( dp )
			.Start( new CoroutineRunner( this ) );
	}
	/// <summary>
	/// Shows a titleless dialog with no buttons that closes itself after time seconds; the rename
	/// success message uses 3.
	/// </summary>
	private void TimeDialogWindow( string mainText_ ,float time)
	{
		var dp = new CommonWindow.BasicDialogCreateParam
		{
			parent = gameObject.transform.parent.gameObject,
			offsetZ = -300,
			mainText = mainText_
		};
		// Create, wait and close are chained, so the close runs only after the dialog exists.
		CommonWindow.CreateAsync( dp ) 
			.DelayTask( time ) 
			.ContinueWithTask( x => x.CloseDestroyDialogAsync() ) 
			.Start( new CoroutineRunner( this ) );
	}
	// ギルド名変更
	private void goNameChange()
	{
		// Input is capped at 8 characters; SendGuildNameChange checks the same limit again before
		// sending.
		var dp = new CommonWindow.TextInputDialogCreateParam
		{
			parent = this.gameObject.transform.parent.gameObject,
			offsetZ = -300,
			title = MessageDataLoader.Instance.GetString( messageIds[ message.NameEditTitle ] ),
			mainText = MessageDataLoader.Instance.GetString( messageIds[ message.NameEditMainText ] ),
			maxChars = 8,
			buttons = new []
			{
				new CommonWindow.ButtonCreateParam
				{
					text = MessageDataLoader.Instance.GetString( messageIds[ message.ButtonTrue ] ),
					onButtonClicked = SendGuildNameChange
				},
				new CommonWindow.ButtonCreateParam
				{
					text = MessageDataLoader.Instance.GetString( messageIds[ message.ButtonFalse ] ),
					onButtonClicked = w => w.CloseDestroyDialogBackground()
				}
			}.ToList(),
		};


		// After creation the text box is prefilled with the cached guild name and selected.
		CommonWindow.CreateAsync( dp ).OnComplete( tw => {
			// Reads the cache loaded in Awake or by a later request, so the prefill shows the name
			// from the last completed load.
			tw.Result.TextBox.text = this.cache.guildData.guildName;
			tw.Result.TextBox.selected = true;
		} ).Start( new CoroutineRunner( this ) );
	}
	
	/// <summary>
	/// Handles the confirm button of the rename dialog.
	/// </summary>
	private void SendGuildNameChange( CommonWindow w )
	{
		// Too long: the input dialog stays open and an error dialog shows the actual length, for
		// example 9.
		if ( w.InputText.Length > 8 )
		{
			var errorText = string.Format(
				MessageDataLoader.Instance.GetString( messageIds[ message.ErrorCharacterLimit ] ),
				w.InputText.Length.ToString()
			);
			ErrorDialogWindow( errorText );
			return;
		}
		
		// ダイアログ閉じる
		w.CloseDestroyDialogBackground();
		
		// add hook
		CGmClCli.Instance.OnRecvGmsvChangeGuildNameResult += this.RecvGmsvChangeGuildNameResult;
		
		// 通信 ギルド名変更
		var param = new SolteRex.GmsvChangeGuildNameRequest
		{
			newGuildName = w.InputText
		};
		
		// The reply arrives through RecvGmsvChangeGuildNameResult, hooked just above, and is
		// handled once.
		CGmClCli.Instance.sendGmsvChangeGuildNameRequest( param );
	}

	/// <summary>
	/// Opens the recent-activity list as a sibling window at this window's depth.
	/// </summary>
	private void goTrend()
	{
		// With no prefab assigned the button does nothing; Awake has already logged the missing
		// reference.
		if ( null == this.trendPrefab ) { return; }

		GameObject o = this.gameObject.transform.parent.gameObject;
		// NGUITools.AddChild instantiates the prefab under the parent, and its Window component is
		// passed to Close.
		GameObject p = NGUITools.AddChild( o, this.trendPrefab );
		p.transform.localPosition += new Vector3( 0.0f, 0.0f, this.transform.localPosition.z );

		this.Close( p.GetComponent<Window>() );
	}
	
	/// <summary>
	/// Opens the apply dialog for the shown guild.
	/// </summary>
	private void goEntry()
	{
		// After applying, application info is requested again, so recvGmsvMyApplyInfoResult turns
		// the button into cancel; the shared waiter is darkened meanwhile.
		System.Action onEntryEvent = () => {
				CGmClCli.Instance.sendGmsvMyApplyInfoRequest( new SolteRex.GmsvMyApplyInfoRequest() );
				GuildCommonParameterByClient.Instance.Waiter.Darken();
			};

		this.ApplyWindow.OpenApplyEntryWindow( this.guildUID, onEntryEvent );
	}

	/// <summary>
	/// Opens the cancel dialog using the guild name taken from the non-member panel.
	/// </summary>
	private void goEntryCancel()
	{
		var ui = this.otherDetail.GetComponent<GuildDetailUI>();
		// After cancelling, application info is requested again to restore the apply button, and
		// this window's own waiter is darkened instead of the shared one.
		System.Action onCancelEvent = () => {
			CGmClCli.Instance.sendGmsvMyApplyInfoRequest( new SolteRex.GmsvMyApplyInfoRequest() );
			waiter.Darken();
		};
		this.ApplyWindow.OpenApplyCancelWindow( this.guildUID, ui.getGuildName(), onCancelEvent );
	}
}
