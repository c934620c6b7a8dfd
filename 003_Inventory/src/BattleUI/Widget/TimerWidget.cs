/*
 * Shows the server time elapsed since a begin time, as minutes and seconds. Slot 0 takes the begin
 * time as an Int or the visibility as TEXT_ALPHA; slot 1 takes a color index. The label starts
 * hidden, and Update does nothing while it is hidden. The text refreshes at most about once a
 * second.
 */
using SolteRex;
using UnityEngine;

namespace BattleUI.Widget
{
    //経過時間
    public class TimerWidget : TextWidgetBase
    {
        private static readonly float timerUpdateInterval = 1f;
        private static readonly string displayFormat = "{0:00}:{1:00}";

        private System.DateTime m_BeginTime;

        private float lastUpdateTime =0f;

        public override void ChangeValue(int slot, e_BattleUIValueType type, string value)
        {
            if(slot ==0)
            {
                if(type == e_BattleUIValueType.Int)
                {
                    m_BeginTime = MainSystem.Instance.ClockSynchronizer.GetServerTime(new FloorTime(int.Parse(value)));
                }
                else if( type == e_BattleUIValueType.TEXT_ALPHA)
                {
                    // Only the exact string "1" shows the label; anything else hides it.
                    label.enabled= value == "1";
                }
            }
            else if(slot==1)
            {
                if( type == e_BattleUIValueType.Int)
                {
                    label.color = colors[int.Parse(value)].ConvertColor();
                }
            }
        }

        protected override e_BattleUIWidgetType GetWidgetType()
        {
            return e_BattleUIWidgetType.TIMER;
        }

        protected override void InitializeDetail(SolteRex.BattleUIWidget setting)
        {
            base.InitializeDetail(setting);
            label.enabled = false;
        }

        void Update()
        {
            if(!label.enabled)
            {
                return;
            }
            // lastUpdateTime starts at 0, so the first refresh waits until Time.time passes one
            // second.
            var passed = Time.time - lastUpdateTime;
            var serverTime = MainSystem.Instance.ClockSynchronizer.ServerClock;
            if(passed > timerUpdateInterval)
            {
                lastUpdateTime = Time.time;
                var time = serverTime - m_BeginTime;
                // Above 99 total minutes the display holds at "99:59", keeping two minute digits;
                // below that, 65 s elapsed shows "01:05".
                if(time.TotalMinutes > 99)
                {
                   label.Text = string.Format(displayFormat, 99, 59);
                }else
                {
                   label.Text = string.Format(displayFormat, (int)time.TotalMinutes, time.Seconds);
                }
            }
        }
    }
}
