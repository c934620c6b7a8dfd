/*
 * Converts the guild-related enum types to and from the generic boxed form used with IDecoded.
 * Decoding reads one value with UnboxInt and casts it to the enum; an array is read with
 * UnboxArray and each element is decoded in index order into a new array of the same length.
 * Encoding turns one value into a boxed int, and turns an array into a new object[] filled either
 * by a plain Cast or by the per-value boxer. Most enums get the same eight methods: overloaded
 * Unbox and Box names beside type-named Unbox_ and Box_ variants. The decoding pairs give the same
 * value, but the two array boxers put different kinds of object into the array. None of these
 * methods touch any field, so they can be called in any order.
 */
using System.Linq;

namespace SolteRex {
	public static partial class Boxers {
		/// <summary>
		/// Maps each element through the single-value Box_GuildCommonParameter overload into a new
		/// object[] of the same length and order. An empty input gives an empty array, and a null
		/// input makes Select throw ArgumentNullException.
		/// </summary>
		public static object Box_GuildCommonParameter(GuildCommonParameter[] x) { return x.Select(y => Box_GuildCommonParameter(y)).ToArray(); }
		/// <summary>
		/// The int from UnboxInt is cast straight to the enum with no range check, so a decoded 42
		/// becomes an e_GuildInfoRep holding 42 even if no named member has that value.
		/// </summary>
		public static void Unbox(out e_GuildInfoRep x, IDecoded o) { x = (e_GuildInfoRep)o.UnboxInt(); }
		/// <summary>
		/// The result has exactly as many slots as UnboxArray returned, filled in index order, so
		/// an empty encoded array yields an empty enum array rather than null.
		/// </summary>
		public static void Unbox(out e_GuildInfoRep[] x, IDecoded o) {
			var _x = o.UnboxArray();
			// The array is created before the loop so that out x[i] can write each decoded value
			// straight into its slot.
			x = new e_GuildInfoRep[_x.Length];
			// Elements go through the type-named single-value decoder, not the overloaded Unbox,
			// so a change to Unbox_e_GuildInfoRep changes both array decoders.
			for(int i = 0; i < _x.Length; i++) Unbox_e_GuildInfoRep(out x[i], _x[i]);
		}
		/// <summary>
		/// Gives the same result as the overloaded Unbox, but lets a caller choose the decoder by
		/// name instead of by the out-parameter type.
		/// </summary>
		public static void Unbox_e_GuildInfoRep(out e_GuildInfoRep x, IDecoded o) { x = (e_GuildInfoRep)o.UnboxInt(); }
		public static void Unbox_e_GuildInfoRep(out e_GuildInfoRep[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_GuildInfoRep[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_GuildInfoRep(out x[i], _x[i]);
		}
		/// <summary>
		/// Boxes the underlying int rather than the enum, so a value whose underlying number is 3
		/// comes back as a boxed int 3.
		/// </summary>
		public static object Box(e_GuildInfoRep x) { return (int)x; }
		/// <summary>
		/// Cast&lt;object&gt; boxes each element as the enum type itself, not as int. So [2, 5]
		/// becomes an object[] of two boxed e_GuildInfoRep values, and a test such as "is int" on
		/// them is false.
		/// </summary>
		public static object Box(e_GuildInfoRep[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_e_GuildInfoRep(e_GuildInfoRep x) { return (int)x; }
		/// <summary>
		/// Each element goes through the single-value boxer, so every entry of the returned
		/// object[] is a boxed int. For [2, 5] this gives boxed ints 2 and 5, unlike the Cast-based
		/// Box overload.
		/// </summary>
		public static object Box_e_GuildInfoRep(e_GuildInfoRep[] x) { return x.Select(y => Box_e_GuildInfoRep(y)).ToArray(); }
		/// <summary>
		/// Uses the same unchecked cast: any int that UnboxInt yields is accepted as an
		/// e_GuildMemberState.
		/// </summary>
		public static void Unbox(out e_GuildMemberState x, IDecoded o) { x = (e_GuildMemberState)o.UnboxInt(); }
		public static void Unbox(out e_GuildMemberState[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_GuildMemberState[_x.Length];
			// The per-element call uses the type-named decoder, so both array decoders for this
			// enum depend only on Unbox_e_GuildMemberState.
			for(int i = 0; i < _x.Length; i++) Unbox_e_GuildMemberState(out x[i], _x[i]);
		}
		public static void Unbox_e_GuildMemberState(out e_GuildMemberState x, IDecoded o) { x = (e_GuildMemberState)o.UnboxInt(); }
		public static void Unbox_e_GuildMemberState(out e_GuildMemberState[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_GuildMemberState[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_GuildMemberState(out x[i], _x[i]);
		}
		/// <summary>
		/// The result is a boxed int, the same object Box_e_GuildMemberState returns for one value.
		/// </summary>
		public static object Box(e_GuildMemberState x) { return (int)x; }
		/// <summary>
		/// Elements stay boxed e_GuildMemberState values, because Cast&lt;object&gt; does not
		/// convert them to int.
		/// </summary>
		public static object Box(e_GuildMemberState[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_e_GuildMemberState(e_GuildMemberState x) { return (int)x; }
		/// <summary>
		/// Elements become boxed ints, so this overload and the Cast-based one give arrays whose
		/// elements have different runtime types.
		/// </summary>
		public static object Box_e_GuildMemberState(e_GuildMemberState[] x) { return x.Select(y => Box_e_GuildMemberState(y)).ToArray(); }
		/// <summary>
		/// No check against the declared members of e_LeaveGuildRep; an unexpected int goes through
		/// unchanged.
		/// </summary>
		public static void Unbox(out e_LeaveGuildRep x, IDecoded o) { x = (e_LeaveGuildRep)o.UnboxInt(); }
		public static void Unbox(out e_LeaveGuildRep[] x, IDecoded o) {
			var _x = o.UnboxArray();
			// The length comes from the encoded array alone, so decoding never adds or drops an
			// element.
			x = new e_LeaveGuildRep[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_LeaveGuildRep(out x[i], _x[i]);
		}
		public static void Unbox_e_LeaveGuildRep(out e_LeaveGuildRep x, IDecoded o) { x = (e_LeaveGuildRep)o.UnboxInt(); }
		public static void Unbox_e_LeaveGuildRep(out e_LeaveGuildRep[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_LeaveGuildRep[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_LeaveGuildRep(out x[i], _x[i]);
		}
		/// <summary>
		/// Returns the numeric value boxed as int; a value with underlying number 0 becomes a boxed
		/// 0.
		/// </summary>
		public static object Box(e_LeaveGuildRep x) { return (int)x; }
		/// <summary>
		/// Returns a new object[] of boxed e_LeaveGuildRep values in input order; a null array
		/// throws ArgumentNullException.
		/// </summary>
		public static object Box(e_LeaveGuildRep[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_e_LeaveGuildRep(e_LeaveGuildRep x) { return (int)x; }
		public static object Box_e_LeaveGuildRep(e_LeaveGuildRep[] x) { return x.Select(y => Box_e_LeaveGuildRep(y)).ToArray(); }
		/// <summary>
		/// e_VariationNoticeType is decoded by the same direct int-to-enum cast as the other enums
		/// here.
		/// </summary>
		public static void Unbox(out e_VariationNoticeType x, IDecoded o) { x = (e_VariationNoticeType)o.UnboxInt(); }
		public static void Unbox(out e_VariationNoticeType[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_VariationNoticeType[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_VariationNoticeType(out x[i], _x[i]);
		}
		public static void Unbox_e_VariationNoticeType(out e_VariationNoticeType x, IDecoded o) { x = (e_VariationNoticeType)o.UnboxInt(); }
		/// <summary>
		/// Same steps as the overloaded array Unbox above; both loops call the type-named element
		/// decoder.
		/// </summary>
		public static void Unbox_e_VariationNoticeType(out e_VariationNoticeType[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_VariationNoticeType[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_VariationNoticeType(out x[i], _x[i]);
		}
		public static object Box(e_VariationNoticeType x) { return (int)x; }
		/// <summary>
		/// Keeps the enum type in each element of the output array, unlike
		/// Box_e_VariationNoticeType on an array.
		/// </summary>
		public static object Box(e_VariationNoticeType[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_e_VariationNoticeType(e_VariationNoticeType x) { return (int)x; }
		/// <summary>
		/// Produces boxed ints in the same order and count as the input; an empty input gives an
		/// empty object[].
		/// </summary>
		public static object Box_e_VariationNoticeType(e_VariationNoticeType[] x) { return x.Select(y => Box_e_VariationNoticeType(y)).ToArray(); }
		/// <summary>
		/// Casts the decoded int to e_InquiryVariationRep without checking that it names a member.
		/// </summary>
		public static void Unbox(out e_InquiryVariationRep x, IDecoded o) { x = (e_InquiryVariationRep)o.UnboxInt(); }
		public static void Unbox(out e_InquiryVariationRep[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_InquiryVariationRep[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_InquiryVariationRep(out x[i], _x[i]);
		}
		public static void Unbox_e_InquiryVariationRep(out e_InquiryVariationRep x, IDecoded o) { x = (e_InquiryVariationRep)o.UnboxInt(); }
		/// <summary>
		/// Each slot i of the result comes from element i of the encoded array, so order is kept.
		/// </summary>
		public static void Unbox_e_InquiryVariationRep(out e_InquiryVariationRep[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_InquiryVariationRep[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_InquiryVariationRep(out x[i], _x[i]);
		}
		public static object Box(e_InquiryVariationRep x) { return (int)x; }
		/// <summary>
		/// Cast&lt;object&gt; gives boxed e_InquiryVariationRep elements, not ints.
		/// </summary>
		public static object Box(e_InquiryVariationRep[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_e_InquiryVariationRep(e_InquiryVariationRep x) { return (int)x; }
		public static object Box_e_InquiryVariationRep(e_InquiryVariationRep[] x) { return x.Select(y => Box_e_InquiryVariationRep(y)).ToArray(); }
		/// <summary>
		/// The same unchecked cast, applied to e_AppendApplyRep.
		/// </summary>
		public static void Unbox(out e_AppendApplyRep x, IDecoded o) { x = (e_AppendApplyRep)o.UnboxInt(); }
		public static void Unbox(out e_AppendApplyRep[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_AppendApplyRep[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_AppendApplyRep(out x[i], _x[i]);
		}
		public static void Unbox_e_AppendApplyRep(out e_AppendApplyRep x, IDecoded o) { x = (e_AppendApplyRep)o.UnboxInt(); }
		public static void Unbox_e_AppendApplyRep(out e_AppendApplyRep[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_AppendApplyRep[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_AppendApplyRep(out x[i], _x[i]);
		}
		/// <summary>
		/// A value with underlying number 1 becomes a boxed int 1.
		/// </summary>
		public static object Box(e_AppendApplyRep x) { return (int)x; }
		/// <summary>
		/// Array elements keep their enum type after boxing; only the single-value Box turns the
		/// value into an int.
		/// </summary>
		public static object Box(e_AppendApplyRep[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_e_AppendApplyRep(e_AppendApplyRep x) { return (int)x; }
		public static object Box_e_AppendApplyRep(e_AppendApplyRep[] x) { return x.Select(y => Box_e_AppendApplyRep(y)).ToArray(); }
		/// <summary>
		/// Any int from UnboxInt becomes an e_RejectApplyResult, whether or not a member has that
		/// value.
		/// </summary>
		public static void Unbox(out e_RejectApplyResult x, IDecoded o) { x = (e_RejectApplyResult)o.UnboxInt(); }
		public static void Unbox(out e_RejectApplyResult[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_RejectApplyResult[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_RejectApplyResult(out x[i], _x[i]);
		}
		/// <summary>
		/// Matches the overloaded single-value Unbox for e_RejectApplyResult, and is the one the
		/// array decoders call.
		/// </summary>
		public static void Unbox_e_RejectApplyResult(out e_RejectApplyResult x, IDecoded o) { x = (e_RejectApplyResult)o.UnboxInt(); }
		public static void Unbox_e_RejectApplyResult(out e_RejectApplyResult[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_RejectApplyResult[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_RejectApplyResult(out x[i], _x[i]);
		}
		public static object Box(e_RejectApplyResult x) { return (int)x; }
		/// <summary>
		/// Produces boxed enum values, not boxed ints.
		/// </summary>
		public static object Box(e_RejectApplyResult[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_e_RejectApplyResult(e_RejectApplyResult x) { return (int)x; }
		/// <summary>
		/// Every element goes through Box_e_RejectApplyResult, so the array holds boxed ints.
		/// </summary>
		public static object Box_e_RejectApplyResult(e_RejectApplyResult[] x) { return x.Select(y => Box_e_RejectApplyResult(y)).ToArray(); }
		/// <summary>
		/// Direct cast of the decoded int to e_InquiryApplyRep.
		/// </summary>
		public static void Unbox(out e_InquiryApplyRep x, IDecoded o) { x = (e_InquiryApplyRep)o.UnboxInt(); }
		public static void Unbox(out e_InquiryApplyRep[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_InquiryApplyRep[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_InquiryApplyRep(out x[i], _x[i]);
		}
		public static void Unbox_e_InquiryApplyRep(out e_InquiryApplyRep x, IDecoded o) { x = (e_InquiryApplyRep)o.UnboxInt(); }
		public static void Unbox_e_InquiryApplyRep(out e_InquiryApplyRep[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_InquiryApplyRep[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_InquiryApplyRep(out x[i], _x[i]);
		}
		public static object Box(e_InquiryApplyRep x) { return (int)x; }
		/// <summary>
		/// The output object[] is newly created; its elements are boxed e_InquiryApplyRep values,
		/// not ints.
		/// </summary>
		public static object Box(e_InquiryApplyRep[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_e_InquiryApplyRep(e_InquiryApplyRep x) { return (int)x; }
		public static object Box_e_InquiryApplyRep(e_InquiryApplyRep[] x) { return x.Select(y => Box_e_InquiryApplyRep(y)).ToArray(); }
		/// <summary>
		/// e_InquiryInvitationRep uses the same unchecked int cast.
		/// </summary>
		public static void Unbox(out e_InquiryInvitationRep x, IDecoded o) { x = (e_InquiryInvitationRep)o.UnboxInt(); }
		public static void Unbox(out e_InquiryInvitationRep[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_InquiryInvitationRep[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_InquiryInvitationRep(out x[i], _x[i]);
		}
		public static void Unbox_e_InquiryInvitationRep(out e_InquiryInvitationRep x, IDecoded o) { x = (e_InquiryInvitationRep)o.UnboxInt(); }
		public static void Unbox_e_InquiryInvitationRep(out e_InquiryInvitationRep[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_InquiryInvitationRep[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_InquiryInvitationRep(out x[i], _x[i]);
		}
		public static object Box(e_InquiryInvitationRep x) { return (int)x; }
		/// <summary>
		/// Cast&lt;object&gt; keeps the enum type of each element.
		/// </summary>
		public static object Box(e_InquiryInvitationRep[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_e_InquiryInvitationRep(e_InquiryInvitationRep x) { return (int)x; }
		/// <summary>
		/// Gives boxed ints in input order, for example [4, 1] becomes boxed 4 and 1.
		/// </summary>
		public static object Box_e_InquiryInvitationRep(e_InquiryInvitationRep[] x) { return x.Select(y => Box_e_InquiryInvitationRep(y)).ToArray(); }
		/// <summary>
		/// The decoded int is cast without a range check to e_ApplyAssentOrRejectResult.
		/// </summary>
		public static void Unbox(out e_ApplyAssentOrRejectResult x, IDecoded o) { x = (e_ApplyAssentOrRejectResult)o.UnboxInt(); }
		public static void Unbox(out e_ApplyAssentOrRejectResult[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_ApplyAssentOrRejectResult[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_ApplyAssentOrRejectResult(out x[i], _x[i]);
		}
		public static void Unbox_e_ApplyAssentOrRejectResult(out e_ApplyAssentOrRejectResult x, IDecoded o) { x = (e_ApplyAssentOrRejectResult)o.UnboxInt(); }
		public static void Unbox_e_ApplyAssentOrRejectResult(out e_ApplyAssentOrRejectResult[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_ApplyAssentOrRejectResult[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_ApplyAssentOrRejectResult(out x[i], _x[i]);
		}
		public static object Box(e_ApplyAssentOrRejectResult x) { return (int)x; }
		/// <summary>
		/// Elements come out as boxed e_ApplyAssentOrRejectResult values, not ints.
		/// </summary>
		public static object Box(e_ApplyAssentOrRejectResult[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_e_ApplyAssentOrRejectResult(e_ApplyAssentOrRejectResult x) { return (int)x; }
		public static object Box_e_ApplyAssentOrRejectResult(e_ApplyAssentOrRejectResult[] x) { return x.Select(y => Box_e_ApplyAssentOrRejectResult(y)).ToArray(); }
		/// <summary>
		/// Any int that UnboxInt returns is accepted as an e_ActionHistoryKind.
		/// </summary>
		public static void Unbox(out e_ActionHistoryKind x, IDecoded o) { x = (e_ActionHistoryKind)o.UnboxInt(); }
		public static void Unbox(out e_ActionHistoryKind[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_ActionHistoryKind[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_ActionHistoryKind(out x[i], _x[i]);
		}
		public static void Unbox_e_ActionHistoryKind(out e_ActionHistoryKind x, IDecoded o) { x = (e_ActionHistoryKind)o.UnboxInt(); }
		public static void Unbox_e_ActionHistoryKind(out e_ActionHistoryKind[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_ActionHistoryKind[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_ActionHistoryKind(out x[i], _x[i]);
		}
		public static object Box(e_ActionHistoryKind x) { return (int)x; }
		/// <summary>
		/// The array elements keep the enum type rather than becoming ints.
		/// </summary>
		public static object Box(e_ActionHistoryKind[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_e_ActionHistoryKind(e_ActionHistoryKind x) { return (int)x; }
		public static object Box_e_ActionHistoryKind(e_ActionHistoryKind[] x) { return x.Select(y => Box_e_ActionHistoryKind(y)).ToArray(); }
		/// <summary>
		/// e_NotifyKind is decoded by the same direct int cast.
		/// </summary>
		public static void Unbox(out e_NotifyKind x, IDecoded o) { x = (e_NotifyKind)o.UnboxInt(); }
		public static void Unbox(out e_NotifyKind[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_NotifyKind[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_NotifyKind(out x[i], _x[i]);
		}
		public static void Unbox_e_NotifyKind(out e_NotifyKind x, IDecoded o) { x = (e_NotifyKind)o.UnboxInt(); }
		public static void Unbox_e_NotifyKind(out e_NotifyKind[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_NotifyKind[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_NotifyKind(out x[i], _x[i]);
		}
		public static object Box(e_NotifyKind x) { return (int)x; }
		/// <summary>
		/// Boxes each element as e_NotifyKind; Box_e_NotifyKind on an array gives ints instead.
		/// </summary>
		public static object Box(e_NotifyKind[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_e_NotifyKind(e_NotifyKind x) { return (int)x; }
		public static object Box_e_NotifyKind(e_NotifyKind[] x) { return x.Select(y => Box_e_NotifyKind(y)).ToArray(); }
		/// <summary>
		/// The decoded int is cast to e_ChangeMasterResult without checking that a member has that
		/// value.
		/// </summary>
		public static void Unbox(out e_ChangeMasterResult x, IDecoded o) { x = (e_ChangeMasterResult)o.UnboxInt(); }
		public static void Unbox(out e_ChangeMasterResult[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_ChangeMasterResult[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_ChangeMasterResult(out x[i], _x[i]);
		}
		public static void Unbox_e_ChangeMasterResult(out e_ChangeMasterResult x, IDecoded o) { x = (e_ChangeMasterResult)o.UnboxInt(); }
		public static void Unbox_e_ChangeMasterResult(out e_ChangeMasterResult[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_ChangeMasterResult[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_ChangeMasterResult(out x[i], _x[i]);
		}
		public static object Box(e_ChangeMasterResult x) { return (int)x; }
		/// <summary>
		/// Produces boxed e_ChangeMasterResult values, in input order.
		/// </summary>
		public static object Box(e_ChangeMasterResult[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_e_ChangeMasterResult(e_ChangeMasterResult x) { return (int)x; }
		public static object Box_e_ChangeMasterResult(e_ChangeMasterResult[] x) { return x.Select(y => Box_e_ChangeMasterResult(y)).ToArray(); }
		/// <summary>
		/// The same unchecked int cast, applied to e_AddExpTimeByFirstLoginResult.
		/// </summary>
		public static void Unbox(out e_AddExpTimeByFirstLoginResult x, IDecoded o) { x = (e_AddExpTimeByFirstLoginResult)o.UnboxInt(); }
		public static void Unbox(out e_AddExpTimeByFirstLoginResult[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_AddExpTimeByFirstLoginResult[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_AddExpTimeByFirstLoginResult(out x[i], _x[i]);
		}
		public static void Unbox_e_AddExpTimeByFirstLoginResult(out e_AddExpTimeByFirstLoginResult x, IDecoded o) { x = (e_AddExpTimeByFirstLoginResult)o.UnboxInt(); }
		public static void Unbox_e_AddExpTimeByFirstLoginResult(out e_AddExpTimeByFirstLoginResult[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_AddExpTimeByFirstLoginResult[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_AddExpTimeByFirstLoginResult(out x[i], _x[i]);
		}
		public static object Box(e_AddExpTimeByFirstLoginResult x) { return (int)x; }
		/// <summary>
		/// Elements stay boxed enum values, not ints.
		/// </summary>
		public static object Box(e_AddExpTimeByFirstLoginResult[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_e_AddExpTimeByFirstLoginResult(e_AddExpTimeByFirstLoginResult x) { return (int)x; }
		public static object Box_e_AddExpTimeByFirstLoginResult(e_AddExpTimeByFirstLoginResult[] x) { return x.Select(y => Box_e_AddExpTimeByFirstLoginResult(y)).ToArray(); }
		/// <summary>
		/// Any int from UnboxInt becomes an e_BanishGuildMemberResult.
		/// </summary>
		public static void Unbox(out e_BanishGuildMemberResult x, IDecoded o) { x = (e_BanishGuildMemberResult)o.UnboxInt(); }
		public static void Unbox(out e_BanishGuildMemberResult[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_BanishGuildMemberResult[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_BanishGuildMemberResult(out x[i], _x[i]);
		}
		public static void Unbox_e_BanishGuildMemberResult(out e_BanishGuildMemberResult x, IDecoded o) { x = (e_BanishGuildMemberResult)o.UnboxInt(); }
		public static void Unbox_e_BanishGuildMemberResult(out e_BanishGuildMemberResult[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_BanishGuildMemberResult[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_BanishGuildMemberResult(out x[i], _x[i]);
		}
		public static object Box(e_BanishGuildMemberResult x) { return (int)x; }
		/// <summary>
		/// Cast&lt;object&gt; keeps the enum type of every element.
		/// </summary>
		public static object Box(e_BanishGuildMemberResult[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_e_BanishGuildMemberResult(e_BanishGuildMemberResult x) { return (int)x; }
		public static object Box_e_BanishGuildMemberResult(e_BanishGuildMemberResult[] x) { return x.Select(y => Box_e_BanishGuildMemberResult(y)).ToArray(); }
		/// <summary>
		/// e_SettingTagResult is decoded by a direct int-to-enum cast.
		/// </summary>
		public static void Unbox(out e_SettingTagResult x, IDecoded o) { x = (e_SettingTagResult)o.UnboxInt(); }
		public static void Unbox(out e_SettingTagResult[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_SettingTagResult[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_SettingTagResult(out x[i], _x[i]);
		}
		public static void Unbox_e_SettingTagResult(out e_SettingTagResult x, IDecoded o) { x = (e_SettingTagResult)o.UnboxInt(); }
		public static void Unbox_e_SettingTagResult(out e_SettingTagResult[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_SettingTagResult[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_SettingTagResult(out x[i], _x[i]);
		}
		public static object Box(e_SettingTagResult x) { return (int)x; }
		/// <summary>
		/// Produces boxed e_SettingTagResult values; a null array throws from Cast.
		/// </summary>
		public static object Box(e_SettingTagResult[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_e_SettingTagResult(e_SettingTagResult x) { return (int)x; }
		public static object Box_e_SettingTagResult(e_SettingTagResult[] x) { return x.Select(y => Box_e_SettingTagResult(y)).ToArray(); }
		/// <summary>
		/// The decoded int is cast to e_GuildInvitationResult with no range check.
		/// </summary>
		public static void Unbox(out e_GuildInvitationResult x, IDecoded o) { x = (e_GuildInvitationResult)o.UnboxInt(); }
		public static void Unbox(out e_GuildInvitationResult[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_GuildInvitationResult[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_GuildInvitationResult(out x[i], _x[i]);
		}
		public static void Unbox_e_GuildInvitationResult(out e_GuildInvitationResult x, IDecoded o) { x = (e_GuildInvitationResult)o.UnboxInt(); }
		public static void Unbox_e_GuildInvitationResult(out e_GuildInvitationResult[] x, IDecoded o) {
			var _x = o.UnboxArray();
			x = new e_GuildInvitationResult[_x.Length];
			for(int i = 0; i < _x.Length; i++) Unbox_e_GuildInvitationResult(out x[i], _x[i]);
		}
		public static object Box(e_GuildInvitationResult x) { return (int)x; }
		/// <summary>
		/// Elements keep their enum type rather than becoming ints.
		/// </summary>
		public static object Box(e_GuildInvitationResult[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_e_GuildInvitationResult(e_GuildInvitationResult x) { return (int)x; }
		/// <summary>
		/// Elements are boxed ints, in input order and count.
		/// </summary>
		public static object Box_e_GuildInvitationResult(e_GuildInvitationResult[] x) { return x.Select(y => Box_e_GuildInvitationResult(y)).ToArray(); }
		/// <summary>
		/// Decodes one e_GuildInvitationCancelResult by the same unchecked cast of UnboxInt's
		/// result.
		/// </summary>
		public static void Unbox(out e_GuildInvitationCancelResult x, IDecoded o) { x = (e_GuildInvitationCancelResult)o.UnboxInt(); }
	}
}
