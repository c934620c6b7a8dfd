/*
 * Converts raid-ranking, RP-selection and chat message values to and from a positional form. Box
 * turns a value into an object[] that holds each field's boxed value in a fixed order. Unbox
 * rebuilds the value from an IDecoded by calling UnboxArray and reading each field at its index.
 * Only position links an element to its field, so each type's Box and Unbox bodies must keep the
 * same order. Nested types go through the inner type's boxer, so a chat result becomes an array
 * whose second element is itself a message array, and array overloads map each element through the
 * named single-value method.
 */
using SolteRex;
using System.Linq;

namespace SolteRex
{
    public static partial class Boxers
    {
        /// <summary>
        /// Boxes each request through the named single-value method below, giving an object[] with
        /// one entry per request. An empty array gives an empty object[], and a null array makes
        /// Select throw ArgumentNullException.
        /// </summary>
        public static object Box (GmsvShowFinishedRaidDamageRankingRequest[] x) {
            return x.Select(y => Box_GmsvShowFinishedRaidDamageRankingRequest(y)).ToArray();
        }
        /// <summary>
        /// Position 0 holds the boxed raid UID, the only field written, so a reader of this layout
        /// finds it at a[0].
        /// </summary>
        public static object Box_GmsvShowFinishedRaidDamageRankingRequest (GmsvShowFinishedRaidDamageRankingRequest x) {
            return new object[] { Box_RaidUID(x.raidUID) };
        }
        /// <summary>
        /// Same body as the array Box overload above. Both route every element through the
        /// single-value named method, so the element layout is defined in one place.
        /// </summary>
        public static object Box_GmsvShowFinishedRaidDamageRankingRequest (GmsvShowFinishedRaidDamageRankingRequest[] x) {
            return x.Select(y => Box_GmsvShowFinishedRaidDamageRankingRequest(y)).ToArray();
        }
        /// <summary>
        /// Reads the ranking data from position 0, where Box writes it. No length check is made: an
        /// empty decoded array fails at a[0], and extra elements are ignored.
        /// </summary>
        public static void Unbox(out GmsvShowRaidDamageRankingResult x, IDecoded o) {
            x = new GmsvShowRaidDamageRankingResult();
            var a = o.UnboxArray();
            Unbox_RaidDamageRankingDataToShow(out x.data, a[0]);
        }
        /// <summary>
        /// Allocates the result at the decoded length, then fills it slot by slot through the named
        /// single-value Unbox. Two decoded entries give a two-element array, and an empty decoded
        /// array gives an empty one.
        /// </summary>
        public static void Unbox(out GmsvShowRaidDamageRankingResult[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmsvShowRaidDamageRankingResult[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_GmsvShowRaidDamageRankingResult(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Same body as the unnamed single-value Unbox. Array overloads call this named form, so a
        /// change to the field layout must be made in both bodies or arrays and single values will
        /// decode differently.
        /// </summary>
        public static void Unbox_GmsvShowRaidDamageRankingResult(out GmsvShowRaidDamageRankingResult x, IDecoded o) {
            x = new GmsvShowRaidDamageRankingResult();
            var a = o.UnboxArray();
            Unbox_RaidDamageRankingDataToShow(out x.data, a[0]);
        }
        /// <summary>
        /// Named twin of the array Unbox overload; each decoded element is handed to the
        /// single-value named method.
        /// </summary>
        public static void Unbox_GmsvShowRaidDamageRankingResult(out GmsvShowRaidDamageRankingResult[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmsvShowRaidDamageRankingResult[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_GmsvShowRaidDamageRankingResult(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Writes a one-element array. It must stay in step with the Unbox methods, which read data
        /// from a[0].
        /// </summary>
        public static object Box (GmsvShowRaidDamageRankingResult x) {
            return new object[] { Box_RaidDamageRankingDataToShow(x.data) };
        }
        /// <summary>
        /// Boxes each result with the named method. For example, two results give an object[2]
        /// whose entries are each a one-element object[].
        /// </summary>
        public static object Box (GmsvShowRaidDamageRankingResult[] x) {
            return x.Select(y => Box_GmsvShowRaidDamageRankingResult(y)).ToArray();
        }
        /// <summary>
        /// Duplicate of the Box overload above; the array forms call this one, so both need the
        /// same change.
        /// </summary>
        public static object Box_GmsvShowRaidDamageRankingResult (GmsvShowRaidDamageRankingResult x) {
            return new object[] { Box_RaidDamageRankingDataToShow(x.data) };
        }
        public static object Box_GmsvShowRaidDamageRankingResult (GmsvShowRaidDamageRankingResult[] x) {
            return x.Select(y => Box_GmsvShowRaidDamageRankingResult(y)).ToArray();
        }
        /// <summary>
        /// Position 0 is the displayMark flag and position 1 the current rank. Box writes them in
        /// the same order, so swapping one side alone would hand a rank to the bool decoder.
        /// </summary>
        public static void Unbox(out GmsvRaidDamageRankingCurrentRank x, IDecoded o) {
            x = new GmsvRaidDamageRankingCurrentRank();
            var a = o.UnboxArray();
            Unbox_bool(out x.displayMark, a[0]);
            Unbox_RaidContributionRank(out x.currentRank, a[1]);
        }
        /// <summary>
        /// Each decoded entry must itself be a two-element array, because the named single-value
        /// reader indexes a[0] and a[1] of it.
        /// </summary>
        public static void Unbox(out GmsvRaidDamageRankingCurrentRank[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmsvRaidDamageRankingCurrentRank[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_GmsvRaidDamageRankingCurrentRank(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Twin of the Unbox overload above; the array forms use this one.
        /// </summary>
        public static void Unbox_GmsvRaidDamageRankingCurrentRank(out GmsvRaidDamageRankingCurrentRank x, IDecoded o) {
            x = new GmsvRaidDamageRankingCurrentRank();
            var a = o.UnboxArray();
            Unbox_bool(out x.displayMark, a[0]);
            Unbox_RaidContributionRank(out x.currentRank, a[1]);
        }
        public static void Unbox_GmsvRaidDamageRankingCurrentRank(out GmsvRaidDamageRankingCurrentRank[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmsvRaidDamageRankingCurrentRank[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_GmsvRaidDamageRankingCurrentRank(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Builds [displayMark, currentRank]. For example, a shown mark gives a two-element array
        /// whose first entry is the boxed true.
        /// </summary>
        public static object Box (GmsvRaidDamageRankingCurrentRank x) {
            return new object[] { Box_bool(x.displayMark), Box_RaidContributionRank(x.currentRank) };
        }
        /// <summary>
        /// One inner two-element array per rank entry, in input order.
        /// </summary>
        public static object Box (GmsvRaidDamageRankingCurrentRank[] x) {
            return x.Select(y => Box_GmsvRaidDamageRankingCurrentRank(y)).ToArray();
        }
        public static object Box_GmsvRaidDamageRankingCurrentRank (GmsvRaidDamageRankingCurrentRank x) {
            return new object[] { Box_bool(x.displayMark), Box_RaidContributionRank(x.currentRank) };
        }
        public static object Box_GmsvRaidDamageRankingCurrentRank (GmsvRaidDamageRankingCurrentRank[] x) {
            return x.Select(y => Box_GmsvRaidDamageRankingCurrentRank(y)).ToArray();
        }
        /// <summary>
        /// usingRP comes from position 0 and the description message id from position 1.
        /// </summary>
        public static void Unbox(out DisplayingRPSelection x, IDecoded o) {
            x = new DisplayingRPSelection();
            var a = o.UnboxArray();
            Unbox_RaidPoint(out x.usingRP, a[0]);
            Unbox_MessageDataId(out x.descriptionMessageId, a[1]);
        }
        /// <summary>
        /// Every element goes through the named reader, which expects the same two positions in
        /// each inner array.
        /// </summary>
        public static void Unbox(out DisplayingRPSelection[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new DisplayingRPSelection[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_DisplayingRPSelection(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Same two reads as the overload above; GmsvRPSelection decodes its first element through
        /// this method.
        /// </summary>
        public static void Unbox_DisplayingRPSelection(out DisplayingRPSelection x, IDecoded o) {
            x = new DisplayingRPSelection();
            var a = o.UnboxArray();
            Unbox_RaidPoint(out x.usingRP, a[0]);
            Unbox_MessageDataId(out x.descriptionMessageId, a[1]);
        }
        public static void Unbox_DisplayingRPSelection(out DisplayingRPSelection[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new DisplayingRPSelection[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_DisplayingRPSelection(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Boxes to [usingRP, descriptionMessageId], the layout that GmsvRPSelection nests as its
        /// own first element.
        /// </summary>
        public static object Box (DisplayingRPSelection x) {
            return new object[] { Box_RaidPoint(x.usingRP), Box_MessageDataId(x.descriptionMessageId) };
        }
        public static object Box (DisplayingRPSelection[] x) {
            return x.Select(y => Box_DisplayingRPSelection(y)).ToArray();
        }
        /// <summary>
        /// Named twin, called by the GmsvRPSelection boxers for their first element.
        /// </summary>
        public static object Box_DisplayingRPSelection (DisplayingRPSelection x) {
            return new object[] { Box_RaidPoint(x.usingRP), Box_MessageDataId(x.descriptionMessageId) };
        }
        public static object Box_DisplayingRPSelection (DisplayingRPSelection[] x) {
            return x.Select(y => Box_DisplayingRPSelection(y)).ToArray();
        }
        /// <summary>
        /// The type has no field to fill. UnboxArray is still called and its result discarded, and
        /// since no element is read, the element count never affects the result.
        /// </summary>
        public static void Unbox(out GmsvRequestRPSelection x, IDecoded o) {
            x = new GmsvRequestRPSelection();
            o.UnboxArray();
        }
        /// <summary>
        /// Each decoded entry becomes a fresh default value; the array length is the only
        /// information taken from the input.
        /// </summary>
        public static void Unbox(out GmsvRequestRPSelection[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmsvRequestRPSelection[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_GmsvRequestRPSelection(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Same as the overload above: no element is read from the decoded array.
        /// </summary>
        public static void Unbox_GmsvRequestRPSelection(out GmsvRequestRPSelection x, IDecoded o) {
            x = new GmsvRequestRPSelection();
            o.UnboxArray();
        }
        public static void Unbox_GmsvRequestRPSelection(out GmsvRequestRPSelection[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmsvRequestRPSelection[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_GmsvRequestRPSelection(out x[i], a[i]);
            }
        }
        /// <summary>
        /// This fieldless value boxes to an empty object[], which the Unbox methods accept because
        /// they read no element.
        /// </summary>
        public static object Box (GmsvRequestRPSelection x) {
            return new object[] {  };
        }
        /// <summary>
        /// Each element becomes an empty object[], so three requests box to an object[3] of empty
        /// arrays.
        /// </summary>
        public static object Box (GmsvRequestRPSelection[] x) {
            return x.Select(y => Box_GmsvRequestRPSelection(y)).ToArray();
        }
        public static object Box_GmsvRequestRPSelection (GmsvRequestRPSelection x) {
            return new object[] {  };
        }
        public static object Box_GmsvRequestRPSelection (GmsvRequestRPSelection[] x) {
            return x.Select(y => Box_GmsvRequestRPSelection(y)).ToArray();
        }
        /// <summary>
        /// The selection is decoded from the nested array at position 0 by the
        /// DisplayingRPSelection reader, so that inner array needs both of its positions. The raid
        /// id is then read from position 1.
        /// </summary>
        public static void Unbox(out GmsvRPSelection x, IDecoded o) {
            x = new GmsvRPSelection();
            var a = o.UnboxArray();
            Unbox_DisplayingRPSelection(out x.selection, a[0]);
            Unbox_RaidId(out x.raidId, a[1]);
        }
        /// <summary>
        /// Each decoded element must hold the nested selection array and the raid id, in that
        /// order.
        /// </summary>
        public static void Unbox(out GmsvRPSelection[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmsvRPSelection[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_GmsvRPSelection(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Same body as the Unbox overload above; both read selection first, then raidId.
        /// </summary>
        public static void Unbox_GmsvRPSelection(out GmsvRPSelection x, IDecoded o) {
            x = new GmsvRPSelection();
            var a = o.UnboxArray();
            Unbox_DisplayingRPSelection(out x.selection, a[0]);
            Unbox_RaidId(out x.raidId, a[1]);
        }
        public static void Unbox_GmsvRPSelection(out GmsvRPSelection[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmsvRPSelection[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_GmsvRPSelection(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Nests the boxed selection as element 0, giving for example [[usingRP,
        /// descriptionMessageId], raidId].
        /// </summary>
        public static object Box (GmsvRPSelection x) {
            return new object[] { Box_DisplayingRPSelection(x.selection), Box_RaidId(x.raidId) };
        }
        public static object Box (GmsvRPSelection[] x) {
            return x.Select(y => Box_GmsvRPSelection(y)).ToArray();
        }
        public static object Box_GmsvRPSelection (GmsvRPSelection x) {
            return new object[] { Box_DisplayingRPSelection(x.selection), Box_RaidId(x.raidId) };
        }
        public static object Box_GmsvRPSelection (GmsvRPSelection[] x) {
            return x.Select(y => Box_GmsvRPSelection(y)).ToArray();
        }
        /// <summary>
        /// Five positions: time 0, chat group 1, character UID 2, name 3 and text 4. ItemMessage
        /// and SystemMessage reuse positions 0 to 2 for the same fields.
        /// </summary>
        public static void Unbox(out PlayerMessage x, IDecoded o) {
            x = new PlayerMessage();
            var a = o.UnboxArray();
            Unbox_ServerTime(out x.time, a[0]);
            Unbox_ChatGroup(out x.chatGroup, a[1]);
            Unbox_CharacterUID(out x.cuid, a[2]);
            Unbox_string(out x.name, a[3]);
            Unbox_string(out x.text, a[4]);
        }
        /// <summary>
        /// Allocates one slot per decoded entry and fills each through the named PlayerMessage
        /// reader.
        /// </summary>
        public static void Unbox(out PlayerMessage[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new PlayerMessage[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_PlayerMessage(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Twin of the reader above; the chat result readers call this named form for their nested
        /// message.
        /// </summary>
        public static void Unbox_PlayerMessage(out PlayerMessage x, IDecoded o) {
            x = new PlayerMessage();
            var a = o.UnboxArray();
            Unbox_ServerTime(out x.time, a[0]);
            Unbox_ChatGroup(out x.chatGroup, a[1]);
            Unbox_CharacterUID(out x.cuid, a[2]);
            Unbox_string(out x.name, a[3]);
            Unbox_string(out x.text, a[4]);
        }
        public static void Unbox_PlayerMessage(out PlayerMessage[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new PlayerMessage[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_PlayerMessage(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Builds the five-entry array [time, chatGroup, cuid, name, text] in the same order the
        /// Unbox bodies read it.
        /// </summary>
        public static object Box (PlayerMessage x) {
            return new object[] { Box_ServerTime(x.time), Box_ChatGroup(x.chatGroup), Box_CharacterUID(x.cuid), Box_string(x.name), Box_string(x.text) };
        }
        /// <summary>
        /// Each message becomes its own five-entry array. For example, three messages give an
        /// object[3] of object[5].
        /// </summary>
        public static object Box (PlayerMessage[] x) {
            return x.Select(y => Box_PlayerMessage(y)).ToArray();
        }
        /// <summary>
        /// Called by the chat result boxers for their nested message, so its layout must match the
        /// PlayerMessage Unbox bodies.
        /// </summary>
        public static object Box_PlayerMessage (PlayerMessage x) {
            return new object[] { Box_ServerTime(x.time), Box_ChatGroup(x.chatGroup), Box_CharacterUID(x.cuid), Box_string(x.name), Box_string(x.text) };
        }
        public static object Box_PlayerMessage (PlayerMessage[] x) {
            return x.Select(y => Box_PlayerMessage(y)).ToArray();
        }
        /// <summary>
        /// Positions 0 to 3 follow PlayerMessage's layout. Positions 4 to 7 hold the item UID,
        /// grade, source id and partition number in place of text, so the decoded array needs eight
        /// entries.
        /// </summary>
        public static void Unbox(out ItemMessage x, IDecoded o) {
            x = new ItemMessage();
            var a = o.UnboxArray();
            Unbox_ServerTime(out x.time, a[0]);
            Unbox_ChatGroup(out x.chatGroup, a[1]);
            Unbox_CharacterUID(out x.cuid, a[2]);
            Unbox_string(out x.name, a[3]);
            Unbox_ulong(out x.itemUID, a[4]);
            Unbox_e_ItemGrade(out x.grade, a[5]);
            Unbox_ItemSrcId(out x.srcId, a[6]);
            Unbox_uint(out x.dbPartitionNo, a[7]);
        }
        /// <summary>
        /// Element-wise decode; every inner array is read up to index 7 by the named reader.
        /// </summary>
        public static void Unbox(out ItemMessage[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new ItemMessage[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_ItemMessage(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Same eight reads as the overload above. GmClItemChatResult decodes its nested message
        /// here, so the two bodies must change together.
        /// </summary>
        public static void Unbox_ItemMessage(out ItemMessage x, IDecoded o) {
            x = new ItemMessage();
            var a = o.UnboxArray();
            Unbox_ServerTime(out x.time, a[0]);
            Unbox_ChatGroup(out x.chatGroup, a[1]);
            Unbox_CharacterUID(out x.cuid, a[2]);
            Unbox_string(out x.name, a[3]);
            Unbox_ulong(out x.itemUID, a[4]);
            Unbox_e_ItemGrade(out x.grade, a[5]);
            Unbox_ItemSrcId(out x.srcId, a[6]);
            Unbox_uint(out x.dbPartitionNo, a[7]);
        }
        public static void Unbox_ItemMessage(out ItemMessage[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new ItemMessage[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_ItemMessage(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Eight entries in the order the Unbox bodies read them. A field added here needs a
        /// matching read at the next index in both Unbox bodies.
        /// </summary>
        public static object Box (ItemMessage x) {
            return new object[] { Box_ServerTime(x.time), Box_ChatGroup(x.chatGroup), Box_CharacterUID(x.cuid), Box_string(x.name), Box_ulong(x.itemUID), Box_e_ItemGrade(x.grade), Box_ItemSrcId(x.srcId), Box_uint(x.dbPartitionNo) };
        }
        public static object Box (ItemMessage[] x) {
            return x.Select(y => Box_ItemMessage(y)).ToArray();
        }
        /// <summary>
        /// Named twin of the eight-entry Box above; the item chat result boxer nests its output at
        /// position 1.
        /// </summary>
        public static object Box_ItemMessage (ItemMessage x) {
            return new object[] { Box_ServerTime(x.time), Box_ChatGroup(x.chatGroup), Box_CharacterUID(x.cuid), Box_string(x.name), Box_ulong(x.itemUID), Box_e_ItemGrade(x.grade), Box_ItemSrcId(x.srcId), Box_uint(x.dbPartitionNo) };
        }
        public static object Box_ItemMessage (ItemMessage[] x) {
            return x.Select(y => Box_ItemMessage(y)).ToArray();
        }
        /// <summary>
        /// Shares time, chatGroup and cuid at positions 0 to 2. Then come sheetName at 3, message
        /// data id at 4 and texts at 5, with texts read by the plain string decoder.
        /// </summary>
        public static void Unbox(out SystemMessage x, IDecoded o) {
            x = new SystemMessage();
            var a = o.UnboxArray();
            Unbox_ServerTime(out x.time, a[0]);
            Unbox_ChatGroup(out x.chatGroup, a[1]);
            Unbox_CharacterUID(out x.cuid, a[2]);
            Unbox_string(out x.sheetName, a[3]);
            Unbox_MessageDataId(out x.messageDataId, a[4]);
            Unbox_string(out x.texts, a[5]);
        }
        /// <summary>
        /// Decodes each entry as a six-position SystemMessage through the named reader.
        /// </summary>
        public static void Unbox(out SystemMessage[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new SystemMessage[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_SystemMessage(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Twin of the six-read body above; edit both when the layout changes.
        /// </summary>
        public static void Unbox_SystemMessage(out SystemMessage x, IDecoded o) {
            x = new SystemMessage();
            var a = o.UnboxArray();
            Unbox_ServerTime(out x.time, a[0]);
            Unbox_ChatGroup(out x.chatGroup, a[1]);
            Unbox_CharacterUID(out x.cuid, a[2]);
            Unbox_string(out x.sheetName, a[3]);
            Unbox_MessageDataId(out x.messageDataId, a[4]);
            Unbox_string(out x.texts, a[5]);
        }
        public static void Unbox_SystemMessage(out SystemMessage[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new SystemMessage[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_SystemMessage(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Six entries, mirroring the read order: time, chatGroup, cuid, sheetName, messageDataId,
        /// texts.
        /// </summary>
        public static object Box (SystemMessage x) {
            return new object[] { Box_ServerTime(x.time), Box_ChatGroup(x.chatGroup), Box_CharacterUID(x.cuid), Box_string(x.sheetName), Box_MessageDataId(x.messageDataId), Box_string(x.texts) };
        }
        public static object Box (SystemMessage[] x) {
            return x.Select(y => Box_SystemMessage(y)).ToArray();
        }
        public static object Box_SystemMessage (SystemMessage x) {
            return new object[] { Box_ServerTime(x.time), Box_ChatGroup(x.chatGroup), Box_CharacterUID(x.cuid), Box_string(x.sheetName), Box_MessageDataId(x.messageDataId), Box_string(x.texts) };
        }
        public static object Box_SystemMessage (SystemMessage[] x) {
            return x.Select(y => Box_SystemMessage(y)).ToArray();
        }
        /// <summary>
        /// Name comes first here and cuid second, the reverse of the message types, where cuid
        /// precedes name. Box must keep this order.
        /// </summary>
        public static void Unbox(out ChatBlockedUser x, IDecoded o) {
            x = new ChatBlockedUser();
            var a = o.UnboxArray();
            Unbox_string(out x.name, a[0]);
            Unbox_CharacterUID(out x.cuid, a[1]);
        }
        /// <summary>
        /// Decodes each blocked user through the named reader, one slot per decoded entry.
        /// </summary>
        public static void Unbox(out ChatBlockedUser[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new ChatBlockedUser[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_ChatBlockedUser(out x[i], a[i]);
            }
        }
        public static void Unbox_ChatBlockedUser(out ChatBlockedUser x, IDecoded o) {
            x = new ChatBlockedUser();
            var a = o.UnboxArray();
            Unbox_string(out x.name, a[0]);
            Unbox_CharacterUID(out x.cuid, a[1]);
        }
        public static void Unbox_ChatBlockedUser(out ChatBlockedUser[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new ChatBlockedUser[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_ChatBlockedUser(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Writes [name, cuid], matching the two reads above.
        /// </summary>
        public static object Box (ChatBlockedUser x) {
            return new object[] { Box_string(x.name), Box_CharacterUID(x.cuid) };
        }
        public static object Box (ChatBlockedUser[] x) {
            return x.Select(y => Box_ChatBlockedUser(y)).ToArray();
        }
        public static object Box_ChatBlockedUser (ChatBlockedUser x) {
            return new object[] { Box_string(x.name), Box_CharacterUID(x.cuid) };
        }
        public static object Box_ChatBlockedUser (ChatBlockedUser[] x) {
            return x.Select(y => Box_ChatBlockedUser(y)).ToArray();
        }
        /// <summary>
        /// Chat group at 0 and text at 1. Unlike PlayerMessage, it carries no time, cuid or name.
        /// </summary>
        public static void Unbox(out GmClPlayerChat x, IDecoded o) {
            x = new GmClPlayerChat();
            var a = o.UnboxArray();
            Unbox_ChatGroup(out x.chatGroup, a[0]);
            Unbox_string(out x.text, a[1]);
        }
        /// <summary>
        /// Each decoded entry is a two-position array read by the named method.
        /// </summary>
        public static void Unbox(out GmClPlayerChat[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmClPlayerChat[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_GmClPlayerChat(out x[i], a[i]);
            }
        }
        public static void Unbox_GmClPlayerChat(out GmClPlayerChat x, IDecoded o) {
            x = new GmClPlayerChat();
            var a = o.UnboxArray();
            Unbox_ChatGroup(out x.chatGroup, a[0]);
            Unbox_string(out x.text, a[1]);
        }
        public static void Unbox_GmClPlayerChat(out GmClPlayerChat[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmClPlayerChat[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_GmClPlayerChat(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Builds [chatGroup, text]; the single-value Unbox bodies read the same two positions.
        /// </summary>
        public static object Box (GmClPlayerChat x) {
            return new object[] { Box_ChatGroup(x.chatGroup), Box_string(x.text) };
        }
        public static object Box (GmClPlayerChat[] x) {
            return x.Select(y => Box_GmClPlayerChat(y)).ToArray();
        }
        public static object Box_GmClPlayerChat (GmClPlayerChat x) {
            return new object[] { Box_ChatGroup(x.chatGroup), Box_string(x.text) };
        }
        public static object Box_GmClPlayerChat (GmClPlayerChat[] x) {
            return x.Select(y => Box_GmClPlayerChat(y)).ToArray();
        }
        /// <summary>
        /// recieveCUID is read at 0. Position 1 holds a nested array decoded as a full
        /// PlayerMessage, so the inner array needs all five positions or the nested read fails.
        /// </summary>
        public static void Unbox(out GmClPlayerChatResult x, IDecoded o) {
            x = new GmClPlayerChatResult();
            var a = o.UnboxArray();
            Unbox_CharacterUID(out x.recieveCUID, a[0]);
            Unbox_PlayerMessage(out x.message, a[1]);
        }
        /// <summary>
        /// Each entry is decoded as a result holding a receiver UID and a nested five-entry
        /// message.
        /// </summary>
        public static void Unbox(out GmClPlayerChatResult[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmClPlayerChatResult[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_GmClPlayerChatResult(out x[i], a[i]);
            }
        }
        public static void Unbox_GmClPlayerChatResult(out GmClPlayerChatResult x, IDecoded o) {
            x = new GmClPlayerChatResult();
            var a = o.UnboxArray();
            Unbox_CharacterUID(out x.recieveCUID, a[0]);
            Unbox_PlayerMessage(out x.message, a[1]);
        }
        public static void Unbox_GmClPlayerChatResult(out GmClPlayerChatResult[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmClPlayerChatResult[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_GmClPlayerChatResult(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Produces [recieveCUID, [time, chatGroup, cuid, name, text]], a two-entry array with the
        /// message nested at position 1.
        /// </summary>
        public static object Box (GmClPlayerChatResult x) {
            return new object[] { Box_CharacterUID(x.recieveCUID), Box_PlayerMessage(x.message) };
        }
        public static object Box (GmClPlayerChatResult[] x) {
            return x.Select(y => Box_GmClPlayerChatResult(y)).ToArray();
        }
        public static object Box_GmClPlayerChatResult (GmClPlayerChatResult x) {
            return new object[] { Box_CharacterUID(x.recieveCUID), Box_PlayerMessage(x.message) };
        }
        public static object Box_GmClPlayerChatResult (GmClPlayerChatResult[] x) {
            return x.Select(y => Box_GmClPlayerChatResult(y)).ToArray();
        }
        /// <summary>
        /// Same outer shape as GmClPlayerChatResult, but position 1 is decoded as an eight-position
        /// ItemMessage instead of a five-position PlayerMessage.
        /// </summary>
        public static void Unbox(out GmClItemChatResult x, IDecoded o) {
            x = new GmClItemChatResult();
            var a = o.UnboxArray();
            Unbox_CharacterUID(out x.recieveCUID, a[0]);
            Unbox_ItemMessage(out x.message, a[1]);
        }
        /// <summary>
        /// Each entry is decoded by the named reader into a receiver UID and a nested item message.
        /// </summary>
        public static void Unbox(out GmClItemChatResult[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmClItemChatResult[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_GmClItemChatResult(out x[i], a[i]);
            }
        }
        public static void Unbox_GmClItemChatResult(out GmClItemChatResult x, IDecoded o) {
            x = new GmClItemChatResult();
            var a = o.UnboxArray();
            Unbox_CharacterUID(out x.recieveCUID, a[0]);
            Unbox_ItemMessage(out x.message, a[1]);
        }
        public static void Unbox_GmClItemChatResult(out GmClItemChatResult[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmClItemChatResult[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_GmClItemChatResult(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Produces [recieveCUID, [time, chatGroup, cuid, name, itemUID, grade, srcId,
        /// dbPartitionNo]], matching the two reads in the Unbox bodies.
        /// </summary>
        public static object Box (GmClItemChatResult x) {
            return new object[] { Box_CharacterUID(x.recieveCUID), Box_ItemMessage(x.message) };
        }
    }
}
