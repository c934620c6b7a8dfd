/*
 * Drives the schedule sign of one PvP map entry. Each UpdateSign call writes the time label and,
 * when the state changes, hands the new state to a private helper that recolors and relabels the
 * sign. The helper sets the color instantly on its first change and tweens it on later changes.
 * While the stored state is Open or InPreparation, the time label alternates every three seconds
 * between a begin–end clock range and a remaining-time text; other states show one fixed message.
 * Awake must run before UpdateSign, because Awake creates the helper.
 */
using SolteRex;
using UnityEngine;

public class PVPScheduleDateSign : MonoBehaviour
{
    [SerializeField]
    UISysFontLabel scheduleStateLabel;
    [SerializeField]
    TweenColor scheduleStateSignTweener;
    [SerializeField]
    UISysFontLabel scheduleTime;

    PVPMapSelectItem.ScheduleStateKind scheduleState;

    private class ScheduleStateSign
    {
        bool initialized = false;

        public UISysFontLabel Label;

        public TweenColor TweenColorPanel;

        /// <summary>
        /// Open plays the tween forward toward its to color, and InPreparation plays it backward
        /// toward from. Closed rebuilds the tween to run from the current color to gray, and those
        /// from and to values remain for every later play.
        /// </summary>
        private void TweenColor(PVPMapSelectItem.ScheduleStateKind state)
        {
            switch (state)
            {
                case PVPMapSelectItem.ScheduleStateKind.InPreparation:
                    TweenColorPanel.Play(false);
                    break;
                case PVPMapSelectItem.ScheduleStateKind.Open:
                    TweenColorPanel.Play(true);
                    break;
                case PVPMapSelectItem.ScheduleStateKind.Closed:
                    var from = TweenColorPanel.color;
                    var to = ColorEx.sankGray;

                    TweenColorPanel.Reset();
                    TweenColorPanel.from = from;
                    TweenColorPanel.to = to;
                    TweenColorPanel.Play(true);
                    break;
            }
        }

        /// <summary>
        /// Resets the tween and writes the widget color directly, using the endpoint the tween
        /// would reach. Unknown leaves the color and the tween untouched.
        /// </summary>
        private void ChangeColorImmediate(PVPMapSelectItem.ScheduleStateKind state)
        {
            var widget = TweenColorPanel.GetComponent<UIWidget>();

            var color = Color.white;
            switch (state)
            {
                case PVPMapSelectItem.ScheduleStateKind.InPreparation:
                    color = TweenColorPanel.from;
                    break;
                case PVPMapSelectItem.ScheduleStateKind.Open:
                    color = TweenColorPanel.to;
                    break;
                case PVPMapSelectItem.ScheduleStateKind.Closed:
                    color = ColorEx.sankGray;
                    break;
                default:
                    return;
            }
            TweenColorPanel.Reset();
            widget.color = color;
        }

        public void ChangeState(PVPMapSelectItem.ScheduleStateKind state)
        {
            if (!initialized)
            {
                initialized = true;
                // The first call only snaps the color, with no tween.
                ChangeColorImmediate(state);
            }
            else
            {
                TweenColor(state);
            }

            MessageDataId labelId;
            if (state == PVPMapSelectItem.ScheduleStateKind.Open)
            {
                labelId = new MessageDataId(1u, 1u, 2u);
            }
            else if (state == PVPMapSelectItem.ScheduleStateKind.InPreparation)
            {
                labelId = new MessageDataId(1u, 1u, 3u);

            }
            else
            {
                // Closed and Unknown both get this label.
                labelId = new MessageDataId(3u, 1u, 11u);
            }

            Label.Text = MessageDataLoader.Instance.GetString(
                MessageDataSheetNames.PVP_,
                labelId);
        }
    }

    ScheduleStateSign stateSignObject;

    private void Awake()
    {
        // TweenColor 初回起動でちらつかないように
        ScheduleStateSign newsss = new ScheduleStateSign();
        newsss.Label = scheduleStateLabel;
        newsss.TweenColorPanel = scheduleStateSignTweener;

        stateSignObject = newsss;
    }


    float inPreparationStateDeltaTime = 0;
    readonly float InPreparationStateDiplayChangeSpan = 3;
    bool isDisplayedRelativeTime = false;

    public void UpdateSign(
        PVPMapSelectItem.ScheduleStateKind state,
        ref System.DateTime beginTime,
        ref System.DateTime endTime,
        ref System.TimeSpan timeLeft
    )
    {
        string labelStr = string.Empty;
        // The text is chosen from the state stored by earlier calls, which starts as Unknown. The
        // new state is stored only below, so the first call shows the fixed message.
        if (scheduleState == PVPMapSelectItem.ScheduleStateKind.Open ||
            scheduleState == PVPMapSelectItem.ScheduleStateKind.InPreparation)
        {
            labelStr = CreateDisplayTimeLabel(ref beginTime, ref endTime, ref timeLeft);
        }
        else
        {
            labelStr = Sheet.GetString(
                    new MessageDataId(3u, 1u, 12u));
        }

        scheduleTime.Text = labelStr;
        // The helper runs only on a change, so its tween is not restarted every frame.
        if (state != this.scheduleState)
        {
            this.scheduleState = state;
            stateSignObject.ChangeState(scheduleState);
        }
    }

    private string CreateDisplayTimeLabel(
        ref System.DateTime beginTime,
        ref System.DateTime endTime,
        ref System.TimeSpan timeLeft
    )
    {

        // Frame time accumulates only while the stored state is Open or InPreparation, because
        // this method is called only from that branch.
        inPreparationStateDeltaTime += Time.deltaTime;

        if (inPreparationStateDeltaTime >= InPreparationStateDiplayChangeSpan)
        {
            // Subtracting the span keeps the overshoot. For example, 2.98 plus a 0.05 frame gives
            // 3.03; this flips the mode and carries 0.03 into the next period.
            inPreparationStateDeltaTime -= InPreparationStateDiplayChangeSpan;
            isDisplayedRelativeTime = !isDisplayedRelativeTime;
        }

        // Absolute times come first, because the flag starts false.
        if (isDisplayedRelativeTime)
        {
            // あと2時間30分
            if (0 < (int)timeLeft.TotalHours)
            {
                // Reached when at least one whole hour remains: 2:30:10 gives 2 and 30, while
                // 0:45:59 falls to the minutes-only text and shows 45.
                return string.Format(
                    Sheet.GetString(new MessageDataId(3u, 1u, 9u)),
                        (int)timeLeft.TotalHours,
                        timeLeft.Minutes
                    );
            }
            else
            {
                // あと12分
                return string.Format(
                    Sheet.GetString(new MessageDataId(3u, 1u, 10u)),
                        timeLeft.Minutes
                    );
            }
        }
        else
        {
            // 14:00 - 16:30
            return string.Format(
                Sheet.GetString(new MessageDataId(3u, 1u, 8u)),

                    beginTime.ToString("HH:mm"),
                    endTime.ToString("HH:mm")
                );
        }
    }

    MessageDataSheet Sheet
    {
        get
        {
            return MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.PVP_);
        }
    }
}
