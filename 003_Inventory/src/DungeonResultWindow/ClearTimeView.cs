/*
 * Shows a clear time as minutes, seconds and tenths, so 75.5 seconds becomes 01:15.5; anything
 * over 99 minutes is pinned to 99:59.0.
 */
using System;
using UnityEngine;

namespace DungeonResultWindow
{
	public sealed class ClearTimeView : MonoBehaviour
	{
		[SerializeField]
		private UISysFontLabel label;

		private readonly string clearTimeFormat = "{0:00}:{1:00}.{2:D1}";

		public void InitWith(TimeSpan clearTime)
		{
			double totalMinutes = clearTime.TotalMinutes;
			if (totalMinutes > 99.0)
			{
				this.label.Text = string.Format(this.clearTimeFormat, 99, 59, 0);
			}
			else
			{
				this.label.Text = string.Format(this.clearTimeFormat, (int)totalMinutes, clearTime.Seconds, clearTime.Milliseconds / 100);
			}
		}
	}
}
