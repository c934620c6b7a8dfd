/*
 * Converts dungeon, reward and class-change message types to and from a positional form: boxing
 * turns a message into an object array whose slots hold its boxed fields in a fixed order, and
 * unboxing reads an IDecoded value as an array and fills fields from the same slots. Nested types
 * reuse one another's converters, so a reward reply boxes and decodes its rewardInfo through the
 * DungeonRewardItemInfo methods. Most types have a plain Box/Unbox overload and a suffixed twin
 * with an identical body, and each array form sends every element through the suffixed
 * single-element method. For every type, Box and Unbox must agree on slot order, or a round trip
 * puts values into the wrong fields.
 */
using System.Linq;
using System.Runtime.CompilerServices;

namespace SolteRex
{
	public static partial class Boxers
	{
		/// <summary>
		/// Boxes each request through the single-element Box_ method and gathers the results into a
		/// new object array of the same length. An empty input gives an empty array, and a null
		/// input throws from Select before any element is boxed.
		/// </summary>
		public static object Box_GmsvJustLookingDungeonRequest(GmsvJustLookingDungeonRequest[] x)
		{
			return x.Select(y => Box_GmsvJustLookingDungeonRequest(y)).ToArray();
		}
		/// <summary>
		/// The result type has no fields, so the fresh instance is returned as is and no slot of
		/// the decoded array is read, whatever its length.
		/// </summary>
		public static void Unbox(out GmsvJustLookingDungeonResult x, IDecoded o)
		{
			x = new GmsvJustLookingDungeonResult();
			var t = o.UnboxArray();
		}
		/// <summary>
		/// Allocates an output array as long as the decoded array, then decodes each slot straight
		/// into x[i] with the suffixed single-element method. A decoded array of three entries
		/// gives three results, and an empty one gives an empty array.
		/// </summary>
		public static void Unbox(out GmsvJustLookingDungeonResult[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new GmsvJustLookingDungeonResult[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_GmsvJustLookingDungeonResult(out x[i], t[i]);
		}
		/// <summary>
		/// Same body as the plain Unbox overload above it, so any change to this type's layout has
		/// to be made in both.
		/// </summary>
		public static void Unbox_GmsvJustLookingDungeonResult(out GmsvJustLookingDungeonResult x, IDecoded o)
		{
			x = new GmsvJustLookingDungeonResult();
			var t = o.UnboxArray();
		}
		public static void Unbox_GmsvJustLookingDungeonResult(out GmsvJustLookingDungeonResult[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new GmsvJustLookingDungeonResult[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_GmsvJustLookingDungeonResult(out x[i], t[i]);
		}
		/// <summary>
		/// A fieldless type boxes to a new empty object array on each call, which the matching
		/// Unbox accepts because it reads no slots.
		/// </summary>
		public static object Box(GmsvJustLookingDungeonResult x)
		{
			return new object[]{};
		}
		/// <summary>
		/// Output length equals x.Length; two results box to two separate empty arrays, giving [[],
		/// []].
		/// </summary>
		public static object Box(GmsvJustLookingDungeonResult[] x)
		{
			return x.Select(y => Box_GmsvJustLookingDungeonResult(y)).ToArray();
		}
		public static object Box_GmsvJustLookingDungeonResult(GmsvJustLookingDungeonResult x)
		{
			return new object[]{};
		}
		public static object Box_GmsvJustLookingDungeonResult(GmsvJustLookingDungeonResult[] x)
		{
			return x.Select(y => Box_GmsvJustLookingDungeonResult(y)).ToArray();
		}
		/// <summary>
		/// The request carries no fields, so decoding only creates a new instance and reads nothing
		/// from the decoded array.
		/// </summary>
		public static void Unbox(out GmsvOpenNewDungeonGuideRequest x, IDecoded o)
		{
			x = new GmsvOpenNewDungeonGuideRequest();
			var t = o.UnboxArray();
		}
		/// <summary>
		/// Output length follows the decoded array, with each entry decoded by the suffixed
		/// single-element method.
		/// </summary>
		public static void Unbox(out GmsvOpenNewDungeonGuideRequest[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new GmsvOpenNewDungeonGuideRequest[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_GmsvOpenNewDungeonGuideRequest(out x[i], t[i]);
		}
		public static void Unbox_GmsvOpenNewDungeonGuideRequest(out GmsvOpenNewDungeonGuideRequest x, IDecoded o)
		{
			x = new GmsvOpenNewDungeonGuideRequest();
			var t = o.UnboxArray();
		}
		public static void Unbox_GmsvOpenNewDungeonGuideRequest(out GmsvOpenNewDungeonGuideRequest[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new GmsvOpenNewDungeonGuideRequest[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_GmsvOpenNewDungeonGuideRequest(out x[i], t[i]);
		}
		/// <summary>
		/// Boxes to an empty slot list, mirroring the Unbox overloads that read nothing.
		/// </summary>
		public static object Box(GmsvOpenNewDungeonGuideRequest x)
		{
			return new object[]{};
		}
		public static object Box(GmsvOpenNewDungeonGuideRequest[] x)
		{
			return x.Select(y => Box_GmsvOpenNewDungeonGuideRequest(y)).ToArray();
		}
		public static object Box_GmsvOpenNewDungeonGuideRequest(GmsvOpenNewDungeonGuideRequest x)
		{
			return new object[]{};
		}
		public static object Box_GmsvOpenNewDungeonGuideRequest(GmsvOpenNewDungeonGuideRequest[] x)
		{
			return x.Select(y => Box_GmsvOpenNewDungeonGuideRequest(y)).ToArray();
		}
		/// <summary>
		/// Slot 0 holds ret as a bool. A decoded array with no entries fails at t[0], while any
		/// entries after slot 0 are ignored.
		/// </summary>
		public static void Unbox(out GmsvOpenNewDungeonGuideResult x, IDecoded o)
		{
			x = new GmsvOpenNewDungeonGuideResult();
			var t = o.UnboxArray();
			Unbox_bool(out x.ret, t[0]);
		}
		public static void Unbox(out GmsvOpenNewDungeonGuideResult[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new GmsvOpenNewDungeonGuideResult[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_GmsvOpenNewDungeonGuideResult(out x[i], t[i]);
		}
		/// <summary>
		/// Reads the same slot as the plain Unbox overload, so the two must change together.
		/// </summary>
		public static void Unbox_GmsvOpenNewDungeonGuideResult(out GmsvOpenNewDungeonGuideResult x, IDecoded o)
		{
			x = new GmsvOpenNewDungeonGuideResult();
			var t = o.UnboxArray();
			Unbox_bool(out x.ret, t[0]);
		}
		public static void Unbox_GmsvOpenNewDungeonGuideResult(out GmsvOpenNewDungeonGuideResult[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new GmsvOpenNewDungeonGuideResult[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_GmsvOpenNewDungeonGuideResult(out x[i], t[i]);
		}
		/// <summary>
		/// Puts ret in slot 0 to match what Unbox reads; with ret set to true the result is a
		/// one-element array holding Box_bool(true).
		/// </summary>
		public static object Box(GmsvOpenNewDungeonGuideResult x)
		{
			return new object[]{Box_bool(x.ret)};
		}
		/// <summary>
		/// Each element becomes its own one-slot array, so n results box to n nested arrays.
		/// </summary>
		public static object Box(GmsvOpenNewDungeonGuideResult[] x)
		{
			return x.Select(y => Box_GmsvOpenNewDungeonGuideResult(y)).ToArray();
		}
		public static object Box_GmsvOpenNewDungeonGuideResult(GmsvOpenNewDungeonGuideResult x)
		{
			return new object[]{Box_bool(x.ret)};
		}
		public static object Box_GmsvOpenNewDungeonGuideResult(GmsvOpenNewDungeonGuideResult[] x)
		{
			return x.Select(y => Box_GmsvOpenNewDungeonGuideResult(y)).ToArray();
		}
		/// <summary>
		/// No fields are carried, so the decoded array is never indexed and any length is accepted.
		/// </summary>
		public static void Unbox(out GmsvRequestToShowDungeonList x, IDecoded o)
		{
			x = new GmsvRequestToShowDungeonList();
			var t = o.UnboxArray();
		}
		public static void Unbox(out GmsvRequestToShowDungeonList[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new GmsvRequestToShowDungeonList[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_GmsvRequestToShowDungeonList(out x[i], t[i]);
		}
		public static void Unbox_GmsvRequestToShowDungeonList(out GmsvRequestToShowDungeonList x, IDecoded o)
		{
			x = new GmsvRequestToShowDungeonList();
			var t = o.UnboxArray();
		}
		public static void Unbox_GmsvRequestToShowDungeonList(out GmsvRequestToShowDungeonList[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new GmsvRequestToShowDungeonList[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_GmsvRequestToShowDungeonList(out x[i], t[i]);
		}
		/// <summary>
		/// Boxes to a new empty array, the same shape the fieldless Unbox overloads accept.
		/// </summary>
		public static object Box(GmsvRequestToShowDungeonList x)
		{
			return new object[]{};
		}
		public static object Box(GmsvRequestToShowDungeonList[] x)
		{
			return x.Select(y => Box_GmsvRequestToShowDungeonList(y)).ToArray();
		}
		public static object Box_GmsvRequestToShowDungeonList(GmsvRequestToShowDungeonList x)
		{
			return new object[]{};
		}
		public static object Box_GmsvRequestToShowDungeonList(GmsvRequestToShowDungeonList[] x)
		{
			return x.Select(y => Box_GmsvRequestToShowDungeonList(y)).ToArray();
		}
		/// <summary>
		/// Slot 0 holds dungeonListData and is decoded by Unbox_t_DungeonListData, so its inner
		/// shape is set by that method rather than here.
		/// </summary>
		public static void Unbox(out GmsvToShowDungeonList x, IDecoded o)
		{
			x = new GmsvToShowDungeonList();
			var t = o.UnboxArray();
			Unbox_t_DungeonListData(out x.dungeonListData, t[0]);
		}
		public static void Unbox(out GmsvToShowDungeonList[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new GmsvToShowDungeonList[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_GmsvToShowDungeonList(out x[i], t[i]);
		}
		public static void Unbox_GmsvToShowDungeonList(out GmsvToShowDungeonList x, IDecoded o)
		{
			x = new GmsvToShowDungeonList();
			var t = o.UnboxArray();
			Unbox_t_DungeonListData(out x.dungeonListData, t[0]);
		}
		public static void Unbox_GmsvToShowDungeonList(out GmsvToShowDungeonList[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new GmsvToShowDungeonList[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_GmsvToShowDungeonList(out x[i], t[i]);
		}
		/// <summary>
		/// Wraps the boxed dungeonListData as the only slot, which is the slot 0 that Unbox reads
		/// back.
		/// </summary>
		public static object Box(GmsvToShowDungeonList x)
		{
			return new object[]{Box_t_DungeonListData(x.dungeonListData)};
		}
		public static object Box(GmsvToShowDungeonList[] x)
		{
			return x.Select(y => Box_GmsvToShowDungeonList(y)).ToArray();
		}
		public static object Box_GmsvToShowDungeonList(GmsvToShowDungeonList x)
		{
			return new object[]{Box_t_DungeonListData(x.dungeonListData)};
		}
		public static object Box_GmsvToShowDungeonList(GmsvToShowDungeonList[] x)
		{
			return x.Select(y => Box_GmsvToShowDungeonList(y)).ToArray();
		}
		/// <summary>
		/// Slot 0 holds dungeonId, decoded by Unbox_DungeonId; an empty decoded array fails at
		/// t[0].
		/// </summary>
		public static void Unbox(out GmsvCompleteDungeon x, IDecoded o)
		{
			x = new GmsvCompleteDungeon();
			var t = o.UnboxArray();
			Unbox_DungeonId(out x.dungeonId, t[0]);
		}
		public static void Unbox(out GmsvCompleteDungeon[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new GmsvCompleteDungeon[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_GmsvCompleteDungeon(out x[i], t[i]);
		}
		public static void Unbox_GmsvCompleteDungeon(out GmsvCompleteDungeon x, IDecoded o)
		{
			x = new GmsvCompleteDungeon();
			var t = o.UnboxArray();
			Unbox_DungeonId(out x.dungeonId, t[0]);
		}
		public static void Unbox_GmsvCompleteDungeon(out GmsvCompleteDungeon[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new GmsvCompleteDungeon[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_GmsvCompleteDungeon(out x[i], t[i]);
		}
		/// <summary>
		/// Boxes dungeonId into slot 0, matching the slot Unbox reads.
		/// </summary>
		public static object Box(GmsvCompleteDungeon x)
		{
			return new object[]{Box_DungeonId(x.dungeonId)};
		}
		public static object Box(GmsvCompleteDungeon[] x)
		{
			return x.Select(y => Box_GmsvCompleteDungeon(y)).ToArray();
		}
		public static object Box_GmsvCompleteDungeon(GmsvCompleteDungeon x)
		{
			return new object[]{Box_DungeonId(x.dungeonId)};
		}
		public static object Box_GmsvCompleteDungeon(GmsvCompleteDungeon[] x)
		{
			return x.Select(y => Box_GmsvCompleteDungeon(y)).ToArray();
		}
		/// <summary>
		/// The stage request carries no fields, so nothing beyond creating the instance is done
		/// with the decoded array.
		/// </summary>
		public static void Unbox(out GmsvGoToNextStage x, IDecoded o)
		{
			x = new GmsvGoToNextStage();
			var t = o.UnboxArray();
		}
		public static void Unbox(out GmsvGoToNextStage[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new GmsvGoToNextStage[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_GmsvGoToNextStage(out x[i], t[i]);
		}
		public static void Unbox_GmsvGoToNextStage(out GmsvGoToNextStage x, IDecoded o)
		{
			x = new GmsvGoToNextStage();
			var t = o.UnboxArray();
		}
		public static void Unbox_GmsvGoToNextStage(out GmsvGoToNextStage[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new GmsvGoToNextStage[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_GmsvGoToNextStage(out x[i], t[i]);
		}
		/// <summary>
		/// Boxes to a new empty array on each call.
		/// </summary>
		public static object Box(GmsvGoToNextStage x)
		{
			return new object[]{};
		}
		public static object Box(GmsvGoToNextStage[] x)
		{
			return x.Select(y => Box_GmsvGoToNextStage(y)).ToArray();
		}
		public static object Box_GmsvGoToNextStage(GmsvGoToNextStage x)
		{
			return new object[]{};
		}
		public static object Box_GmsvGoToNextStage(GmsvGoToNextStage[] x)
		{
			return x.Select(y => Box_GmsvGoToNextStage(y)).ToArray();
		}
		/// <summary>
		/// Three slots in fixed order: 0 is dungeonId, 1 is hasReceivedFirstReward, 2 is
		/// pickupRewardItems. A decoded array shorter than three fails at the first missing index,
		/// and extra entries are ignored.
		/// </summary>
		public static void Unbox(out DungeonRewardItemInfo x, IDecoded o)
		{
			x = new DungeonRewardItemInfo();
			var t = o.UnboxArray();
			Unbox_DungeonId(out x.dungeonId, t[0]);
			Unbox_bool(out x.hasReceivedFirstReward, t[1]);
			Unbox_PickupRewardItemData(out x.pickupRewardItems, t[2]);
		}
		/// <summary>
		/// Each element is itself a three-slot array, decoded in turn by the suffixed
		/// single-element method.
		/// </summary>
		public static void Unbox(out DungeonRewardItemInfo[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new DungeonRewardItemInfo[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_DungeonRewardItemInfo(out x[i], t[i]);
		}
		public static void Unbox_DungeonRewardItemInfo(out DungeonRewardItemInfo x, IDecoded o)
		{
			x = new DungeonRewardItemInfo();
			var t = o.UnboxArray();
			Unbox_DungeonId(out x.dungeonId, t[0]);
			Unbox_bool(out x.hasReceivedFirstReward, t[1]);
			Unbox_PickupRewardItemData(out x.pickupRewardItems, t[2]);
		}
		public static void Unbox_DungeonRewardItemInfo(out DungeonRewardItemInfo[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new DungeonRewardItemInfo[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_DungeonRewardItemInfo(out x[i], t[i]);
		}
		/// <summary>
		/// Builds the three slots in the order Unbox reads them; swapping two entries here without
		/// changing Unbox would decode the bool into the wrong field. A value with
		/// hasReceivedFirstReward set to false boxes to [boxed dungeonId, boxed false, boxed
		/// items].
		/// </summary>
		public static object Box(DungeonRewardItemInfo x)
		{
			return new object[]{Box_DungeonId(x.dungeonId), Box_bool(x.hasReceivedFirstReward), Box_PickupRewardItemData(x.pickupRewardItems)};
		}
		public static object Box(DungeonRewardItemInfo[] x)
		{
			return x.Select(y => Box_DungeonRewardItemInfo(y)).ToArray();
		}
		public static object Box_DungeonRewardItemInfo(DungeonRewardItemInfo x)
		{
			return new object[]{Box_DungeonId(x.dungeonId), Box_bool(x.hasReceivedFirstReward), Box_PickupRewardItemData(x.pickupRewardItems)};
		}
		public static object Box_DungeonRewardItemInfo(DungeonRewardItemInfo[] x)
		{
			return x.Select(y => Box_DungeonRewardItemInfo(y)).ToArray();
		}
		/// <summary>
		/// Slot 0 holds groupId, decoded by Unbox_DungeonGroupId.
		/// </summary>
		public static void Unbox(out GmsvRequestDungeonRewardItemInfo x, IDecoded o)
		{
			x = new GmsvRequestDungeonRewardItemInfo();
			var t = o.UnboxArray();
			Unbox_DungeonGroupId(out x.groupId, t[0]);
		}
		public static void Unbox(out GmsvRequestDungeonRewardItemInfo[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new GmsvRequestDungeonRewardItemInfo[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_GmsvRequestDungeonRewardItemInfo(out x[i], t[i]);
		}
		public static void Unbox_GmsvRequestDungeonRewardItemInfo(out GmsvRequestDungeonRewardItemInfo x, IDecoded o)
		{
			x = new GmsvRequestDungeonRewardItemInfo();
			var t = o.UnboxArray();
			Unbox_DungeonGroupId(out x.groupId, t[0]);
		}
		public static void Unbox_GmsvRequestDungeonRewardItemInfo(out GmsvRequestDungeonRewardItemInfo[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new GmsvRequestDungeonRewardItemInfo[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_GmsvRequestDungeonRewardItemInfo(out x[i], t[i]);
		}
		/// <summary>
		/// Boxes groupId as the only slot, the same position Unbox reads.
		/// </summary>
		public static object Box(GmsvRequestDungeonRewardItemInfo x)
		{
			return new object[]{Box_DungeonGroupId(x.groupId)};
		}
		public static object Box(GmsvRequestDungeonRewardItemInfo[] x)
		{
			return x.Select(y => Box_GmsvRequestDungeonRewardItemInfo(y)).ToArray();
		}
		public static object Box_GmsvRequestDungeonRewardItemInfo(GmsvRequestDungeonRewardItemInfo x)
		{
			return new object[]{Box_DungeonGroupId(x.groupId)};
		}
		public static object Box_GmsvRequestDungeonRewardItemInfo(GmsvRequestDungeonRewardItemInfo[] x)
		{
			return x.Select(y => Box_GmsvRequestDungeonRewardItemInfo(y)).ToArray();
		}
		/// <summary>
		/// Slot 0 is groupId and slot 1 is a nested array decoded by Unbox_DungeonRewardItemInfo,
		/// so the full decoded shape is two levels deep: [groupId, [dungeonId,
		/// hasReceivedFirstReward, pickupRewardItems]].
		/// </summary>
		public static void Unbox(out GmsvReplyDungeonRewardItemInfo x, IDecoded o)
		{
			x = new GmsvReplyDungeonRewardItemInfo();
			var t = o.UnboxArray();
			Unbox_DungeonGroupId(out x.groupId, t[0]);
			Unbox_DungeonRewardItemInfo(out x.rewardInfo, t[1]);
		}
		public static void Unbox(out GmsvReplyDungeonRewardItemInfo[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new GmsvReplyDungeonRewardItemInfo[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_GmsvReplyDungeonRewardItemInfo(out x[i], t[i]);
		}
		public static void Unbox_GmsvReplyDungeonRewardItemInfo(out GmsvReplyDungeonRewardItemInfo x, IDecoded o)
		{
			x = new GmsvReplyDungeonRewardItemInfo();
			var t = o.UnboxArray();
			Unbox_DungeonGroupId(out x.groupId, t[0]);
			Unbox_DungeonRewardItemInfo(out x.rewardInfo, t[1]);
		}
		public static void Unbox_GmsvReplyDungeonRewardItemInfo(out GmsvReplyDungeonRewardItemInfo[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new GmsvReplyDungeonRewardItemInfo[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_GmsvReplyDungeonRewardItemInfo(out x[i], t[i]);
		}
		/// <summary>
		/// Produces the same two-level shape Unbox reads, with rewardInfo boxed through
		/// Box_DungeonRewardItemInfo as slot 1.
		/// </summary>
		public static object Box(GmsvReplyDungeonRewardItemInfo x)
		{
			return new object[]{Box_DungeonGroupId(x.groupId), Box_DungeonRewardItemInfo(x.rewardInfo)};
		}
		public static object Box(GmsvReplyDungeonRewardItemInfo[] x)
		{
			return x.Select(y => Box_GmsvReplyDungeonRewardItemInfo(y)).ToArray();
		}
		public static object Box_GmsvReplyDungeonRewardItemInfo(GmsvReplyDungeonRewardItemInfo x)
		{
			return new object[]{Box_DungeonGroupId(x.groupId), Box_DungeonRewardItemInfo(x.rewardInfo)};
		}
		public static object Box_GmsvReplyDungeonRewardItemInfo(GmsvReplyDungeonRewardItemInfo[] x)
		{
			return x.Select(y => Box_GmsvReplyDungeonRewardItemInfo(y)).ToArray();
		}
		/// <summary>
		/// Slot 0 is targetClass, decoded by Unbox_e_Class, and slot 1 is the toResetSkills bool;
		/// fewer than two entries fail at the missing index.
		/// </summary>
		public static void Unbox(out GmsvRequestChangingToHigherClass x, IDecoded o)
		{
			x = new GmsvRequestChangingToHigherClass();
			var t = o.UnboxArray();
			Unbox_e_Class(out x.targetClass, t[0]);
			Unbox_bool(out x.toResetSkills, t[1]);
		}
		public static void Unbox(out GmsvRequestChangingToHigherClass[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new GmsvRequestChangingToHigherClass[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_GmsvRequestChangingToHigherClass(out x[i], t[i]);
		}
		public static void Unbox_GmsvRequestChangingToHigherClass(out GmsvRequestChangingToHigherClass x, IDecoded o)
		{
			x = new GmsvRequestChangingToHigherClass();
			var t = o.UnboxArray();
			Unbox_e_Class(out x.targetClass, t[0]);
			Unbox_bool(out x.toResetSkills, t[1]);
		}
		public static void Unbox_GmsvRequestChangingToHigherClass(out GmsvRequestChangingToHigherClass[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new GmsvRequestChangingToHigherClass[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_GmsvRequestChangingToHigherClass(out x[i], t[i]);
		}
		/// <summary>
		/// Writes targetClass then toResetSkills, the order Unbox expects.
		/// </summary>
		public static object Box(GmsvRequestChangingToHigherClass x)
		{
			return new object[]{Box_e_Class(x.targetClass), Box_bool(x.toResetSkills)};
		}
		public static object Box(GmsvRequestChangingToHigherClass[] x)
		{
			return x.Select(y => Box_GmsvRequestChangingToHigherClass(y)).ToArray();
		}
		public static object Box_GmsvRequestChangingToHigherClass(GmsvRequestChangingToHigherClass x)
		{
			return new object[]{Box_e_Class(x.targetClass), Box_bool(x.toResetSkills)};
		}
		public static object Box_GmsvRequestChangingToHigherClass(GmsvRequestChangingToHigherClass[] x)
		{
			return x.Select(y => Box_GmsvRequestChangingToHigherClass(y)).ToArray();
		}
		/// <summary>
		/// Three slots: 0 is the success bool, 1 is afterClass decoded by Unbox_e_Class, and 2 is
		/// resultToResetSkills decoded by Unbox_ResultToResetSkills.
		/// </summary>
		public static void Unbox(out GmsvResponseChangingToHigherClass x, IDecoded o)
		{
			x = new GmsvResponseChangingToHigherClass();
			var t = o.UnboxArray();
			Unbox_bool(out x.success, t[0]);
			Unbox_e_Class(out x.afterClass, t[1]);
			Unbox_ResultToResetSkills(out x.resultToResetSkills, t[2]);
		}
		/// <summary>
		/// Output length follows the decoded array; each entry must itself hold the three slots the
		/// single-element method reads.
		/// </summary>
		public static void Unbox(out GmsvResponseChangingToHigherClass[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new GmsvResponseChangingToHigherClass[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_GmsvResponseChangingToHigherClass(out x[i], t[i]);
		}
		public static void Unbox_GmsvResponseChangingToHigherClass(out GmsvResponseChangingToHigherClass x, IDecoded o)
		{
			x = new GmsvResponseChangingToHigherClass();
			var t = o.UnboxArray();
			Unbox_bool(out x.success, t[0]);
			Unbox_e_Class(out x.afterClass, t[1]);
			Unbox_ResultToResetSkills(out x.resultToResetSkills, t[2]);
		}
		public static void Unbox_GmsvResponseChangingToHigherClass(out GmsvResponseChangingToHigherClass[] x, IDecoded o)
		{
			var t = o.UnboxArray();
			x = new GmsvResponseChangingToHigherClass[t.Length];
			for(var i = 0; i < t.Length; ++i) Unbox_GmsvResponseChangingToHigherClass(out x[i], t[i]);
		}
		/// <summary>
		/// Boxes success, afterClass and resultToResetSkills in slot order 0, 1, 2, so the result
		/// always has three entries that match the Unbox layout.
		/// </summary>
		public static object Box(GmsvResponseChangingToHigherClass x)
		{
			return new object[]{Box_bool(x.success), Box_e_Class(x.afterClass), Box_ResultToResetSkills(x.resultToResetSkills)};
		}
		public static object Box(GmsvResponseChangingToHigherClass[] x)
		{
			return x.Select(y => Box_GmsvResponseChangingToHigherClass(y)).ToArray();
		}
		/// <summary>
		/// Same body as the plain Box overload above, so a change to the slot layout has to be made
		/// in both.
		/// </summary>
		public static object Box_GmsvResponseChangingToHigherClass(GmsvResponseChangingToHigherClass x)
		{
			return new object[]{Box_bool(x.success), Box_e_Class(x.afterClass), Box_ResultToResetSkills(x.resultToResetSkills)};
		}
	}
}
