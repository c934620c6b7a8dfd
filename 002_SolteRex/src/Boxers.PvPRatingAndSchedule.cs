/*
 * Converts PvP rating, rank and schedule records to and from a positional encoding. Box methods
 * turn a record into an object array that holds its fields' boxed values in a fixed order. Unbox
 * methods read an IDecoded node with UnboxArray and fill the record's fields from the same
 * indices. Nested records recurse through the matching Box_X and Unbox_X helpers, so a schedule
 * unpacks as data, then contests, then maps, then time windows. For each record the order in Box
 * must match the indices read in the paired Unbox, or values land in the wrong fields.
 */
using System.Linq;
using System;

namespace SolteRex
{
	public static partial class Boxers
	{
		/// <summary>
		/// Boxes each element with the single-record Box_ChangeRankNotification overload and
		/// collects the results in an object array of the same length and order. An empty input
		/// gives an empty array, and a null input makes Select throw ArgumentNullException.
		/// </summary>
		public static object Box_ChangeRankNotification(ChangeRankNotification[] x)
		{
			return x.Select(y => Box_ChangeRankNotification(y)).ToArray();
		}

		/// <summary>
		/// Assigns fields by position: index 0 is the schedule id, 1 the rating point, 2 the rank
		/// and 3 the point-rank data. A node with fewer than four elements throws
		/// IndexOutOfRangeException at the first missing index, and extra elements are never read.
		/// </summary>
		public static void Unbox(out PvPRatingData x, IDecoded o)
		{
			// The record is created before the field reads so that the per-field out calls below
			// have an instance to write into.
			x = new PvPRatingData();
			IDecoded[] t = o.UnboxArray();
			// Each helper writes straight into its field through out, so the index is the only
			// link to the encoded layout. It has to stay equal to the position that Box uses for
			// the same field.
			Unbox_PvPScheduleId (out x.scheduleId, t [0]);
			Unbox_PvPRatingPoint (out x.ratingPoint, t [1]);
			Unbox_PvPRank (out x.rank, t [2]);
			Unbox_PvPContestPointRankData (out x.pointRankData, t [3]);
		}

		/// <summary>
		/// The node is read as an array of element nodes and a result of the same length is
		/// allocated. Each element is then unpacked in order by Unbox_PvPRatingData, so an empty
		/// node yields a zero-length array, not null.
		/// </summary>
		public static void Unbox(out PvPRatingData[] x, IDecoded o)
		{
			IDecoded[] array = o.UnboxArray();
			x = new PvPRatingData[array.Length];
			for (int i = 0; i < array.Length; ++i)
				Unbox_PvPRatingData (out x [i], array [i]);
		}

		/// <summary>
		/// Has the same body as Unbox(out PvPRatingData, ...). The array overloads call this named
		/// form, so a layout change has to be made in both methods.
		/// </summary>
		public static void Unbox_PvPRatingData(out PvPRatingData x, IDecoded o)
		{
			x = new PvPRatingData();
			IDecoded[] t = o.UnboxArray();
			Unbox_PvPScheduleId (out x.scheduleId, t [0]);
			Unbox_PvPRatingPoint (out x.ratingPoint, t [1]);
			Unbox_PvPRank (out x.rank, t [2]);
			Unbox_PvPContestPointRankData (out x.pointRankData, t [3]);
		}

		/// <summary>
		/// Same loop as the plain array overload: one output slot per element node, filled in index
		/// order.
		/// </summary>
		public static void Unbox_PvPRatingData(out PvPRatingData[] x, IDecoded o)
		{
			IDecoded[] array = o.UnboxArray();
			x = new PvPRatingData[array.Length];
			for (int i = 0; i < array.Length; ++i)
				Unbox_PvPRatingData (out x [i], array [i]);
		}


		/// <summary>
		/// Produces the four-element array that the Unbox overloads above read back: schedule id,
		/// rating point, rank, then point-rank data.
		/// </summary>
		public static object Box(PvPRatingData x)
		{
			return new object[] {
				Box_PvPScheduleId (x.scheduleId),
				Box_PvPRatingPoint (x.ratingPoint),
				Box_PvPRank (x.rank),
				Box_PvPContestPointRankData (x.pointRankData),
			};
		}

		/// <summary>
		/// Maps each element through Box_PvPRatingData, so an n-element array becomes an n-element
		/// object array of four-element arrays. Select throws on a null array.
		/// </summary>
		public static object Box(PvPRatingData[] x)
		{
			return x.Select(y => Box_PvPRatingData(y)).ToArray();
		}

		/// <summary>
		/// Identical to Box(PvPRatingData). Box_PvPRatingData is the name that the ratings field of
		/// GmsvPvPRatingPoints is boxed through, and that field's declared type picks the single or
		/// array overload.
		/// </summary>
		public static object Box_PvPRatingData(PvPRatingData x)
		{
			return new object[] {
				Box_PvPScheduleId (x.scheduleId),
				Box_PvPRatingPoint (x.ratingPoint),
				Box_PvPRank (x.rank),
				Box_PvPContestPointRankData (x.pointRankData),
			};
		}

		public static object Box_PvPRatingData(PvPRatingData[] x)
		{
			return x.Select(y => Box_PvPRatingData(y)).ToArray();
		}

		/// <summary>
		/// The record has one field, and the character UID sits at index 0 of the node's array.
		/// </summary>
		public static void Unbox(out GmsvRequestPvPRatingPoints x, IDecoded o)
		{
			x = new GmsvRequestPvPRatingPoints();
			IDecoded[] t = o.UnboxArray();
			Unbox_CharacterUID (out x.cuid, t [0]);
		}

		public static void Unbox(out GmsvRequestPvPRatingPoints[] x, IDecoded o)
		{
			IDecoded[] array = o.UnboxArray();
			x = new GmsvRequestPvPRatingPoints[array.Length];
			for (int i = 0; i < array.Length; ++i)
				Unbox_GmsvRequestPvPRatingPoints (out x [i], array [i]);
		}

		/// <summary>
		/// Same body as the plain Unbox overload above; the array overloads call this one for each
		/// element.
		/// </summary>
		public static void Unbox_GmsvRequestPvPRatingPoints(out GmsvRequestPvPRatingPoints x, IDecoded o)
		{
			x = new GmsvRequestPvPRatingPoints();
			IDecoded[] t = o.UnboxArray();
			Unbox_CharacterUID (out x.cuid, t [0]);
		}

		/// <summary>
		/// Allocates one slot per element node and fills the slots in order, so the output length
		/// always equals the node's array length.
		/// </summary>
		public static void Unbox_GmsvRequestPvPRatingPoints(out GmsvRequestPvPRatingPoints[] x, IDecoded o)
		{
			IDecoded[] array = o.UnboxArray();
			x = new GmsvRequestPvPRatingPoints[array.Length];
			for (int i = 0; i < array.Length; ++i)
				Unbox_GmsvRequestPvPRatingPoints (out x [i], array [i]);
		}


		/// <summary>
		/// Boxes to a one-element array rather than the bare UID. This keeps the encoded shape an
		/// array, like every other record here, so the Unbox side can index it.
		/// </summary>
		public static object Box(GmsvRequestPvPRatingPoints x)
		{
			return new object[] {
				Box_CharacterUID (x.cuid),
			};
		}

		public static object Box(GmsvRequestPvPRatingPoints[] x)
		{
			return x.Select(y => Box_GmsvRequestPvPRatingPoints(y)).ToArray();
		}

		public static object Box_GmsvRequestPvPRatingPoints(GmsvRequestPvPRatingPoints x)
		{
			return new object[] {
				Box_CharacterUID (x.cuid),
			};
		}

		public static object Box_GmsvRequestPvPRatingPoints(GmsvRequestPvPRatingPoints[] x)
		{
			return x.Select(y => Box_GmsvRequestPvPRatingPoints(y)).ToArray();
		}

		/// <summary>
		/// Two positions: index 0 is the character UID and index 1 the ratings. Unbox_PvPRatingData
		/// unpacks the ratings with the overload that their declared type picks, so the nested node
		/// needs the shape that overload expects.
		/// </summary>
		public static void Unbox(out GmsvPvPRatingPoints x, IDecoded o)
		{
			x = new GmsvPvPRatingPoints();
			IDecoded[] t = o.UnboxArray();
			Unbox_CharacterUID (out x.cuid, t [0]);
			Unbox_PvPRatingData (out x.ratings, t [1]);
		}

		/// <summary>
		/// Each element node is unpacked by Unbox_GmsvPvPRatingPoints, which in turn recurses into
		/// the rating data at its index 1.
		/// </summary>
		public static void Unbox(out GmsvPvPRatingPoints[] x, IDecoded o)
		{
			IDecoded[] array = o.UnboxArray();
			x = new GmsvPvPRatingPoints[array.Length];
			for (int i = 0; i < array.Length; ++i)
				Unbox_GmsvPvPRatingPoints (out x [i], array [i]);
		}

		public static void Unbox_GmsvPvPRatingPoints(out GmsvPvPRatingPoints x, IDecoded o)
		{
			x = new GmsvPvPRatingPoints();
			IDecoded[] t = o.UnboxArray();
			Unbox_CharacterUID (out x.cuid, t [0]);
			Unbox_PvPRatingData (out x.ratings, t [1]);
		}

		public static void Unbox_GmsvPvPRatingPoints(out GmsvPvPRatingPoints[] x, IDecoded o)
		{
			IDecoded[] array = o.UnboxArray();
			x = new GmsvPvPRatingPoints[array.Length];
			for (int i = 0; i < array.Length; ++i)
				Unbox_GmsvPvPRatingPoints (out x [i], array [i]);
		}


		/// <summary>
		/// Writes the UID first and the boxed ratings second, matching indices 0 and 1 in the Unbox
		/// overloads.
		/// </summary>
		public static object Box(GmsvPvPRatingPoints x)
		{
			return new object[] {
				Box_CharacterUID (x.cuid),
				Box_PvPRatingData (x.ratings),
			};
		}

		public static object Box(GmsvPvPRatingPoints[] x)
		{
			return x.Select(y => Box_GmsvPvPRatingPoints(y)).ToArray();
		}

		public static object Box_GmsvPvPRatingPoints(GmsvPvPRatingPoints x)
		{
			return new object[] {
				Box_CharacterUID (x.cuid),
				Box_PvPRatingData (x.ratings),
			};
		}

		public static object Box_GmsvPvPRatingPoints(GmsvPvPRatingPoints[] x)
		{
			return x.Select(y => Box_GmsvPvPRatingPoints(y)).ToArray();
		}

		/// <summary>
		/// Reads the schedule id at index 0 and the rank at index 1. The rank goes through the same
		/// Unbox_PvPRank used for PvPRatingData, so both records share one rank encoding.
		/// </summary>
		public static void Unbox(out GmsvAverageRankOfParty x, IDecoded o)
		{
			x = new GmsvAverageRankOfParty();
			IDecoded[] t = o.UnboxArray();
			Unbox_PvPScheduleId (out x.scheduleId, t [0]);
			Unbox_PvPRank (out x.rank, t [1]);
		}

		public static void Unbox(out GmsvAverageRankOfParty[] x, IDecoded o)
		{
			IDecoded[] array = o.UnboxArray();
			x = new GmsvAverageRankOfParty[array.Length];
			for (int i = 0; i < array.Length; ++i)
				Unbox_GmsvAverageRankOfParty (out x [i], array [i]);
		}

		public static void Unbox_GmsvAverageRankOfParty(out GmsvAverageRankOfParty x, IDecoded o)
		{
			x = new GmsvAverageRankOfParty();
			IDecoded[] t = o.UnboxArray();
			Unbox_PvPScheduleId (out x.scheduleId, t [0]);
			Unbox_PvPRank (out x.rank, t [1]);
		}

		public static void Unbox_GmsvAverageRankOfParty(out GmsvAverageRankOfParty[] x, IDecoded o)
		{
			IDecoded[] array = o.UnboxArray();
			x = new GmsvAverageRankOfParty[array.Length];
			for (int i = 0; i < array.Length; ++i)
				Unbox_GmsvAverageRankOfParty (out x [i], array [i]);
		}


		/// <summary>
		/// Two-element output whose order has to match the reads at indices 0 and 1 above.
		/// </summary>
		public static object Box(GmsvAverageRankOfParty x)
		{
			return new object[] {
				Box_PvPScheduleId (x.scheduleId),
				Box_PvPRank (x.rank),
			};
		}

		public static object Box(GmsvAverageRankOfParty[] x)
		{
			return x.Select(y => Box_GmsvAverageRankOfParty(y)).ToArray();
		}

		public static object Box_GmsvAverageRankOfParty(GmsvAverageRankOfParty x)
		{
			return new object[] {
				Box_PvPScheduleId (x.scheduleId),
				Box_PvPRank (x.rank),
			};
		}

		public static object Box_GmsvAverageRankOfParty(GmsvAverageRankOfParty[] x)
		{
			return x.Select(y => Box_GmsvAverageRankOfParty(y)).ToArray();
		}

		/// <summary>
		/// The record has no fields. The node is still read with UnboxArray, as for every record
		/// here, but no element is read, so its length does not matter.
		/// </summary>
		public static void Unbox(out GmsvHideRankIcon x, IDecoded o)
		{
			x = new GmsvHideRankIcon();
			IDecoded[] t = o.UnboxArray();
		}

		public static void Unbox(out GmsvHideRankIcon[] x, IDecoded o)
		{
			IDecoded[] array = o.UnboxArray();
			x = new GmsvHideRankIcon[array.Length];
			for (int i = 0; i < array.Length; ++i)
				Unbox_GmsvHideRankIcon (out x [i], array [i]);
		}

		public static void Unbox_GmsvHideRankIcon(out GmsvHideRankIcon x, IDecoded o)
		{
			x = new GmsvHideRankIcon();
			IDecoded[] t = o.UnboxArray();
		}

		public static void Unbox_GmsvHideRankIcon(out GmsvHideRankIcon[] x, IDecoded o)
		{
			IDecoded[] array = o.UnboxArray();
			x = new GmsvHideRankIcon[array.Length];
			for (int i = 0; i < array.Length; ++i)
				Unbox_GmsvHideRankIcon (out x [i], array [i]);
		}


		/// <summary>
		/// Boxes to an empty object array, which the Unbox side accepts because it reads no index.
		/// </summary>
		public static object Box(GmsvHideRankIcon x)
		{
			return new object[] {
			};
		}

		public static object Box(GmsvHideRankIcon[] x)
		{
			return x.Select(y => Box_GmsvHideRankIcon(y)).ToArray();
		}

		public static object Box_GmsvHideRankIcon(GmsvHideRankIcon x)
		{
			return new object[] {
			};
		}

		public static object Box_GmsvHideRankIcon(GmsvHideRankIcon[] x)
		{
			return x.Select(y => Box_GmsvHideRankIcon(y)).ToArray();
		}

		/// <summary>
		/// Time window layout: index 0 is the time id, 1 the begin time and 2 the end time. Both
		/// times go through Unbox_ServerTime, so their indices are the only thing that keeps begin
		/// and end apart.
		/// </summary>
		public static void Unbox(out PvPScheduleTime x, IDecoded o)
		{
			x = new PvPScheduleTime();
			IDecoded[] t = o.UnboxArray();
			Unbox_PvPTimeId (out x.TimeID, t [0]);
			Unbox_ServerTime (out x.BeginTime, t [1]);
			Unbox_ServerTime (out x.EndTime, t [2]);
		}

		public static void Unbox(out PvPScheduleTime[] x, IDecoded o)
		{
			IDecoded[] array = o.UnboxArray();
			x = new PvPScheduleTime[array.Length];
			for (int i = 0; i < array.Length; ++i)
				Unbox_PvPScheduleTime (out x [i], array [i]);
		}

		public static void Unbox_PvPScheduleTime(out PvPScheduleTime x, IDecoded o)
		{
			x = new PvPScheduleTime();
			IDecoded[] t = o.UnboxArray();
			Unbox_PvPTimeId (out x.TimeID, t [0]);
			Unbox_ServerTime (out x.BeginTime, t [1]);
			Unbox_ServerTime (out x.EndTime, t [2]);
		}

		public static void Unbox_PvPScheduleTime(out PvPScheduleTime[] x, IDecoded o)
		{
			IDecoded[] array = o.UnboxArray();
			x = new PvPScheduleTime[array.Length];
			for (int i = 0; i < array.Length; ++i)
				Unbox_PvPScheduleTime (out x [i], array [i]);
		}


		/// <summary>
		/// Emits time id, begin time and end time in that order, always as a three-element array.
		/// </summary>
		public static object Box(PvPScheduleTime x)
		{
			return new object[] {
				Box_PvPTimeId (x.TimeID),
				Box_ServerTime (x.BeginTime),
				Box_ServerTime (x.EndTime),
			};
		}

		public static object Box(PvPScheduleTime[] x)
		{
			return x.Select(y => Box_PvPScheduleTime(y)).ToArray();
		}

		public static object Box_PvPScheduleTime(PvPScheduleTime x)
		{
			return new object[] {
				Box_PvPTimeId (x.TimeID),
				Box_ServerTime (x.BeginTime),
				Box_ServerTime (x.EndTime),
			};
		}

		public static object Box_PvPScheduleTime(PvPScheduleTime[] x)
		{
			return x.Select(y => Box_PvPScheduleTime(y)).ToArray();
		}

		/// <summary>
		/// Eleven positions, 0 through 10: map set id, map id, stamina, day-of-week flag, the
		/// winners', losers' and draw reward ids, time id, the nested time windows, then the
		/// minimum and maximum required rank. For example, a node with only ten elements fills the
		/// first ten fields and then throws at t[10] while reading RequiredRankMax.
		/// </summary>
		public static void Unbox(out PvPScheduleMap x, IDecoded o)
		{
			x = new PvPScheduleMap();
			IDecoded[] t = o.UnboxArray();
			Unbox_PvPMapSetId (out x.MapSetID, t [0]);
			Unbox_MapId (out x.MapID, t [1]);
			Unbox_uint (out x.Stamina, t [2]);
			Unbox_DayOfWeekFlag (out x.DayOfWeek, t [3]);
			// The three reward ids share one decoder, so only indices 4, 5 and 6 keep winners,
			// losers and draw apart. Swapping two of these lines still compiles but swaps the
			// rewards.
			Unbox_RewardId (out x.WinnersRewardID, t [4]);
			Unbox_RewardId (out x.LosersRewardID, t [5]);
			Unbox_RewardId (out x.DrawRewardID, t [6]);
			Unbox_PvPTimeId (out x.TimeID, t [7]);
			// Times is a nested node unpacked by Unbox_PvPScheduleTime, with the overload picked
			// by the declared type of Times. Each time node inside it must have at least three
			// elements.
			Unbox_PvPScheduleTime (out x.Times, t [8]);
			// The minimum is read from 9 and the maximum from 10 with the same rank decoder, so
			// their order alone tells them apart.
			Unbox_PvPRank (out x.RequiredRankMin, t [9]);
			Unbox_PvPRank (out x.RequiredRankMax, t [10]);
		}

		public static void Unbox(out PvPScheduleMap[] x, IDecoded o)
		{
			IDecoded[] array = o.UnboxArray();
			x = new PvPScheduleMap[array.Length];
			for (int i = 0; i < array.Length; ++i)
				Unbox_PvPScheduleMap (out x [i], array [i]);
		}

		/// <summary>
		/// Same eleven-index layout as Unbox(out PvPScheduleMap, ...). This is the form that
		/// contests call for their maps at index 6, so both copies have to change together.
		/// </summary>
		public static void Unbox_PvPScheduleMap(out PvPScheduleMap x, IDecoded o)
		{
			x = new PvPScheduleMap();
			IDecoded[] t = o.UnboxArray();
			Unbox_PvPMapSetId (out x.MapSetID, t [0]);
			Unbox_MapId (out x.MapID, t [1]);
			Unbox_uint (out x.Stamina, t [2]);
			Unbox_DayOfWeekFlag (out x.DayOfWeek, t [3]);
			Unbox_RewardId (out x.WinnersRewardID, t [4]);
			Unbox_RewardId (out x.LosersRewardID, t [5]);
			Unbox_RewardId (out x.DrawRewardID, t [6]);
			Unbox_PvPTimeId (out x.TimeID, t [7]);
			Unbox_PvPScheduleTime (out x.Times, t [8]);
			Unbox_PvPRank (out x.RequiredRankMin, t [9]);
			Unbox_PvPRank (out x.RequiredRankMax, t [10]);
		}

		public static void Unbox_PvPScheduleMap(out PvPScheduleMap[] x, IDecoded o)
		{
			IDecoded[] array = o.UnboxArray();
			x = new PvPScheduleMap[array.Length];
			for (int i = 0; i < array.Length; ++i)
				Unbox_PvPScheduleMap (out x [i], array [i]);
		}


		/// <summary>
		/// Writes the eleven fields in the same order the Unbox overloads read them. The output
		/// always has length 11, and element 8 holds the boxed time windows.
		/// </summary>
		public static object Box(PvPScheduleMap x)
		{
			return new object[] {
				Box_PvPMapSetId (x.MapSetID),
				Box_MapId (x.MapID),
				Box_uint (x.Stamina),
				Box_DayOfWeekFlag (x.DayOfWeek),
				Box_RewardId (x.WinnersRewardID),
				Box_RewardId (x.LosersRewardID),
				Box_RewardId (x.DrawRewardID),
				Box_PvPTimeId (x.TimeID),
				Box_PvPScheduleTime (x.Times),
				Box_PvPRank (x.RequiredRankMin),
				Box_PvPRank (x.RequiredRankMax),
			};
		}

		/// <summary>
		/// Turns each map into its own eleven-element array via Box_PvPScheduleMap, keeping element
		/// order.
		/// </summary>
		public static object Box(PvPScheduleMap[] x)
		{
			return x.Select(y => Box_PvPScheduleMap(y)).ToArray();
		}

		public static object Box_PvPScheduleMap(PvPScheduleMap x)
		{
			return new object[] {
				Box_PvPMapSetId (x.MapSetID),
				Box_MapId (x.MapID),
				Box_uint (x.Stamina),
				Box_DayOfWeekFlag (x.DayOfWeek),
				Box_RewardId (x.WinnersRewardID),
				Box_RewardId (x.LosersRewardID),
				Box_RewardId (x.DrawRewardID),
				Box_PvPTimeId (x.TimeID),
				Box_PvPScheduleTime (x.Times),
				Box_PvPRank (x.RequiredRankMin),
				Box_PvPRank (x.RequiredRankMax),
			};
		}

		public static object Box_PvPScheduleMap(PvPScheduleMap[] x)
		{
			return x.Select(y => Box_PvPScheduleMap(y)).ToArray();
		}

		/// <summary>
		/// Contest layout, seven positions: id, contest kind, map set id, begin date, end date,
		/// matching kind, then the nested maps at index 6 unpacked by Unbox_PvPScheduleMap. The
		/// begin and end dates at 3 and 4 share Unbox_ServerTime, so their order is what
		/// distinguishes them.
		/// </summary>
		public static void Unbox(out PvPScheduleContest x, IDecoded o)
		{
			x = new PvPScheduleContest();
			IDecoded[] t = o.UnboxArray();
			Unbox_PvPScheduleId (out x.ID, t [0]);
			Unbox_PvPContestKind (out x.Kind, t [1]);
			Unbox_PvPMapSetId (out x.MapSetID, t [2]);
			Unbox_ServerTime (out x.BeginDate, t [3]);
			Unbox_ServerTime (out x.EndDate, t [4]);
			Unbox_PvPMatchingKind (out x.Matching, t [5]);
			Unbox_PvPScheduleMap (out x.Maps, t [6]);
		}

		public static void Unbox(out PvPScheduleContest[] x, IDecoded o)
		{
			IDecoded[] array = o.UnboxArray();
			x = new PvPScheduleContest[array.Length];
			for (int i = 0; i < array.Length; ++i)
				Unbox_PvPScheduleContest (out x [i], array [i]);
		}

		/// <summary>
		/// Mirror of the plain overload. The schedule data record calls this name for its contests,
		/// so a change to the seven-index layout belongs in both.
		/// </summary>
		public static void Unbox_PvPScheduleContest(out PvPScheduleContest x, IDecoded o)
		{
			x = new PvPScheduleContest();
			IDecoded[] t = o.UnboxArray();
			Unbox_PvPScheduleId (out x.ID, t [0]);
			Unbox_PvPContestKind (out x.Kind, t [1]);
			Unbox_PvPMapSetId (out x.MapSetID, t [2]);
			Unbox_ServerTime (out x.BeginDate, t [3]);
			Unbox_ServerTime (out x.EndDate, t [4]);
			Unbox_PvPMatchingKind (out x.Matching, t [5]);
			Unbox_PvPScheduleMap (out x.Maps, t [6]);
		}

		public static void Unbox_PvPScheduleContest(out PvPScheduleContest[] x, IDecoded o)
		{
			IDecoded[] array = o.UnboxArray();
			x = new PvPScheduleContest[array.Length];
			for (int i = 0; i < array.Length; ++i)
				Unbox_PvPScheduleContest (out x [i], array [i]);
		}


		/// <summary>
		/// Emits the seven contest fields in index order. The maps go last through
		/// Box_PvPScheduleMap, so the nested eleven-field arrays end up at element 6.
		/// </summary>
		public static object Box(PvPScheduleContest x)
		{
			return new object[] {
				Box_PvPScheduleId (x.ID),
				Box_PvPContestKind (x.Kind),
				Box_PvPMapSetId (x.MapSetID),
				Box_ServerTime (x.BeginDate),
				Box_ServerTime (x.EndDate),
				Box_PvPMatchingKind (x.Matching),
				Box_PvPScheduleMap (x.Maps),
			};
		}

		/// <summary>
		/// Each contest becomes its own seven-element array, in the input's order.
		/// </summary>
		public static object Box(PvPScheduleContest[] x)
		{
			return x.Select(y => Box_PvPScheduleContest(y)).ToArray();
		}

		public static object Box_PvPScheduleContest(PvPScheduleContest x)
		{
			return new object[] {
				Box_PvPScheduleId (x.ID),
				Box_PvPContestKind (x.Kind),
				Box_PvPMapSetId (x.MapSetID),
				Box_ServerTime (x.BeginDate),
				Box_ServerTime (x.EndDate),
				Box_PvPMatchingKind (x.Matching),
				Box_PvPScheduleMap (x.Maps),
			};
		}

		public static object Box_PvPScheduleContest(PvPScheduleContest[] x)
		{
			return x.Select(y => Box_PvPScheduleContest(y)).ToArray();
		}

		/// <summary>
		/// Top of the schedule tree: a one-element node whose index 0 holds the contests. A full
		/// unpack therefore runs from data to contests, from there to the maps at contest index 6,
		/// and on to the time windows at map index 8.
		/// </summary>
		public static void Unbox(out PvPScheduleData x, IDecoded o)
		{
			x = new PvPScheduleData();
			IDecoded[] t = o.UnboxArray();
			Unbox_PvPScheduleContest (out x.Contests, t [0]);
		}

		public static void Unbox(out PvPScheduleData[] x, IDecoded o)
		{
			IDecoded[] array = o.UnboxArray();
			x = new PvPScheduleData[array.Length];
			for (int i = 0; i < array.Length; ++i)
				Unbox_PvPScheduleData (out x [i], array [i]);
		}

		/// <summary>
		/// Same single read of index 0 as the plain overload; the array overloads below call this
		/// one.
		/// </summary>
		public static void Unbox_PvPScheduleData(out PvPScheduleData x, IDecoded o)
		{
			x = new PvPScheduleData();
			IDecoded[] t = o.UnboxArray();
			Unbox_PvPScheduleContest (out x.Contests, t [0]);
		}

		public static void Unbox_PvPScheduleData(out PvPScheduleData[] x, IDecoded o)
		{
			IDecoded[] array = o.UnboxArray();
			x = new PvPScheduleData[array.Length];
			for (int i = 0; i < array.Length; ++i)
				Unbox_PvPScheduleData (out x [i], array [i]);
		}


		/// <summary>
		/// Wraps the contests in a one-element array so the layout matches the index-0 read in
		/// Unbox above.
		/// </summary>
		public static object Box(PvPScheduleData x)
		{
			return new object[] {
				Box_PvPScheduleContest (x.Contests),
			};
		}

		public static object Box(PvPScheduleData[] x)
		{
			return x.Select(y => Box_PvPScheduleData(y)).ToArray();
		}

		public static object Box_PvPScheduleData(PvPScheduleData x)
		{
			return new object[] {
				Box_PvPScheduleContest (x.Contests),
			};
		}

		public static object Box_PvPScheduleData(PvPScheduleData[] x)
		{
			return x.Select(y => Box_PvPScheduleData(y)).ToArray();
		}

		/// <summary>
		/// PvPScheduleMapSetCli layout, five positions: map id, explanation message id, stamina,
		/// then the minimum and maximum required rank at 3 and 4. Its fields and indices differ
		/// from PvPScheduleMap, where ranks sit at 9 and 10, so the two node shapes are not
		/// interchangeable.
		/// </summary>
		public static void Unbox(out PvPScheduleMapSetCli x, IDecoded o)
		{
			x = new PvPScheduleMapSetCli();
			IDecoded[] t = o.UnboxArray();
			Unbox_MapId (out x.MapID, t [0]);
			Unbox_MessageDataId (out x.ExplanationID, t [1]);
			Unbox_uint (out x.Stamina, t [2]);
			Unbox_PvPRank (out x.RequiredRankMin, t [3]);
			Unbox_PvPRank (out x.RequiredRankMax, t [4]);
		}

		public static void Unbox(out PvPScheduleMapSetCli[] x, IDecoded o)
		{
			IDecoded[] array = o.UnboxArray();
			x = new PvPScheduleMapSetCli[array.Length];
			for (int i = 0; i < array.Length; ++i)
				Unbox_PvPScheduleMapSetCli (out x [i], array [i]);
		}

		/// <summary>
		/// Identical to the plain overload; PvPScheduleContestCli reaches its maps at index 4
		/// through this name.
		/// </summary>
		public static void Unbox_PvPScheduleMapSetCli(out PvPScheduleMapSetCli x, IDecoded o)
		{
			x = new PvPScheduleMapSetCli();
			IDecoded[] t = o.UnboxArray();
			Unbox_MapId (out x.MapID, t [0]);
			Unbox_MessageDataId (out x.ExplanationID, t [1]);
			Unbox_uint (out x.Stamina, t [2]);
			Unbox_PvPRank (out x.RequiredRankMin, t [3]);
			Unbox_PvPRank (out x.RequiredRankMax, t [4]);
		}

		public static void Unbox_PvPScheduleMapSetCli(out PvPScheduleMapSetCli[] x, IDecoded o)
		{
			IDecoded[] array = o.UnboxArray();
			x = new PvPScheduleMapSetCli[array.Length];
			for (int i = 0; i < array.Length; ++i)
				Unbox_PvPScheduleMapSetCli (out x [i], array [i]);
		}


		/// <summary>
		/// Five-element output in the order map id, explanation id, stamina, minimum rank, maximum
		/// rank, matching the indices read above.
		/// </summary>
		public static object Box(PvPScheduleMapSetCli x)
		{
			return new object[] {
				Box_MapId (x.MapID),
				Box_MessageDataId (x.ExplanationID),
				Box_uint (x.Stamina),
				Box_PvPRank (x.RequiredRankMin),
				Box_PvPRank (x.RequiredRankMax),
			};
		}

		public static object Box(PvPScheduleMapSetCli[] x)
		{
			return x.Select(y => Box_PvPScheduleMapSetCli(y)).ToArray();
		}

		public static object Box_PvPScheduleMapSetCli(PvPScheduleMapSetCli x)
		{
			return new object[] {
				Box_MapId (x.MapID),
				Box_MessageDataId (x.ExplanationID),
				Box_uint (x.Stamina),
				Box_PvPRank (x.RequiredRankMin),
				Box_PvPRank (x.RequiredRankMax),
			};
		}

		public static object Box_PvPScheduleMapSetCli(PvPScheduleMapSetCli[] x)
		{
			return x.Select(y => Box_PvPScheduleMapSetCli(y)).ToArray();
		}

		/// <summary>
		/// Five positions: id, contest kind, name message id, banner type, and the nested maps at
		/// index 4 unpacked by Unbox_PvPScheduleMapSetCli. Unlike PvPScheduleContest it carries no
		/// dates or matching kind, and its maps follow the five-field layout rather than the
		/// eleven-field one.
		/// </summary>
		public static void Unbox(out PvPScheduleContestCli x, IDecoded o)
		{
			x = new PvPScheduleContestCli();
			IDecoded[] t = o.UnboxArray();
			Unbox_PvPScheduleId (out x.ID, t [0]);
			Unbox_PvPContestKind (out x.Kind, t [1]);
			Unbox_MessageDataId (out x.NameID, t [2]);
			Unbox_PvPBannerType (out x.BannerType, t [3]);
			Unbox_PvPScheduleMapSetCli (out x.Maps, t [4]);
		}

		public static void Unbox(out PvPScheduleContestCli[] x, IDecoded o)
		{
			IDecoded[] array = o.UnboxArray();
			x = new PvPScheduleContestCli[array.Length];
			for (int i = 0; i < array.Length; ++i)
				Unbox_PvPScheduleContestCli (out x [i], array [i]);
		}

		/// <summary>
		/// Same five reads as the plain overload; the array overloads unpack each element through
		/// this method.
		/// </summary>
		public static void Unbox_PvPScheduleContestCli(out PvPScheduleContestCli x, IDecoded o)
		{
			x = new PvPScheduleContestCli();
			IDecoded[] t = o.UnboxArray();
			Unbox_PvPScheduleId (out x.ID, t [0]);
			Unbox_PvPContestKind (out x.Kind, t [1]);
			Unbox_MessageDataId (out x.NameID, t [2]);
			Unbox_PvPBannerType (out x.BannerType, t [3]);
			Unbox_PvPScheduleMapSetCli (out x.Maps, t [4]);
		}

		public static void Unbox_PvPScheduleContestCli(out PvPScheduleContestCli[] x, IDecoded o)
		{
			IDecoded[] array = o.UnboxArray();
			x = new PvPScheduleContestCli[array.Length];
			for (int i = 0; i < array.Length; ++i)
				Unbox_PvPScheduleContestCli (out x [i], array [i]);
		}


		/// <summary>
		/// Boxes id, kind, name id, banner type and the nested maps in the order the Unbox
		/// overloads read them back.
		/// </summary>
		public static object Box(PvPScheduleContestCli x)
		{
			return new object[] {
				Box_PvPScheduleId (x.ID),
				Box_PvPContestKind (x.Kind),
				Box_MessageDataId (x.NameID),
				Box_PvPBannerType (x.BannerType),
				Box_PvPScheduleMapSetCli (x.Maps),
			};
		}

		/// <summary>
		/// Maps each element through Box_PvPScheduleContestCli, so an empty array boxes to an empty
		/// object array.
		/// </summary>
		public static object Box(PvPScheduleContestCli[] x)
		{
			return x.Select(y => Box_PvPScheduleContestCli(y)).ToArray();
		}

		/// <summary>
		/// Its five elements must line up with the highest index, 4, that
		/// Unbox_PvPScheduleContestCli reads; adding a field means extending both sides at the same
		/// position.
		/// </summary>
		public static object Box_PvPScheduleContestCli(PvPScheduleContestCli x)
		{
			return new object[] {
				Box_PvPScheduleId (x.ID),
				Box_PvPContestKind (x.Kind),
				Box_MessageDataId (x.NameID),
				Box_PvPBannerType (x.BannerType),
				Box_PvPScheduleMapSetCli (x.Maps),
			};
		}
	}
}
