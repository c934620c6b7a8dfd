/*
 * Converts guild ranking and guild message board messages between their typed form and a
 * positional encoding in which each message is an object array whose slots hold its fields in a
 * fixed order. Box builds that array by calling a per-field Box_ helper for each member. Unbox
 * reads an IDecoded value back as an array through UnboxArray and fills a new instance slot by
 * slot through the matching Unbox_ helpers. Each message type has plain Box and Unbox overloads
 * plus type-named Box_ and Unbox_ methods, and array variants that map element by element onto the
 * single-value forms. For every type, the slot order that Box writes must equal the index order
 * that Unbox reads, or fields decode into the wrong members.
 */
using System.Linq;

namespace SolteRex
{
    public static partial class Boxers
    {
        /// <summary>
        /// Decodes a list of ranking point entries. The outer encoding is an array with one slot
        /// per entry, and each slot is the three-slot entry array handed to the named single-value
        /// decoder. The result is sized from the encoded element count, so an empty encoding yields
        /// an empty array rather than null.
        /// </summary>
        public static void Unbox(
            out GmsvGuildRankingPointsFromCharacterUID[] x,
            IDecoded o)
        {
            // UnboxArray treats o as the outer list, and each element is passed on still encoded
            // so the entry decoder can unpack its own slots.
            var oa = o.UnboxArray();
            // Allocating to oa.Length first lets each element be decoded straight into its slot
            // through out x[i], so no temporary list or copy is needed.
            x = new GmsvGuildRankingPointsFromCharacterUID[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_GmsvGuildRankingPointsFromCharacterUID(out x[i], oa[i]);
        }

        /// <summary>
        /// Reads an entry from three positional slots: slot 0 is the character id, slot 1 the
        /// guild's point data and slot 2 the member's point data. Slots after index 2 are not read,
        /// so extra trailing elements are ignored.
        /// </summary>
        public static void Unbox_GmsvGuildRankingPointsFromCharacterUID(
            out GmsvGuildRankingPointsFromCharacterUID x,
            IDecoded o)
        {
            // x is created first so that its members can be passed as out targets to the field
            // decoders below.
            x = new GmsvGuildRankingPointsFromCharacterUID();
            var oa = o.UnboxArray();
            Unbox_CharacterUID(out x.characterUID, oa[0]);
            // Slots 1 and 2 use the same point-data codec, so swapping them on only one side would
            // still decode without error but would exchange the guild and member values. Their
            // order must match what both Box forms write.
            Unbox_GuildRankingPointData(out x.dataForGuild, oa[1]);
            Unbox_GuildRankingPointData(out x.dataForMember, oa[2]);
        }

        /// <summary>
        /// Performs the same element-wise decoding as the overloaded Unbox for this array type.
        /// Both routes end in the single-entry decoder, so a change to the entry layout is made
        /// there and in the two Box forms.
        /// </summary>
        public static void Unbox_GmsvGuildRankingPointsFromCharacterUID(
            out GmsvGuildRankingPointsFromCharacterUID[] x,
            IDecoded o)
        {
            var oa = o.UnboxArray();
            x = new GmsvGuildRankingPointsFromCharacterUID[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_GmsvGuildRankingPointsFromCharacterUID(out x[i], oa[i]);
        }

        /// <summary>
        /// Writes the entry as a three-slot object array in the order character id, guild data,
        /// member data, matching the indices read by Unbox_GmsvGuildRankingPointsFromCharacterUID.
        /// The same list is repeated in Box_GmsvGuildRankingPointsFromCharacterUID, so a layout
        /// change has to be made in both.
        /// </summary>
        public static object Box(
            GmsvGuildRankingPointsFromCharacterUID x)
        {
            return new object[]
            {
                Box_CharacterUID(x.characterUID),
                Box_GuildRankingPointData(x.dataForGuild),
                Box_GuildRankingPointData(x.dataForMember)
            };
        }

        /// <summary>
        /// Boxes each entry through the named single-value encoder and collects the results into an
        /// outer object array whose length equals x.Length. For example, two entries give an array
        /// holding two three-slot arrays. An empty array boxes to an empty object array, while a
        /// null array makes Select throw ArgumentNullException.
        /// </summary>
        public static object Box(
            GmsvGuildRankingPointsFromCharacterUID[] x)
        {
            // ToArray runs the projection immediately, so the returned value holds finished boxed
            // entries rather than a deferred query that would box again on each enumeration.
            return x
                .Select(y => Box_GmsvGuildRankingPointsFromCharacterUID(y))
                .ToArray();
        }

        /// <summary>
        /// Named form used by the array encoders. Its slot order is the layout the decoders of this
        /// type index against.
        /// </summary>
        public static object Box_GmsvGuildRankingPointsFromCharacterUID(
            GmsvGuildRankingPointsFromCharacterUID x)
        {
            return new object[]
            {
                Box_CharacterUID(x.characterUID),
                Box_GuildRankingPointData(x.dataForGuild),
                Box_GuildRankingPointData(x.dataForMember)
            };
        }

        /// <summary>
        /// Identical to the overloaded array Box above; either can be called, and both produce one
        /// nested three-slot array per entry.
        /// </summary>
        public static object Box_GmsvGuildRankingPointsFromCharacterUID(
            GmsvGuildRankingPointsFromCharacterUID[] x)
        {
            return x
                .Select(y => Box_GmsvGuildRankingPointsFromCharacterUID(y))
                .ToArray();
        }

        /// <summary>
        /// Decodes a message that carries no fields. The encoding is still read as an array, and
        /// the result is a fresh default instance. Box writes this type as an empty object array,
        /// so zero slots is its normal encoded form.
        /// </summary>
        public static void Unbox(
            out GmsvRequestGuildRankingGuideNotification x,
            IDecoded o)
        {
            x = new GmsvRequestGuildRankingGuideNotification();
            var oa = o.UnboxArray();
        }

        /// <summary>
        /// Array decoder for the field-less notification request. For example, an encoded list of
        /// three empty arrays yields three separate new instances, with no elements shared.
        /// </summary>
        public static void Unbox(
            out GmsvRequestGuildRankingGuideNotification[] x,
            IDecoded o)
        {
            var oa = o.UnboxArray();
            x = new GmsvRequestGuildRankingGuideNotification[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_GmsvRequestGuildRankingGuideNotification(out x[i], oa[i]);
        }

        /// <summary>
        /// Same as the overloaded single-value decoder above: no slot is indexed, so an array of
        /// any length, including zero, decodes to a default instance.
        /// </summary>
        public static void Unbox_GmsvRequestGuildRankingGuideNotification(
            out GmsvRequestGuildRankingGuideNotification x,
            IDecoded o)
        {
            x = new GmsvRequestGuildRankingGuideNotification();
            var oa = o.UnboxArray();
        }

        public static void Unbox_GmsvRequestGuildRankingGuideNotification(
            out GmsvRequestGuildRankingGuideNotification[] x,
            IDecoded o)
        {
            var oa = o.UnboxArray();
            x = new GmsvRequestGuildRankingGuideNotification[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_GmsvRequestGuildRankingGuideNotification(out x[i], oa[i]);
        }

        /// <summary>
        /// Encodes the request as an empty object array because the type has no fields to write.
        /// Unbox reads no slots back, so a new field needs a matching index on both sides.
        /// </summary>
        public static object Box(
            GmsvRequestGuildRankingGuideNotification x)
        {
            return new object[]
            {
            };
        }

        /// <summary>
        /// Each element becomes its own empty array, so the outer length is the only thing that
        /// records how many requests there were.
        /// </summary>
        public static object Box(
            GmsvRequestGuildRankingGuideNotification[] x)
        {
            return x
                .Select(y => Box_GmsvRequestGuildRankingGuideNotification(y))
                .ToArray();
        }

        public static object Box_GmsvRequestGuildRankingGuideNotification(
            GmsvRequestGuildRankingGuideNotification x)
        {
            return new object[]
            {
            };
        }

        public static object Box_GmsvRequestGuildRankingGuideNotification(
            GmsvRequestGuildRankingGuideNotification[] x)
        {
            return x
                .Select(y => Box_GmsvRequestGuildRankingGuideNotification(y))
                .ToArray();
        }

        /// <summary>
        /// The payload is nested one level deep: slot 0 holds the encoding produced by
        /// Box_GuildRankingGuideNotification, not the notification's fields directly, and it is
        /// decoded by the matching Unbox_ helper.
        /// </summary>
        public static void Unbox(
            out GmsvGuildRankingGuideNotification x,
            IDecoded o)
        {
            x = new GmsvGuildRankingGuideNotification();
            var oa = o.UnboxArray();
            Unbox_GuildRankingGuideNotification(out x.notification, oa[0]);
        }

        public static void Unbox(
            out GmsvGuildRankingGuideNotification[] x,
            IDecoded o)
        {
            var oa = o.UnboxArray();
            x = new GmsvGuildRankingGuideNotification[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_GmsvGuildRankingGuideNotification(out x[i], oa[i]);
        }

        /// <summary>
        /// Duplicates the body of the overloaded decoder above, so a change in slot layout has to
        /// be made in both.
        /// </summary>
        public static void Unbox_GmsvGuildRankingGuideNotification(
            out GmsvGuildRankingGuideNotification x,
            IDecoded o)
        {
            x = new GmsvGuildRankingGuideNotification();
            var oa = o.UnboxArray();
            Unbox_GuildRankingGuideNotification(out x.notification, oa[0]);
        }

        public static void Unbox_GmsvGuildRankingGuideNotification(
            out GmsvGuildRankingGuideNotification[] x,
            IDecoded o)
        {
            var oa = o.UnboxArray();
            x = new GmsvGuildRankingGuideNotification[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_GmsvGuildRankingGuideNotification(out x[i], oa[i]);
        }

        /// <summary>
        /// Wraps the notification in a one-element array. The encoded form is an array with the
        /// notification's own encoding at index 0, which is where both decoders look for it.
        /// </summary>
        public static object Box(
            GmsvGuildRankingGuideNotification x)
        {
            return new object[]
            {
                Box_GuildRankingGuideNotification(x.notification)
            };
        }

        /// <summary>
        /// An empty input gives an empty outer array. Each non-empty element becomes a one-slot
        /// array wrapping its notification.
        /// </summary>
        public static object Box(
            GmsvGuildRankingGuideNotification[] x)
        {
            return x
                .Select(y => Box_GmsvGuildRankingGuideNotification(y))
                .ToArray();
        }

        public static object Box_GmsvGuildRankingGuideNotification(
            GmsvGuildRankingGuideNotification x)
        {
            return new object[]
            {
                Box_GuildRankingGuideNotification(x.notification)
            };
        }

        public static object Box_GmsvGuildRankingGuideNotification(
            GmsvGuildRankingGuideNotification[] x)
        {
            return x
                .Select(y => Box_GmsvGuildRankingGuideNotification(y))
                .ToArray();
        }

        /// <summary>
        /// Reads a board fetch request: slot 0 is the guild id and slot 1 the last-updated server
        /// time, in the same order that both Box forms write them.
        /// </summary>
        public static void Unbox(
            out GmsvRequestGuildMessageBoardStories x,
            IDecoded o)
        {
            x = new GmsvRequestGuildMessageBoardStories();
            var oa = o.UnboxArray();
            // Every message board message in this file puts the guild id at index 0, so slot 0
            // holds a guild id for all of these types.
            Unbox_GuildID(out x.guildId, oa[0]);
            Unbox_ServerTime(out x.lastUpdatedDateTime, oa[1]);
        }

        public static void Unbox(
            out GmsvRequestGuildMessageBoardStories[] x,
            IDecoded o)
        {
            var oa = o.UnboxArray();
            x = new GmsvRequestGuildMessageBoardStories[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_GmsvRequestGuildMessageBoardStories(out x[i], oa[i]);
        }

        /// <summary>
        /// Duplicate of the overloaded decoder above; both read guild id then time, and must change
        /// together.
        /// </summary>
        public static void Unbox_GmsvRequestGuildMessageBoardStories(
            out GmsvRequestGuildMessageBoardStories x,
            IDecoded o)
        {
            x = new GmsvRequestGuildMessageBoardStories();
            var oa = o.UnboxArray();
            Unbox_GuildID(out x.guildId, oa[0]);
            Unbox_ServerTime(out x.lastUpdatedDateTime, oa[1]);
        }

        public static void Unbox_GmsvRequestGuildMessageBoardStories(
            out GmsvRequestGuildMessageBoardStories[] x,
            IDecoded o)
        {
            var oa = o.UnboxArray();
            x = new GmsvRequestGuildMessageBoardStories[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_GmsvRequestGuildMessageBoardStories(out x[i], oa[i]);
        }

        /// <summary>
        /// Writes the guild id then the server time as a two-slot array; reversing them would make
        /// the decoders pass the time to the guild id codec.
        /// </summary>
        public static object Box(
            GmsvRequestGuildMessageBoardStories x)
        {
            return new object[]
            {
                Box_GuildID(x.guildId),
                Box_ServerTime(x.lastUpdatedDateTime)
            };
        }

        public static object Box(
            GmsvRequestGuildMessageBoardStories[] x)
        {
            return x
                .Select(y => Box_GmsvRequestGuildMessageBoardStories(y))
                .ToArray();
        }

        public static object Box_GmsvRequestGuildMessageBoardStories(
            GmsvRequestGuildMessageBoardStories x)
        {
            return new object[]
            {
                Box_GuildID(x.guildId),
                Box_ServerTime(x.lastUpdatedDateTime)
            };
        }

        public static object Box_GmsvRequestGuildMessageBoardStories(
            GmsvRequestGuildMessageBoardStories[] x)
        {
            return x
                .Select(y => Box_GmsvRequestGuildMessageBoardStories(y))
                .ToArray();
        }

        /// <summary>
        /// Reads the board reply from four slots in this order: guild id, the noChange flag, the
        /// last-updated time and the stories. All four are decoded whatever the flag's value, so
        /// the stories slot must be present even when noChange is set.
        /// </summary>
        public static void Unbox(
            out GmsvReplyGuildMessageBoardStories x,
            IDecoded o)
        {
            x = new GmsvReplyGuildMessageBoardStories();
            var oa = o.UnboxArray();
            Unbox_GuildID(out x.guildId, oa[0]);
            Unbox_bool(out x.noChange, oa[1]);
            Unbox_ServerTime(out x.lastUpdatedDateTime, oa[2]);
            // Index 3 is decoded as one member by the story parameter codec, and its result is
            // stored in stories as returned.
            Unbox_MessageBoardStoryParam(out x.stories, oa[3]);
        }

        public static void Unbox(
            out GmsvReplyGuildMessageBoardStories[] x,
            IDecoded o)
        {
            var oa = o.UnboxArray();
            x = new GmsvReplyGuildMessageBoardStories[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_GmsvReplyGuildMessageBoardStories(out x[i], oa[i]);
        }

        /// <summary>
        /// Same four-slot read as the overloaded decoder; keep the indices 0 to 3 identical in
        /// both.
        /// </summary>
        public static void Unbox_GmsvReplyGuildMessageBoardStories(
            out GmsvReplyGuildMessageBoardStories x,
            IDecoded o)
        {
            x = new GmsvReplyGuildMessageBoardStories();
            var oa = o.UnboxArray();
            Unbox_GuildID(out x.guildId, oa[0]);
            Unbox_bool(out x.noChange, oa[1]);
            Unbox_ServerTime(out x.lastUpdatedDateTime, oa[2]);
            Unbox_MessageBoardStoryParam(out x.stories, oa[3]);
        }

        public static void Unbox_GmsvReplyGuildMessageBoardStories(
            out GmsvReplyGuildMessageBoardStories[] x,
            IDecoded o)
        {
            var oa = o.UnboxArray();
            x = new GmsvReplyGuildMessageBoardStories[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_GmsvReplyGuildMessageBoardStories(out x[i], oa[i]);
        }

        /// <summary>
        /// Writes the four slots in the order the decoders read them. Inserting or moving a field,
        /// such as noChange, would shift every later index.
        /// </summary>
        public static object Box(
            GmsvReplyGuildMessageBoardStories x)
        {
            return new object[]
            {
                Box_GuildID(x.guildId),
                Box_bool(x.noChange),
                Box_ServerTime(x.lastUpdatedDateTime),
                Box_MessageBoardStoryParam(x.stories)
            };
        }

        /// <summary>
        /// Produces one four-slot array per reply. For example, three replies give an outer array
        /// of length 3.
        /// </summary>
        public static object Box(
            GmsvReplyGuildMessageBoardStories[] x)
        {
            return x
                .Select(y => Box_GmsvReplyGuildMessageBoardStories(y))
                .ToArray();
        }

        public static object Box_GmsvReplyGuildMessageBoardStories(
            GmsvReplyGuildMessageBoardStories x)
        {
            return new object[]
            {
                Box_GuildID(x.guildId),
                Box_bool(x.noChange),
                Box_ServerTime(x.lastUpdatedDateTime),
                Box_MessageBoardStoryParam(x.stories)
            };
        }

        public static object Box_GmsvReplyGuildMessageBoardStories(
            GmsvReplyGuildMessageBoardStories[] x)
        {
            return x
                .Select(y => Box_GmsvReplyGuildMessageBoardStories(y))
                .ToArray();
        }

        /// <summary>
        /// Post request: slot 0 is the guild id and slot 1 the message text, decoded through the
        /// string codec.
        /// </summary>
        public static void Unbox(
            out GmsvRequestPostGuildMessageBoardStory x,
            IDecoded o)
        {
            x = new GmsvRequestPostGuildMessageBoardStory();
            var oa = o.UnboxArray();
            Unbox_GuildID(out x.guildId, oa[0]);
            Unbox_string(out x.message, oa[1]);
        }

        /// <summary>
        /// For example, an encoded list of two posts has oa.Length 2, giving x of length 2, where
        /// x[0] and x[1] each come from a two-slot array holding a guild id and a message.
        /// </summary>
        public static void Unbox(
            out GmsvRequestPostGuildMessageBoardStory[] x,
            IDecoded o)
        {
            var oa = o.UnboxArray();
            x = new GmsvRequestPostGuildMessageBoardStory[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_GmsvRequestPostGuildMessageBoardStory(out x[i], oa[i]);
        }

        public static void Unbox_GmsvRequestPostGuildMessageBoardStory(
            out GmsvRequestPostGuildMessageBoardStory x,
            IDecoded o)
        {
            x = new GmsvRequestPostGuildMessageBoardStory();
            var oa = o.UnboxArray();
            Unbox_GuildID(out x.guildId, oa[0]);
            Unbox_string(out x.message, oa[1]);
        }

        public static void Unbox_GmsvRequestPostGuildMessageBoardStory(
            out GmsvRequestPostGuildMessageBoardStory[] x,
            IDecoded o)
        {
            var oa = o.UnboxArray();
            x = new GmsvRequestPostGuildMessageBoardStory[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_GmsvRequestPostGuildMessageBoardStory(out x[i], oa[i]);
        }

        /// <summary>
        /// Writes guild id then message, matching indices 0 and 1 in both post decoders.
        /// </summary>
        public static object Box(
            GmsvRequestPostGuildMessageBoardStory x)
        {
            return new object[]
            {
                Box_GuildID(x.guildId),
                Box_string(x.message)
            };
        }

        public static object Box(
            GmsvRequestPostGuildMessageBoardStory[] x)
        {
            return x
                .Select(y => Box_GmsvRequestPostGuildMessageBoardStory(y))
                .ToArray();
        }

        public static object Box_GmsvRequestPostGuildMessageBoardStory(
            GmsvRequestPostGuildMessageBoardStory x)
        {
            return new object[]
            {
                Box_GuildID(x.guildId),
                Box_string(x.message)
            };
        }

        public static object Box_GmsvRequestPostGuildMessageBoardStory(
            GmsvRequestPostGuildMessageBoardStory[] x)
        {
            return x
                .Select(y => Box_GmsvRequestPostGuildMessageBoardStory(y))
                .ToArray();
        }

        /// <summary>
        /// Post result reply: the guild id at slot 0, then the post result at slot 1, each decoded
        /// by its own codec.
        /// </summary>
        public static void Unbox(
            out GmsvReplyPostedGuildMessageBoardStoryResult x,
            IDecoded o)
        {
            x = new GmsvReplyPostedGuildMessageBoardStoryResult();
            var oa = o.UnboxArray();
            Unbox_GuildID(out x.guildId, oa[0]);
            Unbox_PostGuildMessageBoardResult(out x.result, oa[1]);
        }

        public static void Unbox(
            out GmsvReplyPostedGuildMessageBoardStoryResult[] x,
            IDecoded o)
        {
            var oa = o.UnboxArray();
            x = new GmsvReplyPostedGuildMessageBoardStoryResult[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_GmsvReplyPostedGuildMessageBoardStoryResult(out x[i], oa[i]);
        }

        public static void Unbox_GmsvReplyPostedGuildMessageBoardStoryResult(
            out GmsvReplyPostedGuildMessageBoardStoryResult x,
            IDecoded o)
        {
            x = new GmsvReplyPostedGuildMessageBoardStoryResult();
            var oa = o.UnboxArray();
            Unbox_GuildID(out x.guildId, oa[0]);
            Unbox_PostGuildMessageBoardResult(out x.result, oa[1]);
        }

        public static void Unbox_GmsvReplyPostedGuildMessageBoardStoryResult(
            out GmsvReplyPostedGuildMessageBoardStoryResult[] x,
            IDecoded o)
        {
            var oa = o.UnboxArray();
            x = new GmsvReplyPostedGuildMessageBoardStoryResult[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_GmsvReplyPostedGuildMessageBoardStoryResult(out x[i], oa[i]);
        }

        /// <summary>
        /// Two-slot encoding of the post result, in the same order as its decoders: guild id, then
        /// result.
        /// </summary>
        public static object Box(
            GmsvReplyPostedGuildMessageBoardStoryResult x)
        {
            return new object[]
            {
                Box_GuildID(x.guildId),
                Box_PostGuildMessageBoardResult(x.result)
            };
        }

        public static object Box(
            GmsvReplyPostedGuildMessageBoardStoryResult[] x)
        {
            return x
                .Select(y => Box_GmsvReplyPostedGuildMessageBoardStoryResult(y))
                .ToArray();
        }

        public static object Box_GmsvReplyPostedGuildMessageBoardStoryResult(
            GmsvReplyPostedGuildMessageBoardStoryResult x)
        {
            return new object[]
            {
                Box_GuildID(x.guildId),
                Box_PostGuildMessageBoardResult(x.result)
            };
        }

        public static object Box_GmsvReplyPostedGuildMessageBoardStoryResult(
            GmsvReplyPostedGuildMessageBoardStoryResult[] x)
        {
            return x
                .Select(y => Box_GmsvReplyPostedGuildMessageBoardStoryResult(y))
                .ToArray();
        }

        /// <summary>
        /// Modify request with three slots: guild id, target story id and replacement text. The
        /// remove request below shares the first two slots but has no third.
        /// </summary>
        public static void Unbox(
            out GmsvRequestModifyGuildMessageBoardStory x,
            IDecoded o)
        {
            x = new GmsvRequestModifyGuildMessageBoardStory();
            var oa = o.UnboxArray();
            Unbox_GuildID(out x.guildId, oa[0]);
            Unbox_GuildMessageBoardStoryID(out x.targetStoryId, oa[1]);
            // afterMessage sits at index 2, after the story id, and both Box forms must write it
            // in that position.
            Unbox_string(out x.afterMessage, oa[2]);
        }

        public static void Unbox(
            out GmsvRequestModifyGuildMessageBoardStory[] x,
            IDecoded o)
        {
            var oa = o.UnboxArray();
            x = new GmsvRequestModifyGuildMessageBoardStory[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_GmsvRequestModifyGuildMessageBoardStory(out x[i], oa[i]);
        }

        public static void Unbox_GmsvRequestModifyGuildMessageBoardStory(
            out GmsvRequestModifyGuildMessageBoardStory x,
            IDecoded o)
        {
            x = new GmsvRequestModifyGuildMessageBoardStory();
            var oa = o.UnboxArray();
            Unbox_GuildID(out x.guildId, oa[0]);
            Unbox_GuildMessageBoardStoryID(out x.targetStoryId, oa[1]);
            Unbox_string(out x.afterMessage, oa[2]);
        }

        public static void Unbox_GmsvRequestModifyGuildMessageBoardStory(
            out GmsvRequestModifyGuildMessageBoardStory[] x,
            IDecoded o)
        {
            var oa = o.UnboxArray();
            x = new GmsvRequestModifyGuildMessageBoardStory[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_GmsvRequestModifyGuildMessageBoardStory(out x[i], oa[i]);
        }

        /// <summary>
        /// Writes guild id, story id and new text in that order; the story id codec at slot 1 must
        /// match the one the decoders use.
        /// </summary>
        public static object Box(
            GmsvRequestModifyGuildMessageBoardStory x)
        {
            return new object[]
            {
                Box_GuildID(x.guildId),
                Box_GuildMessageBoardStoryID(x.targetStoryId),
                Box_string(x.afterMessage)
            };
        }

        public static object Box(
            GmsvRequestModifyGuildMessageBoardStory[] x)
        {
            return x
                .Select(y => Box_GmsvRequestModifyGuildMessageBoardStory(y))
                .ToArray();
        }

        public static object Box_GmsvRequestModifyGuildMessageBoardStory(
            GmsvRequestModifyGuildMessageBoardStory x)
        {
            return new object[]
            {
                Box_GuildID(x.guildId),
                Box_GuildMessageBoardStoryID(x.targetStoryId),
                Box_string(x.afterMessage)
            };
        }

        public static object Box_GmsvRequestModifyGuildMessageBoardStory(
            GmsvRequestModifyGuildMessageBoardStory[] x)
        {
            return x
                .Select(y => Box_GmsvRequestModifyGuildMessageBoardStory(y))
                .ToArray();
        }

        /// <summary>
        /// Modify reply: a guild id and an edit result. The remove reply at the end reads its
        /// result with the same EditGuildMessageBoardStoryResult codec, so both replies share one
        /// result encoding.
        /// </summary>
        public static void Unbox(
            out GmsvReplyModifyGuildMessageBoardStoryResult x,
            IDecoded o)
        {
            x = new GmsvReplyModifyGuildMessageBoardStoryResult();
            var oa = o.UnboxArray();
            Unbox_GuildID(out x.guildId, oa[0]);
            Unbox_EditGuildMessageBoardStoryResult(out x.result, oa[1]);
        }

        public static void Unbox(
            out GmsvReplyModifyGuildMessageBoardStoryResult[] x,
            IDecoded o)
        {
            var oa = o.UnboxArray();
            x = new GmsvReplyModifyGuildMessageBoardStoryResult[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_GmsvReplyModifyGuildMessageBoardStoryResult(out x[i], oa[i]);
        }

        public static void Unbox_GmsvReplyModifyGuildMessageBoardStoryResult(
            out GmsvReplyModifyGuildMessageBoardStoryResult x,
            IDecoded o)
        {
            x = new GmsvReplyModifyGuildMessageBoardStoryResult();
            var oa = o.UnboxArray();
            Unbox_GuildID(out x.guildId, oa[0]);
            Unbox_EditGuildMessageBoardStoryResult(out x.result, oa[1]);
        }

        public static void Unbox_GmsvReplyModifyGuildMessageBoardStoryResult(
            out GmsvReplyModifyGuildMessageBoardStoryResult[] x,
            IDecoded o)
        {
            var oa = o.UnboxArray();
            x = new GmsvReplyModifyGuildMessageBoardStoryResult[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_GmsvReplyModifyGuildMessageBoardStoryResult(out x[i], oa[i]);
        }

        /// <summary>
        /// Two-slot encoding of the modify reply, with the result written by the edit-result
        /// encoder that the remove reply's result also uses.
        /// </summary>
        public static object Box(
            GmsvReplyModifyGuildMessageBoardStoryResult x)
        {
            return new object[]
            {
                Box_GuildID(x.guildId),
                Box_EditGuildMessageBoardStoryResult(x.result)
            };
        }

        public static object Box(
            GmsvReplyModifyGuildMessageBoardStoryResult[] x)
        {
            return x
                .Select(y => Box_GmsvReplyModifyGuildMessageBoardStoryResult(y))
                .ToArray();
        }

        public static object Box_GmsvReplyModifyGuildMessageBoardStoryResult(
            GmsvReplyModifyGuildMessageBoardStoryResult x)
        {
            return new object[]
            {
                Box_GuildID(x.guildId),
                Box_EditGuildMessageBoardStoryResult(x.result)
            };
        }

        public static object Box_GmsvReplyModifyGuildMessageBoardStoryResult(
            GmsvReplyModifyGuildMessageBoardStoryResult[] x)
        {
            return x
                .Select(y => Box_GmsvReplyModifyGuildMessageBoardStoryResult(y))
                .ToArray();
        }

        /// <summary>
        /// Remove request with two slots, guild id and target story id, and no message text.
        /// </summary>
        public static void Unbox(
            out GmsvRequestRemoveGuildMessageBoardStory x,
            IDecoded o)
        {
            x = new GmsvRequestRemoveGuildMessageBoardStory();
            var oa = o.UnboxArray();
            Unbox_GuildID(out x.guildId, oa[0]);
            Unbox_GuildMessageBoardStoryID(out x.targetStoryId, oa[1]);
        }

        public static void Unbox(
            out GmsvRequestRemoveGuildMessageBoardStory[] x,
            IDecoded o)
        {
            var oa = o.UnboxArray();
            x = new GmsvRequestRemoveGuildMessageBoardStory[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_GmsvRequestRemoveGuildMessageBoardStory(out x[i], oa[i]);
        }

        public static void Unbox_GmsvRequestRemoveGuildMessageBoardStory(
            out GmsvRequestRemoveGuildMessageBoardStory x,
            IDecoded o)
        {
            x = new GmsvRequestRemoveGuildMessageBoardStory();
            var oa = o.UnboxArray();
            Unbox_GuildID(out x.guildId, oa[0]);
            Unbox_GuildMessageBoardStoryID(out x.targetStoryId, oa[1]);
        }

        public static void Unbox_GmsvRequestRemoveGuildMessageBoardStory(
            out GmsvRequestRemoveGuildMessageBoardStory[] x,
            IDecoded o)
        {
            var oa = o.UnboxArray();
            x = new GmsvRequestRemoveGuildMessageBoardStory[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_GmsvRequestRemoveGuildMessageBoardStory(out x[i], oa[i]);
        }

        /// <summary>
        /// Writes guild id then story id, the same prefix the modify request uses, so slots 0 and 1
        /// mean the same thing for both requests.
        /// </summary>
        public static object Box(
            GmsvRequestRemoveGuildMessageBoardStory x)
        {
            return new object[]
            {
                Box_GuildID(x.guildId),
                Box_GuildMessageBoardStoryID(x.targetStoryId)
            };
        }

        /// <summary>
        /// Boxes each removal request into its own two-slot array, with the outer length equal to
        /// x.Length.
        /// </summary>
        public static object Box(
            GmsvRequestRemoveGuildMessageBoardStory[] x)
        {
            return x
                .Select(y => Box_GmsvRequestRemoveGuildMessageBoardStory(y))
                .ToArray();
        }

        public static object Box_GmsvRequestRemoveGuildMessageBoardStory(
            GmsvRequestRemoveGuildMessageBoardStory x)
        {
            return new object[]
            {
                Box_GuildID(x.guildId),
                Box_GuildMessageBoardStoryID(x.targetStoryId)
            };
        }

        public static object Box_GmsvRequestRemoveGuildMessageBoardStory(
            GmsvRequestRemoveGuildMessageBoardStory[] x)
        {
            return x
                .Select(y => Box_GmsvRequestRemoveGuildMessageBoardStory(y))
                .ToArray();
        }

        /// <summary>
        /// Remove reply: the guild id at slot 0 and, at slot 1, a result decoded with the same
        /// codec used for the modify reply.
        /// </summary>
        public static void Unbox(
            out GmsvReplyRemoveGuildMessageBoardStoryResult x,
            IDecoded o)
        {
            x = new GmsvReplyRemoveGuildMessageBoardStoryResult();
            var oa = o.UnboxArray();
            Unbox_GuildID(out x.guildId, oa[0]);
            Unbox_EditGuildMessageBoardStoryResult(out x.result, oa[1]);
        }
    }
}
