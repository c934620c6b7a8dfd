/*
 * Converts serial-code, tips and login-bonus values to and from a positional object-array form.
 * Each Box method turns a value into an object[] holding its fields in a fixed order. Each Unbox
 * method calls UnboxArray on an IDecoded and fills a new value by reading those same positions
 * back. A field of a nested type is boxed into its own inner array and unboxed by that type's
 * Unbox_ method, so tips headers and login-bonus tables become arrays within arrays. Array forms
 * encode a list as an outer array with one element per item, using the Select and ToArray that
 * System.Linq supplies. The Box order of each type and the indices read by its Unbox must stay in
 * step, since nothing but position identifies a field.
 */
using System.Linq;

namespace SolteRex
{
    public static partial class Boxers
    {
        /// <summary>
        /// Reads position 0 as the serial code and position 1 as the account UID, matching the
        /// order Box(UsedCommonSerialCode) writes. Elements beyond index 1 are not read, and there
        /// is no fallback value for a missing position.
        /// </summary>
        public static void Unbox_UsedCommonSerialCode(out UsedCommonSerialCode x, IDecoded o)
        {
            // A fresh instance is assigned first, so x is fully assigned before its fields are
            // passed as out arguments, and any field not read below keeps its default.
            x = new UsedCommonSerialCode();
            // Each element of the decoded array is handed unchanged to the field's own Unbox_
            // method, which decides how to read it, including any further nesting.
            var a = o.UnboxArray();
            Unbox_SerialCode(out x.serialCode, a[0]);
            Unbox_AccountUID(out x.accountUID, a[1]);
        }

        /// <summary>
        /// Decodes a list. The outer array's length sets the result length, and each element is
        /// unboxed on its own by the single-value overload. An encoded array of 3 items yields a
        /// UsedCommonSerialCode[3] in the same order, and an empty encoded array yields an empty
        /// result.
        /// </summary>
        public static void Unbox_UsedCommonSerialCode(out UsedCommonSerialCode[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            // Allocated at the decoded count before any element is read, so the result length
            // always equals the encoded length.
            x = new UsedCommonSerialCode[a.Length];
            // Each slot is passed as an out argument, so the element unboxer writes straight into
            // the array with no copy step.
            for (var i = 0; i < a.Length; i++)
                Unbox_UsedCommonSerialCode(out x[i], a[i]);
        }

        /// <summary>
        /// Produces a two-element object[] of [serial code, account UID]. This order is the layout
        /// the Unbox methods index into, so reordering here without changing their indices swaps
        /// the fields on decode.
        /// </summary>
        public static object Box(UsedCommonSerialCode x)
        {
            return new object[]
            {
                    Box_SerialCode(x.serialCode),
                    Box_AccountUID(x.accountUID),
            };
        }

        /// <summary>
        /// Select is lazy, but ToArray runs it at once, so every element is boxed during this call
        /// and the result keeps input order. A null array makes Select throw ArgumentNullException
        /// rather than return an empty result.
        /// </summary>
        public static object Box(UsedCommonSerialCode[] x)
        {
            return x.Select(y => Box_UsedCommonSerialCode(y)).ToArray();
        }

        /// <summary>
        /// Same layout as Box(UsedCommonSerialCode). This named form is what the array methods
        /// call, so the two must produce identical arrays for decoding to agree.
        /// </summary>
        public static object Box_UsedCommonSerialCode(UsedCommonSerialCode x)
        {
            return new object[]
            {
                    Box_SerialCode(x.serialCode),
                    Box_AccountUID(x.accountUID),
            };
        }

        /// <summary>
        /// Gives one inner two-element array per item inside an outer object[], the shape the array
        /// Unbox methods expect.
        /// </summary>
        public static object Box_UsedCommonSerialCode(UsedCommonSerialCode[] x)
        {
            return x.Select(y => Box_UsedCommonSerialCode(y)).ToArray();
        }

        /// <summary>
        /// SerialCodeKind carries no encoded fields. The decoded array is fetched but not read, and
        /// the result is a default-constructed value however many elements the encoding holds.
        /// </summary>
        public static void Unbox(out SerialCodeKind x, IDecoded o)
        {
            x = new SerialCodeKind();
            // The returned array is discarded; nothing in this value comes from the encoding.
            o.UnboxArray();
        }

        /// <summary>
        /// Each element goes through Unbox_SerialCodeKind, so a list of N entries becomes N default
        /// values and only the count survives a round trip.
        /// </summary>
        public static void Unbox(out SerialCodeKind[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new SerialCodeKind[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_SerialCodeKind(out x[i], a[i]);
        }

        /// <summary>
        /// Gives the same result as Unbox(out SerialCodeKind): a new default value, with the
        /// decoded array ignored.
        /// </summary>
        public static void Unbox_SerialCodeKind(out SerialCodeKind x, IDecoded o)
        {
            x = new SerialCodeKind();
            o.UnboxArray();
        }

        public static void Unbox_SerialCodeKind(out SerialCodeKind[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new SerialCodeKind[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_SerialCodeKind(out x[i], a[i]);
        }

        /// <summary>
        /// Boxes to an empty object[], the counterpart of Unbox methods that read no positions.
        /// </summary>
        public static object Box(SerialCodeKind x)
        {
            return new object[]
            {
            };
        }

        /// <summary>
        /// A list of 2 kinds gives an outer array holding two empty arrays, so the element count is
        /// kept even though the items hold no data.
        /// </summary>
        public static object Box(SerialCodeKind[] x)
        {
            return x.Select(y => Box_SerialCodeKind(y)).ToArray();
        }

        public static object Box_SerialCodeKind(SerialCodeKind x)
        {
            return new object[]
            {
            };
        }

        public static object Box_SerialCodeKind(SerialCodeKind[] x)
        {
            return x.Select(y => Box_SerialCodeKind(y)).ToArray();
        }

        /// <summary>
        /// Like SerialCodeKind, this type has no encoded fields. Decoding only calls UnboxArray and
        /// returns a new default instance, so the value carries nothing beyond its type.
        /// </summary>
        public static void Unbox(out GmsvTellEnabledToInputSerialCode x, IDecoded o)
        {
            x = new GmsvTellEnabledToInputSerialCode();
            o.UnboxArray();
        }

        /// <summary>
        /// A list decodes to one default instance per encoded element, in the same count.
        /// </summary>
        public static void Unbox(out GmsvTellEnabledToInputSerialCode[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new GmsvTellEnabledToInputSerialCode[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvTellEnabledToInputSerialCode(out x[i], a[i]);
        }

        public static void Unbox_GmsvTellEnabledToInputSerialCode(out GmsvTellEnabledToInputSerialCode x, IDecoded o)
        {
            x = new GmsvTellEnabledToInputSerialCode();
            o.UnboxArray();
        }

        public static void Unbox_GmsvTellEnabledToInputSerialCode(out GmsvTellEnabledToInputSerialCode[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new GmsvTellEnabledToInputSerialCode[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvTellEnabledToInputSerialCode(out x[i], a[i]);
        }

        /// <summary>
        /// Empty array layout, matching the Unbox methods that read no positions.
        /// </summary>
        public static object Box(GmsvTellEnabledToInputSerialCode x)
        {
            return new object[]
            {
            };
        }

        /// <summary>
        /// Yields an outer array of empty arrays, one per input item, in input order.
        /// </summary>
        public static object Box(GmsvTellEnabledToInputSerialCode[] x)
        {
            return x.Select(y => Box_GmsvTellEnabledToInputSerialCode(y)).ToArray();
        }

        public static object Box_GmsvTellEnabledToInputSerialCode(GmsvTellEnabledToInputSerialCode x)
        {
            return new object[]
            {
            };
        }

        public static object Box_GmsvTellEnabledToInputSerialCode(GmsvTellEnabledToInputSerialCode[] x)
        {
            return x.Select(y => Box_GmsvTellEnabledToInputSerialCode(y)).ToArray();
        }

        /// <summary>
        /// Position 0 holds the single enabled flag, decoded by Unbox_bool. Any further elements in
        /// the encoding are ignored.
        /// </summary>
        public static void Unbox(out GmsvEnabledToInputSerialCode x, IDecoded o)
        {
            x = new GmsvEnabledToInputSerialCode();
            var a = o.UnboxArray();
            Unbox_bool(out x.enabled, a[0]);
        }

        public static void Unbox(out GmsvEnabledToInputSerialCode[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new GmsvEnabledToInputSerialCode[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvEnabledToInputSerialCode(out x[i], a[i]);
        }

        /// <summary>
        /// Same reading as Unbox(out GmsvEnabledToInputSerialCode): one boolean taken from index 0.
        /// </summary>
        public static void Unbox_GmsvEnabledToInputSerialCode(out GmsvEnabledToInputSerialCode x, IDecoded o)
        {
            x = new GmsvEnabledToInputSerialCode();
            var a = o.UnboxArray();
            Unbox_bool(out x.enabled, a[0]);
        }

        public static void Unbox_GmsvEnabledToInputSerialCode(out GmsvEnabledToInputSerialCode[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new GmsvEnabledToInputSerialCode[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvEnabledToInputSerialCode(out x[i], a[i]);
        }

        /// <summary>
        /// One-element array [enabled]; Unbox reads it back from index 0.
        /// </summary>
        public static object Box(GmsvEnabledToInputSerialCode x)
        {
            return new object[]
            {
                    Box_bool(x.enabled),
            };
        }

        /// <summary>
        /// Example: two values with enabled true and false box to an outer array of two one-element
        /// arrays, each holding its boxed flag.
        /// </summary>
        public static object Box(GmsvEnabledToInputSerialCode[] x)
        {
            return x.Select(y => Box_GmsvEnabledToInputSerialCode(y)).ToArray();
        }

        public static object Box_GmsvEnabledToInputSerialCode(GmsvEnabledToInputSerialCode x)
        {
            return new object[]
            {
                    Box_bool(x.enabled),
            };
        }

        public static object Box_GmsvEnabledToInputSerialCode(GmsvEnabledToInputSerialCode[] x)
        {
            return x.Select(y => Box_GmsvEnabledToInputSerialCode(y)).ToArray();
        }

        /// <summary>
        /// Reads only the serial code, from position 0, through the same Unbox_SerialCode used by
        /// UsedCommonSerialCode.
        /// </summary>
        public static void Unbox(out GmsvRequestToAuthenticateSerialCode x, IDecoded o)
        {
            x = new GmsvRequestToAuthenticateSerialCode();
            var a = o.UnboxArray();
            Unbox_SerialCode(out x.serialCode, a[0]);
        }

        public static void Unbox(out GmsvRequestToAuthenticateSerialCode[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new GmsvRequestToAuthenticateSerialCode[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvRequestToAuthenticateSerialCode(out x[i], a[i]);
        }

        /// <summary>
        /// Identical reading to Unbox(out GmsvRequestToAuthenticateSerialCode); the array overloads
        /// call this named form.
        /// </summary>
        public static void Unbox_GmsvRequestToAuthenticateSerialCode(out GmsvRequestToAuthenticateSerialCode x, IDecoded o)
        {
            x = new GmsvRequestToAuthenticateSerialCode();
            var a = o.UnboxArray();
            Unbox_SerialCode(out x.serialCode, a[0]);
        }

        public static void Unbox_GmsvRequestToAuthenticateSerialCode(out GmsvRequestToAuthenticateSerialCode[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new GmsvRequestToAuthenticateSerialCode[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvRequestToAuthenticateSerialCode(out x[i], a[i]);
        }

        /// <summary>
        /// One-element array [serialCode], the only field this type encodes.
        /// </summary>
        public static object Box(GmsvRequestToAuthenticateSerialCode x)
        {
            return new object[]
            {
                    Box_SerialCode(x.serialCode),
            };
        }

        public static object Box(GmsvRequestToAuthenticateSerialCode[] x)
        {
            return x.Select(y => Box_GmsvRequestToAuthenticateSerialCode(y)).ToArray();
        }

        public static object Box_GmsvRequestToAuthenticateSerialCode(GmsvRequestToAuthenticateSerialCode x)
        {
            return new object[]
            {
                    Box_SerialCode(x.serialCode),
            };
        }

        public static object Box_GmsvRequestToAuthenticateSerialCode(GmsvRequestToAuthenticateSerialCode[] x)
        {
            return x.Select(y => Box_GmsvRequestToAuthenticateSerialCode(y)).ToArray();
        }

        /// <summary>
        /// Reads three positions in fixed order: 0 is the serial code, 1 is the result value read
        /// via Unbox_e_ResultToAuthenticateSerialCode, and 2 is the expiring time as a ServerTime.
        /// Box writes them in the same order, so an encoding [code, result, time] decodes field for
        /// field.
        /// </summary>
        public static void Unbox(out GmsvResultToAuthenticateSerialCode x, IDecoded o)
        {
            x = new GmsvResultToAuthenticateSerialCode();
            var a = o.UnboxArray();
            Unbox_SerialCode(out x.serialCode, a[0]);
            Unbox_e_ResultToAuthenticateSerialCode(out x.result, a[1]);
            Unbox_ServerTime(out x.expiringTime, a[2]);
        }

        /// <summary>
        /// Each encoded entry must itself be a three-position array, since the element unboxer
        /// indexes 0 through 2.
        /// </summary>
        public static void Unbox(out GmsvResultToAuthenticateSerialCode[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new GmsvResultToAuthenticateSerialCode[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvResultToAuthenticateSerialCode(out x[i], a[i]);
        }

        /// <summary>
        /// Same three-position reading as Unbox(out GmsvResultToAuthenticateSerialCode).
        /// </summary>
        public static void Unbox_GmsvResultToAuthenticateSerialCode(out GmsvResultToAuthenticateSerialCode x, IDecoded o)
        {
            x = new GmsvResultToAuthenticateSerialCode();
            var a = o.UnboxArray();
            Unbox_SerialCode(out x.serialCode, a[0]);
            Unbox_e_ResultToAuthenticateSerialCode(out x.result, a[1]);
            Unbox_ServerTime(out x.expiringTime, a[2]);
        }

        public static void Unbox_GmsvResultToAuthenticateSerialCode(out GmsvResultToAuthenticateSerialCode[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new GmsvResultToAuthenticateSerialCode[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvResultToAuthenticateSerialCode(out x[i], a[i]);
        }

        /// <summary>
        /// Example: a value with serialCode S, result R and expiringTime T boxes to
        /// [Box_SerialCode(S), Box_e_ResultToAuthenticateSerialCode(R), Box_ServerTime(T)], which
        /// Unbox reads back at indices 0, 1 and 2.
        /// </summary>
        public static object Box(GmsvResultToAuthenticateSerialCode x)
        {
            return new object[]
            {
                    Box_SerialCode(x.serialCode),
                    Box_e_ResultToAuthenticateSerialCode(x.result),
                    Box_ServerTime(x.expiringTime),
            };
        }

        public static object Box(GmsvResultToAuthenticateSerialCode[] x)
        {
            return x.Select(y => Box_GmsvResultToAuthenticateSerialCode(y)).ToArray();
        }

        /// <summary>
        /// Must stay identical to Box(GmsvResultToAuthenticateSerialCode), because the array forms
        /// use this one.
        /// </summary>
        public static object Box_GmsvResultToAuthenticateSerialCode(GmsvResultToAuthenticateSerialCode x)
        {
            return new object[]
            {
                    Box_SerialCode(x.serialCode),
                    Box_e_ResultToAuthenticateSerialCode(x.result),
                    Box_ServerTime(x.expiringTime),
            };
        }

        public static object Box_GmsvResultToAuthenticateSerialCode(GmsvResultToAuthenticateSerialCode[] x)
        {
            return x.Select(y => Box_GmsvResultToAuthenticateSerialCode(y)).ToArray();
        }

        /// <summary>
        /// Position 0 is levelMin and position 1 is levelMax, each decoded as a uint. Nothing here
        /// relates the two, so a decoded levelMin above levelMax is passed through unchanged.
        /// </summary>
        public static void Unbox(out t_TipsConditionParam x, IDecoded o)
        {
            x = new t_TipsConditionParam();
            var a = o.UnboxArray();
            Unbox_uint(out x.levelMin, a[0]);
            Unbox_uint(out x.levelMax, a[1]);
        }

        public static void Unbox(out t_TipsConditionParam[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new t_TipsConditionParam[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_t_TipsConditionParam(out x[i], a[i]);
        }

        /// <summary>
        /// Used by t_TipsData to decode its nested condition parameter at its position 1.
        /// </summary>
        public static void Unbox_t_TipsConditionParam(out t_TipsConditionParam x, IDecoded o)
        {
            x = new t_TipsConditionParam();
            var a = o.UnboxArray();
            Unbox_uint(out x.levelMin, a[0]);
            Unbox_uint(out x.levelMax, a[1]);
        }

        public static void Unbox_t_TipsConditionParam(out t_TipsConditionParam[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new t_TipsConditionParam[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_t_TipsConditionParam(out x[i], a[i]);
        }

        /// <summary>
        /// Two-element array [levelMin, levelMax], both boxed through Box_uint.
        /// </summary>
        public static object Box(t_TipsConditionParam x)
        {
            return new object[]
            {
                    Box_uint(x.levelMin),
                    Box_uint(x.levelMax),
            };
        }

        public static object Box(t_TipsConditionParam[] x)
        {
            return x.Select(y => Box_t_TipsConditionParam(y)).ToArray();
        }

        public static object Box_t_TipsConditionParam(t_TipsConditionParam x)
        {
            return new object[]
            {
                    Box_uint(x.levelMin),
                    Box_uint(x.levelMax),
            };
        }

        public static object Box_t_TipsConditionParam(t_TipsConditionParam[] x)
        {
            return x.Select(y => Box_t_TipsConditionParam(y)).ToArray();
        }

        /// <summary>
        /// A tips entry decodes from three positions: condition type, a condition parameter stored
        /// as its own nested array, and a message data id. Position 1 is therefore handed whole to
        /// Unbox_t_TipsConditionParam, which unboxes it again and reads its two level values.
        /// </summary>
        public static void Unbox(out t_TipsData x, IDecoded o)
        {
            x = new t_TipsData();
            var a = o.UnboxArray();
            Unbox_TipsConditionType(out x.conditionType, a[0]);
            Unbox_t_TipsConditionParam(out x.conditionParam, a[1]);
            Unbox_MessageDataId(out x.messageDataId, a[2]);
        }

        public static void Unbox(out t_TipsData[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new t_TipsData[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_t_TipsData(out x[i], a[i]);
        }

        /// <summary>
        /// Same reading as Unbox(out t_TipsData); t_TipsDataHeaderCli calls this form for its
        /// single field.
        /// </summary>
        public static void Unbox_t_TipsData(out t_TipsData x, IDecoded o)
        {
            x = new t_TipsData();
            var a = o.UnboxArray();
            Unbox_TipsConditionType(out x.conditionType, a[0]);
            Unbox_t_TipsConditionParam(out x.conditionParam, a[1]);
            Unbox_MessageDataId(out x.messageDataId, a[2]);
        }

        public static void Unbox_t_TipsData(out t_TipsData[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new t_TipsData[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_t_TipsData(out x[i], a[i]);
        }

        /// <summary>
        /// Nesting example: with levels 5 and 10 the boxed form is [conditionType, [5, 10],
        /// messageDataId], the inner array coming from Box_t_TipsConditionParam.
        /// </summary>
        public static object Box(t_TipsData x)
        {
            return new object[]
            {
                    Box_TipsConditionType(x.conditionType),
                    Box_t_TipsConditionParam(x.conditionParam),
                    Box_MessageDataId(x.messageDataId),
            };
        }

        public static object Box(t_TipsData[] x)
        {
            return x.Select(y => Box_t_TipsData(y)).ToArray();
        }

        /// <summary>
        /// Must match Box(t_TipsData) element for element, since the header and the array forms box
        /// through this method.
        /// </summary>
        public static object Box_t_TipsData(t_TipsData x)
        {
            return new object[]
            {
                    Box_TipsConditionType(x.conditionType),
                    Box_t_TipsConditionParam(x.conditionParam),
                    Box_MessageDataId(x.messageDataId),
            };
        }

        public static object Box_t_TipsData(t_TipsData[] x)
        {
            return x.Select(y => Box_t_TipsData(y)).ToArray();
        }

        /// <summary>
        /// The header wraps one t_TipsData in a single-element array, so its encoding is an array
        /// whose position 0 is itself the three-element tips array.
        /// </summary>
        public static void Unbox(out t_TipsDataHeaderCli x, IDecoded o)
        {
            x = new t_TipsDataHeaderCli();
            var a = o.UnboxArray();
            Unbox_t_TipsData(out x.data, a[0]);
        }

        public static void Unbox(out t_TipsDataHeaderCli[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new t_TipsDataHeaderCli[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_t_TipsDataHeaderCli(out x[i], a[i]);
        }

        /// <summary>
        /// Same as Unbox(out t_TipsDataHeaderCli): reads index 0 and passes it to Unbox_t_TipsData.
        /// </summary>
        public static void Unbox_t_TipsDataHeaderCli(out t_TipsDataHeaderCli x, IDecoded o)
        {
            x = new t_TipsDataHeaderCli();
            var a = o.UnboxArray();
            Unbox_t_TipsData(out x.data, a[0]);
        }

        public static void Unbox_t_TipsDataHeaderCli(out t_TipsDataHeaderCli[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new t_TipsDataHeaderCli[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_t_TipsDataHeaderCli(out x[i], a[i]);
        }

        /// <summary>
        /// Boxes to [[conditionType, [levelMin, levelMax], messageDataId]], three arrays deep.
        /// Unbox undoes each level in turn through Unbox_t_TipsData and Unbox_t_TipsConditionParam.
        /// </summary>
        public static object Box(t_TipsDataHeaderCli x)
        {
            return new object[]
            {
                    Box_t_TipsData(x.data),
            };
        }

        /// <summary>
        /// Adds a fourth level of nesting: one header array per item inside the outer array.
        /// </summary>
        public static object Box(t_TipsDataHeaderCli[] x)
        {
            return x.Select(y => Box_t_TipsDataHeaderCli(y)).ToArray();
        }

        public static object Box_t_TipsDataHeaderCli(t_TipsDataHeaderCli x)
        {
            return new object[]
            {
                    Box_t_TipsData(x.data),
            };
        }

        public static object Box_t_TipsDataHeaderCli(t_TipsDataHeaderCli[] x)
        {
            return x.Select(y => Box_t_TipsDataHeaderCli(y)).ToArray();
        }

        /// <summary>
        /// LoginBonusGroupName has no encoded fields here. Decoding ignores the array contents and
        /// returns a default value.
        /// </summary>
        public static void Unbox(out LoginBonusGroupName x, IDecoded o)
        {
            x = new LoginBonusGroupName();
            o.UnboxArray();
        }

        /// <summary>
        /// Produces one default name per encoded element, so only the count is recovered.
        /// </summary>
        public static void Unbox(out LoginBonusGroupName[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new LoginBonusGroupName[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_LoginBonusGroupName(out x[i], a[i]);
        }

        public static void Unbox_LoginBonusGroupName(out LoginBonusGroupName x, IDecoded o)
        {
            x = new LoginBonusGroupName();
            o.UnboxArray();
        }

        public static void Unbox_LoginBonusGroupName(out LoginBonusGroupName[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new LoginBonusGroupName[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_LoginBonusGroupName(out x[i], a[i]);
        }

        /// <summary>
        /// Empty array, mirroring the Unbox methods that read nothing.
        /// </summary>
        public static object Box(LoginBonusGroupName x)
        {
            return new object[]
            {
            };
        }

        public static object Box(LoginBonusGroupName[] x)
        {
            return x.Select(y => Box_LoginBonusGroupName(y)).ToArray();
        }

        public static object Box_LoginBonusGroupName(LoginBonusGroupName x)
        {
            return new object[]
            {
            };
        }

        public static object Box_LoginBonusGroupName(LoginBonusGroupName[] x)
        {
            return x.Select(y => Box_LoginBonusGroupName(y)).ToArray();
        }

        /// <summary>
        /// Reads six positions in fixed order: group, login bonus id, bonus items, open time, close
        /// time and last login time. The three ServerTime fields sit at 3, 4 and 5 and share one
        /// decoder, so swapping their order in Box would silently exchange the times rather than
        /// fail.
        /// </summary>
        public static void Unbox(out LoginBonusRawData x, IDecoded o)
        {
            x = new LoginBonusRawData();
            var a = o.UnboxArray();
            Unbox_LoginBonusGroup(out x.group, a[0]);
            Unbox_LoginBonusId(out x.loginBonusId, a[1]);
            // Whether the single or the array overload of Unbox_t_Commodity runs follows from the
            // declared type of loginBonusItems.
            Unbox_t_Commodity(out x.loginBonusItems, a[2]);
            Unbox_ServerTime(out x.openTime, a[3]);
            Unbox_ServerTime(out x.closeTime, a[4]);
            Unbox_ServerTime(out x.lastLoginTime, a[5]);
        }

        public static void Unbox(out LoginBonusRawData[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new LoginBonusRawData[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_LoginBonusRawData(out x[i], a[i]);
        }

        /// <summary>
        /// Same six-position reading as Unbox(out LoginBonusRawData); LoginBonusDataTable reaches
        /// raw entries through this name.
        /// </summary>
        public static void Unbox_LoginBonusRawData(out LoginBonusRawData x, IDecoded o)
        {
            x = new LoginBonusRawData();
            var a = o.UnboxArray();
            Unbox_LoginBonusGroup(out x.group, a[0]);
            Unbox_LoginBonusId(out x.loginBonusId, a[1]);
            Unbox_t_Commodity(out x.loginBonusItems, a[2]);
            Unbox_ServerTime(out x.openTime, a[3]);
            Unbox_ServerTime(out x.closeTime, a[4]);
            Unbox_ServerTime(out x.lastLoginTime, a[5]);
        }

        public static void Unbox_LoginBonusRawData(out LoginBonusRawData[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new LoginBonusRawData[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_LoginBonusRawData(out x[i], a[i]);
        }

        /// <summary>
        /// This order defines indices 0 to 5 used by both Unbox methods. A new field must go at the
        /// same position in both Box methods and both Unbox methods.
        /// </summary>
        public static object Box(LoginBonusRawData x)
        {
            return new object[]
            {
                    Box_LoginBonusGroup(x.group),
                    Box_LoginBonusId(x.loginBonusId),
                    Box_t_Commodity(x.loginBonusItems),
                    Box_ServerTime(x.openTime),
                    Box_ServerTime(x.closeTime),
                    Box_ServerTime(x.lastLoginTime),
            };
        }

        public static object Box(LoginBonusRawData[] x)
        {
            return x.Select(y => Box_LoginBonusRawData(y)).ToArray();
        }

        /// <summary>
        /// Must stay identical to Box(LoginBonusRawData), as the array and table methods box
        /// through this form.
        /// </summary>
        public static object Box_LoginBonusRawData(LoginBonusRawData x)
        {
            return new object[]
            {
                    Box_LoginBonusGroup(x.group),
                    Box_LoginBonusId(x.loginBonusId),
                    Box_t_Commodity(x.loginBonusItems),
                    Box_ServerTime(x.openTime),
                    Box_ServerTime(x.closeTime),
                    Box_ServerTime(x.lastLoginTime),
            };
        }

        public static object Box_LoginBonusRawData(LoginBonusRawData[] x)
        {
            return x.Select(y => Box_LoginBonusRawData(y)).ToArray();
        }

        /// <summary>
        /// The table holds its elements at position 0. The Unbox_LoginBonusRawData overload chosen
        /// follows the declared type of elements, and each raw entry uses the six-position layout
        /// above.
        /// </summary>
        public static void Unbox(out LoginBonusDataTable x, IDecoded o)
        {
            x = new LoginBonusDataTable();
            var a = o.UnboxArray();
            Unbox_LoginBonusRawData(out x.elements, a[0]);
        }

        public static void Unbox(out LoginBonusDataTable[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new LoginBonusDataTable[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_LoginBonusDataTable(out x[i], a[i]);
        }

        /// <summary>
        /// Same as Unbox(out LoginBonusDataTable): only index 0 is read.
        /// </summary>
        public static void Unbox_LoginBonusDataTable(out LoginBonusDataTable x, IDecoded o)
        {
            x = new LoginBonusDataTable();
            var a = o.UnboxArray();
            Unbox_LoginBonusRawData(out x.elements, a[0]);
        }

        public static void Unbox_LoginBonusDataTable(out LoginBonusDataTable[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new LoginBonusDataTable[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_LoginBonusDataTable(out x[i], a[i]);
        }

        /// <summary>
        /// One-element array around the boxed elements value, the layout Unbox reads from index 0.
        /// </summary>
        public static object Box(LoginBonusDataTable x)
        {
            return new object[]
            {
                    Box_LoginBonusRawData(x.elements),
            };
        }

        public static object Box(LoginBonusDataTable[] x)
        {
            return x.Select(y => Box_LoginBonusDataTable(y)).ToArray();
        }

        public static object Box_LoginBonusDataTable(LoginBonusDataTable x)
        {
            return new object[]
            {
                    Box_LoginBonusRawData(x.elements),
            };
        }

        public static object Box_LoginBonusDataTable(LoginBonusDataTable[] x)
        {
            return x.Select(y => Box_LoginBonusDataTable(y)).ToArray();
        }

        /// <summary>
        /// Position 0 is the step and position 1 is the lineup of commodities. The lineup goes
        /// through Unbox_t_Commodity, the same decoder used for login bonus items.
        /// </summary>
        public static void Unbox(out LoginBonusCondition x, IDecoded o)
        {
            x = new LoginBonusCondition();
            var a = o.UnboxArray();
            Unbox_LoginBonusStep(out x.step, a[0]);
            Unbox_t_Commodity(out x.lineup, a[1]);
        }

        public static void Unbox(out LoginBonusCondition[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new LoginBonusCondition[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_LoginBonusCondition(out x[i], a[i]);
        }

        /// <summary>
        /// Same two-position reading as Unbox(out LoginBonusCondition); the array overloads call
        /// this form per element.
        /// </summary>
        public static void Unbox_LoginBonusCondition(out LoginBonusCondition x, IDecoded o)
        {
            x = new LoginBonusCondition();
            var a = o.UnboxArray();
            Unbox_LoginBonusStep(out x.step, a[0]);
            Unbox_t_Commodity(out x.lineup, a[1]);
        }

        public static void Unbox_LoginBonusCondition(out LoginBonusCondition[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new LoginBonusCondition[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_LoginBonusCondition(out x[i], a[i]);
        }

        /// <summary>
        /// Two-element array [step, lineup] in the order Unbox reads.
        /// </summary>
        public static object Box(LoginBonusCondition x)
        {
            return new object[]
            {
                    Box_LoginBonusStep(x.step),
                    Box_t_Commodity(x.lineup),
            };
        }

        /// <summary>
        /// Boxes each condition through Box_LoginBonusCondition in input order, producing one
        /// two-element array per item.
        /// </summary>
        public static object Box(LoginBonusCondition[] x)
        {
            return x.Select(y => Box_LoginBonusCondition(y)).ToArray();
        }

        /// <summary>
        /// Same layout as Box(LoginBonusCondition); the array Box above calls this named form, so
        /// the two must stay in step.
        /// </summary>
        public static object Box_LoginBonusCondition(LoginBonusCondition x)
        {
            return new object[]
            {
                    Box_LoginBonusStep(x.step),
                    Box_t_Commodity(x.lineup),
            };
        }
    }
}
