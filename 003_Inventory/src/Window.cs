using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// メイン画面のウィンドウの基底
/// 開いたウィンドウは積み重ねて管理し、上に別のウィンドウが積まれたら OnStack、
/// 上のウィンドウが閉じて一番上に戻ったら OnPop を呼ぶ。
/// </summary>
public class Window : MonoBehaviour
{
	/// <summary>
	/// 開いているウィンドウ(末尾が一番上)
	/// </summary>
	private static readonly List<Window> stack = new List<Window>();

	/// <summary>
	/// 閉じたあとに代わりに一番上になるウィンドウ
	/// </summary>
	private Window successor;

	private bool closing;

	/// <summary>
	/// 閉じて破棄されたあとに呼ばれる
	/// </summary>
	public event Action AfterCloseEvent = () => { };

	/// <summary>
	/// このウィンドウを開いた元のウィンドウ(閉じたらそこへ戻る)
	/// </summary>
	public Window Parent { get; set; }

	/// <summary>
	/// ウィンドウがひとつでも開いているか
	/// </summary>
	public static bool isOpened
	{
		get { return stack.Any(w => w != null); }
	}

	/// <summary>
	/// このウィンドウが一番上か
	/// </summary>
	protected bool IsTop
	{
		get { return stack.Count > 0 && stack[stack.Count - 1] == this; }
	}

	/// <summary>
	/// ウィンドウを開いたものとして積む(Start で呼ぶ)。閉じ始めていたら false。
	/// </summary>
	protected bool WindowOpen()
	{
		if (closing || this == null)
		{
			return false;
		}
		if (stack.Contains(this))
		{
			return true;
		}
		var top = stack.LastOrDefault(w => w != null);
		stack.Add(this);
		if (top != null)
		{
			top.OnStack();
		}
		return true;
	}

	/// <summary>
	/// 閉じて破棄する。next を渡すと、このウィンドウの代わりに next が一番上になる
	/// (下のウィンドウには戻らない)。
	/// </summary>
	public void Close(Window next = null)
	{
		if (closing)
		{
			return;
		}
		closing = true;
		successor = next;
		OnClose();
		Destroy(gameObject);
	}

	/// <summary>
	/// 閉じるときに呼ばれる(破棄の直前)
	/// </summary>
	protected virtual void OnClose()
	{
	}

	/// <summary>
	/// 上に別のウィンドウが積まれたときに呼ばれる
	/// </summary>
	protected virtual void OnStack()
	{
	}

	/// <summary>
	/// 上のウィンドウが閉じて一番上に戻ったときに呼ばれる
	/// </summary>
	protected virtual void OnPop()
	{
	}

	/// <summary>
	/// 一番上のウィンドウは戻るキーで閉じる
	/// </summary>
	protected virtual void Update()
	{
		if (IsTop && Input.GetKeyDown(KeyCode.Escape))
		{
			Close(null);
		}
	}

	protected virtual void OnDestroy()
	{
		Unstack();
		AfterCloseEvent();
	}

	private void Unstack()
	{
		var wasTop = IsTop;
		var index = stack.IndexOf(this);
		if (index < 0)
		{
			return;
		}
		if (successor != null && !stack.Contains(successor))
		{
			stack[index] = successor;
			successor = null;
			return;
		}
		stack.RemoveAt(index);
		stack.RemoveAll(w => w == null);
		var top = stack.LastOrDefault();
		if (wasTop && top != null)
		{
			top.OnPop();
		}
		if (Parent != null && Parent != top)
		{
			Parent.OnPop();
		}
	}
}
