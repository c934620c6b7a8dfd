/*
 * Converts revival, mission, dungeon, movement-speed and character-status messages to and from a
 * positional object-array form. Each Box method builds an object[] whose slots hold the boxed
 * fields in a fixed order, and each Unbox method reads the same slots back from an IDecoded value
 * through UnboxArray. Every type has two equivalent entry points, an overloaded Box/Unbox and a
 * type-named Box_X/Unbox_X, and the array forms map element by element onto the single-value named
 * methods. Field order is the only thing linking the two directions, so a Box and its matching
 * Unbox must use the same fields at the same indices. A nested message is handled by its own
 * Box_X/Unbox_X, so a message inside a message becomes an object array inside an object array.
 */
using System.Linq;

namespace SolteRex
{
	public static partial class Boxers
	{
		/// <summary>
		/// Boxes each element through the single-value Box_GmsvRaidOpenRevivalWindow, which gives
		/// an object[] the same length as x whose slots are boxed messages. A null x makes Select
		/// throw ArgumentNullException.
		/// </summary>
		public static object Box_GmsvRaidOpenRevivalWindow(GmsvRaidOpenRevivalWindow[] x)
		{
			return x.Select(y => Box_GmsvRaidOpenRevivalWindow(y)).ToArray();
		}
		/// <summary>
		/// GmsvTryToReviveByVLPoint has no fields to decode, so unboxing only creates a fresh
		/// instance.
		/// </summary>
		public static void Unbox(out GmsvTryToReviveByVLPoint x, IDecoded o)
		{
			x = new GmsvTryToReviveByVLPoint();
			// The decoded value is still read as an array and then dropped, matching Box, which
			// writes an empty object[] for this type.
			o.UnboxArray();
		}
		/// <summary>
		/// The outer decoded array sets the element count, and each slot is decoded by the
		/// type-named single-value Unbox. An empty outer array therefore gives a zero-length array,
		/// not null.
		/// </summary>
		public static void Unbox(out GmsvTryToReviveByVLPoint[] x, IDecoded o)
		{
			var _o = o.UnboxArray();
			x = new GmsvTryToReviveByVLPoint[_o.Length];
			for (int i = 0; i < _o.Length; i++)
				Unbox_GmsvTryToReviveByVLPoint(out x[i], _o[i]);
		}
		/// <summary>
		/// The boxed form is just an empty object[], so no part of x is read, and every instance
		/// boxes to the same shape.
		/// </summary>
		public static object Box(GmsvTryToReviveByVLPoint x)
		{
			return new object[]{};
		}
		/// <summary>
		/// Same element-by-element mapping as every array Box: two messages box to an object[2]
		/// that holds two empty object[] values.
		/// </summary>
		public static object Box(GmsvTryToReviveByVLPoint[] x)
		{
			return x.Select(y => Box_GmsvTryToReviveByVLPoint(y)).ToArray();
		}
		/// <summary>
		/// Same behaviour as the overloaded Unbox above. The array overloads call this named form,
		/// so if one changes without the other, the two entry points disagree.
		/// </summary>
		public static void Unbox_GmsvTryToReviveByVLPoint(out GmsvTryToReviveByVLPoint x, IDecoded o)
		{
			x = new GmsvTryToReviveByVLPoint();
			o.UnboxArray();
		}
		public static void Unbox_GmsvTryToReviveByVLPoint(out GmsvTryToReviveByVLPoint[] x, IDecoded o)
		{
			var _o = o.UnboxArray();
			x = new GmsvTryToReviveByVLPoint[_o.Length];
			for (int i = 0; i < _o.Length; i++)
				Unbox_GmsvTryToReviveByVLPoint(out x[i], _o[i]);
		}
		/// <summary>
		/// Named twin of Box(GmsvTryToReviveByVLPoint), called from the array Select lambdas.
		/// </summary>
		public static object Box_GmsvTryToReviveByVLPoint(GmsvTryToReviveByVLPoint x)
		{
			return new object[]{};
		}
		public static object Box_GmsvTryToReviveByVLPoint(GmsvTryToReviveByVLPoint[] x)
		{
			return x.Select(y => Box_GmsvTryToReviveByVLPoint(y)).ToArray();
		}
		/// <summary>
		/// Reads three slots in the order success, usablePoint, requirePoint, which must match the
		/// order Box writes. A decoded array with fewer than three elements throws
		/// IndexOutOfRangeException at the first missing index, and any extra elements are ignored.
		/// </summary>
		public static void Unbox(out GmsvResponseReviveByVLPoint x, IDecoded o)
		{
			x = new GmsvResponseReviveByVLPoint();
			var _o = o.UnboxArray();
			Unbox_bool(out x.success, _o[0]);
			Unbox_VLPoint(out x.usablePoint, _o[1]);
			Unbox_VLPoint(out x.requirePoint, _o[2]);
		}
		/// <summary>
		/// The overloaded array form passes each element to the named
		/// Unbox_GmsvResponseReviveByVLPoint, so both single-value versions must stay identical.
		/// </summary>
		public static void Unbox(out GmsvResponseReviveByVLPoint[] x, IDecoded o)
		{
			var _o = o.UnboxArray();
			x = new GmsvResponseReviveByVLPoint[_o.Length];
			for (int i = 0; i < _o.Length; i++)
				Unbox_GmsvResponseReviveByVLPoint(out x[i], _o[i]);
		}
		public static object Box(GmsvResponseReviveByVLPoint x)
		{
			// Example: success false with usable point U and required point R gives
			// object[]{Box_bool(false), Box_VLPoint(U), Box_VLPoint(R)}. Slot 1 is always the
			// usable amount and slot 2 the required one.
			return new object[]{Box_bool(x.success), Box_VLPoint(x.usablePoint), Box_VLPoint(x.requirePoint)};
		}
		public static object Box(GmsvResponseReviveByVLPoint[] x)
		{
			return x.Select(y => Box_GmsvResponseReviveByVLPoint(y)).ToArray();
		}
		/// <summary>
		/// Named twin of the overloaded Unbox above, with the same three slot positions.
		/// </summary>
		public static void Unbox_GmsvResponseReviveByVLPoint(out GmsvResponseReviveByVLPoint x, IDecoded o)
		{
			x = new GmsvResponseReviveByVLPoint();
			var _o = o.UnboxArray();
			Unbox_bool(out x.success, _o[0]);
			Unbox_VLPoint(out x.usablePoint, _o[1]);
			Unbox_VLPoint(out x.requirePoint, _o[2]);
		}
		public static void Unbox_GmsvResponseReviveByVLPoint(out GmsvResponseReviveByVLPoint[] x, IDecoded o)
		{
			var _o = o.UnboxArray();
			x = new GmsvResponseReviveByVLPoint[_o.Length];
			for (int i = 0; i < _o.Length; i++)
				Unbox_GmsvResponseReviveByVLPoint(out x[i], _o[i]);
		}
		/// <summary>
		/// Must write the same slot order as the overloaded Box, because either may produce data
		/// that either Unbox reads.
		/// </summary>
		public static object Box_GmsvResponseReviveByVLPoint(GmsvResponseReviveByVLPoint x)
		{
			return new object[]{Box_bool(x.success), Box_VLPoint(x.usablePoint), Box_VLPoint(x.requirePoint)};
		}
		public static object Box_GmsvResponseReviveByVLPoint(GmsvResponseReviveByVLPoint[] x)
		{
			return x.Select(y => Box_GmsvResponseReviveByVLPoint(y)).ToArray();
		}
		/// <summary>
		/// Four slots: character uid, the two float coordinates m_x then m_y, and the revival kind.
		/// Swapping indices 1 and 2 here or in Box would silently transpose the position, because
		/// both are floats and decode without error.
		/// </summary>
		public static void Unbox(out GmsvSomeoneRevivalNotify x, IDecoded o)
		{
			x = new GmsvSomeoneRevivalNotify();
			var _o = o.UnboxArray();
			Unbox_CharacterUID(out x.m_uid, _o[0]);
			Unbox_float(out x.m_x, _o[1]);
			Unbox_float(out x.m_y, _o[2]);
			Unbox_e_RevivalKind(out x.m_kind, _o[3]);
		}
		/// <summary>
		/// Each element of the outer array must itself be a four-slot array, as the single-value
		/// decoder requires.
		/// </summary>
		public static void Unbox(out GmsvSomeoneRevivalNotify[] x, IDecoded o)
		{
			var _o = o.UnboxArray();
			x = new GmsvSomeoneRevivalNotify[_o.Length];
			for (int i = 0; i < _o.Length; i++)
				Unbox_GmsvSomeoneRevivalNotify(out x[i], _o[i]);
		}
		public static void Unbox_GmsvSomeoneRevivalNotify(out GmsvSomeoneRevivalNotify x, IDecoded o)
		{
			x = new GmsvSomeoneRevivalNotify();
			var _o = o.UnboxArray();
			Unbox_CharacterUID(out x.m_uid, _o[0]);
			Unbox_float(out x.m_x, _o[1]);
			Unbox_float(out x.m_y, _o[2]);
			Unbox_e_RevivalKind(out x.m_kind, _o[3]);
		}
		public static void Unbox_GmsvSomeoneRevivalNotify(out GmsvSomeoneRevivalNotify[] x, IDecoded o)
		{
			var _o = o.UnboxArray();
			x = new GmsvSomeoneRevivalNotify[_o.Length];
			for (int i = 0; i < _o.Length; i++)
				Unbox_GmsvSomeoneRevivalNotify(out x[i], _o[i]);
		}
		/// <summary>
		/// Writes uid, x, y and kind at indices 0 to 3, the layout both Unbox versions read back.
		/// </summary>
		public static object Box(GmsvSomeoneRevivalNotify x)
		{
			return new object[]{Box_CharacterUID(x.m_uid), Box_float(x.m_x), Box_float(x.m_y), Box_e_RevivalKind(x.m_kind)};
		}
		public static object Box(GmsvSomeoneRevivalNotify[] x)
		{
			return x.Select(y => Box_GmsvSomeoneRevivalNotify(y)).ToArray();
		}
		public static object Box_GmsvSomeoneRevivalNotify(GmsvSomeoneRevivalNotify x)
		{
			return new object[]{Box_CharacterUID(x.m_uid), Box_float(x.m_x), Box_float(x.m_y), Box_e_RevivalKind(x.m_kind)};
		}
		public static object Box_GmsvSomeoneRevivalNotify(GmsvSomeoneRevivalNotify[] x)
		{
			return x.Select(y => Box_GmsvSomeoneRevivalNotify(y)).ToArray();
		}
		/// <summary>
		/// Single-field message: the uid still sits inside a one-element array rather than as a
		/// bare value, so the decoded input must be an array even for this one field.
		/// </summary>
		public static void Unbox(out GmsvReturnTownByCompulsionNotify x, IDecoded o)
		{
			x = new GmsvReturnTownByCompulsionNotify();
			var _o = o.UnboxArray();
			Unbox_CharacterUID(out x.m_uid, _o[0]);
		}
		public static void Unbox(out GmsvReturnTownByCompulsionNotify[] x, IDecoded o)
		{
			var _o = o.UnboxArray();
			x = new GmsvReturnTownByCompulsionNotify[_o.Length];
			for (int i = 0; i < _o.Length; i++)
				Unbox_GmsvReturnTownByCompulsionNotify(out x[i], _o[i]);
		}
		/// <summary>
		/// Example: any uid U boxes to object[]{Box_CharacterUID(U)}, an array of length one.
		/// </summary>
		public static object Box(GmsvReturnTownByCompulsionNotify x)
		{
			return new object[]{Box_CharacterUID(x.m_uid)};
		}
		public static object Box(GmsvReturnTownByCompulsionNotify[] x)
		{
			return x.Select(y => Box_GmsvReturnTownByCompulsionNotify(y)).ToArray();
		}
		public static void Unbox_GmsvReturnTownByCompulsionNotify(out GmsvReturnTownByCompulsionNotify x, IDecoded o)
		{
			x = new GmsvReturnTownByCompulsionNotify();
			var _o = o.UnboxArray();
			Unbox_CharacterUID(out x.m_uid, _o[0]);
		}
		public static void Unbox_GmsvReturnTownByCompulsionNotify(out GmsvReturnTownByCompulsionNotify[] x, IDecoded o)
		{
			var _o = o.UnboxArray();
			x = new GmsvReturnTownByCompulsionNotify[_o.Length];
			for (int i = 0; i < _o.Length; i++)
				Unbox_GmsvReturnTownByCompulsionNotify(out x[i], _o[i]);
		}
		public static object Box_GmsvReturnTownByCompulsionNotify(GmsvReturnTownByCompulsionNotify x)
		{
			return new object[]{Box_CharacterUID(x.m_uid)};
		}
		public static object Box_GmsvReturnTownByCompulsionNotify(GmsvReturnTownByCompulsionNotify[] x)
		{
			return x.Select(y => Box_GmsvReturnTownByCompulsionNotify(y)).ToArray();
		}
		/// <summary>
		/// t_MissionResult is decoded from four slots: map id, clear time through
		/// Unbox_MilliSeconds, clear rank and clear point. The per-field helpers do the
		/// type-specific conversion, and this method only fixes the positions.
		/// </summary>
		public static void Unbox(out t_MissionResult x, IDecoded o)
		{
			x = new t_MissionResult();
			var _o = o.UnboxArray();
			Unbox_MapId(out x.m_mapId, _o[0]);
			Unbox_MilliSeconds(out x.m_clearTime, _o[1]);
			Unbox_e_MissionClearRank(out x.m_clearRank, _o[2]);
			Unbox_GuildPoint(out x.m_clearPoint, _o[3]);
		}
		public static void Unbox(out t_MissionResult[] x, IDecoded o)
		{
			var _o = o.UnboxArray();
			x = new t_MissionResult[_o.Length];
			for (int i = 0; i < _o.Length; i++)
				Unbox_t_MissionResult(out x[i], _o[i]);
		}
		/// <summary>
		/// Example: map M cleared in T milliseconds with rank K and point P boxes to [Box_MapId(M),
		/// Box_MilliSeconds(T), Box_e_MissionClearRank(K), Box_GuildPoint(P)].
		/// GmsvTellClearedMissions reuses this shape nested in its slot 0.
		/// </summary>
		public static object Box(t_MissionResult x)
		{
			return new object[]{Box_MapId(x.m_mapId), Box_MilliSeconds(x.m_clearTime), Box_e_MissionClearRank(x.m_clearRank), Box_GuildPoint(x.m_clearPoint)};
		}
		public static object Box(t_MissionResult[] x)
		{
			return x.Select(y => Box_t_MissionResult(y)).ToArray();
		}
		public static void Unbox_t_MissionResult(out t_MissionResult x, IDecoded o)
		{
			x = new t_MissionResult();
			var _o = o.UnboxArray();
			Unbox_MapId(out x.m_mapId, _o[0]);
			Unbox_MilliSeconds(out x.m_clearTime, _o[1]);
			Unbox_e_MissionClearRank(out x.m_clearRank, _o[2]);
			Unbox_GuildPoint(out x.m_clearPoint, _o[3]);
		}
		public static void Unbox_t_MissionResult(out t_MissionResult[] x, IDecoded o)
		{
			var _o = o.UnboxArray();
			x = new t_MissionResult[_o.Length];
			for (int i = 0; i < _o.Length; i++)
				Unbox_t_MissionResult(out x[i], _o[i]);
		}
		public static object Box_t_MissionResult(t_MissionResult x)
		{
			return new object[]{Box_MapId(x.m_mapId), Box_MilliSeconds(x.m_clearTime), Box_e_MissionClearRank(x.m_clearRank), Box_GuildPoint(x.m_clearPoint)};
		}
		public static object Box_t_MissionResult(t_MissionResult[] x)
		{
			return x.Select(y => Box_t_MissionResult(y)).ToArray();
		}
		/// <summary>
		/// Two slots: map id at index 0 and the first reward receive time at index 1, decoded by
		/// Unbox_ServerTime.
		/// </summary>
		public static void Unbox(out t_MissionRewardReceiveTime x, IDecoded o)
		{
			x = new t_MissionRewardReceiveTime();
			var _o = o.UnboxArray();
			Unbox_MapId(out x.m_mapId, _o[0]);
			Unbox_ServerTime(out x.m_firstRewardReceiveTime, _o[1]);
		}
		public static void Unbox(out t_MissionRewardReceiveTime[] x, IDecoded o)
		{
			var _o = o.UnboxArray();
			x = new t_MissionRewardReceiveTime[_o.Length];
			for (int i = 0; i < _o.Length; i++)
				Unbox_t_MissionRewardReceiveTime(out x[i], _o[i]);
		}
		/// <summary>
		/// Same two-slot order as the Unbox above, and the value nested in slot 1 of
		/// GmsvTellClearedMissions.
		/// </summary>
		public static object Box(t_MissionRewardReceiveTime x)
		{
			return new object[]{Box_MapId(x.m_mapId), Box_ServerTime(x.m_firstRewardReceiveTime)};
		}
		public static object Box(t_MissionRewardReceiveTime[] x)
		{
			return x.Select(y => Box_t_MissionRewardReceiveTime(y)).ToArray();
		}
		public static void Unbox_t_MissionRewardReceiveTime(out t_MissionRewardReceiveTime x, IDecoded o)
		{
			x = new t_MissionRewardReceiveTime();
			var _o = o.UnboxArray();
			Unbox_MapId(out x.m_mapId, _o[0]);
			Unbox_ServerTime(out x.m_firstRewardReceiveTime, _o[1]);
		}
		public static void Unbox_t_MissionRewardReceiveTime(out t_MissionRewardReceiveTime[] x, IDecoded o)
		{
			var _o = o.UnboxArray();
			x = new t_MissionRewardReceiveTime[_o.Length];
			for (int i = 0; i < _o.Length; i++)
				Unbox_t_MissionRewardReceiveTime(out x[i], _o[i]);
		}
		public static object Box_t_MissionRewardReceiveTime(t_MissionRewardReceiveTime x)
		{
			return new object[]{Box_MapId(x.m_mapId), Box_ServerTime(x.m_firstRewardReceiveTime)};
		}
		public static object Box_t_MissionRewardReceiveTime(t_MissionRewardReceiveTime[] x)
		{
			return x.Select(y => Box_t_MissionRewardReceiveTime(y)).ToArray();
		}
		/// <summary>
		/// GmsvQueryClearedMissions holds only the character uid at slot 0.
		/// GmsvQueryCompletedDungeons boxes to the same one-uid shape, so only the type chosen at
		/// the call site tells the two apart, not the boxed data.
		/// </summary>
		public static void Unbox(out GmsvQueryClearedMissions x, IDecoded o)
		{
			x = new GmsvQueryClearedMissions();
			var _o = o.UnboxArray();
			Unbox_CharacterUID(out x.m_cuid, _o[0]);
		}
		public static void Unbox(out GmsvQueryClearedMissions[] x, IDecoded o)
		{
			var _o = o.UnboxArray();
			x = new GmsvQueryClearedMissions[_o.Length];
			for (int i = 0; i < _o.Length; i++)
				Unbox_GmsvQueryClearedMissions(out x[i], _o[i]);
		}
		/// <summary>
		/// Boxes the uid into a one-element array, the same layout the other single-uid queries in
		/// this file use.
		/// </summary>
		public static object Box(GmsvQueryClearedMissions x)
		{
			return new object[]{Box_CharacterUID(x.m_cuid)};
		}
		public static object Box(GmsvQueryClearedMissions[] x)
		{
			return x.Select(y => Box_GmsvQueryClearedMissions(y)).ToArray();
		}
		public static void Unbox_GmsvQueryClearedMissions(out GmsvQueryClearedMissions x, IDecoded o)
		{
			x = new GmsvQueryClearedMissions();
			var _o = o.UnboxArray();
			Unbox_CharacterUID(out x.m_cuid, _o[0]);
		}
		public static void Unbox_GmsvQueryClearedMissions(out GmsvQueryClearedMissions[] x, IDecoded o)
		{
			var _o = o.UnboxArray();
			x = new GmsvQueryClearedMissions[_o.Length];
			for (int i = 0; i < _o.Length; i++)
				Unbox_GmsvQueryClearedMissions(out x[i], _o[i]);
		}
		public static object Box_GmsvQueryClearedMissions(GmsvQueryClearedMissions x)
		{
			return new object[]{Box_CharacterUID(x.m_cuid)};
		}
		public static object Box_GmsvQueryClearedMissions(GmsvQueryClearedMissions[] x)
		{
			return x.Select(y => Box_GmsvQueryClearedMissions(y)).ToArray();
		}
		/// <summary>
		/// Slot 0 holds the missions and slot 1 the reward receive times. Each goes to the
		/// t_MissionResult or t_MissionRewardReceiveTime decoder, with the overload picked by the
		/// field's type, so the nested value follows the same positional rules as a top-level one.
		/// </summary>
		public static void Unbox(out GmsvTellClearedMissions x, IDecoded o)
		{
			x = new GmsvTellClearedMissions();
			var _o = o.UnboxArray();
			Unbox_t_MissionResult(out x.m_missions, _o[0]);
			Unbox_t_MissionRewardReceiveTime(out x.m_rewardReceiveTimes, _o[1]);
		}
		public static void Unbox(out GmsvTellClearedMissions[] x, IDecoded o)
		{
			var _o = o.UnboxArray();
			x = new GmsvTellClearedMissions[_o.Length];
			for (int i = 0; i < _o.Length; i++)
				Unbox_GmsvTellClearedMissions(out x[i], _o[i]);
		}
		/// <summary>
		/// The two nested values are boxed by their own Box_ methods, so the result is an object[2]
		/// whose slots are themselves boxed arrays, not flat fields.
		/// </summary>
		public static object Box(GmsvTellClearedMissions x)
		{
			return new object[]{Box_t_MissionResult(x.m_missions), Box_t_MissionRewardReceiveTime(x.m_rewardReceiveTimes)};
		}
		public static object Box(GmsvTellClearedMissions[] x)
		{
			return x.Select(y => Box_GmsvTellClearedMissions(y)).ToArray();
		}
		public static void Unbox_GmsvTellClearedMissions(out GmsvTellClearedMissions x, IDecoded o)
		{
			x = new GmsvTellClearedMissions();
			var _o = o.UnboxArray();
			Unbox_t_MissionResult(out x.m_missions, _o[0]);
			Unbox_t_MissionRewardReceiveTime(out x.m_rewardReceiveTimes, _o[1]);
		}
		public static void Unbox_GmsvTellClearedMissions(out GmsvTellClearedMissions[] x, IDecoded o)
		{
			var _o = o.UnboxArray();
			x = new GmsvTellClearedMissions[_o.Length];
			for (int i = 0; i < _o.Length; i++)
				Unbox_GmsvTellClearedMissions(out x[i], _o[i]);
		}
		public static object Box_GmsvTellClearedMissions(GmsvTellClearedMissions x)
		{
			return new object[]{Box_t_MissionResult(x.m_missions), Box_t_MissionRewardReceiveTime(x.m_rewardReceiveTimes)};
		}
		public static object Box_GmsvTellClearedMissions(GmsvTellClearedMissions[] x)
		{
			return x.Select(y => Box_GmsvTellClearedMissions(y)).ToArray();
		}
		/// <summary>
		/// Same one-slot uid layout as GmsvQueryClearedMissions. A decoded array with no element
		/// throws at index 0.
		/// </summary>
		public static void Unbox(out GmsvQueryCompletedDungeons x, IDecoded o)
		{
			x = new GmsvQueryCompletedDungeons();
			var _o = o.UnboxArray();
			Unbox_CharacterUID(out x.m_cuid, _o[0]);
		}
		public static void Unbox(out GmsvQueryCompletedDungeons[] x, IDecoded o)
		{
			var _o = o.UnboxArray();
			x = new GmsvQueryCompletedDungeons[_o.Length];
			for (int i = 0; i < _o.Length; i++)
				Unbox_GmsvQueryCompletedDungeons(out x[i], _o[i]);
		}
		/// <summary>
		/// Boxes the uid into a one-element array, the same shape Unbox expects at slot 0.
		/// </summary>
		public static object Box(GmsvQueryCompletedDungeons x)
		{
			return new object[]{Box_CharacterUID(x.m_cuid)};
		}
		public static object Box(GmsvQueryCompletedDungeons[] x)
		{
			return x.Select(y => Box_GmsvQueryCompletedDungeons(y)).ToArray();
		}
		public static void Unbox_GmsvQueryCompletedDungeons(out GmsvQueryCompletedDungeons x, IDecoded o)
		{
			x = new GmsvQueryCompletedDungeons();
			var _o = o.UnboxArray();
			Unbox_CharacterUID(out x.m_cuid, _o[0]);
		}
		public static void Unbox_GmsvQueryCompletedDungeons(out GmsvQueryCompletedDungeons[] x, IDecoded o)
		{
			var _o = o.UnboxArray();
			x = new GmsvQueryCompletedDungeons[_o.Length];
			for (int i = 0; i < _o.Length; i++)
				Unbox_GmsvQueryCompletedDungeons(out x[i], _o[i]);
		}
		public static object Box_GmsvQueryCompletedDungeons(GmsvQueryCompletedDungeons x)
		{
			return new object[]{Box_CharacterUID(x.m_cuid)};
		}
		public static object Box_GmsvQueryCompletedDungeons(GmsvQueryCompletedDungeons[] x)
		{
			return x.Select(y => Box_GmsvQueryCompletedDungeons(y)).ToArray();
		}
		/// <summary>
		/// m_dungeonIds is filled from slot 0 by Unbox_DungeonId, with the overload picked by the
		/// field's declared type.
		/// </summary>
		public static void Unbox(out GmsvTellCompletedDungeons x, IDecoded o)
		{
			x = new GmsvTellCompletedDungeons();
			var _o = o.UnboxArray();
			Unbox_DungeonId(out x.m_dungeonIds, _o[0]);
		}
		public static void Unbox(out GmsvTellCompletedDungeons[] x, IDecoded o)
		{
			var _o = o.UnboxArray();
			x = new GmsvTellCompletedDungeons[_o.Length];
			for (int i = 0; i < _o.Length; i++)
				Unbox_GmsvTellCompletedDungeons(out x[i], _o[i]);
		}
		/// <summary>
		/// The whole message is one slot holding the boxed dungeon ids, produced by Box_DungeonId
		/// for the field's type.
		/// </summary>
		public static object Box(GmsvTellCompletedDungeons x)
		{
			return new object[]{Box_DungeonId(x.m_dungeonIds)};
		}
		public static object Box(GmsvTellCompletedDungeons[] x)
		{
			return x.Select(y => Box_GmsvTellCompletedDungeons(y)).ToArray();
		}
		public static void Unbox_GmsvTellCompletedDungeons(out GmsvTellCompletedDungeons x, IDecoded o)
		{
			x = new GmsvTellCompletedDungeons();
			var _o = o.UnboxArray();
			Unbox_DungeonId(out x.m_dungeonIds, _o[0]);
		}
		public static void Unbox_GmsvTellCompletedDungeons(out GmsvTellCompletedDungeons[] x, IDecoded o)
		{
			var _o = o.UnboxArray();
			x = new GmsvTellCompletedDungeons[_o.Length];
			for (int i = 0; i < _o.Length; i++)
				Unbox_GmsvTellCompletedDungeons(out x[i], _o[i]);
		}
		public static object Box_GmsvTellCompletedDungeons(GmsvTellCompletedDungeons x)
		{
			return new object[]{Box_DungeonId(x.m_dungeonIds)};
		}
		public static object Box_GmsvTellCompletedDungeons(GmsvTellCompletedDungeons[] x)
		{
			return x.Select(y => Box_GmsvTellCompletedDungeons(y)).ToArray();
		}
		/// <summary>
		/// Four float slots in the order walk, run, lock, motion. All four have the same type, so
		/// this order matching Box is the only thing that keeps the speeds from being mixed up.
		/// </summary>
		public static void Unbox(out t_MoveSpeed x, IDecoded o)
		{
			x = new t_MoveSpeed();
			var _o = o.UnboxArray();
			Unbox_float(out x.m_walkSpeed, _o[0]);
			Unbox_float(out x.m_runSpeed, _o[1]);
			Unbox_float(out x.m_lockSpeed, _o[2]);
			Unbox_float(out x.m_motionSpeed, _o[3]);
		}
		public static void Unbox(out t_MoveSpeed[] x, IDecoded o)
		{
			var _o = o.UnboxArray();
			x = new t_MoveSpeed[_o.Length];
			for (int i = 0; i < _o.Length; i++)
				Unbox_t_MoveSpeed(out x[i], _o[i]);
		}
		/// <summary>
		/// Example: an array of two t_MoveSpeed values, boxed by the array form below, becomes an
		/// object[2] whose elements are each an object[4] of boxed floats.
		/// </summary>
		public static object Box(t_MoveSpeed x)
		{
			return new object[]{Box_float(x.m_walkSpeed), Box_float(x.m_runSpeed), Box_float(x.m_lockSpeed), Box_float(x.m_motionSpeed)};
		}
		public static object Box(t_MoveSpeed[] x)
		{
			return x.Select(y => Box_t_MoveSpeed(y)).ToArray();
		}
		public static void Unbox_t_MoveSpeed(out t_MoveSpeed x, IDecoded o)
		{
			x = new t_MoveSpeed();
			var _o = o.UnboxArray();
			Unbox_float(out x.m_walkSpeed, _o[0]);
			Unbox_float(out x.m_runSpeed, _o[1]);
			Unbox_float(out x.m_lockSpeed, _o[2]);
			Unbox_float(out x.m_motionSpeed, _o[3]);
		}
		public static void Unbox_t_MoveSpeed(out t_MoveSpeed[] x, IDecoded o)
		{
			var _o = o.UnboxArray();
			x = new t_MoveSpeed[_o.Length];
			for (int i = 0; i < _o.Length; i++)
				Unbox_t_MoveSpeed(out x[i], _o[i]);
		}
		/// <summary>
		/// Writes the four speeds in the same order Unbox reads them, and the array Select lambdas
		/// call it.
		/// </summary>
		public static object Box_t_MoveSpeed(t_MoveSpeed x)
		{
			return new object[]{Box_float(x.m_walkSpeed), Box_float(x.m_runSpeed), Box_float(x.m_lockSpeed), Box_float(x.m_motionSpeed)};
		}
		public static object Box_t_MoveSpeed(t_MoveSpeed[] x)
		{
			return x.Select(y => Box_t_MoveSpeed(y)).ToArray();
		}
		/// <summary>
		/// Eight slots: uid, max HP and max MP as doubles, level, the left then right attack
		/// attribute bytes, the name string and the char group byte. Indices 4, 5 and 7 are all
		/// bytes, so putting them in the wrong order would decode without any error.
		/// </summary>
		public static void Unbox(out GmsvBasicCharStatusChanged x, IDecoded o)
		{
			x = new GmsvBasicCharStatusChanged();
			var _o = o.UnboxArray();
			Unbox_CharacterUID(out x.m_uid, _o[0]);
			Unbox_double(out x.m_maxHp, _o[1]);
			Unbox_double(out x.m_maxMp, _o[2]);
			Unbox_CharacterLevel(out x.m_level, _o[3]);
			Unbox_byte(out x.m_attackAttributeLeft, _o[4]);
			Unbox_byte(out x.m_attackAttributeRight, _o[5]);
			Unbox_string(out x.m_name, _o[6]);
			Unbox_byte(out x.m_charGroup, _o[7]);
		}
		/// <summary>
		/// As in the other array forms, the element count comes from the decoded outer array, and
		/// the type-named single-value method decodes each element.
		/// </summary>
		public static void Unbox(out GmsvBasicCharStatusChanged[] x, IDecoded o)
		{
			var _o = o.UnboxArray();
			x = new GmsvBasicCharStatusChanged[_o.Length];
			for (int i = 0; i < _o.Length; i++)
				Unbox_GmsvBasicCharStatusChanged(out x[i], _o[i]);
		}
	}
}
