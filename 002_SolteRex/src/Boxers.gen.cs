/*
 * Converts between enum values and a loosely typed decoded form, in both directions. Each scalar
 * Unbox reads one int from an IDecoded with UnboxInt and casts it to the target enum. Each array
 * Unbox calls UnboxArray, allocates a result of the same length and unboxes slot by slot through
 * the name-suffixed scalar form. The Box methods go the other way, returning the enum's int value
 * as an object, or an object[] for arrays. No state is shared, so the methods can be called in any
 * order.
 */
using System.Linq;

namespace SolteRex
{
    public static partial class Boxers
    {
        /// <summary>
        /// Reads one integer from o and casts it to FriendListSize. The cast does no range check,
        /// so an int that matches no named member still becomes a FriendListSize value rather than
        /// an error.
        /// </summary>
        public static void Unbox_FriendListSize(out FriendListSize x, IDecoded o)
        {
            x = (FriendListSize)o.UnboxInt();
        }
        /// <summary>
        /// Decodes o as an array, sizes the result to match and fills each slot by passing x[__i]
        /// by reference to the scalar overload; the compiler picks that overload because the
        /// element type is FriendListSize. Example: a decoded array of three ints 2, 0, 5 gives a
        /// three-element array holding (FriendListSize)2, 0 and 5. An empty decoded array gives a
        /// zero-length array, not null.
        /// </summary>
        public static void Unbox_FriendListSize(out FriendListSize[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new FriendListSize[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_FriendListSize(out x[__i], __0[__i]);
            }
        }
        /// <summary>
        /// Returns the enum's integer value boxed as an int, so a consumer inspecting the object's
        /// runtime type sees System.Int32, not FriendListSize.
        /// </summary>
        public static object Box(FriendListSize x)
        {
            return ((int)x);
        }
        /// <summary>
        /// Cast&lt;object&gt; boxes each element as FriendListSize itself, so this object[] holds
        /// enum values, unlike Box_FriendListSize for arrays, whose entries are ints. A null array
        /// makes Cast throw ArgumentNullException.
        /// </summary>
        public static object Box(FriendListSize[] x)
        {
            return x
                .Cast<object>()
                .ToArray();
        }
        /// <summary>
        /// Performs the same conversion as Box(FriendListSize); the distinct name gives a call site
        /// that does not depend on overload resolution.
        /// </summary>
        public static object Box_FriendListSize(FriendListSize x)
        {
            return ((int)x);
        }
        /// <summary>
        /// Maps each element through the scalar Box_FriendListSize, so every entry of the returned
        /// object[] is a boxed int. ToArray copies the values at call time, so later writes to x do
        /// not show through.
        /// </summary>
        public static object Box_FriendListSize(FriendListSize[] x)
        {
            return x
                .Select(y => Box_FriendListSize(y))
                .ToArray();
        }
        /// <summary>
        /// Plain-named twin of Unbox_FriendRequestMessageLength: both call UnboxInt and cast, so
        /// they give the same value for the same input.
        /// </summary>
        public static void Unbox(out FriendRequestMessageLength x, IDecoded o)
        {
            x = (FriendRequestMessageLength)o.UnboxInt();
        }
        /// <summary>
        /// The loop calls the suffixed scalar form rather than this overload's scalar sibling. The
        /// result is the same because both scalar forms perform the same cast. Order is kept: slot
        /// i of the result comes from element i of UnboxArray's result.
        /// </summary>
        public static void Unbox(out FriendRequestMessageLength[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new FriendRequestMessageLength[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_FriendRequestMessageLength(out x[__i], __0[__i]);
            }
        }
        public static void Unbox_FriendRequestMessageLength(out FriendRequestMessageLength x, IDecoded o)
        {
            x = (FriendRequestMessageLength)o.UnboxInt();
        }
        /// <summary>
        /// If unboxing any element throws, the exception leaves the loop unchanged; no element is
        /// skipped or filled with a default value.
        /// </summary>
        public static void Unbox_FriendRequestMessageLength(out FriendRequestMessageLength[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new FriendRequestMessageLength[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_FriendRequestMessageLength(out x[__i], __0[__i]);
            }
        }
        /// <summary>
        /// Example: a value whose underlying number is 7 comes back as a boxed int 7.
        /// </summary>
        public static object Box(FriendRequestMessageLength x)
        {
            return ((int)x);
        }
        /// <summary>
        /// Elements come out boxed as FriendRequestMessageLength. A caller that needs plain ints
        /// should use Box_FriendRequestMessageLength for arrays instead.
        /// </summary>
        public static object Box(FriendRequestMessageLength[] x)
        {
            return x
                .Cast<object>()
                .ToArray();
        }
        public static object Box_FriendRequestMessageLength(FriendRequestMessageLength x)
        {
            return ((int)x);
        }
        /// <summary>
        /// The Select lambda goes through the scalar boxer, which turns each element into an int
        /// before it is stored in the object array.
        /// </summary>
        public static object Box_FriendRequestMessageLength(FriendRequestMessageLength[] x)
        {
            return x
                .Select(y => Box_FriendRequestMessageLength(y))
                .ToArray();
        }
        /// <summary>
        /// UnboxInt supplies the raw number and the explicit cast turns it into e_GuideKind as is,
        /// with no check that it names a defined member.
        /// </summary>
        public static void Unbox(out e_GuideKind x, IDecoded o)
        {
            x = (e_GuideKind)o.UnboxInt();
        }
        /// <summary>
        /// The result length is fixed from __0.Length before the loop, so the output always has
        /// exactly as many elements as the decoded array.
        /// </summary>
        public static void Unbox(out e_GuideKind[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new e_GuideKind[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_e_GuideKind(out x[__i], __0[__i]);
            }
        }
        public static void Unbox_e_GuideKind(out e_GuideKind x, IDecoded o)
        {
            x = (e_GuideKind)o.UnboxInt();
        }
        /// <summary>
        /// Each x[__i] is passed as an out argument, so the scalar overload writes straight into
        /// the array slot without a temporary.
        /// </summary>
        public static void Unbox_e_GuideKind(out e_GuideKind[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new e_GuideKind[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_e_GuideKind(out x[__i], __0[__i]);
            }
        }
        public static object Box(e_GuideKind x)
        {
            return ((int)x);
        }
        /// <summary>
        /// Unlike Box_e_GuideKind for arrays, the entries keep their e_GuideKind type when boxed.
        /// Code that tests entries with "is int" will not match them.
        /// </summary>
        public static object Box(e_GuideKind[] x)
        {
            return x
                .Cast<object>()
                .ToArray();
        }
        /// <summary>
        /// Example: Box_e_GuideKind((e_GuideKind)3) returns an object holding the int 3.
        /// </summary>
        public static object Box_e_GuideKind(e_GuideKind x)
        {
            return ((int)x);
        }
        public static object Box_e_GuideKind(e_GuideKind[] x)
        {
            return x
                .Select(y => Box_e_GuideKind(y))
                .ToArray();
        }
        /// <summary>
        /// Converts one decoded integer to e_GuidePriorityGroup. Any failure inside UnboxInt
        /// propagates unchanged.
        /// </summary>
        public static void Unbox(out e_GuidePriorityGroup x, IDecoded o)
        {
            x = (e_GuidePriorityGroup)o.UnboxInt();
        }
        /// <summary>
        /// The array form depends on the scalar suffixed form for each element, so a change to how
        /// one e_GuidePriorityGroup is read also changes how arrays are read.
        /// </summary>
        public static void Unbox(out e_GuidePriorityGroup[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new e_GuidePriorityGroup[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_e_GuidePriorityGroup(out x[__i], __0[__i]);
            }
        }
        public static void Unbox_e_GuidePriorityGroup(out e_GuidePriorityGroup x, IDecoded o)
        {
            x = (e_GuidePriorityGroup)o.UnboxInt();
        }
        public static void Unbox_e_GuidePriorityGroup(out e_GuidePriorityGroup[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new e_GuidePriorityGroup[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_e_GuidePriorityGroup(out x[__i], __0[__i]);
            }
        }
        public static object Box(e_GuidePriorityGroup x)
        {
            return ((int)x);
        }
        /// <summary>
        /// A null x throws from Cast; an empty x returns an empty object[].
        /// </summary>
        public static object Box(e_GuidePriorityGroup[] x)
        {
            return x
                .Cast<object>()
                .ToArray();
        }
        public static object Box_e_GuidePriorityGroup(e_GuidePriorityGroup x)
        {
            return ((int)x);
        }
        /// <summary>
        /// Each element is converted to an int, so a two-element input yields an object[] of length
        /// two holding two boxed ints.
        /// </summary>
        public static object Box_e_GuidePriorityGroup(e_GuidePriorityGroup[] x)
        {
            return x
                .Select(y => Box_e_GuidePriorityGroup(y))
                .ToArray();
        }
        /// <summary>
        /// The explicit enum cast keeps every int, including negative ones, as an e_GuideType
        /// value.
        /// </summary>
        public static void Unbox(out e_GuideType x, IDecoded o)
        {
            x = (e_GuideType)o.UnboxInt();
        }
        /// <summary>
        /// Example: a decoded array holding 1 and 4 becomes an e_GuideType[2] holding
        /// (e_GuideType)1 and (e_GuideType)4, in that order.
        /// </summary>
        public static void Unbox(out e_GuideType[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new e_GuideType[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_e_GuideType(out x[__i], __0[__i]);
            }
        }
        public static void Unbox_e_GuideType(out e_GuideType x, IDecoded o)
        {
            x = (e_GuideType)o.UnboxInt();
        }
        public static void Unbox_e_GuideType(out e_GuideType[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new e_GuideType[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_e_GuideType(out x[__i], __0[__i]);
            }
        }
        public static object Box(e_GuideType x)
        {
            return ((int)x);
        }
        /// <summary>
        /// Entries stay typed as e_GuideType inside the object array, because Cast&lt;object&gt;
        /// only boxes and does not convert to int.
        /// </summary>
        public static object Box(e_GuideType[] x)
        {
            return x
                .Cast<object>()
                .ToArray();
        }
        public static object Box_e_GuideType(e_GuideType x)
        {
            return ((int)x);
        }
        /// <summary>
        /// Uses the per-type scalar boxer for every element, so the resulting entries match what
        /// Box(e_GuideType) returns for single values.
        /// </summary>
        public static object Box_e_GuideType(e_GuideType[] x)
        {
            return x
                .Select(y => Box_e_GuideType(y))
                .ToArray();
        }
        /// <summary>
        /// Reads e_GreetResult from a single decoded int. The plain and suffixed scalar forms
        /// perform the same cast.
        /// </summary>
        public static void Unbox(out e_GreetResult x, IDecoded o)
        {
            x = (e_GreetResult)o.UnboxInt();
        }
        /// <summary>
        /// The loop index walks from 0 to __0.Length minus 1, so each decoded element is read
        /// exactly once.
        /// </summary>
        public static void Unbox(out e_GreetResult[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new e_GreetResult[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_e_GreetResult(out x[__i], __0[__i]);
            }
        }
        public static void Unbox_e_GreetResult(out e_GreetResult x, IDecoded o)
        {
            x = (e_GreetResult)o.UnboxInt();
        }
        public static void Unbox_e_GreetResult(out e_GreetResult[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new e_GreetResult[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_e_GreetResult(out x[__i], __0[__i]);
            }
        }
        public static object Box(e_GreetResult x)
        {
            return ((int)x);
        }
        /// <summary>
        /// The result element type differs from Box_e_GreetResult for arrays: boxed e_GreetResult
        /// here, boxed int there.
        /// </summary>
        public static object Box(e_GreetResult[] x)
        {
            return x
                .Cast<object>()
                .ToArray();
        }
        public static object Box_e_GreetResult(e_GreetResult x)
        {
            return ((int)x);
        }
        public static object Box_e_GreetResult(e_GreetResult[] x)
        {
            return x
                .Select(y => Box_e_GreetResult(y))
                .ToArray();
        }
        /// <summary>
        /// Casts the decoded int to RequestOtherPlayerEquipmentInfoResult without validation;
        /// undefined numbers survive as they are.
        /// </summary>
        public static void Unbox(out RequestOtherPlayerEquipmentInfoResult x, IDecoded o)
        {
            x = (RequestOtherPlayerEquipmentInfoResult)o.UnboxInt();
        }
        /// <summary>
        /// Builds a new array for each call and never reuses a buffer, so repeated calls do not
        /// share storage.
        /// </summary>
        public static void Unbox(out RequestOtherPlayerEquipmentInfoResult[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new RequestOtherPlayerEquipmentInfoResult[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_RequestOtherPlayerEquipmentInfoResult(out x[__i], __0[__i]);
            }
        }
        public static void Unbox_RequestOtherPlayerEquipmentInfoResult(out RequestOtherPlayerEquipmentInfoResult x, IDecoded o)
        {
            x = (RequestOtherPlayerEquipmentInfoResult)o.UnboxInt();
        }
        public static void Unbox_RequestOtherPlayerEquipmentInfoResult(out RequestOtherPlayerEquipmentInfoResult[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new RequestOtherPlayerEquipmentInfoResult[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_RequestOtherPlayerEquipmentInfoResult(out x[__i], __0[__i]);
            }
        }
        public static object Box(RequestOtherPlayerEquipmentInfoResult x)
        {
            return ((int)x);
        }
        /// <summary>
        /// A zero-length input produces a zero-length object[], with no special case needed.
        /// </summary>
        public static object Box(RequestOtherPlayerEquipmentInfoResult[] x)
        {
            return x
                .Cast<object>()
                .ToArray();
        }
        public static object Box_RequestOtherPlayerEquipmentInfoResult(RequestOtherPlayerEquipmentInfoResult x)
        {
            return ((int)x);
        }
        /// <summary>
        /// Example: an input of two values with underlying numbers 0 and 2 yields an object[]
        /// holding the ints 0 and 2.
        /// </summary>
        public static object Box_RequestOtherPlayerEquipmentInfoResult(RequestOtherPlayerEquipmentInfoResult[] x)
        {
            return x
                .Select(y => Box_RequestOtherPlayerEquipmentInfoResult(y))
                .ToArray();
        }
        /// <summary>
        /// Single-value decoder for RequestOtherPlayerLearnedSkillsResult; the array forms below
        /// delegate to the suffixed version of it.
        /// </summary>
        public static void Unbox(out RequestOtherPlayerLearnedSkillsResult x, IDecoded o)
        {
            x = (RequestOtherPlayerLearnedSkillsResult)o.UnboxInt();
        }
        public static void Unbox(out RequestOtherPlayerLearnedSkillsResult[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new RequestOtherPlayerLearnedSkillsResult[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_RequestOtherPlayerLearnedSkillsResult(out x[__i], __0[__i]);
            }
        }
        public static void Unbox_RequestOtherPlayerLearnedSkillsResult(out RequestOtherPlayerLearnedSkillsResult x, IDecoded o)
        {
            x = (RequestOtherPlayerLearnedSkillsResult)o.UnboxInt();
        }
        /// <summary>
        /// The scalar call resolves to the suffixed scalar overload because x[__i] is a single
        /// RequestOtherPlayerLearnedSkillsResult, not an array.
        /// </summary>
        public static void Unbox_RequestOtherPlayerLearnedSkillsResult(out RequestOtherPlayerLearnedSkillsResult[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new RequestOtherPlayerLearnedSkillsResult[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_RequestOtherPlayerLearnedSkillsResult(out x[__i], __0[__i]);
            }
        }
        public static object Box(RequestOtherPlayerLearnedSkillsResult x)
        {
            return ((int)x);
        }
        /// <summary>
        /// The entries remain boxed RequestOtherPlayerLearnedSkillsResult values rather than ints.
        /// </summary>
        public static object Box(RequestOtherPlayerLearnedSkillsResult[] x)
        {
            return x
                .Cast<object>()
                .ToArray();
        }
        public static object Box_RequestOtherPlayerLearnedSkillsResult(RequestOtherPlayerLearnedSkillsResult x)
        {
            return ((int)x);
        }
        public static object Box_RequestOtherPlayerLearnedSkillsResult(RequestOtherPlayerLearnedSkillsResult[] x)
        {
            return x
                .Select(y => Box_RequestOtherPlayerLearnedSkillsResult(y))
                .ToArray();
        }
        /// <summary>
        /// Turns the decoded int into e_CoinType. The array variants funnel through the suffixed
        /// scalar form, so they convert each element the same way.
        /// </summary>
        public static void Unbox(out e_CoinType x, IDecoded o)
        {
            x = (e_CoinType)o.UnboxInt();
        }
        public static void Unbox(out e_CoinType[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new e_CoinType[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_e_CoinType(out x[__i], __0[__i]);
            }
        }
        public static void Unbox_e_CoinType(out e_CoinType x, IDecoded o)
        {
            x = (e_CoinType)o.UnboxInt();
        }
        /// <summary>
        /// A nested element that is not an integer makes UnboxInt fail for that slot, and the whole
        /// call fails with it.
        /// </summary>
        public static void Unbox_e_CoinType(out e_CoinType[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new e_CoinType[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_e_CoinType(out x[__i], __0[__i]);
            }
        }
        public static object Box(e_CoinType x)
        {
            return ((int)x);
        }
        /// <summary>
        /// Each e_CoinType entry keeps its enum type inside the object array.
        /// </summary>
        public static object Box(e_CoinType[] x)
        {
            return x
                .Cast<object>()
                .ToArray();
        }
        public static object Box_e_CoinType(e_CoinType x)
        {
            return ((int)x);
        }
        /// <summary>
        /// Produces boxed ints, one per element in input order.
        /// </summary>
        public static object Box_e_CoinType(e_CoinType[] x)
        {
            return x
                .Select(y => Box_e_CoinType(y))
                .ToArray();
        }
        /// <summary>
        /// Decoded ints become e_CoinPrizeTradeResult values through a plain cast with no range
        /// check.
        /// </summary>
        public static void Unbox(out e_CoinPrizeTradeResult x, IDecoded o)
        {
            x = (e_CoinPrizeTradeResult)o.UnboxInt();
        }
        public static void Unbox(out e_CoinPrizeTradeResult[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new e_CoinPrizeTradeResult[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_e_CoinPrizeTradeResult(out x[__i], __0[__i]);
            }
        }
        public static void Unbox_e_CoinPrizeTradeResult(out e_CoinPrizeTradeResult x, IDecoded o)
        {
            x = (e_CoinPrizeTradeResult)o.UnboxInt();
        }
        public static void Unbox_e_CoinPrizeTradeResult(out e_CoinPrizeTradeResult[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new e_CoinPrizeTradeResult[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_e_CoinPrizeTradeResult(out x[__i], __0[__i]);
            }
        }
        public static object Box(e_CoinPrizeTradeResult x)
        {
            return ((int)x);
        }
        /// <summary>
        /// Cast&lt;object&gt; boxes each entry as e_CoinPrizeTradeResult instead of converting it
        /// to int.
        /// </summary>
        public static object Box(e_CoinPrizeTradeResult[] x)
        {
            return x
                .Cast<object>()
                .ToArray();
        }
        public static object Box_e_CoinPrizeTradeResult(e_CoinPrizeTradeResult x)
        {
            return ((int)x);
        }
        /// <summary>
        /// Example: three elements give an object[3] of boxed ints, with element i of x at index i.
        /// </summary>
        public static object Box_e_CoinPrizeTradeResult(e_CoinPrizeTradeResult[] x)
        {
            return x
                .Select(y => Box_e_CoinPrizeTradeResult(y))
                .ToArray();
        }
        /// <summary>
        /// Reads one e_RaidDifficulty from its integer form; no default is substituted for unknown
        /// numbers.
        /// </summary>
        public static void Unbox(out e_RaidDifficulty x, IDecoded o)
        {
            x = (e_RaidDifficulty)o.UnboxInt();
        }
        /// <summary>
        /// The output array always has exactly as many slots as UnboxArray returned, and each slot
        /// is written once.
        /// </summary>
        public static void Unbox(out e_RaidDifficulty[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new e_RaidDifficulty[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_e_RaidDifficulty(out x[__i], __0[__i]);
            }
        }
        public static void Unbox_e_RaidDifficulty(out e_RaidDifficulty x, IDecoded o)
        {
            x = (e_RaidDifficulty)o.UnboxInt();
        }
        public static void Unbox_e_RaidDifficulty(out e_RaidDifficulty[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new e_RaidDifficulty[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_e_RaidDifficulty(out x[__i], __0[__i]);
            }
        }
        public static object Box(e_RaidDifficulty x)
        {
            return ((int)x);
        }
        /// <summary>
        /// Elements keep the e_RaidDifficulty type after boxing. Use Box_e_RaidDifficulty for
        /// arrays when ints are needed.
        /// </summary>
        public static object Box(e_RaidDifficulty[] x)
        {
            return x
                .Cast<object>()
                .ToArray();
        }
        public static object Box_e_RaidDifficulty(e_RaidDifficulty x)
        {
            return ((int)x);
        }
        public static object Box_e_RaidDifficulty(e_RaidDifficulty[] x)
        {
            return x
                .Select(y => Box_e_RaidDifficulty(y))
                .ToArray();
        }
        /// <summary>
        /// Plain cast from the decoded int to RaidBattleFinalResult; the suffixed form behaves
        /// identically.
        /// </summary>
        public static void Unbox(out RaidBattleFinalResult x, IDecoded o)
        {
            x = (RaidBattleFinalResult)o.UnboxInt();
        }
        public static void Unbox(out RaidBattleFinalResult[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new RaidBattleFinalResult[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_RaidBattleFinalResult(out x[__i], __0[__i]);
            }
        }
        public static void Unbox_RaidBattleFinalResult(out RaidBattleFinalResult x, IDecoded o)
        {
            x = (RaidBattleFinalResult)o.UnboxInt();
        }
        public static void Unbox_RaidBattleFinalResult(out RaidBattleFinalResult[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new RaidBattleFinalResult[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_RaidBattleFinalResult(out x[__i], __0[__i]);
            }
        }
        public static object Box(RaidBattleFinalResult x)
        {
            return ((int)x);
        }
        /// <summary>
        /// A null input fails inside Cast; otherwise each entry is boxed as RaidBattleFinalResult.
        /// </summary>
        public static object Box(RaidBattleFinalResult[] x)
        {
            return x
                .Cast<object>()
                .ToArray();
        }
        public static object Box_RaidBattleFinalResult(RaidBattleFinalResult x)
        {
            return ((int)x);
        }
        /// <summary>
        /// Routes every element through the scalar boxer, so all entries are boxed ints.
        /// </summary>
        public static object Box_RaidBattleFinalResult(RaidBattleFinalResult[] x)
        {
            return x
                .Select(y => Box_RaidBattleFinalResult(y))
                .ToArray();
        }
        /// <summary>
        /// Decodes RaidResultRewardState from an int; the value is kept even when it names no
        /// member.
        /// </summary>
        public static void Unbox(out RaidResultRewardState x, IDecoded o)
        {
            x = (RaidResultRewardState)o.UnboxInt();
        }
        public static void Unbox(out RaidResultRewardState[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new RaidResultRewardState[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_RaidResultRewardState(out x[__i], __0[__i]);
            }
        }
        public static void Unbox_RaidResultRewardState(out RaidResultRewardState x, IDecoded o)
        {
            x = (RaidResultRewardState)o.UnboxInt();
        }
        /// <summary>
        /// Example: a decoded empty array gives new RaidResultRewardState[0], and the loop body
        /// never runs.
        /// </summary>
        public static void Unbox_RaidResultRewardState(out RaidResultRewardState[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new RaidResultRewardState[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_RaidResultRewardState(out x[__i], __0[__i]);
            }
        }
        public static object Box(RaidResultRewardState x)
        {
            return ((int)x);
        }
        public static object Box(RaidResultRewardState[] x)
        {
            return x
                .Cast<object>()
                .ToArray();
        }
        public static object Box_RaidResultRewardState(RaidResultRewardState x)
        {
            return ((int)x);
        }
        /// <summary>
        /// Each entry becomes a boxed int, matching the single-value Box(RaidResultRewardState).
        /// </summary>
        public static object Box_RaidResultRewardState(RaidResultRewardState[] x)
        {
            return x
                .Select(y => Box_RaidResultRewardState(y))
                .ToArray();
        }
        /// <summary>
        /// Converts one decoded int into e_RaidRewardKind; the array overloads reuse the suffixed
        /// form of this for every element.
        /// </summary>
        public static void Unbox(out e_RaidRewardKind x, IDecoded o)
        {
            x = (e_RaidRewardKind)o.UnboxInt();
        }
        public static void Unbox(out e_RaidRewardKind[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new e_RaidRewardKind[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_e_RaidRewardKind(out x[__i], __0[__i]);
            }
        }
        public static void Unbox_e_RaidRewardKind(out e_RaidRewardKind x, IDecoded o)
        {
            x = (e_RaidRewardKind)o.UnboxInt();
        }
        public static void Unbox_e_RaidRewardKind(out e_RaidRewardKind[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new e_RaidRewardKind[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_e_RaidRewardKind(out x[__i], __0[__i]);
            }
        }
        public static object Box(e_RaidRewardKind x)
        {
            return ((int)x);
        }
        /// <summary>
        /// Unlike the suffixed array boxer, this keeps each entry as a boxed e_RaidRewardKind.
        /// </summary>
        public static object Box(e_RaidRewardKind[] x)
        {
            return x
                .Cast<object>()
                .ToArray();
        }
        public static object Box_e_RaidRewardKind(e_RaidRewardKind x)
        {
            return ((int)x);
        }
        public static object Box_e_RaidRewardKind(e_RaidRewardKind[] x)
        {
            return x
                .Select(y => Box_e_RaidRewardKind(y))
                .ToArray();
        }
        /// <summary>
        /// Casts UnboxInt's result to UseRaidKeyResult without checking that a member is defined.
        /// </summary>
        public static void Unbox(out UseRaidKeyResult x, IDecoded o)
        {
            x = (UseRaidKeyResult)o.UnboxInt();
        }
        public static void Unbox(out UseRaidKeyResult[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new UseRaidKeyResult[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_UseRaidKeyResult(out x[__i], __0[__i]);
            }
        }
        public static void Unbox_UseRaidKeyResult(out UseRaidKeyResult x, IDecoded o)
        {
            x = (UseRaidKeyResult)o.UnboxInt();
        }
        public static void Unbox_UseRaidKeyResult(out UseRaidKeyResult[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new UseRaidKeyResult[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_UseRaidKeyResult(out x[__i], __0[__i]);
            }
        }
        public static object Box(UseRaidKeyResult x)
        {
            return ((int)x);
        }
        /// <summary>
        /// The returned object[] holds boxed UseRaidKeyResult values, not ints.
        /// </summary>
        public static object Box(UseRaidKeyResult[] x)
        {
            return x
                .Cast<object>()
                .ToArray();
        }
        public static object Box_UseRaidKeyResult(UseRaidKeyResult x)
        {
            return ((int)x);
        }
        /// <summary>
        /// Example: one element whose underlying number is 5 yields an object[1] holding the int 5.
        /// </summary>
        public static object Box_UseRaidKeyResult(UseRaidKeyResult[] x)
        {
            return x
                .Select(y => Box_UseRaidKeyResult(y))
                .ToArray();
        }
        /// <summary>
        /// Reads RaidFinalResultRequestor as an int and casts it; the plain and suffixed scalar
        /// forms agree.
        /// </summary>
        public static void Unbox(out RaidFinalResultRequestor x, IDecoded o)
        {
            x = (RaidFinalResultRequestor)o.UnboxInt();
        }
        public static void Unbox(out RaidFinalResultRequestor[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new RaidFinalResultRequestor[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_RaidFinalResultRequestor(out x[__i], __0[__i]);
            }
        }
        public static void Unbox_RaidFinalResultRequestor(out RaidFinalResultRequestor x, IDecoded o)
        {
            x = (RaidFinalResultRequestor)o.UnboxInt();
        }
        public static void Unbox_RaidFinalResultRequestor(out RaidFinalResultRequestor[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new RaidFinalResultRequestor[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_RaidFinalResultRequestor(out x[__i], __0[__i]);
            }
        }
        public static object Box(RaidFinalResultRequestor x)
        {
            return ((int)x);
        }
        /// <summary>
        /// Entries keep the RaidFinalResultRequestor type when boxed into the object array.
        /// </summary>
        public static object Box(RaidFinalResultRequestor[] x)
        {
            return x
                .Cast<object>()
                .ToArray();
        }
        public static object Box_RaidFinalResultRequestor(RaidFinalResultRequestor x)
        {
            return ((int)x);
        }
        public static object Box_RaidFinalResultRequestor(RaidFinalResultRequestor[] x)
        {
            return x
                .Select(y => Box_RaidFinalResultRequestor(y))
                .ToArray();
        }
        /// <summary>
        /// Decodes RaidRewardReceiveResult from one integer with a plain cast.
        /// </summary>
        public static void Unbox(out RaidRewardReceiveResult x, IDecoded o)
        {
            x = (RaidRewardReceiveResult)o.UnboxInt();
        }
        public static void Unbox(out RaidRewardReceiveResult[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new RaidRewardReceiveResult[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_RaidRewardReceiveResult(out x[__i], __0[__i]);
            }
        }
        public static void Unbox_RaidRewardReceiveResult(out RaidRewardReceiveResult x, IDecoded o)
        {
            x = (RaidRewardReceiveResult)o.UnboxInt();
        }
        public static void Unbox_RaidRewardReceiveResult(out RaidRewardReceiveResult[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new RaidRewardReceiveResult[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_RaidRewardReceiveResult(out x[__i], __0[__i]);
            }
        }
        public static object Box(RaidRewardReceiveResult x)
        {
            return ((int)x);
        }
        public static object Box(RaidRewardReceiveResult[] x)
        {
            return x
                .Cast<object>()
                .ToArray();
        }
        public static object Box_RaidRewardReceiveResult(RaidRewardReceiveResult x)
        {
            return ((int)x);
        }
        /// <summary>
        /// Every element passes through the scalar boxer and comes out as a boxed int, in input
        /// order.
        /// </summary>
        public static object Box_RaidRewardReceiveResult(RaidRewardReceiveResult[] x)
        {
            return x
                .Select(y => Box_RaidRewardReceiveResult(y))
                .ToArray();
        }
        /// <summary>
        /// Casts the decoded integer to e_EvoEquipmentEffectType; numbers outside the named members
        /// are kept as they are.
        /// </summary>
        public static void Unbox(out e_EvoEquipmentEffectType x, IDecoded o)
        {
            x = (e_EvoEquipmentEffectType)o.UnboxInt();
        }
        public static void Unbox(out e_EvoEquipmentEffectType[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new e_EvoEquipmentEffectType[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_e_EvoEquipmentEffectType(out x[__i], __0[__i]);
            }
        }
        public static void Unbox_e_EvoEquipmentEffectType(out e_EvoEquipmentEffectType x, IDecoded o)
        {
            x = (e_EvoEquipmentEffectType)o.UnboxInt();
        }
        /// <summary>
        /// Allocates the result from the decoded length and fills each slot through the scalar
        /// overload.
        /// </summary>
        public static void Unbox_e_EvoEquipmentEffectType(out e_EvoEquipmentEffectType[] x, IDecoded o)
        {
            var __0 = o.UnboxArray();
            x = new e_EvoEquipmentEffectType[__0.Length];
            for (int __i = 0; __i < __0.Length; __i++) {
                Unbox_e_EvoEquipmentEffectType(out x[__i], __0[__i]);
            }
        }
        public static object Box(e_EvoEquipmentEffectType x)
        {
            return ((int)x);
        }
        /// <summary>
        /// Cast&lt;object&gt; keeps e_EvoEquipmentEffectType as the boxed type of each element.
        /// </summary>
        public static object Box(e_EvoEquipmentEffectType[] x)
        {
            return x
                .Cast<object>()
                .ToArray();
        }
        /// <summary>
        /// Returns the underlying number as a boxed int, matching Box(e_EvoEquipmentEffectType) for
        /// the same input.
        /// </summary>
        public static object Box_e_EvoEquipmentEffectType(e_EvoEquipmentEffectType x)
        {
            return ((int)x);
        }
    }
}
