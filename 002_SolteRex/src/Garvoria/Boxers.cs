/*
 * Converts raid reward, achievement, season and ranking message records to and from positional
 * object arrays. Unboxing reads the decoded value as an array and fills each field from a fixed
 * index through the Unbox_ helper for that field's type. Boxing builds an object[] holding the
 * same fields in the same order through the matching Box_ helpers. Each record has single-value
 * and array forms in both directions, offered under the plain Unbox/Box names and under
 * type-suffixed names with identical bodies, and the array forms convert element by element
 * through the suffixed single-value form. Only position identifies a field, so Unbox indexes and
 * Box element order must stay in step.
 */
using System.Linq;

namespace SolteRex
{
	public static partial class Boxers
	{
		/// <summary>
		/// Decodes a three-field record by position: d[0] becomes result, d[1] becomes bossId and
		/// d[2] becomes reward. The decoded array must hold at least three entries, and any entries
		/// beyond index 2 are ignored.
		/// </summary>
		public static void Unbox(out GmsvReceiveRaidRewardResultForBattleRecord x, IDecoded o)
		{
			// The record is created before any field is filled so that its fields can be passed as
			// out targets. Passing them with out also means they must be fields rather than
			// properties.
			x = new GmsvReceiveRaidRewardResultForBattleRecord();
			// The decoded value is read once as an array, and every field below is taken from it
			// by index.
			var d = o.UnboxArray();
			// The helper that runs is chosen by the declared type of the out field. This is the
			// same single-versus-array overload split this file uses for its own records.
			Unbox_RaidRewardReceiveResult(out x.result, d[0]);
			Unbox_NpcStatusId(out x.bossId, d[1]);
			Unbox_RaidRewardResult(out x.reward, d[2]);
		}

		/// <summary>
		/// Decodes a list of records: each element of the outer array is itself one record's
		/// positional array. An empty outer array yields an empty record array.
		/// </summary>
		public static void Unbox(out GmsvReceiveRaidRewardResultForBattleRecord[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			// The result is sized from the decoded length, so it holds exactly one slot per
			// incoming element.
			x = new GmsvReceiveRaidRewardResultForBattleRecord[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				// Each element goes through the suffixed single-record decoder, so a change to
				// field layout only has to be made there and in the unsuffixed copy.
				Unbox_GmsvReceiveRaidRewardResultForBattleRecord(out x[i], d[i]);
			}
		}

		/// <summary>
		/// Same layout as the unsuffixed Unbox above. The two bodies must be kept identical, or
		/// callers of the two names would decode the same data differently.
		/// </summary>
		public static void Unbox_GmsvReceiveRaidRewardResultForBattleRecord(out GmsvReceiveRaidRewardResultForBattleRecord x, IDecoded o)
		{
			x = new GmsvReceiveRaidRewardResultForBattleRecord();
			var d = o.UnboxArray();
			Unbox_RaidRewardReceiveResult(out x.result, d[0]);
			Unbox_NpcStatusId(out x.bossId, d[1]);
			Unbox_RaidRewardResult(out x.reward, d[2]);
		}

		/// <summary>
		/// Suffixed array decoder, behaving the same as the unsuffixed array form above.
		/// </summary>
		public static void Unbox_GmsvReceiveRaidRewardResultForBattleRecord(out GmsvReceiveRaidRewardResultForBattleRecord[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new GmsvReceiveRaidRewardResultForBattleRecord[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				Unbox_GmsvReceiveRaidRewardResultForBattleRecord(out x[i], d[i]);
			}
		}

		/// <summary>
		/// Encodes the record as a three-element object[] in the order result, bossId, reward. This
		/// is the same order Unbox reads, so boxing and then unboxing a record should reproduce its
		/// fields, to the extent the per-field helpers round-trip.
		/// </summary>
		public static object Box(GmsvReceiveRaidRewardResultForBattleRecord x)
		{
			return new object[] { Box_RaidRewardReceiveResult(x.result), Box_NpcStatusId(x.bossId), Box_RaidRewardResult(x.reward) };
		}

		/// <summary>
		/// Boxes each record through the suffixed single-record encoder and collects the results
		/// into an object[]. For two records, the result is an object[] of two object[]s with three
		/// entries each. A null array throws from LINQ's Select.
		/// </summary>
		public static object Box(GmsvReceiveRaidRewardResultForBattleRecord[] x)
		{
			// ToArray forces the lazy Select to run here, so the caller gets a materialised array
			// rather than a deferred sequence.
			return x.Select(y => Box_GmsvReceiveRaidRewardResultForBattleRecord(y)).ToArray();
		}

		/// <summary>
		/// Suffixed single-record encoder that the array encoders call. Its element order must
		/// match the unsuffixed Box above.
		/// </summary>
		public static object Box_GmsvReceiveRaidRewardResultForBattleRecord(GmsvReceiveRaidRewardResultForBattleRecord x)
		{
			return new object[] { Box_RaidRewardReceiveResult(x.result), Box_NpcStatusId(x.bossId), Box_RaidRewardResult(x.reward) };
		}

		public static object Box_GmsvReceiveRaidRewardResultForBattleRecord(GmsvReceiveRaidRewardResultForBattleRecord[] x)
		{
			return x.Select(y => Box_GmsvReceiveRaidRewardResultForBattleRecord(y)).ToArray();
		}

		/// <summary>
		/// One-field record: only d[0] is read, into raidUIDs. Its plural name and singular helper
		/// are consistent with the helper having an array overload chosen by the field's type.
		/// </summary>
		public static void Unbox(out GmsvReceiveRaidRewards x, IDecoded o)
		{
			x = new GmsvReceiveRaidRewards();
			var d = o.UnboxArray();
			// Any further entries in the decoded array are not looked at.
			Unbox_RaidUID(out x.raidUIDs, d[0]);
		}

		public static void Unbox(out GmsvReceiveRaidRewards[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new GmsvReceiveRaidRewards[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				Unbox_GmsvReceiveRaidRewards(out x[i], d[i]);
			}
		}

		public static void Unbox_GmsvReceiveRaidRewards(out GmsvReceiveRaidRewards x, IDecoded o)
		{
			x = new GmsvReceiveRaidRewards();
			var d = o.UnboxArray();
			Unbox_RaidUID(out x.raidUIDs, d[0]);
		}

		public static void Unbox_GmsvReceiveRaidRewards(out GmsvReceiveRaidRewards[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new GmsvReceiveRaidRewards[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				Unbox_GmsvReceiveRaidRewards(out x[i], d[i]);
			}
		}

		/// <summary>
		/// Boxed as a one-element object[], so the wire shape is still an array even with a single
		/// field.
		/// </summary>
		public static object Box(GmsvReceiveRaidRewards x)
		{
			return new object[] { Box_RaidUID(x.raidUIDs) };
		}

		public static object Box(GmsvReceiveRaidRewards[] x)
		{
			return x.Select(y => Box_GmsvReceiveRaidRewards(y)).ToArray();
		}

		public static object Box_GmsvReceiveRaidRewards(GmsvReceiveRaidRewards x)
		{
			return new object[] { Box_RaidUID(x.raidUIDs) };
		}

		public static object Box_GmsvReceiveRaidRewards(GmsvReceiveRaidRewards[] x)
		{
			return x.Select(y => Box_GmsvReceiveRaidRewards(y)).ToArray();
		}

		/// <summary>
		/// Two-field record: d[0] holds the receive result and d[1] holds the rewards. The order is
		/// the reverse-free mirror of Box below.
		/// </summary>
		public static void Unbox(out GmsvRaidRewardResults x, IDecoded o)
		{
			x = new GmsvRaidRewardResults();
			var d = o.UnboxArray();
			Unbox_RaidRewardReceiveResult(out x.result, d[0]);
			// rewards uses the same Unbox_RaidRewardResult helper name as the single reward field
			// of the earlier record. Overload resolution on the field's type decides which form
			// applies.
			Unbox_RaidRewardResult(out x.rewards, d[1]);
		}

		public static void Unbox(out GmsvRaidRewardResults[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new GmsvRaidRewardResults[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				Unbox_GmsvRaidRewardResults(out x[i], d[i]);
			}
		}

		public static void Unbox_GmsvRaidRewardResults(out GmsvRaidRewardResults x, IDecoded o)
		{
			x = new GmsvRaidRewardResults();
			var d = o.UnboxArray();
			Unbox_RaidRewardReceiveResult(out x.result, d[0]);
			Unbox_RaidRewardResult(out x.rewards, d[1]);
		}

		public static void Unbox_GmsvRaidRewardResults(out GmsvRaidRewardResults[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new GmsvRaidRewardResults[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				Unbox_GmsvRaidRewardResults(out x[i], d[i]);
			}
		}

		public static object Box(GmsvRaidRewardResults x)
		{
			// Element order result, rewards, matching indices 0 and 1 in the Unbox methods above.
			return new object[] { Box_RaidRewardReceiveResult(x.result), Box_RaidRewardResult(x.rewards) };
		}

		public static object Box(GmsvRaidRewardResults[] x)
		{
			return x.Select(y => Box_GmsvRaidRewardResults(y)).ToArray();
		}

		public static object Box_GmsvRaidRewardResults(GmsvRaidRewardResults x)
		{
			return new object[] { Box_RaidRewardReceiveResult(x.result), Box_RaidRewardResult(x.rewards) };
		}

		public static object Box_GmsvRaidRewardResults(GmsvRaidRewardResults[] x)
		{
			return x.Select(y => Box_GmsvRaidRewardResults(y)).ToArray();
		}

		/// <summary>
		/// Record with no fields: it decodes to a fresh default instance.
		/// </summary>
		public static void Unbox(out GmsvReceiveRaidSeason x, IDecoded o)
		{
			x = new GmsvReceiveRaidSeason();
			// The decoded value is still read as an array even though its contents are discarded,
			// so the input goes through the same step as every other record.
			o.UnboxArray();
		}

		public static void Unbox(out GmsvReceiveRaidSeason[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new GmsvReceiveRaidSeason[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				Unbox_GmsvReceiveRaidSeason(out x[i], d[i]);
			}
		}

		public static void Unbox_GmsvReceiveRaidSeason(out GmsvReceiveRaidSeason x, IDecoded o)
		{
			x = new GmsvReceiveRaidSeason();
			o.UnboxArray();
		}

		public static void Unbox_GmsvReceiveRaidSeason(out GmsvReceiveRaidSeason[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new GmsvReceiveRaidSeason[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				Unbox_GmsvReceiveRaidSeason(out x[i], d[i]);
			}
		}

		public static object Box(GmsvReceiveRaidSeason x)
		{
			// An empty object[] is the counterpart of the Unbox above that reads an array and
			// ignores its contents.
			return new object[] { };
		}

		public static object Box(GmsvReceiveRaidSeason[] x)
		{
			return x.Select(y => Box_GmsvReceiveRaidSeason(y)).ToArray();
		}

		public static object Box_GmsvReceiveRaidSeason(GmsvReceiveRaidSeason x)
		{
			return new object[] { };
		}

		public static object Box_GmsvReceiveRaidSeason(GmsvReceiveRaidSeason[] x)
		{
			return x.Select(y => Box_GmsvReceiveRaidSeason(y)).ToArray();
		}

		/// <summary>
		/// Single boolean field taken from d[0].
		/// </summary>
		public static void Unbox(out GmsvRaidSeasonResults x, IDecoded o)
		{
			x = new GmsvRaidSeasonResults();
			var d = o.UnboxArray();
			// Uses the primitive bool helper rather than a record helper. This is the same
			// positional scheme applied to a basic type.
			Unbox_bool(out x.isWithinRewardReceivableSeason, d[0]);
		}

		public static void Unbox(out GmsvRaidSeasonResults[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new GmsvRaidSeasonResults[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				Unbox_GmsvRaidSeasonResults(out x[i], d[i]);
			}
		}

		public static void Unbox_GmsvRaidSeasonResults(out GmsvRaidSeasonResults x, IDecoded o)
		{
			x = new GmsvRaidSeasonResults();
			var d = o.UnboxArray();
			Unbox_bool(out x.isWithinRewardReceivableSeason, d[0]);
		}

		public static void Unbox_GmsvRaidSeasonResults(out GmsvRaidSeasonResults[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new GmsvRaidSeasonResults[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				Unbox_GmsvRaidSeasonResults(out x[i], d[i]);
			}
		}

		public static object Box(GmsvRaidSeasonResults x)
		{
			return new object[] { Box_bool(x.isWithinRewardReceivableSeason) };
		}

		public static object Box(GmsvRaidSeasonResults[] x)
		{
			return x.Select(y => Box_GmsvRaidSeasonResults(y)).ToArray();
		}

		public static object Box_GmsvRaidSeasonResults(GmsvRaidSeasonResults x)
		{
			return new object[] { Box_bool(x.isWithinRewardReceivableSeason) };
		}

		public static object Box_GmsvRaidSeasonResults(GmsvRaidSeasonResults[] x)
		{
			return x.Select(y => Box_GmsvRaidSeasonResults(y)).ToArray();
		}

		/// <summary>
		/// One-field record whose raidId comes from d[0]. It has the same shape as the
		/// achievement-rewards request below, and only the record type differs.
		/// </summary>
		public static void Unbox(out GmsvRequestRaidAchievementRewards x, IDecoded o)
		{
			x = new GmsvRequestRaidAchievementRewards();
			var d = o.UnboxArray();
			Unbox_RaidId(out x.raidId, d[0]);
		}

		public static void Unbox(out GmsvRequestRaidAchievementRewards[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new GmsvRequestRaidAchievementRewards[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				Unbox_GmsvRequestRaidAchievementRewards(out x[i], d[i]);
			}
		}

		public static void Unbox_GmsvRequestRaidAchievementRewards(out GmsvRequestRaidAchievementRewards x, IDecoded o)
		{
			x = new GmsvRequestRaidAchievementRewards();
			var d = o.UnboxArray();
			Unbox_RaidId(out x.raidId, d[0]);
		}

		public static void Unbox_GmsvRequestRaidAchievementRewards(out GmsvRequestRaidAchievementRewards[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new GmsvRequestRaidAchievementRewards[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				Unbox_GmsvRequestRaidAchievementRewards(out x[i], d[i]);
			}
		}

		public static object Box(GmsvRequestRaidAchievementRewards x)
		{
			return new object[] { Box_RaidId(x.raidId) };
		}

		public static object Box(GmsvRequestRaidAchievementRewards[] x)
		{
			return x.Select(y => Box_GmsvRequestRaidAchievementRewards(y)).ToArray();
		}

		public static object Box_GmsvRequestRaidAchievementRewards(GmsvRequestRaidAchievementRewards x)
		{
			return new object[] { Box_RaidId(x.raidId) };
		}

		public static object Box_GmsvRequestRaidAchievementRewards(GmsvRequestRaidAchievementRewards[] x)
		{
			return x.Select(y => Box_GmsvRequestRaidAchievementRewards(y)).ToArray();
		}

		/// <summary>
		/// Two fields: raidId from d[0] and receiveRewardId from d[1].
		/// </summary>
		public static void Unbox(out GmsvReceiveRaidAchievementReward x, IDecoded o)
		{
			x = new GmsvReceiveRaidAchievementReward();
			var d = o.UnboxArray();
			Unbox_RaidId(out x.raidId, d[0]);
			// A single reward id is decoded here, whereas the records below decode id collections
			// through the same helper name, again separated by the field's type.
			Unbox_RaidAchievementRewardId(out x.receiveRewardId, d[1]);
		}

		public static void Unbox(out GmsvReceiveRaidAchievementReward[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new GmsvReceiveRaidAchievementReward[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				Unbox_GmsvReceiveRaidAchievementReward(out x[i], d[i]);
			}
		}

		public static void Unbox_GmsvReceiveRaidAchievementReward(out GmsvReceiveRaidAchievementReward x, IDecoded o)
		{
			x = new GmsvReceiveRaidAchievementReward();
			var d = o.UnboxArray();
			Unbox_RaidId(out x.raidId, d[0]);
			Unbox_RaidAchievementRewardId(out x.receiveRewardId, d[1]);
		}

		public static void Unbox_GmsvReceiveRaidAchievementReward(out GmsvReceiveRaidAchievementReward[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new GmsvReceiveRaidAchievementReward[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				Unbox_GmsvReceiveRaidAchievementReward(out x[i], d[i]);
			}
		}

		public static object Box(GmsvReceiveRaidAchievementReward x)
		{
			return new object[] { Box_RaidId(x.raidId), Box_RaidAchievementRewardId(x.receiveRewardId) };
		}

		public static object Box(GmsvReceiveRaidAchievementReward[] x)
		{
			return x.Select(y => Box_GmsvReceiveRaidAchievementReward(y)).ToArray();
		}

		public static object Box_GmsvReceiveRaidAchievementReward(GmsvReceiveRaidAchievementReward x)
		{
			return new object[] { Box_RaidId(x.raidId), Box_RaidAchievementRewardId(x.receiveRewardId) };
		}

		public static object Box_GmsvReceiveRaidAchievementReward(GmsvReceiveRaidAchievementReward[] x)
		{
			return x.Select(y => Box_GmsvReceiveRaidAchievementReward(y)).ToArray();
		}

		/// <summary>
		/// One-field record holding raidId at index 0.
		/// </summary>
		public static void Unbox(out GmsvReceiveRaidAchievementRewards x, IDecoded o)
		{
			x = new GmsvReceiveRaidAchievementRewards();
			var d = o.UnboxArray();
			Unbox_RaidId(out x.raidId, d[0]);
		}

		public static void Unbox(out GmsvReceiveRaidAchievementRewards[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new GmsvReceiveRaidAchievementRewards[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				Unbox_GmsvReceiveRaidAchievementRewards(out x[i], d[i]);
			}
		}

		public static void Unbox_GmsvReceiveRaidAchievementRewards(out GmsvReceiveRaidAchievementRewards x, IDecoded o)
		{
			x = new GmsvReceiveRaidAchievementRewards();
			var d = o.UnboxArray();
			Unbox_RaidId(out x.raidId, d[0]);
		}

		public static void Unbox_GmsvReceiveRaidAchievementRewards(out GmsvReceiveRaidAchievementRewards[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new GmsvReceiveRaidAchievementRewards[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				Unbox_GmsvReceiveRaidAchievementRewards(out x[i], d[i]);
			}
		}

		public static object Box(GmsvReceiveRaidAchievementRewards x)
		{
			return new object[] { Box_RaidId(x.raidId) };
		}

		public static object Box(GmsvReceiveRaidAchievementRewards[] x)
		{
			return x.Select(y => Box_GmsvReceiveRaidAchievementRewards(y)).ToArray();
		}

		public static object Box_GmsvReceiveRaidAchievementRewards(GmsvReceiveRaidAchievementRewards x)
		{
			return new object[] { Box_RaidId(x.raidId) };
		}

		public static object Box_GmsvReceiveRaidAchievementRewards(GmsvReceiveRaidAchievementRewards[] x)
		{
			return x.Select(y => Box_GmsvReceiveRaidAchievementRewards(y)).ToArray();
		}

		/// <summary>
		/// Three fields: killCount from d[0], then the ids already received from d[1], then the ids
		/// still receivable from d[2]. Swapping the two id lists in either direction would silently
		/// exchange their meaning, because both share a type.
		/// </summary>
		public static void Unbox(out GmsvRaidAchievementRewards x, IDecoded o)
		{
			x = new GmsvRaidAchievementRewards();
			var d = o.UnboxArray();
			// killCount is decoded as an unsigned 32-bit value through the primitive uint helper.
			Unbox_uint(out x.killCount, d[0]);
			// Both id fields go through the same helper, so only index order distinguishes
			// received from receivable.
			Unbox_RaidAchievementRewardId(out x.receivedRewardIds, d[1]);
			Unbox_RaidAchievementRewardId(out x.receivableRewardIds, d[2]);
		}

		public static void Unbox(out GmsvRaidAchievementRewards[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new GmsvRaidAchievementRewards[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				Unbox_GmsvRaidAchievementRewards(out x[i], d[i]);
			}
		}

		public static void Unbox_GmsvRaidAchievementRewards(out GmsvRaidAchievementRewards x, IDecoded o)
		{
			x = new GmsvRaidAchievementRewards();
			var d = o.UnboxArray();
			Unbox_uint(out x.killCount, d[0]);
			Unbox_RaidAchievementRewardId(out x.receivedRewardIds, d[1]);
			Unbox_RaidAchievementRewardId(out x.receivableRewardIds, d[2]);
		}

		public static void Unbox_GmsvRaidAchievementRewards(out GmsvRaidAchievementRewards[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new GmsvRaidAchievementRewards[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				Unbox_GmsvRaidAchievementRewards(out x[i], d[i]);
			}
		}

		public static object Box(GmsvRaidAchievementRewards x)
		{
			// Boxed as [killCount, receivedRewardIds, receivableRewardIds], matching indices 0, 1
			// and 2 in Unbox.
			return new object[] { Box_uint(x.killCount), Box_RaidAchievementRewardId(x.receivedRewardIds), Box_RaidAchievementRewardId(x.receivableRewardIds) };
		}

		public static object Box(GmsvRaidAchievementRewards[] x)
		{
			return x.Select(y => Box_GmsvRaidAchievementRewards(y)).ToArray();
		}

		public static object Box_GmsvRaidAchievementRewards(GmsvRaidAchievementRewards x)
		{
			return new object[] { Box_uint(x.killCount), Box_RaidAchievementRewardId(x.receivedRewardIds), Box_RaidAchievementRewardId(x.receivableRewardIds) };
		}

		public static object Box_GmsvRaidAchievementRewards(GmsvRaidAchievementRewards[] x)
		{
			return x.Select(y => Box_GmsvRaidAchievementRewards(y)).ToArray();
		}

		/// <summary>
		/// One-field record: the reward ids list sits at index 0.
		/// </summary>
		public static void Unbox(out GmsvReceiveRaidAchievementRewardResult x, IDecoded o)
		{
			x = new GmsvReceiveRaidAchievementRewardResult();
			var d = o.UnboxArray();
			Unbox_RaidAchievementRewardId(out x.rewardIds, d[0]);
		}

		public static void Unbox(out GmsvReceiveRaidAchievementRewardResult[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new GmsvReceiveRaidAchievementRewardResult[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				Unbox_GmsvReceiveRaidAchievementRewardResult(out x[i], d[i]);
			}
		}

		public static void Unbox_GmsvReceiveRaidAchievementRewardResult(out GmsvReceiveRaidAchievementRewardResult x, IDecoded o)
		{
			x = new GmsvReceiveRaidAchievementRewardResult();
			var d = o.UnboxArray();
			Unbox_RaidAchievementRewardId(out x.rewardIds, d[0]);
		}

		public static void Unbox_GmsvReceiveRaidAchievementRewardResult(out GmsvReceiveRaidAchievementRewardResult[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new GmsvReceiveRaidAchievementRewardResult[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				Unbox_GmsvReceiveRaidAchievementRewardResult(out x[i], d[i]);
			}
		}

		public static object Box(GmsvReceiveRaidAchievementRewardResult x)
		{
			return new object[] { Box_RaidAchievementRewardId(x.rewardIds) };
		}

		public static object Box(GmsvReceiveRaidAchievementRewardResult[] x)
		{
			return x.Select(y => Box_GmsvReceiveRaidAchievementRewardResult(y)).ToArray();
		}

		public static object Box_GmsvReceiveRaidAchievementRewardResult(GmsvReceiveRaidAchievementRewardResult x)
		{
			return new object[] { Box_RaidAchievementRewardId(x.rewardIds) };
		}

		public static object Box_GmsvReceiveRaidAchievementRewardResult(GmsvReceiveRaidAchievementRewardResult[] x)
		{
			return x.Select(y => Box_GmsvReceiveRaidAchievementRewardResult(y)).ToArray();
		}

		/// <summary>
		/// Ranking entry: rank from d[0] as an unsigned 64-bit value, point from d[1] and schedule
		/// from d[2].
		/// </summary>
		public static void Unbox(out RaidRanking x, IDecoded o)
		{
			x = new RaidRanking();
			var d = o.UnboxArray();
			// rank uses the primitive ulong helper, in contrast with killCount above, which uses
			// uint.
			Unbox_ulong(out x.rank, d[0]);
			Unbox_RaidRankingPoint(out x.point, d[1]);
			Unbox_RaidRankingSchedule(out x.schedule, d[2]);
		}

		public static void Unbox(out RaidRanking[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new RaidRanking[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				Unbox_RaidRanking(out x[i], d[i]);
			}
		}

		public static void Unbox_RaidRanking(out RaidRanking x, IDecoded o)
		{
			x = new RaidRanking();
			var d = o.UnboxArray();
			Unbox_ulong(out x.rank, d[0]);
			Unbox_RaidRankingPoint(out x.point, d[1]);
			Unbox_RaidRankingSchedule(out x.schedule, d[2]);
		}

		public static void Unbox_RaidRanking(out RaidRanking[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new RaidRanking[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				Unbox_RaidRanking(out x[i], d[i]);
			}
		}

		public static object Box(RaidRanking x)
		{
			// Element order rank, point, schedule, which must match the Unbox indices 0 to 2.
			return new object[] { Box_ulong(x.rank), Box_RaidRankingPoint(x.point), Box_RaidRankingSchedule(x.schedule) };
		}

		public static object Box(RaidRanking[] x)
		{
			// Each ranking is boxed separately, giving an object[] of three-element object[]s. An
			// empty input gives an empty result.
			return x.Select(y => Box_RaidRanking(y)).ToArray();
		}

		public static object Box_RaidRanking(RaidRanking x)
		{
			return new object[] { Box_ulong(x.rank), Box_RaidRankingPoint(x.point), Box_RaidRankingSchedule(x.schedule) };
		}

		public static object Box_RaidRanking(RaidRanking[] x)
		{
			return x.Select(y => Box_RaidRanking(y)).ToArray();
		}

		/// <summary>
		/// Field-less request record, handled like the season record above: it decodes to a default
		/// instance.
		/// </summary>
		public static void Unbox(out GmsvShowRaidRankingListRequest x, IDecoded o)
		{
			x = new GmsvShowRaidRankingListRequest();
			// The array read is kept even though nothing is taken from it.
			o.UnboxArray();
		}

		public static void Unbox(out GmsvShowRaidRankingListRequest[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new GmsvShowRaidRankingListRequest[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				Unbox_GmsvShowRaidRankingListRequest(out x[i], d[i]);
			}
		}

		public static void Unbox_GmsvShowRaidRankingListRequest(out GmsvShowRaidRankingListRequest x, IDecoded o)
		{
			x = new GmsvShowRaidRankingListRequest();
			o.UnboxArray();
		}

		public static void Unbox_GmsvShowRaidRankingListRequest(out GmsvShowRaidRankingListRequest[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new GmsvShowRaidRankingListRequest[d.Length];
			for (int i = 0; i < d.Length; i++)
			{
				Unbox_GmsvShowRaidRankingListRequest(out x[i], d[i]);
			}
		}

		public static object Box(GmsvShowRaidRankingListRequest x)
		{
			// Encodes the field-less request as an empty object[], the counterpart of its Unbox.
			return new object[] { };
		}
	}
}
