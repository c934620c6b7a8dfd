/*
 * Converts raid, matching and chat-room wrapper values, several authentication enums and two
 * positional records between their typed form and a generic decoded or boxed form. Unbox reads
 * from an IDecoded node. Wrappers are rebuilt from a decoded uint (a ulong for RaidRankingPoint),
 * enums from a decoded int, and records from a decoded array whose elements are read by position.
 * Box goes the other way: a wrapper gives up its Value to the matching Box overload, an enum
 * becomes a boxed int, and a record becomes an object[] in the same field order. Most array
 * overloads walk the elements one at a time through the named single-element method, which keeps
 * the order and length.
 */
using System.Linq;

namespace SolteRex {
    public static partial class Boxers {
        /// <summary>
        /// Each element goes through Box_RaidRewardGroupId, so the result is an object[] with one
        /// boxed Value per id, in input order. An empty input gives an empty object[], and a null
        /// array makes Select throw ArgumentNullException.
        /// </summary>
        public static object Box(RaidRewardGroupId[] x) {
            return x.Select(y => Box_RaidRewardGroupId(y)).ToArray();
        }
        /// <summary>
        /// Only the wrapped Value is boxed, through whichever Box overload matches its type, so the
        /// wrapper type itself is not kept in the output.
        /// </summary>
        public static object Box_RaidRewardGroupId(RaidRewardGroupId x) {
            return Box(x.Value);
        }
        /// <summary>
        /// Produces the same object[] as the overloaded Box for this array type, since both map
        /// each element through Box_RaidRewardGroupId.
        /// </summary>
        public static object Box_RaidRewardGroupId(RaidRewardGroupId[] x) {
            return x.Select(y => Box_RaidRewardGroupId(y)).ToArray();
        }
        /// <summary>
        /// The uint is read into a local and only then handed to the constructor, so x is assigned
        /// once, after the read succeeds. No value check is made, so 0 or any other uint yields a
        /// wrapper.
        /// </summary>
        public static void Unbox(out RaidDamageRewardId x, IDecoded o) {
            uint v;
            Unbox_uint(out v, o);
            x = new RaidDamageRewardId(v);
        }
        /// <summary>
        /// UnboxArray supplies the decoded elements, the result is sized to exactly that count, and
        /// slot z is filled from decoded element z, so order is kept. Example: three decoded nodes
        /// give a 3-slot array with z running 0, 1, 2. An empty decoded array gives an empty result
        /// and never calls the element reader.
        /// </summary>
        public static void Unbox(out RaidDamageRewardId[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new RaidDamageRewardId[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 // The slot is passed by out straight into the element reader, so each element is
                 // written in place.
                 Unbox_RaidDamageRewardId(out x[z], y[z]);
            }
        }
        /// <summary>
        /// Same body as the overloaded single-element reader. Both array readers for this type call
        /// this named form per element, so the two single readers must be kept in step.
        /// </summary>
        public static void Unbox_RaidDamageRewardId(out RaidDamageRewardId x, IDecoded o) {
            uint v;
            Unbox_uint(out v, o);
            x = new RaidDamageRewardId(v);
        }
        /// <summary>
        /// Behaves exactly like the overloaded array reader; both delegate each element to
        /// Unbox_RaidDamageRewardId.
        /// </summary>
        public static void Unbox_RaidDamageRewardId(out RaidDamageRewardId[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new RaidDamageRewardId[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_RaidDamageRewardId(out x[z], y[z]);
            }
        }
        /// <summary>
        /// Boxing mirrors Unbox: only Value is emitted and nothing marks the wrapper type, so the
        /// reading side must already know to expect a RaidDamageRewardId.
        /// </summary>
        public static object Box(RaidDamageRewardId x) {
            return Box(x.Value);
        }
        /// <summary>
        /// Maps each element through Box_RaidDamageRewardId and materialises the result with
        /// ToArray, giving an object[] of the same length as the input.
        /// </summary>
        public static object Box(RaidDamageRewardId[] x) {
            return x.Select(y => Box_RaidDamageRewardId(y)).ToArray();
        }
        public static object Box_RaidDamageRewardId(RaidDamageRewardId x) {
            return Box(x.Value);
        }
        public static object Box_RaidDamageRewardId(RaidDamageRewardId[] x) {
            return x.Select(y => Box_RaidDamageRewardId(y)).ToArray();
        }
        /// <summary>
        /// Same pattern as the damage reward id: decode a uint, then wrap it unchanged.
        /// </summary>
        public static void Unbox(out RaidContributionRewardId x, IDecoded o) {
            uint v;
            Unbox_uint(out v, o);
            x = new RaidContributionRewardId(v);
        }
        /// <summary>
        /// Each decoded element must be readable as a uint. The element reader is the named
        /// Unbox_RaidContributionRewardId, so a failure there stops the whole array read.
        /// </summary>
        public static void Unbox(out RaidContributionRewardId[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new RaidContributionRewardId[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_RaidContributionRewardId(out x[z], y[z]);
            }
        }
        public static void Unbox_RaidContributionRewardId(out RaidContributionRewardId x, IDecoded o) {
            uint v;
            Unbox_uint(out v, o);
            x = new RaidContributionRewardId(v);
        }
        public static void Unbox_RaidContributionRewardId(out RaidContributionRewardId[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new RaidContributionRewardId[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_RaidContributionRewardId(out x[z], y[z]);
            }
        }
        /// <summary>
        /// Emits the bare Value, the counterpart of the uint that Unbox hands to the constructor.
        /// </summary>
        public static object Box(RaidContributionRewardId x) {
            return Box(x.Value);
        }
        public static object Box(RaidContributionRewardId[] x) {
            return x.Select(y => Box_RaidContributionRewardId(y)).ToArray();
        }
        public static object Box_RaidContributionRewardId(RaidContributionRewardId x) {
            return Box(x.Value);
        }
        public static object Box_RaidContributionRewardId(RaidContributionRewardId[] x) {
            return x.Select(y => Box_RaidContributionRewardId(y)).ToArray();
        }
        /// <summary>
        /// Decoded from a uint like the id wrappers. The decoded form carries no marker that tells
        /// a step from an id, so the method the caller picks decides which wrapper is built.
        /// </summary>
        public static void Unbox(out RaidDamageStep x, IDecoded o) {
            uint v;
            Unbox_uint(out v, o);
            x = new RaidDamageStep(v);
        }
        /// <summary>
        /// The length follows the decoded array, and each slot is filled by Unbox_RaidDamageStep in
        /// order.
        /// </summary>
        public static void Unbox(out RaidDamageStep[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new RaidDamageStep[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_RaidDamageStep(out x[z], y[z]);
            }
        }
        public static void Unbox_RaidDamageStep(out RaidDamageStep x, IDecoded o) {
            uint v;
            Unbox_uint(out v, o);
            x = new RaidDamageStep(v);
        }
        public static void Unbox_RaidDamageStep(out RaidDamageStep[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new RaidDamageStep[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_RaidDamageStep(out x[z], y[z]);
            }
        }
        /// <summary>
        /// The boxed form is just Value, the same shape the id wrappers use.
        /// </summary>
        public static object Box(RaidDamageStep x) {
            return Box(x.Value);
        }
        public static object Box(RaidDamageStep[] x) {
            return x.Select(y => Box_RaidDamageStep(y)).ToArray();
        }
        public static object Box_RaidDamageStep(RaidDamageStep x) {
            return Box(x.Value);
        }
        public static object Box_RaidDamageStep(RaidDamageStep[] x) {
            return x.Select(y => Box_RaidDamageStep(y)).ToArray();
        }
        /// <summary>
        /// A rank is read from a uint and wrapped as is; no range or ordering rule is applied here.
        /// </summary>
        public static void Unbox(out RaidContributionRank x, IDecoded o) {
            uint v;
            Unbox_uint(out v, o);
            x = new RaidContributionRank(v);
        }
        public static void Unbox(out RaidContributionRank[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new RaidContributionRank[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_RaidContributionRank(out x[z], y[z]);
            }
        }
        public static void Unbox_RaidContributionRank(out RaidContributionRank x, IDecoded o) {
            uint v;
            Unbox_uint(out v, o);
            x = new RaidContributionRank(v);
        }
        public static void Unbox_RaidContributionRank(out RaidContributionRank[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new RaidContributionRank[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_RaidContributionRank(out x[z], y[z]);
            }
        }
        public static object Box(RaidContributionRank x) {
            return Box(x.Value);
        }
        /// <summary>
        /// A rank array boxes to a flat object[] of Values, with positions following the input.
        /// Nothing is sorted.
        /// </summary>
        public static object Box(RaidContributionRank[] x) {
            return x.Select(y => Box_RaidContributionRank(y)).ToArray();
        }
        public static object Box_RaidContributionRank(RaidContributionRank x) {
            return Box(x.Value);
        }
        public static object Box_RaidContributionRank(RaidContributionRank[] x) {
            return x.Select(y => Box_RaidContributionRank(y)).ToArray();
        }
        /// <summary>
        /// Unlike the other wrappers here, the point is read as a ulong through Unbox_ulong. A
        /// value such as 5000000000, above uint.MaxValue (4294967295), therefore fits, where the
        /// 32-bit readers used for the other wrappers could not hold it.
        /// </summary>
        public static void Unbox(out RaidRankingPoint x, IDecoded o) {
            ulong v;
            Unbox_ulong(out v, o);
            x = new RaidRankingPoint(v);
        }
        /// <summary>
        /// Each element is read by Unbox_RaidRankingPoint, so every element is taken as a ulong.
        /// </summary>
        public static void Unbox(out RaidRankingPoint[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new RaidRankingPoint[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_RaidRankingPoint(out x[z], y[z]);
            }
        }
        public static void Unbox_RaidRankingPoint(out RaidRankingPoint x, IDecoded o) {
            ulong v;
            Unbox_ulong(out v, o);
            x = new RaidRankingPoint(v);
        }
        public static void Unbox_RaidRankingPoint(out RaidRankingPoint[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new RaidRankingPoint[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_RaidRankingPoint(out x[z], y[z]);
            }
        }
        /// <summary>
        /// Boxes the wrapped Value through the matching Box overload, the counterpart of the ulong
        /// read in Unbox.
        /// </summary>
        public static object Box(RaidRankingPoint x) {
            return Box(x.Value);
        }
        public static object Box(RaidRankingPoint[] x) {
            return x.Select(y => Box_RaidRankingPoint(y)).ToArray();
        }
        public static object Box_RaidRankingPoint(RaidRankingPoint x) {
            return Box(x.Value);
        }
        public static object Box_RaidRankingPoint(RaidRankingPoint[] x) {
            return x.Select(y => Box_RaidRankingPoint(y)).ToArray();
        }
        /// <summary>
        /// Room numbers follow the same uint wrapper pattern; the decoded number is wrapped with no
        /// range check.
        /// </summary>
        public static void Unbox(out ChannelChatRoomNo x, IDecoded o) {
            uint v;
            Unbox_uint(out v, o);
            x = new ChannelChatRoomNo(v);
        }
        public static void Unbox(out ChannelChatRoomNo[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new ChannelChatRoomNo[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_ChannelChatRoomNo(out x[z], y[z]);
            }
        }
        public static void Unbox_ChannelChatRoomNo(out ChannelChatRoomNo x, IDecoded o) {
            uint v;
            Unbox_uint(out v, o);
            x = new ChannelChatRoomNo(v);
        }
        public static void Unbox_ChannelChatRoomNo(out ChannelChatRoomNo[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new ChannelChatRoomNo[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_ChannelChatRoomNo(out x[z], y[z]);
            }
        }
        /// <summary>
        /// Only Value is emitted; a room number and the raid ids produce the same boxed shape.
        /// </summary>
        public static object Box(ChannelChatRoomNo x) {
            return Box(x.Value);
        }
        public static object Box(ChannelChatRoomNo[] x) {
            return x.Select(y => Box_ChannelChatRoomNo(y)).ToArray();
        }
        public static object Box_ChannelChatRoomNo(ChannelChatRoomNo x) {
            return Box(x.Value);
        }
        public static object Box_ChannelChatRoomNo(ChannelChatRoomNo[] x) {
            return x.Select(y => Box_ChannelChatRoomNo(y)).ToArray();
        }
        /// <summary>
        /// Materials group ids are read from a uint and wrapped unchanged, like the other ids.
        /// </summary>
        public static void Unbox(out EvoMaterialsGroupId x, IDecoded o) {
            uint v;
            Unbox_uint(out v, o);
            x = new EvoMaterialsGroupId(v);
        }
        public static void Unbox(out EvoMaterialsGroupId[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new EvoMaterialsGroupId[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_EvoMaterialsGroupId(out x[z], y[z]);
            }
        }
        public static void Unbox_EvoMaterialsGroupId(out EvoMaterialsGroupId x, IDecoded o) {
            uint v;
            Unbox_uint(out v, o);
            x = new EvoMaterialsGroupId(v);
        }
        public static void Unbox_EvoMaterialsGroupId(out EvoMaterialsGroupId[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new EvoMaterialsGroupId[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_EvoMaterialsGroupId(out x[z], y[z]);
            }
        }
        /// <summary>
        /// Boxes just Value, so a round trip depends on Value coming back as something Unbox_uint
        /// can read.
        /// </summary>
        public static object Box(EvoMaterialsGroupId x) {
            return Box(x.Value);
        }
        public static object Box(EvoMaterialsGroupId[] x) {
            return x.Select(y => Box_EvoMaterialsGroupId(y)).ToArray();
        }
        public static object Box_EvoMaterialsGroupId(EvoMaterialsGroupId x) {
            return Box(x.Value);
        }
        public static object Box_EvoMaterialsGroupId(EvoMaterialsGroupId[] x) {
            return x.Select(y => Box_EvoMaterialsGroupId(y)).ToArray();
        }
        /// <summary>
        /// Bonus effect group ids use the same uint read-then-construct order as the other
        /// wrappers.
        /// </summary>
        public static void Unbox(out EvoBonusEffectGroupId x, IDecoded o) {
            uint v;
            Unbox_uint(out v, o);
            x = new EvoBonusEffectGroupId(v);
        }
        public static void Unbox(out EvoBonusEffectGroupId[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new EvoBonusEffectGroupId[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_EvoBonusEffectGroupId(out x[z], y[z]);
            }
        }
        public static void Unbox_EvoBonusEffectGroupId(out EvoBonusEffectGroupId x, IDecoded o) {
            uint v;
            Unbox_uint(out v, o);
            x = new EvoBonusEffectGroupId(v);
        }
        public static void Unbox_EvoBonusEffectGroupId(out EvoBonusEffectGroupId[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new EvoBonusEffectGroupId[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_EvoBonusEffectGroupId(out x[z], y[z]);
            }
        }
        /// <summary>
        /// Emits the bare Value, mirroring the uint read above.
        /// </summary>
        public static object Box(EvoBonusEffectGroupId x) {
            return Box(x.Value);
        }
        public static object Box(EvoBonusEffectGroupId[] x) {
            return x.Select(y => Box_EvoBonusEffectGroupId(y)).ToArray();
        }
        public static object Box_EvoBonusEffectGroupId(EvoBonusEffectGroupId x) {
            return Box(x.Value);
        }
        public static object Box_EvoBonusEffectGroupId(EvoBonusEffectGroupId[] x) {
            return x.Select(y => Box_EvoBonusEffectGroupId(y)).ToArray();
        }
        /// <summary>
        /// The pass number is read as a uint, so it is carried as a 32-bit integer, not as text.
        /// </summary>
        public static void Unbox(out MatchingPassNumber x, IDecoded o) {
            uint v;
            Unbox_uint(out v, o);
            x = new MatchingPassNumber(v);
        }
        public static void Unbox(out MatchingPassNumber[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new MatchingPassNumber[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_MatchingPassNumber(out x[z], y[z]);
            }
        }
        public static void Unbox_MatchingPassNumber(out MatchingPassNumber x, IDecoded o) {
            uint v;
            Unbox_uint(out v, o);
            x = new MatchingPassNumber(v);
        }
        public static void Unbox_MatchingPassNumber(out MatchingPassNumber[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new MatchingPassNumber[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_MatchingPassNumber(out x[z], y[z]);
            }
        }
        /// <summary>
        /// Only Value is boxed, the counterpart of the uint read in Unbox.
        /// </summary>
        public static object Box(MatchingPassNumber x) {
            return Box(x.Value);
        }
        public static object Box(MatchingPassNumber[] x) {
            return x.Select(y => Box_MatchingPassNumber(y)).ToArray();
        }
        public static object Box_MatchingPassNumber(MatchingPassNumber x) {
            return Box(x.Value);
        }
        public static object Box_MatchingPassNumber(MatchingPassNumber[] x) {
            return x.Select(y => Box_MatchingPassNumber(y)).ToArray();
        }
        /// <summary>
        /// Enums are read with UnboxInt and cast directly. C# enum casts do not check membership,
        /// so an integer with no matching member still becomes an e_PortalCode holding that number.
        /// </summary>
        public static void Unbox(out e_PortalCode x, IDecoded o) {
            x = (e_PortalCode) o.UnboxInt();
        }
        /// <summary>
        /// Each element is read by Unbox_e_PortalCode, so every element must decode as an int.
        /// </summary>
        public static void Unbox(out e_PortalCode[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new e_PortalCode[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_e_PortalCode(out x[z], y[z]);
            }
        }
        public static void Unbox_e_PortalCode(out e_PortalCode x, IDecoded o) {
            x = (e_PortalCode) o.UnboxInt();
        }
        public static void Unbox_e_PortalCode(out e_PortalCode[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new e_PortalCode[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_e_PortalCode(out x[z], y[z]);
            }
        }
        /// <summary>
        /// Casting to int first makes the result a boxed int rather than a boxed e_PortalCode,
        /// matching the UnboxInt read on the other side.
        /// </summary>
        public static object Box(e_PortalCode x) {
            return (int) x;
        }
        /// <summary>
        /// Cast&lt;object&gt;() boxes each element as e_PortalCode, not as int. The elements here
        /// therefore have a different runtime type from those produced by
        /// Box_e_PortalCode(e_PortalCode[]), which goes through the int cast.
        /// </summary>
        public static object Box(e_PortalCode[] x) {
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_PortalCode(e_PortalCode x) {
            return (int) x;
        }
        /// <summary>
        /// Maps each element through the int cast. Example: two portal codes give an object[] of
        /// two boxed ints in input order.
        /// </summary>
        public static object Box_e_PortalCode(e_PortalCode[] x) {
            return x.Select(y => Box_e_PortalCode(y)).ToArray();
        }
        /// <summary>
        /// Read like e_PortalCode, by an unchecked cast from UnboxInt. The named form of this
        /// reader also fills the deviceKind field of AuthCreateAccount.
        /// </summary>
        public static void Unbox(out AuthenticationDeviceKind x, IDecoded o) {
            x = (AuthenticationDeviceKind) o.UnboxInt();
        }
        public static void Unbox(out AuthenticationDeviceKind[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new AuthenticationDeviceKind[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_AuthenticationDeviceKind(out x[z], y[z]);
            }
        }
        public static void Unbox_AuthenticationDeviceKind(out AuthenticationDeviceKind x, IDecoded o) {
            x = (AuthenticationDeviceKind) o.UnboxInt();
        }
        public static void Unbox_AuthenticationDeviceKind(out AuthenticationDeviceKind[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new AuthenticationDeviceKind[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_AuthenticationDeviceKind(out x[z], y[z]);
            }
        }
        /// <summary>
        /// Returns a boxed int, the form Unbox reads back with UnboxInt.
        /// </summary>
        public static object Box(AuthenticationDeviceKind x) {
            return (int) x;
        }
        /// <summary>
        /// As with the other enum arrays, Cast&lt;object&gt;() keeps each element boxed as
        /// AuthenticationDeviceKind rather than as int.
        /// </summary>
        public static object Box(AuthenticationDeviceKind[] x) {
            return x.Cast<object>().ToArray();
        }
        public static object Box_AuthenticationDeviceKind(AuthenticationDeviceKind x) {
            return (int) x;
        }
        public static object Box_AuthenticationDeviceKind(AuthenticationDeviceKind[] x) {
            return x.Select(y => Box_AuthenticationDeviceKind(y)).ToArray();
        }
        /// <summary>
        /// Error codes are read as plain ints and cast unchecked, so a code with no named member is
        /// kept as its number.
        /// </summary>
        public static void Unbox(out ExternalAuthenticationErrorCode x, IDecoded o) {
            x = (ExternalAuthenticationErrorCode) o.UnboxInt();
        }
        public static void Unbox(out ExternalAuthenticationErrorCode[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new ExternalAuthenticationErrorCode[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_ExternalAuthenticationErrorCode(out x[z], y[z]);
            }
        }
        public static void Unbox_ExternalAuthenticationErrorCode(out ExternalAuthenticationErrorCode x, IDecoded o) {
            x = (ExternalAuthenticationErrorCode) o.UnboxInt();
        }
        public static void Unbox_ExternalAuthenticationErrorCode(out ExternalAuthenticationErrorCode[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new ExternalAuthenticationErrorCode[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_ExternalAuthenticationErrorCode(out x[z], y[z]);
            }
        }
        /// <summary>
        /// Boxed as int so the code survives a round trip through UnboxInt.
        /// </summary>
        public static object Box(ExternalAuthenticationErrorCode x) {
            return (int) x;
        }
        public static object Box(ExternalAuthenticationErrorCode[] x) {
            return x.Cast<object>().ToArray();
        }
        public static object Box_ExternalAuthenticationErrorCode(ExternalAuthenticationErrorCode x) {
            return (int) x;
        }
        public static object Box_ExternalAuthenticationErrorCode(ExternalAuthenticationErrorCode[] x) {
            return x.Select(y => Box_ExternalAuthenticationErrorCode(y)).ToArray();
        }
        /// <summary>
        /// Request kinds use the same unchecked int-to-enum cast as the other enums here.
        /// </summary>
        public static void Unbox(out NewTokenRequestTypeKind x, IDecoded o) {
            x = (NewTokenRequestTypeKind) o.UnboxInt();
        }
        public static void Unbox(out NewTokenRequestTypeKind[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new NewTokenRequestTypeKind[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_NewTokenRequestTypeKind(out x[z], y[z]);
            }
        }
        public static void Unbox_NewTokenRequestTypeKind(out NewTokenRequestTypeKind x, IDecoded o) {
            x = (NewTokenRequestTypeKind) o.UnboxInt();
        }
        public static void Unbox_NewTokenRequestTypeKind(out NewTokenRequestTypeKind[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new NewTokenRequestTypeKind[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_NewTokenRequestTypeKind(out x[z], y[z]);
            }
        }
        /// <summary>
        /// Returns the kind as a boxed int.
        /// </summary>
        public static object Box(NewTokenRequestTypeKind x) {
            return (int) x;
        }
        public static object Box(NewTokenRequestTypeKind[] x) {
            return x.Cast<object>().ToArray();
        }
        public static object Box_NewTokenRequestTypeKind(NewTokenRequestTypeKind x) {
            return (int) x;
        }
        public static object Box_NewTokenRequestTypeKind(NewTokenRequestTypeKind[] x) {
            return x.Select(y => Box_NewTokenRequestTypeKind(y)).ToArray();
        }
        /// <summary>
        /// Account selection errors are read by the same unchecked int cast.
        /// </summary>
        public static void Unbox(out SelectAccountErrorCode x, IDecoded o) {
            x = (SelectAccountErrorCode) o.UnboxInt();
        }
        public static void Unbox(out SelectAccountErrorCode[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new SelectAccountErrorCode[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_SelectAccountErrorCode(out x[z], y[z]);
            }
        }
        public static void Unbox_SelectAccountErrorCode(out SelectAccountErrorCode x, IDecoded o) {
            x = (SelectAccountErrorCode) o.UnboxInt();
        }
        public static void Unbox_SelectAccountErrorCode(out SelectAccountErrorCode[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new SelectAccountErrorCode[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_SelectAccountErrorCode(out x[z], y[z]);
            }
        }
        public static object Box(SelectAccountErrorCode x) {
            return (int) x;
        }
        public static object Box(SelectAccountErrorCode[] x) {
            // Elements stay boxed as SelectAccountErrorCode here, while Box_SelectAccountErrorCode
            // on an array yields boxed ints.
            return x.Cast<object>().ToArray();
        }
        public static object Box_SelectAccountErrorCode(SelectAccountErrorCode x) {
            return (int) x;
        }
        public static object Box_SelectAccountErrorCode(SelectAccountErrorCode[] x) {
            return x.Select(y => Box_SelectAccountErrorCode(y)).ToArray();
        }
        /// <summary>
        /// A new DeviceInformation is created first so its fields can be filled through out. The
        /// fields are then read by position: element 0 is deviceModel and element 1 is osVersion.
        /// </summary>
        public static void Unbox(out DeviceInformation x, IDecoded o) {
            x = new DeviceInformation();
            // Fewer than two decoded elements makes the indexing throw IndexOutOfRangeException;
            // elements past index 1 are ignored.
            IDecoded[] y = o.UnboxArray();
            // Passing x.deviceModel as out requires deviceModel to be a field, not a property.
            Unbox_string(out x.deviceModel, y[0]);
            Unbox_string(out x.osVersion, y[1]);
        }
        /// <summary>
        /// Each element is itself a two-element array, read by Unbox_DeviceInformation.
        /// </summary>
        public static void Unbox(out DeviceInformation[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new DeviceInformation[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_DeviceInformation(out x[z], y[z]);
            }
        }
        /// <summary>
        /// Same positional read as the overloaded reader; the AuthCreateAccount reader uses this
        /// form for its nested record.
        /// </summary>
        public static void Unbox_DeviceInformation(out DeviceInformation x, IDecoded o) {
            x = new DeviceInformation();
            IDecoded[] y = o.UnboxArray();
            Unbox_string(out x.deviceModel, y[0]);
            Unbox_string(out x.osVersion, y[1]);
        }
        public static void Unbox_DeviceInformation(out DeviceInformation[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new DeviceInformation[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_DeviceInformation(out x[z], y[z]);
            }
        }
        /// <summary>
        /// Builds a two-element object[] in the order Unbox reads: deviceModel, then osVersion.
        /// Reordering one side without the other swaps the two strings on a round trip.
        /// </summary>
        public static object Box(DeviceInformation x) {
            return new object[] {
                 Box_string(x.deviceModel),
                 Box_string(x.osVersion)
            };
        }
        /// <summary>
        /// Gives an object[] whose elements are the two-element arrays built by
        /// Box_DeviceInformation.
        /// </summary>
        public static object Box(DeviceInformation[] x) {
            return x.Select(y => Box_DeviceInformation(y)).ToArray();
        }
        public static object Box_DeviceInformation(DeviceInformation x) {
            return new object[] {
                 Box_string(x.deviceModel),
                 Box_string(x.osVersion)
            };
        }
        public static object Box_DeviceInformation(DeviceInformation[] x) {
            return x.Select(y => Box_DeviceInformation(y)).ToArray();
        }
        /// <summary>
        /// Reads three positional elements: 0 is clientVersion as a uint, 1 is deviceKind as an
        /// int-coded enum, and 2 is deviceInformation as its own nested two-element array. Example:
        /// decoded elements 7, 1 and a two-string array give clientVersion 7, deviceKind
        /// (AuthenticationDeviceKind)1 and a DeviceInformation with those two strings.
        /// </summary>
        public static void Unbox(out AuthCreateAccount x, IDecoded o) {
            x = new AuthCreateAccount();
            // The outer node must hold at least three elements, or the indexing below throws.
            IDecoded[] y = o.UnboxArray();
            Unbox_uint(out x.clientVersion, y[0]);
            Unbox_AuthenticationDeviceKind(out x.deviceKind, y[1]);
            // The nested record is decoded through Unbox_DeviceInformation, so its two-element
            // rule applies inside element 2 as well.
            Unbox_DeviceInformation(out x.deviceInformation, y[2]);
        }
        /// <summary>
        /// Each element is a three-element array read by Unbox_AuthCreateAccount, in decoded order.
        /// </summary>
        public static void Unbox(out AuthCreateAccount[] x, IDecoded o) {
            IDecoded[] y = o.UnboxArray();
            x = new AuthCreateAccount[y.Length];
            for (int z = 0; z < y.Length; z++) {
                 Unbox_AuthCreateAccount(out x[z], y[z]);
            }
        }
        /// <summary>
        /// Same positional layout as the overloaded reader; changing the field order means changing
        /// both methods.
        /// </summary>
        public static void Unbox_AuthCreateAccount(out AuthCreateAccount x, IDecoded o) {
            x = new AuthCreateAccount();
            IDecoded[] y = o.UnboxArray();
            Unbox_uint(out x.clientVersion, y[0]);
            Unbox_AuthenticationDeviceKind(out x.deviceKind, y[1]);
            Unbox_DeviceInformation(out x.deviceInformation, y[2]);
        }
    }
}
