/*
 * Wraps one dungeon schedule row and decides from the server clock whether it is open now,
 * checking weekday, daily time window and date range in turn. As side effects, the checks record a
 * ribbon color and the time remaining, which RibbonColor and TimeLimitDisplay expose. Those two
 * values only mean something after IsSittingDungeon has run.
 */
using System;
using SolteRex;

public sealed class DungeonScheduleInfoSrcData
{
    public enum e_RibbonColor
    {
        green = 0,
        blue = 1,
        red = 2,
        /// <summary>
        /// none marks that no check has set a color yet.
        /// </summary>
        none = 999,
    }

    /// <summary>
    /// A zero span means no check recorded a limit, and TimeLimitDisplay then returns an empty
    /// string.
    /// </summary>
    private TimeSpan timeLimit = default(TimeSpan);

    public DungeonScheduleInfoSrcData(t_DungeonSchedule s)
    {
        Data = s;
        RibbonColor = e_RibbonColor.none;
    }

    public t_DungeonSchedule Data { get; private set; }

    public e_RibbonColor RibbonColor { get; private set; }

    public e_DayOfWeek DayOfWeek
    {
        get { return this.Data.dayOfWeek; }
    }

    public string TimeLimitDisplay
    {
        get
        {
            var label = string.Empty;
            if (timeLimit == default(TimeSpan))
                return label;

            // Adding one minute rounds the remaining time up and lets TimeSpan carry the overflow:
            // 4 min 30 s shows as 5 minutes, and 23 h 59 min becomes 1 day. Only the largest
            // nonzero unit gets a label.
            var shown = new TimeSpan(timeLimit.Days, timeLimit.Hours, timeLimit.Minutes + 1, timeLimit.Seconds);
            if (shown.Days > 0)
                label = string.Format(DungeonMessageId.GetMessage(DungeonMessageId.MessageID.TimeLimitLabel_Day), shown.Days);
            else if (shown.Hours > 0)
                label = string.Format(DungeonMessageId.GetMessage(DungeonMessageId.MessageID.TimeLimitLabel_Hour), shown.Hours);
            else if (shown.Minutes > 0)
                label = string.Format(DungeonMessageId.GetMessage(DungeonMessageId.MessageID.TimeLimitLabel_Minute), shown.Minutes);

            return label;
        }
    }

    public bool IsSittingDungeon()
    {
        // The order sets the ribbon priority. The weekday check sets blue, the time window then
        // overwrites it with red, and the date range sets green only when no color is set yet.
        if (!IsSittingDayOfWeek())
            return false;

        if (!IsSittingTime())
            return false;

        if (!IsSittingDate())
            return false;

        return true;
    }

    private bool IsSittingDayOfWeek()
    {
        // Allday passes without setting a color or a limit.
        if (this.Data.dayOfWeek == e_DayOfWeek.Allday)
            return true;

        var now = MainSystem.Instance.ClockSynchronizer.ServerClock;
        // Compares the numeric values of e_DayOfWeek and System.DayOfWeek. The limit is the time
        // left until midnight at minute precision: at 18:45 it is 5 h 15 min.
        if ((int)this.Data.dayOfWeek == (int)now.DayOfWeek)
        {
            RibbonColor = e_RibbonColor.blue;
            timeLimit = new TimeSpan(24, 0, 0) - new TimeSpan(now.Hour, now.Minute, 0);
            return true;
        }

        return false;
    }

    private bool IsSittingTime()
    {
        // If either the start or the end time is missing, there is no daily window restriction.
        if (!this.Data.startTime.initialized || !this.Data.endTime.initialized)
            return true;

        var now = MainSystem.Instance.ClockSynchronizer.ServerClock;
        var current = new TimeSpan(now.Hour, MainSystem.Instance.ClockSynchronizer.ServerClock.Minute, MainSystem.Instance.ClockSynchronizer.ServerClock.Second);
        var start = ConvertTodayOfTimeByTime(this.Data.startTime.time);
        var end = ConvertTodayOfTimeByTime(this.Data.endTime.time);

        // Both bounds are strict, so the entry is closed at exactly the start or end time. For a
        // 10:00–12:00 window at 11:30, the result is red with 30 minutes left.
        if (start < current && current < end)
        {
            RibbonColor = e_RibbonColor.red;
            timeLimit = end - current;
            return true;
        }

        return false;
    }

    private bool IsSittingDate()
    {
        if (!this.Data.startDay.initialized || !this.Data.endDay.initialized)
            return true;

        var now = MainSystem.Instance.ClockSynchronizer.ServerClock;
        var start = MainSystem.Instance.ClockSynchronizer.GetServerTime(this.Data.startDay.time);
        var end = MainSystem.Instance.ClockSynchronizer.GetServerTime(this.Data.endDay.time);

        // Also strict at both ends; the green limit is the time left until the end day.
        if (start < now && now < end)
        {
            if (RibbonColor == e_RibbonColor.none)
            {
                RibbonColor = e_RibbonColor.green;
                timeLimit = end - now;
            }
            return true;
        }

        return false;
    }

    private static TimeSpan ConvertTodayOfTimeByTime(ServerTime time)
    {
        // Treats the value as seconds from 1970-01-01 and keeps only the day offset and clock
        // time: 90000 seconds is Jan 2 01:00, which gives 1 day 1 hour.
        var date = new DateTime(1970, 1, 1).AddSeconds((double)time.Value);
        return new TimeSpan(date.Day - 1, date.Hour, date.Minute, date.Second);
    }
}
