/*
 * Queues each message once per requested repetition. Every frame, it moves to the next queued
 * message once the current one has shown for displaySeconds, and hides the label when the queue is
 * empty.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// お知らせの文を決めた回数流す(一回 displaySeconds 秒)
/// </summary>
public class Announcer : MonoBehaviour
{
	[SerializeField] private UISysFontLabel label;
	[SerializeField] private float displaySeconds = 8f;

	private readonly Queue<string> queue = new Queue<string>();
	private float shownUntil;

	/// <summary>
	/// message を times 回(1 回以上)流す
	/// </summary>
	public void Announce(string message, int times)
	{
		for (var i = 0; i < Mathf.Max(1, times); i++)
		{
			queue.Enqueue(message);
		}
	}

	/// <summary>
	/// 今表示している文(無ければ null)
	/// </summary>
	public string Current { get; private set; }

	private void Update()
	{
		// With nothing shown, this falls through at once, so a new Announce appears on the next
		// frame instead of waiting out the timer.
		if (Current != null && Time.time < shownUntil)
		{
			return;
		}
		Current = queue.Count > 0 ? queue.Dequeue() : null;
		shownUntil = Time.time + displaySeconds;
		if (label != null)
		{
			label.Text = Current ?? string.Empty;
			label.gameObject.SetActive(Current != null);
		}
	}
}
