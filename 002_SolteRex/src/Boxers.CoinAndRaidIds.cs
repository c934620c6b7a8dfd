/*
 * Converts thin wrapper types around integers (login bonus steps, PvP points and counts, day
 * flags, mail, guild points, coin, prize and raid ids) to and from a generic boxed form. Decoding
 * reads the underlying primitive from an IDecoded node with the matching Unbox_ushort, Unbox_uint,
 * Unbox_int or Unbox_ulong helper and passes it to the wrapper's constructor. Encoding hands the
 * wrapper's Value to the primitive Box overload. Array forms split the node with UnboxArray and
 * decode each child, or project each element through Box into an object array. Types are reached
 * either by the shared Unbox/Box names, chosen by the argument's static type, or by type-suffixed
 * names such as Unbox_RaidId.
 */
using System.Linq;
using SolteRex;

namespace SolteRex
{
	public static partial class Boxers
	{
		/// <summary>
		/// Boxes each id through the single-value Box_LoginBonusId and returns an object array
		/// typed only as object. An empty input yields an empty array, and a null input makes
		/// LINQ's Select throw ArgumentNullException. ToArray runs the projection at once, so
		/// values are read during this call, not when the result is later used.
		/// </summary>
		public static object Box_LoginBonusId(LoginBonusId[] x) { return x.Select(y => Box_LoginBonusId(y)).ToArray(); }
		/// <summary>
		/// Builds the wrapper only after Unbox_ushort returns, so whatever that helper does with a
		/// value that is not a ushort happens before any LoginBonusStep exists. Overload resolution
		/// on the out argument's type sends Unbox(out step, node) here.
		/// </summary>
		public static void Unbox(out LoginBonusStep x, IDecoded o) { ushort y; Unbox_ushort(out y, o); x = new LoginBonusStep(y); }
		/// <summary>
		/// Allocates exactly as many slots as UnboxArray returns children, so a zero-length encoded
		/// array gives a zero-length array, not null. Slots fill in index order through the named
		/// single-value form: children decoding to 5, 7 and 9 give steps holding 5, 7 and 9 at
		/// indices 0, 1 and 2.
		/// </summary>
		public static void Unbox(out LoginBonusStep[] x, IDecoded o) { var y = o.UnboxArray(); x = new LoginBonusStep[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_LoginBonusStep(out x[i], y[i]); }
		/// <summary>
		/// Same decoding as the overloaded form above, reachable by name. Both array decoders call
		/// this one per element, so a change to how a step is read must be made here and in the
		/// overload alike.
		/// </summary>
		public static void Unbox_LoginBonusStep(out LoginBonusStep x, IDecoded o) { ushort y; Unbox_ushort(out y, o); x = new LoginBonusStep(y); }
		/// <summary>
		/// Named twin of the overloaded array decoder; both route elements through
		/// Unbox_LoginBonusStep, so the result does not depend on which name the caller used.
		/// </summary>
		public static void Unbox_LoginBonusStep(out LoginBonusStep[] x, IDecoded o) { var y = o.UnboxArray(); x = new LoginBonusStep[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_LoginBonusStep(out x[i], y[i]); }
		/// <summary>
		/// Encodes only the ushort Value, so the boxed form carries no trace of the wrapper type.
		/// </summary>
		public static object Box(LoginBonusStep x) { return Box(x.Value); }
		/// <summary>
		/// Produces an object array of individually boxed values in the input's order.
		/// </summary>
		public static object Box(LoginBonusStep[] x) { return x.Select(y => Box_LoginBonusStep(y)).ToArray(); }
		public static object Box_LoginBonusStep(LoginBonusStep x) { return Box(x.Value); }
		public static object Box_LoginBonusStep(LoginBonusStep[] x) { return x.Select(y => Box_LoginBonusStep(y)).ToArray(); }
		/// <summary>
		/// Contest points are read as uint, and the constructor receives the value exactly as
		/// Unbox_uint produced it.
		/// </summary>
		public static void Unbox(out PvPContestPoint x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new PvPContestPoint(y); }
		/// <summary>
		/// Nothing here checks values or skips entries, so each child yields exactly one element.
		/// Any rejection of a child comes from Unbox_uint via the per-element call.
		/// </summary>
		public static void Unbox(out PvPContestPoint[] x, IDecoded o) { var y = o.UnboxArray(); x = new PvPContestPoint[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_PvPContestPoint(out x[i], y[i]); }
		public static void Unbox_PvPContestPoint(out PvPContestPoint x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new PvPContestPoint(y); }
		public static void Unbox_PvPContestPoint(out PvPContestPoint[] x, IDecoded o) { var y = o.UnboxArray(); x = new PvPContestPoint[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_PvPContestPoint(out x[i], y[i]); }
		public static object Box(PvPContestPoint x) { return Box(x.Value); }
		/// <summary>
		/// Projects through Box_PvPContestPoint, so both array encoders share one element path. The
		/// result is an object[] returned as object, so callers who need the array type must cast.
		/// </summary>
		public static object Box(PvPContestPoint[] x) { return x.Select(y => Box_PvPContestPoint(y)).ToArray(); }
		public static object Box_PvPContestPoint(PvPContestPoint x) { return Box(x.Value); }
		public static object Box_PvPContestPoint(PvPContestPoint[] x) { return x.Select(y => Box_PvPContestPoint(y)).ToArray(); }
		/// <summary>
		/// Participation counts use the same uint width and helper as contest points; the two stay
		/// distinct only as C# types.
		/// </summary>
		public static void Unbox(out PvPParticipationCount x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new PvPParticipationCount(y); }
		public static void Unbox(out PvPParticipationCount[] x, IDecoded o) { var y = o.UnboxArray(); x = new PvPParticipationCount[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_PvPParticipationCount(out x[i], y[i]); }
		public static void Unbox_PvPParticipationCount(out PvPParticipationCount x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new PvPParticipationCount(y); }
		public static void Unbox_PvPParticipationCount(out PvPParticipationCount[] x, IDecoded o) { var y = o.UnboxArray(); x = new PvPParticipationCount[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_PvPParticipationCount(out x[i], y[i]); }
		public static object Box(PvPParticipationCount x) { return Box(x.Value); }
		public static object Box(PvPParticipationCount[] x) { return x.Select(y => Box_PvPParticipationCount(y)).ToArray(); }
		public static object Box_PvPParticipationCount(PvPParticipationCount x) { return Box(x.Value); }
		public static object Box_PvPParticipationCount(PvPParticipationCount[] x) { return x.Select(y => Box_PvPParticipationCount(y)).ToArray(); }
		/// <summary>
		/// Ranks are uint as well. No check for zero or an upper bound is made here, so any value
		/// Unbox_uint accepts becomes a rank.
		/// </summary>
		public static void Unbox(out PvPContestPointRank x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new PvPContestPointRank(y); }
		public static void Unbox(out PvPContestPointRank[] x, IDecoded o) { var y = o.UnboxArray(); x = new PvPContestPointRank[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_PvPContestPointRank(out x[i], y[i]); }
		public static void Unbox_PvPContestPointRank(out PvPContestPointRank x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new PvPContestPointRank(y); }
		public static void Unbox_PvPContestPointRank(out PvPContestPointRank[] x, IDecoded o) { var y = o.UnboxArray(); x = new PvPContestPointRank[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_PvPContestPointRank(out x[i], y[i]); }
		public static object Box(PvPContestPointRank x) { return Box(x.Value); }
		public static object Box(PvPContestPointRank[] x) { return x.Select(y => Box_PvPContestPointRank(y)).ToArray(); }
		public static object Box_PvPContestPointRank(PvPContestPointRank x) { return Box(x.Value); }
		public static object Box_PvPContestPointRank(PvPContestPointRank[] x) { return x.Select(y => Box_PvPContestPointRank(y)).ToArray(); }
		/// <summary>
		/// Day-of-week flags are the one signed int in this group, read with Unbox_int. No range or
		/// mask check is applied, so any int the reader accepts, negative ones included, reaches
		/// the constructor.
		/// </summary>
		public static void Unbox(out DayOfWeekFlag x, IDecoded o) { int y; Unbox_int(out y, o); x = new DayOfWeekFlag(y); }
		public static void Unbox(out DayOfWeekFlag[] x, IDecoded o) { var y = o.UnboxArray(); x = new DayOfWeekFlag[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_DayOfWeekFlag(out x[i], y[i]); }
		public static void Unbox_DayOfWeekFlag(out DayOfWeekFlag x, IDecoded o) { int y; Unbox_int(out y, o); x = new DayOfWeekFlag(y); }
		public static void Unbox_DayOfWeekFlag(out DayOfWeekFlag[] x, IDecoded o) { var y = o.UnboxArray(); x = new DayOfWeekFlag[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_DayOfWeekFlag(out x[i], y[i]); }
		/// <summary>
		/// Encodes through Box(int), so a boxed DayOfWeekFlag carries a plain int.
		/// </summary>
		public static object Box(DayOfWeekFlag x) { return Box(x.Value); }
		public static object Box(DayOfWeekFlag[] x) { return x.Select(y => Box_DayOfWeekFlag(y)).ToArray(); }
		public static object Box_DayOfWeekFlag(DayOfWeekFlag x) { return Box(x.Value); }
		public static object Box_DayOfWeekFlag(DayOfWeekFlag[] x) { return x.Select(y => Box_DayOfWeekFlag(y)).ToArray(); }
		/// <summary>
		/// Mail ids follow the uint pattern, and an id of 0 decodes like any other value.
		/// </summary>
		public static void Unbox(out MailID x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new MailID(y); }
		public static void Unbox(out MailID[] x, IDecoded o) { var y = o.UnboxArray(); x = new MailID[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_MailID(out x[i], y[i]); }
		public static void Unbox_MailID(out MailID x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new MailID(y); }
		public static void Unbox_MailID(out MailID[] x, IDecoded o) { var y = o.UnboxArray(); x = new MailID[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_MailID(out x[i], y[i]); }
		public static object Box(MailID x) { return Box(x.Value); }
		public static object Box(MailID[] x) { return x.Select(y => Box_MailID(y)).ToArray(); }
		public static object Box_MailID(MailID x) { return Box(x.Value); }
		public static object Box_MailID(MailID[] x) { return x.Select(y => Box_MailID(y)).ToArray(); }
		/// <summary>
		/// Guild ranking points are the widest value here, a ulong read with Unbox_ulong. The
		/// helper matches the declared type of y, so if the wrapper's underlying type changes, y's
		/// type and the helper name must change here and in the named twin together.
		/// </summary>
		public static void Unbox(out GuildRankingPoints x, IDecoded o) { ulong y; Unbox_ulong(out y, o); x = new GuildRankingPoints(y); }
		public static void Unbox(out GuildRankingPoints[] x, IDecoded o) { var y = o.UnboxArray(); x = new GuildRankingPoints[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_GuildRankingPoints(out x[i], y[i]); }
		public static void Unbox_GuildRankingPoints(out GuildRankingPoints x, IDecoded o) { ulong y; Unbox_ulong(out y, o); x = new GuildRankingPoints(y); }
		public static void Unbox_GuildRankingPoints(out GuildRankingPoints[] x, IDecoded o) { var y = o.UnboxArray(); x = new GuildRankingPoints[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_GuildRankingPoints(out x[i], y[i]); }
		/// <summary>
		/// Box(x.Value) resolves to the ulong overload, so the full 64-bit value is handed on.
		/// </summary>
		public static object Box(GuildRankingPoints x) { return Box(x.Value); }
		public static object Box(GuildRankingPoints[] x) { return x.Select(y => Box_GuildRankingPoints(y)).ToArray(); }
		public static object Box_GuildRankingPoints(GuildRankingPoints x) { return Box(x.Value); }
		public static object Box_GuildRankingPoints(GuildRankingPoints[] x) { return x.Select(y => Box_GuildRankingPoints(y)).ToArray(); }
		/// <summary>
		/// Coin ids start a run of uint-backed ids that repeat the same layout with only the type
		/// name changed.
		/// </summary>
		public static void Unbox(out CoinId x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new CoinId(y); }
		public static void Unbox(out CoinId[] x, IDecoded o) { var y = o.UnboxArray(); x = new CoinId[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_CoinId(out x[i], y[i]); }
		public static void Unbox_CoinId(out CoinId x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new CoinId(y); }
		public static void Unbox_CoinId(out CoinId[] x, IDecoded o) { var y = o.UnboxArray(); x = new CoinId[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_CoinId(out x[i], y[i]); }
		public static object Box(CoinId x) { return Box(x.Value); }
		public static object Box(CoinId[] x) { return x.Select(y => Box_CoinId(y)).ToArray(); }
		public static object Box_CoinId(CoinId x) { return Box(x.Value); }
		public static object Box_CoinId(CoinId[] x) { return x.Select(y => Box_CoinId(y)).ToArray(); }
		/// <summary>
		/// Coin icon ids share CoinId's uint encoding. A CoinId and a CoinIconId with equal Value
		/// pass the same uint to Box, and only the type the reader requests tells them apart.
		/// </summary>
		public static void Unbox(out CoinIconId x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new CoinIconId(y); }
		public static void Unbox(out CoinIconId[] x, IDecoded o) { var y = o.UnboxArray(); x = new CoinIconId[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_CoinIconId(out x[i], y[i]); }
		public static void Unbox_CoinIconId(out CoinIconId x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new CoinIconId(y); }
		public static void Unbox_CoinIconId(out CoinIconId[] x, IDecoded o) { var y = o.UnboxArray(); x = new CoinIconId[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_CoinIconId(out x[i], y[i]); }
		public static object Box(CoinIconId x) { return Box(x.Value); }
		public static object Box(CoinIconId[] x) { return x.Select(y => Box_CoinIconId(y)).ToArray(); }
		public static object Box_CoinIconId(CoinIconId x) { return Box(x.Value); }
		public static object Box_CoinIconId(CoinIconId[] x) { return x.Select(y => Box_CoinIconId(y)).ToArray(); }
		/// <summary>
		/// Prize ids decode like the other uint ids, with a wrapper constructed on every call.
		/// </summary>
		public static void Unbox(out PrizeId x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new PrizeId(y); }
		public static void Unbox(out PrizeId[] x, IDecoded o) { var y = o.UnboxArray(); x = new PrizeId[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_PrizeId(out x[i], y[i]); }
		public static void Unbox_PrizeId(out PrizeId x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new PrizeId(y); }
		public static void Unbox_PrizeId(out PrizeId[] x, IDecoded o) { var y = o.UnboxArray(); x = new PrizeId[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_PrizeId(out x[i], y[i]); }
		public static object Box(PrizeId x) { return Box(x.Value); }
		public static object Box(PrizeId[] x) { return x.Select(y => Box_PrizeId(y)).ToArray(); }
		public static object Box_PrizeId(PrizeId x) { return Box(x.Value); }
		public static object Box_PrizeId(PrizeId[] x) { return x.Select(y => Box_PrizeId(y)).ToArray(); }
		/// <summary>
		/// Raid ids decode from uint. A node decoding to 1200 yields RaidId(1200), and Box(RaidId)
		/// later passes 1200 to the uint Box overload.
		/// </summary>
		public static void Unbox(out RaidId x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new RaidId(y); }
		public static void Unbox(out RaidId[] x, IDecoded o) { var y = o.UnboxArray(); x = new RaidId[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_RaidId(out x[i], y[i]); }
		public static void Unbox_RaidId(out RaidId x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new RaidId(y); }
		public static void Unbox_RaidId(out RaidId[] x, IDecoded o) { var y = o.UnboxArray(); x = new RaidId[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_RaidId(out x[i], y[i]); }
		public static object Box(RaidId x) { return Box(x.Value); }
		public static object Box(RaidId[] x) { return x.Select(y => Box_RaidId(y)).ToArray(); }
		public static object Box_RaidId(RaidId x) { return Box(x.Value); }
		public static object Box_RaidId(RaidId[] x) { return x.Select(y => Box_RaidId(y)).ToArray(); }
		/// <summary>
		/// For a single raid key id, Unbox and Unbox_RaidKeyId do the same work.
		/// </summary>
		public static void Unbox(out RaidKeyId x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new RaidKeyId(y); }
		public static void Unbox(out RaidKeyId[] x, IDecoded o) { var y = o.UnboxArray(); x = new RaidKeyId[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_RaidKeyId(out x[i], y[i]); }
		public static void Unbox_RaidKeyId(out RaidKeyId x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new RaidKeyId(y); }
		public static void Unbox_RaidKeyId(out RaidKeyId[] x, IDecoded o) { var y = o.UnboxArray(); x = new RaidKeyId[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_RaidKeyId(out x[i], y[i]); }
		public static object Box(RaidKeyId x) { return Box(x.Value); }
		public static object Box(RaidKeyId[] x) { return x.Select(y => Box_RaidKeyId(y)).ToArray(); }
		public static object Box_RaidKeyId(RaidKeyId x) { return Box(x.Value); }
		public static object Box_RaidKeyId(RaidKeyId[] x) { return x.Select(y => Box_RaidKeyId(y)).ToArray(); }
		/// <summary>
		/// Raid key icon ids use the same uint helper as raid key ids, so an out argument of the
		/// wrong one of these types would still decode, just into the other wrapper.
		/// </summary>
		public static void Unbox(out RaidKeyIconId x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new RaidKeyIconId(y); }
		public static void Unbox(out RaidKeyIconId[] x, IDecoded o) { var y = o.UnboxArray(); x = new RaidKeyIconId[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_RaidKeyIconId(out x[i], y[i]); }
		public static void Unbox_RaidKeyIconId(out RaidKeyIconId x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new RaidKeyIconId(y); }
		public static void Unbox_RaidKeyIconId(out RaidKeyIconId[] x, IDecoded o) { var y = o.UnboxArray(); x = new RaidKeyIconId[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_RaidKeyIconId(out x[i], y[i]); }
		public static object Box(RaidKeyIconId x) { return Box(x.Value); }
		public static object Box(RaidKeyIconId[] x) { return x.Select(y => Box_RaidKeyIconId(y)).ToArray(); }
		public static object Box_RaidKeyIconId(RaidKeyIconId x) { return Box(x.Value); }
		public static object Box_RaidKeyIconId(RaidKeyIconId[] x) { return x.Select(y => Box_RaidKeyIconId(y)).ToArray(); }
		/// <summary>
		/// Boss icon ids are uint too. An empty encoded array gives a zero-length RaidBossIconId
		/// array through either array decoder below.
		/// </summary>
		public static void Unbox(out RaidBossIconId x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new RaidBossIconId(y); }
		public static void Unbox(out RaidBossIconId[] x, IDecoded o) { var y = o.UnboxArray(); x = new RaidBossIconId[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_RaidBossIconId(out x[i], y[i]); }
		public static void Unbox_RaidBossIconId(out RaidBossIconId x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new RaidBossIconId(y); }
		public static void Unbox_RaidBossIconId(out RaidBossIconId[] x, IDecoded o) { var y = o.UnboxArray(); x = new RaidBossIconId[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_RaidBossIconId(out x[i], y[i]); }
		public static object Box(RaidBossIconId x) { return Box(x.Value); }
		public static object Box(RaidBossIconId[] x) { return x.Select(y => Box_RaidBossIconId(y)).ToArray(); }
		public static object Box_RaidBossIconId(RaidBossIconId x) { return Box(x.Value); }
		public static object Box_RaidBossIconId(RaidBossIconId[] x) { return x.Select(y => Box_RaidBossIconId(y)).ToArray(); }
		/// <summary>
		/// Lottery group ids take the same uint path in both directions.
		/// </summary>
		public static void Unbox(out RaidKeyLotteryGroupId x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new RaidKeyLotteryGroupId(y); }
		public static void Unbox(out RaidKeyLotteryGroupId[] x, IDecoded o) { var y = o.UnboxArray(); x = new RaidKeyLotteryGroupId[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_RaidKeyLotteryGroupId(out x[i], y[i]); }
		public static void Unbox_RaidKeyLotteryGroupId(out RaidKeyLotteryGroupId x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new RaidKeyLotteryGroupId(y); }
		public static void Unbox_RaidKeyLotteryGroupId(out RaidKeyLotteryGroupId[] x, IDecoded o) { var y = o.UnboxArray(); x = new RaidKeyLotteryGroupId[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_RaidKeyLotteryGroupId(out x[i], y[i]); }
		public static object Box(RaidKeyLotteryGroupId x) { return Box(x.Value); }
		public static object Box(RaidKeyLotteryGroupId[] x) { return x.Select(y => Box_RaidKeyLotteryGroupId(y)).ToArray(); }
		public static object Box_RaidKeyLotteryGroupId(RaidKeyLotteryGroupId x) { return Box(x.Value); }
		public static object Box_RaidKeyLotteryGroupId(RaidKeyLotteryGroupId[] x) { return x.Select(y => Box_RaidKeyLotteryGroupId(y)).ToArray(); }
		/// <summary>
		/// The array encoders for achievement reward ids return object, not a typed array. Getting
		/// RaidAchievementRewardId[] back needs the array Unbox overload.
		/// </summary>
		public static void Unbox(out RaidAchievementRewardId x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new RaidAchievementRewardId(y); }
		public static void Unbox(out RaidAchievementRewardId[] x, IDecoded o) { var y = o.UnboxArray(); x = new RaidAchievementRewardId[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_RaidAchievementRewardId(out x[i], y[i]); }
		public static void Unbox_RaidAchievementRewardId(out RaidAchievementRewardId x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new RaidAchievementRewardId(y); }
		public static void Unbox_RaidAchievementRewardId(out RaidAchievementRewardId[] x, IDecoded o) { var y = o.UnboxArray(); x = new RaidAchievementRewardId[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_RaidAchievementRewardId(out x[i], y[i]); }
		public static object Box(RaidAchievementRewardId x) { return Box(x.Value); }
		public static object Box(RaidAchievementRewardId[] x) { return x.Select(y => Box_RaidAchievementRewardId(y)).ToArray(); }
		public static object Box_RaidAchievementRewardId(RaidAchievementRewardId x) { return Box(x.Value); }
		public static object Box_RaidAchievementRewardId(RaidAchievementRewardId[] x) { return x.Select(y => Box_RaidAchievementRewardId(y)).ToArray(); }
		/// <summary>
		/// Reward group ids decode from uint, with single and array decoders paired as for the
		/// other types.
		/// </summary>
		public static void Unbox(out RaidRewardGroupId x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new RaidRewardGroupId(y); }
		public static void Unbox(out RaidRewardGroupId[] x, IDecoded o) { var y = o.UnboxArray(); x = new RaidRewardGroupId[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_RaidRewardGroupId(out x[i], y[i]); }
		public static void Unbox_RaidRewardGroupId(out RaidRewardGroupId x, IDecoded o) { uint y; Unbox_uint(out y, o); x = new RaidRewardGroupId(y); }
		public static void Unbox_RaidRewardGroupId(out RaidRewardGroupId[] x, IDecoded o) { var y = o.UnboxArray(); x = new RaidRewardGroupId[y.Length]; for (var i = 0; i<y.Length; i++) Unbox_RaidRewardGroupId(out x[i], y[i]); }
		/// <summary>
		/// Encodes a reward group id as its uint Value, the counterpart of the decoders just above.
		/// </summary>
		public static object Box(RaidRewardGroupId x) { return Box(x.Value); }
	}
}
