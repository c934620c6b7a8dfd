/*
 * Resurrection window for a wave dungeon. InitWith shows the remaining count, the point cost and a
 * countdown, and disables the ticket or point button the player cannot use. Each button sends a
 * revival request and darkens the screen. The server's resurrection response lifts the darkening,
 * and so does the notice that this player revived, which also closes the window. Deaths of other
 * party members lower the displayed count, and handlers on the client singleton are added in Awake
 * and removed in OnDestroy.
 */
using System;
using SolteRex;
using UnityEngine;

public sealed class WaveDungeonResurrectionWindow : MonoBehaviour
{
	// [x] 回復可能数
	[SerializeField]
	private UISysFontLabel remainResurrectionNumLabel;
	// 復活待機時間
	[SerializeField]
	private UISysFontLabel resurrectionWaitTimeLabel;
	// 復活券
	[SerializeField]
	private UIImageLabelButton useTicketButton;
	// VLポイント
	[SerializeField]
	private UIImageLabelButton useVLPointButton;
	[SerializeField]
	private UISysFontLabel useVLPointTextLabel;

	/// <summary>
	/// Remaining wait, counted down by wall-clock time between updates.
	/// </summary>
	private TimeSpan resurrectionWaitTime;
	private DateTime lastUpdateTime;
	private uint remainResurrectionCount;
	/// <summary>
	/// Set once by CloseWindow; it stops the timer and makes later closes no-ops.
	/// </summary>
	private bool closed;

	private static readonly MessageDataId remainResurrectionMsgId = new MessageDataId(
		35u,
		1u,
		1u
	);

	/// <summary>
	/// Starts as an empty delegate so CloseWindow can invoke it without a null check.
	/// </summary>
	private Action onClose = () => { };
	public event Action OnClose
	{
		add { this.onClose += value; }
		remove { this.onClose -= value; }
	}

	/// <summary>
	/// Looked up on every access rather than cached.
	/// </summary>
	private Chat.ChatSystem ChatSystem
	{
		get
		{
			return MainScene.Instance.Anchor
				.GetComponentInChildren<Chat.ChatSystem>();
		}
	}

	private void Awake()
	{
		UIClickListener.Get(this.useTicketButton.gameObject).onClick += this.OnClick_UseTicketButton;
		UIClickListener.Get(this.useVLPointButton.gameObject).onClick += this.OnClick_UseVLPointButton;

		CGmClCli.Instance.OnRecvGmsvWaveDungeonResurrectionResponse += this.OnRecvWaveDungeonResurrectionRespone;
		CGmClCli.Instance.OnRecvGmsvSomeoneRevivalNotify += this.OnRecvGmsvSomeoneRevivalNotify;
		CGmClCli.Instance.OnRecvGmsvSomeoneDiedNotify += this.OnRecvGmsvSomeoneDiedNotify;

		if (ChatSystem != null)
		{
			ChatSystem.AdjustPositions();
		}
	}

	private void OnDestroy()
	{
		CGmClCli.Instance.OnRecvGmsvWaveDungeonResurrectionResponse -= this.OnRecvWaveDungeonResurrectionRespone;
		CGmClCli.Instance.OnRecvGmsvSomeoneRevivalNotify -= this.OnRecvGmsvSomeoneRevivalNotify;
		CGmClCli.Instance.OnRecvGmsvSomeoneDiedNotify -= this.OnRecvGmsvSomeoneDiedNotify;
	}

	public void CloseWindow()
	{
		// Close callbacks run only on the first call, before the flag is set.
		if (closed)
		{
			return;
		}
		this.onClose();
		this.CloseDestroyDialogBackground();
		closed = true;

		if (ChatSystem != null)
		{
			ChatSystem.AdjustPositions();
		}
	}

	public void InitWith(GmsvOpenWaveDungeonResurrectionWindow param)
	{
		var messageSheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);

		var remainResurrectionCountFormat = messageSheet.GetString(remainResurrectionMsgId);
		// The count is taken from the message's death count field.
		this.remainResurrectionCount = param.deathCount;
		this.remainResurrectionNumLabel.Text = string.Format(
			remainResurrectionCountFormat,
			this.remainResurrectionCount
		);

		var useVLPointTextFormat = messageSheet.GetString(new MessageDataId(
			35u,
			1u,
			5u
		));
		this.useVLPointTextLabel.Text = string.Format(
			useVLPointTextFormat,
			param.cost
		);

		// InitWith only disables buttons here: one for too few points, the other for no ticket. It
		// never enables them.
		if (param.playerVLPoints < param.cost)
		{
			this.useVLPointButton.isEnabled = false;
		}
		if (!param.playerHasTicket)
		{
			this.useTicketButton.isEnabled = false;
		}

		// waitTime is in milliseconds, so 90000 becomes 1 minute 30 seconds and shows as 01:30.
		this.resurrectionWaitTime = new TimeSpan(0, 0, 0, 0, (int)param.waitTime);
		this.lastUpdateTime = DateTime.Now;

		// lastUpdateTime was just set, so this first call subtracts almost nothing and simply
		// shows the full wait.
		this.UpdateTimer();
	}

	private void Update()
	{
		if (closed)
		{
			return;
		}
		this.UpdateTimer();
	}

	private void UpdateTimer()
	{
		// Once the wait reaches zero or below, the label keeps its last text.
		if (TimeSpan.Zero >= this.resurrectionWaitTime)
		{
			return;
		}

		var elapsedTime = DateTime.Now - this.lastUpdateTime;
		this.lastUpdateTime = DateTime.Now;
		this.resurrectionWaitTime -= elapsedTime;

		this.resurrectionWaitTimeLabel.Text = String.Format(
			"{0:00}:{1:00}",
			this.resurrectionWaitTime.Minutes,
			this.resurrectionWaitTime.Seconds
		);
	}

	private void OnClick_UseTicketButton(GameObject go)
	{
		// 復活券を消費して復活
		this.SendResurrectionRequest(e_RevivalKind.RevivalTicket);
	}

	private void OnClick_UseVLPointButton(GameObject go)
	{
		// VLポイントを消費して復活
		this.SendResurrectionRequest(e_RevivalKind.AccountPoint);
	}

	private void SendResurrectionRequest(e_RevivalKind kind)
	{
		if (null == CGmClCli.Instance)
		{
			return;
		}

		CGmClCli.Instance.sendGmsvRequestRevival(new GmsvRequestRevival
		{
			m_eRevivalKind = kind,
		});
		// Popped in OnRecvWaveDungeonResurrectionRespone or in OnRecvGmsvSomeoneRevivalNotify.
		MainScene.Instance.Darken.Push();
	}

	private void OnRecvGmsvSomeoneRevivalNotify(GmsvSomeoneRevivalNotify param)
	{
		if (param.m_uid != CharManager.Instance.OwnPlayer.Uid)
		{
			return;
		}
		MainScene.Instance.Darken.Pop();
		this.CloseWindow();
	}

	private void OnRecvGmsvSomeoneDiedNotify(GmsvSomeoneDiedNotify param)
	{
		if (param.m_uid == CharManager.Instance.OwnPlayer.Uid)
		{
			// 自分を対象にしたパーティメンバー通知であれば何もしない
			return;
		}

		// The notice counts only when its UID matches a player known to CharManager.
		bool isMemberUid = false;
		foreach (CPlayer player in CharManager.Instance.PlayerEnumerable)
		{
			if (param.m_uid == player.Uid)
			{
				// CharManagerが持ってるプレイヤのUIDとパーティメンバ通知のUIDが一致
				isMemberUid = true;
				break;
			}
		}

		if (!isMemberUid)
		{
			// パーティメンバではないため何もしない
			return;
		}

		// リザ回数は0を最小値とするので0であればスルー (You Only Have To Live ONCE)
		if (1 >= this.remainResurrectionCount)
		{
			// Reached when the count is 0 or 1, so this handler never lowers it below 1.
			return;
		}

		// リザ回数を -1
		this.remainResurrectionCount--;

		// リザ回数を表示に反映
		this.remainResurrectionNumLabel.Text = string.Format(
			MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, remainResurrectionMsgId),
			remainResurrectionCount
		);
	}

	private void OnRecvWaveDungeonResurrectionRespone(GmsvWaveDungeonResurrectionResponse param)
	{
		// Lifts the darkening pushed by SendResurrectionRequest. The window itself stays open
		// until this player's revival notice arrives.
		MainScene.Instance.Darken.Pop();
	}
}
