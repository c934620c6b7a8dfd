/*
 * Converts lobby, pickup-reward and dungeon-entry message types to and from a positional form.
 * Each Box method turns an instance into an object array with one boxed value per field. Each
 * Unbox method calls UnboxArray on an IDecoded value and reads the fields back by index. Field
 * order is the whole format, so a type's Box and Unbox methods must list the same fields in the
 * same slots. Array overloads map element by element onto the single-instance versions, and nested
 * fields are passed to the Box_ and Unbox_ helpers of their own types. Most types have both a
 * generic-named overload (Box, Unbox) and a type-named one (Box_X, Unbox_X) with the same body.
 */
namespace SolteRex {
using System.Linq;

public static partial class Boxers {
        /// <summary>
        /// Decodes a list of lobby start failures. UnboxArray yields one decoded value per element,
        /// the output array is sized to match, and the single-instance Unbox_GmsvLobbyStartFailure
        /// fills each slot. An empty decoded list gives a zero-length array, not null.
        /// </summary>
        public static void Unbox(
                out GmsvLobbyStartFailure[] x,
                IDecoded o) {
                var a = o.UnboxArray();
                x = new GmsvLobbyStartFailure[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        // Passing x[i] as an out argument writes the decoded element straight into
                        // its array slot, so no temporary variable is needed.
                        Unbox_GmsvLobbyStartFailure(out x[i], a[i]);
                }
        }

        /// <summary>
        /// Reads a failure from a three-slot array: slot 0 is the failure kind, slot 1 the
        /// destination and slot 2 the members not yet arrived. A decoded array shorter than three
        /// fails at the first out-of-range index. Entries after slot 2 are ignored.
        /// </summary>
        public static void Unbox_GmsvLobbyStartFailure (
                out GmsvLobbyStartFailure x,
                IDecoded o) {
                // x is created before decoding so that each field can be filled in place, through
                // an out argument on its member.
                x = new GmsvLobbyStartFailure();
                var a = o.UnboxArray();
                {
                        // Each field has its own block, and the index is the only link to the slot
                        // that Box writes. Moving a block or changing its index changes the layout
                        // the decoder expects.
                        SolteRex.Boxers.Unbox_LobbyStartFailureKind(
                                out x.m_kind,
                                a[0]);
                }
                {
                        SolteRex.Boxers.Unbox_t_LobbyDestination(
                                out x.m_destination,
                                a[1]);
                }
                {
                        // The declared type of m_notArrivedMembers picks which Unbox_CharacterUID
                        // overload runs. Changing that field between a single value and an array
                        // changes how slot 2 is read, and Box_CharacterUID must change with it.
                        SolteRex.Boxers.Unbox_CharacterUID(
                                out x.m_notArrivedMembers,
                                a[2]);
                }
        }

        /// <summary>
        /// Same element-by-element decode as the generic Unbox overload for failure arrays, reached
        /// by the type-specific name.
        /// </summary>
        public static void Unbox_GmsvLobbyStartFailure (
                out GmsvLobbyStartFailure[] x,
                IDecoded o) {
                var a = o.UnboxArray();
                x = new GmsvLobbyStartFailure[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        Unbox_GmsvLobbyStartFailure(out x[i], a[i]);
                }
        }

        /// <summary>
        /// Builds the three-slot array that Unbox_GmsvLobbyStartFailure reads. Example: a failure
        /// whose kind boxes to K, destination to D and members to M becomes { K, D, M }. Decoding
        /// then puts a[0] back into m_kind, a[1] into m_destination and a[2] into
        /// m_notArrivedMembers.
        /// </summary>
        public static object Box(GmsvLobbyStartFailure x) {
                return new object[] {
                        Box_LobbyStartFailureKind(x.m_kind),
                        Box_t_LobbyDestination(x.m_destination),
                        Box_CharacterUID(x.m_notArrivedMembers),
                };
        }

        /// <summary>
        /// Boxes each element through Box_GmsvLobbyStartFailure and collects the results with
        /// ToArray. An empty input gives an empty object array, and a null input makes Select throw
        /// ArgumentNullException.
        /// </summary>
        public static object Box(GmsvLobbyStartFailure[] x) {
                return x.Select((y) => Box_GmsvLobbyStartFailure(y)).ToArray();
        }

        /// <summary>
        /// Same three slots as Box(GmsvLobbyStartFailure). A field change has to be made in both
        /// methods and in the decoder, or the layouts drift apart.
        /// </summary>
        public static object Box_GmsvLobbyStartFailure(GmsvLobbyStartFailure x) {
                return new object[] {
                        Box_LobbyStartFailureKind(x.m_kind),
                        Box_t_LobbyDestination(x.m_destination),
                        Box_CharacterUID(x.m_notArrivedMembers),
                };
        }

        /// <summary>
        /// Type-named twin of Box(GmsvLobbyStartFailure[]), with the same per-element mapping.
        /// </summary>
        public static object Box_GmsvLobbyStartFailure(GmsvLobbyStartFailure[] x) {
                return x.Select((y) => Box_GmsvLobbyStartFailure(y)).ToArray();
        }
        /// <summary>
        /// Decodes the match-time notice from a one-slot array whose slot 0 holds the finish time,
        /// read by Unbox_ServerTime. An empty decoded array fails at a[0].
        /// </summary>
        public static void Unbox(
                out GmsvLobbyPvPMatchTimeNotify x,
                IDecoded o) {
                x = new GmsvLobbyPvPMatchTimeNotify();
                var a = o.UnboxArray();
                {
                        SolteRex.Boxers.Unbox_ServerTime(
                                out x.m_matchFinishTime,
                                a[0]);
                }
        }

        /// <summary>
        /// List form: one notice per decoded element, each decoded by
        /// Unbox_GmsvLobbyPvPMatchTimeNotify into its array slot.
        /// </summary>
        public static void Unbox(
                out GmsvLobbyPvPMatchTimeNotify[] x,
                IDecoded o) {
                var a = o.UnboxArray();
                x = new GmsvLobbyPvPMatchTimeNotify[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        Unbox_GmsvLobbyPvPMatchTimeNotify(out x[i], a[i]);
                }
        }

        /// <summary>
        /// Same single-slot read as the generic Unbox overload, under the type-specific name.
        /// </summary>
        public static void Unbox_GmsvLobbyPvPMatchTimeNotify (
                out GmsvLobbyPvPMatchTimeNotify x,
                IDecoded o) {
                x = new GmsvLobbyPvPMatchTimeNotify();
                var a = o.UnboxArray();
                {
                        SolteRex.Boxers.Unbox_ServerTime(
                                out x.m_matchFinishTime,
                                a[0]);
                }
        }

        /// <summary>
        /// Type-named list decode. Output length always equals the decoded element count.
        /// </summary>
        public static void Unbox_GmsvLobbyPvPMatchTimeNotify (
                out GmsvLobbyPvPMatchTimeNotify[] x,
                IDecoded o) {
                var a = o.UnboxArray();
                x = new GmsvLobbyPvPMatchTimeNotify[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        Unbox_GmsvLobbyPvPMatchTimeNotify(out x[i], a[i]);
                }
        }

        /// <summary>
        /// Wraps the finish time in a one-element array rather than returning it bare, because the
        /// decoder calls UnboxArray and reads a[0].
        /// </summary>
        public static object Box(GmsvLobbyPvPMatchTimeNotify x) {
                return new object[] {
                        Box_ServerTime(x.m_matchFinishTime),
                };
        }

        /// <summary>
        /// Maps each notice through Box_GmsvLobbyPvPMatchTimeNotify, so a list of n notices becomes
        /// n one-slot arrays inside an outer array.
        /// </summary>
        public static object Box(GmsvLobbyPvPMatchTimeNotify[] x) {
                return x.Select((y) => Box_GmsvLobbyPvPMatchTimeNotify(y)).ToArray();
        }

        /// <summary>
        /// Same one-slot layout as Box(GmsvLobbyPvPMatchTimeNotify).
        /// </summary>
        public static object Box_GmsvLobbyPvPMatchTimeNotify(GmsvLobbyPvPMatchTimeNotify x) {
                return new object[] {
                        Box_ServerTime(x.m_matchFinishTime),
                };
        }

        /// <summary>
        /// Type-named twin of the list boxer for match-time notices.
        /// </summary>
        public static object Box_GmsvLobbyPvPMatchTimeNotify(GmsvLobbyPvPMatchTimeNotify[] x) {
                return x.Select((y) => Box_GmsvLobbyPvPMatchTimeNotify(y)).ToArray();
        }
        /// <summary>
        /// Decodes member status from four slots: destination, members, then two flags. Slots 2 and
        /// 3 are both bools. Swapping them here or in Box would not fail at decode time, but it
        /// would quietly exchange m_guildLobby and m_partyLobby.
        /// </summary>
        public static void Unbox(
                out GmsvLobbyMemberStatus x,
                IDecoded o) {
                x = new GmsvLobbyMemberStatus();
                var a = o.UnboxArray();
                {
                        SolteRex.Boxers.Unbox_t_LobbyDestination(
                                out x.m_destination,
                                a[0]);
                }
                {
                        // The declared type of m_members picks the Unbox_t_LobbyMember overload.
                        // If the field is an array, slot 1 must hold a nested decoded array with
                        // one entry per member.
                        SolteRex.Boxers.Unbox_t_LobbyMember(
                                out x.m_members,
                                a[1]);
                }
                {
                        SolteRex.Boxers.Unbox_bool(
                                out x.m_guildLobby,
                                a[2]);
                }
                {
                        SolteRex.Boxers.Unbox_bool(
                                out x.m_partyLobby,
                                a[3]);
                }
        }

        /// <summary>
        /// List form: each decoded element is itself a four-slot array, decoded by
        /// Unbox_GmsvLobbyMemberStatus.
        /// </summary>
        public static void Unbox(
                out GmsvLobbyMemberStatus[] x,
                IDecoded o) {
                var a = o.UnboxArray();
                x = new GmsvLobbyMemberStatus[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        Unbox_GmsvLobbyMemberStatus(out x[i], a[i]);
                }
        }

        /// <summary>
        /// Same four-slot read as the generic Unbox overload. Both must stay in step with
        /// Box_GmsvLobbyMemberStatus.
        /// </summary>
        public static void Unbox_GmsvLobbyMemberStatus (
                out GmsvLobbyMemberStatus x,
                IDecoded o) {
                x = new GmsvLobbyMemberStatus();
                var a = o.UnboxArray();
                {
                        SolteRex.Boxers.Unbox_t_LobbyDestination(
                                out x.m_destination,
                                a[0]);
                }
                {
                        SolteRex.Boxers.Unbox_t_LobbyMember(
                                out x.m_members,
                                a[1]);
                }
                {
                        SolteRex.Boxers.Unbox_bool(
                                out x.m_guildLobby,
                                a[2]);
                }
                {
                        SolteRex.Boxers.Unbox_bool(
                                out x.m_partyLobby,
                                a[3]);
                }
        }

        /// <summary>
        /// Type-named list decode for member status.
        /// </summary>
        public static void Unbox_GmsvLobbyMemberStatus (
                out GmsvLobbyMemberStatus[] x,
                IDecoded o) {
                var a = o.UnboxArray();
                x = new GmsvLobbyMemberStatus[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        Unbox_GmsvLobbyMemberStatus(out x[i], a[i]);
                }
        }

        /// <summary>
        /// Slot order (destination, members, guild flag, party flag) matches the reads in the
        /// decoders. Example: a guild lobby that is not a party lobby puts Box_bool(true) in slot 2
        /// and Box_bool(false) in slot 3. Decoding then sets m_guildLobby to true and m_partyLobby
        /// to false.
        /// </summary>
        public static object Box(GmsvLobbyMemberStatus x) {
                return new object[] {
                        Box_t_LobbyDestination(x.m_destination),
                        Box_t_LobbyMember(x.m_members),
                        Box_bool(x.m_guildLobby),
                        Box_bool(x.m_partyLobby),
                };
        }

        /// <summary>
        /// Boxes each status through Box_GmsvLobbyMemberStatus, giving an outer array of four-slot
        /// arrays.
        /// </summary>
        public static object Box(GmsvLobbyMemberStatus[] x) {
                return x.Select((y) => Box_GmsvLobbyMemberStatus(y)).ToArray();
        }

        /// <summary>
        /// Same four slots as Box(GmsvLobbyMemberStatus).
        /// </summary>
        public static object Box_GmsvLobbyMemberStatus(GmsvLobbyMemberStatus x) {
                return new object[] {
                        Box_t_LobbyDestination(x.m_destination),
                        Box_t_LobbyMember(x.m_members),
                        Box_bool(x.m_guildLobby),
                        Box_bool(x.m_partyLobby),
                };
        }

        /// <summary>
        /// Type-named twin of the member-status list boxer.
        /// </summary>
        public static object Box_GmsvLobbyMemberStatus(GmsvLobbyMemberStatus[] x) {
                return x.Select((y) => Box_GmsvLobbyMemberStatus(y)).ToArray();
        }
        /// <summary>
        /// The automatic kick message has no fields. UnboxArray is still called on the input, but
        /// its result is discarded and no index is read. A decoded array of any length yields a
        /// fresh default instance.
        /// </summary>
        public static void Unbox(
                out GmsvKickingOutOfLobbyByAutomation x,
                IDecoded o) {
                x = new GmsvKickingOutOfLobbyByAutomation();
                o.UnboxArray();
        }

        public static void Unbox(
                out GmsvKickingOutOfLobbyByAutomation[] x,
                IDecoded o) {
                // Each element goes through the field-less single decoder, so the result holds one
                // default instance per decoded element. Example: a three-element input yields
                // three new objects.
                var a = o.UnboxArray();
                x = new GmsvKickingOutOfLobbyByAutomation[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        Unbox_GmsvKickingOutOfLobbyByAutomation(out x[i], a[i]);
                }
        }

        /// <summary>
        /// Same as the generic field-less decode: creates a default instance and reads no slot.
        /// </summary>
        public static void Unbox_GmsvKickingOutOfLobbyByAutomation (
                out GmsvKickingOutOfLobbyByAutomation x,
                IDecoded o) {
                x = new GmsvKickingOutOfLobbyByAutomation();
                o.UnboxArray();
        }

        /// <summary>
        /// Type-named list decode for the kick message. Only the decoded element count matters.
        /// </summary>
        public static void Unbox_GmsvKickingOutOfLobbyByAutomation (
                out GmsvKickingOutOfLobbyByAutomation[] x,
                IDecoded o) {
                var a = o.UnboxArray();
                x = new GmsvKickingOutOfLobbyByAutomation[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        Unbox_GmsvKickingOutOfLobbyByAutomation(out x[i], a[i]);
                }
        }

        /// <summary>
        /// Boxes to an empty object array. x is never read, so every instance boxes the same way.
        /// Round trip: empty array in, default instance out.
        /// </summary>
        public static object Box(GmsvKickingOutOfLobbyByAutomation x) {
                return new object[] {
                };
        }

        /// <summary>
        /// An input of n messages becomes an array of n empty arrays.
        /// </summary>
        public static object Box(GmsvKickingOutOfLobbyByAutomation[] x) {
                return x.Select((y) => Box_GmsvKickingOutOfLobbyByAutomation(y)).ToArray();
        }

        /// <summary>
        /// Same empty layout as Box(GmsvKickingOutOfLobbyByAutomation).
        /// </summary>
        public static object Box_GmsvKickingOutOfLobbyByAutomation(GmsvKickingOutOfLobbyByAutomation x) {
                return new object[] {
                };
        }

        /// <summary>
        /// Type-named twin of the kick-message list boxer.
        /// </summary>
        public static object Box_GmsvKickingOutOfLobbyByAutomation(GmsvKickingOutOfLobbyByAutomation[] x) {
                return x.Select((y) => Box_GmsvKickingOutOfLobbyByAutomation(y)).ToArray();
        }
        /// <summary>
        /// A reward item is one commodity in slot 0, decoded by Unbox_t_Commodity.
        /// </summary>
        public static void Unbox(
                out PickupRewardItem x,
                IDecoded o) {
                x = new PickupRewardItem();
                var a = o.UnboxArray();
                {
                        SolteRex.Boxers.Unbox_t_Commodity(
                                out x.m_Commodity,
                                a[0]);
                }
        }

        /// <summary>
        /// List form: each element is a one-slot array holding a commodity.
        /// </summary>
        public static void Unbox(
                out PickupRewardItem[] x,
                IDecoded o) {
                var a = o.UnboxArray();
                x = new PickupRewardItem[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        Unbox_PickupRewardItem(out x[i], a[i]);
                }
        }

        /// <summary>
        /// This overload, and its array form below, is what Unbox_PickupRewardItemData calls for
        /// its slot 1.
        /// </summary>
        public static void Unbox_PickupRewardItem (
                out PickupRewardItem x,
                IDecoded o) {
                x = new PickupRewardItem();
                var a = o.UnboxArray();
                {
                        SolteRex.Boxers.Unbox_t_Commodity(
                                out x.m_Commodity,
                                a[0]);
                }
        }

        /// <summary>
        /// Array overload, chosen when the field passed in is declared as an array of reward items.
        /// </summary>
        public static void Unbox_PickupRewardItem (
                out PickupRewardItem[] x,
                IDecoded o) {
                var a = o.UnboxArray();
                x = new PickupRewardItem[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        Unbox_PickupRewardItem(out x[i], a[i]);
                }
        }

        /// <summary>
        /// One-slot array holding the boxed commodity.
        /// </summary>
        public static object Box(PickupRewardItem x) {
                return new object[] {
                        Box_t_Commodity(x.m_Commodity),
                };
        }

        /// <summary>
        /// Boxes each reward item through Box_PickupRewardItem.
        /// </summary>
        public static object Box(PickupRewardItem[] x) {
                return x.Select((y) => Box_PickupRewardItem(y)).ToArray();
        }

        /// <summary>
        /// Same one-slot layout. Box_PickupRewardItemData uses this name to box its items field.
        /// </summary>
        public static object Box_PickupRewardItem(PickupRewardItem x) {
                return new object[] {
                        Box_t_Commodity(x.m_Commodity),
                };
        }

        /// <summary>
        /// Array overload that Box_PickupRewardItemData reaches when its items field is an array.
        /// </summary>
        public static object Box_PickupRewardItem(PickupRewardItem[] x) {
                return x.Select((y) => Box_PickupRewardItem(y)).ToArray();
        }
        /// <summary>
        /// Reward data pairs an id in slot 0 with its items in slot 1. Slot 1 goes to
        /// Unbox_PickupRewardItem. If m_pickupRewardItems is an array, the array overload runs and
        /// decodes one nested one-slot array per item.
        /// </summary>
        public static void Unbox(
                out PickupRewardItemData x,
                IDecoded o) {
                x = new PickupRewardItemData();
                var a = o.UnboxArray();
                {
                        SolteRex.Boxers.Unbox_PickupRewardId(
                                out x.m_PickUpItemId,
                                a[0]);
                }
                {
                        SolteRex.Boxers.Unbox_PickupRewardItem(
                                out x.m_pickupRewardItems,
                                a[1]);
                }
        }

        /// <summary>
        /// List form: each decoded element is a two-slot id-and-items array.
        /// </summary>
        public static void Unbox(
                out PickupRewardItemData[] x,
                IDecoded o) {
                var a = o.UnboxArray();
                x = new PickupRewardItemData[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        Unbox_PickupRewardItemData(out x[i], a[i]);
                }
        }

        /// <summary>
        /// Same two-slot read as the generic overload. Unbox_PickupRewardItemHeader calls this name
        /// for its slot 0.
        /// </summary>
        public static void Unbox_PickupRewardItemData (
                out PickupRewardItemData x,
                IDecoded o) {
                x = new PickupRewardItemData();
                var a = o.UnboxArray();
                {
                        SolteRex.Boxers.Unbox_PickupRewardId(
                                out x.m_PickUpItemId,
                                a[0]);
                }
                {
                        SolteRex.Boxers.Unbox_PickupRewardItem(
                                out x.m_pickupRewardItems,
                                a[1]);
                }
        }

        /// <summary>
        /// Array overload, picked when the field passed in is declared as an array of reward data.
        /// </summary>
        public static void Unbox_PickupRewardItemData (
                out PickupRewardItemData[] x,
                IDecoded o) {
                var a = o.UnboxArray();
                x = new PickupRewardItemData[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        Unbox_PickupRewardItemData(out x[i], a[i]);
                }
        }

        public static object Box(PickupRewardItemData x) {
                return new object[] {
                        Box_PickupRewardId(x.m_PickUpItemId),
                        Box_PickupRewardItem(x.m_pickupRewardItems),
                };
        }

        /// <summary>
        /// Boxes each reward data entry through Box_PickupRewardItemData.
        /// </summary>
        public static object Box(PickupRewardItemData[] x) {
                return x.Select((y) => Box_PickupRewardItemData(y)).ToArray();
        }

        /// <summary>
        /// Same two-slot layout as Box(PickupRewardItemData). Box_PickupRewardItemHeader calls it.
        /// </summary>
        public static object Box_PickupRewardItemData(PickupRewardItemData x) {
                return new object[] {
                        Box_PickupRewardId(x.m_PickUpItemId),
                        Box_PickupRewardItem(x.m_pickupRewardItems),
                };
        }

        /// <summary>
        /// Type-named list boxer for reward data.
        /// </summary>
        public static object Box_PickupRewardItemData(PickupRewardItemData[] x) {
                return x.Select((y) => Box_PickupRewardItemData(y)).ToArray();
        }
        /// <summary>
        /// The header wraps one reward data value in slot 0, so its boxed form adds another array
        /// level around the data's two slots.
        /// </summary>
        public static void Unbox(
                out PickupRewardItemHeader x,
                IDecoded o) {
                x = new PickupRewardItemHeader();
                var a = o.UnboxArray();
                {
                        SolteRex.Boxers.Unbox_PickupRewardItemData(
                                out x.m_Data,
                                a[0]);
                }
        }

        /// <summary>
        /// List form: each decoded element is a one-slot header array.
        /// </summary>
        public static void Unbox(
                out PickupRewardItemHeader[] x,
                IDecoded o) {
                var a = o.UnboxArray();
                x = new PickupRewardItemHeader[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        Unbox_PickupRewardItemHeader(out x[i], a[i]);
                }
        }

        /// <summary>
        /// Same one-slot read as the generic header overload.
        /// </summary>
        public static void Unbox_PickupRewardItemHeader (
                out PickupRewardItemHeader x,
                IDecoded o) {
                x = new PickupRewardItemHeader();
                var a = o.UnboxArray();
                {
                        SolteRex.Boxers.Unbox_PickupRewardItemData(
                                out x.m_Data,
                                a[0]);
                }
        }

        /// <summary>
        /// Type-named list decode for headers.
        /// </summary>
        public static void Unbox_PickupRewardItemHeader (
                out PickupRewardItemHeader[] x,
                IDecoded o) {
                var a = o.UnboxArray();
                x = new PickupRewardItemHeader[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        Unbox_PickupRewardItemHeader(out x[i], a[i]);
                }
        }

        public static object Box(PickupRewardItemHeader x) {
                return new object[] {
                        Box_PickupRewardItemData(x.m_Data),
                };
        }

        /// <summary>
        /// Boxes each header through Box_PickupRewardItemHeader.
        /// </summary>
        public static object Box(PickupRewardItemHeader[] x) {
                return x.Select((y) => Box_PickupRewardItemHeader(y)).ToArray();
        }

        /// <summary>
        /// Same one-slot layout as Box(PickupRewardItemHeader).
        /// </summary>
        public static object Box_PickupRewardItemHeader(PickupRewardItemHeader x) {
                return new object[] {
                        Box_PickupRewardItemData(x.m_Data),
                };
        }

        /// <summary>
        /// Type-named list boxer for headers.
        /// </summary>
        public static object Box_PickupRewardItemHeader(PickupRewardItemHeader[] x) {
                return x.Select((y) => Box_PickupRewardItemHeader(y)).ToArray();
        }
        /// <summary>
        /// Decodes a one-slot array whose slot 0 is the dungeon id, read by Unbox_DungeonId.
        /// </summary>
        public static void Unbox(
                out GmsvHaveNeedfulStaminaOfSelectedDungeon x,
                IDecoded o) {
                x = new GmsvHaveNeedfulStaminaOfSelectedDungeon();
                var a = o.UnboxArray();
                {
                        SolteRex.Boxers.Unbox_DungeonId(
                                out x.m_dungeonId,
                                a[0]);
                }
        }

        /// <summary>
        /// List form: one stamina message per decoded element.
        /// </summary>
        public static void Unbox(
                out GmsvHaveNeedfulStaminaOfSelectedDungeon[] x,
                IDecoded o) {
                var a = o.UnboxArray();
                x = new GmsvHaveNeedfulStaminaOfSelectedDungeon[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        Unbox_GmsvHaveNeedfulStaminaOfSelectedDungeon(out x[i], a[i]);
                }
        }

        /// <summary>
        /// Same single-slot read under the type-specific name.
        /// </summary>
        public static void Unbox_GmsvHaveNeedfulStaminaOfSelectedDungeon (
                out GmsvHaveNeedfulStaminaOfSelectedDungeon x,
                IDecoded o) {
                x = new GmsvHaveNeedfulStaminaOfSelectedDungeon();
                var a = o.UnboxArray();
                {
                        SolteRex.Boxers.Unbox_DungeonId(
                                out x.m_dungeonId,
                                a[0]);
                }
        }

        /// <summary>
        /// Type-named list decode for stamina messages.
        /// </summary>
        public static void Unbox_GmsvHaveNeedfulStaminaOfSelectedDungeon (
                out GmsvHaveNeedfulStaminaOfSelectedDungeon[] x,
                IDecoded o) {
                var a = o.UnboxArray();
                x = new GmsvHaveNeedfulStaminaOfSelectedDungeon[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        Unbox_GmsvHaveNeedfulStaminaOfSelectedDungeon(out x[i], a[i]);
                }
        }

        /// <summary>
        /// Boxes to { boxed dungeon id }.
        /// </summary>
        public static object Box(GmsvHaveNeedfulStaminaOfSelectedDungeon x) {
                return new object[] {
                        Box_DungeonId(x.m_dungeonId),
                };
        }

        /// <summary>
        /// Maps each message through Box_GmsvHaveNeedfulStaminaOfSelectedDungeon.
        /// </summary>
        public static object Box(GmsvHaveNeedfulStaminaOfSelectedDungeon[] x) {
                return x.Select((y) => Box_GmsvHaveNeedfulStaminaOfSelectedDungeon(y)).ToArray();
        }

        /// <summary>
        /// Same one-slot layout as Box(GmsvHaveNeedfulStaminaOfSelectedDungeon).
        /// </summary>
        public static object Box_GmsvHaveNeedfulStaminaOfSelectedDungeon(GmsvHaveNeedfulStaminaOfSelectedDungeon x) {
                return new object[] {
                        Box_DungeonId(x.m_dungeonId),
                };
        }

        /// <summary>
        /// Type-named list boxer for stamina messages.
        /// </summary>
        public static object Box_GmsvHaveNeedfulStaminaOfSelectedDungeon(GmsvHaveNeedfulStaminaOfSelectedDungeon[] x) {
                return x.Select((y) => Box_GmsvHaveNeedfulStaminaOfSelectedDungeon(y)).ToArray();
        }
        /// <summary>
        /// Same one-slot layout as the stamina message: slot 0 carries the dungeon id. Only the
        /// class receiving the id differs.
        /// </summary>
        public static void Unbox(
                out GmsvDungeonLobbyEntryRequest x,
                IDecoded o) {
                x = new GmsvDungeonLobbyEntryRequest();
                var a = o.UnboxArray();
                {
                        SolteRex.Boxers.Unbox_DungeonId(
                                out x.m_dungeonId,
                                a[0]);
                }
        }

        /// <summary>
        /// List form: each decoded element is a one-slot dungeon-id array.
        /// </summary>
        public static void Unbox(
                out GmsvDungeonLobbyEntryRequest[] x,
                IDecoded o) {
                var a = o.UnboxArray();
                x = new GmsvDungeonLobbyEntryRequest[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        Unbox_GmsvDungeonLobbyEntryRequest(out x[i], a[i]);
                }
        }

        /// <summary>
        /// Same single-slot read under the type-specific name.
        /// </summary>
        public static void Unbox_GmsvDungeonLobbyEntryRequest (
                out GmsvDungeonLobbyEntryRequest x,
                IDecoded o) {
                x = new GmsvDungeonLobbyEntryRequest();
                var a = o.UnboxArray();
                {
                        SolteRex.Boxers.Unbox_DungeonId(
                                out x.m_dungeonId,
                                a[0]);
                }
        }

        /// <summary>
        /// Type-named list decode for entry requests.
        /// </summary>
        public static void Unbox_GmsvDungeonLobbyEntryRequest (
                out GmsvDungeonLobbyEntryRequest[] x,
                IDecoded o) {
                var a = o.UnboxArray();
                x = new GmsvDungeonLobbyEntryRequest[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        Unbox_GmsvDungeonLobbyEntryRequest(out x[i], a[i]);
                }
        }

        /// <summary>
        /// Boxes to { boxed dungeon id }, the same shape as the stamina message.
        /// </summary>
        public static object Box(GmsvDungeonLobbyEntryRequest x) {
                return new object[] {
                        Box_DungeonId(x.m_dungeonId),
                };
        }

        /// <summary>
        /// Maps each entry request through Box_GmsvDungeonLobbyEntryRequest.
        /// </summary>
        public static object Box(GmsvDungeonLobbyEntryRequest[] x) {
                return x.Select((y) => Box_GmsvDungeonLobbyEntryRequest(y)).ToArray();
        }

        /// <summary>
        /// Same one-slot layout as Box(GmsvDungeonLobbyEntryRequest).
        /// </summary>
        public static object Box_GmsvDungeonLobbyEntryRequest(GmsvDungeonLobbyEntryRequest x) {
                return new object[] {
                        Box_DungeonId(x.m_dungeonId),
                };
        }

        /// <summary>
        /// Type-named list boxer for entry requests.
        /// </summary>
        public static object Box_GmsvDungeonLobbyEntryRequest(GmsvDungeonLobbyEntryRequest[] x) {
                return x.Select((y) => Box_GmsvDungeonLobbyEntryRequest(y)).ToArray();
        }
        /// <summary>
        /// Reads the dungeon id from slot 0 and the showCautionDialog flag from slot 1. An array
        /// with only the id fails at a[1].
        /// </summary>
        public static void Unbox(
                out GmsvConfirmWarpToDungeonLobby x,
                IDecoded o) {
                x = new GmsvConfirmWarpToDungeonLobby();
                var a = o.UnboxArray();
                {
                        SolteRex.Boxers.Unbox_DungeonId(
                                out x.m_dungeonId,
                                a[0]);
                }
                {
                        SolteRex.Boxers.Unbox_bool(
                                out x.showCautionDialog,
                                a[1]);
                }
        }

        /// <summary>
        /// List form: each decoded element is a two-slot id-and-flag array.
        /// </summary>
        public static void Unbox(
                out GmsvConfirmWarpToDungeonLobby[] x,
                IDecoded o) {
                var a = o.UnboxArray();
                x = new GmsvConfirmWarpToDungeonLobby[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        Unbox_GmsvConfirmWarpToDungeonLobby(out x[i], a[i]);
                }
        }

        /// <summary>
        /// Same two-slot read as the generic overload.
        /// </summary>
        public static void Unbox_GmsvConfirmWarpToDungeonLobby (
                out GmsvConfirmWarpToDungeonLobby x,
                IDecoded o) {
                x = new GmsvConfirmWarpToDungeonLobby();
                var a = o.UnboxArray();
                {
                        SolteRex.Boxers.Unbox_DungeonId(
                                out x.m_dungeonId,
                                a[0]);
                }
                {
                        SolteRex.Boxers.Unbox_bool(
                                out x.showCautionDialog,
                                a[1]);
                }
        }

        /// <summary>
        /// Type-named list decode for warp confirmations.
        /// </summary>
        public static void Unbox_GmsvConfirmWarpToDungeonLobby (
                out GmsvConfirmWarpToDungeonLobby[] x,
                IDecoded o) {
                var a = o.UnboxArray();
                x = new GmsvConfirmWarpToDungeonLobby[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        Unbox_GmsvConfirmWarpToDungeonLobby(out x[i], a[i]);
                }
        }

        /// <summary>
        /// Example: dungeon id D with the caution flag set boxes to { Box_DungeonId(D),
        /// Box_bool(true) }. Decoding that array restores m_dungeonId to D and showCautionDialog to
        /// true.
        /// </summary>
        public static object Box(GmsvConfirmWarpToDungeonLobby x) {
                return new object[] {
                        Box_DungeonId(x.m_dungeonId),
                        Box_bool(x.showCautionDialog),
                };
        }

        /// <summary>
        /// Maps each confirmation through Box_GmsvConfirmWarpToDungeonLobby.
        /// </summary>
        public static object Box(GmsvConfirmWarpToDungeonLobby[] x) {
                return x.Select((y) => Box_GmsvConfirmWarpToDungeonLobby(y)).ToArray();
        }

        /// <summary>
        /// Same two-slot layout as Box(GmsvConfirmWarpToDungeonLobby).
        /// </summary>
        public static object Box_GmsvConfirmWarpToDungeonLobby(GmsvConfirmWarpToDungeonLobby x) {
                return new object[] {
                        Box_DungeonId(x.m_dungeonId),
                        Box_bool(x.showCautionDialog),
                };
        }

        /// <summary>
        /// Type-named list boxer for warp confirmations.
        /// </summary>
        public static object Box_GmsvConfirmWarpToDungeonLobby(GmsvConfirmWarpToDungeonLobby[] x) {
                return x.Select((y) => Box_GmsvConfirmWarpToDungeonLobby(y)).ToArray();
        }
        /// <summary>
        /// A dungeon list entry is the id in slot 0 and the looked flag in slot 1. This is the same
        /// id-then-bool shape as the warp confirmation, written into differently named fields.
        /// </summary>
        public static void Unbox(
                out t_DungeonListData x,
                IDecoded o) {
                x = new t_DungeonListData();
                var a = o.UnboxArray();
                {
                        SolteRex.Boxers.Unbox_DungeonId(
                                out x.dungeonId,
                                a[0]);
                }
                {
                        SolteRex.Boxers.Unbox_bool(
                                out x.looked,
                                a[1]);
                }
        }

        /// <summary>
        /// List form: each decoded element is a two-slot entry array.
        /// </summary>
        public static void Unbox(
                out t_DungeonListData[] x,
                IDecoded o) {
                var a = o.UnboxArray();
                x = new t_DungeonListData[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        Unbox_t_DungeonListData(out x[i], a[i]);
                }
        }

        /// <summary>
        /// Same two-slot read as the generic overload.
        /// </summary>
        public static void Unbox_t_DungeonListData (
                out t_DungeonListData x,
                IDecoded o) {
                x = new t_DungeonListData();
                var a = o.UnboxArray();
                {
                        SolteRex.Boxers.Unbox_DungeonId(
                                out x.dungeonId,
                                a[0]);
                }
                {
                        SolteRex.Boxers.Unbox_bool(
                                out x.looked,
                                a[1]);
                }
        }

        /// <summary>
        /// Type-named list decode. An empty decoded list gives a zero-length array.
        /// </summary>
        public static void Unbox_t_DungeonListData (
                out t_DungeonListData[] x,
                IDecoded o) {
                var a = o.UnboxArray();
                x = new t_DungeonListData[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        Unbox_t_DungeonListData(out x[i], a[i]);
                }
        }

        /// <summary>
        /// Example: entry D with looked set to false boxes to { Box_DungeonId(D), Box_bool(false)
        /// }.
        /// </summary>
        public static object Box(t_DungeonListData x) {
                return new object[] {
                        Box_DungeonId(x.dungeonId),
                        Box_bool(x.looked),
                };
        }

        /// <summary>
        /// Maps each list entry through Box_t_DungeonListData.
        /// </summary>
        public static object Box(t_DungeonListData[] x) {
                return x.Select((y) => Box_t_DungeonListData(y)).ToArray();
        }

        /// <summary>
        /// Same two-slot layout as Box(t_DungeonListData).
        /// </summary>
        public static object Box_t_DungeonListData(t_DungeonListData x) {
                return new object[] {
                        Box_DungeonId(x.dungeonId),
                        Box_bool(x.looked),
                };
        }

        /// <summary>
        /// Type-named list boxer for dungeon list entries.
        /// </summary>
        public static object Box_t_DungeonListData(t_DungeonListData[] x) {
                return x.Select((y) => Box_t_DungeonListData(y)).ToArray();
        }
        /// <summary>
        /// Decodes a one-slot array holding the dungeon id. This message and the other one-slot
        /// dungeon messages box to the same shape, so the boxed data alone does not tell them
        /// apart, and the caller must know which type to decode.
        /// </summary>
        public static void Unbox(
                out GmsvJustLookingDungeonRequest x,
                IDecoded o) {
                x = new GmsvJustLookingDungeonRequest();
                var a = o.UnboxArray();
                {
                        SolteRex.Boxers.Unbox_DungeonId(
                                out x.dungeonId,
                                a[0]);
                }
        }

        /// <summary>
        /// List form: one request per decoded element.
        /// </summary>
        public static void Unbox(
                out GmsvJustLookingDungeonRequest[] x,
                IDecoded o) {
                var a = o.UnboxArray();
                x = new GmsvJustLookingDungeonRequest[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        Unbox_GmsvJustLookingDungeonRequest(out x[i], a[i]);
                }
        }

        /// <summary>
        /// Same single-slot read under the type-specific name.
        /// </summary>
        public static void Unbox_GmsvJustLookingDungeonRequest (
                out GmsvJustLookingDungeonRequest x,
                IDecoded o) {
                x = new GmsvJustLookingDungeonRequest();
                var a = o.UnboxArray();
                {
                        SolteRex.Boxers.Unbox_DungeonId(
                                out x.dungeonId,
                                a[0]);
                }
        }

        /// <summary>
        /// Type-named list decode for just-looking requests.
        /// </summary>
        public static void Unbox_GmsvJustLookingDungeonRequest (
                out GmsvJustLookingDungeonRequest[] x,
                IDecoded o) {
                var a = o.UnboxArray();
                x = new GmsvJustLookingDungeonRequest[a.Length];
                for (int i = 0; i < a.Length; i++) {
                        Unbox_GmsvJustLookingDungeonRequest(out x[i], a[i]);
                }
        }

        /// <summary>
        /// Boxes to the same one-slot { dungeon id } shape that the decoders read.
        /// </summary>
        public static object Box(GmsvJustLookingDungeonRequest x) {
                return new object[] {
                        Box_DungeonId(x.dungeonId),
                };
        }

        /// <summary>
        /// Maps each request through Box_GmsvJustLookingDungeonRequest.
        /// </summary>
        public static object Box(GmsvJustLookingDungeonRequest[] x) {
                return x.Select((y) => Box_GmsvJustLookingDungeonRequest(y)).ToArray();
        }

        /// <summary>
        /// Same one-slot layout as Box(GmsvJustLookingDungeonRequest).
        /// </summary>
        public static object Box_GmsvJustLookingDungeonRequest(GmsvJustLookingDungeonRequest x) {
                return new object[] {
                        Box_DungeonId(x.dungeonId),
                };
        }
}
}
