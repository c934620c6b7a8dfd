/*
 * Moves only the label's local x. Stop halts it for good, since nothing sets moving back to true.
 */
using System;
using UnityEngine;

/// <summary>
/// 一行の案内文を右から左へ流す。流し終えるたびに OnFinishMoved を呼び、また右から流す。
/// </summary>
public class InfomationPanel : MonoBehaviour
{
	[SerializeField] private UISysFontLabel label;
	[SerializeField] private float width = 400f;
	[SerializeField] private float speed = 80f;

	private bool moving = true;

	public event Action OnFinishMoved = () => { };

	public string Message
	{
		set
		{
			if (label != null)
			{
				label.Text = value;
			}
		}
	}

	/// <summary>
	/// 流すのを止める
	/// </summary>
	public void Stop()
	{
		moving = false;
	}

	private void Update()
	{
		if (!moving || label == null)
		{
			return;
		}
		var t = label.transform;
		var p = t.localPosition;
		p.x -= speed * Time.deltaTime;
		// With width 400 and speed 80, one pass from 400 to -400 takes 10 seconds. On wrapping,
		// OnFinishMoved fires once and the frame ends with no further movement.
		if (p.x < -width)
		{
			p.x = width;
			t.localPosition = p;
			OnFinishMoved();
			return;
		}
		t.localPosition = p;
	}
}
