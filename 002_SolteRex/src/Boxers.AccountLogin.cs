/*
 * Converts several message and result types to and from positional arrays. Each Unbox method asks
 * the decoded input for an array and copies element i into the i-th field through a per-type
 * helper such as Unbox_int or Unbox_string. Each Box method builds an object[] that lists the same
 * fields in the same order. No field names are written, so slot position is the only link between
 * writer and reader, and both sides must change together. Nested types reuse their own Box/Unbox
 * pair, so GmsvResultInfo inside GmsvContinueLoginOK becomes an array nested inside an array. Most
 * types come with single and array forms, under both an overload name and a type-named method that
 * do the same work.
 */
using System.Linq;

namespace SolteRex
{
	public static partial class Boxers
	{
		/// <summary>
		/// Rebuilds a GmsvResultInfo from a 12-slot array in the order shown, index 0 (clear time)
		/// through 11 (wave count). Box_GmsvResultInfo writes the same order, so adding a field in
		/// the middle shifts every later index on both sides. Elements past index 11 are never
		/// read. This type only has the type-named Unbox form; the array form and
		/// GmsvContinueLoginOK both call it by name.
		/// </summary>
		public static void Unbox_GmsvResultInfo(out GmsvResultInfo x, IDecoded o)
		{
			// x must be assigned before its fields are passed as out arguments below. Passing
			// x.m_clearTime as out is only possible because these members are fields; C# does not
			// accept an ordinary property there.
			x = new GmsvResultInfo();
			var a = o.UnboxArray();
			Unbox_MilliSeconds(out x.m_clearTime, a[0]);
			Unbox_e_MissionClearRank(out x.m_clearRank, a[1]);
			Unbox_GuildPoint(out x.m_clearPoint, a[2]);
			// Slots 3 and 5 each hold a t_ResultPlayerInfo, decoded by its own helper. Those slots
			// therefore contain whatever nested shape that helper expects, not a scalar.
			Unbox_t_ResultPlayerInfo(out x.m_maxDamagePlayer, a[3]);
			Unbox_int(out x.m_maxDamage, a[4]);
			Unbox_t_ResultPlayerInfo(out x.m_maxKillPlayer, a[5]);
			Unbox_int(out x.m_maxKill, a[6]);
			Unbox_uint(out x.m_rewardMoney, a[7]);
			Unbox_t_Commodity(out x.m_rewards, a[8]);
			Unbox_bool(out x.m_getFirstReward, a[9]);
			// hasWaveCount and waveCount always take slots 10 and 11, whatever the flag's value.
			// The count is read even when the flag is false, and Box writes it in that case too.
			Unbox_bool(out x.hasWaveCount, a[10]);
			Unbox_int(out x.waveCount, a[11]);
		}
		/// <summary>
		/// Decodes a list. The outer array's Length fixes the result length, and each element is
		/// itself a positional array passed to the single-record form. An empty input gives a
		/// zero-length array, not null.
		/// </summary>
		public static void Unbox_GmsvResultInfo(out GmsvResultInfo[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvResultInfo[a.Length];
			// Writes through out x[i] so each element slot is filled in place, one per input
			// element and in the same order.
			for (var i = 0; i < a.Length; i++)
			{
				Unbox_GmsvResultInfo(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Produces the same 12 elements as Box_GmsvResultInfo below; the two must stay identical.
		/// Slot 8 holds whatever Box_t_Commodity returns for the rewards.
		/// </summary>
		public static object Box(GmsvResultInfo x)
		{
			return new object[]{
				Box_MilliSeconds(x.m_clearTime),
				Box_e_MissionClearRank(x.m_clearRank),
				Box_GuildPoint(x.m_clearPoint),
				Box_t_ResultPlayerInfo(x.m_maxDamagePlayer),
				Box_int(x.m_maxDamage),
				Box_t_ResultPlayerInfo(x.m_maxKillPlayer),
				Box_int(x.m_maxKill),
				Box_uint(x.m_rewardMoney),
				Box_t_Commodity(x.m_rewards),
				Box_bool(x.m_getFirstReward),
				Box_bool(x.hasWaveCount),
				Box_int(x.waveCount),
			};
		}
		public static object Box(GmsvResultInfo[] x)
		{
			// LINQ Select maps each record through Box_GmsvResultInfo, and ToArray returns an
			// object[] whose elements are the per-record arrays. A null x makes Select throw
			// ArgumentNullException.
			return x.Select(y => Box_GmsvResultInfo(y)).ToArray();
		}
		public static object Box_GmsvResultInfo(GmsvResultInfo x)
		{
			return new object[]{
				Box_MilliSeconds(x.m_clearTime),
				Box_e_MissionClearRank(x.m_clearRank),
				Box_GuildPoint(x.m_clearPoint),
				Box_t_ResultPlayerInfo(x.m_maxDamagePlayer),
				Box_int(x.m_maxDamage),
				Box_t_ResultPlayerInfo(x.m_maxKillPlayer),
				Box_int(x.m_maxKill),
				Box_uint(x.m_rewardMoney),
				Box_t_Commodity(x.m_rewards),
				Box_bool(x.m_getFirstReward),
				Box_bool(x.hasWaveCount),
				Box_int(x.waveCount),
			};
		}
		public static object Box_GmsvResultInfo(GmsvResultInfo[] x)
		{
			return x.Select(y => Box_GmsvResultInfo(y)).ToArray();
		}
		/// <summary>
		/// Four slots: isParty, isLeader and showingBreakup as flags at 0 to 2, then the previous
		/// floor's MapId at 3. This overload and Unbox_GmsvRequestOpenAreaMap read identically, so
		/// a slot change must be applied to both.
		/// </summary>
		public static void Unbox(out GmsvRequestOpenAreaMap x, IDecoded o)
		{
			x = new GmsvRequestOpenAreaMap();
			var a = o.UnboxArray();
			Unbox_bool(out x.isParty, a[0]);
			Unbox_bool(out x.isLeader, a[1]);
			Unbox_bool(out x.showingBreakup, a[2]);
			Unbox_MapId(out x.prevFloorId, a[3]);
		}
		public static void Unbox(out GmsvRequestOpenAreaMap[] x, IDecoded o)
		{
			// The array overload hands each element to the type-named single form, not to the
			// Unbox overload. The result is the same either way, because the two bodies match.
			var a = o.UnboxArray();
			x = new GmsvRequestOpenAreaMap[a.Length];
			for (var i = 0; i < a.Length; i++)
			{
				Unbox_GmsvRequestOpenAreaMap(out x[i], a[i]);
			}
		}
		public static void Unbox_GmsvRequestOpenAreaMap(out GmsvRequestOpenAreaMap x, IDecoded o)
		{
			x = new GmsvRequestOpenAreaMap();
			var a = o.UnboxArray();
			Unbox_bool(out x.isParty, a[0]);
			Unbox_bool(out x.isLeader, a[1]);
			Unbox_bool(out x.showingBreakup, a[2]);
			Unbox_MapId(out x.prevFloorId, a[3]);
		}
		public static void Unbox_GmsvRequestOpenAreaMap(out GmsvRequestOpenAreaMap[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvRequestOpenAreaMap[a.Length];
			for (var i = 0; i < a.Length; i++)
			{
				Unbox_GmsvRequestOpenAreaMap(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Writes the four slots in the order both unboxers read them. With isParty true, the
		/// result is a four-element array whose index 0 holds Box_bool(true).
		/// </summary>
		public static object Box(GmsvRequestOpenAreaMap x)
		{
			return new object[]{
				Box_bool(x.isParty),
				Box_bool(x.isLeader),
				Box_bool(x.showingBreakup),
				Box_MapId(x.prevFloorId),
			};
		}
		public static object Box(GmsvRequestOpenAreaMap[] x)
		{
			return x.Select(y => Box_GmsvRequestOpenAreaMap(y)).ToArray();
		}
		public static object Box_GmsvRequestOpenAreaMap(GmsvRequestOpenAreaMap x)
		{
			return new object[]{
				Box_bool(x.isParty),
				Box_bool(x.isLeader),
				Box_bool(x.showingBreakup),
				Box_MapId(x.prevFloorId),
			};
		}
		public static object Box_GmsvRequestOpenAreaMap(GmsvRequestOpenAreaMap[] x)
		{
			return x.Select(y => Box_GmsvRequestOpenAreaMap(y)).ToArray();
		}
		/// <summary>
		/// The login request has four slots: the signed temporary token string at 0, the
		/// continueing flag at 1, the protocol version as uint at 2 and the device kind at 3. The
		/// field name continueing is spelled this way on the type, so it must be used as written.
		/// </summary>
		public static void Unbox(out GmsvTryAccountLogin x, IDecoded o)
		{
			x = new GmsvTryAccountLogin();
			var a = o.UnboxArray();
			Unbox_string(out x.signedTemporaryToken, a[0]);
			Unbox_bool(out x.continueing, a[1]);
			Unbox_uint(out x.protocolVersion, a[2]);
			Unbox_GameDeviceKind(out x.deviceKind, a[3]);
		}
		public static void Unbox(out GmsvTryAccountLogin[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvTryAccountLogin[a.Length];
			for (var i = 0; i < a.Length; i++)
			{
				Unbox_GmsvTryAccountLogin(out x[i], a[i]);
			}
		}
		public static void Unbox_GmsvTryAccountLogin(out GmsvTryAccountLogin x, IDecoded o)
		{
			x = new GmsvTryAccountLogin();
			var a = o.UnboxArray();
			Unbox_string(out x.signedTemporaryToken, a[0]);
			Unbox_bool(out x.continueing, a[1]);
			Unbox_uint(out x.protocolVersion, a[2]);
			Unbox_GameDeviceKind(out x.deviceKind, a[3]);
		}
		public static void Unbox_GmsvTryAccountLogin(out GmsvTryAccountLogin[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvTryAccountLogin[a.Length];
			for (var i = 0; i < a.Length; i++)
			{
				Unbox_GmsvTryAccountLogin(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Mirrors the unbox order: token, flag, version, device kind. A reader that sees the
		/// version at index 2 only works if this order is kept.
		/// </summary>
		public static object Box(GmsvTryAccountLogin x)
		{
			return new object[]{
				Box_string(x.signedTemporaryToken),
				Box_bool(x.continueing),
				Box_uint(x.protocolVersion),
				Box_GameDeviceKind(x.deviceKind),
			};
		}
		public static object Box(GmsvTryAccountLogin[] x)
		{
			return x.Select(y => Box_GmsvTryAccountLogin(y)).ToArray();
		}
		public static object Box_GmsvTryAccountLogin(GmsvTryAccountLogin x)
		{
			return new object[]{
				Box_string(x.signedTemporaryToken),
				Box_bool(x.continueing),
				Box_uint(x.protocolVersion),
				Box_GameDeviceKind(x.deviceKind),
			};
		}
		public static object Box_GmsvTryAccountLogin(GmsvTryAccountLogin[] x)
		{
			return x.Select(y => Box_GmsvTryAccountLogin(y)).ToArray();
		}
		/// <summary>
		/// Even a single field is wrapped in an array. The input must decode as an array with
		/// serverIdentity at index 0, not as a bare string.
		/// </summary>
		public static void Unbox(out GmsvAccountLoginOK x, IDecoded o)
		{
			x = new GmsvAccountLoginOK();
			var a = o.UnboxArray();
			Unbox_string(out x.serverIdentity, a[0]);
		}
		public static void Unbox(out GmsvAccountLoginOK[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvAccountLoginOK[a.Length];
			for (var i = 0; i < a.Length; i++)
			{
				Unbox_GmsvAccountLoginOK(out x[i], a[i]);
			}
		}
		public static void Unbox_GmsvAccountLoginOK(out GmsvAccountLoginOK x, IDecoded o)
		{
			x = new GmsvAccountLoginOK();
			var a = o.UnboxArray();
			Unbox_string(out x.serverIdentity, a[0]);
		}
		public static void Unbox_GmsvAccountLoginOK(out GmsvAccountLoginOK[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvAccountLoginOK[a.Length];
			for (var i = 0; i < a.Length; i++)
			{
				Unbox_GmsvAccountLoginOK(out x[i], a[i]);
			}
		}
		public static object Box(GmsvAccountLoginOK x)
		{
			// Boxing gives a one-element object[], for example [Box_string(id)], which keeps the
			// shape that Unbox expects.
			return new object[]{
				Box_string(x.serverIdentity),
			};
		}
		public static object Box(GmsvAccountLoginOK[] x)
		{
			return x.Select(y => Box_GmsvAccountLoginOK(y)).ToArray();
		}
		public static object Box_GmsvAccountLoginOK(GmsvAccountLoginOK x)
		{
			return new object[]{
				Box_string(x.serverIdentity),
			};
		}
		public static object Box_GmsvAccountLoginOK(GmsvAccountLoginOK[] x)
		{
			return x.Select(y => Box_GmsvAccountLoginOK(y)).ToArray();
		}
		/// <summary>
		/// Six slots. Identity string, character UID and invitation code sit at 0 to 2; slots 3 to
		/// 5 are nested records (warp, preload data, result info), each decoded from its own
		/// sub-array. Slot 5 must therefore be a full 12-slot GmsvResultInfo array.
		/// </summary>
		public static void Unbox(out GmsvContinueLoginOK x, IDecoded o)
		{
			x = new GmsvContinueLoginOK();
			var a = o.UnboxArray();
			Unbox_string(out x.serverIdentity, a[0]);
			Unbox_CharacterUID(out x.character, a[1]);
			Unbox_InvitationCode(out x.invitationCode, a[2]);
			Unbox_GmsvWarp(out x.warp, a[3]);
			Unbox_GmsvPreloadData(out x.preload, a[4]);
			Unbox_GmsvResultInfo(out x.result, a[5]);
		}
		public static void Unbox(out GmsvContinueLoginOK[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvContinueLoginOK[a.Length];
			for (var i = 0; i < a.Length; i++)
			{
				Unbox_GmsvContinueLoginOK(out x[i], a[i]);
			}
		}
		public static void Unbox_GmsvContinueLoginOK(out GmsvContinueLoginOK x, IDecoded o)
		{
			x = new GmsvContinueLoginOK();
			var a = o.UnboxArray();
			Unbox_string(out x.serverIdentity, a[0]);
			Unbox_CharacterUID(out x.character, a[1]);
			Unbox_InvitationCode(out x.invitationCode, a[2]);
			Unbox_GmsvWarp(out x.warp, a[3]);
			Unbox_GmsvPreloadData(out x.preload, a[4]);
			Unbox_GmsvResultInfo(out x.result, a[5]);
		}
		public static void Unbox_GmsvContinueLoginOK(out GmsvContinueLoginOK[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvContinueLoginOK[a.Length];
			for (var i = 0; i < a.Length; i++)
			{
				Unbox_GmsvContinueLoginOK(out x[i], a[i]);
			}
		}
		public static object Box(GmsvContinueLoginOK x)
		{
			// Boxing nests in the same way. Index 5 of the returned array is itself the 12-element
			// object[] from Box_GmsvResultInfo, so the structure is an array of six whose last
			// member is an array of twelve.
			return new object[]{
				Box_string(x.serverIdentity),
				Box_CharacterUID(x.character),
				Box_InvitationCode(x.invitationCode),
				Box_GmsvWarp(x.warp),
				Box_GmsvPreloadData(x.preload),
				Box_GmsvResultInfo(x.result),
			};
		}
		public static object Box(GmsvContinueLoginOK[] x)
		{
			return x.Select(y => Box_GmsvContinueLoginOK(y)).ToArray();
		}
		public static object Box_GmsvContinueLoginOK(GmsvContinueLoginOK x)
		{
			return new object[]{
				Box_string(x.serverIdentity),
				Box_CharacterUID(x.character),
				Box_InvitationCode(x.invitationCode),
				Box_GmsvWarp(x.warp),
				Box_GmsvPreloadData(x.preload),
				Box_GmsvResultInfo(x.result),
			};
		}
		public static object Box_GmsvContinueLoginOK(GmsvContinueLoginOK[] x)
		{
			return x.Select(y => Box_GmsvContinueLoginOK(y)).ToArray();
		}
		/// <summary>
		/// A failed login carries only the reason enum, in slot 0.
		/// </summary>
		public static void Unbox(out GmsvLoginFailed x, IDecoded o)
		{
			x = new GmsvLoginFailed();
			var a = o.UnboxArray();
			Unbox_e_LoginFailedReason(out x.reason, a[0]);
		}
		public static void Unbox(out GmsvLoginFailed[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvLoginFailed[a.Length];
			for (var i = 0; i < a.Length; i++)
			{
				Unbox_GmsvLoginFailed(out x[i], a[i]);
			}
		}
		public static void Unbox_GmsvLoginFailed(out GmsvLoginFailed x, IDecoded o)
		{
			x = new GmsvLoginFailed();
			var a = o.UnboxArray();
			Unbox_e_LoginFailedReason(out x.reason, a[0]);
		}
		public static void Unbox_GmsvLoginFailed(out GmsvLoginFailed[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvLoginFailed[a.Length];
			for (var i = 0; i < a.Length; i++)
			{
				Unbox_GmsvLoginFailed(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Returns a one-element array holding the boxed reason, matching the single read in Unbox.
		/// </summary>
		public static object Box(GmsvLoginFailed x)
		{
			return new object[]{
				Box_e_LoginFailedReason(x.reason),
			};
		}
		public static object Box(GmsvLoginFailed[] x)
		{
			return x.Select(y => Box_GmsvLoginFailed(y)).ToArray();
		}
		public static object Box_GmsvLoginFailed(GmsvLoginFailed x)
		{
			return new object[]{
				Box_e_LoginFailedReason(x.reason),
			};
		}
		public static object Box_GmsvLoginFailed(GmsvLoginFailed[] x)
		{
			return x.Select(y => Box_GmsvLoginFailed(y)).ToArray();
		}
		/// <summary>
		/// GmsvContinueFinish has no fields. UnboxArray is still called and its result discarded,
		/// so the input is still treated as an array but its contents are ignored.
		/// </summary>
		public static void Unbox(out GmsvContinueFinish x, IDecoded o)
		{
			x = new GmsvContinueFinish();
			var a = o.UnboxArray();
		}
		public static void Unbox(out GmsvContinueFinish[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvContinueFinish[a.Length];
			for (var i = 0; i < a.Length; i++)
			{
				Unbox_GmsvContinueFinish(out x[i], a[i]);
			}
		}
		public static void Unbox_GmsvContinueFinish(out GmsvContinueFinish x, IDecoded o)
		{
			x = new GmsvContinueFinish();
			var a = o.UnboxArray();
		}
		public static void Unbox_GmsvContinueFinish(out GmsvContinueFinish[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvContinueFinish[a.Length];
			for (var i = 0; i < a.Length; i++)
			{
				Unbox_GmsvContinueFinish(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Boxes to a zero-length object[], not null, so the record is still sent as an empty array
		/// that the unboxer can take apart.
		/// </summary>
		public static object Box(GmsvContinueFinish x)
		{
			return new object[]{
			};
		}
		public static object Box(GmsvContinueFinish[] x)
		{
			return x.Select(y => Box_GmsvContinueFinish(y)).ToArray();
		}
		public static object Box_GmsvContinueFinish(GmsvContinueFinish x)
		{
			return new object[]{
			};
		}
		public static object Box_GmsvContinueFinish(GmsvContinueFinish[] x)
		{
			return x.Select(y => Box_GmsvContinueFinish(y)).ToArray();
		}
		/// <summary>
		/// Same empty-record pattern as GmsvContinueFinish: the decoded array is fetched and left
		/// unread, and the new instance keeps its default field values.
		/// </summary>
		public static void Unbox(out GmsvKillSessionByOverridden x, IDecoded o)
		{
			x = new GmsvKillSessionByOverridden();
			var a = o.UnboxArray();
		}
		public static void Unbox(out GmsvKillSessionByOverridden[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvKillSessionByOverridden[a.Length];
			for (var i = 0; i < a.Length; i++)
			{
				Unbox_GmsvKillSessionByOverridden(out x[i], a[i]);
			}
		}
		public static void Unbox_GmsvKillSessionByOverridden(out GmsvKillSessionByOverridden x, IDecoded o)
		{
			x = new GmsvKillSessionByOverridden();
			var a = o.UnboxArray();
		}
		public static void Unbox_GmsvKillSessionByOverridden(out GmsvKillSessionByOverridden[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvKillSessionByOverridden[a.Length];
			for (var i = 0; i < a.Length; i++)
			{
				Unbox_GmsvKillSessionByOverridden(out x[i], a[i]);
			}
		}
		/// <summary>
		/// An empty object[]. Only the record's type carries meaning; it has no payload.
		/// </summary>
		public static object Box(GmsvKillSessionByOverridden x)
		{
			return new object[]{
			};
		}
		public static object Box(GmsvKillSessionByOverridden[] x)
		{
			return x.Select(y => Box_GmsvKillSessionByOverridden(y)).ToArray();
		}
		public static object Box_GmsvKillSessionByOverridden(GmsvKillSessionByOverridden x)
		{
			return new object[]{
			};
		}
		public static object Box_GmsvKillSessionByOverridden(GmsvKillSessionByOverridden[] x)
		{
			return x.Select(y => Box_GmsvKillSessionByOverridden(y)).ToArray();
		}
		/// <summary>
		/// The device token is the only field, as a string in slot 0.
		/// </summary>
		public static void Unbox(out GmsvDeviceToken x, IDecoded o)
		{
			x = new GmsvDeviceToken();
			var a = o.UnboxArray();
			Unbox_string(out x.deviceToken, a[0]);
		}
		public static void Unbox(out GmsvDeviceToken[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvDeviceToken[a.Length];
			for (var i = 0; i < a.Length; i++)
			{
				Unbox_GmsvDeviceToken(out x[i], a[i]);
			}
		}
		public static void Unbox_GmsvDeviceToken(out GmsvDeviceToken x, IDecoded o)
		{
			x = new GmsvDeviceToken();
			var a = o.UnboxArray();
			Unbox_string(out x.deviceToken, a[0]);
		}
		public static void Unbox_GmsvDeviceToken(out GmsvDeviceToken[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvDeviceToken[a.Length];
			for (var i = 0; i < a.Length; i++)
			{
				Unbox_GmsvDeviceToken(out x[i], a[i]);
			}
		}
		public static object Box(GmsvDeviceToken x)
		{
			return new object[]{
				Box_string(x.deviceToken),
			};
		}
		public static object Box(GmsvDeviceToken[] x)
		{
			return x.Select(y => Box_GmsvDeviceToken(y)).ToArray();
		}
		public static object Box_GmsvDeviceToken(GmsvDeviceToken x)
		{
			return new object[]{
				Box_string(x.deviceToken),
			};
		}
		public static object Box_GmsvDeviceToken(GmsvDeviceToken[] x)
		{
			return x.Select(y => Box_GmsvDeviceToken(y)).ToArray();
		}
		/// <summary>
		/// Two slots: the character UID at 0 and the experience amount as uint at 1.
		/// </summary>
		public static void Unbox(out GmsvAddExp x, IDecoded o)
		{
			x = new GmsvAddExp();
			var a = o.UnboxArray();
			Unbox_CharacterUID(out x.m_uid, a[0]);
			Unbox_uint(out x.m_exp, a[1]);
		}
		public static void Unbox(out GmsvAddExp[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvAddExp[a.Length];
			for (var i = 0; i < a.Length; i++)
			{
				Unbox_GmsvAddExp(out x[i], a[i]);
			}
		}
		public static void Unbox_GmsvAddExp(out GmsvAddExp x, IDecoded o)
		{
			x = new GmsvAddExp();
			var a = o.UnboxArray();
			Unbox_CharacterUID(out x.m_uid, a[0]);
			Unbox_uint(out x.m_exp, a[1]);
		}
		public static void Unbox_GmsvAddExp(out GmsvAddExp[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvAddExp[a.Length];
			for (var i = 0; i < a.Length; i++)
			{
				Unbox_GmsvAddExp(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Order is UID then exp; swapping them would feed the uint slot into Unbox_CharacterUID on
		/// the reading side.
		/// </summary>
		public static object Box(GmsvAddExp x)
		{
			return new object[]{
				Box_CharacterUID(x.m_uid),
				Box_uint(x.m_exp),
			};
		}
		public static object Box(GmsvAddExp[] x)
		{
			return x.Select(y => Box_GmsvAddExp(y)).ToArray();
		}
		public static object Box_GmsvAddExp(GmsvAddExp x)
		{
			return new object[]{
				Box_CharacterUID(x.m_uid),
				Box_uint(x.m_exp),
			};
		}
		public static object Box_GmsvAddExp(GmsvAddExp[] x)
		{
			return x.Select(y => Box_GmsvAddExp(y)).ToArray();
		}
		/// <summary>
		/// Seven slots: UID, level, then current and maximum HP as doubles at 2 and 3, current and
		/// maximum MP at 4 and 5, and current exp as uint at 6. The now/max pairs are adjacent, so
		/// moving one field breaks both pairs' positions.
		/// </summary>
		public static void Unbox(out GmsvLvUp x, IDecoded o)
		{
			x = new GmsvLvUp();
			var a = o.UnboxArray();
			Unbox_CharacterUID(out x.m_uid, a[0]);
			Unbox_CharacterLevel(out x.m_lv, a[1]);
			Unbox_double(out x.m_nowHP, a[2]);
			Unbox_double(out x.m_maxHP, a[3]);
			Unbox_double(out x.m_nowMP, a[4]);
			Unbox_double(out x.m_maxMP, a[5]);
			Unbox_uint(out x.m_nowExp, a[6]);
		}
		public static void Unbox(out GmsvLvUp[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvLvUp[a.Length];
			for (var i = 0; i < a.Length; i++)
			{
				Unbox_GmsvLvUp(out x[i], a[i]);
			}
		}
		public static void Unbox_GmsvLvUp(out GmsvLvUp x, IDecoded o)
		{
			x = new GmsvLvUp();
			var a = o.UnboxArray();
			Unbox_CharacterUID(out x.m_uid, a[0]);
			Unbox_CharacterLevel(out x.m_lv, a[1]);
			Unbox_double(out x.m_nowHP, a[2]);
			Unbox_double(out x.m_maxHP, a[3]);
			Unbox_double(out x.m_nowMP, a[4]);
			Unbox_double(out x.m_maxMP, a[5]);
			Unbox_uint(out x.m_nowExp, a[6]);
		}
		public static void Unbox_GmsvLvUp(out GmsvLvUp[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvLvUp[a.Length];
			for (var i = 0; i < a.Length; i++)
			{
				Unbox_GmsvLvUp(out x[i], a[i]);
			}
		}
		public static object Box(GmsvLvUp x)
		{
			// Writes the same seven slots in the same order. For example, m_maxMP must stay at
			// index 5 for Unbox_GmsvLvUp to find it.
			return new object[]{
				Box_CharacterUID(x.m_uid),
				Box_CharacterLevel(x.m_lv),
				Box_double(x.m_nowHP),
				Box_double(x.m_maxHP),
				Box_double(x.m_nowMP),
				Box_double(x.m_maxMP),
				Box_uint(x.m_nowExp),
			};
		}
		public static object Box(GmsvLvUp[] x)
		{
			return x.Select(y => Box_GmsvLvUp(y)).ToArray();
		}
		public static object Box_GmsvLvUp(GmsvLvUp x)
		{
			return new object[]{
				Box_CharacterUID(x.m_uid),
				Box_CharacterLevel(x.m_lv),
				Box_double(x.m_nowHP),
				Box_double(x.m_maxHP),
				Box_double(x.m_nowMP),
				Box_double(x.m_maxMP),
				Box_uint(x.m_nowExp),
			};
		}
		public static object Box_GmsvLvUp(GmsvLvUp[] x)
		{
			return x.Select(y => Box_GmsvLvUp(y)).ToArray();
		}
		/// <summary>
		/// t_PlayerListConst has no fields. The decoded array is fetched and ignored, as with the
		/// other empty records.
		/// </summary>
		public static void Unbox(out t_PlayerListConst x, IDecoded o)
		{
			x = new t_PlayerListConst();
			var a = o.UnboxArray();
		}
		public static void Unbox(out t_PlayerListConst[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new t_PlayerListConst[a.Length];
			for (var i = 0; i < a.Length; i++)
			{
				Unbox_t_PlayerListConst(out x[i], a[i]);
			}
		}
		public static void Unbox_t_PlayerListConst(out t_PlayerListConst x, IDecoded o)
		{
			x = new t_PlayerListConst();
			var a = o.UnboxArray();
		}
		public static void Unbox_t_PlayerListConst(out t_PlayerListConst[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new t_PlayerListConst[a.Length];
			for (var i = 0; i < a.Length; i++)
			{
				Unbox_t_PlayerListConst(out x[i], a[i]);
			}
		}
		public static object Box(t_PlayerListConst x)
		{
			// Boxes to an empty object[], whatever the instance holds.
			return new object[]{
			};
		}
		public static object Box(t_PlayerListConst[] x)
		{
			return x.Select(y => Box_t_PlayerListConst(y)).ToArray();
		}
		public static object Box_t_PlayerListConst(t_PlayerListConst x)
		{
			return new object[]{
			};
		}
		public static object Box_t_PlayerListConst(t_PlayerListConst[] x)
		{
			// Maps each element to its own empty array. A list of three yields an object[] of
			// three zero-length arrays.
			return x.Select(y => Box_t_PlayerListConst(y)).ToArray();
		}
		/// <summary>
		/// A player list entry has four slots: UID at 0, name string at 1, level at 2 and class
		/// enum at 3. Elements beyond index 3 are not read.
		/// </summary>
		public static void Unbox(out t_PlayerList x, IDecoded o)
		{
			x = new t_PlayerList();
			var a = o.UnboxArray();
			Unbox_CharacterUID(out x.m_uid, a[0]);
			Unbox_string(out x.m_name, a[1]);
			Unbox_CharacterLevel(out x.m_level, a[2]);
			Unbox_e_Class(out x.m_class, a[3]);
		}
	}
}
