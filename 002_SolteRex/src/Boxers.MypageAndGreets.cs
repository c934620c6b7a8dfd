/*
 * Converts mypage, encounter and greeting message types to and from a positional array form. Each
 * Unbox reads an IDecoded value through UnboxArray and fills the fields of a new instance from
 * fixed indexes. Each Box builds an object[] holding the boxed fields in that same order. Every
 * type has two spellings of the same pair, a Box/Unbox overload and a Box_Type/Unbox_Type named
 * method, with identical bodies, and the array forms map element by element by calling the named
 * single-item method. Nested fields go to other converters of this partial class such as
 * Unbox_CharacterUID and Box_ServerTime, so a message round-trips only while its Unbox indexes
 * match its Box element order.
 */
using System.Linq;

namespace SolteRex
{
    public static partial class Boxers
    {
        /// <summary>
        /// Builds a fresh MypageConfig and copies nothing from the input. The type carries no
        /// fields in this encoding, matching the empty array that Box produces for it.
        /// </summary>
        public static void Unbox_MypageConfig(out MypageConfig x, IDecoded o)
        {
            x = new MypageConfig();
            // The result is discarded, but the input still passes through UnboxArray, so whatever
            // that method does with a value that is not an array also happens here.
            o.UnboxArray();
        }

        /// <summary>
        /// Decodes a list by allocating the result at the decoded length and filling each slot
        /// through the single-item overload via an out argument. An empty input gives a zero-length
        /// array, not null.
        /// </summary>
        public static void Unbox_MypageConfig(out MypageConfig[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new MypageConfig[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_MypageConfig(out x[i], arr[i]);
        }
        /// <summary>
        /// The parameter is never read, so every MypageConfig encodes to the same empty object[].
        /// </summary>
        public static object Box(MypageConfig x)
        {
            return new object[]
            {
            };
        }
        /// <summary>
        /// Encodes each element through the named Box_MypageConfig and collects the results with
        /// LINQ. Two configs give an object[] holding two empty object[] values. Select throws
        /// ArgumentNullException if the array itself is null.
        /// </summary>
        public static object Box(MypageConfig[] x) {
            return x.Select(y => Box_MypageConfig(y)).ToArray();
        }
        /// <summary>
        /// Same body as the Box overload above, and this is the spelling the array encoders call.
        /// </summary>
        public static object Box_MypageConfig(MypageConfig x)
        {
            return new object[]
            {
            };
        }
        public static object Box_MypageConfig(MypageConfig[] x) {
            return x.Select(y => Box_MypageConfig(y)).ToArray();
        }
        /// <summary>
        /// Reads a two-element array where index 0 is the character UID and index 1 the server
        /// time. For an input decoded as [u, t], cuid comes from Unbox_CharacterUID(u) and time
        /// from Unbox_ServerTime(t). Any elements after index 1 are not read.
        /// </summary>
        public static void Unbox(out CharacterTimePair x, IDecoded o)
        {
            x = new CharacterTimePair();
            var a = o.UnboxArray();
            // The instance is created first so its fields can receive the decoded values directly
            // as out arguments, with no temporaries.
            Unbox_CharacterUID(out x.cuid, a[0]);
            Unbox_ServerTime(out x.time, a[1]);
        }

        /// <summary>
        /// Hands each element to the named Unbox_CharacterTimePair rather than to this Unbox name.
        /// Both single-item forms have the same body, so the result is the same.
        /// </summary>
        public static void Unbox(out CharacterTimePair[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new CharacterTimePair[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_CharacterTimePair(out x[i], arr[i]);
        }

        /// <summary>
        /// Named twin of the Unbox overload above, used by the array decoders. A change to field
        /// order must be made in both Unbox bodies and both Box bodies, or the two spellings will
        /// produce different results.
        /// </summary>
        public static void Unbox_CharacterTimePair(out CharacterTimePair x, IDecoded o)
        {
            x = new CharacterTimePair();
            var a = o.UnboxArray();
            Unbox_CharacterUID(out x.cuid, a[0]);
            Unbox_ServerTime(out x.time, a[1]);
        }

        public static void Unbox_CharacterTimePair(out CharacterTimePair[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new CharacterTimePair[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_CharacterTimePair(out x[i], arr[i]);
        }
        /// <summary>
        /// Writes cuid and then time, the positions the decoders read, so Box followed by Unbox
        /// restores both fields.
        /// </summary>
        public static object Box(CharacterTimePair x)
        {
            return new object[]
            {
                Box_CharacterUID(x.cuid),
                Box_ServerTime(x.time),
            };
        }
        /// <summary>
        /// Three pairs give an outer object[] of length 3, and each entry is a two-element object[]
        /// of [cuid, time]. An empty input array gives an empty object[].
        /// </summary>
        public static object Box(CharacterTimePair[] x) {
            return x.Select(y => Box_CharacterTimePair(y)).ToArray();
        }
        public static object Box_CharacterTimePair(CharacterTimePair x)
        {
            return new object[]
            {
                Box_CharacterUID(x.cuid),
                Box_ServerTime(x.time),
            };
        }
        public static object Box_CharacterTimePair(CharacterTimePair[] x) {
            return x.Select(y => Box_CharacterTimePair(y)).ToArray();
        }
        /// <summary>
        /// Reads three positions: 0 is the character UID, 1 is the mypage payload decoded by
        /// Unbox_t_MypageData, and 2 is the update time.
        /// </summary>
        public static void Unbox(out MypageDataWithUpdateTime x, IDecoded o)
        {
            x = new MypageDataWithUpdateTime();
            var a = o.UnboxArray();
            Unbox_CharacterUID(out x.cuid, a[0]);
            Unbox_t_MypageData(out x.mypage, a[1]);
            Unbox_ServerTime(out x.updateTime, a[2]);
        }

        public static void Unbox(out MypageDataWithUpdateTime[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new MypageDataWithUpdateTime[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_MypageDataWithUpdateTime(out x[i], arr[i]);
        }

        /// <summary>
        /// Same three-index layout as the Unbox overload above. This is the spelling the array
        /// decoders call.
        /// </summary>
        public static void Unbox_MypageDataWithUpdateTime(out MypageDataWithUpdateTime x, IDecoded o)
        {
            x = new MypageDataWithUpdateTime();
            var a = o.UnboxArray();
            Unbox_CharacterUID(out x.cuid, a[0]);
            Unbox_t_MypageData(out x.mypage, a[1]);
            Unbox_ServerTime(out x.updateTime, a[2]);
        }

        public static void Unbox_MypageDataWithUpdateTime(out MypageDataWithUpdateTime[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new MypageDataWithUpdateTime[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_MypageDataWithUpdateTime(out x[i], arr[i]);
        }
        /// <summary>
        /// Emits cuid, mypage and updateTime at indexes 0, 1 and 2, mirroring the decoder.
        /// Inserting a field anywhere but the end shifts every later index on both sides.
        /// </summary>
        public static object Box(MypageDataWithUpdateTime x)
        {
            return new object[]
            {
                Box_CharacterUID(x.cuid),
                Box_t_MypageData(x.mypage),
                Box_ServerTime(x.updateTime),
            };
        }
        /// <summary>
        /// Each element becomes a three-element object[], so n records produce an object[] of n
        /// such arrays.
        /// </summary>
        public static object Box(MypageDataWithUpdateTime[] x) {
            return x.Select(y => Box_MypageDataWithUpdateTime(y)).ToArray();
        }
        public static object Box_MypageDataWithUpdateTime(MypageDataWithUpdateTime x)
        {
            return new object[]
            {
                Box_CharacterUID(x.cuid),
                Box_t_MypageData(x.mypage),
                Box_ServerTime(x.updateTime),
            };
        }
        public static object Box_MypageDataWithUpdateTime(MypageDataWithUpdateTime[] x) {
            return x.Select(y => Box_MypageDataWithUpdateTime(y)).ToArray();
        }
        /// <summary>
        /// One-element wrapper whose index 0 holds the requests. The compiler picks the
        /// Unbox_CharacterTimePair overload, single or array, from the declared type of m_requests,
        /// and Box_CharacterTimePair is chosen the same way when encoding.
        /// </summary>
        public static void Unbox(out GmsvRequestMypageData x, IDecoded o)
        {
            x = new GmsvRequestMypageData();
            var a = o.UnboxArray();
            Unbox_CharacterTimePair(out x.m_requests, a[0]);
        }

        public static void Unbox(out GmsvRequestMypageData[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GmsvRequestMypageData[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_GmsvRequestMypageData(out x[i], arr[i]);
        }

        public static void Unbox_GmsvRequestMypageData(out GmsvRequestMypageData x, IDecoded o)
        {
            x = new GmsvRequestMypageData();
            var a = o.UnboxArray();
            Unbox_CharacterTimePair(out x.m_requests, a[0]);
        }

        public static void Unbox_GmsvRequestMypageData(out GmsvRequestMypageData[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GmsvRequestMypageData[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_GmsvRequestMypageData(out x[i], arr[i]);
        }
        /// <summary>
        /// The single field is still wrapped in a one-element object[], which is the shape the
        /// decoder's a[0] expects.
        /// </summary>
        public static object Box(GmsvRequestMypageData x)
        {
            return new object[]
            {
                Box_CharacterTimePair(x.m_requests),
            };
        }
        public static object Box(GmsvRequestMypageData[] x) {
            return x.Select(y => Box_GmsvRequestMypageData(y)).ToArray();
        }
        public static object Box_GmsvRequestMypageData(GmsvRequestMypageData x)
        {
            return new object[]
            {
                Box_CharacterTimePair(x.m_requests),
            };
        }
        public static object Box_GmsvRequestMypageData(GmsvRequestMypageData[] x) {
            return x.Select(y => Box_GmsvRequestMypageData(y)).ToArray();
        }
        /// <summary>
        /// Index 0 carries the responses, decoded by the Unbox_MypageDataWithUpdateTime overload
        /// that matches the declared type of m_responses.
        /// </summary>
        public static void Unbox(out GmsvReplyMypageData x, IDecoded o)
        {
            x = new GmsvReplyMypageData();
            var a = o.UnboxArray();
            Unbox_MypageDataWithUpdateTime(out x.m_responses, a[0]);
        }

        public static void Unbox(out GmsvReplyMypageData[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GmsvReplyMypageData[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_GmsvReplyMypageData(out x[i], arr[i]);
        }

        public static void Unbox_GmsvReplyMypageData(out GmsvReplyMypageData x, IDecoded o)
        {
            x = new GmsvReplyMypageData();
            var a = o.UnboxArray();
            Unbox_MypageDataWithUpdateTime(out x.m_responses, a[0]);
        }

        public static void Unbox_GmsvReplyMypageData(out GmsvReplyMypageData[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GmsvReplyMypageData[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_GmsvReplyMypageData(out x[i], arr[i]);
        }
        /// <summary>
        /// Encodes m_responses as the only element, mirroring the one-index decoder.
        /// </summary>
        public static object Box(GmsvReplyMypageData x)
        {
            return new object[]
            {
                Box_MypageDataWithUpdateTime(x.m_responses),
            };
        }
        public static object Box(GmsvReplyMypageData[] x) {
            return x.Select(y => Box_GmsvReplyMypageData(y)).ToArray();
        }
        public static object Box_GmsvReplyMypageData(GmsvReplyMypageData x)
        {
            return new object[]
            {
                Box_MypageDataWithUpdateTime(x.m_responses),
            };
        }
        public static object Box_GmsvReplyMypageData(GmsvReplyMypageData[] x) {
            return x.Select(y => Box_GmsvReplyMypageData(y)).ToArray();
        }
        /// <summary>
        /// Same shape as the mypage request: a single element at index 0, decoded as
        /// CharacterTimePair into m_request.
        /// </summary>
        public static void Unbox(out GmsvRequestEncounterData x, IDecoded o)
        {
            x = new GmsvRequestEncounterData();
            var a = o.UnboxArray();
            Unbox_CharacterTimePair(out x.m_request, a[0]);
        }

        public static void Unbox(out GmsvRequestEncounterData[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GmsvRequestEncounterData[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_GmsvRequestEncounterData(out x[i], arr[i]);
        }

        public static void Unbox_GmsvRequestEncounterData(out GmsvRequestEncounterData x, IDecoded o)
        {
            x = new GmsvRequestEncounterData();
            var a = o.UnboxArray();
            Unbox_CharacterTimePair(out x.m_request, a[0]);
        }

        public static void Unbox_GmsvRequestEncounterData(out GmsvRequestEncounterData[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GmsvRequestEncounterData[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_GmsvRequestEncounterData(out x[i], arr[i]);
        }
        /// <summary>
        /// Produces a one-element object[] containing the boxed m_request.
        /// </summary>
        public static object Box(GmsvRequestEncounterData x)
        {
            return new object[]
            {
                Box_CharacterTimePair(x.m_request),
            };
        }
        public static object Box(GmsvRequestEncounterData[] x) {
            return x.Select(y => Box_GmsvRequestEncounterData(y)).ToArray();
        }
        public static object Box_GmsvRequestEncounterData(GmsvRequestEncounterData x)
        {
            return new object[]
            {
                Box_CharacterTimePair(x.m_request),
            };
        }
        public static object Box_GmsvRequestEncounterData(GmsvRequestEncounterData[] x) {
            return x.Select(y => Box_GmsvRequestEncounterData(y)).ToArray();
        }
        /// <summary>
        /// Reads two positions: index 0 is the CharacterTimePair stored in m_response, and index 1
        /// is the encounter payload read by Unbox_t_EncounterData.
        /// </summary>
        public static void Unbox(out GmsvReplyEncounterData x, IDecoded o)
        {
            x = new GmsvReplyEncounterData();
            var a = o.UnboxArray();
            Unbox_CharacterTimePair(out x.m_response, a[0]);
            Unbox_t_EncounterData(out x.m_aEncounterData, a[1]);
        }

        public static void Unbox(out GmsvReplyEncounterData[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GmsvReplyEncounterData[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_GmsvReplyEncounterData(out x[i], arr[i]);
        }

        public static void Unbox_GmsvReplyEncounterData(out GmsvReplyEncounterData x, IDecoded o)
        {
            x = new GmsvReplyEncounterData();
            var a = o.UnboxArray();
            Unbox_CharacterTimePair(out x.m_response, a[0]);
            Unbox_t_EncounterData(out x.m_aEncounterData, a[1]);
        }

        public static void Unbox_GmsvReplyEncounterData(out GmsvReplyEncounterData[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GmsvReplyEncounterData[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_GmsvReplyEncounterData(out x[i], arr[i]);
        }
        /// <summary>
        /// Order is m_response and then m_aEncounterData, matching a[0] and a[1] in the decoders.
        /// Reversing it would send the encounter payload to the pair converter on decode.
        /// </summary>
        public static object Box(GmsvReplyEncounterData x)
        {
            return new object[]
            {
                Box_CharacterTimePair(x.m_response),
                Box_t_EncounterData(x.m_aEncounterData),
            };
        }
        public static object Box(GmsvReplyEncounterData[] x) {
            return x.Select(y => Box_GmsvReplyEncounterData(y)).ToArray();
        }
        public static object Box_GmsvReplyEncounterData(GmsvReplyEncounterData x)
        {
            return new object[]
            {
                Box_CharacterTimePair(x.m_response),
                Box_t_EncounterData(x.m_aEncounterData),
            };
        }
        public static object Box_GmsvReplyEncounterData(GmsvReplyEncounterData[] x) {
            return x.Select(y => Box_GmsvReplyEncounterData(y)).ToArray();
        }
        /// <summary>
        /// Decodes the greet request from index 0 into m_request, the same layout as the encounter
        /// request.
        /// </summary>
        public static void Unbox(out GmsvRequestGreetData x, IDecoded o)
        {
            x = new GmsvRequestGreetData();
            var a = o.UnboxArray();
            Unbox_CharacterTimePair(out x.m_request, a[0]);
        }

        public static void Unbox(out GmsvRequestGreetData[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GmsvRequestGreetData[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_GmsvRequestGreetData(out x[i], arr[i]);
        }

        public static void Unbox_GmsvRequestGreetData(out GmsvRequestGreetData x, IDecoded o)
        {
            x = new GmsvRequestGreetData();
            var a = o.UnboxArray();
            Unbox_CharacterTimePair(out x.m_request, a[0]);
        }

        public static void Unbox_GmsvRequestGreetData(out GmsvRequestGreetData[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GmsvRequestGreetData[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_GmsvRequestGreetData(out x[i], arr[i]);
        }
        public static object Box(GmsvRequestGreetData x)
        {
            return new object[]
            {
                Box_CharacterTimePair(x.m_request),
            };
        }
        public static object Box(GmsvRequestGreetData[] x) {
            return x.Select(y => Box_GmsvRequestGreetData(y)).ToArray();
        }
        public static object Box_GmsvRequestGreetData(GmsvRequestGreetData x)
        {
            return new object[]
            {
                Box_CharacterTimePair(x.m_request),
            };
        }
        public static object Box_GmsvRequestGreetData(GmsvRequestGreetData[] x) {
            return x.Select(y => Box_GmsvRequestGreetData(y)).ToArray();
        }
        /// <summary>
        /// Mirrors the encounter reply: index 0 is the pair in m_response, and index 1 is the greet
        /// payload from Unbox_t_GreetData.
        /// </summary>
        public static void Unbox(out GmsvReplyGreetData x, IDecoded o)
        {
            x = new GmsvReplyGreetData();
            var a = o.UnboxArray();
            Unbox_CharacterTimePair(out x.m_response, a[0]);
            Unbox_t_GreetData(out x.m_aGreetData, a[1]);
        }

        public static void Unbox(out GmsvReplyGreetData[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GmsvReplyGreetData[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_GmsvReplyGreetData(out x[i], arr[i]);
        }

        public static void Unbox_GmsvReplyGreetData(out GmsvReplyGreetData x, IDecoded o)
        {
            x = new GmsvReplyGreetData();
            var a = o.UnboxArray();
            Unbox_CharacterTimePair(out x.m_response, a[0]);
            Unbox_t_GreetData(out x.m_aGreetData, a[1]);
        }

        public static void Unbox_GmsvReplyGreetData(out GmsvReplyGreetData[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GmsvReplyGreetData[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_GmsvReplyGreetData(out x[i], arr[i]);
        }
        /// <summary>
        /// Encodes m_response first and m_aGreetData second. Swapping them would make the decoder
        /// hand the greet payload to Unbox_CharacterTimePair.
        /// </summary>
        public static object Box(GmsvReplyGreetData x)
        {
            return new object[]
            {
                Box_CharacterTimePair(x.m_response),
                Box_t_GreetData(x.m_aGreetData),
            };
        }
        public static object Box(GmsvReplyGreetData[] x) {
            return x.Select(y => Box_GmsvReplyGreetData(y)).ToArray();
        }
        public static object Box_GmsvReplyGreetData(GmsvReplyGreetData x)
        {
            return new object[]
            {
                Box_CharacterTimePair(x.m_response),
                Box_t_GreetData(x.m_aGreetData),
            };
        }
        public static object Box_GmsvReplyGreetData(GmsvReplyGreetData[] x) {
            return x.Select(y => Box_GmsvReplyGreetData(y)).ToArray();
        }
        /// <summary>
        /// A request with no fields returns a new instance. The input contributes nothing beyond
        /// the UnboxArray call, whose result is dropped.
        /// </summary>
        public static void Unbox(out GmsvRequestRecentlyGreetedTargets x, IDecoded o)
        {
            x = new GmsvRequestRecentlyGreetedTargets();
            o.UnboxArray();
        }

        /// <summary>
        /// A decoded list of n entries gives n field-less instances, one per element, each produced
        /// by the named single-item decoder.
        /// </summary>
        public static void Unbox(out GmsvRequestRecentlyGreetedTargets[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GmsvRequestRecentlyGreetedTargets[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_GmsvRequestRecentlyGreetedTargets(out x[i], arr[i]);
        }

        public static void Unbox_GmsvRequestRecentlyGreetedTargets(out GmsvRequestRecentlyGreetedTargets x, IDecoded o)
        {
            x = new GmsvRequestRecentlyGreetedTargets();
            o.UnboxArray();
        }

        public static void Unbox_GmsvRequestRecentlyGreetedTargets(out GmsvRequestRecentlyGreetedTargets[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GmsvRequestRecentlyGreetedTargets[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_GmsvRequestRecentlyGreetedTargets(out x[i], arr[i]);
        }
        /// <summary>
        /// Encodes to an empty object[], the counterpart of the field-less decoder above. The
        /// argument's contents never affect the output.
        /// </summary>
        public static object Box(GmsvRequestRecentlyGreetedTargets x)
        {
            return new object[]
            {
            };
        }
        public static object Box(GmsvRequestRecentlyGreetedTargets[] x) {
            return x.Select(y => Box_GmsvRequestRecentlyGreetedTargets(y)).ToArray();
        }
        public static object Box_GmsvRequestRecentlyGreetedTargets(GmsvRequestRecentlyGreetedTargets x)
        {
            return new object[]
            {
            };
        }
        public static object Box_GmsvRequestRecentlyGreetedTargets(GmsvRequestRecentlyGreetedTargets[] x) {
            return x.Select(y => Box_GmsvRequestRecentlyGreetedTargets(y)).ToArray();
        }
        /// <summary>
        /// Index 0 holds targets, decoded by whichever Unbox_CharacterUID overload fits the
        /// declared type of that field.
        /// </summary>
        public static void Unbox(out GmsvReplyRecentlyGreetedTargets x, IDecoded o)
        {
            x = new GmsvReplyRecentlyGreetedTargets();
            var a = o.UnboxArray();
            Unbox_CharacterUID(out x.targets, a[0]);
        }

        public static void Unbox(out GmsvReplyRecentlyGreetedTargets[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GmsvReplyRecentlyGreetedTargets[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_GmsvReplyRecentlyGreetedTargets(out x[i], arr[i]);
        }

        public static void Unbox_GmsvReplyRecentlyGreetedTargets(out GmsvReplyRecentlyGreetedTargets x, IDecoded o)
        {
            x = new GmsvReplyRecentlyGreetedTargets();
            var a = o.UnboxArray();
            Unbox_CharacterUID(out x.targets, a[0]);
        }

        public static void Unbox_GmsvReplyRecentlyGreetedTargets(out GmsvReplyRecentlyGreetedTargets[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GmsvReplyRecentlyGreetedTargets[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_GmsvReplyRecentlyGreetedTargets(out x[i], arr[i]);
        }
        /// <summary>
        /// Wraps the boxed targets in a one-element object[], the position the decoder reads as
        /// a[0].
        /// </summary>
        public static object Box(GmsvReplyRecentlyGreetedTargets x)
        {
            return new object[]
            {
                Box_CharacterUID(x.targets),
            };
        }
        public static object Box(GmsvReplyRecentlyGreetedTargets[] x) {
            return x.Select(y => Box_GmsvReplyRecentlyGreetedTargets(y)).ToArray();
        }
        public static object Box_GmsvReplyRecentlyGreetedTargets(GmsvReplyRecentlyGreetedTargets x)
        {
            return new object[]
            {
                Box_CharacterUID(x.targets),
            };
        }
        public static object Box_GmsvReplyRecentlyGreetedTargets(GmsvReplyRecentlyGreetedTargets[] x) {
            return x.Select(y => Box_GmsvReplyRecentlyGreetedTargets(y)).ToArray();
        }
        /// <summary>
        /// Reads three positions: 0 is the peer UID, 1 is the message via Unbox_string, and 2 is
        /// the private flag via Unbox_bool. For input [p, s, f], m_peerCUID comes from p, m_message
        /// from s and m_privateFlag from f.
        /// </summary>
        public static void Unbox(out GmsvGreets x, IDecoded o)
        {
            x = new GmsvGreets();
            var a = o.UnboxArray();
            Unbox_CharacterUID(out x.m_peerCUID, a[0]);
            Unbox_string(out x.m_message, a[1]);
            Unbox_bool(out x.m_privateFlag, a[2]);
        }

        public static void Unbox(out GmsvGreets[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GmsvGreets[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_GmsvGreets(out x[i], arr[i]);
        }

        public static void Unbox_GmsvGreets(out GmsvGreets x, IDecoded o)
        {
            x = new GmsvGreets();
            var a = o.UnboxArray();
            Unbox_CharacterUID(out x.m_peerCUID, a[0]);
            Unbox_string(out x.m_message, a[1]);
            Unbox_bool(out x.m_privateFlag, a[2]);
        }

        public static void Unbox_GmsvGreets(out GmsvGreets[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GmsvGreets[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_GmsvGreets(out x[i], arr[i]);
        }
        /// <summary>
        /// Emits the peer UID, message and flag in that order, the positions the decoder reads.
        /// </summary>
        public static object Box(GmsvGreets x)
        {
            return new object[]
            {
                Box_CharacterUID(x.m_peerCUID),
                Box_string(x.m_message),
                Box_bool(x.m_privateFlag),
            };
        }
        /// <summary>
        /// Each greeting becomes a three-element object[], so the outer array has one entry per
        /// input element.
        /// </summary>
        public static object Box(GmsvGreets[] x) {
            return x.Select(y => Box_GmsvGreets(y)).ToArray();
        }
        public static object Box_GmsvGreets(GmsvGreets x)
        {
            return new object[]
            {
                Box_CharacterUID(x.m_peerCUID),
                Box_string(x.m_message),
                Box_bool(x.m_privateFlag),
            };
        }
        public static object Box_GmsvGreets(GmsvGreets[] x) {
            return x.Select(y => Box_GmsvGreets(y)).ToArray();
        }
        /// <summary>
        /// The reply orders its fields differently from the request. Index 0 is the result decoded
        /// by Unbox_e_GreetResult, then the peer UID is at 1 and the message at 2. A reply array
        /// therefore cannot be decoded as GmsvGreets, even though both types carry a peer UID and a
        /// message.
        /// </summary>
        public static void Unbox(out GmsvGreetsReply x, IDecoded o)
        {
            x = new GmsvGreetsReply();
            var a = o.UnboxArray();
            Unbox_e_GreetResult(out x.m_results, a[0]);
            Unbox_CharacterUID(out x.m_peerCUID, a[1]);
            Unbox_string(out x.m_message, a[2]);
        }

        public static void Unbox(out GmsvGreetsReply[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GmsvGreetsReply[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_GmsvGreetsReply(out x[i], arr[i]);
        }

        public static void Unbox_GmsvGreetsReply(out GmsvGreetsReply x, IDecoded o)
        {
            x = new GmsvGreetsReply();
            var a = o.UnboxArray();
            Unbox_e_GreetResult(out x.m_results, a[0]);
            Unbox_CharacterUID(out x.m_peerCUID, a[1]);
            Unbox_string(out x.m_message, a[2]);
        }

        public static void Unbox_GmsvGreetsReply(out GmsvGreetsReply[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GmsvGreetsReply[arr.Length];
            for (int i=0; i<arr.Length; i++)
                Unbox_GmsvGreetsReply(out x[i], arr[i]);
        }
        /// <summary>
        /// Writes m_results at index 0, ahead of the peer UID and message, matching the reply
        /// decoder rather than the GmsvGreets layout.
        /// </summary>
        public static object Box(GmsvGreetsReply x)
        {
            return new object[]
            {
                Box_e_GreetResult(x.m_results),
                Box_CharacterUID(x.m_peerCUID),
                Box_string(x.m_message),
            };
        }
        /// <summary>
        /// Each reply becomes a three-element object[] in result, peer UID, message order.
        /// </summary>
        public static object Box(GmsvGreetsReply[] x) {
            return x.Select(y => Box_GmsvGreetsReply(y)).ToArray();
        }
        public static object Box_GmsvGreetsReply(GmsvGreetsReply x)
        {
            return new object[]
            {
                Box_e_GreetResult(x.m_results),
                Box_CharacterUID(x.m_peerCUID),
                Box_string(x.m_message),
            };
        }
        public static object Box_GmsvGreetsReply(GmsvGreetsReply[] x) {
            return x.Select(y => Box_GmsvGreetsReply(y)).ToArray();
        }
        /// <summary>
        /// Decodes a one-field message: index 0 of the decoded array is converted by Unbox_string
        /// into m_text, and any later elements are not read.
        /// </summary>
        public static void Unbox(out GmsvSetSelfIntroductionText x, IDecoded o)
        {
            x = new GmsvSetSelfIntroductionText();
            var a = o.UnboxArray();
            Unbox_string(out x.m_text, a[0]);
        }
    }
}
