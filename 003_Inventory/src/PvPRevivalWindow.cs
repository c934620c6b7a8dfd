/*
 * Shows the revival window to a dead own player in PvP. The three buttons pay with a ticket,
 * account points (VLPoint) or BP, and each sends a revival request to the game server. Setup loads
 * the costs, holdings and deadline from the open message. Update then runs every frame: it shows
 * the countdown, enables the affordable buttons and closes the window once the own player is
 * alive. Each request pushes a DarkenStack wait overlay, and every registered server message pops
 * it. Error replies open a failure dialog, and a DarkenStack timeout shows a timeout dialog for
 * three seconds. When the end checker returns true, all three buttons are enabled and the BP cost
 * is zeroed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public class PvPRevivalWindow : MonoBehaviour
{
	/// <summary>
	/// Looks up localized strings from three fixed sheets. Each property fetches from
	/// MessageDataLoader on every access.
	/// </summary>
	private static class MessageData
	{
		private static readonly MessageDataSheetName pvpSheet = MessageDataSheetNames.PVP_;

		private static readonly MessageDataSheetName wndwSheet = MessageDataSheetNames.WNDW;

		private static readonly MessageDataSheetName sysmSheet = MessageDataSheetNames.SYSM;

		private static string message(MessageDataSheetName sheet, MessageDataId id)
		{
			return MessageDataLoader.Instance.GetString(sheet, id);
		}

		public static class PVP
		{
			public static string RevivalTicket
			{
				get
				{
					return MessageData.message(MessageData.pvpSheet, new MessageDataId(0u, 4u, 1u));
				}
			}

			public static string RevivalVC
			{
				get
				{
					return MessageData.message(MessageData.pvpSheet, new MessageDataId(0u, 4u, 2u));
				}
			}

			public static string RevivalBP
			{
				get
				{
					return MessageData.message(MessageData.pvpSheet, new MessageDataId(0u, 4u, 3u));
				}
			}
		}

		public static class WNDW
		{
			public static string RevivalFailed
			{
				get
				{
					return MessageData.message(MessageData.wndwSheet, new MessageDataId(3u, 1u, 500u));
				}
			}

			public static string RevivalRetry
			{
				get
				{
					return MessageData.message(MessageData.wndwSheet, new MessageDataId(3u, 1u, 501u));
				}
			}

			public static string TicketShortage
			{
				get
				{
					return MessageData.message(MessageData.wndwSheet, new MessageDataId(3u, 1u, 502u));
				}
			}

			public static string AccountPointShortage
			{
				get
				{
					return MessageData.message(MessageData.wndwSheet, new MessageDataId(3u, 1u, 503u));
				}
			}

			public static string DoneTutorial
			{
				get
				{
					return MessageData.message(MessageData.wndwSheet, new MessageDataId(3u, 1u, 504u));
				}
			}

			public static string InvalidKind
			{
				get
				{
					return MessageData.message(MessageData.wndwSheet, new MessageDataId(3u, 1u, 505u));
				}
			}

			public static string BPShortage
			{
				get
				{
					return MessageData.message(MessageData.wndwSheet, new MessageDataId(3u, 1u, 600u));
				}
			}
		}

		public static class SYSM
		{
			public static string Reconnect
			{
				get
				{
					return MessageData.message(MessageData.sysmSheet, new MessageDataId(1u, 0u, 9u));
				}
			}

			public static string GoToTitle
			{
				get
				{
					return MessageData.message(MessageData.sysmSheet, new MessageDataId(1u, 0u, 7u));
				}
			}

			public static string Confirm
			{
				get
				{
					return MessageData.message(MessageData.sysmSheet, new MessageDataId(1u, 0u, 10u));
				}
			}

			public static string Timeout
			{
				get
				{
					return MessageData.message(MessageData.sysmSheet, new MessageDataId(1u, 1u, 2u));
				}
			}

			public static string TimeoutText
			{
				get
				{
					return MessageData.message(MessageData.sysmSheet, new MessageDataId(5u, 1u, 14u));
				}
			}
		}
	}

	[SerializeField]
	private UISysFontLabel m_Timer;

	[SerializeField]
	private UISysFontLabel m_Message;

	[SerializeField]
	private GameObject m_ButtonRevivalTicket;

	[SerializeField]
	private GameObject m_ButtonAccountPoint;

	[SerializeField]
	private GameObject m_ButtonBP;

	[SerializeField]
	private SuspendForLoadScreen waiter;

	/// <summary>
	/// The account point button is enabled when nowVLPoint is at least useVLPoint.
	/// </summary>
	private VLPoint nowVLPoint;

	private VLPoint useVLPoint;

	private bool existTicket;

	/// <summary>
	/// Each sent request pushes one level. Every server message handled here, and CheckAlive, pops
	/// one.
	/// </summary>
	private DarkenStack darken;

	private Color _disableColor;

	/// <summary>
	/// Set by closeWindow so OnClose fires once, although both CheckAlive and the revival notify
	/// can close.
	/// </summary>
	private bool closed;

	/// <summary>
	/// Defaults to false so Update works before Setup supplies a checker.
	/// </summary>
	private Func<bool> m_EndChecker = () => false;

	/// <summary>
	/// Starts as an empty delegate, so invoking it needs no null check, even after every subscriber
	/// is removed.
	/// </summary>
	private Action m_OnClose = delegate
	{
	};

	private DateTime m_RevivalTime;

	private long m_RevivalBP;

	/// <summary>
	/// The BP button is enabled while m_RevivalBP &lt;= m_BPNow; for example, a cost of 30 with 25
	/// BP held leaves it disabled.
	/// </summary>
	private long m_BPNow;

	private long RevivalBP
	{
		get
		{
			return m_RevivalBP;
		}
		set
		{
			m_RevivalBP = value;
			// Every assignment also rewrites the BP button label, so the shown cost tracks the
			// stored one.
			m_ButtonBP.GetComponentInChildren<UISysFontLabel>().Text = string.Format(MessageData.PVP.RevivalBP, value);
		}
	}

	public event Action OnClose
	{
		add
		{
			m_OnClose = (Action)Delegate.Combine(m_OnClose, value);
		}
		remove
		{
			m_OnClose = (Action)Delegate.Remove(m_OnClose, value);
		}
	}

	/// <summary>
	/// Converts the revival time to a server-clock DateTime and calls Update at once, so the timer
	/// and buttons are right before the first frame.
	/// </summary>
	public void Setup(GmsvPvPOpenRevivalWindow Param, Func<bool> EndChecker)
	{
		m_RevivalTime = MainSystem.Instance.ClockSynchronizer.GetServerTime(Param.m_revivalTime);
		RevivalBP = Param.m_revivalBP;
		m_BPNow = Param.m_bpNow;
		m_EndChecker = EndChecker;
		nowVLPoint = Param.m_nowVLPoint;
		useVLPoint = Param.m_useVLPoint;
		existTicket = Param.m_existTicket;
		Update();
	}

	private Task<CommonWindow> CreateBasicDialogAsync(string title, string text)
	{
		CommonWindow.BasicDialogCreateParam arg = new CommonWindow.BasicDialogCreateParam();
		arg.parent = base.gameObject;
		arg.offsetZ = -100f;
		arg.title = title;
		arg.mainText = text;
		return CommonWindow.CreateAsync(arg);
	}

	private void Awake()
	{
		darken = new DarkenStack(waiter);
		// On timeout, the overlay is popped first, then a timeout dialog opens and closes itself
		// after a 3 second delay.
		darken.OnTimeout += delegate
		{
			darken.PopAsync().OnComplete(delegate
			{
				CreateBasicDialogAsync(MessageData.SYSM.Timeout, MessageData.SYSM.TimeoutText).DelayTask(3f).ContinueWithTask((CommonWindow w) => w.CloseDestroyDialogAsync())
					.Start(new CoroutineRunner(this));
			}).Start(new CoroutineRunner(this));
		};
		UIClickListener.Get(m_ButtonRevivalTicket).onClick = delegate
		{
			onClickRevivalTicket();
		};
		UIClickListener.Get(m_ButtonAccountPoint).onClick = delegate
		{
			onClickAccountPoint();
		};
		UIClickListener.Get(m_ButtonBP).onClick = delegate
		{
			onClickBP();
		};
		_disableColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Button_Disable);
		// Buttons start disabled; UpdateButton enables them once Setup has supplied the holdings.
		setEnabledButton(m_ButtonRevivalTicket, enable: false);
		setEnabledButton(m_ButtonAccountPoint, enable: false);
		setEnabledButton(m_ButtonBP, enable: false);
		if (CGmClCli.Instance == null)
		{
			Debug.LogError((object)"CGmClCli.Instance == null");
			return;
		}
		CGmClCli instance = CGmClCli.Instance;
		// The handlers added here are removed in OnDestroy. Delegate.Remove matches by target and
		// method, so a new delegate instance finds the registered one.
		instance.OnRecvGmsvPvPResponseRevival = (CGmClCliBase.DelegateTypeGmsvPvPResponseRevival)Delegate.Combine(instance.OnRecvGmsvPvPResponseRevival, new CGmClCliBase.DelegateTypeGmsvPvPResponseRevival(OnRecvGmsvPvPResponseRevival));
		CGmClCli instance2 = CGmClCli.Instance;
		instance2.OnRecvGmsvSomeoneRevivalNotify = (CGmClCliBase.DelegateTypeGmsvSomeoneRevivalNotify)Delegate.Combine(instance2.OnRecvGmsvSomeoneRevivalNotify, new CGmClCliBase.DelegateTypeGmsvSomeoneRevivalNotify(OnRecvGmsvSomeoneRevivalNotify));
		CGmClCli instance3 = CGmClCli.Instance;
		instance3.OnRecvGmsvPvPUpdateInfo = (CGmClCliBase.DelegateTypeGmsvPvPUpdateInfo)Delegate.Combine(instance3.OnRecvGmsvPvPUpdateInfo, new CGmClCliBase.DelegateTypeGmsvPvPUpdateInfo(OnRecvGmsvPvPUpdateInfo));
	}

	private void OnDestroy()
	{
		if (CGmClCli.Instance == null)
		{
			Debug.LogError((object)"CGmClCli.Instance == null");
			return;
		}
		CGmClCli instance = CGmClCli.Instance;
		instance.OnRecvGmsvPvPResponseRevival = (CGmClCliBase.DelegateTypeGmsvPvPResponseRevival)Delegate.Remove(instance.OnRecvGmsvPvPResponseRevival, new CGmClCliBase.DelegateTypeGmsvPvPResponseRevival(OnRecvGmsvPvPResponseRevival));
		CGmClCli instance2 = CGmClCli.Instance;
		instance2.OnRecvGmsvSomeoneRevivalNotify = (CGmClCliBase.DelegateTypeGmsvSomeoneRevivalNotify)Delegate.Remove(instance2.OnRecvGmsvSomeoneRevivalNotify, new CGmClCliBase.DelegateTypeGmsvSomeoneRevivalNotify(OnRecvGmsvSomeoneRevivalNotify));
		CGmClCli instance3 = CGmClCli.Instance;
		instance3.OnRecvGmsvPvPUpdateInfo = (CGmClCliBase.DelegateTypeGmsvPvPUpdateInfo)Delegate.Remove(instance3.OnRecvGmsvPvPUpdateInfo, new CGmClCliBase.DelegateTypeGmsvPvPUpdateInfo(OnRecvGmsvPvPUpdateInfo));
	}

	private void OnRecvGmsvPvPUpdateInfo(GmsvPvPUpdateInfo Param)
	{
		darken.Pop();
		// Only a four-entry array is used. The index is the own group's enum value minus 2, so a
		// group value of 3 reads element 1.
		if (Param.m_bp.Length == 4)
		{
			int num = (int)(CharManager.Instance.OwnPlayer.CharGroup - 2);
			uint num2 = Param.m_bp[num];
			m_BPNow = num2;
		}
	}

	private void OnRecvGmsvSomeoneRevivalNotify(GmsvSomeoneRevivalNotify Param)
	{
		darken.Pop();
		// Notices about other characters only pop the overlay.
		if (Param.m_uid != CharManager.Instance.OwnPlayer.Uid)
		{
			return;
		}
		closeWindow();
	}

	/// <summary>
	/// Opens a failure dialog with one confirm button that closes and destroys that dialog.
	/// </summary>
	private void FailedWindow(string text)
	{
		CommonWindow.BasicDialogCreateParam dialogParam = new CommonWindow.BasicDialogCreateParam();
		dialogParam.parent = base.gameObject;
		dialogParam.offsetZ = -100f;
		dialogParam.title = MessageData.WNDW.RevivalFailed;
		dialogParam.mainText = text;
		CommonWindow.BasicDialogCreateParam arg = dialogParam;
		CommonWindow.ButtonCreateParam[] buttonParams = new CommonWindow.ButtonCreateParam[1]
		{
			new CommonWindow.ButtonCreateParam
			{
				text = MessageData.SYSM.Confirm,
				onButtonClicked = delegate(CommonWindow w)
				{
					w.CloseDestroyDialogAsync().OnComplete(delegate
					{
					}).Start(new CoroutineRunner(this));
				}
			}
		};
		CommonWindow.ButtonCreateParam[] buttons = buttonParams;
		arg.buttons = buttons.ToList();
		CommonWindow.CreateAsync(arg).Start(new CoroutineRunner(this));
	}

	private void OnRecvGmsvPvPResponseRevival(GmsvPvPResponseRevival param)
	{
		darken.Pop();
		switch (param.error)
		{
		// Success only pops the overlay; the window is closed by the revival notify or CheckAlive.
		case e_RevivalError.None:
			break;
		case e_RevivalError.RevivalTicketShortage:
			FailedWindow(MessageData.WNDW.TicketShortage);
			break;
		case e_RevivalError.BPShortage:
			FailedWindow(MessageData.WNDW.BPShortage);
			break;
		case e_RevivalError.DONT_TUTORIAL_COMPLETE:
			FailedWindow(MessageData.WNDW.InvalidKind);
			break;
		case e_RevivalError.InvalidKind:
			FailedWindow(MessageData.WNDW.InvalidKind);
			break;
		default:
			Debug.LogError((object)("unknown error type:" + param.error));
			FailedWindow(MessageData.WNDW.InvalidKind);
			break;
		}
	}

	private void Update()
	{
		if (m_EndChecker())
		{
			// Zeroing the cost makes the BP button read 0 and pass the affordability check.
			RevivalBP = 0L;
		}
		UpdateTime();
		UpdateButton();
		CheckAlive();
	}

	/// <summary>
	/// Nothing happens while CharManager or the own player is missing. A living own player closes
	/// the window.
	/// </summary>
	private void CheckAlive()
	{
		CharManager instance = CharManager.Instance;
		if (instance == null)
		{
			return;
		}
		COwnPlayer ownPlayer = instance.OwnPlayer;
		if (ownPlayer != null && !ownPlayer.IsDead)
		{
			darken.Pop();
			closeWindow();
		}
	}

	private void UpdateTime()
	{
		TimeSpan timeSpan = m_RevivalTime - MainSystem.Instance.ClockSynchronizer.ServerClock;
		// A negative span leaves the last text, so the display stops at its final value. Only the
		// Minutes and Seconds components are shown; 75 s gives "01:15".
		if (TimeSpan.Zero <= timeSpan)
		{
			m_Timer.Text = $"{timeSpan.Minutes:00}:{timeSpan.Seconds:00}";
		}
	}

	private void UpdateButton()
	{
		setEnabledButton(m_ButtonRevivalTicket, existTicket || m_EndChecker());
		setEnabledButton(m_ButtonAccountPoint, nowVLPoint >= useVLPoint || m_EndChecker());
		setEnabledButton(m_ButtonBP, m_RevivalBP <= m_BPNow || m_EndChecker());
	}

	private void onClickRevivalTicket()
	{
		sendGmsvPvPRevivalRequest(e_RevivalKind.RevivalTicket);
	}

	private void onClickAccountPoint()
	{
		sendGmsvPvPRevivalRequest(e_RevivalKind.AccountPoint);
	}

	private void onClickBP()
	{
		sendGmsvPvPRevivalRequest(e_RevivalKind.PvPBP);
	}

	private void sendGmsvPvPRevivalRequest(e_RevivalKind kind)
	{
		// Without a client, nothing is sent and the overlay is not pushed.
		if (CGmClCli.Instance == null)
		{
			Debug.LogError((object)"CGmClCli.Instance == null");
		}
		else
		{
			CGmClCli.Instance.sendGmsvPvPRevivalRequest(new GmsvPvPRevivalRequest
			{
				m_eRevivalKind = kind
			});
			darken.Push();
		}
	}

	private void closeWindow()
	{
		if (!closed)
		{
			m_OnClose();
			this.CloseDestroyDialogBackground();
			closed = true;
		}
	}

	private void setEnabledButton(GameObject go, bool enable)
	{
		UIButtonColor component = go.GetComponent<UIButtonColor>();
		// The collider and UIButtonColor are switched together so a disabled button takes no
		// clicks. Its Background sprite is tinted white or the disable color.
		bool enabled = (component.GetComponent<Collider>().enabled = enable);
		component.enabled = enabled;
		go.FindChildAs<UISprite>("Background").color = (enable ? Color.white : _disableColor);
	}
}
