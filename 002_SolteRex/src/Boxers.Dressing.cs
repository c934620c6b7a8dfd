/*
 * Converts a set of message and record types to and from a positional boxed form. Each record is
 * boxed as an object array whose slots follow its field order. Unboxing reads the slots back by
 * index from an IDecoded value that is first turned into an IDecoded array. Each type has four
 * entry points: an overloaded Unbox, a type-named Unbox_X, an overloaded Box and a type-named
 * Box_X. The paired versions share a body, and each array variant loops over the single-record
 * version. The slot order in a Box method and in its matching Unbox method must stay identical,
 * since nothing else tells the slots apart.
 */
using System.Linq;

namespace SolteRex
{
    // C# definition for Boxer(Unboxer) library
    public static partial class Boxers
    {
        /// <summary>
        /// Boxes each element with the single-record overload and collects the results, so the
        /// outer object[] has one entry per request, in input order. A null array makes LINQ's
        /// Select throw ArgumentNullException. An empty array yields an empty object[].
        /// </summary>
        public static object Box_GmsvRequestToEquipDressingBySlot(GmsvRequestToEquipDressingBySlot[] x)
        {
            return x.Select(y => Box_GmsvRequestToEquipDressingBySlot(y)).ToArray();
        }
        /// <summary>
        /// The record carries no fields, so the result is a fresh default instance. The decoded
        /// array is fetched but no slot is read, so a decoded array of any length unboxes to the
        /// same value.
        /// </summary>
        public static void Unbox(out GmsvRequestToSwapBothHandDressings x, IDecoded o)
        {
            x = new GmsvRequestToSwapBothHandDressings();
            IDecoded[] ys = o.UnboxArray();
        }
        /// <summary>
        /// Sizes the result from the decoded array and fills each index through the type-named
        /// single-record unboxer. A zero-length decoded array gives a zero-length result with no
        /// per-element calls.
        /// </summary>
        public static void Unbox(out GmsvRequestToSwapBothHandDressings[] x, IDecoded o)
        {
            IDecoded[] ys = o.UnboxArray();
            x = new GmsvRequestToSwapBothHandDressings[ys.Length];
            for (int i=0; i<ys.Length; ++i)
                Unbox_GmsvRequestToSwapBothHandDressings(out x[i], ys[i]);
        }
        /// <summary>
        /// Same steps as the overloaded Unbox for this type. Other code can reach it through the
        /// type-specific name rather than through overload resolution.
        /// </summary>
        public static void Unbox_GmsvRequestToSwapBothHandDressings(out GmsvRequestToSwapBothHandDressings x, IDecoded o)
        {
            x = new GmsvRequestToSwapBothHandDressings();
            IDecoded[] ys = o.UnboxArray();
        }
        /// <summary>
        /// Element-wise counterpart of the type-named unboxer. Each x[i] is written in place as an
        /// out argument, so the array slots are the targets of the decode.
        /// </summary>
        public static void Unbox_GmsvRequestToSwapBothHandDressings(out GmsvRequestToSwapBothHandDressings[] x, IDecoded o)
        {
            IDecoded[] ys = o.UnboxArray();
            x = new GmsvRequestToSwapBothHandDressings[ys.Length];
            for (int i=0; i<ys.Length; ++i)
                Unbox_GmsvRequestToSwapBothHandDressings(out x[i], ys[i]);
        }
        /// <summary>
        /// A record with no fields boxes to a zero-length object[]. A Box then Unbox round trip
        /// therefore carries no data and only produces a new default instance.
        /// </summary>
        public static object Box(GmsvRequestToSwapBothHandDressings x)
        {
            return new object[] {
            };
        }
        /// <summary>
        /// Delegates each element to Box_GmsvRequestToSwapBothHandDressings. With three requests
        /// the result is an object[] holding three empty object[] values.
        /// </summary>
        public static object Box(GmsvRequestToSwapBothHandDressings[] x)
        {
            return x.Select(y => Box_GmsvRequestToSwapBothHandDressings(y)).ToArray();
        }
        /// <summary>
        /// Same zero-slot layout as the overloaded Box above. Either method can be used and the
        /// output shape matches.
        /// </summary>
        public static object Box_GmsvRequestToSwapBothHandDressings(GmsvRequestToSwapBothHandDressings x)
        {
            return new object[] {
            };
        }
        public static object Box_GmsvRequestToSwapBothHandDressings(GmsvRequestToSwapBothHandDressings[] x)
        {
            return x.Select(y => Box_GmsvRequestToSwapBothHandDressings(y)).ToArray();
        }
        /// <summary>
        /// Layout is one slot: index 0 holds itemUID as a ulong. A decoded array with no elements
        /// makes ys[0] throw IndexOutOfRangeException. Slots beyond index 0 are ignored, so a
        /// longer array still unboxes without error.
        /// </summary>
        public static void Unbox(out GmsvRequestToEquipDressingByAutomation x, IDecoded o)
        {
            x = new GmsvRequestToEquipDressingByAutomation();
            IDecoded[] ys = o.UnboxArray();
            Unbox_ulong(out x.itemUID, ys[0]);
        }
        /// <summary>
        /// Builds one record per decoded element by calling the type-named unboxer. Each element
        /// must itself decode as an array with at least one slot.
        /// </summary>
        public static void Unbox(out GmsvRequestToEquipDressingByAutomation[] x, IDecoded o)
        {
            IDecoded[] ys = o.UnboxArray();
            x = new GmsvRequestToEquipDressingByAutomation[ys.Length];
            for (int i=0; i<ys.Length; ++i)
                Unbox_GmsvRequestToEquipDressingByAutomation(out x[i], ys[i]);
        }
        /// <summary>
        /// Mirrors the overloaded Unbox for this type, reading only slot 0 into itemUID.
        /// </summary>
        public static void Unbox_GmsvRequestToEquipDressingByAutomation(out GmsvRequestToEquipDressingByAutomation x, IDecoded o)
        {
            x = new GmsvRequestToEquipDressingByAutomation();
            IDecoded[] ys = o.UnboxArray();
            Unbox_ulong(out x.itemUID, ys[0]);
        }
        public static void Unbox_GmsvRequestToEquipDressingByAutomation(out GmsvRequestToEquipDressingByAutomation[] x, IDecoded o)
        {
            IDecoded[] ys = o.UnboxArray();
            x = new GmsvRequestToEquipDressingByAutomation[ys.Length];
            for (int i=0; i<ys.Length; ++i)
                Unbox_GmsvRequestToEquipDressingByAutomation(out x[i], ys[i]);
        }
        /// <summary>
        /// Writes itemUID into slot 0, the index the matching Unbox reads back. Adding a field
        /// means appending it here and reading the next index in both unboxers.
        /// </summary>
        public static object Box(GmsvRequestToEquipDressingByAutomation x)
        {
            return new object[] {
                Box_ulong(x.itemUID),
            };
        }
        /// <summary>
        /// With two requests whose itemUID values are 5 and 9, the result is an object[] of two
        /// object[] values. These hold Box_ulong(5) and Box_ulong(9) in that order.
        /// </summary>
        public static object Box(GmsvRequestToEquipDressingByAutomation[] x)
        {
            return x.Select(y => Box_GmsvRequestToEquipDressingByAutomation(y)).ToArray();
        }
        /// <summary>
        /// Same one-slot layout as the overloaded Box, so output from either method can be unboxed
        /// by either unboxer for this type.
        /// </summary>
        public static object Box_GmsvRequestToEquipDressingByAutomation(GmsvRequestToEquipDressingByAutomation x)
        {
            return new object[] {
                Box_ulong(x.itemUID),
            };
        }
        public static object Box_GmsvRequestToEquipDressingByAutomation(GmsvRequestToEquipDressingByAutomation[] x)
        {
            return x.Select(y => Box_GmsvRequestToEquipDressingByAutomation(y)).ToArray();
        }
        /// <summary>
        /// Single-slot layout: index 0 is the isFilled bool. Empty input fails on ys[0] and extra
        /// slots are ignored, as with the one-slot requests above.
        /// </summary>
        public static void Unbox(out GmsvResultToEquipDressing x, IDecoded o)
        {
            x = new GmsvResultToEquipDressing();
            IDecoded[] ys = o.UnboxArray();
            Unbox_bool(out x.isFilled, ys[0]);
        }
        /// <summary>
        /// Decodes one result per element of the outer array through the type-named unboxer.
        /// </summary>
        public static void Unbox(out GmsvResultToEquipDressing[] x, IDecoded o)
        {
            IDecoded[] ys = o.UnboxArray();
            x = new GmsvResultToEquipDressing[ys.Length];
            for (int i=0; i<ys.Length; ++i)
                Unbox_GmsvResultToEquipDressing(out x[i], ys[i]);
        }
        public static void Unbox_GmsvResultToEquipDressing(out GmsvResultToEquipDressing x, IDecoded o)
        {
            x = new GmsvResultToEquipDressing();
            IDecoded[] ys = o.UnboxArray();
            Unbox_bool(out x.isFilled, ys[0]);
        }
        public static void Unbox_GmsvResultToEquipDressing(out GmsvResultToEquipDressing[] x, IDecoded o)
        {
            IDecoded[] ys = o.UnboxArray();
            x = new GmsvResultToEquipDressing[ys.Length];
            for (int i=0; i<ys.Length; ++i)
                Unbox_GmsvResultToEquipDressing(out x[i], ys[i]);
        }
        /// <summary>
        /// Boxes isFilled into slot 0 to match the read in both unboxers.
        /// </summary>
        public static object Box(GmsvResultToEquipDressing x)
        {
            return new object[] {
                Box_bool(x.isFilled),
            };
        }
        /// <summary>
        /// One boxed result per input element, in order. A null array throws from Select.
        /// </summary>
        public static object Box(GmsvResultToEquipDressing[] x)
        {
            return x.Select(y => Box_GmsvResultToEquipDressing(y)).ToArray();
        }
        public static object Box_GmsvResultToEquipDressing(GmsvResultToEquipDressing x)
        {
            return new object[] {
                Box_bool(x.isFilled),
            };
        }
        public static object Box_GmsvResultToEquipDressing(GmsvResultToEquipDressing[] x)
        {
            return x.Select(y => Box_GmsvResultToEquipDressing(y)).ToArray();
        }
        /// <summary>
        /// Uses the same one-ulong layout as the automation equip request. Structurally the two
        /// boxed forms cannot be told apart, so the record type is set only by which Unbox overload
        /// the caller picks.
        /// </summary>
        public static void Unbox(out GmsvRequestToRemoveDressing x, IDecoded o)
        {
            x = new GmsvRequestToRemoveDressing();
            IDecoded[] ys = o.UnboxArray();
            Unbox_ulong(out x.itemUID, ys[0]);
        }
        /// <summary>
        /// Array form: each element is decoded with the type-named single-record unboxer.
        /// </summary>
        public static void Unbox(out GmsvRequestToRemoveDressing[] x, IDecoded o)
        {
            IDecoded[] ys = o.UnboxArray();
            x = new GmsvRequestToRemoveDressing[ys.Length];
            for (int i=0; i<ys.Length; ++i)
                Unbox_GmsvRequestToRemoveDressing(out x[i], ys[i]);
        }
        public static void Unbox_GmsvRequestToRemoveDressing(out GmsvRequestToRemoveDressing x, IDecoded o)
        {
            x = new GmsvRequestToRemoveDressing();
            IDecoded[] ys = o.UnboxArray();
            Unbox_ulong(out x.itemUID, ys[0]);
        }
        public static void Unbox_GmsvRequestToRemoveDressing(out GmsvRequestToRemoveDressing[] x, IDecoded o)
        {
            IDecoded[] ys = o.UnboxArray();
            x = new GmsvRequestToRemoveDressing[ys.Length];
            for (int i=0; i<ys.Length; ++i)
                Unbox_GmsvRequestToRemoveDressing(out x[i], ys[i]);
        }
        /// <summary>
        /// Slot 0 carries itemUID, which is the only field read back on unbox.
        /// </summary>
        public static object Box(GmsvRequestToRemoveDressing x)
        {
            return new object[] {
                Box_ulong(x.itemUID),
            };
        }
        public static object Box(GmsvRequestToRemoveDressing[] x)
        {
            return x.Select(y => Box_GmsvRequestToRemoveDressing(y)).ToArray();
        }
        public static object Box_GmsvRequestToRemoveDressing(GmsvRequestToRemoveDressing x)
        {
            return new object[] {
                Box_ulong(x.itemUID),
            };
        }
        public static object Box_GmsvRequestToRemoveDressing(GmsvRequestToRemoveDressing[] x)
        {
            return x.Select(y => Box_GmsvRequestToRemoveDressing(y)).ToArray();
        }
        /// <summary>
        /// Has the same single-bool layout as the equip result. The isFilled value at index 0 is
        /// the only data carried.
        /// </summary>
        public static void Unbox(out GmsvResultToRemoveDressing x, IDecoded o)
        {
            x = new GmsvResultToRemoveDressing();
            IDecoded[] ys = o.UnboxArray();
            Unbox_bool(out x.isFilled, ys[0]);
        }
        /// <summary>
        /// Allocates the result at the decoded length and unboxes each element in place.
        /// </summary>
        public static void Unbox(out GmsvResultToRemoveDressing[] x, IDecoded o)
        {
            IDecoded[] ys = o.UnboxArray();
            x = new GmsvResultToRemoveDressing[ys.Length];
            for (int i=0; i<ys.Length; ++i)
                Unbox_GmsvResultToRemoveDressing(out x[i], ys[i]);
        }
        public static void Unbox_GmsvResultToRemoveDressing(out GmsvResultToRemoveDressing x, IDecoded o)
        {
            x = new GmsvResultToRemoveDressing();
            IDecoded[] ys = o.UnboxArray();
            Unbox_bool(out x.isFilled, ys[0]);
        }
        public static void Unbox_GmsvResultToRemoveDressing(out GmsvResultToRemoveDressing[] x, IDecoded o)
        {
            IDecoded[] ys = o.UnboxArray();
            x = new GmsvResultToRemoveDressing[ys.Length];
            for (int i=0; i<ys.Length; ++i)
                Unbox_GmsvResultToRemoveDressing(out x[i], ys[i]);
        }
        /// <summary>
        /// Boxes isFilled into slot 0 to match both unboxers for this type.
        /// </summary>
        public static object Box(GmsvResultToRemoveDressing x)
        {
            return new object[] {
                Box_bool(x.isFilled),
            };
        }
        public static object Box(GmsvResultToRemoveDressing[] x)
        {
            return x.Select(y => Box_GmsvResultToRemoveDressing(y)).ToArray();
        }
        public static object Box_GmsvResultToRemoveDressing(GmsvResultToRemoveDressing x)
        {
            return new object[] {
                Box_bool(x.isFilled),
            };
        }
        public static object Box_GmsvResultToRemoveDressing(GmsvResultToRemoveDressing[] x)
        {
            return x.Select(y => Box_GmsvResultToRemoveDressing(y)).ToArray();
        }
        /// <summary>
        /// Another field-less record. Unboxing creates a default instance and reads no slots.
        /// </summary>
        public static void Unbox(out GmsvRequestToSyncDressingData x, IDecoded o)
        {
            x = new GmsvRequestToSyncDressingData();
            IDecoded[] ys = o.UnboxArray();
        }
        /// <summary>
        /// Produces one default instance per decoded element. Only the number of elements carries
        /// information.
        /// </summary>
        public static void Unbox(out GmsvRequestToSyncDressingData[] x, IDecoded o)
        {
            IDecoded[] ys = o.UnboxArray();
            x = new GmsvRequestToSyncDressingData[ys.Length];
            for (int i=0; i<ys.Length; ++i)
                Unbox_GmsvRequestToSyncDressingData(out x[i], ys[i]);
        }
        public static void Unbox_GmsvRequestToSyncDressingData(out GmsvRequestToSyncDressingData x, IDecoded o)
        {
            x = new GmsvRequestToSyncDressingData();
            IDecoded[] ys = o.UnboxArray();
        }
        public static void Unbox_GmsvRequestToSyncDressingData(out GmsvRequestToSyncDressingData[] x, IDecoded o)
        {
            IDecoded[] ys = o.UnboxArray();
            x = new GmsvRequestToSyncDressingData[ys.Length];
            for (int i=0; i<ys.Length; ++i)
                Unbox_GmsvRequestToSyncDressingData(out x[i], ys[i]);
        }
        /// <summary>
        /// Boxes to an empty object[]. An array of these boxes to an object[] of empty arrays, so
        /// only the count is carried.
        /// </summary>
        public static object Box(GmsvRequestToSyncDressingData x)
        {
            return new object[] {
            };
        }
        public static object Box(GmsvRequestToSyncDressingData[] x)
        {
            return x.Select(y => Box_GmsvRequestToSyncDressingData(y)).ToArray();
        }
        public static object Box_GmsvRequestToSyncDressingData(GmsvRequestToSyncDressingData x)
        {
            return new object[] {
            };
        }
        public static object Box_GmsvRequestToSyncDressingData(GmsvRequestToSyncDressingData[] x)
        {
            return x.Select(y => Box_GmsvRequestToSyncDressingData(y)).ToArray();
        }
        /// <summary>
        /// Field-less like the sync request. The result is a new default instance whatever the
        /// decoded contents are.
        /// </summary>
        public static void Unbox(out GmsvResultToSyncDressingData x, IDecoded o)
        {
            x = new GmsvResultToSyncDressingData();
            IDecoded[] ys = o.UnboxArray();
        }
        /// <summary>
        /// One default instance per decoded element, with the count taken from the outer array.
        /// </summary>
        public static void Unbox(out GmsvResultToSyncDressingData[] x, IDecoded o)
        {
            IDecoded[] ys = o.UnboxArray();
            x = new GmsvResultToSyncDressingData[ys.Length];
            for (int i=0; i<ys.Length; ++i)
                Unbox_GmsvResultToSyncDressingData(out x[i], ys[i]);
        }
        public static void Unbox_GmsvResultToSyncDressingData(out GmsvResultToSyncDressingData x, IDecoded o)
        {
            x = new GmsvResultToSyncDressingData();
            IDecoded[] ys = o.UnboxArray();
        }
        public static void Unbox_GmsvResultToSyncDressingData(out GmsvResultToSyncDressingData[] x, IDecoded o)
        {
            IDecoded[] ys = o.UnboxArray();
            x = new GmsvResultToSyncDressingData[ys.Length];
            for (int i=0; i<ys.Length; ++i)
                Unbox_GmsvResultToSyncDressingData(out x[i], ys[i]);
        }
        /// <summary>
        /// Zero-slot layout, matching the unboxers that read nothing.
        /// </summary>
        public static object Box(GmsvResultToSyncDressingData x)
        {
            return new object[] {
            };
        }
        public static object Box(GmsvResultToSyncDressingData[] x)
        {
            return x.Select(y => Box_GmsvResultToSyncDressingData(y)).ToArray();
        }
        public static object Box_GmsvResultToSyncDressingData(GmsvResultToSyncDressingData x)
        {
            return new object[] {
            };
        }
        public static object Box_GmsvResultToSyncDressingData(GmsvResultToSyncDressingData[] x)
        {
            return x.Select(y => Box_GmsvResultToSyncDressingData(y)).ToArray();
        }
        /// <summary>
        /// Eleven-slot layout, indexes 0 to 10, each read by its field's own unboxer. A decoded
        /// array shorter than 11 throws when the first missing index is reached. Fields before that
        /// index are already assigned at that point, but x is not returned because the out call
        /// does not complete.
        /// </summary>
        public static void Unbox(out t_MypageData x, IDecoded o)
        {
            x = new t_MypageData();
            IDecoded[] ys = o.UnboxArray();
            // Slots 1 and 3 are both strings, so swapping them in one direction only would
            // silently exchange m_name and m_comment rather than fail.
            Unbox_CharacterUID(out x.m_cuid, ys[0]);
            Unbox_string(out x.m_name, ys[1]);
            Unbox_CharacterID(out x.m_characterId, ys[2]);
            Unbox_string(out x.m_comment, ys[3]);
            Unbox_byte(out x.m_class, ys[4]);
            Unbox_CharacterLevel(out x.m_level, ys[5]);
            // Slots 6 and 7 hold nested records. Their own unboxers are expected to decode them,
            // so each of these slots is a nested boxed value and not a primitive.
            Unbox_t_PlayerStyle(out x.m_style, ys[6]);
            Unbox_t_PlayerShowingEquipment(out x.m_showingEquipments, ys[7]);
            Unbox_bool(out x.m_clearTutorial, ys[8]);
            Unbox_BattlePower(out x.m_battlePower, ys[9]);
            // Index 10 is the last slot and must stay last, matching the final entry in both Box
            // methods.
            Unbox_bool(out x.m_deleted, ys[10]);
        }
        /// <summary>
        /// Each element of the outer array is one full eleven-slot record, decoded through
        /// Unbox_t_MypageData.
        /// </summary>
        public static void Unbox(out t_MypageData[] x, IDecoded o)
        {
            IDecoded[] ys = o.UnboxArray();
            x = new t_MypageData[ys.Length];
            for (int i=0; i<ys.Length; ++i)
                Unbox_t_MypageData(out x[i], ys[i]);
        }
        /// <summary>
        /// Same eleven reads as the overloaded Unbox above. Any change to slot order must be made
        /// in both and in the two Box methods.
        /// </summary>
        public static void Unbox_t_MypageData(out t_MypageData x, IDecoded o)
        {
            x = new t_MypageData();
            IDecoded[] ys = o.UnboxArray();
            Unbox_CharacterUID(out x.m_cuid, ys[0]);
            Unbox_string(out x.m_name, ys[1]);
            Unbox_CharacterID(out x.m_characterId, ys[2]);
            Unbox_string(out x.m_comment, ys[3]);
            Unbox_byte(out x.m_class, ys[4]);
            Unbox_CharacterLevel(out x.m_level, ys[5]);
            Unbox_t_PlayerStyle(out x.m_style, ys[6]);
            Unbox_t_PlayerShowingEquipment(out x.m_showingEquipments, ys[7]);
            Unbox_bool(out x.m_clearTutorial, ys[8]);
            Unbox_BattlePower(out x.m_battlePower, ys[9]);
            Unbox_bool(out x.m_deleted, ys[10]);
        }
        public static void Unbox_t_MypageData(out t_MypageData[] x, IDecoded o)
        {
            IDecoded[] ys = o.UnboxArray();
            x = new t_MypageData[ys.Length];
            for (int i=0; i<ys.Length; ++i)
                Unbox_t_MypageData(out x[i], ys[i]);
        }
        /// <summary>
        /// The entry order here defines the slot indexes the unboxers read. For example, m_class is
        /// the fifth entry, so it is read from ys[4].
        /// </summary>
        public static object Box(t_MypageData x)
        {
            return new object[] {
                Box_CharacterUID(x.m_cuid),
                Box_string(x.m_name),
                Box_CharacterID(x.m_characterId),
                Box_string(x.m_comment),
                Box_byte(x.m_class),
                Box_CharacterLevel(x.m_level),
                Box_t_PlayerStyle(x.m_style),
                Box_t_PlayerShowingEquipment(x.m_showingEquipments),
                Box_bool(x.m_clearTutorial),
                Box_BattlePower(x.m_battlePower),
                Box_bool(x.m_deleted),
            };
        }
        /// <summary>
        /// Boxes each page record into its eleven-slot object[] and collects them in input order.
        /// </summary>
        public static object Box(t_MypageData[] x)
        {
            return x.Select(y => Box_t_MypageData(y)).ToArray();
        }
        /// <summary>
        /// Identical layout to the overloaded Box. The two must stay in sync with the unboxers.
        /// </summary>
        public static object Box_t_MypageData(t_MypageData x)
        {
            return new object[] {
                Box_CharacterUID(x.m_cuid),
                Box_string(x.m_name),
                Box_CharacterID(x.m_characterId),
                Box_string(x.m_comment),
                Box_byte(x.m_class),
                Box_CharacterLevel(x.m_level),
                Box_t_PlayerStyle(x.m_style),
                Box_t_PlayerShowingEquipment(x.m_showingEquipments),
                Box_bool(x.m_clearTutorial),
                Box_BattlePower(x.m_battlePower),
                Box_bool(x.m_deleted),
            };
        }
        public static object Box_t_MypageData(t_MypageData[] x)
        {
            return x.Select(y => Box_t_MypageData(y)).ToArray();
        }
        /// <summary>
        /// Six slots. Indexes 0 and 1 are both CharacterUID, so only their position separates
        /// m_cuid from m_encounterCUID. Reordering them would exchange the two identifiers without
        /// any decode error.
        /// </summary>
        public static void Unbox(out t_EncounterData x, IDecoded o)
        {
            x = new t_EncounterData();
            IDecoded[] ys = o.UnboxArray();
            Unbox_CharacterUID(out x.m_cuid, ys[0]);
            Unbox_CharacterUID(out x.m_encounterCUID, ys[1]);
            Unbox_string(out x.m_name, ys[2]);
            Unbox_byte(out x.m_class, ys[3]);
            Unbox_CharacterLevel(out x.m_level, ys[4]);
            // Slot 5 is the last read. A decoded array of length 5 or less fails here or earlier.
            Unbox_ServerTime(out x.m_insertTime, ys[5]);
        }
        /// <summary>
        /// Decodes one six-slot encounter record per outer element.
        /// </summary>
        public static void Unbox(out t_EncounterData[] x, IDecoded o)
        {
            IDecoded[] ys = o.UnboxArray();
            x = new t_EncounterData[ys.Length];
            for (int i=0; i<ys.Length; ++i)
                Unbox_t_EncounterData(out x[i], ys[i]);
        }
        public static void Unbox_t_EncounterData(out t_EncounterData x, IDecoded o)
        {
            x = new t_EncounterData();
            IDecoded[] ys = o.UnboxArray();
            Unbox_CharacterUID(out x.m_cuid, ys[0]);
            Unbox_CharacterUID(out x.m_encounterCUID, ys[1]);
            Unbox_string(out x.m_name, ys[2]);
            Unbox_byte(out x.m_class, ys[3]);
            Unbox_CharacterLevel(out x.m_level, ys[4]);
            Unbox_ServerTime(out x.m_insertTime, ys[5]);
        }
        public static void Unbox_t_EncounterData(out t_EncounterData[] x, IDecoded o)
        {
            IDecoded[] ys = o.UnboxArray();
            x = new t_EncounterData[ys.Length];
            for (int i=0; i<ys.Length; ++i)
                Unbox_t_EncounterData(out x[i], ys[i]);
        }
        /// <summary>
        /// Slot order, m_cuid then m_encounterCUID, must match the unboxers' ys[0] and ys[1].
        /// </summary>
        public static object Box(t_EncounterData x)
        {
            return new object[] {
                Box_CharacterUID(x.m_cuid),
                Box_CharacterUID(x.m_encounterCUID),
                Box_string(x.m_name),
                Box_byte(x.m_class),
                Box_CharacterLevel(x.m_level),
                Box_ServerTime(x.m_insertTime),
            };
        }
        /// <summary>
        /// One six-slot object[] per encounter, in input order.
        /// </summary>
        public static object Box(t_EncounterData[] x)
        {
            return x.Select(y => Box_t_EncounterData(y)).ToArray();
        }
        public static object Box_t_EncounterData(t_EncounterData x)
        {
            return new object[] {
                Box_CharacterUID(x.m_cuid),
                Box_CharacterUID(x.m_encounterCUID),
                Box_string(x.m_name),
                Box_byte(x.m_class),
                Box_CharacterLevel(x.m_level),
                Box_ServerTime(x.m_insertTime),
            };
        }
        public static object Box_t_EncounterData(t_EncounterData[] x)
        {
            return x.Select(y => Box_t_EncounterData(y)).ToArray();
        }
        /// <summary>
        /// Seven slots, 0 to 6. The two CharacterUID fields sit at 0 and 2 and the two strings at 3
        /// and 4, so same-typed fields are told apart only by index.
        /// </summary>
        public static void Unbox(out t_GreetData x, IDecoded o)
        {
            x = new t_GreetData();
            IDecoded[] ys = o.UnboxArray();
            Unbox_CharacterUID(out x.m_cuid, ys[0]);
            Unbox_uint(out x.m_sequence, ys[1]);
            Unbox_CharacterUID(out x.m_greeterCUID, ys[2]);
            Unbox_string(out x.m_name, ys[3]);
            // m_message comes right after m_name, and both are strings. A mismatch with the Box
            // order would swap the text fields silently.
            Unbox_string(out x.m_message, ys[4]);
            Unbox_ServerTime(out x.m_insertTime, ys[5]);
            Unbox_bool(out x.m_privateFlag, ys[6]);
        }
        /// <summary>
        /// Builds one greeting record per decoded element through Unbox_t_GreetData.
        /// </summary>
        public static void Unbox(out t_GreetData[] x, IDecoded o)
        {
            IDecoded[] ys = o.UnboxArray();
            x = new t_GreetData[ys.Length];
            for (int i=0; i<ys.Length; ++i)
                Unbox_t_GreetData(out x[i], ys[i]);
        }
        public static void Unbox_t_GreetData(out t_GreetData x, IDecoded o)
        {
            x = new t_GreetData();
            IDecoded[] ys = o.UnboxArray();
            Unbox_CharacterUID(out x.m_cuid, ys[0]);
            Unbox_uint(out x.m_sequence, ys[1]);
            Unbox_CharacterUID(out x.m_greeterCUID, ys[2]);
            Unbox_string(out x.m_name, ys[3]);
            Unbox_string(out x.m_message, ys[4]);
            Unbox_ServerTime(out x.m_insertTime, ys[5]);
            Unbox_bool(out x.m_privateFlag, ys[6]);
        }
        public static void Unbox_t_GreetData(out t_GreetData[] x, IDecoded o)
        {
            IDecoded[] ys = o.UnboxArray();
            x = new t_GreetData[ys.Length];
            for (int i=0; i<ys.Length; ++i)
                Unbox_t_GreetData(out x[i], ys[i]);
        }
        /// <summary>
        /// Entry order sets the indexes: m_sequence is second, so it is read back from ys[1], and
        /// m_privateFlag is last at ys[6].
        /// </summary>
        public static object Box(t_GreetData x)
        {
            return new object[] {
                Box_CharacterUID(x.m_cuid),
                Box_uint(x.m_sequence),
                Box_CharacterUID(x.m_greeterCUID),
                Box_string(x.m_name),
                Box_string(x.m_message),
                Box_ServerTime(x.m_insertTime),
                Box_bool(x.m_privateFlag),
            };
        }
        /// <summary>
        /// Boxes each greeting into its seven-slot object[] and keeps the input order.
        /// </summary>
        public static object Box(t_GreetData[] x)
        {
            return x.Select(y => Box_t_GreetData(y)).ToArray();
        }
        public static object Box_t_GreetData(t_GreetData x)
        {
            return new object[] {
                Box_CharacterUID(x.m_cuid),
                Box_uint(x.m_sequence),
                Box_CharacterUID(x.m_greeterCUID),
                Box_string(x.m_name),
                Box_string(x.m_message),
                Box_ServerTime(x.m_insertTime),
                Box_bool(x.m_privateFlag),
            };
        }
        public static object Box_t_GreetData(t_GreetData[] x)
        {
            return x.Select(y => Box_t_GreetData(y)).ToArray();
        }
        /// <summary>
        /// Five slots. Indexes 1 and 2 both hold SkillLevel values, level then bonusLevel. Slot 3
        /// is a short and slot 4 a double, each read by its own primitive unboxer.
        /// </summary>
        public static void Unbox(out LearnedSkillInstanceRaw x, IDecoded o)
        {
            x = new LearnedSkillInstanceRaw();
            IDecoded[] ys = o.UnboxArray();
            Unbox_SkillGroupId(out x.skillGroupId, ys[0]);
            Unbox_SkillLevel(out x.level, ys[1]);
            // bonusLevel shares its type with the previous slot, so only the index keeps the two
            // levels apart.
            Unbox_SkillLevel(out x.bonusLevel, ys[2]);
            Unbox_short(out x.mpAppliedEffect, ys[3]);
            Unbox_double(out x.coolTimeAppliedEffect, ys[4]);
        }
        /// <summary>
        /// Decodes one five-slot skill record per element of the outer array.
        /// </summary>
        public static void Unbox(out LearnedSkillInstanceRaw[] x, IDecoded o)
        {
            IDecoded[] ys = o.UnboxArray();
            x = new LearnedSkillInstanceRaw[ys.Length];
            for (int i=0; i<ys.Length; ++i)
                Unbox_LearnedSkillInstanceRaw(out x[i], ys[i]);
        }
        public static void Unbox_LearnedSkillInstanceRaw(out LearnedSkillInstanceRaw x, IDecoded o)
        {
            x = new LearnedSkillInstanceRaw();
            IDecoded[] ys = o.UnboxArray();
            Unbox_SkillGroupId(out x.skillGroupId, ys[0]);
            Unbox_SkillLevel(out x.level, ys[1]);
            Unbox_SkillLevel(out x.bonusLevel, ys[2]);
            Unbox_short(out x.mpAppliedEffect, ys[3]);
            Unbox_double(out x.coolTimeAppliedEffect, ys[4]);
        }
        public static void Unbox_LearnedSkillInstanceRaw(out LearnedSkillInstanceRaw[] x, IDecoded o)
        {
            IDecoded[] ys = o.UnboxArray();
            x = new LearnedSkillInstanceRaw[ys.Length];
            for (int i=0; i<ys.Length; ++i)
                Unbox_LearnedSkillInstanceRaw(out x[i], ys[i]);
        }
        /// <summary>
        /// Order level, bonusLevel, mpAppliedEffect, coolTimeAppliedEffect matches ys[1] to ys[4]
        /// in both unboxers.
        /// </summary>
        public static object Box(LearnedSkillInstanceRaw x)
        {
            return new object[] {
                Box_SkillGroupId(x.skillGroupId),
                Box_SkillLevel(x.level),
                Box_SkillLevel(x.bonusLevel),
                Box_short(x.mpAppliedEffect),
                Box_double(x.coolTimeAppliedEffect),
            };
        }
        /// <summary>
        /// One five-slot object[] per skill record. An empty input gives an empty object[].
        /// </summary>
        public static object Box(LearnedSkillInstanceRaw[] x)
        {
            return x.Select(y => Box_LearnedSkillInstanceRaw(y)).ToArray();
        }
        public static object Box_LearnedSkillInstanceRaw(LearnedSkillInstanceRaw x)
        {
            return new object[] {
                Box_SkillGroupId(x.skillGroupId),
                Box_SkillLevel(x.level),
                Box_SkillLevel(x.bonusLevel),
                Box_short(x.mpAppliedEffect),
                Box_double(x.coolTimeAppliedEffect),
            };
        }
        public static object Box_LearnedSkillInstanceRaw(LearnedSkillInstanceRaw[] x)
        {
            return x.Select(y => Box_LearnedSkillInstanceRaw(y)).ToArray();
        }
        /// <summary>
        /// No fields are read, so any decoded array produces a default MypageConfig.
        /// </summary>
        public static void Unbox(out MypageConfig x, IDecoded o)
        {
            x = new MypageConfig();
            IDecoded[] ys = o.UnboxArray();
        }
        /// <summary>
        /// Allocates at the decoded length and fills each slot through Unbox_MypageConfig. Only the
        /// element count affects the result.
        /// </summary>
        public static void Unbox(out MypageConfig[] x, IDecoded o)
        {
            IDecoded[] ys = o.UnboxArray();
            x = new MypageConfig[ys.Length];
            for (int i=0; i<ys.Length; ++i)
                Unbox_MypageConfig(out x[i], ys[i]);
        }
    }
}
