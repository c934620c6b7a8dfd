/*
 * Converts a set of game message and data records to and from a positional form made of nested
 * object arrays, so they can be passed to an encoder and rebuilt from a decoded value. Each record
 * is boxed by placing its fields, each converted by its own field boxer, at fixed indices of an
 * object[]. It is unboxed by reading the decoded value as an array and taking the same indices
 * back. Arrays of records become arrays of these per-record arrays, one element at a time.
 * Composite records nest, from a sync message down to a list record and then to sub-equipment
 * records, so the field order in every Box must match the index order in the matching Unbox. The
 * plain Box/Unbox overloads and the type-named variants build and read the same layout.
 */
using System.Linq;

namespace SolteRex
{
    public static partial class Boxers
    {
        /// <summary>
        /// Box primitive GmsvExpandStorageCapacityResult
        /// </summary>
        public static object Box(GmsvExpandStorageCapacityResult x)
        {
            // Fields are placed by position, not by name: index 0 holds the boxed state and index
            // 1 the boxed capacity. The reading side must take them back in that order, so
            // swapping these two entries would hand the state to the capacity converter on the
            // other end.
            return new object[]
            {
                Box_ExpandStorageCapacityState(x.state),
                Box_uint(x.capacity)
            };
        }

        /// <summary>
        /// Box primitive array of GmsvExpandStorageCapacityResult
        /// </summary>
        public static object Box(GmsvExpandStorageCapacityResult[] x)
        {
            // Each element is boxed through the type-named single-record variant. ToArray runs the
            // Select immediately, so the result reflects the array's contents at call time. An
            // empty input yields an empty object array, and a null array makes Select throw
            // ArgumentNullException.
            return x.Select(y => Box_GmsvExpandStorageCapacityResult(y)).ToArray();
        }

        /// <summary>
        /// Box primitive GmsvExpandStorageCapacityResult
        /// </summary>
        public static object Box_GmsvExpandStorageCapacityResult(GmsvExpandStorageCapacityResult x)
        {
            // Builds the same two-slot layout, [state, capacity], as the plain overload above. A
            // change to one must be mirrored in the other, because callers may use either name and
            // expect identical output.
            return new object[]
            {
                Box_ExpandStorageCapacityState(x.state),
                Box_uint(x.capacity)
            };
        }

        /// <summary>
        /// Box primitive array of GmsvExpandStorageCapacityResult
        /// </summary>
        public static object Box_GmsvExpandStorageCapacityResult(GmsvExpandStorageCapacityResult[] x)
        {
            // A three-element input maps to a three-element object array whose items are each
            // two-slot arrays, for example [[s0,c0],[s1,c1],[s2,c2]].
            return x.Select(y => Box_GmsvExpandStorageCapacityResult(y)).ToArray();
        }

        /// <summary>
        /// Unbox primitive GmsvSellInStorageItemsRequest
        /// </summary>
        public static void Unbox(out GmsvSellInStorageItemsRequest x, IDecoded o)
        {
            // The record is created before anything is read, so its fields can then be filled in
            // place through out arguments by the field unboxers.
            x = new GmsvSellInStorageItemsRequest();
            // The decoded value is read as an array. Only index 0 is used, so any trailing
            // elements are ignored, while a payload with no element 0 cannot be read.
            var a = o.UnboxArray();
            // Slot 0 is the item UID field, matching the single entry that Box writes for this
            // request. Which Unbox_ulong overload runs is decided by the declared type of
            // itemUIDs.
            Unbox_ulong(out x.itemUIDs, a[0]);
        }

        /// <summary>
        /// Unbox primitive array of GmsvSellInStorageItemsRequest
        /// </summary>
        public static void Unbox(out GmsvSellInStorageItemsRequest[] x, IDecoded o)
        {
            // The outer decoded array holds one entry per record. Its length sets the result
            // length, so an empty payload gives a zero-length array rather than null.
            var a = o.UnboxArray();
            x = new GmsvSellInStorageItemsRequest[a.Length];
            // Passing out x[i] writes each decoded record straight into its slot, so payload entry
            // i always becomes result index i.
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvSellInStorageItemsRequest(out x[i], a[i]);
        }

        /// <summary>
        /// Unbox primitive GmsvSellInStorageItemsRequest
        /// </summary>
        public static void Unbox_GmsvSellInStorageItemsRequest(out GmsvSellInStorageItemsRequest x, IDecoded o)
        {
            // Reads the same single-slot layout, [itemUIDs], as the plain Unbox overload, so
            // either name decodes a payload produced by either Box variant.
            x = new GmsvSellInStorageItemsRequest();
            var a = o.UnboxArray();
            Unbox_ulong(out x.itemUIDs, a[0]);
        }

        /// <summary>
        /// Unbox primitive array of GmsvSellInStorageItemsRequest
        /// </summary>
        public static void Unbox_GmsvSellInStorageItemsRequest(out GmsvSellInStorageItemsRequest[] x, IDecoded o)
        {
            // Each element of the outer array must itself decode as a record array with at least
            // one slot, since the single-record unboxer indexes into it.
            var a = o.UnboxArray();
            x = new GmsvSellInStorageItemsRequest[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvSellInStorageItemsRequest(out x[i], a[i]);
        }

        /// <summary>
        /// Box primitive GmsvSellInStorageItemsRequest
        /// </summary>
        public static object Box(GmsvSellInStorageItemsRequest x)
        {
            // Even with one field, the request boxes to a one-element object array. This lets the
            // reader use the same positional UnboxArray path as the multi-field records.
            return new object[]
            {
                Box_ulong(x.itemUIDs)
            };
        }

        /// <summary>
        /// Box primitive array of GmsvSellInStorageItemsRequest
        /// </summary>
        public static object Box(GmsvSellInStorageItemsRequest[] x)
        {
            // Delegates to the named variant for each element, so both array overloads produce the
            // same nested layout.
            return x.Select(y => Box_GmsvSellInStorageItemsRequest(y)).ToArray();
        }

        /// <summary>
        /// Box primitive GmsvSellInStorageItemsRequest
        /// </summary>
        public static object Box_GmsvSellInStorageItemsRequest(GmsvSellInStorageItemsRequest x)
        {
            // Writes the same one-slot layout as the plain Box overload above; the two must stay
            // in step.
            return new object[]
            {
                Box_ulong(x.itemUIDs)
            };
        }

        /// <summary>
        /// Box primitive array of GmsvSellInStorageItemsRequest
        /// </summary>
        public static object Box_GmsvSellInStorageItemsRequest(GmsvSellInStorageItemsRequest[] x)
        {
            // Two requests box to [[uids0],[uids1]], each inner array carrying that request's
            // boxed item UID field.
            return x.Select(y => Box_GmsvSellInStorageItemsRequest(y)).ToArray();
        }

        /// <summary>
        /// Unbox primitive GmsvSellInStorageItemsResult
        /// </summary>
        public static void Unbox(out GmsvSellInStorageItemsResult x, IDecoded o)
        {
            // Created first so the success flag can be written into it through an out argument.
            x = new GmsvSellInStorageItemsResult();
            var a = o.UnboxArray();
            // Slot 0 holds the success flag, which the Box side writes with Box_bool. It is the
            // record's only field.
            Unbox_bool(out x.success, a[0]);
        }

        /// <summary>
        /// Unbox primitive array of GmsvSellInStorageItemsResult
        /// </summary>
        public static void Unbox(out GmsvSellInStorageItemsResult[] x, IDecoded o)
        {
            // Decodes a list of results. Each entry must itself be a one-slot array, and an empty
            // outer array yields a zero-length result array.
            var a = o.UnboxArray();
            x = new GmsvSellInStorageItemsResult[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvSellInStorageItemsResult(out x[i], a[i]);
        }

        /// <summary>
        /// Unbox primitive GmsvSellInStorageItemsResult
        /// </summary>
        public static void Unbox_GmsvSellInStorageItemsResult(out GmsvSellInStorageItemsResult x, IDecoded o)
        {
            // Reads the same single-slot layout as the plain overload; extra elements after index
            // 0 are not read.
            x = new GmsvSellInStorageItemsResult();
            var a = o.UnboxArray();
            Unbox_bool(out x.success, a[0]);
        }

        /// <summary>
        /// Unbox primitive array of GmsvSellInStorageItemsResult
        /// </summary>
        public static void Unbox_GmsvSellInStorageItemsResult(out GmsvSellInStorageItemsResult[] x, IDecoded o)
        {
            // The result length follows the decoded array exactly, with one result per entry and
            // in the same order.
            var a = o.UnboxArray();
            x = new GmsvSellInStorageItemsResult[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvSellInStorageItemsResult(out x[i], a[i]);
        }

        /// <summary>
        /// Box primitive GmsvSellInStorageItemsResult
        /// </summary>
        public static object Box(GmsvSellInStorageItemsResult x)
        {
            // A result whose flag is true boxes to a one-element array holding the boxed flag at
            // index 0.
            return new object[]
            {
                Box_bool(x.success)
            };
        }

        /// <summary>
        /// Box primitive array of GmsvSellInStorageItemsResult
        /// </summary>
        public static object Box(GmsvSellInStorageItemsResult[] x)
        {
            // Each result becomes its own one-slot array; the output keeps the input order.
            return x.Select(y => Box_GmsvSellInStorageItemsResult(y)).ToArray();
        }

        /// <summary>
        /// Box primitive GmsvSellInStorageItemsResult
        /// </summary>
        public static object Box_GmsvSellInStorageItemsResult(GmsvSellInStorageItemsResult x)
        {
            // Matches the plain Box overload slot for slot, so either name yields data that either
            // Unbox variant can read.
            return new object[]
            {
                Box_bool(x.success)
            };
        }

        /// <summary>
        /// Box primitive array of GmsvSellInStorageItemsResult
        /// </summary>
        public static object Box_GmsvSellInStorageItemsResult(GmsvSellInStorageItemsResult[] x)
        {
            // An empty results array boxes to an empty object array, and nothing is called per
            // element.
            return x.Select(y => Box_GmsvSellInStorageItemsResult(y)).ToArray();
        }

        /// <summary>
        /// Unbox primitive GmsvRequestToCheckSameGuildForPlayers
        /// </summary>
        public static void Unbox(out GmsvRequestToCheckSameGuildForPlayers x, IDecoded o)
        {
            // Created up front so the players field can be filled through an out argument.
            x = new GmsvRequestToCheckSameGuildForPlayers();
            var a = o.UnboxArray();
            // Slot 0 carries the players field. The declared type of players decides which
            // Unbox_CharacterUID overload handles it.
            Unbox_CharacterUID(out x.players, a[0]);
        }

        /// <summary>
        /// Unbox primitive array of GmsvRequestToCheckSameGuildForPlayers
        /// </summary>
        public static void Unbox(out GmsvRequestToCheckSameGuildForPlayers[] x, IDecoded o)
        {
            // One request is decoded per entry of the outer array, and the result keeps the same
            // count and order.
            var a = o.UnboxArray();
            x = new GmsvRequestToCheckSameGuildForPlayers[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvRequestToCheckSameGuildForPlayers(out x[i], a[i]);
        }

        /// <summary>
        /// Unbox primitive GmsvRequestToCheckSameGuildForPlayers
        /// </summary>
        public static void Unbox_GmsvRequestToCheckSameGuildForPlayers(out GmsvRequestToCheckSameGuildForPlayers x, IDecoded o)
        {
            // Reads the same layout as the plain overload, [players] at index 0.
            x = new GmsvRequestToCheckSameGuildForPlayers();
            var a = o.UnboxArray();
            Unbox_CharacterUID(out x.players, a[0]);
        }

        /// <summary>
        /// Unbox primitive array of GmsvRequestToCheckSameGuildForPlayers
        /// </summary>
        public static void Unbox_GmsvRequestToCheckSameGuildForPlayers(out GmsvRequestToCheckSameGuildForPlayers[] x, IDecoded o)
        {
            // Each inner entry must decode as an array whose index 0 holds the players value.
            var a = o.UnboxArray();
            x = new GmsvRequestToCheckSameGuildForPlayers[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvRequestToCheckSameGuildForPlayers(out x[i], a[i]);
        }

        /// <summary>
        /// Box primitive GmsvRequestToCheckSameGuildForPlayers
        /// </summary>
        public static object Box(GmsvRequestToCheckSameGuildForPlayers x)
        {
            // Boxes to a one-slot array [players]. The same-guild result record below uses an
            // identical one-slot players layout, so the boxed form alone does not tell the two
            // apart; the record type comes from whichever unboxer the caller picks.
            return new object[]
            {
                Box_CharacterUID(x.players)
            };
        }

        /// <summary>
        /// Box primitive array of GmsvRequestToCheckSameGuildForPlayers
        /// </summary>
        public static object Box(GmsvRequestToCheckSameGuildForPlayers[] x)
        {
            // Maps each request to its one-slot array in input order.
            return x.Select(y => Box_GmsvRequestToCheckSameGuildForPlayers(y)).ToArray();
        }

        /// <summary>
        /// Box primitive GmsvRequestToCheckSameGuildForPlayers
        /// </summary>
        public static object Box_GmsvRequestToCheckSameGuildForPlayers(GmsvRequestToCheckSameGuildForPlayers x)
        {
            // Must stay identical to the plain Box overload above, which writes the same [players]
            // slot.
            return new object[]
            {
                Box_CharacterUID(x.players)
            };
        }

        /// <summary>
        /// Box primitive array of GmsvRequestToCheckSameGuildForPlayers
        /// </summary>
        public static object Box_GmsvRequestToCheckSameGuildForPlayers(GmsvRequestToCheckSameGuildForPlayers[] x)
        {
            // Two requests box to [[players0],[players1]].
            return x.Select(y => Box_GmsvRequestToCheckSameGuildForPlayers(y)).ToArray();
        }

        /// <summary>
        /// Unbox primitive GmsvResultOfSameGuildPlayers
        /// </summary>
        public static void Unbox(out GmsvResultOfSameGuildPlayers x, IDecoded o)
        {
            // The result record is filled in place through out arguments, just like the request
            // record.
            x = new GmsvResultOfSameGuildPlayers();
            var a = o.UnboxArray();
            // Slot 0 again holds players, read with Unbox_CharacterUID exactly as the request side
            // does.
            Unbox_CharacterUID(out x.players, a[0]);
        }

        /// <summary>
        /// Unbox primitive array of GmsvResultOfSameGuildPlayers
        /// </summary>
        public static void Unbox(out GmsvResultOfSameGuildPlayers[] x, IDecoded o)
        {
            // An empty outer array produces a zero-length array of results.
            var a = o.UnboxArray();
            x = new GmsvResultOfSameGuildPlayers[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvResultOfSameGuildPlayers(out x[i], a[i]);
        }

        /// <summary>
        /// Unbox primitive GmsvResultOfSameGuildPlayers
        /// </summary>
        public static void Unbox_GmsvResultOfSameGuildPlayers(out GmsvResultOfSameGuildPlayers x, IDecoded o)
        {
            // Reads the same single-slot layout as the plain overload above.
            x = new GmsvResultOfSameGuildPlayers();
            var a = o.UnboxArray();
            Unbox_CharacterUID(out x.players, a[0]);
        }

        /// <summary>
        /// Unbox primitive array of GmsvResultOfSameGuildPlayers
        /// </summary>
        public static void Unbox_GmsvResultOfSameGuildPlayers(out GmsvResultOfSameGuildPlayers[] x, IDecoded o)
        {
            // Each result is written directly into x[i] through the out argument.
            var a = o.UnboxArray();
            x = new GmsvResultOfSameGuildPlayers[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvResultOfSameGuildPlayers(out x[i], a[i]);
        }

        /// <summary>
        /// Box primitive GmsvResultOfSameGuildPlayers
        /// </summary>
        public static object Box(GmsvResultOfSameGuildPlayers x)
        {
            // The layout is a one-slot array [players], the same shape the request record uses.
            return new object[]
            {
                Box_CharacterUID(x.players)
            };
        }

        /// <summary>
        /// Box primitive array of GmsvResultOfSameGuildPlayers
        /// </summary>
        public static object Box(GmsvResultOfSameGuildPlayers[] x)
        {
            // The output array has the same length and order as the input.
            return x.Select(y => Box_GmsvResultOfSameGuildPlayers(y)).ToArray();
        }

        /// <summary>
        /// Box primitive GmsvResultOfSameGuildPlayers
        /// </summary>
        public static object Box_GmsvResultOfSameGuildPlayers(GmsvResultOfSameGuildPlayers x)
        {
            // Must produce the same slot as the plain overload so that either Unbox variant reads
            // it.
            return new object[]
            {
                Box_CharacterUID(x.players)
            };
        }

        /// <summary>
        /// Box primitive array of GmsvResultOfSameGuildPlayers
        /// </summary>
        public static object Box_GmsvResultOfSameGuildPlayers(GmsvResultOfSameGuildPlayers[] x)
        {
            // Every result becomes its own one-slot array inside the outer array.
            return x.Select(y => Box_GmsvResultOfSameGuildPlayers(y)).ToArray();
        }

        /// <summary>
        /// Unbox primitive GmsvEnterToPvPLobby
        /// </summary>
        public static void Unbox(out GmsvEnterToPvPLobby x, IDecoded o)
        {
            // Created first because both of its fields are then written in place through out
            // arguments.
            x = new GmsvEnterToPvPLobby();
            // This record uses two slots, so the decoded array must have at least two elements;
            // anything past index 1 is ignored.
            var a = o.UnboxArray();
            // Index 0 holds the contest UID, matching the first entry that Box writes.
            Unbox_PvPContestUID(out x.contestUID, a[0]);
            // Index 1 holds the map id; reading it from index 0 instead would decode the contest
            // UID as a map id.
            Unbox_MapId(out x.mapID, a[1]);
        }

        /// <summary>
        /// Unbox primitive array of GmsvEnterToPvPLobby
        /// </summary>
        public static void Unbox(out GmsvEnterToPvPLobby[] x, IDecoded o)
        {
            // The outer array supplies one two-slot entry per lobby-entry record.
            var a = o.UnboxArray();
            x = new GmsvEnterToPvPLobby[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvEnterToPvPLobby(out x[i], a[i]);
        }

        /// <summary>
        /// Unbox primitive GmsvEnterToPvPLobby
        /// </summary>
        public static void Unbox_GmsvEnterToPvPLobby(out GmsvEnterToPvPLobby x, IDecoded o)
        {
            // Reads the same two-slot layout as the plain overload, with contestUID at 0 and mapID
            // at 1.
            x = new GmsvEnterToPvPLobby();
            var a = o.UnboxArray();
            Unbox_PvPContestUID(out x.contestUID, a[0]);
            Unbox_MapId(out x.mapID, a[1]);
        }

        /// <summary>
        /// Unbox primitive array of GmsvEnterToPvPLobby
        /// </summary>
        public static void Unbox_GmsvEnterToPvPLobby(out GmsvEnterToPvPLobby[] x, IDecoded o)
        {
            // Each entry is decoded in order into the matching index of the result.
            var a = o.UnboxArray();
            x = new GmsvEnterToPvPLobby[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvEnterToPvPLobby(out x[i], a[i]);
        }

        /// <summary>
        /// Box primitive GmsvEnterToPvPLobby
        /// </summary>
        public static object Box(GmsvEnterToPvPLobby x)
        {
            // The order is contestUID then mapID, mirroring the a[0] and a[1] reads in Unbox. The
            // two field converters differ, so a swap would feed each value to the wrong converter.
            return new object[]
            {
                Box_PvPContestUID(x.contestUID),
                Box_MapId(x.mapID)
            };
        }

        /// <summary>
        /// Box primitive array of GmsvEnterToPvPLobby
        /// </summary>
        public static object Box(GmsvEnterToPvPLobby[] x)
        {
            // Boxes each record through the named variant; for example, two records give
            // [[c0,m0],[c1,m1]].
            return x.Select(y => Box_GmsvEnterToPvPLobby(y)).ToArray();
        }

        /// <summary>
        /// Box primitive GmsvEnterToPvPLobby
        /// </summary>
        public static object Box_GmsvEnterToPvPLobby(GmsvEnterToPvPLobby x)
        {
            // Has the same two-slot order as the plain Box overload and must change together with
            // it.
            return new object[]
            {
                Box_PvPContestUID(x.contestUID),
                Box_MapId(x.mapID)
            };
        }

        /// <summary>
        /// Box primitive array of GmsvEnterToPvPLobby
        /// </summary>
        public static object Box_GmsvEnterToPvPLobby(GmsvEnterToPvPLobby[] x)
        {
            // An empty array boxes to an empty object array.
            return x.Select(y => Box_GmsvEnterToPvPLobby(y)).ToArray();
        }

        /// <summary>
        /// Unbox primitive GmsvFailToEnterToPvPLobby
        /// </summary>
        public static void Unbox(out GmsvFailToEnterToPvPLobby x, IDecoded o)
        {
            // Created first so its single reason field can be written through an out argument.
            x = new GmsvFailToEnterToPvPLobby();
            var a = o.UnboxArray();
            // Slot 0 holds the reason, converted by its own reason unboxer.
            Unbox_ReasonFailedToEnterToPvPLobby(out x.reason, a[0]);
        }

        /// <summary>
        /// Unbox primitive array of GmsvFailToEnterToPvPLobby
        /// </summary>
        public static void Unbox(out GmsvFailToEnterToPvPLobby[] x, IDecoded o)
        {
            // One failure record is decoded per outer entry, keeping the input order.
            var a = o.UnboxArray();
            x = new GmsvFailToEnterToPvPLobby[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvFailToEnterToPvPLobby(out x[i], a[i]);
        }

        /// <summary>
        /// Unbox primitive GmsvFailToEnterToPvPLobby
        /// </summary>
        public static void Unbox_GmsvFailToEnterToPvPLobby(out GmsvFailToEnterToPvPLobby x, IDecoded o)
        {
            // Reads the same single-slot layout as the plain overload.
            x = new GmsvFailToEnterToPvPLobby();
            var a = o.UnboxArray();
            Unbox_ReasonFailedToEnterToPvPLobby(out x.reason, a[0]);
        }

        /// <summary>
        /// Unbox primitive array of GmsvFailToEnterToPvPLobby
        /// </summary>
        public static void Unbox_GmsvFailToEnterToPvPLobby(out GmsvFailToEnterToPvPLobby[] x, IDecoded o)
        {
            // Each inner entry must be an array whose index 0 is a boxed reason.
            var a = o.UnboxArray();
            x = new GmsvFailToEnterToPvPLobby[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvFailToEnterToPvPLobby(out x[i], a[i]);
        }

        /// <summary>
        /// Box primitive GmsvFailToEnterToPvPLobby
        /// </summary>
        public static object Box(GmsvFailToEnterToPvPLobby x)
        {
            // Boxes to a one-slot array holding only the converted reason.
            return new object[]
            {
                Box_ReasonFailedToEnterToPvPLobby(x.reason)
            };
        }

        /// <summary>
        /// Box primitive array of GmsvFailToEnterToPvPLobby
        /// </summary>
        public static object Box(GmsvFailToEnterToPvPLobby[] x)
        {
            // The output has one one-slot array per input record, in order.
            return x.Select(y => Box_GmsvFailToEnterToPvPLobby(y)).ToArray();
        }

        /// <summary>
        /// Box primitive GmsvFailToEnterToPvPLobby
        /// </summary>
        public static object Box_GmsvFailToEnterToPvPLobby(GmsvFailToEnterToPvPLobby x)
        {
            // Must match the plain Box overload so the reason stays at index 0.
            return new object[]
            {
                Box_ReasonFailedToEnterToPvPLobby(x.reason)
            };
        }

        /// <summary>
        /// Box primitive array of GmsvFailToEnterToPvPLobby
        /// </summary>
        public static object Box_GmsvFailToEnterToPvPLobby(GmsvFailToEnterToPvPLobby[] x)
        {
            // For example, three failures box to [[r0],[r1],[r2]].
            return x.Select(y => Box_GmsvFailToEnterToPvPLobby(y)).ToArray();
        }

        /// <summary>
        /// Unbox primitive AnnouncementSchedule
        /// </summary>
        public static void Unbox(out AnnouncementSchedule x, IDecoded o)
        {
            // The schedule has five positional fields, so the decoded array must provide indices 0
            // through 4.
            x = new AnnouncementSchedule();
            var a = o.UnboxArray();
            // The message text sits at index 0.
            Unbox_string(out x.message, a[0]);
            // The start and end times both use Unbox_ServerTime, so only their positions tell them
            // apart: start at 1 and end at 2. Swapping these lines would silently exchange the two
            // dates.
            Unbox_ServerTime(out x.startDate, a[1]);
            Unbox_ServerTime(out x.endDate, a[2]);
            // The replication count is an sbyte, so it carries values from -128 to 127.
            Unbox_sbyte(out x.numberOfReplications, a[3]);
            // The showable flag is the last slot, at index 4.
            Unbox_bool(out x.showable, a[4]);
        }

        /// <summary>
        /// Unbox primitive array of AnnouncementSchedule
        /// </summary>
        public static void Unbox(out AnnouncementSchedule[] x, IDecoded o)
        {
            // Each outer entry is decoded as a full five-slot schedule.
            var a = o.UnboxArray();
            x = new AnnouncementSchedule[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_AnnouncementSchedule(out x[i], a[i]);
        }

        /// <summary>
        /// Unbox primitive AnnouncementSchedule
        /// </summary>
        public static void Unbox_AnnouncementSchedule(out AnnouncementSchedule x, IDecoded o)
        {
            // Reads the same five-slot order as the plain overload above; the two must stay
            // aligned.
            x = new AnnouncementSchedule();
            var a = o.UnboxArray();
            Unbox_string(out x.message, a[0]);
            Unbox_ServerTime(out x.startDate, a[1]);
            Unbox_ServerTime(out x.endDate, a[2]);
            Unbox_sbyte(out x.numberOfReplications, a[3]);
            Unbox_bool(out x.showable, a[4]);
        }

        /// <summary>
        /// Unbox primitive array of AnnouncementSchedule
        /// </summary>
        public static void Unbox_AnnouncementSchedule(out AnnouncementSchedule[] x, IDecoded o)
        {
            // The result array has one schedule per decoded entry, in the same order.
            var a = o.UnboxArray();
            x = new AnnouncementSchedule[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_AnnouncementSchedule(out x[i], a[i]);
        }

        /// <summary>
        /// Box primitive AnnouncementSchedule
        /// </summary>
        public static object Box(AnnouncementSchedule x)
        {
            // Builds the five-slot layout [message, startDate, endDate, numberOfReplications,
            // showable]. For example, a schedule with 3 replications that is showable boxes with 3
            // at index 3 and true at index 4.
            return new object[]
            {
                Box_string(x.message),
                Box_ServerTime(x.startDate),
                Box_ServerTime(x.endDate),
                Box_sbyte(x.numberOfReplications),
                Box_bool(x.showable)
            };
        }

        /// <summary>
        /// Box primitive array of AnnouncementSchedule
        /// </summary>
        public static object Box(AnnouncementSchedule[] x)
        {
            // Each schedule becomes its own five-slot array inside the outer array.
            return x.Select(y => Box_AnnouncementSchedule(y)).ToArray();
        }

        /// <summary>
        /// Box primitive AnnouncementSchedule
        /// </summary>
        public static object Box_AnnouncementSchedule(AnnouncementSchedule x)
        {
            // Must list the fields in exactly the order that Unbox reads them, message first and
            // showable last.
            return new object[]
            {
                Box_string(x.message),
                Box_ServerTime(x.startDate),
                Box_ServerTime(x.endDate),
                Box_sbyte(x.numberOfReplications),
                Box_bool(x.showable)
            };
        }

        /// <summary>
        /// Box primitive array of AnnouncementSchedule
        /// </summary>
        public static object Box_AnnouncementSchedule(AnnouncementSchedule[] x)
        {
            // An empty schedule array boxes to an empty object array.
            return x.Select(y => Box_AnnouncementSchedule(y)).ToArray();
        }

        /// <summary>
        /// Unbox primitive GmsvRequestAnnouncementSchedule
        /// </summary>
        public static void Unbox(out GmsvRequestAnnouncementSchedule x, IDecoded o)
        {
            // This request has no fields, so a freshly created record is the whole result.
            x = new GmsvRequestAnnouncementSchedule();
            // The payload is still read as an array, matching the empty object array that Box
            // produces. Its contents are discarded, so any elements it holds are ignored.
            o.UnboxArray();
        }

        /// <summary>
        /// Unbox primitive array of GmsvRequestAnnouncementSchedule
        /// </summary>
        public static void Unbox(out GmsvRequestAnnouncementSchedule[] x, IDecoded o)
        {
            // An array of field-less requests decodes to one empty record per outer entry.
            var a = o.UnboxArray();
            x = new GmsvRequestAnnouncementSchedule[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvRequestAnnouncementSchedule(out x[i], a[i]);
        }

        /// <summary>
        /// Unbox primitive GmsvRequestAnnouncementSchedule
        /// </summary>
        public static void Unbox_GmsvRequestAnnouncementSchedule(out GmsvRequestAnnouncementSchedule x, IDecoded o)
        {
            // Reads the payload as an array and keeps nothing from it, just like the plain
            // overload.
            x = new GmsvRequestAnnouncementSchedule();
            o.UnboxArray();
        }

        /// <summary>
        /// Unbox primitive array of GmsvRequestAnnouncementSchedule
        /// </summary>
        public static void Unbox_GmsvRequestAnnouncementSchedule(out GmsvRequestAnnouncementSchedule[] x, IDecoded o)
        {
            // The outer length alone sets the result length, because every inner entry decodes to
            // an empty record.
            var a = o.UnboxArray();
            x = new GmsvRequestAnnouncementSchedule[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvRequestAnnouncementSchedule(out x[i], a[i]);
        }

        /// <summary>
        /// Box primitive GmsvRequestAnnouncementSchedule
        /// </summary>
        public static object Box(GmsvRequestAnnouncementSchedule x)
        {
            // A request with no fields boxes to an empty object array, which the Unbox side reads
            // as an array without indexing into it.
            return new object[0];
        }

        /// <summary>
        /// Box primitive array of GmsvRequestAnnouncementSchedule
        /// </summary>
        public static object Box(GmsvRequestAnnouncementSchedule[] x)
        {
            // For example, two requests box to [[],[]], one empty array per request.
            return x.Select(y => Box_GmsvRequestAnnouncementSchedule(y)).ToArray();
        }

        /// <summary>
        /// Box primitive GmsvRequestAnnouncementSchedule
        /// </summary>
        public static object Box_GmsvRequestAnnouncementSchedule(GmsvRequestAnnouncementSchedule x)
        {
            // Returns an empty object array, the same as the plain overload.
            return new object[0];
        }

        /// <summary>
        /// Box primitive array of GmsvRequestAnnouncementSchedule
        /// </summary>
        public static object Box_GmsvRequestAnnouncementSchedule(GmsvRequestAnnouncementSchedule[] x)
        {
            // The output count equals the input count even though every inner array is empty.
            return x.Select(y => Box_GmsvRequestAnnouncementSchedule(y)).ToArray();
        }

        /// <summary>
        /// Unbox primitive GmsvAnnouncementSchedule
        /// </summary>
        public static void Unbox(out GmsvAnnouncementSchedule x, IDecoded o)
        {
            // Created first so the nested schedule can be written into it through an out argument.
            x = new GmsvAnnouncementSchedule();
            var a = o.UnboxArray();
            // Slot 0 holds a boxed schedule, which is itself a five-slot array. The declared type
            // of the schedule field selects the single or array Unbox_AnnouncementSchedule
            // overload.
            Unbox_AnnouncementSchedule(out x.schedule, a[0]);
        }

        /// <summary>
        /// Unbox primitive array of GmsvAnnouncementSchedule
        /// </summary>
        public static void Unbox(out GmsvAnnouncementSchedule[] x, IDecoded o)
        {
            // Each outer entry decodes to one message wrapping its schedule field.
            var a = o.UnboxArray();
            x = new GmsvAnnouncementSchedule[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvAnnouncementSchedule(out x[i], a[i]);
        }

        /// <summary>
        /// Unbox primitive GmsvAnnouncementSchedule
        /// </summary>
        public static void Unbox_GmsvAnnouncementSchedule(out GmsvAnnouncementSchedule x, IDecoded o)
        {
            // Reads the same layout as the plain overload, with the nested schedule at index 0.
            x = new GmsvAnnouncementSchedule();
            var a = o.UnboxArray();
            Unbox_AnnouncementSchedule(out x.schedule, a[0]);
        }

        /// <summary>
        /// Unbox primitive array of GmsvAnnouncementSchedule
        /// </summary>
        public static void Unbox_GmsvAnnouncementSchedule(out GmsvAnnouncementSchedule[] x, IDecoded o)
        {
            // Each entry is written in place at the index it came from.
            var a = o.UnboxArray();
            x = new GmsvAnnouncementSchedule[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvAnnouncementSchedule(out x[i], a[i]);
        }

        /// <summary>
        /// Box primitive GmsvAnnouncementSchedule
        /// </summary>
        public static object Box(GmsvAnnouncementSchedule x)
        {
            // When schedule is a single record, this boxes to [[message, start, end, reps,
            // showable]], one outer slot wrapping the five-slot schedule.
            return new object[]
            {
                Box_AnnouncementSchedule(x.schedule)
            };
        }

        /// <summary>
        /// Box primitive array of GmsvAnnouncementSchedule
        /// </summary>
        public static object Box(GmsvAnnouncementSchedule[] x)
        {
            // Each message becomes its own one-slot array, with its nested schedule inside.
            return x.Select(y => Box_GmsvAnnouncementSchedule(y)).ToArray();
        }

        /// <summary>
        /// Box primitive GmsvAnnouncementSchedule
        /// </summary>
        public static object Box_GmsvAnnouncementSchedule(GmsvAnnouncementSchedule x)
        {
            // Must wrap the schedule in the same single slot that Unbox reads at index 0.
            return new object[]
            {
                Box_AnnouncementSchedule(x.schedule)
            };
        }

        /// <summary>
        /// Box primitive array of GmsvAnnouncementSchedule
        /// </summary>
        public static object Box_GmsvAnnouncementSchedule(GmsvAnnouncementSchedule[] x)
        {
            // An empty message array boxes to an empty object array.
            return x.Select(y => Box_GmsvAnnouncementSchedule(y)).ToArray();
        }

        /// <summary>
        /// Unbox primitive SubEquipmentData
        /// </summary>
        public static void Unbox(out SubEquipmentData x, IDecoded o)
        {
            // Created first so the slot place and item data can be written into it through out
            // arguments.
            x = new SubEquipmentData();
            var a = o.UnboxArray();
            // Index 0 holds the slot place.
            Unbox_SubSlotPlace(out x.place, a[0]);
            // Index 1 holds the item data, converted by its own unboxer; the decoded array needs
            // at least two elements.
            Unbox_t_ItemData(out x.itemData, a[1]);
        }

        /// <summary>
        /// Unbox primitive array of SubEquipmentData
        /// </summary>
        public static void Unbox(out SubEquipmentData[] x, IDecoded o)
        {
            // Each outer entry decodes to one sub-equipment record, keeping the order.
            var a = o.UnboxArray();
            x = new SubEquipmentData[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_SubEquipmentData(out x[i], a[i]);
        }

        /// <summary>
        /// Unbox primitive SubEquipmentData
        /// </summary>
        public static void Unbox_SubEquipmentData(out SubEquipmentData x, IDecoded o)
        {
            // Reads the same two-slot layout as the plain overload: place, then itemData.
            x = new SubEquipmentData();
            var a = o.UnboxArray();
            Unbox_SubSlotPlace(out x.place, a[0]);
            Unbox_t_ItemData(out x.itemData, a[1]);
        }

        /// <summary>
        /// Unbox primitive array of SubEquipmentData
        /// </summary>
        public static void Unbox_SubEquipmentData(out SubEquipmentData[] x, IDecoded o)
        {
            // The list-record unboxer relies on this overload when its equipments field is an
            // array, so the two must agree on the per-entry layout.
            var a = o.UnboxArray();
            x = new SubEquipmentData[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_SubEquipmentData(out x[i], a[i]);
        }

        /// <summary>
        /// Box primitive SubEquipmentData
        /// </summary>
        public static object Box(SubEquipmentData x)
        {
            // The order place then itemData must match the a[0] and a[1] reads in Unbox.
            return new object[]
            {
                Box_SubSlotPlace(x.place),
                Box_t_ItemData(x.itemData)
            };
        }

        /// <summary>
        /// Box primitive array of SubEquipmentData
        /// </summary>
        public static object Box(SubEquipmentData[] x)
        {
            // For example, two entries box to [[place0,item0],[place1,item1]].
            return x.Select(y => Box_SubEquipmentData(y)).ToArray();
        }

        /// <summary>
        /// Box primitive SubEquipmentData
        /// </summary>
        public static object Box_SubEquipmentData(SubEquipmentData x)
        {
            // Builds the same two-slot layout as the plain overload; the list record's Box reaches
            // this variant through overload resolution.
            return new object[]
            {
                Box_SubSlotPlace(x.place),
                Box_t_ItemData(x.itemData)
            };
        }

        /// <summary>
        /// Box primitive array of SubEquipmentData
        /// </summary>
        public static object Box_SubEquipmentData(SubEquipmentData[] x)
        {
            // When the list record's equipments field is an array, its boxing goes through this
            // overload and yields one two-slot array per entry.
            return x.Select(y => Box_SubEquipmentData(y)).ToArray();
        }

        /// <summary>
        /// Unbox primitive SubEquipmentDataList
        /// </summary>
        public static void Unbox(out SubEquipmentDataList x, IDecoded o)
        {
            // Created first so both fields can be written into it through out arguments.
            x = new SubEquipmentDataList();
            var a = o.UnboxArray();
            // Index 0 holds the equip type.
            Unbox_e_EquipType(out x.type, a[0]);
            // Index 1 holds the equipments. The field's declared type decides whether the single
            // or array Unbox_SubEquipmentData overload runs; with an array, each inner entry is
            // decoded as a two-slot sub-equipment record.
            Unbox_SubEquipmentData(out x.equipments, a[1]);
        }

        /// <summary>
        /// Unbox primitive array of SubEquipmentDataList
        /// </summary>
        public static void Unbox(out SubEquipmentDataList[] x, IDecoded o)
        {
            // Each outer entry is decoded as one list record of type and equipments.
            var a = o.UnboxArray();
            x = new SubEquipmentDataList[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_SubEquipmentDataList(out x[i], a[i]);
        }

        /// <summary>
        /// Unbox primitive SubEquipmentDataList
        /// </summary>
        public static void Unbox_SubEquipmentDataList(out SubEquipmentDataList x, IDecoded o)
        {
            // Reads the same two-slot layout as the plain overload: type, then equipments.
            x = new SubEquipmentDataList();
            var a = o.UnboxArray();
            Unbox_e_EquipType(out x.type, a[0]);
            Unbox_SubEquipmentData(out x.equipments, a[1]);
        }

        /// <summary>
        /// Unbox primitive array of SubEquipmentDataList
        /// </summary>
        public static void Unbox_SubEquipmentDataList(out SubEquipmentDataList[] x, IDecoded o)
        {
            // The result keeps one list record per decoded entry, in the same order.
            var a = o.UnboxArray();
            x = new SubEquipmentDataList[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_SubEquipmentDataList(out x[i], a[i]);
        }

        /// <summary>
        /// Box primitive SubEquipmentDataList
        /// </summary>
        public static object Box(SubEquipmentDataList x)
        {
            // If equipments is an array holding two entries, this boxes to [type,
            // [[place0,item0],[place1,item1]]]; the equipments slot is itself a nested array.
            return new object[]
            {
                Box_e_EquipType(x.type),
                Box_SubEquipmentData(x.equipments)
            };
        }

        /// <summary>
        /// Box primitive array of SubEquipmentDataList
        /// </summary>
        public static object Box(SubEquipmentDataList[] x)
        {
            // Each list record becomes its own two-slot array.
            return x.Select(y => Box_SubEquipmentDataList(y)).ToArray();
        }

        /// <summary>
        /// Box primitive SubEquipmentDataList
        /// </summary>
        public static object Box_SubEquipmentDataList(SubEquipmentDataList x)
        {
            // Must keep type at index 0 and equipments at index 1, matching Unbox.
            return new object[]
            {
                Box_e_EquipType(x.type),
                Box_SubEquipmentData(x.equipments)
            };
        }

        /// <summary>
        /// Box primitive array of SubEquipmentDataList
        /// </summary>
        public static object Box_SubEquipmentDataList(SubEquipmentDataList[] x)
        {
            // An empty array of list records boxes to an empty object array.
            return x.Select(y => Box_SubEquipmentDataList(y)).ToArray();
        }

        /// <summary>
        /// Unbox primitive GmsvSyncSubEquipments
        /// </summary>
        public static void Unbox(out GmsvSyncSubEquipments x, IDecoded o)
        {
            // Created first so the equipments field can be written into it through an out
            // argument.
            x = new GmsvSyncSubEquipments();
            var a = o.UnboxArray();
            // Slot 0 holds the equipments list. The field's declared type selects the single or
            // array Unbox_SubEquipmentDataList overload.
            Unbox_SubEquipmentDataList(out x.equipments, a[0]);
        }

        /// <summary>
        /// Unbox primitive array of GmsvSyncSubEquipments
        /// </summary>
        public static void Unbox(out GmsvSyncSubEquipments[] x, IDecoded o)
        {
            // Each outer entry decodes to one sync message, keeping the order.
            var a = o.UnboxArray();
            x = new GmsvSyncSubEquipments[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvSyncSubEquipments(out x[i], a[i]);
        }

        /// <summary>
        /// Unbox primitive GmsvSyncSubEquipments
        /// </summary>
        public static void Unbox_GmsvSyncSubEquipments(out GmsvSyncSubEquipments x, IDecoded o)
        {
            // Reads the same single-slot layout as the plain overload above.
            x = new GmsvSyncSubEquipments();
            var a = o.UnboxArray();
            Unbox_SubEquipmentDataList(out x.equipments, a[0]);
        }

        /// <summary>
        /// Unbox primitive array of GmsvSyncSubEquipments
        /// </summary>
        public static void Unbox_GmsvSyncSubEquipments(out GmsvSyncSubEquipments[] x, IDecoded o)
        {
            // Each entry must itself be an array whose index 0 holds the boxed list data.
            var a = o.UnboxArray();
            x = new GmsvSyncSubEquipments[a.Length];
            for (var i = 0; i < a.Length; i++)
                Unbox_GmsvSyncSubEquipments(out x[i], a[i]);
        }

        /// <summary>
        /// Box primitive GmsvSyncSubEquipments
        /// </summary>
        public static object Box(GmsvSyncSubEquipments x)
        {
            // Boxes to a one-slot array holding the boxed list data, which nests list records and
            // then sub-equipment records. For example, with a single list record of type t holding
            // one entry, the result is [[t, [[place,item]]]].
            return new object[]
            {
                Box_SubEquipmentDataList(x.equipments)
            };
        }

    }
}
