/*
 * Converts a fixed set of enum types to and from a decoded form in which each value is carried as
 * an int. Each enum gets its own partial Boxers block with four kinds of method. Unbox reads an
 * int from an IDecoded and casts it to the enum. The array Unbox walks IDecoded.UnboxArray and
 * runs each element through the single-value Unbox. The Box methods turn values back into objects.
 * Box(X) and Box_X(X) give the same boxed int for one value, but for arrays Box(X[]) yields boxed
 * enum values while Box_X(X[]) yields boxed ints. Most blocks also add Unbox overloads that
 * forward to the named form, chosen by the out parameter's type.
 */
using System.Linq;

namespace SolteRex
{
    public static partial class Boxers
    {
        /// <summary>
        /// The int is cast without a range check, so a decoded 99 that matches no named member
        /// still comes back as (e_EquipItemResultSV)99 rather than failing; a switch over the
        /// result should allow for such values.
        /// </summary>
        public static void Unbox_e_EquipItemResultSV(out e_EquipItemResultSV x, IDecoded o)
        {
            x = (e_EquipItemResultSV)o.UnboxInt();
        }
        public static void Unbox_e_EquipItemResultSV(out e_EquipItemResultSV[] x, IDecoded o)
        {
            // The decoded array's length fixes the result's size, so an empty decoded array gives
            // an empty e_EquipItemResultSV[], and slot i is filled from o_[i] in index order.
            var o_ = o.UnboxArray();
            x = new e_EquipItemResultSV[o_.Length];
            for (int i = 0; i < o_.Length; ++i)
            {
                // Passing out x[i] writes straight into the array slot, so no temporary is needed,
                // and each element gets the same unchecked cast as a single value.
                Unbox_e_EquipItemResultSV(out x[i], o_[i]);
            }
        }
        /// <summary>
        /// Returns the underlying number boxed as an int, so a value whose number is 2 is sent as
        /// the object 2, which is what Unbox_e_EquipItemResultSV reads back through UnboxInt.
        /// </summary>
        public static object Box(e_EquipItemResultSV x)
        {
            return (int)x;
        }
        public static object Box(e_EquipItemResultSV[] x)
        {
            // Cast<object> boxes each element as its enum type, not as int, so the returned
            // object[] holds e_EquipItemResultSV objects, unlike the int elements from
            // Box_e_EquipItemResultSV(e_EquipItemResultSV[]). A null array throws
            // ArgumentNullException from Cast.
            return x.Cast<object>().ToArray();
        }
        /// <summary>
        /// Gives the same result as Box(e_EquipItemResultSV). The named form lets a caller pick
        /// this enum's boxer explicitly instead of relying on overload resolution.
        /// </summary>
        public static object Box_e_EquipItemResultSV(e_EquipItemResultSV x)
        {
            return (int)x;
        }
        public static object Box_e_EquipItemResultSV(e_EquipItemResultSV[] x)
        {
            // Each element goes through the single-value boxer, so the result holds boxed ints:
            // {1, 3} becomes an object[] of int 1 and int 3. A null array throws
            // ArgumentNullException from Select.
            return x.Select(y => Box_e_EquipItemResultSV(y)).ToArray();
        }
    }
    public static partial class Boxers
    {
        /// <summary>
        /// Uses the same unchecked int-to-enum cast as the other blocks, so the number read is kept
        /// exactly.
        /// </summary>
        public static void Unbox_e_EquipRequestType(out e_EquipRequestType x, IDecoded o)
        {
            x = (e_EquipRequestType)o.UnboxInt();
        }
        public static void Unbox_e_EquipRequestType(out e_EquipRequestType[] x, IDecoded o)
        {
            // A decoded array of length 3 yields an e_EquipRequestType[3] whose elements are
            // decoded in the order 0, 1, 2.
            var o_ = o.UnboxArray();
            x = new e_EquipRequestType[o_.Length];
            for (int i = 0; i < o_.Length; ++i)
            {
                Unbox_e_EquipRequestType(out x[i], o_[i]);
            }
        }
        #region Convenience
        /// <summary>
        /// Forwards to the named form, so writing Unbox(out e_EquipRequestType v, o) lets the out
        /// variable's type select this overload.
        /// </summary>
        public static void Unbox(out e_EquipRequestType x, IDecoded o)
        {
            Unbox_e_EquipRequestType(out x, o);
        }
        /// <summary>
        /// Chosen only when the out variable is an e_EquipRequestType[], in which case o is read as
        /// an array rather than as one int.
        /// </summary>
        public static void Unbox(out e_EquipRequestType[] x, IDecoded o)
        {
            Unbox_e_EquipRequestType(out x, o);
        }
        #endregion
        public static object Box(e_EquipRequestType x)
        {
            return (int)x;
        }
        public static object Box(e_EquipRequestType[] x)
        {
            // Elements come out boxed as e_EquipRequestType, so where the receiver tests for int
            // this is not interchangeable with Box_e_EquipRequestType(e_EquipRequestType[]).
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_EquipRequestType(e_EquipRequestType x)
        {
            return (int)x;
        }
        public static object Box_e_EquipRequestType(e_EquipRequestType[] x)
        {
            // Builds one boxed int per element and keeps the input's order and length.
            return x.Select(y => Box_e_EquipRequestType(y)).ToArray();
        }
    }
    public static partial class Boxers
    {
        public static void Unbox_e_MessageType(out e_MessageType x, IDecoded o)
        {
            // Reads one int from o and reinterprets it as e_MessageType, passing undefined numbers
            // through unchanged.
            x = (e_MessageType)o.UnboxInt();
        }
        public static void Unbox_e_MessageType(out e_MessageType[] x, IDecoded o)
        {
            // The single-value overload is reused for each element, so any change to how one
            // e_MessageType is decoded also applies to arrays.
            var o_ = o.UnboxArray();
            x = new e_MessageType[o_.Length];
            for (int i = 0; i < o_.Length; ++i)
            {
                Unbox_e_MessageType(out x[i], o_[i]);
            }
        }
        #region Convenience
        public static void Unbox(out e_MessageType x, IDecoded o)
        {
            Unbox_e_MessageType(out x, o);
        }
        public static void Unbox(out e_MessageType[] x, IDecoded o)
        {
            Unbox_e_MessageType(out x, o);
        }
        #endregion
        public static object Box(e_MessageType x)
        {
            // Box followed by Unbox_e_MessageType returns the same value, because both sides use
            // the plain int conversion.
            return (int)x;
        }
        public static object Box(e_MessageType[] x)
        {
            // The object[] holds boxed e_MessageType values; calling GetType on an element reports
            // the enum, not Int32.
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_MessageType(e_MessageType x)
        {
            return (int)x;
        }
        public static object Box_e_MessageType(e_MessageType[] x)
        {
            return x.Select(y => Box_e_MessageType(y)).ToArray();
        }
    }
    public static partial class Boxers
    {
        public static void Unbox_SkillResetResult(out SkillResetResult x, IDecoded o)
        {
            // A decoded 0 becomes the SkillResetResult with number 0, which is also the enum's
            // default value.
            x = (SkillResetResult)o.UnboxInt();
        }
        public static void Unbox_SkillResetResult(out SkillResetResult[] x, IDecoded o)
        {
            // The result array has exactly the decoded array's length, and no element is skipped
            // or merged.
            var o_ = o.UnboxArray();
            x = new SkillResetResult[o_.Length];
            for (int i = 0; i < o_.Length; ++i)
            {
                Unbox_SkillResetResult(out x[i], o_[i]);
            }
        }
        #region Convenience
        public static void Unbox(out SkillResetResult x, IDecoded o)
        {
            Unbox_SkillResetResult(out x, o);
        }
        public static void Unbox(out SkillResetResult[] x, IDecoded o)
        {
            Unbox_SkillResetResult(out x, o);
        }
        #endregion
        public static object Box(SkillResetResult x)
        {
            // The int cast keeps the number alone; the member's name is not sent.
            return (int)x;
        }
        public static object Box(SkillResetResult[] x)
        {
            // An empty SkillResetResult[] gives an empty object[] rather than null.
            return x.Cast<object>().ToArray();
        }
        public static object Box_SkillResetResult(SkillResetResult x)
        {
            return (int)x;
        }
        public static object Box_SkillResetResult(SkillResetResult[] x)
        {
            // Select runs lazily, and ToArray forces every element to be boxed before the call
            // returns.
            return x.Select(y => Box_SkillResetResult(y)).ToArray();
        }
    }
    public static partial class Boxers
    {
        public static void Unbox_e_ActiveSkill(out e_ActiveSkill x, IDecoded o)
        {
            // No range check is made, so a number outside e_ActiveSkill's named members is stored
            // as-is.
            x = (e_ActiveSkill)o.UnboxInt();
        }
        public static void Unbox_e_ActiveSkill(out e_ActiveSkill[] x, IDecoded o)
        {
            var o_ = o.UnboxArray();
            x = new e_ActiveSkill[o_.Length];
            for (int i = 0; i < o_.Length; ++i)
            {
                Unbox_e_ActiveSkill(out x[i], o_[i]);
            }
        }
        #region Convenience
        /// <summary>
        /// Lets generic decoding code call Unbox(out v, o) for e_ActiveSkill in the same way as for
        /// the other enums in this file.
        /// </summary>
        public static void Unbox(out e_ActiveSkill x, IDecoded o)
        {
            Unbox_e_ActiveSkill(out x, o);
        }
        public static void Unbox(out e_ActiveSkill[] x, IDecoded o)
        {
            Unbox_e_ActiveSkill(out x, o);
        }
        #endregion
        public static object Box(e_ActiveSkill x)
        {
            return (int)x;
        }
        public static object Box(e_ActiveSkill[] x)
        {
            // Element order is kept, so index i of the result boxes x[i] as an e_ActiveSkill.
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_ActiveSkill(e_ActiveSkill x)
        {
            return (int)x;
        }
        public static object Box_e_ActiveSkill(e_ActiveSkill[] x)
        {
            // Unlike the Cast-based Box(e_ActiveSkill[]), every element here is an int.
            return x.Select(y => Box_e_ActiveSkill(y)).ToArray();
        }
    }
    public static partial class Boxers
    {
        public static void Unbox_e_ChaseWarpState(out e_ChaseWarpState x, IDecoded o)
        {
            // Casts the decoded int straight to e_ChaseWarpState; for example, 4 gives
            // (e_ChaseWarpState)4.
            x = (e_ChaseWarpState)o.UnboxInt();
        }
        public static void Unbox_e_ChaseWarpState(out e_ChaseWarpState[] x, IDecoded o)
        {
            // If the decoded array has two entries, the loop runs for i = 0 and i = 1 and fills
            // both slots.
            var o_ = o.UnboxArray();
            x = new e_ChaseWarpState[o_.Length];
            for (int i = 0; i < o_.Length; ++i)
            {
                Unbox_e_ChaseWarpState(out x[i], o_[i]);
            }
        }
        #region Convenience
        public static void Unbox(out e_ChaseWarpState x, IDecoded o)
        {
            Unbox_e_ChaseWarpState(out x, o);
        }
        public static void Unbox(out e_ChaseWarpState[] x, IDecoded o)
        {
            Unbox_e_ChaseWarpState(out x, o);
        }
        #endregion
        public static object Box(e_ChaseWarpState x)
        {
            // Produces the same boxed int as Box_e_ChaseWarpState(e_ChaseWarpState), so either one
            // can feed the matching Unbox.
            return (int)x;
        }
        public static object Box(e_ChaseWarpState[] x)
        {
            // A null array throws ArgumentNullException from Cast rather than returning null.
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_ChaseWarpState(e_ChaseWarpState x)
        {
            return (int)x;
        }
        public static object Box_e_ChaseWarpState(e_ChaseWarpState[] x)
        {
            return x.Select(y => Box_e_ChaseWarpState(y)).ToArray();
        }
    }
    public static partial class Boxers
    {
        public static void Unbox_e_PvPResult(out e_PvPResult x, IDecoded o)
        {
            // Any int is accepted, so the caller has to handle e_PvPResult values that match no
            // named member.
            x = (e_PvPResult)o.UnboxInt();
        }
        public static void Unbox_e_PvPResult(out e_PvPResult[] x, IDecoded o)
        {
            // Allocates the array before filling it, so its size comes from the decoded array and
            // not from the element values.
            var o_ = o.UnboxArray();
            x = new e_PvPResult[o_.Length];
            for (int i = 0; i < o_.Length; ++i)
            {
                Unbox_e_PvPResult(out x[i], o_[i]);
            }
        }
        #region Convenience
        public static void Unbox(out e_PvPResult x, IDecoded o)
        {
            Unbox_e_PvPResult(out x, o);
        }
        public static void Unbox(out e_PvPResult[] x, IDecoded o)
        {
            Unbox_e_PvPResult(out x, o);
        }
        #endregion
        public static object Box(e_PvPResult x)
        {
            // The value is sent as its number, so reordering or renumbering e_PvPResult members
            // changes what the decoded side sees.
            return (int)x;
        }
        public static object Box(e_PvPResult[] x)
        {
            // Elements stay typed as e_PvPResult inside the object[].
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_PvPResult(e_PvPResult x)
        {
            return (int)x;
        }
        public static object Box_e_PvPResult(e_PvPResult[] x)
        {
            return x.Select(y => Box_e_PvPResult(y)).ToArray();
        }
    }
    public static partial class Boxers
    {
        public static void Unbox_e_PvPSwitchPosition(out e_PvPSwitchPosition x, IDecoded o)
        {
            // Converts the decoded int into e_PvPSwitchPosition without checking it.
            x = (e_PvPSwitchPosition)o.UnboxInt();
        }
        public static void Unbox_e_PvPSwitchPosition(out e_PvPSwitchPosition[] x, IDecoded o)
        {
            var o_ = o.UnboxArray();
            x = new e_PvPSwitchPosition[o_.Length];
            for (int i = 0; i < o_.Length; ++i)
            {
                Unbox_e_PvPSwitchPosition(out x[i], o_[i]);
            }
        }
        #region Convenience
        /// <summary>
        /// Forwards to Unbox_e_PvPSwitchPosition, so both calls give identical results.
        /// </summary>
        public static void Unbox(out e_PvPSwitchPosition x, IDecoded o)
        {
            Unbox_e_PvPSwitchPosition(out x, o);
        }
        public static void Unbox(out e_PvPSwitchPosition[] x, IDecoded o)
        {
            Unbox_e_PvPSwitchPosition(out x, o);
        }
        #endregion
        public static object Box(e_PvPSwitchPosition x)
        {
            return (int)x;
        }
        public static object Box(e_PvPSwitchPosition[] x)
        {
            // The result is object[] even though the declared return type is object.
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_PvPSwitchPosition(e_PvPSwitchPosition x)
        {
            return (int)x;
        }
        public static object Box_e_PvPSwitchPosition(e_PvPSwitchPosition[] x)
        {
            // For an input of length n, this yields n boxed ints in the same order.
            return x.Select(y => Box_e_PvPSwitchPosition(y)).ToArray();
        }
    }
    public static partial class Boxers
    {
        public static void Unbox_e_PvPMatchCancelKind(out e_PvPMatchCancelKind x, IDecoded o)
        {
            // Unknown numbers survive the cast, so a new number sent for e_PvPMatchCancelKind
            // arrives here unchanged.
            x = (e_PvPMatchCancelKind)o.UnboxInt();
        }
        public static void Unbox_e_PvPMatchCancelKind(out e_PvPMatchCancelKind[] x, IDecoded o)
        {
            var o_ = o.UnboxArray();
            x = new e_PvPMatchCancelKind[o_.Length];
            for (int i = 0; i < o_.Length; ++i)
            {
                // Each slot is decoded independently from its own element of o_.
                Unbox_e_PvPMatchCancelKind(out x[i], o_[i]);
            }
        }
        #region Convenience
        public static void Unbox(out e_PvPMatchCancelKind x, IDecoded o)
        {
            Unbox_e_PvPMatchCancelKind(out x, o);
        }
        public static void Unbox(out e_PvPMatchCancelKind[] x, IDecoded o)
        {
            Unbox_e_PvPMatchCancelKind(out x, o);
        }
        #endregion
        public static object Box(e_PvPMatchCancelKind x)
        {
            return (int)x;
        }
        public static object Box(e_PvPMatchCancelKind[] x)
        {
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_PvPMatchCancelKind(e_PvPMatchCancelKind x)
        {
            // Gives the same boxed int as Box(e_PvPMatchCancelKind) for a single value.
            return (int)x;
        }
        public static object Box_e_PvPMatchCancelKind(e_PvPMatchCancelKind[] x)
        {
            return x.Select(y => Box_e_PvPMatchCancelKind(y)).ToArray();
        }
    }
    public static partial class Boxers
    {
        public static void Unbox_EntryPlayerMessageType(out EntryPlayerMessageType x, IDecoded o)
        {
            // Casts the decoded int straight to EntryPlayerMessageType with no validation.
            x = (EntryPlayerMessageType)o.UnboxInt();
        }
        public static void Unbox_EntryPlayerMessageType(out EntryPlayerMessageType[] x, IDecoded o)
        {
            var o_ = o.UnboxArray();
            x = new EntryPlayerMessageType[o_.Length];
            for (int i = 0; i < o_.Length; ++i)
            {
                Unbox_EntryPlayerMessageType(out x[i], o_[i]);
            }
        }
        #region Convenience
        /// <summary>
        /// Lets the compiler pick this overload when the out variable is declared as
        /// EntryPlayerMessageType.
        /// </summary>
        public static void Unbox(out EntryPlayerMessageType x, IDecoded o)
        {
            Unbox_EntryPlayerMessageType(out x, o);
        }
        public static void Unbox(out EntryPlayerMessageType[] x, IDecoded o)
        {
            Unbox_EntryPlayerMessageType(out x, o);
        }
        #endregion
        public static object Box(EntryPlayerMessageType x)
        {
            return (int)x;
        }
        public static object Box(EntryPlayerMessageType[] x)
        {
            // Returns boxed EntryPlayerMessageType elements, not ints.
            return x.Cast<object>().ToArray();
        }
        public static object Box_EntryPlayerMessageType(EntryPlayerMessageType x)
        {
            return (int)x;
        }
        public static object Box_EntryPlayerMessageType(EntryPlayerMessageType[] x)
        {
            return x.Select(y => Box_EntryPlayerMessageType(y)).ToArray();
        }
    }
    public static partial class Boxers
    {
        public static void Unbox_LeavePlayerMessageType(out LeavePlayerMessageType x, IDecoded o)
        {
            // Any int read from o becomes a LeavePlayerMessageType of the same number.
            x = (LeavePlayerMessageType)o.UnboxInt();
        }
        public static void Unbox_LeavePlayerMessageType(out LeavePlayerMessageType[] x, IDecoded o)
        {
            var o_ = o.UnboxArray();
            x = new LeavePlayerMessageType[o_.Length];
            for (int i = 0; i < o_.Length; ++i)
            {
                Unbox_LeavePlayerMessageType(out x[i], o_[i]);
            }
        }
        #region Convenience
        /// <summary>
        /// Forwards to Unbox_LeavePlayerMessageType, so a change to the named form also applies to
        /// this overload.
        /// </summary>
        public static void Unbox(out LeavePlayerMessageType x, IDecoded o)
        {
            Unbox_LeavePlayerMessageType(out x, o);
        }
        public static void Unbox(out LeavePlayerMessageType[] x, IDecoded o)
        {
            Unbox_LeavePlayerMessageType(out x, o);
        }
        #endregion
        public static object Box(LeavePlayerMessageType x)
        {
            return (int)x;
        }
        public static object Box(LeavePlayerMessageType[] x)
        {
            return x.Cast<object>().ToArray();
        }
        public static object Box_LeavePlayerMessageType(LeavePlayerMessageType x)
        {
            return (int)x;
        }
        public static object Box_LeavePlayerMessageType(LeavePlayerMessageType[] x)
        {
            // Boxes every element as an int through the single-value method.
            return x.Select(y => Box_LeavePlayerMessageType(y)).ToArray();
        }
    }
    public static partial class Boxers
    {
        public static void Unbox_CheckBirthdayRequestResult(out CheckBirthdayRequestResult x, IDecoded o)
        {
            // Reads the number and casts it, so CheckBirthdayRequestResult receives whatever
            // number was encoded.
            x = (CheckBirthdayRequestResult)o.UnboxInt();
        }
        public static void Unbox_CheckBirthdayRequestResult(out CheckBirthdayRequestResult[] x, IDecoded o)
        {
            // An empty decoded array gives a zero-length CheckBirthdayRequestResult[].
            var o_ = o.UnboxArray();
            x = new CheckBirthdayRequestResult[o_.Length];
            for (int i = 0; i < o_.Length; ++i)
            {
                Unbox_CheckBirthdayRequestResult(out x[i], o_[i]);
            }
        }
        #region Convenience
        public static void Unbox(out CheckBirthdayRequestResult x, IDecoded o)
        {
            Unbox_CheckBirthdayRequestResult(out x, o);
        }
        public static void Unbox(out CheckBirthdayRequestResult[] x, IDecoded o)
        {
            Unbox_CheckBirthdayRequestResult(out x, o);
        }
        #endregion
        public static object Box(CheckBirthdayRequestResult x)
        {
            // The int form matches what UnboxInt reads on the other side.
            return (int)x;
        }
        public static object Box(CheckBirthdayRequestResult[] x)
        {
            return x.Cast<object>().ToArray();
        }
        public static object Box_CheckBirthdayRequestResult(CheckBirthdayRequestResult x)
        {
            return (int)x;
        }
        public static object Box_CheckBirthdayRequestResult(CheckBirthdayRequestResult[] x)
        {
            return x.Select(y => Box_CheckBirthdayRequestResult(y)).ToArray();
        }
    }
    public static partial class Boxers
    {
        public static void Unbox_RegisterUserBirthdayResult(out RegisterUserBirthdayResult x, IDecoded o)
        {
            // Casts the decoded int to RegisterUserBirthdayResult without checking that the value
            // is defined.
            x = (RegisterUserBirthdayResult)o.UnboxInt();
        }
        public static void Unbox_RegisterUserBirthdayResult(out RegisterUserBirthdayResult[] x, IDecoded o)
        {
            // Keeps the decoded array's length and element order.
            var o_ = o.UnboxArray();
            x = new RegisterUserBirthdayResult[o_.Length];
            for (int i = 0; i < o_.Length; ++i)
            {
                Unbox_RegisterUserBirthdayResult(out x[i], o_[i]);
            }
        }
        #region Convenience
        public static void Unbox(out RegisterUserBirthdayResult x, IDecoded o)
        {
            Unbox_RegisterUserBirthdayResult(out x, o);
        }
        public static void Unbox(out RegisterUserBirthdayResult[] x, IDecoded o)
        {
            Unbox_RegisterUserBirthdayResult(out x, o);
        }
        #endregion
        public static object Box(RegisterUserBirthdayResult x)
        {
            return (int)x;
        }
        public static object Box(RegisterUserBirthdayResult[] x)
        {
            return x.Cast<object>().ToArray();
        }
        public static object Box_RegisterUserBirthdayResult(RegisterUserBirthdayResult x)
        {
            return (int)x;
        }
        public static object Box_RegisterUserBirthdayResult(RegisterUserBirthdayResult[] x)
        {
            // Each element goes through
            // Box_RegisterUserBirthdayResult(RegisterUserBirthdayResult), so all of them are ints.
            return x.Select(y => Box_RegisterUserBirthdayResult(y)).ToArray();
        }
    }
    public static partial class Boxers
    {
        public static void Unbox_e_PvPWatchResult(out e_PvPWatchResult x, IDecoded o)
        {
            // Unchecked cast, so e_PvPWatchResult can hold numbers that have no named member.
            x = (e_PvPWatchResult)o.UnboxInt();
        }
        public static void Unbox_e_PvPWatchResult(out e_PvPWatchResult[] x, IDecoded o)
        {
            // Elements are filled in index order from the decoded array.
            var o_ = o.UnboxArray();
            x = new e_PvPWatchResult[o_.Length];
            for (int i = 0; i < o_.Length; ++i)
            {
                Unbox_e_PvPWatchResult(out x[i], o_[i]);
            }
        }
        #region Convenience
        public static void Unbox(out e_PvPWatchResult x, IDecoded o)
        {
            Unbox_e_PvPWatchResult(out x, o);
        }
        public static void Unbox(out e_PvPWatchResult[] x, IDecoded o)
        {
            Unbox_e_PvPWatchResult(out x, o);
        }
        #endregion
        public static object Box(e_PvPWatchResult x)
        {
            return (int)x;
        }
        public static object Box(e_PvPWatchResult[] x)
        {
            // The resulting elements are boxed e_PvPWatchResult values.
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_PvPWatchResult(e_PvPWatchResult x)
        {
            return (int)x;
        }
        public static object Box_e_PvPWatchResult(e_PvPWatchResult[] x)
        {
            return x.Select(y => Box_e_PvPWatchResult(y)).ToArray();
        }
    }
    public static partial class Boxers
    {
        public static void Unbox_e_PvPWatchWarpFailure(out e_PvPWatchWarpFailure x, IDecoded o)
        {
            // Reads one int and casts it to e_PvPWatchWarpFailure.
            x = (e_PvPWatchWarpFailure)o.UnboxInt();
        }
        public static void Unbox_e_PvPWatchWarpFailure(out e_PvPWatchWarpFailure[] x, IDecoded o)
        {
            var o_ = o.UnboxArray();
            x = new e_PvPWatchWarpFailure[o_.Length];
            for (int i = 0; i < o_.Length; ++i)
            {
                Unbox_e_PvPWatchWarpFailure(out x[i], o_[i]);
            }
        }
        #region Convenience
        public static void Unbox(out e_PvPWatchWarpFailure x, IDecoded o)
        {
            Unbox_e_PvPWatchWarpFailure(out x, o);
        }
        public static void Unbox(out e_PvPWatchWarpFailure[] x, IDecoded o)
        {
            Unbox_e_PvPWatchWarpFailure(out x, o);
        }
        #endregion
        public static object Box(e_PvPWatchWarpFailure x)
        {
            return (int)x;
        }
        public static object Box(e_PvPWatchWarpFailure[] x)
        {
            // A null array throws ArgumentNullException from Cast.
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_PvPWatchWarpFailure(e_PvPWatchWarpFailure x)
        {
            return (int)x;
        }
        public static object Box_e_PvPWatchWarpFailure(e_PvPWatchWarpFailure[] x)
        {
            return x.Select(y => Box_e_PvPWatchWarpFailure(y)).ToArray();
        }
    }
    public static partial class Boxers
    {
        public static void Unbox_e_EffectFlag(out e_EffectFlag x, IDecoded o)
        {
            // Because the cast keeps every bit of the int, a combined value such as 5, with bits 1
            // and 4 set, passes through intact and is neither split nor checked.
            x = (e_EffectFlag)o.UnboxInt();
        }
        public static void Unbox_e_EffectFlag(out e_EffectFlag[] x, IDecoded o)
        {
            var o_ = o.UnboxArray();
            x = new e_EffectFlag[o_.Length];
            for (int i = 0; i < o_.Length; ++i)
            {
                Unbox_e_EffectFlag(out x[i], o_[i]);
            }
        }
        #region Convenience
        public static void Unbox(out e_EffectFlag x, IDecoded o)
        {
            Unbox_e_EffectFlag(out x, o);
        }
        public static void Unbox(out e_EffectFlag[] x, IDecoded o)
        {
            Unbox_e_EffectFlag(out x, o);
        }
        #endregion
        public static object Box(e_EffectFlag x)
        {
            // A value made of several bits is sent as their combined number, for example 1 | 4 as
            // 5.
            return (int)x;
        }
        public static object Box(e_EffectFlag[] x)
        {
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_EffectFlag(e_EffectFlag x)
        {
            return (int)x;
        }
        public static object Box_e_EffectFlag(e_EffectFlag[] x)
        {
            // Each element's bits are kept in its boxed int.
            return x.Select(y => Box_e_EffectFlag(y)).ToArray();
        }
    }
    public static partial class Boxers
    {
        public static void Unbox_e_TriggerStateFlag(out e_TriggerStateFlag x, IDecoded o)
        {
            // Like e_EffectFlag, any bit pattern in the decoded int is kept as an
            // e_TriggerStateFlag value.
            x = (e_TriggerStateFlag)o.UnboxInt();
        }
        public static void Unbox_e_TriggerStateFlag(out e_TriggerStateFlag[] x, IDecoded o)
        {
            var o_ = o.UnboxArray();
            x = new e_TriggerStateFlag[o_.Length];
            for (int i = 0; i < o_.Length; ++i)
            {
                Unbox_e_TriggerStateFlag(out x[i], o_[i]);
            }
        }
        #region Convenience
        public static void Unbox(out e_TriggerStateFlag x, IDecoded o)
        {
            Unbox_e_TriggerStateFlag(out x, o);
        }
        public static void Unbox(out e_TriggerStateFlag[] x, IDecoded o)
        {
            Unbox_e_TriggerStateFlag(out x, o);
        }
        #endregion
        public static object Box(e_TriggerStateFlag x)
        {
            return (int)x;
        }
        public static object Box(e_TriggerStateFlag[] x)
        {
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_TriggerStateFlag(e_TriggerStateFlag x)
        {
            return (int)x;
        }
        public static object Box_e_TriggerStateFlag(e_TriggerStateFlag[] x)
        {
            // Boxes each e_TriggerStateFlag as an int and keeps the input's order.
            return x.Select(y => Box_e_TriggerStateFlag(y)).ToArray();
        }
    }
    public static partial class Boxers
    {
        public static void Unbox_e_ChatTypeKind(out e_ChatTypeKind x, IDecoded o)
        {
            // Casts the decoded int to e_ChatTypeKind without checking it.
            x = (e_ChatTypeKind)o.UnboxInt();
        }
        public static void Unbox_e_ChatTypeKind(out e_ChatTypeKind[] x, IDecoded o)
        {
            // The array form calls the single-value form for each element, so both read ints the
            // same way.
            var o_ = o.UnboxArray();
            x = new e_ChatTypeKind[o_.Length];
            for (int i = 0; i < o_.Length; ++i)
            {
                Unbox_e_ChatTypeKind(out x[i], o_[i]);
            }
        }
        #region Convenience
        public static void Unbox(out e_ChatTypeKind x, IDecoded o)
        {
            Unbox_e_ChatTypeKind(out x, o);
        }
        public static void Unbox(out e_ChatTypeKind[] x, IDecoded o)
        {
            Unbox_e_ChatTypeKind(out x, o);
        }
        #endregion
        public static object Box(e_ChatTypeKind x)
        {
            return (int)x;
        }
        public static object Box(e_ChatTypeKind[] x)
        {
            // The elements are boxed e_ChatTypeKind values rather than ints, which differs from
            // Box_e_ChatTypeKind(e_ChatTypeKind[]).
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_ChatTypeKind(e_ChatTypeKind x)
        {
            return (int)x;
        }
        public static object Box_e_ChatTypeKind(e_ChatTypeKind[] x)
        {
            // Returns an object[] of boxed ints, one per element, in the input's order.
            return x.Select(y => Box_e_ChatTypeKind(y)).ToArray();
        }
    }
}
