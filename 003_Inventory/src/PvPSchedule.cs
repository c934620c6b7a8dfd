/*
 * Caches the last contest schedule from the server and answers which contests are open at the
 * current server time. Pull sends a request, and the reply arrives in OnRecvGmsvPvPSchedule, which
 * replaces the cache and raises OnRefresh. The queries read the cache, so a reply must arrive
 * before they are used.
 */
using System.Collections.Generic;
using System;
using SolteRex;
using System.Linq;

public static class PvPSchedule
{
	static GmsvPvPSchedule _Cache;
	/// <summary>
	/// Starts with an empty handler so OnRefresh can be raised with no subscribers.
	/// </summary>
	public static event Action OnRefresh = ()=> {};

	public static IEnumerable<GmsvPvPContestData> Cache
	{
		get { return _Cache.contests; }
	}

	static bool OpenNow(GmsvPvPContestData d, ServerTime now)
	{
		// An end value of 0 means the contest has no end; both bounds are inclusive.
		return d.beginDateTime <= now && (d.endDateTime.Value == 0 || now <= d.endDateTime);
	}

	public static bool OpenNow(GmsvPvPContestData d)
	{
		var sync = MainSystem.Instance.ClockSynchronizer;
		var now = sync.GetServerTime(sync.ServerClock);
		return OpenNow(d, now);
	}

	public static IEnumerable<GmsvPvPContestData> OpenNowEnumerable
	{
		get
		{
			if(null == Cache)
			{
				throw new Exception("logic error");
			}
			var sync = MainSystem.Instance.ClockSynchronizer;
			var now = sync.GetServerTime(sync.ServerClock);
			// The time is taken when the property is read, but the filter runs lazily, on each
			// enumeration.
			return Cache.Where(d => OpenNow(d,now));
		}
	}

	public static IEnumerable<GmsvPvPContestData> OpenYetEnumerable
	{
		get
		{
			if(null == Cache)
			{
				throw new Exception("logic error");
			}
			var sync = MainSystem.Instance.ClockSynchronizer;
			var now = sync.GetServerTime(sync.ServerClock);
			return Cache.Where(d => !OpenNow(d,now));
		}
	}

	/// <summary>
	/// Returns open contests, followed by those not yet open whose begin time minus now lies in
	/// 0..86400 inclusive. A difference of 3600 is included and 90000 is not, while contests that
	/// have already ended give a negative difference and drop out.
	/// </summary>
	public static IEnumerable<GmsvPvPContestData> GetOpenedAndInPreparationContests()
	{
		var sync = MainSystem.Instance.ClockSynchronizer;
		var now = sync.GetServerTime(sync.ServerClock);

		var openedSchedule = OpenNowEnumerable;
		var OpeningYetScheduleInPreparation = OpenYetEnumerable
			.Where(s => false == openedSchedule.Any(o=>o.scheduleID == s.scheduleID))
				.Where(s => 0 <= (s.beginDateTime - now).Value && 86400 >= (s.beginDateTime - now).Value);

		return openedSchedule.Concat(OpeningYetScheduleInPreparation);
	}

	public static void Pull()
	{
		CGmClCli.Instance.sendGmsvPvPScheduleRequest(new GmsvPvPScheduleRequest());
	}

	public static void OnRecvGmsvPvPSchedule(GmsvPvPSchedule param)
	{
		_Cache = param;
		OnRefresh();
	}
}
