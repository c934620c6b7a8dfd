/*
 * Runs a debug command console that can be shown or hidden. Submitted text is echoed to the log.
 * Text starting with "/" is parsed locally; anything else is wrapped in a GmsvSendDebugCommand and
 * sent through CGmClCli, and server replies are logged by RecvDebugCommand. Each submission goes
 * into a bounded queue that the Up and Down keys browse through HistryIndex, counted from the
 * newest entry, and Tab completes the input against the client and server command lists. Update
 * handles keys only while ConsoleRenderer is on, and OnDestroy undoes the reply subscription made
 * in Awake.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using System.Runtime.CompilerServices;

// ********************************************************************
/// <summary>
/// class name	: CDebugConsoleWindow
/// description	: Debugコンソール
/// </summary>
// ********************************************************************
public class CDebugConsoleWindow : MonoBehaviour
{
	/// <summary>
	/// The only UI the console drives: ConsoleRenderer activates, selects and clears it, OnCommit
	/// reads it on submit, and history browsing and Tab completion overwrite its text.
	/// </summary>
	[SerializeField]
	protected UISysFontInput m_InputField = null;

	/// <summary>
	/// 表示時、ログの表示を何行にするか
	/// </summary>
	[SerializeField]
	protected int m_ShowLimit = 5;

	/// <summary>
	/// 入力したデバッグコマンドの履歴
	/// </summary>
	private Queue<string> m_CommitHistry = new Queue<string>();

	/// <summary>
	/// 表示状態の切替用
	/// Off:入力不可/表示不可
	/// On:入力可能/表示可能
	/// </summary>
	private bool m_RendererEnabled = false;

	/// <summary>
	/// 履歴の上限
	/// </summary>
	private int m_HistryLimit = 32;

	/// <summary>
	/// 履歴取得時用のINDEX値
	/// </summary>
	private int m_HistryIndex = 0;

	/// <summary>
	/// 表示状態が変わったら、呼び出します。
	/// 引数は、表示状態
	/// false:入力不可
	/// true:入力可能
	/// </summary>
	private Action<bool> m_OnChangedVisibleState = (bool _) => { };
	public event Action<bool> OnChangedVisibleState
	{
		// Synchronized locks on this instance, so adding and removing handlers are serialized
		// against each other.
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			this.m_OnChangedVisibleState += value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			this.m_OnChangedVisibleState -= value;
		}
	}

	/// <summary>
	/// デバッグコマンドを入力したら、そのコマンドをデバッグコンソールにECHOするかどうか
	/// </summary>
	public bool EchoDebugCommand { get; set; }

	// ----------------------------------------
	// method
	// ----------------------------------------

	private void Awake()
	{
		// Pushes the initial hidden state through the setter so the input field starts inactive
		// and empty.
		this.ConsoleRenderer = this.m_RendererEnabled;

		// 入力可能文字列の取得を要求
		CDebugCommandMgr.SendServerDebugCommandNameListRequest();

		if(CGmClCli.Instance != null)
		{
			// Server replies to sent commands are printed to the Unity log by RecvDebugCommand;
			// OnDestroy removes this handler again.
			CGmClCli.Instance.OnRecvGmsvRecvDebugCommand += this.RecvDebugCommand;
		}
	}

	private void Start()
	{
		this.EchoDebugCommand = true;
		// Submitting the input field runs OnCommit.
		UIEventListener.Get(this.m_InputField.gameObject).onSubmit += this.OnCommit;
	}

	private void OnDestroy()
	{
		if(CGmClCli.Instance != null)
		{
			CGmClCli.Instance.OnRecvGmsvRecvDebugCommand -= this.RecvDebugCommand;
		}
	}

	/// <summary>
	/// 表示/非表示の切替
	/// false:非表示にする
	/// true:表示にする
	/// </summary>
	public bool ConsoleRenderer
	{
		get
		{
			return this.m_RendererEnabled;
		}
		set
		{
			// Showing the console focuses the field and hiding it deactivates the field; either
			// way any half-typed text is discarded.
			this.m_RendererEnabled = value;
			this.m_InputField.gameObject.SetActive(this.m_RendererEnabled);
			this.m_InputField.selected = this.m_RendererEnabled;
			this.m_InputField.text = string.Empty;
		}
	}

	private void Update()
	{
		if(!this.ConsoleRenderer)
		{
			return;
		}
		// ↑のInputで一つ前の履歴を取得
		if(Input.GetKeyDown(KeyCode.UpArrow))
		{
			// Up moves one step older: index 1 is the newest entry, so with history [a, b, c] the
			// first press shows c and the next shows b.
			this.GetHistryMessage(this.HistryIndex + 1);
			return;
		}

		// ↓のInputで一つ後の履歴を取得
		else if(Input.GetKeyDown(KeyCode.DownArrow))
		{
			// Down moves one step newer; from index 1 it asks for 0, which GetHistryMessage
			// rejects, so the field keeps the newest entry.
			this.GetHistryMessage(this.HistryIndex - 1);
			return;
		}

		// Tabキーがおされたとき
		else if(Input.GetKeyDown(KeyCode.Tab))
		{
			// Tab補完

			string text = this.m_InputField.text;
			if(text != string.Empty)
			{
				// Completion is skipped on empty text, which every command would match.
				this.AutoCorrect(text);
			}
		}
	}

	/// <summary>
	/// Reads the text before clearing the field so the same string can be sent and then recorded;
	/// empty text only logs a warning and sends nothing, but it is still pushed into history.
	/// </summary>
	private void OnCommit(GameObject go)
	{
		// 直前に入力されたテキストを取得
		string inputText = this.m_InputField.text;

		// 空文字を受け付けるか否か
		if(string.IsNullOrEmpty(inputText))
		{
			Debug.LogWarning("text is empty");
		}

		// 入力された文字列がCommand
		if(this.m_InputField.text != string.Empty)
		{
			this.SendDebugCommnad(this.m_InputField.text);
		}

		// InputFieldをクリア
		this.m_InputField.text = string.Empty;

		// 入力文字をHistry入り
		this.PushHistry(inputText);
	}

	/// <summary>
	/// コマンドを送信
	/// </summary>
	/// <param name="message"></param>
	protected void SendDebugCommnad(string message)
	{
		if(this.EchoDebugCommand)
		{
			Debug.Log("Echo:" + message);
		}
		// Substring(0, 1) needs at least one character, and OnCommit only calls this with
		// non-empty text. A leading "/" goes to CDebugCommandMgr on the client; anything else goes
		// to the server.
		if(message.Substring(0, 1) == "/")
		{
			CDebugCommandMgr.ParseDebugCommand(message);
		}
		else
		{
			// Without a client instance, non-slash commands go nowhere after the echo.
			if(CGmClCli.Instance == null)
			{
				return;
			}
			GmsvSendDebugCommand sDebugCommand = new GmsvSendDebugCommand();
			sDebugCommand.m_MessageBody = message;
			CGmClCli.Instance.sendGmsvSendDebugCommand(sDebugCommand);
		}
	}

	/// <summary>
	/// Finds candidates by substring match anywhere in a name, client commands first, then server
	/// commands. With no match the text is kept, with exactly one match it is replaced, and with
	/// several matches the field is left unchanged.
	/// </summary>
	private void AutoCorrect(string text)
	{
		// 入力文字列の候補を絞りこむ
		var list = CDebugCommandMgr.GetClientCommandList().FindAll(x => x.IndexOf(text) != -1);
		list.AddRange(CDebugCommandMgr.GetServerCommandList().FindAll(x => x.IndexOf(text) != -1));

		// 候補が無いので終了
		if(list.Count <= 0)
		{
			return;
		}
		// 候補が一つなので、入力文字列に候補を代入
		else if(list.Count == 1)
		{
			this.m_InputField.text = list[0];
			return;
		}
		else
		{
			//候補を連結
			string message = "correct: ";
			foreach(var command in list)
			{
				message = message + command + " ";
			}
		}
	}

	/// <summary>
	/// Accepts only 1 to Count; an out-of-range index changes neither the field nor HistryIndex, so
	/// Up stops at the oldest entry.
	/// </summary>
	private void GetHistryMessage(int index)
	{
		if(index <= 0)
		{
			return;
		}

		var max = this.GetHistryStackNum();
		if(index > max)
		{
			return;
		}

		this.m_InputField.text = this.GetHistry(index);
		this.HistryIndex = index;
	}

	/// <summary>
	/// デバッグメニューから前回入力したコマンド実行時に呼ばれる
	/// </summary>
	public void RepeatLastHistryMessage()
	{
		// Loads the newest entry and submits it, which sends it again and pushes it into history
		// again as the newest entry.
		this.GetHistryMessage(1);
		this.OnCommit(this.gameObject);
	}

	/// <summary>
	/// 入力したコマンド履歴を取得
	/// </summary>
	/// <param name="index"></param>
	/// <returns></returns>
	private string GetHistry(int index)
	{
		// Maps the 1-based, newest-first index onto the queue's oldest-first order: with Count 3,
		// index 1 reads element 2 and index 3 reads element 0.
		return this.m_CommitHistry.ElementAtOrDefault(this.m_CommitHistry.Count - index);
	}

	/// <summary>
	/// 入力したコマンド履歴の数を取得
	/// </summary>
	/// <returns></returns>
	private int GetHistryStackNum()
	{
		return this.m_CommitHistry.Count;
	}

	/// <summary>
	/// 入力したコマンド履歴のINDEX値
	/// 履歴を取得時のみ利用する
	/// </summary>
	private int HistryIndex
	{
		get
		{
			return this.m_HistryIndex;
		}
		set
		{
			this.m_HistryIndex = value;
		}
	}

	/// <summary>
	/// コマンド履歴格納
	/// </summary>
	/// <param name="msg"></param>
	private void PushHistry(string msg)
	{
		this.m_CommitHistry.Enqueue(msg);

		// Keeps at most m_HistryLimit entries by discarding the oldest one after the enqueue.
		if(this.m_CommitHistry.Count > this.m_HistryLimit)
		{
			this.m_CommitHistry.Dequeue();
		}

		// Resets browsing so the next Up press starts again at the newest entry.
		this.HistryIndex = 0;
	}

	private void RecvDebugCommand(GmsvRecvDebugCommand tParam)
	{
		Debug.Log(tParam.m_MessageBody);
	}
}
