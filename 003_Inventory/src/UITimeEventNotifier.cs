/*
 * Get reuses one notifier per GameObject, so each SetDelegate replaces the previous schedule.
 * Update adds the frame time and fires at most once per frame, passing the object and a call count
 * that starts at 1.
 */
using System;
using UnityEngine;

/// <summary>
/// 決めた秒数ごとに、決めた回数だけ呼び出す
/// </summary>
public sealed class UITimeEventNotifier : MonoBehaviour
{
	private Action<GameObject, int> callback;
	private float interval;
	private int remaining;
	private int count;
	private bool ignoreTimeScale;
	private float elapsed;

	public static UITimeEventNotifier Get(GameObject go)
	{
		return go.GetOrAddComponent<UITimeEventNotifier>();
	}

	/// <summary>
	/// seconds 秒ごとに times 回 callback(対象, 何回目) を呼ぶ(前の設定は取り消す)
	/// </summary>
	public UITimeEventNotifier SetDelegate(Action<GameObject, int> callback, float seconds, int times, bool ignoreTimeScale)
	{
		this.callback = callback;
		this.interval = seconds;
		this.remaining = times;
		this.ignoreTimeScale = ignoreTimeScale;
		this.count = 0;
		this.elapsed = 0f;
		enabled = true;
		return this;
	}

	public void Stop()
	{
		callback = null;
		remaining = 0;
	}

	private void Update()
	{
		if (callback == null || remaining <= 0)
		{
			return;
		}
		elapsed += Time.deltaTime;
		if (elapsed < interval)
		{
			return;
		}
		// The overshoot is kept: with interval 0.5, a frame that reaches 0.6 leaves 0.1 toward the
		// next call.
		elapsed -= interval;
		remaining--;
		var f = callback;
		if (remaining <= 0)
		{
			// The callback is cleared before the last call, so a SetDelegate made inside that
			// callback survives.
			callback = null;
		}
		f(gameObject, ++count);
	}
}
