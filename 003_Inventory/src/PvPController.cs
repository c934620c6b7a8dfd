/*
 * Subscribes to the game client's PvP begin and conclusion messages, tracks when the current match
 * counts as over, and drives the end-of-match UI. A begin message stores the end time in
 * server-clock terms. If the start is still ahead, it also shows a countdown and waits for one
 * occur message to play the start effect. A conclusion message starts a summary coroutine that
 * fetches member data but holds the summary window until GreenSignal is called. For players that
 * signal comes when the reward window closes, reached through a result button and sometimes a
 * rank-change window first; for watchers it comes at once. Dispose must be called to unhook all
 * three handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public sealed class PvPController
{
	// ENDTIME or endGame
	DateTime m_endTime;
	/// <summary>
	/// Set by a conclusion message, or by a begin message that arrives after the end time; while
	/// true the match is over even if m_endTime has not been reached.
	/// </summary>
	bool m_endGame = false;

	/// <summary>
	/// Only the begin and conclusion handlers are hooked here; the occur handler is added later by
	/// OnRecvGmsvPvPBeginGame. The minimap is created whether or not useUI is set.
	/// </summary>
	public PvPController(bool useUI)
	{
		var client = CGmClCli.Instance;
		client.OnRecvGmsvPvPBeginGame += OnRecvGmsvPvPBeginGame;
		client.OnRecvGmsvPvPConclusion += OnRecvGmsvPvPConclusion;

		if(useUI)
		{
			var pvpUIPrefab = Resources.Load("Prefab/PvPUI") as GameObject;
			var pvpUI = pvpUIPrefab.GetComponent<UIPanel>().InstantiateAsChildOf(MainScene.Instance.Anchor);
			if(null == pvpUI)
			{
				Debug.LogError("PvPUI not found");
			}
			// Copies the prefab's local position so the panel keeps its authored placement under
			// the anchor.
			pvpUI.transform.localPosition = pvpUIPrefab.transform.localPosition;
		}

		{
			var pvpMinimapPrefab = Resources.Load("Prefab/PvPMinimap") as GameObject;
			var pvpMinimap = pvpMinimapPrefab.GetComponent<PvPMinimap>().InstantiateAsChildOf(MainScene.Instance.Anchor);
			if(null == pvpMinimap)
			{
				Debug.LogError("PvPMinimap not found");
			}
		}
	}

	#region Color
	/// <summary>
	/// MONSTER and NormalPlayer share team A's colour, and team C uses the default tower icon
	/// colour. The loader is read when this static table is built, so it must be ready the first
	/// time the class is touched.
	/// </summary>
	static readonly Dictionary<ValueWrapper<e_CharGroup>,Color> TeamColorTable = new Dictionary<ValueWrapper<e_CharGroup>,Color>()
	{
		{e_CharGroup.MONSTER, CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.PvP_TeamA)},
		{e_CharGroup.NormalPlayer, CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.PvP_TeamA)},
		{e_CharGroup.PvP_Team_B, CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.PvP_TeamB)},
		{e_CharGroup.PvP_Team_C, CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.PvP_Icon_TowerDefault)},
		{e_CharGroup.DROP_ITEM, Color.yellow},
		{e_CharGroup.OTHER, Color.black},
	};

	/// <summary>
	/// A group missing from the table makes the dictionary indexer throw.
	/// </summary>
	public static Color GetTeamColor(e_CharGroup Group)
	{
		return TeamColorTable[Group];
	}
	#endregion

	#region Revival
	/// <summary>
	/// Returns null when there is no main scene, no controller, or the match is already over. The
	/// window receives isEndGame as a callback, so it can check the end state again after it opens.
	/// </summary>
	public static PvPRevivalWindow CreatePvPRevivalWindow(GmsvPvPOpenRevivalWindow Param)
	{
		if(null == MainScene.Instance)
		{
			// ホーム画面に戻ったら表示しない
			return null;
		}

		var controller = MainScene.Instance.PvPController;
		if(null == controller)
		{
			return null;
		}
		if(controller.isEndGame())
		{
			// 試合が終了していたら表示しない
			return null;
		}

		var ret = MainScene.Instance.InstantiatePvPRevivalWindow();
		ret.Setup(Param, controller.isEndGame);
		return ret;
	}
	#endregion

	public void Dispose()
	{
		var client = CGmClCli.Instance;
		client.OnRecvGmsvPvPBeginGame -= OnRecvGmsvPvPBeginGame;
		client.OnRecvGmsvPvPConclusion -= OnRecvGmsvPvPConclusion;
		client.OnRecvGmsvOccur -= OnRecvGmsvOccur;
	}

	bool isEndGame()
	{
		// An end time equal to the server clock already counts as ended.
		return m_endGame || m_endTime <= MainSystem.Instance.ClockSynchronizer.ServerClock;
	}

	void OnRecvGmsvPvPBeginGame(GmsvPvPBeginGame Param)
	{
		var sync = MainSystem.Instance.ClockSynchronizer;

		// Converts the message's end time with the clock synchronizer so it can be compared with
		// ServerClock.
		m_endTime = sync.GetServerTime(Param.m_endTime);
		// Cleared so that a conclusion from an earlier match does not mark this one as ended.
		m_endGame = false;

		if(PvPMatchingKind.UC == Param.m_matchingKind)
		{
			MainScene.Instance.MainMenu.SetPVPBpmMapMode();
		}

		// If the begin time is now or still ahead, a countdown is shown and the start effect waits
		// for the next occur message. A begin message that arrives mid-match falls through both
		// branches and only updates the end time.
		if(sync.ServerClock <= sync.GetServerTime(Param.m_beginTime))
		{
			var startUp = NGUITools.AddChild<PvPStartUp>(MainScene.Instance.gameObject);
			startUp.BeginTime = sync.GetServerTime(Param.m_beginTime);

			var client = CGmClCli.Instance;
			client.OnRecvGmsvOccur += OnRecvGmsvOccur;
		}
		else if(m_endTime < sync.ServerClock)
		{
			m_endGame = true;
		}
	}

	void OnRecvGmsvOccur(GmsvOccur Param)
	{
		var client = CGmClCli.Instance;
		// Unhooked first so the start effect plays only for the first occur message after a begin.
		client.OnRecvGmsvOccur -= OnRecvGmsvOccur;

		MainScene.Instance.RequestPVPStartEffect();
	}

	void OnRecvGmsvPvPConclusion(GmsvPvPConclusion param)
	{
		var parent = MainScene.Instance.Anchor;

		// show summary

		var delayer = new ShowSummaryWindowDelayer(parent);
		// Starts right away so member data is fetched while the result windows are up; the window
		// itself waits for GreenSignal.
		parent.StartCoroutine(delayer.Exec(param));

		if(false == param.m_isWatcher)
		{
			var prefab = parent.gameObject.FindChildObject("MissionStart");

			// When a "MissionStart" child exists, the result button appears only after that object
			// is destroyed.
			var wait = prefab == null ? Task.Empty() : Task.Empty().WaitDestroy(prefab);
			wait.OnComplete(_=>
			{
				// With no notifications the reward window opens directly; otherwise the
				// rank-change window comes first. Both paths end in ShowResultWindow, whose close
				// releases the summary.
				if(false == param.notification.Any())
				{
					MainScene.Instance.ShowResultButton(__=> this.ShowResultWindow(param, delayer));
				}
				else
				{
					MainScene.Instance.ShowResultButton(__=> this.ShowChangeRankResultWindow(param, delayer));
				}
			}).Start(new CoroutineRunner(parent));

			ShowConclusionEffect(param);
		}
		else
		{
			// Watchers get no result or reward windows, so the summary is released at once.
			delayer.GreenSignal();
		}

		// From here on, CreatePvPRevivalWindow refuses to open a window.
		m_endGame = true;
	}

	#region CONCLUSION
	public static Dictionary<ValueWrapper<e_PvPResult>, string> CONCLUSION_SPRITE_NAME = new Dictionary<ValueWrapper<e_PvPResult>, string>
	{
		{e_PvPResult.WIN, "pvp_win"},
		{e_PvPResult.LOSE, "pvp_lose"},
		{e_PvPResult.DRAW, "pvp_draw"},
	};

	void ShowConclusionEffect(GmsvPvPConclusion param)
	{
		var prefab = Resources.Load("Prefab/PvPConclusion") as GameObject;
		var instance = prefab.InstantiateAsChildOf(MainScene.Instance.Anchor.gameObject);
		var background = instance.GetComponentInChildren<UISprite>();
		background.spriteName = CONCLUSION_SPRITE_NAME[param.m_result];

		var animationEvent = instance.GetComponentInChildren<UIBaseAnimationEventHandler>();
		// The effect object removes itself when its animation ends.
		animationEvent.OnAnimationEnd += (e) =>
		{
			UnityEngine.Object.Destroy(instance);
		};
	}
	#endregion

	#region SHOW SUMMARY MEMBER
	/// <summary>
	/// Holds the summary window until two conditions hold: the member data has arrived and
	/// GreenSignal has been called. _stopping starts true, so without GreenSignal the window never
	/// opens.
	/// </summary>
	class ShowSummaryWindowDelayer
	{
		private List<PvPSummaryWindowMember.Infomation> _infomations;
		private MonoBehaviour _parent;
		private bool _stopping = true;

		public ShowSummaryWindowDelayer(MonoBehaviour parent)
		{
			_parent = parent;
		}

		public IEnumerator Exec(GmsvPvPConclusion param)
		{
			var mypagedata = MyPageData.Instance;
			// The fetch runs as its own coroutine on the parent. Its callback builds the list,
			// drops entries that MakeInfomation returns as null, and orders them by group.
			_parent.StartCoroutine(mypagedata.FetchMypageData(param.m_members.Select(x=>x.m_cuid)
				, result=>
				{
					_infomations = result
						.Values
						.Select(x=> MakeInfomation(param,x))
						.DropNull()
						.OrderBy(x=>x.Group)
						.ToList();
				}));

			// Polls once per frame until both the signal and the data are in.
			while(_stopping || _infomations == null)
			{
				yield return null;
			}

			Show();
		}

		private static PvPSummaryWindowMember.Infomation MakeInfomation(GmsvPvPConclusion param, t_MypageData mypageData)
		{
			// Matches a fetched page entry back to the conclusion member by cuid; an unmatched
			// entry is logged and yields null.
			var member = param.m_members.Where(x=>x.m_cuid == mypageData.m_cuid).FirstOrDefault();
			if(member == null)
			{
				Debug.LogError(string.Format("not found member param : {0}", mypageData.m_cuid));
				return null;
			}
			var ret = new PvPSummaryWindowMember.Infomation();
			ret.Name          = mypageData.m_name;
			ret.Group         = member.m_group;
			ret.CountOfKill   = member.m_countOfKill;
			ret.CountOfDie    = member.m_countOfDie;
			ret.TotalDamage   = member.m_totalDamage; 
			ret.ReceivedDamage= member.m_receivedDamage;
			ret.Assist        = member.m_assist;
			ret.Suppression   = member.m_suppression;
			ret.BossTotalDamage = member.m_bossTotalDamage;
			return ret;
		}

		public void GreenSignal()
		{
			_stopping = false;
		}

		private void Show()
		{
			var parent = MainScene.Instance.Anchor;

			var prefab = Resources.Load("Prefab/PvPSummaryWindow") as GameObject;
			var instance = prefab.GetComponent<PvPSummaryWindow>().InstantiateAsChildOf(parent);

			if(null == instance)
			{
				Debug.LogError("PvPSummaryWindow not found");
				// Even when the window cannot be created, the client still sends a return-to-town
				// request, so the match is left.
				CGmClCli.Instance.sendGmsvReturnToTownRequest(new GmsvReturnToTownRequest());
				return;
			}

			instance.Setup(_infomations);
			// Closing the general summary opens a second, rule-specific summary for RESOURCE or
			// KILL_THE_KING. Closing that one returns to town; any other rule logs an error and
			// returns to town at once.
			instance.OnClose += () =>
			{
				switch(MainScene.Instance.CurrentMap.PvPRule)
				{
				case e_PvPRuleKind.RESOURCE:
					var prefab1 = Resources.Load("Prefab/PvPSummaryResouceWindow") as GameObject;
					var instance1 = prefab1.GetComponent<PvPSummaryWindow>().InstantiateAsChildOf(parent);
					instance1.Setup(_infomations);
					instance1.OnClose += () =>
					{
						CGmClCli.Instance.sendGmsvReturnToTownRequest(new GmsvReturnToTownRequest());
					};
					break;
				case e_PvPRuleKind.KILL_THE_KING:
					var prefab2 = Resources.Load("Prefab/PvPSummaryKillTheKingWindow") as GameObject;
					var instance2 = prefab2.GetComponent<PvPSummaryWindow>().InstantiateAsChildOf(parent);
					instance2.Setup(_infomations);
					instance2.OnClose += () =>
					{
						CGmClCli.Instance.sendGmsvReturnToTownRequest(new GmsvReturnToTownRequest());
					};
					break;
				default:
					Debug.LogError("error pvp rule kind");
					CGmClCli.Instance.sendGmsvReturnToTownRequest(new GmsvReturnToTownRequest());
					break;
				}
			};
			parent.StartCoroutine(instance.OpenDialogAsync(prefab.transform.localPosition.z));
		}
	}
	#endregion

	#region SHOW RESULT
	/// <summary>
	/// Closing the reward window is what calls GreenSignal, so the summary window follows it.
	/// </summary>
	void ShowResultWindow(GmsvPvPConclusion param, ShowSummaryWindowDelayer delayer)
	{
		var parent = MainScene.Instance.Anchor;

		var prefab = Resources.Load("Prefab/PvPRewardWindow") as GameObject;
		var instance = prefab.GetComponent<PvPRewardWindow>().InstantiateAsChildOf(parent);
		{
			if(null == instance)
			{
				Debug.LogError("PvPRewardWindow not found");
			}
			instance.SetupUI(param);
			instance.OnClose += () =>
			{
				delayer.GreenSignal();
			};
		}

		parent.StartCoroutine(instance.OpenDialogAsync(prefab.transform.localPosition.z));
	}
	#endregion

	#region SHOW RESULT CHANGE RANK
	void ShowChangeRankResultWindow(GmsvPvPConclusion param, ShowSummaryWindowDelayer delayer)
	{
		UIAnchor anchor = MainScene.Instance.Anchor;
		var prefab = Resources.Load("Prefab/PvPRankResultWindow") as GameObject;
		var instance = prefab.GetComponent<PvPRankResultWindow>().InstantiateAsChildOf(anchor);
		if(null == instance)
		{
			Debug.LogError("PvPRankResultWindow not found");
		}

		// Only the first notification is used.
		var ntf = param.notification.First();
		// まずはイベントチェック
		PvPScheduleContestCli cli = PvPScheduleLoader.Instance.Find(ntf.scheduleId);
		if(cli == null)
		{
			// イベント管理にない場合、従来表示かな・・？
			this.ShowResultWindow(param, delayer);
			return;
		}

		// The rank window's callback opens the reward window, so the chain continues to the
		// summary as in ShowResultWindow.
		instance.Set(cli, ntf.previousRank, ntf.posteriorRank, ()=>
		{
			this.ShowResultWindow(param, delayer);
		});

		anchor.StartCoroutine(instance.OpenDialogAsync(prefab.transform.localPosition.z));
	}
	#endregion

}
