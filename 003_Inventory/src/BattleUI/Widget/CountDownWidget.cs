/*
 * Shows the time left until an end time, as minutes and seconds, but only while the server clock
 * lies between a begin time and that end time. Slots 0 and 1 set those two times from integers
 * through FloorTime and the clock synchronizer. Slot 2 picks a color from the setting's color
 * list. Update checks the window every frame.
 */
using System;
using SolteRex;
using UnityEngine;

namespace BattleUI.Widget
{
    //カウントダウン表示
    public class CountDownWidget : TextWidgetBase
    {
        private static readonly string countDounFormat = "{0:00}:{1:00}";

        private DateTime m_BeginTime;
        private DateTime m_EndTime;

        public override void ChangeValue(int slot, e_BattleUIValueType type, string value)
        {
            if(slot ==0)
            {
                m_BeginTime = MainSystem.Instance.ClockSynchronizer.GetServerTime(new FloorTime(int.Parse(value)));
            }
            else if(slot==1)
            {
                m_EndTime = MainSystem.Instance.ClockSynchronizer.GetServerTime(new FloorTime(int.Parse(value)));
            }
            else if(slot ==2)
            {
                // The value must be a valid index into colors, which is filled only when the
                // setting has colors.
                label.color = colors[int.Parse(value)].ConvertColor();
            }
        }

        protected override e_BattleUIWidgetType GetWidgetType()
        {
            return e_BattleUIWidgetType.COUNT_DOWN;
        }

        protected override void InitializeDetail(SolteRex.BattleUIWidget setting)
        {
            base.InitializeDetail(setting);
            label.enabled = false;
        }

        void Update()
        {
            DateTime now = MainSystem.Instance.ClockSynchronizer.ServerClock;
            // The end is exclusive: at exactly the end time the label is already hidden.
            if(m_BeginTime<= now && now < m_EndTime)
            {
                var time = m_EndTime - now;
                label.enabled = true;
                // For example, 90.5 s left gives "01:30". Minutes are not capped, so 125 minutes
                // left shows "125:00".
                label.Text = string.Format(countDounFormat, (int)time.TotalMinutes, time.Seconds);
                OutLineUpdate(label.Text);
            }
            else if(label.enabled)
            {
                label.enabled = false;
                outlines.ForEach(x => x.enabled = false);
            }
        }
    }
}
