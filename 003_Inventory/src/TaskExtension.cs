using System;
using System.Collections;
using System.Collections.Generic;
using Aiming.IteratorTasks;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Aiming.IteratorTasks.Task の待ち合わせ用拡張
/// </summary>
public static class TaskExtension
{
	/// <summary>
	/// 何もせずに終わるタスク
	/// </summary>
	public static Task VoidTask()
	{
		return Task.Empty();
	}

	/// <summary>
	/// t の完了後、seconds 秒(ゲーム時間)待つ
	/// </summary>
	public static Task DelayTask(this Task t, float seconds)
	{
		return t.ContinueWithTask(() => new Task(Delay(seconds)));
	}

	/// <summary>
	/// t の完了後、seconds 秒待ってから t の結果を返す
	/// </summary>
	public static Task<T> DelayTask<T>(this Task<T> t, float seconds)
	{
		return ((Task)t).DelayTask(seconds).Select(() => t.Result);
	}

	/// <summary>
	/// t の完了後、frames フレーム待つ
	/// </summary>
	public static Task DelayFrameTask(this Task t, int frames)
	{
		return t.ContinueWithTask(() => new Task(DelayFrame(frames)));
	}

	/// <summary>
	/// 条件が成り立つ間待つ
	/// </summary>
	public static Task WaitWhile(Func<bool> condition)
	{
		return new Task(WaitWhileRoutine(condition));
	}

	/// <summary>
	/// t の完了後、条件が成り立つ間待つ
	/// </summary>
	public static Task WaitWhile(this Task t, Func<bool> condition)
	{
		return t.ContinueWithTask(() => WaitWhile(condition));
	}

	/// <summary>
	/// t の完了後、条件が成り立つまで待つ
	/// </summary>
	public static Task WaitUntil(this Task t, Func<bool> condition)
	{
		return t.WaitWhile(() => !condition());
	}

	/// <summary>
	/// t の完了後、target が破棄されるまで待つ
	/// </summary>
	public static Task WaitDestroy(this Task t, Object target)
	{
		return t.WaitWhile(() => target != null);
	}

	/// <summary>
	/// t が失敗(またはエラー付きで中断)したとき、エラーをまとめて一度だけ handler に渡す。
	/// t 自身を返すので、t の中断も handler に届く。
	/// </summary>
	public static Task OnErrorAsOne(this Task t, Action<IEnumerable<Exception>> handler)
	{
		return t.OnComplete(x =>
		{
			if (x.Error != null)
			{
				handler(x.Error.Exceptions);
			}
		});
	}

	public static Task<T> OnErrorAsOne<T>(this Task<T> t, Action<IEnumerable<Exception>> handler)
	{
		((Task)t).OnErrorAsOne(handler);
		return t;
	}

	/// <summary>
	/// コルーチンの中で t の完了を待つ。t が未開始ならその場で実行する。
	/// </summary>
	public static IEnumerator Wait(this Task t)
	{
		if (t.Status == TaskStatus.NotStarted)
		{
			yield return t;
		}
		while (!t.IsDone)
		{
			yield return null;
		}
	}

	/// <summary>
	/// context のコルーチンとして実行する(context が止まるとタスクも止まる)
	/// </summary>
	public static void Start(this Task t, MonoBehaviour context)
	{
		t.Start(new CoroutineRunner(context));
	}

	private static IEnumerator Delay(float seconds)
	{
		var until = Time.time + seconds;
		while (Time.time < until)
		{
			yield return null;
		}
	}

	private static IEnumerator DelayFrame(int frames)
	{
		for (var i = 0; i < frames; i++)
		{
			yield return null;
		}
	}

	private static IEnumerator WaitWhileRoutine(Func<bool> condition)
	{
		while (condition())
		{
			yield return null;
		}
	}
}
