/*
 * Shows pending guild join applications one page at a time and lets the guild master approve or
 * reject each one. Awake waits for the guild cache to load, then subscribes to three server result
 * events and asks for the first page. Each list result rebuilds the page scroll, after fetching
 * every applicant's profile and then their relation to the player. Row buttons open a yes/no
 * dialog that sends an assent or reject request, and the result handlers show a two-second dialog
 * and ask for the first page again. OnDestroy removes the subscriptions, so results that arrive
 * after the window closes are not handled here.
 */
using UnityEngine;
using System.Collections.Generic;
using SolteRex;
using System.Linq;

public class GuildMotionMessage : Window
{
	/// <summary>
	/// Keys for messageIds; each value names one text shown by this window.
	/// </summary>
	enum message {
		PageName,
		NoData,
		MemberOver,

		WindowTitle,
		AssentCheck,
		RejectCheck,
		AssentOk,
		RejectOk,
		Yes,
		No,
		Error,
		MemberMax,
		NotApply,
		ApplyRunning,
	}

	/// <summary>
	/// Page sent by the first request and again after each successful assent or reject, so the list
	/// goes back to the first page.
	/// </summary>
	static readonly uint firstPage = 1;
	/// <summary>
	/// Each message value has exactly one entry here; asking for a value with no entry would throw
	/// KeyNotFoundException from the Dictionary indexer.
	/// </summary>
	static readonly Dictionary<ValueWrapper<message>,MessageDataId> messageIds = new Dictionary<ValueWrapper<message>, MessageDataId>
	{
		{new ValueWrapper<message>(message.PageName),new MessageDataId(MessageDataId.Kind.System,4,1011)}, 
		{new ValueWrapper<message>(message.NoData),new MessageDataId(MessageDataId.Kind.System,4,1014)}, 
		{new ValueWrapper<message>(message.MemberOver),new MessageDataId(MessageDataId.Kind.System,4,1012)}, 
		
		{new ValueWrapper<message>(message.WindowTitle),new MessageDataId(MessageDataId.Kind.System,4,1152)}, 
		{new ValueWrapper<message>(message.AssentCheck),new MessageDataId(MessageDataId.Kind.System,4,1154)}, 
		{new ValueWrapper<message>(message.RejectCheck),new MessageDataId(MessageDataId.Kind.System,4,1155)}, 
		{new ValueWrapper<message>(message.AssentOk),new MessageDataId(MessageDataId.Kind.System,4,1156)}, 
		{new ValueWrapper<message>(message.RejectOk),new MessageDataId(MessageDataId.Kind.System,4,1157)}, 
		{new ValueWrapper<message>(message.Yes),new MessageDataId(MessageDataId.Kind.Common,4,1)}, 
		{new ValueWrapper<message>(message.No),new MessageDataId(MessageDataId.Kind.Common,4,2)}, 

		{new ValueWrapper<message>(message.Error),new MessageDataId(MessageDataId.Kind.System,4,8)}, 
		{new ValueWrapper<message>(message.MemberMax),new MessageDataId(MessageDataId.Kind.System,4,1165)}, 
		{new ValueWrapper<message>(message.NotApply),new MessageDataId(MessageDataId.Kind.System,4,1166)}, 
		{new ValueWrapper<message>(message.ApplyRunning),new MessageDataId(MessageDataId.Kind.System,6,62)}, 
		
	};
	[SerializeField] private GameObject motionMessageOnePrefab = null;
	[SerializeField] private UISysFontLabel noDataLabel = null;
	[SerializeField] private UISysFontLabel messageLabel = null;
	[SerializeField] private UIPageScrollList pagescroll = null;
	[SerializeField] private MypageWindow mypageWindowPrefab = null;
	/// <summary>
	/// Set only when GuildCache.Load completes in Awake. The server events are subscribed inside
	/// that same callback, so the list handler can read this field.
	/// </summary>
	private GuildCache cache;
	/// <summary>
	/// Guards the one-time shrink of the list area in recvGmsvApplyListResult.
	/// </summary>
	private bool listShrunk = false;

	private MyPageData _mypageData;

	void Awake()
	{
		if(null == motionMessageOnePrefab)
		{
			Debug.LogError("motionMessageOnePrefab is null");
		}
		if(null == mypageWindowPrefab)
		{
			Debug.LogError("mypageWindowPrefab is null");
		}
		if(null == noDataLabel)
		{
			Debug.LogError("noDataLabel is null");
		}
		if(null == messageLabel)
		{
			Debug.LogError("messageLabel is null");
		}
		if(null == pagescroll)
		{
			Debug.LogError("pagescroll is null");
		}
		_mypageData = MyPageData.Instance;
		var pageBase = gameObject.FindChildObject("GuildPageBase");
		var ui = pageBase.GetComponent<GuildPageBaseUI>();
		ui.setPageName(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.PageName]));
		ui.onCloseButton += () => Close();
		// The subscriptions and the first-page request wait for the cache because the list handler
		// needs the member count and the guild master ID. If CGmClCli.Instance is null, no request
		// is sent and the list stays hidden.
		GuildCache.Load(false).OnComplete(x => {
			cache = x.Result;
			ui.setGuildName(cache.guildData.guildName);
			if(null!=CGmClCli.Instance)
			{
				CGmClCli.Instance.OnRecvGmsvApplyListResult += recvGmsvApplyListResult;
				CGmClCli.Instance.OnRecvGmsvApplyAssentResult += recvGmsvApplyAssentResult;
				CGmClCli.Instance.OnRecvGmsvApplyRejectResult += recvGmsvApplyRejectResult;
				CGmClCli.Instance.sendGmsvApplyListRequest(new GmsvApplyListRequest{
					page = firstPage,
				});
			}
		}).Start(new CoroutineRunner(this));
		// Changing page sends a request for that page, and its result replaces the whole list.
		pagescroll.OnChangedPage += _ => goChangePage();
		noDataLabel.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.NoData]);
		messageLabel.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.MemberOver]);
		// All three stay hidden until the first list result decides which of them to show.
		NGUITools.SetActive(messageLabel.gameObject, false);
		NGUITools.SetActive(noDataLabel.gameObject, false);
		NGUITools.SetActive(pagescroll.gameObject, false);
	}

	void Start()
	{
		if(!WindowOpen()) return;
	}

	protected override void OnDestroy()
	{
		MainScene.Instance.MainMenu.GetGuide().GuideCheck(e_GuideKind.GuildMotion, false);
		if (null != CGmClCli.Instance)
		{
			CGmClCli.Instance.OnRecvGmsvApplyListResult -= recvGmsvApplyListResult;
			CGmClCli.Instance.OnRecvGmsvApplyAssentResult -= recvGmsvApplyAssentResult;
			CGmClCli.Instance.OnRecvGmsvApplyRejectResult -= recvGmsvApplyRejectResult;
		}
		base.OnDestroy();
	}

	private void recvGmsvApplyListResult(GmsvApplyListResult param)
	{
		// The first result makes the scroll list visible, and it stays visible after that.
		if(!pagescroll.gameObject.activeSelf)
		{
			NGUITools.SetActive(pagescroll.gameObject, true);
		}
		// Old rows are removed before the totals are set, so a refresh never mixes two pages.
		pagescroll.Clear();
		pagescroll.MaxCount = (int)param.total;
		pagescroll.MaxPerPage = (int)param.maxPerPage;
		// With no applications, the "no data" text is shown and the main menu's application button
		// is hidden. The early return skips the full-guild check, so messageLabel keeps its
		// previous state.
		if(param.total==0)
		{
			NGUITools.SetActive(noDataLabel.gameObject, true);
			//人がいない場合は.すでに登録申請ボタンを非表示
			GameObject guildMotion = MainScene.Instance.Anchor.FindChildObject("MainMenu", "OpenGuildMotionButton");
			NGUITools.SetActive(guildMotion, false);
			return;
		}
		NGUITools.SetActive(noDataLabel.gameObject, false);
		var over = false;
		UIPanel panel = pagescroll.gameObject.FindChildAs<UIPanel>("ScrollList");
		// Full when the member count has reached the maximum. For example, 30 members with
		// memberMaxNum 30 makes over true, which disables both buttons on every row.
		if(cache.guildData.getGuildMemberList().Count>=cache.guildData.guildInfo.memberMaxNum)
		{
			NGUITools.SetActive(messageLabel.gameObject, true);
			// The list area and scroll bar shrink while the guild is full so the member-over
			// message has room. These offsets are added to the current values, not set to fixed
			// values, so they are applied only once.
			if(!listShrunk)
			{
				listShrunk = true;
				// Shrinks the second and fourth clip components by 22 and 50. The scroll bar
				// background loses 32 in height, and its parent moves down 32.
				panel.clipRange += new Vector4(0,-22,0,-50);
				GameObject scroll = pagescroll.gameObject.FindChildObject("ScrollBar","Background");
				scroll.transform.localScale -= new Vector3(0, 32, 0);
				scroll.transform.parent.localPosition -= new Vector3(0, 32, 0);
			}
			over = true;
		}
		else
		{
			NGUITools.SetActive(messageLabel.gameObject, false);
		}

		// All applicant profiles are fetched in one call keyed by UID. setUI indexes that result
		// by each application's UID, so a UID missing from it would throw KeyNotFoundException.
		var a = param.applys.Select(m => m.characterUID).ToList();
		this._mypageData.FetchMypageDataAsync(a)
			.OnComplete(mr => setUI(param, mr.Result, over))
			.Start(new CoroutineRunner(this));
	}

	private void setUI(GmsvApplyListResult param,Dictionary<CharacterUID, t_MypageData> members, bool over)
	{
		// Relations are fetched for the UIDs that came back with profiles. Rows are then added in
		// the server's application order.
		MyPageData.Instance.FetchRelationsAsync(members.Keys)
			.OnComplete(t =>
			{
				// Friend name color, applied only to applicants whose relation is friendship; all
				// others stay white.
				var color = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_Friend);
				foreach(var one in param.applys)
				{
					UIDragPanelContents obj = pagescroll.AddChild<UIDragPanelContents>(motionMessageOnePrefab);
					Destroy(obj.GetComponent<UIPanel>());
					GuildMotionMessageOneUI com = obj.GetComponent<GuildMotionMessageOneUI>();
					com.setMotionPlayer(members[one.characterUID].m_name, one.characterUID);
					com.setMotionPlayerLevel((ushort)members[one.characterUID].m_level);
					com.setMotionPlayerClass((e_Class)members[one.characterUID].m_class);
					com.setMotionDate(MainSystem.Instance.ClockSynchronizer.GetServerTime(one.date));
					com.setMotionMessage(one.message);
					var col = Color.white;

					// A player with no known relation counts as notFriend, so only confirmed friends
					// get the friend color.
					if (t.Result.GetOr(one.characterUID, Relation.notFriend) == Relation.friendship)
					{
						col = color;
					}
					com.changePlayerNameColor(col);
					// Each row reports its clicks back to this window, and goAssent, goReject and
					// goPlayerPage receive the row's player UID.
					com.onAssentButton += goAssent;
					com.onRejectButton += goReject;
					com.onMotionPlayerButton += goPlayerPage;
					// The buttons are enabled only when the local player is the guild master and
					// the guild is not full.
					var flg = false;
					if(cache.guildData.guildMasterID==COwnPlayerData.Instance.Uid)
					{
						flg = true;
					}
					com.setAssentButtonEnabled(flg&&!over);
					com.setRejectButtonEnabled(flg&&!over);
				}
			}).RunInGlobalContext();
	}

	private void goPlayerPage(CharacterUID uid)
	{
		// Opens the profile window as a sibling of this window, adds this window's z position to
		// it, starts loading that player's page, then closes this window.
		var obj = mypageWindowPrefab.InstantiateAsChildOf(transform.parent.gameObject);
		obj.transform.localPosition += new Vector3(0, 0, this.transform.localPosition.z);
		var page = obj.GetComponent<MypageWindow>();
		page.StartCoroutine(page.ShowPageAsync(uid));
		Close(page);
	}

	/// <summary>
	/// Requests the page the scroll list is now on. The reply arrives through
	/// recvGmsvApplyListResult.
	/// </summary>
	void goChangePage()
	{
		CGmClCli.Instance.sendGmsvApplyListRequest(new GmsvApplyListRequest{
			page = (uint)pagescroll.CurrentPage,
		});
	}
	private void goAssent(CharacterUID playerUID, string motionName)
	{
		// Both buttons share one dialog; isAssent picks the confirm text and the request type, and
		// its default of false means reject.
		messageDialogWindow(playerUID, motionName, true);
	}
	private void goReject(CharacterUID playerUID, string motionName)
	{
		messageDialogWindow(playerUID, motionName);
	}
	private void messageDialogWindow(CharacterUID playerUID, string motionName, bool isAssent = false)
	{
		// The confirm text is a format string with the applicant name at {0}. The dialog sits 300
		// in front in z, under the same parent as this window.
		CommonWindow.BasicDialogCreateParam parameter = new CommonWindow.BasicDialogCreateParam{
			parent = gameObject.transform.parent.gameObject,
			offsetZ=-300.0f,
			title = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.WindowTitle]),
			mainText = string.Format(isAssent?MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.AssentCheck]):MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.RejectCheck]), motionName),
			buttons = new []{
				new CommonWindow.ButtonCreateParam{
					text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.Yes]),
					onButtonClicked = (w) =>{
						// Yes closes the dialog before sending. The outcome comes back later
						// through recvGmsvApplyAssentResult or recvGmsvApplyRejectResult.
						w.CloseDestroyDialogBackground();
						if(isAssent)
						{
							CGmClCli.Instance.sendGmsvApplyAssentRequest(new GmsvApplyAssentRequest{
								toCharacterUID = playerUID,
							});
						}
						else
						{
							CGmClCli.Instance.sendGmsvApplyRejectRequest(new GmsvApplyRejectRequest{
								toCharacterUID = playerUID,
							});
						}
					},
				},
				new CommonWindow.ButtonCreateParam{
					text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.No]),
					onButtonClicked = (w) => w.CloseDestroyDialogBackground(),
				},
			}.ToList(),
		};
		CommonWindow.CreateAsync(parameter).Start(new CoroutineRunner(this));
	}
	/// <summary>
	/// Buttonless notice under the same parent as this window. It closes itself after time seconds,
	/// and both result handlers pass 2.
	/// </summary>
	private void TimeDialogWindow(string mainText_, float time)
	{
		CommonWindow.BasicDialogCreateParam parameter = new CommonWindow.BasicDialogCreateParam{
			parent = gameObject.transform.parent.gameObject,
			offsetZ=-300.0f,
			mainText = mainText_,
		};

		CommonWindow.CreateAsync(parameter).DelayTask(time).ContinueWithTask(x=> x.CloseDestroyDialogAsync()).Start(new CoroutineRunner(this));
	}

	//ギルド申請(OK)
	private void recvGmsvApplyAssentResult(GmsvApplyAssentResult param)
	{
		var mainText ="";
		// Each failure code maps to a message, several of them to the generic Error text, and the
		// dialog is shown after the switch.
		switch(param.ret)
		{
			// Success fetches the new member's name first, so the dialog is shown from that
			// callback. The return keeps the shared dialog at the end from also showing the empty
			// text.
			case e_ApplyAssentOrRejectResult.Success:
				//加入成功
				_mypageData.FetchMypageDataAsync(param.toCharacterUID)
					.OnComplete(mr => {
						mainText = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.AssentOk]), mr.Result.m_name);
						TimeDialogWindow(mainText,2);
						CGmClCli.Instance.sendGmsvApplyListRequest(new GmsvApplyListRequest{
							page=firstPage,
						});
						// Reloads the guild cache after a member joins. The result is not stored
						// in cache, so this window's member count is not updated by this call.
						GuildCache.Load(true).Start(new CoroutineRunner(this));
					}).Start(new CoroutineRunner(this));
				
			return;
			case e_ApplyAssentOrRejectResult.ALREADY_APPLY:
				//申請が存在しなかった
				mainText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.Error]);
			return;
			case e_ApplyAssentOrRejectResult.ALREADY_JOIN_GUILD:
				//申請が存在しなかった
				mainText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.Error]);
			break;
			case e_ApplyAssentOrRejectResult.ErrorMemberMax:
				//ギルドの人数オーバー
				mainText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.MemberMax]);
			break;
			case e_ApplyAssentOrRejectResult.ErrorNotFindApply:
				//申請がない
				mainText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.NotApply]);
			break;
			case e_ApplyAssentOrRejectResult.ErrorOther:
				//その他エラー
				mainText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.Error]);
			break;
			case e_ApplyAssentOrRejectResult.MASTER_ALREADY_DETHOED:
				//ギルドマスターはすでに脱退済み
				mainText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.Error]);
			break;
			case e_ApplyAssentOrRejectResult.ErroreApplyRunning:
				//ギルド更新中
				mainText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.ApplyRunning]);
			break;
		}
		// Shows the text chosen in the switch for 2 seconds.
		TimeDialogWindow(mainText, 2);
	}

	//ギルド申請(NG)
	private void recvGmsvApplyRejectResult(GmsvApplyRejectResult param)
	{
		var mainText ="";
		// Mirrors the assent handler on success: it fetches the name, shows RejectOk for 2 seconds
		// and asks for the first page, but it does not reload the guild cache.
		switch(param.ret)
		{
			case e_ApplyAssentOrRejectResult.Success:
				//成功
				_mypageData.FetchMypageDataAsync(param.toCharacterUID)
					.OnComplete(mr => {
						mainText = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.RejectOk]), mr.Result.m_name);
						TimeDialogWindow(mainText,2);
						CGmClCli.Instance.sendGmsvApplyListRequest(new GmsvApplyListRequest{
							page=firstPage,
						});
					}).Start(new CoroutineRunner(this));
			return;
			case e_ApplyAssentOrRejectResult.ALREADY_APPLY:
				//申請が存在しなかった
				return;
			case e_ApplyAssentOrRejectResult.ALREADY_JOIN_GUILD:
				//申請が存在しなかった
				mainText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.Error]);
			break;
			case e_ApplyAssentOrRejectResult.ErrorMemberMax:
				//ギルドの人数オーバー
			break;
			case e_ApplyAssentOrRejectResult.ErrorNotFindApply:
				//申請がない
				mainText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.NotApply]);
			break;
			case e_ApplyAssentOrRejectResult.ErrorOther:
				//その他エラー
				mainText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.Error]);
			break;
			case e_ApplyAssentOrRejectResult.MASTER_ALREADY_DETHOED:
				//ギルドマスターはすでに脱退済み
				mainText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.Error]);
			break;
			case e_ApplyAssentOrRejectResult.ErroreApplyRunning:
				//ギルド更新中
				return;
		}
		// Shows the text chosen in the switch for 2 seconds.
		TimeDialogWindow(mainText, 2);
	}
}
