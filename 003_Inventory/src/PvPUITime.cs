/*
 * Shows the minutes and seconds left in a match, using the times from the begin message. The
 * handler converts both ends to the server clock. Update shows the remainder only inside that
 * window and clears the text outside it, including before any message arrives.
 */
using SolteRex;
using System;
using UnityEngine;
public class PvPUITime : MonoBehaviour
{
    private DateTime m_BeginTime;
    private DateTime m_EndTime;

    void Awake()
    {
        SysFontText text = this.GetComponent<SysFontText>();
        if(null == text)
        {
            Debug.LogError("SysFontText is not found");
            // Without the text component the method returns before subscribing, so this object
            // never receives match times.
            return;
            
        }

        CGmClCli.Instance.OnRecvGmsvPvPBeginGame += OnRecvGmsvPvPBeginGame;
    }

    void OnDestroy()
    {
        CGmClCli.Instance.OnRecvGmsvPvPBeginGame -= OnRecvGmsvPvPBeginGame;
    }

    void OnRecvGmsvPvPBeginGame(GmsvPvPBeginGame param)
    {
        m_BeginTime = MainSystem.Instance.ClockSynchronizer.GetServerTime(param.m_beginTime);
        m_EndTime = MainSystem.Instance.ClockSynchronizer.GetServerTime(param.m_endTime);
    }

    void Update()
    {
        SysFontText text = this.GetComponent<SysFontText>();
        if (null == text)
        {
            return;
        }
        DateTime serverTime = MainSystem.Instance.ClockSynchronizer.ServerClock;
        if (m_BeginTime <= serverTime && serverTime < m_EndTime)
        {
            TimeSpan timeUntilEndTime = m_EndTime - serverTime;
            text.enabled = true;
            // Minutes come from truncated TotalMinutes and do not wrap at 60: 75 seconds left
            // shows 01:15, and 3700 seconds shows 61:40.
            text.Text = string.Format("{0:00}:{1:00}", (Int32)timeUntilEndTime.TotalMinutes, timeUntilEndTime.Seconds);
        }
        else if (null != text.Text) 
        {
            text.Text = null;
        }
    }
}
