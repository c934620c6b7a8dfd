/*
 * Converts the raid-entry messages and the joinable-raid record between typed objects and a
 * positional form. Unboxing calls UnboxArray on an IDecoded and reads each field by a fixed index
 * through a per-field helper. Boxing builds an object[] from the per-field Box helpers in that
 * same index order. Array overloads apply the single-item conversion to each element and keep the
 * count and order. The only rule linking the two directions is that every field's position in Box
 * must match its index in Unbox.
 */
using System.Linq;

namespace SolteRex {
	public static partial class Boxers {
		/// <summary>
		/// Allocates the result first, then passes each field by reference to a field-level Unbox
		/// helper. Index 0 is the raid UID, 1 the required points and 2 the current points. Entries
		/// past index 2 are never read. Nothing checks the length, so a shorter decoded array
		/// reaches the indexer with a position that does not exist.
		/// </summary>
		public static void Unbox_GmsvConfirmationToEntryRaidBattle(out GmsvConfirmationToEntryRaidBattle x, IDecoded o) {
			// The object has to exist before any of its fields can be passed as out arguments
			// below.
			x = new GmsvConfirmationToEntryRaidBattle();
			var d = o.UnboxArray();
			Unbox_RaidUID(out x.raidUID, d[0]);
			// Indexes 1 and 2 are both decoded by Unbox_RaidPoint, so swapping them here or in the
			// Box methods would still compile. It would quietly exchange the required and current
			// point values.
			Unbox_RaidPoint(out x.requirementRaidPoint, d[1]);
			Unbox_RaidPoint(out x.currentPoint, d[2]);
		}
		

		/// <summary>
		/// The result is exactly as long as the decoded array, so an empty input gives a
		/// zero-length array. Each out x[i] writes the decoded element straight into its slot, for
		/// example three entries fill x[0], x[1] and x[2] in that order.
		/// </summary>
		public static void Unbox_GmsvConfirmationToEntryRaidBattle(out GmsvConfirmationToEntryRaidBattle[] x, IDecoded o) {
			var d = o.UnboxArray();
			x = new GmsvConfirmationToEntryRaidBattle[d.Length];
			for (int i = 0; i < d.Length; i++)
				Unbox_GmsvConfirmationToEntryRaidBattle(out x[i], d[i]);
		}
		

		/// <summary>
		/// Builds the same three-slot layout that Unbox_GmsvConfirmationToEntryRaidBattle reads, so
		/// a boxed value unboxes back field for field.
		/// </summary>
		public static object Box(GmsvConfirmationToEntryRaidBattle x) {
			return new object[] { Box_RaidUID(x.raidUID), Box_RaidPoint(x.requirementRaidPoint), Box_RaidPoint(x.currentPoint) };
		}

		/// <summary>
		/// Boxes each element with Box_GmsvConfirmationToEntryRaidBattle rather than with this
		/// overload's single-item twin. LINQ's Select throws ArgumentNullException when the array
		/// itself is null.
		/// </summary>
		public static object Box(GmsvConfirmationToEntryRaidBattle[] x) {
			return x.Select(y => Box_GmsvConfirmationToEntryRaidBattle(y)).ToArray();
		}

		/// <summary>
		/// Gives the same output as Box(GmsvConfirmationToEntryRaidBattle). Both must change
		/// together if the layout changes.
		/// </summary>
		public static object Box_GmsvConfirmationToEntryRaidBattle(GmsvConfirmationToEntryRaidBattle x) {
			return new object[] { Box_RaidUID(x.raidUID), Box_RaidPoint(x.requirementRaidPoint), Box_RaidPoint(x.currentPoint) };
		}

		/// <summary>
		/// Keeps element order, so element i of the input becomes element i of the returned
		/// object[].
		/// </summary>
		public static object Box_GmsvConfirmationToEntryRaidBattle(GmsvConfirmationToEntryRaidBattle[] x) {
			return x.Select(y => Box_GmsvConfirmationToEntryRaidBattle(y)).ToArray();
		}

		/// <summary>
		/// Unlike the entry confirmation, this layout carries no raid UID. Index 0 is the required
		/// points and index 1 the current points, both read with the same helper.
		/// </summary>
		public static void Unbox(out GmsvConfirmationToReEntryRaidBattle x, IDecoded o) {
			x = new GmsvConfirmationToReEntryRaidBattle();
			var d = o.UnboxArray();
			Unbox_RaidPoint(out x.requirementRaidPoint, d[0]);
			Unbox_RaidPoint(out x.currentPoint, d[1]);
		}
		

		/// <summary>
		/// Delegates per element to Unbox_GmsvConfirmationToReEntryRaidBattle, which reads the same
		/// two-slot layout as the overload above.
		/// </summary>
		public static void Unbox(out GmsvConfirmationToReEntryRaidBattle[] x, IDecoded o) {
			var d = o.UnboxArray();
			x = new GmsvConfirmationToReEntryRaidBattle[d.Length];
			for (int i = 0; i < d.Length; i++)
				Unbox_GmsvConfirmationToReEntryRaidBattle(out x[i], d[i]);
		}
		

		/// <summary>
		/// Matches Unbox(out GmsvConfirmationToReEntryRaidBattle) index for index. A change to one
		/// needs the same change to the other.
		/// </summary>
		public static void Unbox_GmsvConfirmationToReEntryRaidBattle(out GmsvConfirmationToReEntryRaidBattle x, IDecoded o) {
			x = new GmsvConfirmationToReEntryRaidBattle();
			var d = o.UnboxArray();
			Unbox_RaidPoint(out x.requirementRaidPoint, d[0]);
			Unbox_RaidPoint(out x.currentPoint, d[1]);
		}
		

		/// <summary>
		/// Zero decoded elements give an empty array, not null.
		/// </summary>
		public static void Unbox_GmsvConfirmationToReEntryRaidBattle(out GmsvConfirmationToReEntryRaidBattle[] x, IDecoded o) {
			var d = o.UnboxArray();
			x = new GmsvConfirmationToReEntryRaidBattle[d.Length];
			for (int i = 0; i < d.Length; i++)
				Unbox_GmsvConfirmationToReEntryRaidBattle(out x[i], d[i]);
		}
		

		/// <summary>
		/// Writes the two point fields at the positions the unboxers read them from: required
		/// first, current second.
		/// </summary>
		public static object Box(GmsvConfirmationToReEntryRaidBattle x) {
			return new object[] { Box_RaidPoint(x.requirementRaidPoint), Box_RaidPoint(x.currentPoint) };
		}

		public static object Box(GmsvConfirmationToReEntryRaidBattle[] x) {
			return x.Select(y => Box_GmsvConfirmationToReEntryRaidBattle(y)).ToArray();
		}

		/// <summary>
		/// Same two-element output as Box(GmsvConfirmationToReEntryRaidBattle).
		/// </summary>
		public static object Box_GmsvConfirmationToReEntryRaidBattle(GmsvConfirmationToReEntryRaidBattle x) {
			return new object[] { Box_RaidPoint(x.requirementRaidPoint), Box_RaidPoint(x.currentPoint) };
		}

		public static object Box_GmsvConfirmationToReEntryRaidBattle(GmsvConfirmationToReEntryRaidBattle[] x) {
			return x.Select(y => Box_GmsvConfirmationToReEntryRaidBattle(y)).ToArray();
		}

		/// <summary>
		/// Index 0 is the raid UID and index 1 is usingRP, the points to spend. The field names
		/// tell it apart from the confirmation layout, which puts two point values after the UID.
		/// </summary>
		public static void Unbox(out GmsvEntryRaidBattle x, IDecoded o) {
			x = new GmsvEntryRaidBattle();
			var d = o.UnboxArray();
			Unbox_RaidUID(out x.raidUID, d[0]);
			Unbox_RaidPoint(out x.usingRP, d[1]);
		}
		

		/// <summary>
		/// Decodes each element through Unbox_GmsvEntryRaidBattle, so each element must itself
		/// unbox to an array of at least two entries.
		/// </summary>
		public static void Unbox(out GmsvEntryRaidBattle[] x, IDecoded o) {
			var d = o.UnboxArray();
			x = new GmsvEntryRaidBattle[d.Length];
			for (int i = 0; i < d.Length; i++)
				Unbox_GmsvEntryRaidBattle(out x[i], d[i]);
		}
		

		/// <summary>
		/// Identical in layout to Unbox(out GmsvEntryRaidBattle).
		/// </summary>
		public static void Unbox_GmsvEntryRaidBattle(out GmsvEntryRaidBattle x, IDecoded o) {
			x = new GmsvEntryRaidBattle();
			var d = o.UnboxArray();
			Unbox_RaidUID(out x.raidUID, d[0]);
			Unbox_RaidPoint(out x.usingRP, d[1]);
		}
		

		public static void Unbox_GmsvEntryRaidBattle(out GmsvEntryRaidBattle[] x, IDecoded o) {
			var d = o.UnboxArray();
			x = new GmsvEntryRaidBattle[d.Length];
			for (int i = 0; i < d.Length; i++)
				Unbox_GmsvEntryRaidBattle(out x[i], d[i]);
		}
		

		/// <summary>
		/// The UID comes first and usingRP second, matching the unboxers.
		/// </summary>
		public static object Box(GmsvEntryRaidBattle x) {
			return new object[] { Box_RaidUID(x.raidUID), Box_RaidPoint(x.usingRP) };
		}

		public static object Box(GmsvEntryRaidBattle[] x) {
			return x.Select(y => Box_GmsvEntryRaidBattle(y)).ToArray();
		}

		/// <summary>
		/// Duplicates Box(GmsvEntryRaidBattle). The array overloads call this one.
		/// </summary>
		public static object Box_GmsvEntryRaidBattle(GmsvEntryRaidBattle x) {
			return new object[] { Box_RaidUID(x.raidUID), Box_RaidPoint(x.usingRP) };
		}

		public static object Box_GmsvEntryRaidBattle(GmsvEntryRaidBattle[] x) {
			return x.Select(y => Box_GmsvEntryRaidBattle(y)).ToArray();
		}

		/// <summary>
		/// The single result field is still wrapped in a one-element array, so the decoded value
		/// must be an array whose index 0 holds the result.
		/// </summary>
		public static void Unbox(out GmsvEntryingRaidBattleResult x, IDecoded o) {
			x = new GmsvEntryingRaidBattleResult();
			var d = o.UnboxArray();
			Unbox_EntryingRaidBattleResult(out x.result, d[0]);
		}
		

		public static void Unbox(out GmsvEntryingRaidBattleResult[] x, IDecoded o) {
			var d = o.UnboxArray();
			x = new GmsvEntryingRaidBattleResult[d.Length];
			for (int i = 0; i < d.Length; i++)
				Unbox_GmsvEntryingRaidBattleResult(out x[i], d[i]);
		}
		

		/// <summary>
		/// Same one-slot read as Unbox(out GmsvEntryingRaidBattleResult).
		/// </summary>
		public static void Unbox_GmsvEntryingRaidBattleResult(out GmsvEntryingRaidBattleResult x, IDecoded o) {
			x = new GmsvEntryingRaidBattleResult();
			var d = o.UnboxArray();
			Unbox_EntryingRaidBattleResult(out x.result, d[0]);
		}
		

		public static void Unbox_GmsvEntryingRaidBattleResult(out GmsvEntryingRaidBattleResult[] x, IDecoded o) {
			var d = o.UnboxArray();
			x = new GmsvEntryingRaidBattleResult[d.Length];
			for (int i = 0; i < d.Length; i++)
				Unbox_GmsvEntryingRaidBattleResult(out x[i], d[i]);
		}
		

		/// <summary>
		/// Wraps the result in a one-element object[] rather than returning it bare, to keep the
		/// positional shape the unboxers expect.
		/// </summary>
		public static object Box(GmsvEntryingRaidBattleResult x) {
			return new object[] { Box_EntryingRaidBattleResult(x.result) };
		}

		public static object Box(GmsvEntryingRaidBattleResult[] x) {
			return x.Select(y => Box_GmsvEntryingRaidBattleResult(y)).ToArray();
		}

		public static object Box_GmsvEntryingRaidBattleResult(GmsvEntryingRaidBattleResult x) {
			return new object[] { Box_EntryingRaidBattleResult(x.result) };
		}

		public static object Box_GmsvEntryingRaidBattleResult(GmsvEntryingRaidBattleResult[] x) {
			return x.Select(y => Box_GmsvEntryingRaidBattleResult(y)).ToArray();
		}

		/// <summary>
		/// Index 0 carries the failure reason, decoded by its own helper. Any later entries are
		/// ignored.
		/// </summary>
		public static void Unbox(out GmsvEntryingRaidBattleFailureForWarp x, IDecoded o) {
			x = new GmsvEntryingRaidBattleFailureForWarp();
			var d = o.UnboxArray();
			Unbox_EntryingRaidBattleFailureReasonForWarp(out x.reason, d[0]);
		}
		

		public static void Unbox(out GmsvEntryingRaidBattleFailureForWarp[] x, IDecoded o) {
			var d = o.UnboxArray();
			x = new GmsvEntryingRaidBattleFailureForWarp[d.Length];
			for (int i = 0; i < d.Length; i++)
				Unbox_GmsvEntryingRaidBattleFailureForWarp(out x[i], d[i]);
		}
		

		/// <summary>
		/// Same single-slot read as the Unbox overload above.
		/// </summary>
		public static void Unbox_GmsvEntryingRaidBattleFailureForWarp(out GmsvEntryingRaidBattleFailureForWarp x, IDecoded o) {
			x = new GmsvEntryingRaidBattleFailureForWarp();
			var d = o.UnboxArray();
			Unbox_EntryingRaidBattleFailureReasonForWarp(out x.reason, d[0]);
		}
		

		public static void Unbox_GmsvEntryingRaidBattleFailureForWarp(out GmsvEntryingRaidBattleFailureForWarp[] x, IDecoded o) {
			var d = o.UnboxArray();
			x = new GmsvEntryingRaidBattleFailureForWarp[d.Length];
			for (int i = 0; i < d.Length; i++)
				Unbox_GmsvEntryingRaidBattleFailureForWarp(out x[i], d[i]);
		}
		

		/// <summary>
		/// Boxes the reason into slot 0 of a one-element array.
		/// </summary>
		public static object Box(GmsvEntryingRaidBattleFailureForWarp x) {
			return new object[] { Box_EntryingRaidBattleFailureReasonForWarp(x.reason) };
		}

		public static object Box(GmsvEntryingRaidBattleFailureForWarp[] x) {
			return x.Select(y => Box_GmsvEntryingRaidBattleFailureForWarp(y)).ToArray();
		}

		/// <summary>
		/// Both single-item Box methods for this type produce the same output.
		/// </summary>
		public static object Box_GmsvEntryingRaidBattleFailureForWarp(GmsvEntryingRaidBattleFailureForWarp x) {
			return new object[] { Box_EntryingRaidBattleFailureReasonForWarp(x.reason) };
		}

		public static object Box_GmsvEntryingRaidBattleFailureForWarp(GmsvEntryingRaidBattleFailureForWarp[] x) {
			return x.Select(y => Box_GmsvEntryingRaidBattleFailureForWarp(y)).ToArray();
		}

		/// <summary>
		/// Only the points to spend are carried, at index 0. There is no raid UID as in
		/// GmsvEntryRaidBattle.
		/// </summary>
		public static void Unbox(out GmsvRaidReEntryRequest x, IDecoded o) {
			x = new GmsvRaidReEntryRequest();
			var d = o.UnboxArray();
			Unbox_RaidPoint(out x.usingRP, d[0]);
		}
		

		public static void Unbox(out GmsvRaidReEntryRequest[] x, IDecoded o) {
			var d = o.UnboxArray();
			x = new GmsvRaidReEntryRequest[d.Length];
			for (int i = 0; i < d.Length; i++)
				Unbox_GmsvRaidReEntryRequest(out x[i], d[i]);
		}
		

		/// <summary>
		/// Reads the same single slot as Unbox(out GmsvRaidReEntryRequest).
		/// </summary>
		public static void Unbox_GmsvRaidReEntryRequest(out GmsvRaidReEntryRequest x, IDecoded o) {
			x = new GmsvRaidReEntryRequest();
			var d = o.UnboxArray();
			Unbox_RaidPoint(out x.usingRP, d[0]);
		}
		

		public static void Unbox_GmsvRaidReEntryRequest(out GmsvRaidReEntryRequest[] x, IDecoded o) {
			var d = o.UnboxArray();
			x = new GmsvRaidReEntryRequest[d.Length];
			for (int i = 0; i < d.Length; i++)
				Unbox_GmsvRaidReEntryRequest(out x[i], d[i]);
		}
		

		/// <summary>
		/// Produces a one-element array holding the boxed points.
		/// </summary>
		public static object Box(GmsvRaidReEntryRequest x) {
			return new object[] { Box_RaidPoint(x.usingRP) };
		}

		public static object Box(GmsvRaidReEntryRequest[] x) {
			return x.Select(y => Box_GmsvRaidReEntryRequest(y)).ToArray();
		}

		public static object Box_GmsvRaidReEntryRequest(GmsvRaidReEntryRequest x) {
			return new object[] { Box_RaidPoint(x.usingRP) };
		}

		public static object Box_GmsvRaidReEntryRequest(GmsvRaidReEntryRequest[] x) {
			return x.Select(y => Box_GmsvRaidReEntryRequest(y)).ToArray();
		}

		/// <summary>
		/// A one-slot wrapper around the re-entry result, decoded from index 0.
		/// </summary>
		public static void Unbox(out GmsvRaidReEntryResult x, IDecoded o) {
			x = new GmsvRaidReEntryResult();
			var d = o.UnboxArray();
			Unbox_RaidReEntryResult(out x.result, d[0]);
		}
		

		public static void Unbox(out GmsvRaidReEntryResult[] x, IDecoded o) {
			var d = o.UnboxArray();
			x = new GmsvRaidReEntryResult[d.Length];
			for (int i = 0; i < d.Length; i++)
				Unbox_GmsvRaidReEntryResult(out x[i], d[i]);
		}
		

		/// <summary>
		/// Same layout as Unbox(out GmsvRaidReEntryResult).
		/// </summary>
		public static void Unbox_GmsvRaidReEntryResult(out GmsvRaidReEntryResult x, IDecoded o) {
			x = new GmsvRaidReEntryResult();
			var d = o.UnboxArray();
			Unbox_RaidReEntryResult(out x.result, d[0]);
		}
		

		public static void Unbox_GmsvRaidReEntryResult(out GmsvRaidReEntryResult[] x, IDecoded o) {
			var d = o.UnboxArray();
			x = new GmsvRaidReEntryResult[d.Length];
			for (int i = 0; i < d.Length; i++)
				Unbox_GmsvRaidReEntryResult(out x[i], d[i]);
		}
		

		/// <summary>
		/// Wraps the boxed result in a one-element array.
		/// </summary>
		public static object Box(GmsvRaidReEntryResult x) {
			return new object[] { Box_RaidReEntryResult(x.result) };
		}

		public static object Box(GmsvRaidReEntryResult[] x) {
			return x.Select(y => Box_GmsvRaidReEntryResult(y)).ToArray();
		}

		public static object Box_GmsvRaidReEntryResult(GmsvRaidReEntryResult x) {
			return new object[] { Box_RaidReEntryResult(x.result) };
		}

		public static object Box_GmsvRaidReEntryResult(GmsvRaidReEntryResult[] x) {
			return x.Select(y => Box_GmsvRaidReEntryResult(y)).ToArray();
		}

		/// <summary>
		/// Reads eleven fixed positions in this order: UID, requester, key id, end time, boss id,
		/// the uint boss HP number, two doubles, and three flags. Any reorder must be mirrored in
		/// every Box and Unbox method for this type.
		/// </summary>
		public static void Unbox(out EntryableRaidBattle x, IDecoded o) {
			x = new EntryableRaidBattle();
			var d = o.UnboxArray();
			Unbox_RaidUID(out x.uid, d[0]);
			Unbox_CharacterUID(out x.requester, d[1]);
			Unbox_RaidKeyId(out x.keyId, d[2]);
			Unbox_ServerTime(out x.endTime, d[3]);
			Unbox_NpcStatusId(out x.bossId, d[4]);
			Unbox_uint(out x.bossHPNo, d[5]);
			// Indexes 6 and 7 are both doubles, so swapping the HP value and percentage would not
			// be caught by types.
			Unbox_double(out x.bossHPValue, d[6]);
			Unbox_double(out x.bossHPPercentage, d[7]);
			// Indexes 8 to 10 are all bools, so their order too is held only by position.
			Unbox_bool(out x.isAlreadyEntried, d[8]);
			Unbox_bool(out x.isSameGuild, d[9]);
			Unbox_bool(out x.isFriend, d[10]);
		}
		

		/// <summary>
		/// Each element must itself unbox to an eleven-entry array.
		/// </summary>
		public static void Unbox(out EntryableRaidBattle[] x, IDecoded o) {
			var d = o.UnboxArray();
			x = new EntryableRaidBattle[d.Length];
			for (int i = 0; i < d.Length; i++)
				Unbox_EntryableRaidBattle(out x[i], d[i]);
		}
		

		/// <summary>
		/// Must stay index-for-index equal to Unbox(out EntryableRaidBattle).
		/// </summary>
		public static void Unbox_EntryableRaidBattle(out EntryableRaidBattle x, IDecoded o) {
			x = new EntryableRaidBattle();
			var d = o.UnboxArray();
			Unbox_RaidUID(out x.uid, d[0]);
			Unbox_CharacterUID(out x.requester, d[1]);
			Unbox_RaidKeyId(out x.keyId, d[2]);
			Unbox_ServerTime(out x.endTime, d[3]);
			Unbox_NpcStatusId(out x.bossId, d[4]);
			Unbox_uint(out x.bossHPNo, d[5]);
			Unbox_double(out x.bossHPValue, d[6]);
			Unbox_double(out x.bossHPPercentage, d[7]);
			Unbox_bool(out x.isAlreadyEntried, d[8]);
			Unbox_bool(out x.isSameGuild, d[9]);
			Unbox_bool(out x.isFriend, d[10]);
		}
		

		/// <summary>
		/// An empty decoded array gives an empty result.
		/// </summary>
		public static void Unbox_EntryableRaidBattle(out EntryableRaidBattle[] x, IDecoded o) {
			var d = o.UnboxArray();
			x = new EntryableRaidBattle[d.Length];
			for (int i = 0; i < d.Length; i++)
				Unbox_EntryableRaidBattle(out x[i], d[i]);
		}
		

		/// <summary>
		/// Emits the eleven fields in the same order the unboxers read them, so index k here feeds
		/// d[k] there.
		/// </summary>
		public static object Box(EntryableRaidBattle x) {
			return new object[] { Box_RaidUID(x.uid), Box_CharacterUID(x.requester), Box_RaidKeyId(x.keyId), Box_ServerTime(x.endTime), Box_NpcStatusId(x.bossId), Box_uint(x.bossHPNo), Box_double(x.bossHPValue), Box_double(x.bossHPPercentage), Box_bool(x.isAlreadyEntried), Box_bool(x.isSameGuild), Box_bool(x.isFriend) };
		}

		public static object Box(EntryableRaidBattle[] x) {
			return x.Select(y => Box_EntryableRaidBattle(y)).ToArray();
		}

		/// <summary>
		/// Same eleven-slot output as Box(EntryableRaidBattle). The array overloads call this one.
		/// </summary>
		public static object Box_EntryableRaidBattle(EntryableRaidBattle x) {
			return new object[] { Box_RaidUID(x.uid), Box_CharacterUID(x.requester), Box_RaidKeyId(x.keyId), Box_ServerTime(x.endTime), Box_NpcStatusId(x.bossId), Box_uint(x.bossHPNo), Box_double(x.bossHPValue), Box_double(x.bossHPPercentage), Box_bool(x.isAlreadyEntried), Box_bool(x.isSameGuild), Box_bool(x.isFriend) };
		}

		public static object Box_EntryableRaidBattle(EntryableRaidBattle[] x) {
			return x.Select(y => Box_EntryableRaidBattle(y)).ToArray();
		}

		/// <summary>
		/// Only the difficulty is carried, at index 0.
		/// </summary>
		public static void Unbox(out GmsvRequestEntryableRaidBattleList x, IDecoded o) {
			x = new GmsvRequestEntryableRaidBattleList();
			var d = o.UnboxArray();
			Unbox_EntryableRaidDifficulty(out x.difficulty, d[0]);
		}
		

		public static void Unbox(out GmsvRequestEntryableRaidBattleList[] x, IDecoded o) {
			var d = o.UnboxArray();
			x = new GmsvRequestEntryableRaidBattleList[d.Length];
			for (int i = 0; i < d.Length; i++)
				Unbox_GmsvRequestEntryableRaidBattleList(out x[i], d[i]);
		}
		

		/// <summary>
		/// Same one-slot read as Unbox(out GmsvRequestEntryableRaidBattleList).
		/// </summary>
		public static void Unbox_GmsvRequestEntryableRaidBattleList(out GmsvRequestEntryableRaidBattleList x, IDecoded o) {
			x = new GmsvRequestEntryableRaidBattleList();
			var d = o.UnboxArray();
			Unbox_EntryableRaidDifficulty(out x.difficulty, d[0]);
		}
		

		public static void Unbox_GmsvRequestEntryableRaidBattleList(out GmsvRequestEntryableRaidBattleList[] x, IDecoded o) {
			var d = o.UnboxArray();
			x = new GmsvRequestEntryableRaidBattleList[d.Length];
			for (int i = 0; i < d.Length; i++)
				Unbox_GmsvRequestEntryableRaidBattleList(out x[i], d[i]);
		}
		

		/// <summary>
		/// Boxes the difficulty into a one-element array.
		/// </summary>
		public static object Box(GmsvRequestEntryableRaidBattleList x) {
			return new object[] { Box_EntryableRaidDifficulty(x.difficulty) };
		}

		public static object Box(GmsvRequestEntryableRaidBattleList[] x) {
			return x.Select(y => Box_GmsvRequestEntryableRaidBattleList(y)).ToArray();
		}

		public static object Box_GmsvRequestEntryableRaidBattleList(GmsvRequestEntryableRaidBattleList x) {
			return new object[] { Box_EntryableRaidDifficulty(x.difficulty) };
		}

		public static object Box_GmsvRequestEntryableRaidBattleList(GmsvRequestEntryableRaidBattleList[] x) {
			return x.Select(y => Box_GmsvRequestEntryableRaidBattleList(y)).ToArray();
		}

		/// <summary>
		/// The list field sits at index 0 as one nested element, so the whole collection occupies a
		/// single slot of the outer array. Which Unbox_EntryableRaidBattle overload is used depends
		/// on the declared type of list.
		/// </summary>
		public static void Unbox(out GmsvEntryableRaidBattleListForNoRandom x, IDecoded o) {
			x = new GmsvEntryableRaidBattleListForNoRandom();
			var d = o.UnboxArray();
			Unbox_EntryableRaidBattle(out x.list, d[0]);
		}
		

		public static void Unbox(out GmsvEntryableRaidBattleListForNoRandom[] x, IDecoded o) {
			var d = o.UnboxArray();
			x = new GmsvEntryableRaidBattleListForNoRandom[d.Length];
			for (int i = 0; i < d.Length; i++)
				Unbox_GmsvEntryableRaidBattleListForNoRandom(out x[i], d[i]);
		}
		

		/// <summary>
		/// Mirrors Unbox(out GmsvEntryableRaidBattleListForNoRandom).
		/// </summary>
		public static void Unbox_GmsvEntryableRaidBattleListForNoRandom(out GmsvEntryableRaidBattleListForNoRandom x, IDecoded o) {
			x = new GmsvEntryableRaidBattleListForNoRandom();
			var d = o.UnboxArray();
			Unbox_EntryableRaidBattle(out x.list, d[0]);
		}
		

		public static void Unbox_GmsvEntryableRaidBattleListForNoRandom(out GmsvEntryableRaidBattleListForNoRandom[] x, IDecoded o) {
			var d = o.UnboxArray();
			x = new GmsvEntryableRaidBattleListForNoRandom[d.Length];
			for (int i = 0; i < d.Length; i++)
				Unbox_GmsvEntryableRaidBattleListForNoRandom(out x[i], d[i]);
		}
		

		/// <summary>
		/// Puts the boxed list in slot 0, giving a one-element array whose only entry holds the
		/// nested encoding.
		/// </summary>
		public static object Box(GmsvEntryableRaidBattleListForNoRandom x) {
			return new object[] { Box_EntryableRaidBattle(x.list) };
		}

		public static object Box(GmsvEntryableRaidBattleListForNoRandom[] x) {
			return x.Select(y => Box_GmsvEntryableRaidBattleListForNoRandom(y)).ToArray();
		}

		public static object Box_GmsvEntryableRaidBattleListForNoRandom(GmsvEntryableRaidBattleListForNoRandom x) {
			return new object[] { Box_EntryableRaidBattle(x.list) };
		}

		public static object Box_GmsvEntryableRaidBattleListForNoRandom(GmsvEntryableRaidBattleListForNoRandom[] x) {
			return x.Select(y => Box_GmsvEntryableRaidBattleListForNoRandom(y)).ToArray();
		}

		/// <summary>
		/// Has the same positional shape as the NoRandom list message, so nothing in the decoded
		/// layout tells the two apart. The target type alone decides which one is built.
		/// </summary>
		public static void Unbox(out GmsvEntryableRaidBattleListForRandom x, IDecoded o) {
			x = new GmsvEntryableRaidBattleListForRandom();
			var d = o.UnboxArray();
			Unbox_EntryableRaidBattle(out x.list, d[0]);
		}
		

		public static void Unbox(out GmsvEntryableRaidBattleListForRandom[] x, IDecoded o) {
			var d = o.UnboxArray();
			x = new GmsvEntryableRaidBattleListForRandom[d.Length];
			for (int i = 0; i < d.Length; i++)
				Unbox_GmsvEntryableRaidBattleListForRandom(out x[i], d[i]);
		}
		

		/// <summary>
		/// Same read as Unbox(out GmsvEntryableRaidBattleListForRandom).
		/// </summary>
		public static void Unbox_GmsvEntryableRaidBattleListForRandom(out GmsvEntryableRaidBattleListForRandom x, IDecoded o) {
			x = new GmsvEntryableRaidBattleListForRandom();
			var d = o.UnboxArray();
			Unbox_EntryableRaidBattle(out x.list, d[0]);
		}
		

		public static void Unbox_GmsvEntryableRaidBattleListForRandom(out GmsvEntryableRaidBattleListForRandom[] x, IDecoded o) {
			var d = o.UnboxArray();
			x = new GmsvEntryableRaidBattleListForRandom[d.Length];
			for (int i = 0; i < d.Length; i++)
				Unbox_GmsvEntryableRaidBattleListForRandom(out x[i], d[i]);
		}
		

		/// <summary>
		/// Output is shaped exactly like the NoRandom Box result.
		/// </summary>
		public static object Box(GmsvEntryableRaidBattleListForRandom x) {
			return new object[] { Box_EntryableRaidBattle(x.list) };
		}

		public static object Box(GmsvEntryableRaidBattleListForRandom[] x) {
			return x.Select(y => Box_GmsvEntryableRaidBattleListForRandom(y)).ToArray();
		}

		public static object Box_GmsvEntryableRaidBattleListForRandom(GmsvEntryableRaidBattleListForRandom x) {
			return new object[] { Box_EntryableRaidBattle(x.list) };
		}

		/// <summary>
		/// Boxes each wrapper in order through Box_GmsvEntryableRaidBattleListForRandom, giving an
		/// object[] of one-element arrays.
		/// </summary>
		public static object Box_GmsvEntryableRaidBattleListForRandom(GmsvEntryableRaidBattleListForRandom[] x) {
			return x.Select(y => Box_GmsvEntryableRaidBattleListForRandom(y)).ToArray();
		}
	}
}
