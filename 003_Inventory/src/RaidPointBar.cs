/*
 * Displays a RaidPointRepository's state as a gauge, current/max labels and a countdown.
 * SelectingRPWindow subscribes OnUpdateRaidPoint and OnUpdateSec to the repository's events. The
 * first refreshes the numbers, gauge and label visibility; the second rewrites the time to the
 * next recovery.
 */
using System;
using Garvoria;
using SolteRex;
using Raid;
using UnityEngine;

[RequireComponent(typeof(CMainMenuGauge))]
public class RaidPointBar : MonoBehaviour
{
    [SerializeField]
    private UISysFontLabel messageLabel = null;

    [SerializeField]
    private UISysFontLabel timeLabel = null;
    
    [SerializeField]
    private UISysFontLabel numeratorLabel = null;

    [SerializeField]
    private UISysFontLabel denominatorLabel = null;

    private CMainMenuGauge gauge;
    
    private void Awake()
    {
        gauge = GetComponent<CMainMenuGauge>();
    }

    public void OnUpdateRaidPoint(RaidPointRepository repository)
    {
        numeratorLabel.Text = repository.CurrentPoint.ToString();
        // Green marks a balance above the max.
        numeratorLabel.color = repository.IsOverflow ? Color.green : Color.white;
        denominatorLabel.Text = string.Format(RaidMessages.GetMessage(RaidMessages.MessageID.RaidPoint_Num), repository.MaxPoint);
        if (gauge.Value != repository.CurrentPoint.Value)
        {
            // When full or overflowing, the gauge is capped at MaxPoint; for example, 12 of 10
            // fills it to 10.
            gauge.Value = !repository.IsFull ? repository.CurrentPoint.Value : repository.MaxPoint.Value;
        }
        if (gauge.MaxValue != repository.MaxPoint.Value)
        {
            gauge.MaxValue = repository.MaxPoint.Value;
        }
        // At full, the message and countdown are hidden; the repository also stops sending
        // per-second updates.
        ChangeVisibleLabel(repository.IsFull);
    }

    public void OnUpdateSec(RaidPointRepository repository)
    {
        DateTime now = MainSystem.Instance.ClockSynchronizer.ServerClock;
        TimeSpan durationUntilNextRecovery = repository.DurationUntilNextRecovery(now);
        // Hours fold into the minutes figure; for example, 1 h 5 min 9 s is shown as 65 and 9.
        timeLabel.Text = string.Format(RaidMessages.GetMessage(RaidMessages.MessageID.RaidPoint_Time),
            durationUntilNextRecovery.Hours * 60 + durationUntilNextRecovery.Minutes, durationUntilNextRecovery.Seconds);
    }

    private void ChangeVisibleLabel(bool isFullPoint)
    {
        if (isFullPoint)
        {
            messageLabel.enabled = false;
            timeLabel.enabled = false;
        }
        else
        {
            messageLabel.enabled = true;
            timeLabel.enabled = true;
        }
    }
}
