/*
 * Blinks a widget for times cycles of interval seconds shown and interval seconds hidden, driven
 * by Update once StartBlink sets elapsed to zero. A negative elapsed means idle.
 */
using System;
using UnityEngine;

/// <summary>
/// 決めた回数だけ点滅させ、終わったら OnFinish を呼ぶ(呼んだら登録を消す)
/// </summary>
public class Blink : MonoBehaviour
{
	[SerializeField] private UIWidget target;
	[SerializeField] private int times = 3;
	[SerializeField] private float interval = 0.25f;

	private float elapsed = -1f;

	public event Action OnFinish;

	/// <summary>
	/// 点滅にかかる秒数
	/// </summary>
	public float GetSeconds()
	{
		return times * interval * 2f;
	}

	public void StartBlink()
	{
		elapsed = 0f;
	}

	private void Update()
	{
		if (elapsed < 0f)
		{
			return;
		}
		elapsed += Time.deltaTime;
		var done = elapsed >= GetSeconds();
		if (target != null)
		{
			// The widget is visible in even intervals and hidden in odd ones; at 0.25 s it shows
			// for 0 to 0.25 s and hides until 0.5 s. It stays visible once done.
			target.enabled = done || ((int)(elapsed / interval)) % 2 == 0;
		}
		if (done)
		{
			elapsed = -1f;
			// Handlers are cleared before the call, so each run fires them once.
			var f = OnFinish;
			OnFinish = null;
			if (f != null)
			{
				f();
			}
		}
	}
}
