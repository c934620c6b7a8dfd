/*
 * Shows a window of PvP contests that are open or in preparation and have not yet ended, with one
 * tab per schedule and one map row per contest under the selected tab. Awake wires the buttons,
 * requests the player's own rating points and registers for watch results. The rating reply fills
 * a per-schedule cache that OnSelectTab reads when it rebuilds rows, and it also updates rows
 * already shown. A play click raises OnSelected in lobby mode or opens an invitation window in
 * banner mode. The rating, watch and party-lobby requests push the DarkenStack, and the rating and
 * watch reply handlers pop it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

public class PVPMapSelect : MonoBehaviour
{
	/// <summary>
	/// Raised from OnClickPlayButton only in lobby mode, with the clicked contest and its schedule.
	/// </summary>
	public event Action<PVPMapSelect, GmsvPvPContestData, PvPScheduleContestCli> OnSelected;

	/// <summary>
	/// Starts with an empty handler so Close can invoke it without a null check.
	/// </summary>
	public event Action OnClose = () => { };

	[SerializeField]
	private GameObject closeButton;

	[SerializeField]
	private PVPMapSelectItem mapSelectItem;

	[SerializeField]
	private UITable mapSelectTable;

	[SerializeField]
	private UISysFontLabel windowTitle;

	[SerializeField]
	private UITableTab conpetitionListTab;

	[SerializeField]
	private PVPMapSelectContestItem conpetitionListItem;

	[SerializeField]
	private UILabelButton invitationButton;

	[SerializeField]
	private UILabelButton watchButton;

	[SerializeField]
	private SuspendForLoadScreen waiter;

	[SerializeField]
	private PvPBannerInvitationWindow invitationWindow;

	[SerializeField]
	private GameObject helpButton;

	/// <summary>
	/// Rebuilt by Refresh: one entry per schedule, each list sorted by begin time; OnSelectTab
	/// looks rows up here by a tab's schedule id.
	/// </summary>
	private Dictionary<PvPScheduleId, List<GmsvPvPContestData>> contests = new Dictionary<PvPScheduleId, List<GmsvPvPContestData>>();

	/// <summary>
	/// Tab objects made by SetConpetitions, searched by Refresh to find the tab matching a banner's
	/// schedule.
	/// </summary>
	private List<GameObject> tabItems = new List<GameObject>();

	/// <summary>
	/// Rows currently shown; cleared together with the table, and read by InvitationButtonUpdate
	/// and the rating reply.
	/// </summary>
	private List<PVPMapSelectItem> mapSelectItems = new List<PVPMapSelectItem>();

	/// <summary>
	/// Lets OnSelectTab skip rebuilding when the same tab is reported again.
	/// </summary>
	private GameObject selectedTab;

	/// <summary>
	/// Captured in Awake from the table's parent, so each tab change can scroll back to the
	/// starting position.
	/// </summary>
	private Vector3 tableDefaultPosition = Vector3.zero;

	private DarkenStack darken;

	/// <summary>
	/// Replaced whole by each rating reply; rows built later take their rank from here.
	/// </summary>
	private Dictionary<PvPScheduleId, PvPRatingData> myPvPRatingPointCache = new Dictionary<PvPScheduleId, PvPRatingData>();

	/// <summary>
	/// Any watch result not listed here is shown with the Error text.
	/// </summary>
	private Dictionary<e_PvPWatchResult, MessageDataId> watchResultMessages = new Dictionary<e_PvPWatchResult, MessageDataId>
	{
		{
			e_PvPWatchResult.WATCH_RESULT_OK,
			new MessageDataId(3u, 3u, 1u)
		},
		{
			e_PvPWatchResult.NoExistGame,
			new MessageDataId(3u, 3u, 3u)
		},
		{
			e_PvPWatchResult.Error,
			new MessageDataId(3u, 3u, 4u)
		}
	};

	/// <summary>
	/// Set by ShowFromLobby or ShowFromBanner; if neither is called it keeps the default, Lobby.
	/// </summary>
	private PVPMapSelect.OpenedWindowType windowType;

	public void Awake()
	{
		UIMixedEventListener.Get(this.closeButton).SetClickOrAndroidback((GameObject _) => this.Close());
		UIClickListener.Get(this.invitationButton.gameObject).onClick += delegate(GameObject _)
		{
			this.CheckMoveToPartyLobby();
		};
		UIClickListener.Get(this.watchButton.gameObject).onClick += delegate(GameObject _)
		{
			this.RequestWatch();
		};
		UIClickListener.Get(this.helpButton).onClick += delegate(GameObject _)
		{
			this.OpenPVPHelpWebView();
		};
		this.tableDefaultPosition = this.mapSelectTable.transform.parent.localPosition;
		// Must be created before the rating request below, which pushes onto it.
		this.darken = new DarkenStack(this.waiter);
		this.SendGmsvRequestOwnPlayerPvPRatingPoints();
		if (CGmClCli.Instance != null)
		{
			CGmClCli instance = CGmClCli.Instance;
			// Removed in OnDestroy with an equal delegate, since Delegate.Remove matches on target
			// and method.
			instance.OnRecvGmsvPvPWatchResult = (CGmClCliBase.DelegateTypeGmsvPvPWatchResult)Delegate.Combine(instance.OnRecvGmsvPvPWatchResult, new CGmClCliBase.DelegateTypeGmsvPvPWatchResult(this.ReceiveGmsvPvPWatchResult));
		}
	}

	private void OnDestroy()
	{
		if (CGmClCli.Instance != null)
		{
			CGmClCli instance = CGmClCli.Instance;
			instance.OnRecvGmsvPvPWatchResult = (CGmClCliBase.DelegateTypeGmsvPvPWatchResult)Delegate.Remove(instance.OnRecvGmsvPvPWatchResult, new CGmClCliBase.DelegateTypeGmsvPvPWatchResult(this.ReceiveGmsvPvPWatchResult));
		}
	}

	private void Close()
	{
		// Listeners run before the object is destroyed.
		this.OnClose();
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void Update()
	{
		this.InvitationButtonUpdate();
	}

	private void InvitationButtonUpdate()
	{
		// With no rows the button keeps its last state, such as the false set in ShowFromLobby.
		if (this.mapSelectItems.Count == 0)
		{
			return;
		}
		// Enabled only in banner mode and only when at least one row reports its play button
		// enabled; in lobby mode this is always false.
		this.invitationButton.isEnabled = (this.mapSelectItems.Any((PVPMapSelectItem x) => x.IsEnabledPlayButton) && this.windowType == PVPMapSelect.OpenedWindowType.Banner);
	}

	public void ShowFromLobby()
	{
		this.windowType = PVPMapSelect.OpenedWindowType.Lobby;
		// A null contest makes Refresh select the first tab.
		this.Refresh(null);
		this.invitationButton.isEnabled = false;
		this.windowTitle.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.PVP_, new MessageDataId(3u, 1u, 2u));
	}

	public void ShowFromBanner(GmsvPvPContestData selectedContest)
	{
		this.windowType = PVPMapSelect.OpenedWindowType.Banner;
		this.Refresh(selectedContest);
		this.windowTitle.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.PVP_, new MessageDataId(3u, 1u, 1u));
	}

	/// <summary>
	/// Keeps a contest only while the server clock is before its end time, converted to server time
	/// by the ClockSynchronizer.
	/// </summary>
	private static bool ValidData(GmsvPvPContestData d)
	{
		ClockSynchronizer clockSynchronizer = MainSystem.Instance.ClockSynchronizer;
		DateTime serverTime = clockSynchronizer.GetServerTime(d.endDateTime);
		DateTime serverClock = clockSynchronizer.ServerClock;
		return serverClock < serverTime;
	}

	private void Refresh(GmsvPvPContestData selectedContest = null)
	{
		if (PvPSchedule.Cache == null)
		{
			// Leaves the window with no tabs or rows.
			Debug.LogError("Logic Error");
			return;
		}
		// Subscribed before Select below, so selecting a tab builds its rows.
		this.conpetitionListTab.OnSelectTab += this.OnSelectTab;
		// Ended contests are dropped, the rest are grouped by schedule, and each group is sorted
		// by begin time; contests beginning at 10:00 and 9:00 in one schedule become [9:00,
		// 10:00].
		this.contests = (from d in PvPSchedule.GetOpenedAndInPreparationContests()
		where PVPMapSelect.ValidData(d)
		group d by d.scheduleID into v
		select v).ToDictionary((IGrouping<PvPScheduleId, GmsvPvPContestData> k) => k.Key, (IGrouping<PvPScheduleId, GmsvPvPContestData> v) => v.OrderBy((GmsvPvPContestData d) => d.beginDateTime).ToList<GmsvPvPContestData>());
		this.SetConpetitions();
		if (selectedContest != null)
		{
			// If the banner's schedule has no unexpired contests there is no tab for it, so the
			// first tab is chosen.
			GameObject gameObject = this.tabItems.Where((GameObject t) => t.GetComponent<PVPMapSelectContestItem>().ScheduleId == selectedContest.scheduleID).FirstOrDefault<GameObject>();
			if (gameObject != null)
			{
				this.conpetitionListTab.Select(gameObject);
			}
			else
			{
				this.conpetitionListTab.Select(0);
			}
		}
		else
		{
			this.conpetitionListTab.Select(0);
		}
	}

	private void SetConpetitions()
	{
		MessageDataLoader messageDataLoader = MessageDataLoader.Instance;
		// Both lists are cleared so tabs from an earlier Refresh do not linger.
		this.tabItems.Clear();
		this.conpetitionListTab.Clear();
		// One tab per schedule key, in the dictionary's enumeration order, labelled with the
		// schedule's name text.
		this.contests.Keys.ForEach(delegate(PvPScheduleId k)
		{
			PvPScheduleContestCli pvPScheduleContestCli = PvPScheduleLoader.Instance.Find(k);
			PVPMapSelectContestItem component = this.conpetitionListTab.AddItem(this.conpetitionListItem.gameObject).GetComponent<PVPMapSelectContestItem>();
			component.ScheduleId = k;
			component.ContestName = messageDataLoader.GetString(MessageDataSheetNames.PVP_, new MessageDataId(pvPScheduleContestCli.NameID.Value));
			this.tabItems.Add(component.gameObject);
		});
	}

	private void OnSelectTab(GameObject tab)
	{
		// Reselecting the current tab keeps its rows and scroll position.
		if (this.selectedTab == tab)
		{
			return;
		}
		this.selectedTab = tab;
		MessageDataLoader messageDataLoader = MessageDataLoader.Instance;
		PVPMapSelectContestItem component = tab.GetComponent<PVPMapSelectContestItem>();
		PvPScheduleId scheduleId = component.ScheduleId;
		// Every tab's id comes from the keys of contests, so this lookup finds a list.
		List<GmsvPvPContestData> list = this.contests[scheduleId];
		PvPScheduleContestCli schedule = PvPScheduleLoader.Instance.Find(scheduleId);
		this.ClearMapSelectTableItems();
		list.IndexedForEach(delegate(GmsvPvPContestData s, int i)
		{
			GmsvPvPContestData contestData = s;
			PvPScheduleMapSetCli pvPScheduleMapSetCli = schedule.FindByMapID(contestData.mapID);
			PVPMapSelectItem pvpmapSelectItem = this.mapSelectItem.InstantiateAsChildOf(this.mapSelectTable.gameObject);
			// The three-digit zero padding keeps name order the same as list order, for example
			// item009 before item010.
			pvpmapSelectItem.gameObject.name = string.Format("item{0:000}", i);
			pvpmapSelectItem.SetRank(schedule.Kind, pvPScheduleMapSetCli.RequiredRankMin, pvPScheduleMapSetCli.RequiredRankMax);
			pvpmapSelectItem.ScheduleName = messageDataLoader.GetString(MessageDataSheetNames.AREA, new MessageDataId(pvPScheduleMapSetCli.MapID.Value));
			pvpmapSelectItem.RequiredAP = pvPScheduleMapSetCli.Stamina;
			pvpmapSelectItem.ContestData = contestData;
			pvpmapSelectItem.OnClickPlayButton += delegate
			{
				this.OnClickPlayButton(schedule, contestData);
			};
			pvpmapSelectItem.RemovePanel();
			// If the rating reply has not arrived yet, ReceivePvPRatingPoints sets the rank on
			// this row later.
			if (this.myPvPRatingPointCache.Keys.Contains(scheduleId))
			{
				pvpmapSelectItem.PlayerPVPRank = this.myPvPRatingPointCache[scheduleId].rank;
			}
			this.mapSelectItems.Add(pvpmapSelectItem);
		});
		// Scrolls the list back to its starting position, then lays out the new rows.
		SpringPanel.Begin(this.mapSelectTable.transform.parent.gameObject, this.tableDefaultPosition, 1000f);
		this.mapSelectTable.Reposition();
	}

	private void ClearMapSelectTableItems()
	{
		this.mapSelectItems.Clear();
		// Destroy takes effect at the end of the frame, so each row is detached first to take it
		// out of the table before the new rows are laid out.
		this.mapSelectTable.children.ForEach(delegate(Transform c)
		{
			c.parent = null;
			UnityEngine.Object.Destroy(c.gameObject);
		});
	}

	private void OnClickPlayButton(PvPScheduleContestCli schedule, GmsvPvPContestData contest)
	{
		if (this.windowType == PVPMapSelect.OpenedWindowType.Lobby)
		{
			this.OnSelected(this, contest, schedule);
			return;
		}
		this.CheckMoveToPVPLobbby(schedule, contest);
	}

	/// <summary>
	/// Opens the invitation window as a child of this one, offset by -10 on z, and hands it the
	/// chosen schedule and contest.
	/// </summary>
	private void CheckMoveToPVPLobbby(PvPScheduleContestCli schedule, GmsvPvPContestData contest)
	{
		PvPBannerInvitationWindow pvPBannerInvitationWindow = this.invitationWindow.InstantiateAsChildOf(base.gameObject);
		pvPBannerInvitationWindow.transform.localPosition = Vector3.back * 10f;
		pvPBannerInvitationWindow.Setup(schedule, contest);
	}

	/// <summary>
	/// Builds a two-button confirmation; button index 0 pushes the darken and sends the party-lobby
	/// entry request with a zero key, and both buttons close the dialog.
	/// </summary>
	private void CheckMoveToPartyLobby()
	{
		MessageDataSheet messageDataSheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.PVP_);
		CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam
		{
			parent = base.gameObject,
			offsetZ = base.gameObject.transform.localPosition.z - 100f,
			title = messageDataSheet.GetString(new MessageDataId(3u, 2u, 1u)),
			mainText = messageDataSheet.GetString(new MessageDataId(3u, 2u, 2u)),
			buttons = (from _ in Enumerable.Range(0, 2)
			select new CommonWindow.ButtonCreateParam()).Select(delegate(CommonWindow.ButtonCreateParam _, int i)
			{
				// Index 0 uses text id 3, index 1 uses text id 4.
				MessageDataId messageDataId = new MessageDataId(3u, 2u, (i == 0) ? 3u : 4u);
				_.text = messageDataSheet.GetString(messageDataId);
				_.onButtonClicked = delegate(CommonWindow d)
				{
					if (i == 0)
					{
						this.darken.Push();
						CGmClCli.Instance.sendGmsvEnterToPartyLobby(new GmsvEnterToPartyLobby
						{
							key = new MatchingKey(0uL)
						});
					}
					d.CloseDestroyDialogBackground();
				};
				return _;
			}).ToList<CommonWindow.ButtonCreateParam>()
		}).Start(new CoroutineRunner(this));
	}

	private void ReceiveGmsvPvPWatchResult(GmsvPvPWatchResult param)
	{
		// Pops the push made by RequestWatch.
		this.darken.Pop();
		e_PvPWatchResult watchResult = param.result;
		// Results without a message are shown as Error, so the lookup for mainText below always
		// finds a key.
		if (!this.watchResultMessages.ContainsKey(watchResult))
		{
			watchResult = e_PvPWatchResult.Error;
		}
		MessageDataSheet messageDataSheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
		MessageDataSheet messageDataSheet2 = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.PVP_);
		CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam
		{
			parent = base.gameObject,
			offsetZ = base.gameObject.transform.localPosition.z - 100f,
			mainText = messageDataSheet2.GetString(this.watchResultMessages[watchResult]),
			buttons = new List<CommonWindow.ButtonCreateParam>
			{
				new CommonWindow.ButtonCreateParam
				{
					text = messageDataSheet.GetString(new MessageDataId(1u, 0u, 10u)),
					onButtonClicked = delegate(CommonWindow d)
					{
						d.CloseDestroyDialogBackground();
					}
				}
			}
		}).Start(new CoroutineRunner(this));
	}

	/// <summary>
	/// Returns before pushing when there is no client, so no push is left without a reply to pop
	/// it.
	/// </summary>
	private void RequestWatch()
	{
		if (CGmClCli.Instance == null)
		{
			return;
		}
		this.darken.Push();
		CGmClCli.Instance.sendGmsvRequestPvPFloorInSession(null);
	}

	private void ReceivePvPRatingPoints(GmsvPvPRatingPoints points)
	{
		// Replies for other players are ignored, and the handler stays registered for a later
		// matching reply.
		if (points.cuid != COwnPlayerData.Instance.Uid)
		{
			return;
		}
		// ToDictionary throws if a reply lists the same schedule twice.
		this.myPvPRatingPointCache = points.ratings.ToDictionary((PvPRatingData k) => k.scheduleId, (PvPRatingData v) => v);
		// Rows already built get their rank here; rows built later read it from the cache.
		points.ratings.ForEach(delegate(PvPRatingData r)
		{
			this.mapSelectItems.Where((PVPMapSelectItem m) => m.ContestData.scheduleID == r.scheduleId).ForEach(delegate(PVPMapSelectItem i)
			{
				i.PlayerPVPRank = r.rank;
			});
		});
		// Pops the push from the request, then unregisters so only the first matching reply is
		// handled.
		this.darken.Pop();
		CGmClCli instance = CGmClCli.Instance;
		instance.OnRecvGmsvPvPRatingPoints = (CGmClCliBase.DelegateTypeGmsvPvPRatingPoints)Delegate.Remove(instance.OnRecvGmsvPvPRatingPoints, new CGmClCliBase.DelegateTypeGmsvPvPRatingPoints(this.ReceivePvPRatingPoints));
	}

	private void SendGmsvRequestOwnPlayerPvPRatingPoints()
	{
		CGmClCli instance = CGmClCli.Instance;
		// The handler is registered before the request is sent, so the reply cannot arrive with
		// nothing listening.
		instance.OnRecvGmsvPvPRatingPoints = (CGmClCliBase.DelegateTypeGmsvPvPRatingPoints)Delegate.Combine(instance.OnRecvGmsvPvPRatingPoints, new CGmClCliBase.DelegateTypeGmsvPvPRatingPoints(this.ReceivePvPRatingPoints));
		CGmClCli instance2 = CGmClCli.Instance;
		GmsvRequestPvPRatingPoints gmsvRequestPvPRatingPoints = new GmsvRequestPvPRatingPoints();
		gmsvRequestPvPRatingPoints.cuid = COwnPlayerData.Instance.Uid;
		instance2.sendGmsvRequestPvPRatingPoints(gmsvRequestPvPRatingPoints);
		this.darken.Push();
	}

	/// <summary>
	/// Opens a web view on the URI stored under "PvPHelpURI", titled with a text from the MENU
	/// sheet.
	/// </summary>
	public void OpenPVPHelpWebView()
	{
		URIResourceLoader uriresourceLoader = new URIResourceLoader();
		string uri = uriresourceLoader.GetURI("PvPHelpURI", null);
		Debug.Log(string.Format("open url : {0}", uri));
		MainScene.Instance.OpenWebView(MessageDataLoader.Instance.GetString(MessageDataSheetNames.MENU, new MessageDataId(10u, 0u, 0u)), uri);
	}

	private enum OpenedWindowType
	{
		Lobby,
		Banner
	}
}
