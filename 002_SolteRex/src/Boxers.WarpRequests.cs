/*
 * Converts warp, stamina, party and abnormal-state records to and from a positional form. Each Box
 * method turns a record into an object[] holding its boxed fields in a fixed order. Each Unbox
 * method calls UnboxArray on an IDecoded and assigns fields from indexes 0, 1, 2 in that same
 * order. Every record has twin sets: overloaded Unbox/Box and matching Unbox_Name/Box_Name, each
 * with single and array forms, and the array forms route every element through the named
 * single-record method. System.Linq supplies the Select and ToArray used by every array Box form.
 */
using System.Linq;

namespace SolteRex
{
    static public partial class Boxers
    {
        /// <summary>
        /// Wraps the abnormal-state value as slot 0 of a one-element object[]; Box_t_AbnormalState
        /// converts the field, so its result stays nested rather than being spread into the outer
        /// array.
        /// </summary>
        public static object Box_GmsvAddAbnormalState(GmsvAddAbnormalState x) { return new object[] { Box_t_AbnormalState(x.m_aAbnormalState) }; }
        /// <summary>
        /// Boxes each element through the single-record form and materializes with ToArray, giving
        /// an object[] of per-record object[]; an empty input gives an empty array, and Select
        /// throws ArgumentNullException on a null array.
        /// </summary>
        public static object Box_GmsvAddAbnormalState(GmsvAddAbnormalState[] x) { return x.Select(y => Box_GmsvAddAbnormalState(y)).ToArray(); }
        /// <summary>
        /// Allocates x first so its field can be used as an out target, then reads m_aRemove from
        /// slot 0 only; nothing checks the decoded length, so extra slots are ignored and an empty
        /// decoded array cannot supply slot 0.
        /// </summary>
        public static void Unbox(out GmsvRemoveAbnormalState x, IDecoded o) { x = new GmsvRemoveAbnormalState(); var a = o.UnboxArray(); Unbox_ulong(out x.m_aRemove, a[0]); }
        /// <summary>
        /// The outer decoded array's length sets the result length, and each element is passed to
        /// the single-record unboxer, so each must itself decode as a one-slot record; three
        /// records in gives three entries in x, in the same order.
        /// </summary>
        public static void Unbox(out GmsvRemoveAbnormalState[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvRemoveAbnormalState[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvRemoveAbnormalState(out x[i], a[i]); } }
        /// <summary>
        /// Behaves exactly like the overloaded Unbox above; the two must change together because
        /// the array forms call this named version.
        /// </summary>
        public static void Unbox_GmsvRemoveAbnormalState(out GmsvRemoveAbnormalState x, IDecoded o) { x = new GmsvRemoveAbnormalState(); var a = o.UnboxArray(); Unbox_ulong(out x.m_aRemove, a[0]); }
        /// <summary>
        /// Same as the overloaded array Unbox: each element goes through the named single-record
        /// method.
        /// </summary>
        public static void Unbox_GmsvRemoveAbnormalState(out GmsvRemoveAbnormalState[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvRemoveAbnormalState[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvRemoveAbnormalState(out x[i], a[i]); } }
        /// <summary>
        /// Produces the one-slot layout the Unbox methods read back, with m_aRemove at index 0.
        /// </summary>
        public static object Box(GmsvRemoveAbnormalState x) { return new object[] { Box_ulong(x.m_aRemove) }; }
        /// <summary>
        /// Calls the named Box_GmsvRemoveAbnormalState per element, so a layout change must be made
        /// in both single-record Box forms or single records and arrays would encode differently.
        /// </summary>
        public static object Box(GmsvRemoveAbnormalState[] x) { return x.Select(y => Box_GmsvRemoveAbnormalState(y)).ToArray(); }
        public static object Box_GmsvRemoveAbnormalState(GmsvRemoveAbnormalState x) { return new object[] { Box_ulong(x.m_aRemove) }; }
        public static object Box_GmsvRemoveAbnormalState(GmsvRemoveAbnormalState[] x) { return x.Select(y => Box_GmsvRemoveAbnormalState(y)).ToArray(); }
        /// <summary>
        /// Reads four slots by position: 0 is m_cuid, 1 is m_mapId, 2 is m_isParty, 3 is
        /// showCautionDialog; reordering these without reordering both Box forms would, for
        /// example, decode the party flag into the dialog flag.
        /// </summary>
        public static void Unbox(out GmsvConfirmWarpToAreaMap x, IDecoded o) { x = new GmsvConfirmWarpToAreaMap(); var a = o.UnboxArray(); Unbox_CharacterUID(out x.m_cuid, a[0]); Unbox_MapId(out x.m_mapId, a[1]); Unbox_bool(out x.m_isParty, a[2]); Unbox_bool(out x.showCautionDialog, a[3]); }
        public static void Unbox(out GmsvConfirmWarpToAreaMap[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvConfirmWarpToAreaMap[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvConfirmWarpToAreaMap(out x[i], a[i]); } }
        public static void Unbox_GmsvConfirmWarpToAreaMap(out GmsvConfirmWarpToAreaMap x, IDecoded o) { x = new GmsvConfirmWarpToAreaMap(); var a = o.UnboxArray(); Unbox_CharacterUID(out x.m_cuid, a[0]); Unbox_MapId(out x.m_mapId, a[1]); Unbox_bool(out x.m_isParty, a[2]); Unbox_bool(out x.showCautionDialog, a[3]); }
        public static void Unbox_GmsvConfirmWarpToAreaMap(out GmsvConfirmWarpToAreaMap[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvConfirmWarpToAreaMap[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvConfirmWarpToAreaMap(out x[i], a[i]); } }
        /// <summary>
        /// Writes the four slots in the order the Unbox methods expect; a record with m_isParty
        /// true and showCautionDialog false boxes as [cuid, mapId, true, false].
        /// </summary>
        public static object Box(GmsvConfirmWarpToAreaMap x) { return new object[] { Box_CharacterUID(x.m_cuid), Box_MapId(x.m_mapId), Box_bool(x.m_isParty), Box_bool(x.showCautionDialog) }; }
        public static object Box(GmsvConfirmWarpToAreaMap[] x) { return x.Select(y => Box_GmsvConfirmWarpToAreaMap(y)).ToArray(); }
        public static object Box_GmsvConfirmWarpToAreaMap(GmsvConfirmWarpToAreaMap x) { return new object[] { Box_CharacterUID(x.m_cuid), Box_MapId(x.m_mapId), Box_bool(x.m_isParty), Box_bool(x.showCautionDialog) }; }
        public static object Box_GmsvConfirmWarpToAreaMap(GmsvConfirmWarpToAreaMap[] x) { return x.Select(y => Box_GmsvConfirmWarpToAreaMap(y)).ToArray(); }
        /// <summary>
        /// Uses the same first three slots as the confirm-warp record (character, map, party flag)
        /// but has no fourth slot; since only slots 0 to 2 are read, a four-slot payload decoded
        /// here would lose its last value without error.
        /// </summary>
        public static void Unbox(out GmsvHaveNeedfulStaminaOfSelectedAreaMap x, IDecoded o) { x = new GmsvHaveNeedfulStaminaOfSelectedAreaMap(); var a = o.UnboxArray(); Unbox_CharacterUID(out x.m_cuid, a[0]); Unbox_MapId(out x.m_mapId, a[1]); Unbox_bool(out x.m_isParty, a[2]); }
        public static void Unbox(out GmsvHaveNeedfulStaminaOfSelectedAreaMap[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvHaveNeedfulStaminaOfSelectedAreaMap[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvHaveNeedfulStaminaOfSelectedAreaMap(out x[i], a[i]); } }
        public static void Unbox_GmsvHaveNeedfulStaminaOfSelectedAreaMap(out GmsvHaveNeedfulStaminaOfSelectedAreaMap x, IDecoded o) { x = new GmsvHaveNeedfulStaminaOfSelectedAreaMap(); var a = o.UnboxArray(); Unbox_CharacterUID(out x.m_cuid, a[0]); Unbox_MapId(out x.m_mapId, a[1]); Unbox_bool(out x.m_isParty, a[2]); }
        public static void Unbox_GmsvHaveNeedfulStaminaOfSelectedAreaMap(out GmsvHaveNeedfulStaminaOfSelectedAreaMap[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvHaveNeedfulStaminaOfSelectedAreaMap[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvHaveNeedfulStaminaOfSelectedAreaMap(out x[i], a[i]); } }
        /// <summary>
        /// Three-slot layout [cuid, mapId, isParty], matching the Unbox order.
        /// </summary>
        public static object Box(GmsvHaveNeedfulStaminaOfSelectedAreaMap x) { return new object[] { Box_CharacterUID(x.m_cuid), Box_MapId(x.m_mapId), Box_bool(x.m_isParty) }; }
        public static object Box(GmsvHaveNeedfulStaminaOfSelectedAreaMap[] x) { return x.Select(y => Box_GmsvHaveNeedfulStaminaOfSelectedAreaMap(y)).ToArray(); }
        public static object Box_GmsvHaveNeedfulStaminaOfSelectedAreaMap(GmsvHaveNeedfulStaminaOfSelectedAreaMap x) { return new object[] { Box_CharacterUID(x.m_cuid), Box_MapId(x.m_mapId), Box_bool(x.m_isParty) }; }
        public static object Box_GmsvHaveNeedfulStaminaOfSelectedAreaMap(GmsvHaveNeedfulStaminaOfSelectedAreaMap[] x) { return x.Select(y => Box_GmsvHaveNeedfulStaminaOfSelectedAreaMap(y)).ToArray(); }
        /// <summary>
        /// Slot 0 fills m_uid through the CharacterUID helper and slot 1 fills m_uMapId through the
        /// MapId helper.
        /// </summary>
        public static void Unbox(out GmsvRequestWarp x, IDecoded o) { x = new GmsvRequestWarp(); var a = o.UnboxArray(); Unbox_CharacterUID(out x.m_uid, a[0]); Unbox_MapId(out x.m_uMapId, a[1]); }
        public static void Unbox(out GmsvRequestWarp[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvRequestWarp[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvRequestWarp(out x[i], a[i]); } }
        public static void Unbox_GmsvRequestWarp(out GmsvRequestWarp x, IDecoded o) { x = new GmsvRequestWarp(); var a = o.UnboxArray(); Unbox_CharacterUID(out x.m_uid, a[0]); Unbox_MapId(out x.m_uMapId, a[1]); }
        public static void Unbox_GmsvRequestWarp(out GmsvRequestWarp[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvRequestWarp[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvRequestWarp(out x[i], a[i]); } }
        /// <summary>
        /// Two-slot layout matching the Unbox order; swapping the elements would make the unboxer
        /// feed the boxed map id into the CharacterUID helper.
        /// </summary>
        public static object Box(GmsvRequestWarp x) { return new object[] { Box_CharacterUID(x.m_uid), Box_MapId(x.m_uMapId) }; }
        public static object Box(GmsvRequestWarp[] x) { return x.Select(y => Box_GmsvRequestWarp(y)).ToArray(); }
        public static object Box_GmsvRequestWarp(GmsvRequestWarp x) { return new object[] { Box_CharacterUID(x.m_uid), Box_MapId(x.m_uMapId) }; }
        public static object Box_GmsvRequestWarp(GmsvRequestWarp[] x) { return x.Select(y => Box_GmsvRequestWarp(y)).ToArray(); }
        /// <summary>
        /// The single slot holds the warp result, converted by the e_RequestWarpResult helper
        /// rather than read directly here.
        /// </summary>
        public static void Unbox(out GmsvResponseToRequestWarp x, IDecoded o) { x = new GmsvResponseToRequestWarp(); var a = o.UnboxArray(); Unbox_e_RequestWarpResult(out x.m_result, a[0]); }
        public static void Unbox(out GmsvResponseToRequestWarp[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvResponseToRequestWarp[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvResponseToRequestWarp(out x[i], a[i]); } }
        public static void Unbox_GmsvResponseToRequestWarp(out GmsvResponseToRequestWarp x, IDecoded o) { x = new GmsvResponseToRequestWarp(); var a = o.UnboxArray(); Unbox_e_RequestWarpResult(out x.m_result, a[0]); }
        public static void Unbox_GmsvResponseToRequestWarp(out GmsvResponseToRequestWarp[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvResponseToRequestWarp[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvResponseToRequestWarp(out x[i], a[i]); } }
        /// <summary>
        /// Boxes the result through Box_e_RequestWarpResult into slot 0 of a one-element array.
        /// </summary>
        public static object Box(GmsvResponseToRequestWarp x) { return new object[] { Box_e_RequestWarpResult(x.m_result) }; }
        public static object Box(GmsvResponseToRequestWarp[] x) { return x.Select(y => Box_GmsvResponseToRequestWarp(y)).ToArray(); }
        public static object Box_GmsvResponseToRequestWarp(GmsvResponseToRequestWarp x) { return new object[] { Box_e_RequestWarpResult(x.m_result) }; }
        public static object Box_GmsvResponseToRequestWarp(GmsvResponseToRequestWarp[] x) { return x.Select(y => Box_GmsvResponseToRequestWarp(y)).ToArray(); }
        /// <summary>
        /// The record has no fields, so UnboxArray is called and its result discarded; any elements
        /// the sender included are ignored and x is a freshly constructed instance.
        /// </summary>
        public static void Unbox(out GmsvLeaveParty x, IDecoded o) { x = new GmsvLeaveParty(); o.UnboxArray(); }
        /// <summary>
        /// An array of field-less records still carries a count: n decoded elements yield n new
        /// instances.
        /// </summary>
        public static void Unbox(out GmsvLeaveParty[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvLeaveParty[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvLeaveParty(out x[i], a[i]); } }
        public static void Unbox_GmsvLeaveParty(out GmsvLeaveParty x, IDecoded o) { x = new GmsvLeaveParty(); o.UnboxArray(); }
        public static void Unbox_GmsvLeaveParty(out GmsvLeaveParty[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvLeaveParty[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvLeaveParty(out x[i], a[i]); } }
        /// <summary>
        /// Returns an empty object[] rather than null, so the encoded form is an empty array that
        /// the Unbox methods read back as a plain new instance.
        /// </summary>
        public static object Box(GmsvLeaveParty x) { return new object[] { }; }
        public static object Box(GmsvLeaveParty[] x) { return x.Select(y => Box_GmsvLeaveParty(y)).ToArray(); }
        public static object Box_GmsvLeaveParty(GmsvLeaveParty x) { return new object[] { }; }
        public static object Box_GmsvLeaveParty(GmsvLeaveParty[] x) { return x.Select(y => Box_GmsvLeaveParty(y)).ToArray(); }
        /// <summary>
        /// Slot 0 holds m_appointmentTime, converted by the FloorTime helper.
        /// </summary>
        public static void Unbox(out GmsvAppointmentTimeNotify x, IDecoded o) { x = new GmsvAppointmentTimeNotify(); var a = o.UnboxArray(); Unbox_FloorTime(out x.m_appointmentTime, a[0]); }
        public static void Unbox(out GmsvAppointmentTimeNotify[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvAppointmentTimeNotify[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvAppointmentTimeNotify(out x[i], a[i]); } }
        public static void Unbox_GmsvAppointmentTimeNotify(out GmsvAppointmentTimeNotify x, IDecoded o) { x = new GmsvAppointmentTimeNotify(); var a = o.UnboxArray(); Unbox_FloorTime(out x.m_appointmentTime, a[0]); }
        public static void Unbox_GmsvAppointmentTimeNotify(out GmsvAppointmentTimeNotify[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvAppointmentTimeNotify[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvAppointmentTimeNotify(out x[i], a[i]); } }
        /// <summary>
        /// One-slot layout wrapping the boxed FloorTime value.
        /// </summary>
        public static object Box(GmsvAppointmentTimeNotify x) { return new object[] { Box_FloorTime(x.m_appointmentTime) }; }
        public static object Box(GmsvAppointmentTimeNotify[] x) { return x.Select(y => Box_GmsvAppointmentTimeNotify(y)).ToArray(); }
        public static object Box_GmsvAppointmentTimeNotify(GmsvAppointmentTimeNotify x) { return new object[] { Box_FloorTime(x.m_appointmentTime) }; }
        public static object Box_GmsvAppointmentTimeNotify(GmsvAppointmentTimeNotify[] x) { return x.Select(y => Box_GmsvAppointmentTimeNotify(y)).ToArray(); }
        /// <summary>
        /// Same field-less pattern as the leave-party record: the decoded array is read and
        /// discarded, and only the record's type carries meaning.
        /// </summary>
        public static void Unbox(out GmsvWarpCancelRequest x, IDecoded o) { x = new GmsvWarpCancelRequest(); o.UnboxArray(); }
        public static void Unbox(out GmsvWarpCancelRequest[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvWarpCancelRequest[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvWarpCancelRequest(out x[i], a[i]); } }
        public static void Unbox_GmsvWarpCancelRequest(out GmsvWarpCancelRequest x, IDecoded o) { x = new GmsvWarpCancelRequest(); o.UnboxArray(); }
        public static void Unbox_GmsvWarpCancelRequest(out GmsvWarpCancelRequest[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvWarpCancelRequest[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvWarpCancelRequest(out x[i], a[i]); } }
        /// <summary>
        /// Boxes to an empty array, since the cancel request has no fields to write.
        /// </summary>
        public static object Box(GmsvWarpCancelRequest x) { return new object[] { }; }
        public static object Box(GmsvWarpCancelRequest[] x) { return x.Select(y => Box_GmsvWarpCancelRequest(y)).ToArray(); }
        public static object Box_GmsvWarpCancelRequest(GmsvWarpCancelRequest x) { return new object[] { }; }
        public static object Box_GmsvWarpCancelRequest(GmsvWarpCancelRequest[] x) { return x.Select(y => Box_GmsvWarpCancelRequest(y)).ToArray(); }
        /// <summary>
        /// Slot 0 fills the field named result via the WarpCancelResult helper; unlike most records
        /// here its field has no m_ prefix, so code touching it must use that exact name.
        /// </summary>
        public static void Unbox(out GmsvWarpCancelResult x, IDecoded o) { x = new GmsvWarpCancelResult(); var a = o.UnboxArray(); Unbox_WarpCancelResult(out x.result, a[0]); }
        public static void Unbox(out GmsvWarpCancelResult[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvWarpCancelResult[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvWarpCancelResult(out x[i], a[i]); } }
        public static void Unbox_GmsvWarpCancelResult(out GmsvWarpCancelResult x, IDecoded o) { x = new GmsvWarpCancelResult(); var a = o.UnboxArray(); Unbox_WarpCancelResult(out x.result, a[0]); }
        public static void Unbox_GmsvWarpCancelResult(out GmsvWarpCancelResult[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvWarpCancelResult[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvWarpCancelResult(out x[i], a[i]); } }
        /// <summary>
        /// One-slot layout wrapping the boxed cancel result.
        /// </summary>
        public static object Box(GmsvWarpCancelResult x) { return new object[] { Box_WarpCancelResult(x.result) }; }
        public static object Box(GmsvWarpCancelResult[] x) { return x.Select(y => Box_GmsvWarpCancelResult(y)).ToArray(); }
        public static object Box_GmsvWarpCancelResult(GmsvWarpCancelResult x) { return new object[] { Box_WarpCancelResult(x.result) }; }
        public static object Box_GmsvWarpCancelResult(GmsvWarpCancelResult[] x) { return x.Select(y => Box_GmsvWarpCancelResult(y)).ToArray(); }
        /// <summary>
        /// Another field-less record: decoding discards the array, so the record's type is the
        /// whole message.
        /// </summary>
        public static void Unbox(out GmsvOverMaxStamina x, IDecoded o) { x = new GmsvOverMaxStamina(); o.UnboxArray(); }
        public static void Unbox(out GmsvOverMaxStamina[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvOverMaxStamina[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvOverMaxStamina(out x[i], a[i]); } }
        public static void Unbox_GmsvOverMaxStamina(out GmsvOverMaxStamina x, IDecoded o) { x = new GmsvOverMaxStamina(); o.UnboxArray(); }
        public static void Unbox_GmsvOverMaxStamina(out GmsvOverMaxStamina[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvOverMaxStamina[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvOverMaxStamina(out x[i], a[i]); } }
        /// <summary>
        /// Empty array, matching the field-less Unbox methods.
        /// </summary>
        public static object Box(GmsvOverMaxStamina x) { return new object[] { }; }
        public static object Box(GmsvOverMaxStamina[] x) { return x.Select(y => Box_GmsvOverMaxStamina(y)).ToArray(); }
        public static object Box_GmsvOverMaxStamina(GmsvOverMaxStamina x) { return new object[] { }; }
        public static object Box_GmsvOverMaxStamina(GmsvOverMaxStamina[] x) { return x.Select(y => Box_GmsvOverMaxStamina(y)).ToArray(); }
        /// <summary>
        /// Mirrors the over-max-stamina record exactly, differing only in type.
        /// </summary>
        public static void Unbox(out GmsvNotEnoughStamina x, IDecoded o) { x = new GmsvNotEnoughStamina(); o.UnboxArray(); }
        public static void Unbox(out GmsvNotEnoughStamina[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvNotEnoughStamina[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvNotEnoughStamina(out x[i], a[i]); } }
        public static void Unbox_GmsvNotEnoughStamina(out GmsvNotEnoughStamina x, IDecoded o) { x = new GmsvNotEnoughStamina(); o.UnboxArray(); }
        public static void Unbox_GmsvNotEnoughStamina(out GmsvNotEnoughStamina[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvNotEnoughStamina[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvNotEnoughStamina(out x[i], a[i]); } }
        /// <summary>
        /// Empty array, matching the field-less Unbox methods.
        /// </summary>
        public static object Box(GmsvNotEnoughStamina x) { return new object[] { }; }
        public static object Box(GmsvNotEnoughStamina[] x) { return x.Select(y => Box_GmsvNotEnoughStamina(y)).ToArray(); }
        public static object Box_GmsvNotEnoughStamina(GmsvNotEnoughStamina x) { return new object[] { }; }
        public static object Box_GmsvNotEnoughStamina(GmsvNotEnoughStamina[] x) { return x.Select(y => Box_GmsvNotEnoughStamina(y)).ToArray(); }
        /// <summary>
        /// Slot 0 fills mapId; unlike the warp request records, there is no character id slot.
        /// </summary>
        public static void Unbox(out GmsvSelectNextDestinationOfParty x, IDecoded o) { x = new GmsvSelectNextDestinationOfParty(); var a = o.UnboxArray(); Unbox_MapId(out x.mapId, a[0]); }
        public static void Unbox(out GmsvSelectNextDestinationOfParty[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvSelectNextDestinationOfParty[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvSelectNextDestinationOfParty(out x[i], a[i]); } }
        public static void Unbox_GmsvSelectNextDestinationOfParty(out GmsvSelectNextDestinationOfParty x, IDecoded o) { x = new GmsvSelectNextDestinationOfParty(); var a = o.UnboxArray(); Unbox_MapId(out x.mapId, a[0]); }
        public static void Unbox_GmsvSelectNextDestinationOfParty(out GmsvSelectNextDestinationOfParty[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvSelectNextDestinationOfParty[a.Length]; for (int i=0; i<a.Length; ++i) { Unbox_GmsvSelectNextDestinationOfParty(out x[i], a[i]); } }
        /// <summary>
        /// One-slot layout [mapId].
        /// </summary>
        public static object Box(GmsvSelectNextDestinationOfParty x) { return new object[] { Box_MapId(x.mapId) }; }
        public static object Box(GmsvSelectNextDestinationOfParty[] x) { return x.Select(y => Box_GmsvSelectNextDestinationOfParty(y)).ToArray(); }
        public static object Box_GmsvSelectNextDestinationOfParty(GmsvSelectNextDestinationOfParty x) { return new object[] { Box_MapId(x.mapId) }; }
        public static object Box_GmsvSelectNextDestinationOfParty(GmsvSelectNextDestinationOfParty[] x) { return x.Select(y => Box_GmsvSelectNextDestinationOfParty(y)).ToArray(); }
        /// <summary>
        /// Reads two slots: 0 is mapId through the MapId helper and 1 is players through the
        /// CharacterUID helper, so the layout is [mapId, players], with the map first, the reverse
        /// of the warp request records' order.
        /// </summary>
        public static void Unbox(out GmsvResultToSelectNextDestinationOfParty x, IDecoded o) { x = new GmsvResultToSelectNextDestinationOfParty(); var a = o.UnboxArray(); Unbox_MapId(out x.mapId, a[0]); Unbox_CharacterUID(out x.players, a[1]); }
    }
}
