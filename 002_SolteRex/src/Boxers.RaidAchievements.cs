/*
 * Converts raid achievement, season, battle-record, request and reward records to and from nested
 * object arrays in which each field sits at a fixed index. Box methods build an object[] with one
 * entry per field, and Unbox methods read the same indices back from IDecoded.UnboxArray(). Nested
 * records and arrays recurse through the matching Box_/Unbox_ helper, so a table becomes arrays
 * inside arrays. Each type has an overloaded Box/Unbox form and a type-suffixed Box_X/Unbox_X form
 * with identical bodies. Box and Unbox for a type must list the fields in the same order.
 */
using System.Linq;

namespace SolteRex {
	public static partial class Boxers {
		/// <summary>
		/// Maps each element through Box_RaidAchievementRewardSource, so the result has the same
		/// length and order as the input. A null array makes LINQ's Select throw
		/// ArgumentNullException.
		/// </summary>
		public static object Box(RaidAchievementRewardSource[] x) {
			return x.Select(y => Box_RaidAchievementRewardSource(y)).ToArray();
		}
		/// <summary>
		/// The pair layout is [rewardId, rewards]. Any decoder must read the reward id at index 0
		/// and the reward data at index 1.
		/// </summary>
		public static object Box_RaidAchievementRewardSource(RaidAchievementRewardSource x) {
			return new object[] { Box_RaidAchievementRewardId(x.rewardId), Box_RaidAchievementRewardData(x.rewards) };
		}
		/// <summary>
		/// Has the same body as the overload above. The suffixed name lets nested boxing pick it
		/// explicitly, as the table boxing further down does for achievementRewardSources.
		/// </summary>
		public static object Box_RaidAchievementRewardSource(RaidAchievementRewardSource[] x) {
			return x.Select(y => Box_RaidAchievementRewardSource(y)).ToArray();
		}
		/// <summary>
		/// x is created before anything else because its fields are passed as out arguments, and x
		/// has to be definitely assigned first. Only indices 0 and 1 are read, so extra trailing
		/// entries are ignored. A decoded array with fewer than two entries fails when it is
		/// indexed.
		/// </summary>
		public static void Unbox(out RaidAchievementData x, IDecoded o) {
			x = new RaidAchievementData();
			var y = o.UnboxArray();
			Unbox_RaidAchievementRewardId(out x.rewardId, y[0]);
			Unbox_uint(out x.killCount, y[1]);
		}
		/// <summary>
		/// The output length comes from the decoded array, so an empty encoded list gives an empty
		/// array, not null. Each slot is filled by decoding its own element independently.
		/// </summary>
		public static void Unbox(out RaidAchievementData[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new RaidAchievementData[y.Length];
			for (int i = 0; i < y.Length; i++) { Unbox_RaidAchievementData(out x[i], y[i]); }
		}
		/// <summary>
		/// Same decoding as the overloaded Unbox above. Other decoders in this file call this
		/// suffixed name, for both single values and arrays, and the compiler chooses the overload
		/// from the out argument's type.
		/// </summary>
		public static void Unbox_RaidAchievementData(out RaidAchievementData x, IDecoded o) {
			x = new RaidAchievementData();
			var y = o.UnboxArray();
			Unbox_RaidAchievementRewardId(out x.rewardId, y[0]);
			Unbox_uint(out x.killCount, y[1]);
		}
		public static void Unbox_RaidAchievementData(out RaidAchievementData[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new RaidAchievementData[y.Length];
			for (int i = 0; i < y.Length; i++) { Unbox_RaidAchievementData(out x[i], y[i]); }
		}
		/// <summary>
		/// The field order here (rewardId at 0, killCount at 1) is the contract that both
		/// RaidAchievementData decoders read. Reordering it means changing all four
		/// RaidAchievementData Box and Unbox bodies together.
		/// </summary>
		public static object Box(RaidAchievementData x) {
			return new object[] { Box_RaidAchievementRewardId(x.rewardId), Box_uint(x.killCount) };
		}
		public static object Box(RaidAchievementData[] x) {
			return x.Select(y => Box_RaidAchievementData(y)).ToArray();
		}
		public static object Box_RaidAchievementData(RaidAchievementData x) {
			return new object[] { Box_RaidAchievementRewardId(x.rewardId), Box_uint(x.killCount) };
		}
		public static object Box_RaidAchievementData(RaidAchievementData[] x) {
			return x.Select(y => Box_RaidAchievementData(y)).ToArray();
		}
		/// <summary>
		/// Index 1 holds a nested list of achievement pairs. For example, raid R with two
		/// achievements is encoded as [R, [[id1, k1], [id2, k2]]].
		/// </summary>
		public static void Unbox(out RaidAchievementSource x, IDecoded o) {
			x = new RaidAchievementSource();
			var y = o.UnboxArray();
			Unbox_RaidId(out x.raidId, y[0]);
			// The Unbox_RaidAchievementData overload used here is chosen from the declared type of
			// achievements. The same call name therefore covers a single record or an array.
			Unbox_RaidAchievementData(out x.achievements, y[1]);
		}
		public static void Unbox(out RaidAchievementSource[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new RaidAchievementSource[y.Length];
			for (int i = 0; i < y.Length; i++) { Unbox_RaidAchievementSource(out x[i], y[i]); }
		}
		public static void Unbox_RaidAchievementSource(out RaidAchievementSource x, IDecoded o) {
			x = new RaidAchievementSource();
			var y = o.UnboxArray();
			Unbox_RaidId(out x.raidId, y[0]);
			Unbox_RaidAchievementData(out x.achievements, y[1]);
		}
		public static void Unbox_RaidAchievementSource(out RaidAchievementSource[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new RaidAchievementSource[y.Length];
			for (int i = 0; i < y.Length; i++) { Unbox_RaidAchievementSource(out x[i], y[i]); }
		}
		/// <summary>
		/// Produces the [raidId, achievements] layout that both RaidAchievementSource decoders read
		/// back at indices 0 and 1.
		/// </summary>
		public static object Box(RaidAchievementSource x) {
			return new object[] { Box_RaidId(x.raidId), Box_RaidAchievementData(x.achievements) };
		}
		public static object Box(RaidAchievementSource[] x) {
			return x.Select(y => Box_RaidAchievementSource(y)).ToArray();
		}
		public static object Box_RaidAchievementSource(RaidAchievementSource x) {
			return new object[] { Box_RaidId(x.raidId), Box_RaidAchievementData(x.achievements) };
		}
		public static object Box_RaidAchievementSource(RaidAchievementSource[] x) {
			return x.Select(y => Box_RaidAchievementSource(y)).ToArray();
		}
		/// <summary>
		/// A table holds two lists side by side: achievement sources at index 0 and achievement
		/// reward sources at index 1. The two are decoded independently, and nothing here links
		/// their entries.
		/// </summary>
		public static void Unbox(out RaidAchievementSourceTable x, IDecoded o) {
			x = new RaidAchievementSourceTable();
			var y = o.UnboxArray();
			Unbox_RaidAchievementSource(out x.achievementSources, y[0]);
			Unbox_RaidAchievementRewardSource(out x.achievementRewardSources, y[1]);
		}
		/// <summary>
		/// Decodes a list of tables. Every element must itself be a two-entry array in the layout
		/// above.
		/// </summary>
		public static void Unbox(out RaidAchievementSourceTable[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new RaidAchievementSourceTable[y.Length];
			for (int i = 0; i < y.Length; i++) { Unbox_RaidAchievementSourceTable(out x[i], y[i]); }
		}
		public static void Unbox_RaidAchievementSourceTable(out RaidAchievementSourceTable x, IDecoded o) {
			x = new RaidAchievementSourceTable();
			var y = o.UnboxArray();
			Unbox_RaidAchievementSource(out x.achievementSources, y[0]);
			Unbox_RaidAchievementRewardSource(out x.achievementRewardSources, y[1]);
		}
		public static void Unbox_RaidAchievementSourceTable(out RaidAchievementSourceTable[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new RaidAchievementSourceTable[y.Length];
			for (int i = 0; i < y.Length; i++) { Unbox_RaidAchievementSourceTable(out x[i], y[i]); }
		}
		public static object Box(RaidAchievementSourceTable x) {
			// The full nesting is [[[raidId, [[rewardId, killCount], ...]], ...], [[rewardId,
			// rewards], ...]]: the sources list first, then the reward-source list.
			return new object[] { Box_RaidAchievementSource(x.achievementSources), Box_RaidAchievementRewardSource(x.achievementRewardSources) };
		}
		public static object Box(RaidAchievementSourceTable[] x) {
			return x.Select(y => Box_RaidAchievementSourceTable(y)).ToArray();
		}
		public static object Box_RaidAchievementSourceTable(RaidAchievementSourceTable x) {
			return new object[] { Box_RaidAchievementSource(x.achievementSources), Box_RaidAchievementRewardSource(x.achievementRewardSources) };
		}
		public static object Box_RaidAchievementSourceTable(RaidAchievementSourceTable[] x) {
			return x.Select(y => Box_RaidAchievementSourceTable(y)).ToArray();
		}
		/// <summary>
		/// Season records use nine positions. raidId is at 0, the three ServerTime values (start,
		/// end, reward limit) at 1 to 3, the boss-name message id at 4, the two banner strings at 5
		/// and 6, the key lottery group at 7 and the boost help string at 8.
		/// </summary>
		public static void Unbox(out RaidSeasonData x, IDecoded o) {
			x = new RaidSeasonData();
			var y = o.UnboxArray();
			Unbox_RaidId(out x.raidId, y[0]);
			// startTime, endTime and rewardReceivableTimeLimit share one type. Mixing up their
			// indices would still decode without error but would put the times in the wrong
			// fields.
			Unbox_ServerTime(out x.startTime, y[1]);
			Unbox_ServerTime(out x.endTime, y[2]);
			Unbox_ServerTime(out x.rewardReceivableTimeLimit, y[3]);
			Unbox_MessageDataId(out x.commonBossNameId, y[4]);
			Unbox_string(out x.bannerImageUrl, y[5]);
			Unbox_string(out x.bannerInfoUrl, y[6]);
			Unbox_RaidKeyLotteryGroupId(out x.keyLotteryGroupId, y[7]);
			Unbox_string(out x.rpBoostHelpUrl, y[8]);
		}
		/// <summary>
		/// Decodes a list of seasons. An empty encoded list yields a zero-length array.
		/// </summary>
		public static void Unbox(out RaidSeasonData[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new RaidSeasonData[y.Length];
			for (int i = 0; i < y.Length; i++) { Unbox_RaidSeasonData(out x[i], y[i]); }
		}
		/// <summary>
		/// Must stay index-for-index identical to the overloaded Unbox above and to both
		/// RaidSeasonData Box methods.
		/// </summary>
		public static void Unbox_RaidSeasonData(out RaidSeasonData x, IDecoded o) {
			x = new RaidSeasonData();
			var y = o.UnboxArray();
			Unbox_RaidId(out x.raidId, y[0]);
			Unbox_ServerTime(out x.startTime, y[1]);
			Unbox_ServerTime(out x.endTime, y[2]);
			Unbox_ServerTime(out x.rewardReceivableTimeLimit, y[3]);
			Unbox_MessageDataId(out x.commonBossNameId, y[4]);
			Unbox_string(out x.bannerImageUrl, y[5]);
			Unbox_string(out x.bannerInfoUrl, y[6]);
			Unbox_RaidKeyLotteryGroupId(out x.keyLotteryGroupId, y[7]);
			Unbox_string(out x.rpBoostHelpUrl, y[8]);
		}
		public static void Unbox_RaidSeasonData(out RaidSeasonData[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new RaidSeasonData[y.Length];
			for (int i = 0; i < y.Length; i++) { Unbox_RaidSeasonData(out x[i], y[i]); }
		}
		public static object Box(RaidSeasonData x) {
			// The order here must match both season decoders. The three strings share a type, so
			// swapping bannerImageUrl and bannerInfoUrl on one side only would silently exchange
			// their values instead of failing.
			return new object[] { Box_RaidId(x.raidId), Box_ServerTime(x.startTime), Box_ServerTime(x.endTime), Box_ServerTime(x.rewardReceivableTimeLimit), Box_MessageDataId(x.commonBossNameId), Box_string(x.bannerImageUrl), Box_string(x.bannerInfoUrl), Box_RaidKeyLotteryGroupId(x.keyLotteryGroupId), Box_string(x.rpBoostHelpUrl) };
		}
		public static object Box(RaidSeasonData[] x) {
			return x.Select(y => Box_RaidSeasonData(y)).ToArray();
		}
		public static object Box_RaidSeasonData(RaidSeasonData x) {
			return new object[] { Box_RaidId(x.raidId), Box_ServerTime(x.startTime), Box_ServerTime(x.endTime), Box_ServerTime(x.rewardReceivableTimeLimit), Box_MessageDataId(x.commonBossNameId), Box_string(x.bannerImageUrl), Box_string(x.bannerInfoUrl), Box_RaidKeyLotteryGroupId(x.keyLotteryGroupId), Box_string(x.rpBoostHelpUrl) };
		}
		public static object Box_RaidSeasonData(RaidSeasonData[] x) {
			return x.Select(y => Box_RaidSeasonData(y)).ToArray();
		}
		/// <summary>
		/// The table's single field is still wrapped in a one-entry array. The encoded form is
		/// [[season0, season1, ...]], not the bare list, and the decoder reads the list from index
		/// 0.
		/// </summary>
		public static void Unbox(out RaidSeasonDataTable x, IDecoded o) {
			x = new RaidSeasonDataTable();
			var y = o.UnboxArray();
			Unbox_RaidSeasonData(out x.seasons, y[0]);
		}
		public static void Unbox(out RaidSeasonDataTable[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new RaidSeasonDataTable[y.Length];
			for (int i = 0; i < y.Length; i++) { Unbox_RaidSeasonDataTable(out x[i], y[i]); }
		}
		public static void Unbox_RaidSeasonDataTable(out RaidSeasonDataTable x, IDecoded o) {
			x = new RaidSeasonDataTable();
			var y = o.UnboxArray();
			Unbox_RaidSeasonData(out x.seasons, y[0]);
		}
		public static void Unbox_RaidSeasonDataTable(out RaidSeasonDataTable[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new RaidSeasonDataTable[y.Length];
			for (int i = 0; i < y.Length; i++) { Unbox_RaidSeasonDataTable(out x[i], y[i]); }
		}
		public static object Box(RaidSeasonDataTable x) {
			// The seasons list is wrapped in an outer one-element array to match what the table
			// decoders read at index 0.
			return new object[] { Box_RaidSeasonData(x.seasons) };
		}
		public static object Box(RaidSeasonDataTable[] x) {
			return x.Select(y => Box_RaidSeasonDataTable(y)).ToArray();
		}
		public static object Box_RaidSeasonDataTable(RaidSeasonDataTable x) {
			return new object[] { Box_RaidSeasonData(x.seasons) };
		}
		public static object Box_RaidSeasonDataTable(RaidSeasonDataTable[] x) {
			return x.Select(y => Box_RaidSeasonDataTable(y)).ToArray();
		}
		/// <summary>
		/// Battle records use eleven positions, 0 through 10. CharacterUID appears twice (requestor
		/// at 2, last hitter at 8) and ServerTime twice (begin at 3, end at 4). Moving one of these
		/// would still decode but would fill the wrong field.
		/// </summary>
		public static void Unbox(out RaidBattleRecord x, IDecoded o) {
			x = new RaidBattleRecord();
			var y = o.UnboxArray();
			Unbox_RaidUID(out x.raidUID, y[0]);
			Unbox_RaidKeyId(out x.raidKeyId, y[1]);
			Unbox_CharacterUID(out x.requestorCUID, y[2]);
			Unbox_ServerTime(out x.beginTime, y[3]);
			Unbox_ServerTime(out x.endTime, y[4]);
			Unbox_RaidBattleFinalResult(out x.result, y[5]);
			Unbox_uint(out x.clearTime, y[6]);
			// entryNum is decoded as a byte.
			Unbox_byte(out x.entryNum, y[7]);
			Unbox_CharacterUID(out x.lastHitCUID, y[8]);
			Unbox_RaidResultRewardState(out x.rewardState, y[9]);
			Unbox_NpcStatusId(out x.bossId, y[10]);
		}
		public static void Unbox(out RaidBattleRecord[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new RaidBattleRecord[y.Length];
			for (int i = 0; i < y.Length; i++) { Unbox_RaidBattleRecord(out x[i], y[i]); }
		}
		/// <summary>
		/// Same eleven-index layout as the overloaded Unbox above. The GmsvRaidBattleRecords
		/// decoders call this name for their record lists.
		/// </summary>
		public static void Unbox_RaidBattleRecord(out RaidBattleRecord x, IDecoded o) {
			x = new RaidBattleRecord();
			var y = o.UnboxArray();
			Unbox_RaidUID(out x.raidUID, y[0]);
			Unbox_RaidKeyId(out x.raidKeyId, y[1]);
			Unbox_CharacterUID(out x.requestorCUID, y[2]);
			Unbox_ServerTime(out x.beginTime, y[3]);
			Unbox_ServerTime(out x.endTime, y[4]);
			Unbox_RaidBattleFinalResult(out x.result, y[5]);
			Unbox_uint(out x.clearTime, y[6]);
			Unbox_byte(out x.entryNum, y[7]);
			Unbox_CharacterUID(out x.lastHitCUID, y[8]);
			Unbox_RaidResultRewardState(out x.rewardState, y[9]);
			Unbox_NpcStatusId(out x.bossId, y[10]);
		}
		public static void Unbox_RaidBattleRecord(out RaidBattleRecord[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new RaidBattleRecord[y.Length];
			for (int i = 0; i < y.Length; i++) { Unbox_RaidBattleRecord(out x[i], y[i]); }
		}
		public static object Box(RaidBattleRecord x) {
			// The entries are emitted in the same 0 to 10 order the decoders read. A change to one
			// side must be made on all four RaidBattleRecord bodies.
			return new object[] { Box_RaidUID(x.raidUID), Box_RaidKeyId(x.raidKeyId), Box_CharacterUID(x.requestorCUID), Box_ServerTime(x.beginTime), Box_ServerTime(x.endTime), Box_RaidBattleFinalResult(x.result), Box_uint(x.clearTime), Box_byte(x.entryNum), Box_CharacterUID(x.lastHitCUID), Box_RaidResultRewardState(x.rewardState), Box_NpcStatusId(x.bossId) };
		}
		public static object Box(RaidBattleRecord[] x) {
			return x.Select(y => Box_RaidBattleRecord(y)).ToArray();
		}
		public static object Box_RaidBattleRecord(RaidBattleRecord x) {
			return new object[] { Box_RaidUID(x.raidUID), Box_RaidKeyId(x.raidKeyId), Box_CharacterUID(x.requestorCUID), Box_ServerTime(x.beginTime), Box_ServerTime(x.endTime), Box_RaidBattleFinalResult(x.result), Box_uint(x.clearTime), Box_byte(x.entryNum), Box_CharacterUID(x.lastHitCUID), Box_RaidResultRewardState(x.rewardState), Box_NpcStatusId(x.bossId) };
		}
		public static object Box_RaidBattleRecord(RaidBattleRecord[] x) {
			return x.Select(y => Box_RaidBattleRecord(y)).ToArray();
		}
		/// <summary>
		/// The request carries the character at index 0 and the raid at index 1.
		/// </summary>
		public static void Unbox(out GmsvRequestRaidBattleRecords x, IDecoded o) {
			x = new GmsvRequestRaidBattleRecords();
			var y = o.UnboxArray();
			Unbox_CharacterUID(out x.cuid, y[0]);
			Unbox_RaidId(out x.raidId, y[1]);
		}
		public static void Unbox(out GmsvRequestRaidBattleRecords[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new GmsvRequestRaidBattleRecords[y.Length];
			for (int i = 0; i < y.Length; i++) { Unbox_GmsvRequestRaidBattleRecords(out x[i], y[i]); }
		}
		public static void Unbox_GmsvRequestRaidBattleRecords(out GmsvRequestRaidBattleRecords x, IDecoded o) {
			x = new GmsvRequestRaidBattleRecords();
			var y = o.UnboxArray();
			Unbox_CharacterUID(out x.cuid, y[0]);
			Unbox_RaidId(out x.raidId, y[1]);
		}
		public static void Unbox_GmsvRequestRaidBattleRecords(out GmsvRequestRaidBattleRecords[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new GmsvRequestRaidBattleRecords[y.Length];
			for (int i = 0; i < y.Length; i++) { Unbox_GmsvRequestRaidBattleRecords(out x[i], y[i]); }
		}
		public static object Box(GmsvRequestRaidBattleRecords x) {
			return new object[] { Box_CharacterUID(x.cuid), Box_RaidId(x.raidId) };
		}
		public static object Box(GmsvRequestRaidBattleRecords[] x) {
			return x.Select(y => Box_GmsvRequestRaidBattleRecords(y)).ToArray();
		}
		public static object Box_GmsvRequestRaidBattleRecords(GmsvRequestRaidBattleRecords x) {
			return new object[] { Box_CharacterUID(x.cuid), Box_RaidId(x.raidId) };
		}
		public static object Box_GmsvRequestRaidBattleRecords(GmsvRequestRaidBattleRecords[] x) {
			return x.Select(y => Box_GmsvRequestRaidBattleRecords(y)).ToArray();
		}
		/// <summary>
		/// A single-field message is still encoded as a one-entry array, [raidUID], not as the bare
		/// value.
		/// </summary>
		public static void Unbox(out GmsvShowRaidFinalResultRequest x, IDecoded o) {
			x = new GmsvShowRaidFinalResultRequest();
			var y = o.UnboxArray();
			Unbox_RaidUID(out x.raidUID, y[0]);
		}
		public static void Unbox(out GmsvShowRaidFinalResultRequest[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new GmsvShowRaidFinalResultRequest[y.Length];
			for (int i = 0; i < y.Length; i++) { Unbox_GmsvShowRaidFinalResultRequest(out x[i], y[i]); }
		}
		public static void Unbox_GmsvShowRaidFinalResultRequest(out GmsvShowRaidFinalResultRequest x, IDecoded o) {
			x = new GmsvShowRaidFinalResultRequest();
			var y = o.UnboxArray();
			Unbox_RaidUID(out x.raidUID, y[0]);
		}
		public static void Unbox_GmsvShowRaidFinalResultRequest(out GmsvShowRaidFinalResultRequest[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new GmsvShowRaidFinalResultRequest[y.Length];
			for (int i = 0; i < y.Length; i++) { Unbox_GmsvShowRaidFinalResultRequest(out x[i], y[i]); }
		}
		/// <summary>
		/// The one-element array matches the index-0 read in both decoders for this request.
		/// </summary>
		public static object Box(GmsvShowRaidFinalResultRequest x) {
			return new object[] { Box_RaidUID(x.raidUID) };
		}
		public static object Box(GmsvShowRaidFinalResultRequest[] x) {
			return x.Select(y => Box_GmsvShowRaidFinalResultRequest(y)).ToArray();
		}
		public static object Box_GmsvShowRaidFinalResultRequest(GmsvShowRaidFinalResultRequest x) {
			return new object[] { Box_RaidUID(x.raidUID) };
		}
		public static object Box_GmsvShowRaidFinalResultRequest(GmsvShowRaidFinalResultRequest[] x) {
			return x.Select(y => Box_GmsvShowRaidFinalResultRequest(y)).ToArray();
		}
		/// <summary>
		/// The record list sits at index 0. Each element goes through the array overload of
		/// Unbox_RaidBattleRecord, so every entry must be an eleven-entry record array.
		/// </summary>
		public static void Unbox(out GmsvRaidBattleRecords x, IDecoded o) {
			x = new GmsvRaidBattleRecords();
			var y = o.UnboxArray();
			Unbox_RaidBattleRecord(out x.battleRecords, y[0]);
		}
		public static void Unbox(out GmsvRaidBattleRecords[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new GmsvRaidBattleRecords[y.Length];
			for (int i = 0; i < y.Length; i++) { Unbox_GmsvRaidBattleRecords(out x[i], y[i]); }
		}
		public static void Unbox_GmsvRaidBattleRecords(out GmsvRaidBattleRecords x, IDecoded o) {
			x = new GmsvRaidBattleRecords();
			var y = o.UnboxArray();
			Unbox_RaidBattleRecord(out x.battleRecords, y[0]);
		}
		public static void Unbox_GmsvRaidBattleRecords(out GmsvRaidBattleRecords[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new GmsvRaidBattleRecords[y.Length];
			for (int i = 0; i < y.Length; i++) { Unbox_GmsvRaidBattleRecords(out x[i], y[i]); }
		}
		public static object Box(GmsvRaidBattleRecords x) {
			// Encodes as [[record0, record1, ...]], where each record is the eleven-entry array
			// built by Box_RaidBattleRecord.
			return new object[] { Box_RaidBattleRecord(x.battleRecords) };
		}
		public static object Box(GmsvRaidBattleRecords[] x) {
			return x.Select(y => Box_GmsvRaidBattleRecords(y)).ToArray();
		}
		public static object Box_GmsvRaidBattleRecords(GmsvRaidBattleRecords x) {
			return new object[] { Box_RaidBattleRecord(x.battleRecords) };
		}
		public static object Box_GmsvRaidBattleRecords(GmsvRaidBattleRecords[] x) {
			return x.Select(y => Box_GmsvRaidBattleRecords(y)).ToArray();
		}
		/// <summary>
		/// Reward entries are [number, weight, commodities]. number and weight are both uint, so
		/// swapping their indices would decode cleanly but with the wrong meanings.
		/// </summary>
		public static void Unbox(out RaidRewardData x, IDecoded o) {
			x = new RaidRewardData();
			var y = o.UnboxArray();
			Unbox_uint(out x.number, y[0]);
			Unbox_uint(out x.weight, y[1]);
			// commodities at index 2 is decoded by Unbox_t_Commodity, whose overload is chosen
			// from the field's declared type.
			Unbox_t_Commodity(out x.commodities, y[2]);
		}
		public static void Unbox(out RaidRewardData[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new RaidRewardData[y.Length];
			for (int i = 0; i < y.Length; i++) { Unbox_RaidRewardData(out x[i], y[i]); }
		}
		public static void Unbox_RaidRewardData(out RaidRewardData x, IDecoded o) {
			x = new RaidRewardData();
			var y = o.UnboxArray();
			Unbox_uint(out x.number, y[0]);
			Unbox_uint(out x.weight, y[1]);
			Unbox_t_Commodity(out x.commodities, y[2]);
		}
		public static void Unbox_RaidRewardData(out RaidRewardData[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new RaidRewardData[y.Length];
			for (int i = 0; i < y.Length; i++) { Unbox_RaidRewardData(out x[i], y[i]); }
		}
		/// <summary>
		/// Emits number, weight and commodities in the order the two RaidRewardData decoders read
		/// them.
		/// </summary>
		public static object Box(RaidRewardData x) {
			return new object[] { Box_uint(x.number), Box_uint(x.weight), Box_t_Commodity(x.commodities) };
		}
		public static object Box(RaidRewardData[] x) {
			return x.Select(y => Box_RaidRewardData(y)).ToArray();
		}
		public static object Box_RaidRewardData(RaidRewardData x) {
			return new object[] { Box_uint(x.number), Box_uint(x.weight), Box_t_Commodity(x.commodities) };
		}
		public static object Box_RaidRewardData(RaidRewardData[] x) {
			return x.Select(y => Box_RaidRewardData(y)).ToArray();
		}
		/// <summary>
		/// winPoint is at 0 and losePoint at 1. Both are GuildPoint, so the index order alone
		/// decides which value is which.
		/// </summary>
		public static void Unbox(out RaidGuildPointRewardData x, IDecoded o) {
			x = new RaidGuildPointRewardData();
			var y = o.UnboxArray();
			Unbox_GuildPoint(out x.winPoint, y[0]);
			Unbox_GuildPoint(out x.losePoint, y[1]);
		}
		public static void Unbox(out RaidGuildPointRewardData[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new RaidGuildPointRewardData[y.Length];
			for (int i = 0; i < y.Length; i++) { Unbox_RaidGuildPointRewardData(out x[i], y[i]); }
		}
		public static void Unbox_RaidGuildPointRewardData(out RaidGuildPointRewardData x, IDecoded o) {
			x = new RaidGuildPointRewardData();
			var y = o.UnboxArray();
			Unbox_GuildPoint(out x.winPoint, y[0]);
			Unbox_GuildPoint(out x.losePoint, y[1]);
		}
		public static void Unbox_RaidGuildPointRewardData(out RaidGuildPointRewardData[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new RaidGuildPointRewardData[y.Length];
			for (int i = 0; i < y.Length; i++) { Unbox_RaidGuildPointRewardData(out x[i], y[i]); }
		}
		/// <summary>
		/// Writes winPoint before losePoint, mirroring the decoders. Reversing the order on one
		/// side would swap win and lose rewards without any error.
		/// </summary>
		public static object Box(RaidGuildPointRewardData x) {
			return new object[] { Box_GuildPoint(x.winPoint), Box_GuildPoint(x.losePoint) };
		}
		public static object Box(RaidGuildPointRewardData[] x) {
			return x.Select(y => Box_RaidGuildPointRewardData(y)).ToArray();
		}
		/// <summary>
		/// Identical to the overloaded Box above. It is provided for callers that refer to the
		/// boxing method by its suffixed name.
		/// </summary>
		public static object Box_RaidGuildPointRewardData(RaidGuildPointRewardData x) {
			return new object[] { Box_GuildPoint(x.winPoint), Box_GuildPoint(x.losePoint) };
		}
	}
}
