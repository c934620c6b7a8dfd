/*
 * Adds map-type checks, a window queue, screen darkening around tasks, overhead panel pooling and
 * window openers to MainScene. It also adds handlers for server messages that open result and
 * notification windows.
 */
using System;
using Aiming.IteratorTasks;
using Inventory;
using SolteRex;
using UnityEngine;

/// <summary>
/// メイン画面: 他の部分から使われるが、どの部分にも無かったもの
/// </summary>
public sealed partial class MainScene
{
	/// <summary>
	/// 結果ウィンドウを開く条件(全部そろったら開く)
	/// </summary>
	[Flags]
	public enum e_ResultOpenFlag
	{
		None = 0,
		/// <summary>結果を要求した</summary>
		Request = 1,
		/// <summary>結果を受け取った</summary>
		RecvInfo = 2,
		/// <summary>演出が終わった</summary>
		EndedEffect = 4,
		/// <summary>
		/// All is 1 | 2 | 4, which is 7.
		/// </summary>
		All = Request | RecvInfo | EndedEffect,
	}
}

public sealed partial class MainScene
{
	[SerializeField]
	private ItemShortcutWindow _itemShortcutWindowPrefab;

	private GameObject damageParent;

	#region マップの種類

	private static MapInfoSrcData Current
	{
		// Null when there is no MainScene instance, which makes every map check below return
		// false.
		get { return Instance == null ? null : Instance.CurrentMap; }
	}

	/// <summary>
	/// Ordinal string comparison against the map's MapType; with no map it returns false.
	/// </summary>
	private static bool IsMapType(string type)
	{
		return Current != null && Current.MapType == type;
	}

	/// <summary>街</summary>
	public static bool IsTown() { return Current != null && Current.TownMap; }
	/// <summary>ギルドロビー</summary>
	public static bool IsLobby() { return Current != null && Current.LobbyMap; }
	/// <summary>PvP の戦場</summary>
	public static bool IsPvPMap() { return Current != null && Current.PvPMap; }
	/// <summary>パーティロビー(マップの種類 "PartyLobby")</summary>
	public static bool IsPartyLobby() { return IsMapType("PartyLobby"); }
	/// <summary>レイドの戦場(マップの種類 "Raid")</summary>
	public static bool IsRaidMap() { return IsMapType("Raid"); }
	/// <summary>PvP の観戦(マップの種類 "Watch")</summary>
	public static bool IsWatchMap() { return IsMapType("Watch"); }
	/// <summary>ダンジョン(マップの種類 "Dungeon")</summary>
	public static bool IsDungeonMap() { return IsMapType("Dungeon"); }

	#endregion

	#region 順番に出すウィンドウ

	/// <summary>
	/// 出しているウィンドウが無ければすぐ出し、あれば優先度順に待たせる
	/// </summary>
	public void StartOrEnqueue(PriorityWindow window)
	{
		// The window is always queued first, so StartNextWindow dequeues it right away when
		// nothing is showing.
		windowQueue.Enqueue(window);
		if (currentWindowTask == null)
		{
			StartNextWindow();
		}
	}

	/// <summary>
	/// task が終わったら次に待っているウィンドウを出す(task が無ければ何もしないタスク)
	/// </summary>
	public Task ContinueNextWindowTaskOrEmpty(Task task)
	{
		// Returns task itself, or an empty task when it is null; no queue work happens here.
		return task ?? Task.Empty();
	}

	private void StartNextWindow()
	{
		if (windowQueue.Count == 0)
		{
			// Clearing the current task lets the next StartOrEnqueue start a window at once.
			currentWindowTask = null;
			return;
		}
		var task = windowQueue.Dequeue().Task;
		currentWindowTask = task;
		task.OnComplete(_ =>
		{
			// Only the task still recorded as current advances the queue, so a completion that
			// arrives after currentWindowTask changed starts nothing.
			if (currentWindowTask == task)
			{
				StartNextWindow();
			}
		}).Start(new CoroutineRunner(this));
	}

	#endregion

	/// <summary>
	/// task の間、画面を暗くして待たせる
	/// </summary>
	public Task DarkenWithTask(Task task)
	{
		// Push and Pop are paired, and Pop runs only when the returned task completes.
		Darken.Push();
		return task.OnComplete(_ => Darken.Pop());
	}

	public CharaScreenController CharaScreenController()
	{
		return _screenController;
	}

	/// <summary>
	/// ダメージ表示を置く親
	/// </summary>
	public GameObject DamageParent
	{
		get
		{
			// Created lazily under Anchor. It is created again if the old object was destroyed,
			// since Unity's null check is true in that case.
			if (damageParent == null)
			{
				damageParent = Anchor.gameObject.AddChild("DamageParent");
			}
			return damageParent;
		}
	}

	public OverheadPanel GetPoolingOverheadPanel(Transform parent)
	{
		return _OverheadPanelPool.Get(parent).GetComponent<OverheadPanel>();
	}

	public void DestroyOverheadPanel(OverheadPanel panel)
	{
		// A null panel is ignored.
		if (panel != null)
		{
			_OverheadPanelPool.Destruction(panel.gameObject);
		}
	}

	public void ShowBossWarning()
	{
		_WarningPrefab.InstantiateAsChildOf(Anchor);
	}

	public void ShowDisplayDamage()
	{
		// Does nothing when no damage display effect is set.
		if (displayDamageEffect != null)
		{
			displayDamageEffect.OnDamaged();
		}
	}

	#region ウィンドウ

	public ItemShortcutWindow OpenItemShortcutWindow()
	{
		return _itemShortcutWindowPrefab.InstantiateAsChildOf(Anchor);
	}

	/// <summary>
	/// Synthesis and evolution are pages of the inventory window.
	/// </summary>
	public InventoryRootWindow OpenSynthesisWindow()
	{
		return OpenInventoryWindow(InventoryRootWindow.PageType.Synthesis);
	}

	public InventoryRootWindow OpenEvoFusionWindow()
	{
		return OpenInventoryWindow(InventoryRootWindow.PageType.Evolution);
	}

	public JoiningGuildTutorialListWindow ShowJoiningGuildTutorialListWindow()
	{
		return joiningGuildTutorialListWindowPrefab.InstantiateAsChildOf(Anchor);
	}

	public JoiningGuildTutorialPlayingStyleWindow ShowJoiningGuildTutorialPlayingStyleWindow()
	{
		return joiningGuildTutorialPlayingStyleWindowPrefab.InstantiateAsChildOf(Anchor);
	}

	public JoiningGuildTutorialJoiningWindow ShowJoiningGuildTutorialJoiningWindow()
	{
		return joiningGuildTutorialJoiningWindowPrefab.InstantiateAsChildOf(Anchor);
	}

	#endregion

	#region 受信

	private void ShowLoginBonusWindow(GmsvShowLoginBonusCondition param)
	{
		var window = _loginBonusWindowPrefab.InstantiateAsChildOf(Anchor);
		// A comeback login gets comebackBonus; any other login gets normalBonus.
		window.Initialize(param.isComeback ? param.comebackBonus : param.normalBonus, param.group);
	}

	private void UpdateUnlockedSlots(GmsvUnlockedSlotList param)
	{
		// The message is dropped when there is no own player yet.
		if (CharManager.Instance != null && CharManager.Instance.OwnPlayer != null)
		{
			CharManager.Instance.OwnPlayer.UnlockedSlotList.UpdateUnlockedSlots(param);
		}
	}

	private void RecvRaidTimeoutResult(GmsvRaidTimeoutResult param)
	{
		raidTimeoutResultWindowPrefab.InstantiateAsChildOf(Anchor).Setup(param);
	}

	private void RecvNofiticationDamageReached(GmsvRaidDamageReachedNotification param)
	{
		raidDamageReachedNotificationPrefab.InstantiateAsChildOf(Anchor).Setup(param.reachedTotalDamage);
	}

	private void RecvNotificationDamageRewardObtained(GmsvRaidObtainDamageRewardNotification param)
	{
		raidDamageRewardObtainNotificationPrefab.InstantiateAsChildOf(Anchor);
	}

	#endregion
}
