/*
 * Indexes PvP rating records by schedule id. PvPRatingPointTable keeps the rating point for each
 * schedule. PvPRatingReport keeps the full records for contests of one kind, found through the
 * schedule loader, and sets a rank icon from the first of them. In both classes the first record
 * for a schedule wins and later duplicates are skipped.
 */
using System.Linq;
using SolteRex;
using System.Collections.Generic;

class PvPRatingPointTable
{
    readonly Dictionary<PvPScheduleId, PvPRatingPoint> ratingPoints;

    public PvPRatingPointTable(PvPRatingData[] ratings)
    {
        ratingPoints = ConvertToRatingPoints(ratings);
    }

    public PvPRatingPoint GetRatingPoint(PvPScheduleId scheduleId)
    {
        return ratingPoints.GetOr(scheduleId, null);
    }

    Dictionary<PvPScheduleId, PvPRatingPoint> ConvertToRatingPoints(PvPRatingData[] data)
    {
        var points = new Dictionary<PvPScheduleId, PvPRatingPoint>();
        foreach (var d in data)
        {
            if (points.ContainsKey(d.scheduleId))
                continue;

            points.Add(d.scheduleId, d.ratingPoint);
        }
        return points;
    }
}

class PvPRatingReport 
{
    readonly PvPContestKind kind;
    readonly Dictionary<PvPScheduleId, PvPRatingData> points;

    public PvPRatingReport(PvPContestKind kind, PvPRankIcon icon, PvPRatingData[] data)
    {
        this.kind = kind;

        var loader = PvPScheduleLoader.Instance;
        // While the schedule loader is still loading, the constructor leaves points unbuilt and
        // sets no icon.
        if (loader.Loading)
            return;

        points = new Dictionary<PvPScheduleId, PvPRatingData>();
        foreach (var d in data)
        {
            var contest = loader.Find(d.scheduleId);
            // Records whose schedule the loader does not know, or whose contest is of another
            // kind, are dropped.
            if (contest == null || this.kind != contest.Kind)
                continue;

            if (points.ContainsKey(d.scheduleId))
                continue;

            points.Add(d.scheduleId, d);
        }

        if (points.Any() == false)
            return;

        icon.SetRank(GetRank(points.First().Key));
    }

    public PvPRank? GetRank(PvPScheduleId scheduleId)
    {
        var point = points.GetOr(scheduleId, null);
        return point == null ? (PvPRank?)null : point.rank;
    }

    public PvPRatingData GetRatingData()
    {
        return points.Any() ? points.First().Value : null;
    }
}
