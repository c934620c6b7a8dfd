/*
 * Shows a pre-battle countdown from a prefab and removes it once the synchronized server clock
 * reaches BeginTime. Awake creates the countdown, and the BeginTime setter fixes when it starts to
 * show. Update redraws the seconds left whenever they change, then at the start destroys the
 * countdown object and this component.
 */
using UnityEngine;
using SolteRex;
using System;

public class PvPStartUp : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        DateTime serverTime = MainSystem.Instance.ClockSynchronizer.ServerClock;
        if (serverTime < BeginTime)
        {
            if (m_CountdownStartTime <= serverTime)
            {
                // The cast truncates, so 2.7 seconds left shows as 2.
                int currentSecond = (int)(BeginTime - serverTime).TotalSeconds;
                // m_BeforeSecond starts at -1, so the first second is always drawn; after that the
                // label changes only once per second.
                if (m_BeforeSecond != currentSecond)
                {
                    m_CountDown.SetNumber(currentSecond);
                    m_BeforeSecond = currentSecond;
                }
            }
        }
        else
        {
            // 開始時間
            Destroy(m_CountDown.gameObject);
            Destroy(this);
        }
    }

    DateTime m_CountdownStartTime;
    DateTime m_BeginTime;
    public DateTime BeginTime
    {
        get { return m_BeginTime; }
        set
        {
            m_BeginTime = value;
            // Setting BeginTime also moves the countdown start back by BATTLE_START_COUNTDOWN_TIME seconds, so
            // BeginTime must be set before the countdown can appear.
            m_CountdownStartTime = value - TimeSpan.FromSeconds(CommonParameterLoader.Instance.getData(e_CommonParameter_Float.BATTLE_START_COUNTDOWN_TIME));
        }
    }

    void Awake()
    {
        GameObject go = Resources.Load("Prefab/PvPCountDown") as GameObject;
        m_CountDown = go.GetComponent<PvPCountDown>().InstantiateAsChildOf(MainScene.Instance.Anchor);
        if (null == m_CountDown)
        {
            Debug.LogError("PvPCountDown not found");
        }
    }

    int m_BeforeSecond = -1;
    PvPCountDown m_CountDown;
}
