/*
 * Counts down to MatchTime on a UIPanel that stays hidden until Enabled is set. Each frame shows
 * the time left on the server clock as mm:ss, held at 00:00 once that time has passed.
 */
using System;
using UnityEngine;

public sealed class LobbyPvPMatchTime : MonoBehaviour
{
	[SerializeField] private UISysFontLabel m_textTime;

    public DateTime MatchTime { get; set; }

    public bool Enabled
    {
        get { return this.GetComponent<UIPanel>().enabled; }
        set { this.GetComponent<UIPanel>().enabled = value; }
    }


	void Awake()
	{
		if (null == this.m_textTime)
		{
			Debug.LogError("m_textTime null");
		}
		this.Enabled = false;
    }

	void Update()
	{
		DateTime now = MainSystem.Instance.ClockSynchronizer.ServerClock;

		if (now <= this.MatchTime)
		{
			this.SetTime(this.MatchTime - now);
		}
		else
		{
			this.SetTime(new TimeSpan(0));
		}
	}

	private void SetTime(TimeSpan t)
	{
		// Only the Minutes and Seconds components are shown, so 1:05:10 displays as 05:10.
		m_textTime.Text = string.Format("{0:00}:{1:00}", t.Minutes, t.Seconds);
	}
}
