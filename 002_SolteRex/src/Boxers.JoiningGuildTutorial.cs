/*
 * Converts guild-related message records to and from a generic positional form. Each record
 * becomes an object array whose slots hold its fields in a fixed order, and each array of records
 * becomes an object array of such arrays. Decoding reads an IDecoded value through UnboxArray,
 * picks fields by index and hands each slot to a per-field Unbox_ helper; encoding calls the
 * matching Box_ helper for each field. Every record type has two spellings of each direction, an
 * overload named Unbox/Box and a type-suffixed name, and the two bodies are identical. Decoding
 * relies only on position, so the slot order in Box and Unbox for one type must stay the same.
 */
using System.Linq;
namespace SolteRex
{
    public static partial class Boxers
    {
        /// <summary>
        /// Decodes a whole array of records. The outer encoded value is read as an array, and each
        /// of its elements is decoded as one record by the type-suffixed single-record method, so
        /// element i of the result comes from slot i of the input.
        /// </summary>
        public static void Unbox(out GmsvReplyRemoveGuildMessageBoardStoryResult[] x, IDecoded o)
        {

            // The result length comes from the encoded array, so an empty encoded array yields an
            // empty record array, not null.
            var oa = o.UnboxArray();
            // The array is allocated before the loop so that each element can be decoded directly
            // into its slot through out x[i0].
            x = new GmsvReplyRemoveGuildMessageBoardStoryResult[oa.Length];
            // For example, an encoded array of three elements gives oa.Length 3 and a new array of
            // three records. The loop then makes three calls, for i0 = 0, 1 and 2.
            for (int i0 = 0; i0 < oa.Length; i0++)
            {
#line 1 "too-long"
                Unbox_GmsvReplyRemoveGuildMessageBoardStoryResult(out x[i0], oa[i0]);
#line default
            }
        }
        /// <summary>
        /// Decodes one record laid out as [guildId, result]. Only slots 0 and 1 are read, so extra
        /// trailing slots are ignored. The field order must match what
        /// Box_GmsvReplyRemoveGuildMessageBoardStoryResult writes.
        /// </summary>
        public static void Unbox_GmsvReplyRemoveGuildMessageBoardStoryResult(out GmsvReplyRemoveGuildMessageBoardStoryResult x, IDecoded o)
        {
            // The record is created first so that the out fields below can be written into it one
            // at a time.
            x = new GmsvReplyRemoveGuildMessageBoardStoryResult();

            var oa = o.UnboxArray();
            // Slot 0 holds the guild identifier, which is decoded by the GuildID helper.
            Unbox_GuildID(out x.guildId, oa[0]);
            // Slot 1 holds the edit outcome, which is decoded by the
            // EditGuildMessageBoardStoryResult helper.
            Unbox_EditGuildMessageBoardStoryResult(out x.result, oa[1]);
        }

        /// <summary>
        /// Does the same array decoding as the Unbox overload above, so either name can be called.
        /// Both defer to the single-record method for each element.
        /// </summary>
        public static void Unbox_GmsvReplyRemoveGuildMessageBoardStoryResult(out GmsvReplyRemoveGuildMessageBoardStoryResult[] x, IDecoded o)
        {

            var oa = o.UnboxArray();
            x = new GmsvReplyRemoveGuildMessageBoardStoryResult[oa.Length];
            for (int i0 = 0; i0 < oa.Length; i0++)
            {
#line 1 "too-long"
                Unbox_GmsvReplyRemoveGuildMessageBoardStoryResult(out x[i0], oa[i0]);
#line default
            }
        }

        /// <summary>
        /// Encodes one record as a two-slot object array, guild identifier first and result second.
        /// This is the layout the matching decoders read back.
        /// </summary>
        public static object Box(GmsvReplyRemoveGuildMessageBoardStoryResult x)
        {
            return new object[] {
                Box_GuildID(x.guildId), 
                Box_EditGuildMessageBoardStoryResult(x.result), 
            };
        }

        /// <summary>
        /// Encodes an array by mapping each record through the single-record encoder with LINQ
        /// Select. The result is an object array of object arrays, and a null input array makes
        /// Select throw ArgumentNullException. For example, two records give an outer array of
        /// length 2 whose elements each have length 2.
        /// </summary>
        public static object Box(GmsvReplyRemoveGuildMessageBoardStoryResult[] x)
        {
#line 1 "too-long"
            return x.Select(y => Box_GmsvReplyRemoveGuildMessageBoardStoryResult(y)).ToArray();
#line default
        }

        /// <summary>
        /// Has the same body as the Box overload above. The array encoders in this class call this
        /// suffixed name rather than the overload.
        /// </summary>
        public static object Box_GmsvReplyRemoveGuildMessageBoardStoryResult(GmsvReplyRemoveGuildMessageBoardStoryResult x)
        {
            return new object[] {
                Box_GuildID(x.guildId), 
                Box_EditGuildMessageBoardStoryResult(x.result), 
            };
        }

        /// <summary>
        /// Identical to the Box array overload, and the output keeps the input order.
        /// </summary>
        public static object Box_GmsvReplyRemoveGuildMessageBoardStoryResult(GmsvReplyRemoveGuildMessageBoardStoryResult[] x)
        {
#line 1 "too-long"
            return x.Select(y => Box_GmsvReplyRemoveGuildMessageBoardStoryResult(y)).ToArray();
#line default
        }

        /// <summary>
        /// This record has no fields, so decoding only creates an empty instance.
        /// </summary>
        public static void Unbox(out GmsvRequestGuildMessageBoardGuideNotification x, IDecoded o)
        {
            x = new GmsvRequestGuildMessageBoardGuideNotification();

            // The encoded value is still read as an array, but its contents are never used.
            var oa = o.UnboxArray();
        }
        /// <summary>
        /// Array decoding for the field-less record. Only the element count decides how many empty
        /// records are produced.
        /// </summary>
        public static void Unbox(out GmsvRequestGuildMessageBoardGuideNotification[] x, IDecoded o)
        {

            var oa = o.UnboxArray();
            x = new GmsvRequestGuildMessageBoardGuideNotification[oa.Length];
            for (int i0 = 0; i0 < oa.Length; i0++)
            {
#line 1 "too-long"
                Unbox_GmsvRequestGuildMessageBoardGuideNotification(out x[i0], oa[i0]);
#line default
            }
        }
        /// <summary>
        /// Works like the Unbox overload above: it creates an empty record, reads the encoded array
        /// and ignores it.
        /// </summary>
        public static void Unbox_GmsvRequestGuildMessageBoardGuideNotification(out GmsvRequestGuildMessageBoardGuideNotification x, IDecoded o)
        {
            x = new GmsvRequestGuildMessageBoardGuideNotification();

            var oa = o.UnboxArray();
        }

        public static void Unbox_GmsvRequestGuildMessageBoardGuideNotification(out GmsvRequestGuildMessageBoardGuideNotification[] x, IDecoded o)
        {

            var oa = o.UnboxArray();
            x = new GmsvRequestGuildMessageBoardGuideNotification[oa.Length];
            for (int i0 = 0; i0 < oa.Length; i0++)
            {
#line 1 "too-long"
                Unbox_GmsvRequestGuildMessageBoardGuideNotification(out x[i0], oa[i0]);
#line default
            }
        }

        /// <summary>
        /// A field-less record encodes as an empty object array. The decoders accept this because
        /// they read no slots.
        /// </summary>
        public static object Box(GmsvRequestGuildMessageBoardGuideNotification x)
        {
            return new object[] {  };
        }

        /// <summary>
        /// Each element becomes its own empty object array, so three records encode as an outer
        /// array of three empty arrays.
        /// </summary>
        public static object Box(GmsvRequestGuildMessageBoardGuideNotification[] x)
        {
#line 1 "too-long"
            return x.Select(y => Box_GmsvRequestGuildMessageBoardGuideNotification(y)).ToArray();
#line default
        }

        public static object Box_GmsvRequestGuildMessageBoardGuideNotification(GmsvRequestGuildMessageBoardGuideNotification x)
        {
            return new object[] {  };
        }

        public static object Box_GmsvRequestGuildMessageBoardGuideNotification(GmsvRequestGuildMessageBoardGuideNotification[] x)
        {
#line 1 "too-long"
            return x.Select(y => Box_GmsvRequestGuildMessageBoardGuideNotification(y)).ToArray();
#line default
        }

        /// <summary>
        /// Another field-less record, which follows the same empty-array pattern as the
        /// guide-notification request above.
        /// </summary>
        public static void Unbox(out GmsvGuildMessageBoardGuideNotification x, IDecoded o)
        {
            x = new GmsvGuildMessageBoardGuideNotification();

            var oa = o.UnboxArray();
        }
        /// <summary>
        /// The element count of the encoded array sets the result length. Each element is read as
        /// an array, but its contents are not inspected.
        /// </summary>
        public static void Unbox(out GmsvGuildMessageBoardGuideNotification[] x, IDecoded o)
        {

            var oa = o.UnboxArray();
            x = new GmsvGuildMessageBoardGuideNotification[oa.Length];
            for (int i0 = 0; i0 < oa.Length; i0++)
            {
#line 1 "too-long"
                Unbox_GmsvGuildMessageBoardGuideNotification(out x[i0], oa[i0]);
#line default
            }
        }
        public static void Unbox_GmsvGuildMessageBoardGuideNotification(out GmsvGuildMessageBoardGuideNotification x, IDecoded o)
        {
            x = new GmsvGuildMessageBoardGuideNotification();

            var oa = o.UnboxArray();
        }

        public static void Unbox_GmsvGuildMessageBoardGuideNotification(out GmsvGuildMessageBoardGuideNotification[] x, IDecoded o)
        {

            var oa = o.UnboxArray();
            x = new GmsvGuildMessageBoardGuideNotification[oa.Length];
            for (int i0 = 0; i0 < oa.Length; i0++)
            {
#line 1 "too-long"
                Unbox_GmsvGuildMessageBoardGuideNotification(out x[i0], oa[i0]);
#line default
            }
        }

        /// <summary>
        /// Encodes to an empty object array, and nothing from the record is written.
        /// </summary>
        public static object Box(GmsvGuildMessageBoardGuideNotification x)
        {
            return new object[] {  };
        }

        public static object Box(GmsvGuildMessageBoardGuideNotification[] x)
        {
#line 1 "too-long"
            return x.Select(y => Box_GmsvGuildMessageBoardGuideNotification(y)).ToArray();
#line default
        }

        public static object Box_GmsvGuildMessageBoardGuideNotification(GmsvGuildMessageBoardGuideNotification x)
        {
            return new object[] {  };
        }

        public static object Box_GmsvGuildMessageBoardGuideNotification(GmsvGuildMessageBoardGuideNotification[] x)
        {
#line 1 "too-long"
            return x.Select(y => Box_GmsvGuildMessageBoardGuideNotification(y)).ToArray();
#line default
        }

        /// <summary>
        /// Decodes a two-slot record: style from slot 0 and timing from slot 1, both with the
        /// MessageDataId helper. Because the two slots share a type, swapping their order here or
        /// in Box would still decode without error but would exchange the two values.
        /// </summary>
        public static void Unbox(out GmsvRequestJoinableGuildList x, IDecoded o)
        {
            x = new GmsvRequestJoinableGuildList();

            var oa = o.UnboxArray();
            Unbox_MessageDataId(out x.style, oa[0]);
            Unbox_MessageDataId(out x.timing, oa[1]);
        }

        /// <summary>
        /// Array form of the joinable-list request. Each element is decoded as its own two-slot
        /// array.
        /// </summary>
        public static void Unbox(out GmsvRequestJoinableGuildList[] x, IDecoded o)
        {

            var oa = o.UnboxArray();
            x = new GmsvRequestJoinableGuildList[oa.Length];
            for (int i0 = 0; i0 < oa.Length; i0++)
            {
#line 1 "too-long"
                Unbox_GmsvRequestJoinableGuildList(out x[i0], oa[i0]);
#line default
            }
        }
        /// <summary>
        /// Uses the same two-slot layout as the overload above, so both have to change together if
        /// a field is added.
        /// </summary>
        public static void Unbox_GmsvRequestJoinableGuildList(out GmsvRequestJoinableGuildList x, IDecoded o)
        {
            x = new GmsvRequestJoinableGuildList();

            var oa = o.UnboxArray();
            Unbox_MessageDataId(out x.style, oa[0]);
            Unbox_MessageDataId(out x.timing, oa[1]);
        }

        public static void Unbox_GmsvRequestJoinableGuildList(out GmsvRequestJoinableGuildList[] x, IDecoded o)
        {

            var oa = o.UnboxArray();
            x = new GmsvRequestJoinableGuildList[oa.Length];
            for (int i0 = 0; i0 < oa.Length; i0++)
            {
#line 1 "too-long"
                Unbox_GmsvRequestJoinableGuildList(out x[i0], oa[i0]);
#line default
            }
        }

        /// <summary>
        /// Writes style and then timing, mirroring the slot indexes the decoders read.
        /// </summary>
        public static object Box(GmsvRequestJoinableGuildList x)
        {
            return new object[] {
                Box_MessageDataId(x.style), 
                Box_MessageDataId(x.timing), 
            };
        }

        public static object Box(GmsvRequestJoinableGuildList[] x)
        {
#line 1 "too-long"
            return x.Select(y => Box_GmsvRequestJoinableGuildList(y)).ToArray();
#line default
        }

        public static object Box_GmsvRequestJoinableGuildList(GmsvRequestJoinableGuildList x)
        {
            return new object[] {
                Box_MessageDataId(x.style), 
                Box_MessageDataId(x.timing), 
            };
        }

        public static object Box_GmsvRequestJoinableGuildList(GmsvRequestJoinableGuildList[] x)
        {
#line 1 "too-long"
            return x.Select(y => Box_GmsvRequestJoinableGuildList(y)).ToArray();
#line default
        }

        /// <summary>
        /// Decodes the joinable guild list reply. Slot 0 holds the list result, decoded by the
        /// JoinableGuildListResult helper, and slot 1 is passed whole to the JoinableGuild helper,
        /// which fills joinableGuilds.
        /// </summary>
        public static void Unbox(out GmsvJoinableGuildList x, IDecoded o)
        {
            x = new GmsvJoinableGuildList();

            var oa = o.UnboxArray();
            Unbox_JoinableGuildListResult(out x.result, oa[0]);
            Unbox_JoinableGuild(out x.joinableGuilds, oa[1]);
        }

        public static void Unbox(out GmsvJoinableGuildList[] x, IDecoded o)
        {

            var oa = o.UnboxArray();
            x = new GmsvJoinableGuildList[oa.Length];
            for (int i0 = 0; i0 < oa.Length; i0++)
            {
#line 1 "too-long"
                Unbox_GmsvJoinableGuildList(out x[i0], oa[i0]);
#line default
            }
        }
        /// <summary>
        /// Uses the same layout as the Unbox overload above: result from slot 0 and joinableGuilds
        /// from slot 1.
        /// </summary>
        public static void Unbox_GmsvJoinableGuildList(out GmsvJoinableGuildList x, IDecoded o)
        {
            x = new GmsvJoinableGuildList();

            var oa = o.UnboxArray();
            Unbox_JoinableGuildListResult(out x.result, oa[0]);
            Unbox_JoinableGuild(out x.joinableGuilds, oa[1]);
        }

        public static void Unbox_GmsvJoinableGuildList(out GmsvJoinableGuildList[] x, IDecoded o)
        {

            var oa = o.UnboxArray();
            x = new GmsvJoinableGuildList[oa.Length];
            for (int i0 = 0; i0 < oa.Length; i0++)
            {
#line 1 "too-long"
                Unbox_GmsvJoinableGuildList(out x[i0], oa[i0]);
#line default
            }
        }

        /// <summary>
        /// Writes result and then joinableGuilds; the second slot is whatever Box_JoinableGuild
        /// returns for that field.
        /// </summary>
        public static object Box(GmsvJoinableGuildList x)
        {
            return new object[] {
                Box_JoinableGuildListResult(x.result), 
                Box_JoinableGuild(x.joinableGuilds), 
            };
        }

        public static object Box(GmsvJoinableGuildList[] x)
        {
#line 1 "too-long"
            return x.Select(y => Box_GmsvJoinableGuildList(y)).ToArray();
#line default
        }

        public static object Box_GmsvJoinableGuildList(GmsvJoinableGuildList x)
        {
            return new object[] {
                Box_JoinableGuildListResult(x.result), 
                Box_JoinableGuild(x.joinableGuilds), 
            };
        }

        public static object Box_GmsvJoinableGuildList(GmsvJoinableGuildList[] x)
        {
#line 1 "too-long"
            return x.Select(y => Box_GmsvJoinableGuildList(y)).ToArray();
#line default
        }

        /// <summary>
        /// Field-less record: decoding yields a fresh instance whatever the encoded array contains.
        /// </summary>
        public static void Unbox(out GmsvCheckJoiningGuildTutorial x, IDecoded o)
        {
            x = new GmsvCheckJoiningGuildTutorial();

            var oa = o.UnboxArray();
        }
        public static void Unbox(out GmsvCheckJoiningGuildTutorial[] x, IDecoded o)
        {

            var oa = o.UnboxArray();
            x = new GmsvCheckJoiningGuildTutorial[oa.Length];
            for (int i0 = 0; i0 < oa.Length; i0++)
            {
#line 1 "too-long"
                Unbox_GmsvCheckJoiningGuildTutorial(out x[i0], oa[i0]);
#line default
            }
        }
        public static void Unbox_GmsvCheckJoiningGuildTutorial(out GmsvCheckJoiningGuildTutorial x, IDecoded o)
        {
            x = new GmsvCheckJoiningGuildTutorial();

            var oa = o.UnboxArray();
        }

        public static void Unbox_GmsvCheckJoiningGuildTutorial(out GmsvCheckJoiningGuildTutorial[] x, IDecoded o)
        {

            var oa = o.UnboxArray();
            x = new GmsvCheckJoiningGuildTutorial[oa.Length];
            for (int i0 = 0; i0 < oa.Length; i0++)
            {
#line 1 "too-long"
                Unbox_GmsvCheckJoiningGuildTutorial(out x[i0], oa[i0]);
#line default
            }
        }

        /// <summary>
        /// Encodes the field-less record as an empty object array.
        /// </summary>
        public static object Box(GmsvCheckJoiningGuildTutorial x)
        {
            return new object[] {  };
        }

        public static object Box(GmsvCheckJoiningGuildTutorial[] x)
        {
#line 1 "too-long"
            return x.Select(y => Box_GmsvCheckJoiningGuildTutorial(y)).ToArray();
#line default
        }

        public static object Box_GmsvCheckJoiningGuildTutorial(GmsvCheckJoiningGuildTutorial x)
        {
            return new object[] {  };
        }

        public static object Box_GmsvCheckJoiningGuildTutorial(GmsvCheckJoiningGuildTutorial[] x)
        {
#line 1 "too-long"
            return x.Select(y => Box_GmsvCheckJoiningGuildTutorial(y)).ToArray();
#line default
        }

        /// <summary>
        /// Single-slot record: only slot 0 is read and decoded into result, so the encoded array
        /// needs at least one element.
        /// </summary>
        public static void Unbox(out GmsvResultToCheckJoiningGuildTutorial x, IDecoded o)
        {
            x = new GmsvResultToCheckJoiningGuildTutorial();

            var oa = o.UnboxArray();
            // The check outcome is decoded by the CheckingJoiningGuildTutorialResult helper.
            Unbox_CheckingJoiningGuildTutorialResult(out x.result, oa[0]);
        }

        public static void Unbox(out GmsvResultToCheckJoiningGuildTutorial[] x, IDecoded o)
        {

            var oa = o.UnboxArray();
            x = new GmsvResultToCheckJoiningGuildTutorial[oa.Length];
            for (int i0 = 0; i0 < oa.Length; i0++)
            {
#line 1 "too-long"
                Unbox_GmsvResultToCheckJoiningGuildTutorial(out x[i0], oa[i0]);
#line default
            }
        }
        public static void Unbox_GmsvResultToCheckJoiningGuildTutorial(out GmsvResultToCheckJoiningGuildTutorial x, IDecoded o)
        {
            x = new GmsvResultToCheckJoiningGuildTutorial();

            var oa = o.UnboxArray();
            Unbox_CheckingJoiningGuildTutorialResult(out x.result, oa[0]);
        }

        public static void Unbox_GmsvResultToCheckJoiningGuildTutorial(out GmsvResultToCheckJoiningGuildTutorial[] x, IDecoded o)
        {

            var oa = o.UnboxArray();
            x = new GmsvResultToCheckJoiningGuildTutorial[oa.Length];
            for (int i0 = 0; i0 < oa.Length; i0++)
            {
#line 1 "too-long"
                Unbox_GmsvResultToCheckJoiningGuildTutorial(out x[i0], oa[i0]);
#line default
            }
        }

        /// <summary>
        /// Produces a one-element object array holding the encoded result, which the matching
        /// decoders read back from slot 0.
        /// </summary>
        public static object Box(GmsvResultToCheckJoiningGuildTutorial x)
        {
            return new object[] {
                Box_CheckingJoiningGuildTutorialResult(x.result), 
            };
        }

        public static object Box(GmsvResultToCheckJoiningGuildTutorial[] x)
        {
#line 1 "too-long"
            return x.Select(y => Box_GmsvResultToCheckJoiningGuildTutorial(y)).ToArray();
#line default
        }

        public static object Box_GmsvResultToCheckJoiningGuildTutorial(GmsvResultToCheckJoiningGuildTutorial x)
        {
            return new object[] {
                Box_CheckingJoiningGuildTutorialResult(x.result), 
            };
        }

        public static object Box_GmsvResultToCheckJoiningGuildTutorial(GmsvResultToCheckJoiningGuildTutorial[] x)
        {
#line 1 "too-long"
            return x.Select(y => Box_GmsvResultToCheckJoiningGuildTutorial(y)).ToArray();
#line default
        }

        /// <summary>
        /// Decodes the request that carries only the chosen guild's identifier, from slot 0. The
        /// field here is guildID, unlike guildId on the remove-story reply.
        /// </summary>
        public static void Unbox(out GmsvRequestToJoinChosenGuildForTutorial x, IDecoded o)
        {
            x = new GmsvRequestToJoinChosenGuildForTutorial();

            var oa = o.UnboxArray();
            Unbox_GuildID(out x.guildID, oa[0]);
        }

        public static void Unbox(out GmsvRequestToJoinChosenGuildForTutorial[] x, IDecoded o)
        {

            var oa = o.UnboxArray();
            x = new GmsvRequestToJoinChosenGuildForTutorial[oa.Length];
            for (int i0 = 0; i0 < oa.Length; i0++)
            {
#line 1 "too-long"
                Unbox_GmsvRequestToJoinChosenGuildForTutorial(out x[i0], oa[i0]);
#line default
            }
        }
        public static void Unbox_GmsvRequestToJoinChosenGuildForTutorial(out GmsvRequestToJoinChosenGuildForTutorial x, IDecoded o)
        {
            x = new GmsvRequestToJoinChosenGuildForTutorial();

            var oa = o.UnboxArray();
            Unbox_GuildID(out x.guildID, oa[0]);
        }

        public static void Unbox_GmsvRequestToJoinChosenGuildForTutorial(out GmsvRequestToJoinChosenGuildForTutorial[] x, IDecoded o)
        {

            var oa = o.UnboxArray();
            x = new GmsvRequestToJoinChosenGuildForTutorial[oa.Length];
            for (int i0 = 0; i0 < oa.Length; i0++)
            {
#line 1 "too-long"
                Unbox_GmsvRequestToJoinChosenGuildForTutorial(out x[i0], oa[i0]);
#line default
            }
        }

        /// <summary>
        /// Encodes the single guildID field into a one-slot object array.
        /// </summary>
        public static object Box(GmsvRequestToJoinChosenGuildForTutorial x)
        {
            return new object[] {
                Box_GuildID(x.guildID), 
            };
        }

        public static object Box(GmsvRequestToJoinChosenGuildForTutorial[] x)
        {
#line 1 "too-long"
            return x.Select(y => Box_GmsvRequestToJoinChosenGuildForTutorial(y)).ToArray();
#line default
        }

        public static object Box_GmsvRequestToJoinChosenGuildForTutorial(GmsvRequestToJoinChosenGuildForTutorial x)
        {
            return new object[] {
                Box_GuildID(x.guildID), 
            };
        }

        public static object Box_GmsvRequestToJoinChosenGuildForTutorial(GmsvRequestToJoinChosenGuildForTutorial[] x)
        {
#line 1 "too-long"
            return x.Select(y => Box_GmsvRequestToJoinChosenGuildForTutorial(y)).ToArray();
#line default
        }

        /// <summary>
        /// Reads the failure reason from slot 0 with the ResultOfJoiningGuildForTutorial helper,
        /// and reads no other slots.
        /// </summary>
        public static void Unbox(out GmsvFailedToJoinGuildForTutorial x, IDecoded o)
        {
            x = new GmsvFailedToJoinGuildForTutorial();

            var oa = o.UnboxArray();
            Unbox_ResultOfJoiningGuildForTutorial(out x.result, oa[0]);
        }

        public static void Unbox(out GmsvFailedToJoinGuildForTutorial[] x, IDecoded o)
        {

            var oa = o.UnboxArray();
            x = new GmsvFailedToJoinGuildForTutorial[oa.Length];
            for (int i0 = 0; i0 < oa.Length; i0++)
            {
#line 1 "too-long"
                Unbox_GmsvFailedToJoinGuildForTutorial(out x[i0], oa[i0]);
#line default
            }
        }
        public static void Unbox_GmsvFailedToJoinGuildForTutorial(out GmsvFailedToJoinGuildForTutorial x, IDecoded o)
        {
            x = new GmsvFailedToJoinGuildForTutorial();

            var oa = o.UnboxArray();
            Unbox_ResultOfJoiningGuildForTutorial(out x.result, oa[0]);
        }

        public static void Unbox_GmsvFailedToJoinGuildForTutorial(out GmsvFailedToJoinGuildForTutorial[] x, IDecoded o)
        {

            var oa = o.UnboxArray();
            x = new GmsvFailedToJoinGuildForTutorial[oa.Length];
            for (int i0 = 0; i0 < oa.Length; i0++)
            {
#line 1 "too-long"
                Unbox_GmsvFailedToJoinGuildForTutorial(out x[i0], oa[i0]);
#line default
            }
        }

        /// <summary>
        /// Encodes the failure result as a single slot.
        /// </summary>
        public static object Box(GmsvFailedToJoinGuildForTutorial x)
        {
            return new object[] {
                Box_ResultOfJoiningGuildForTutorial(x.result), 
            };
        }

        public static object Box(GmsvFailedToJoinGuildForTutorial[] x)
        {
#line 1 "too-long"
            return x.Select(y => Box_GmsvFailedToJoinGuildForTutorial(y)).ToArray();
#line default
        }

        public static object Box_GmsvFailedToJoinGuildForTutorial(GmsvFailedToJoinGuildForTutorial x)
        {
            return new object[] {
                Box_ResultOfJoiningGuildForTutorial(x.result), 
            };
        }

        public static object Box_GmsvFailedToJoinGuildForTutorial(GmsvFailedToJoinGuildForTutorial[] x)
        {
#line 1 "too-long"
            return x.Select(y => Box_GmsvFailedToJoinGuildForTutorial(y)).ToArray();
#line default
        }

        /// <summary>
        /// The success reply carries only the guild name, which is decoded from slot 0 by the
        /// string helper.
        /// </summary>
        public static void Unbox(out GmsvSuccessToJoinGuildForTutorial x, IDecoded o)
        {
            x = new GmsvSuccessToJoinGuildForTutorial();

            var oa = o.UnboxArray();
            Unbox_string(out x.guildName, oa[0]);
        }

        public static void Unbox(out GmsvSuccessToJoinGuildForTutorial[] x, IDecoded o)
        {

            var oa = o.UnboxArray();
            x = new GmsvSuccessToJoinGuildForTutorial[oa.Length];
            for (int i0 = 0; i0 < oa.Length; i0++)
            {
#line 1 "too-long"
                Unbox_GmsvSuccessToJoinGuildForTutorial(out x[i0], oa[i0]);
#line default
            }
        }
        public static void Unbox_GmsvSuccessToJoinGuildForTutorial(out GmsvSuccessToJoinGuildForTutorial x, IDecoded o)
        {
            x = new GmsvSuccessToJoinGuildForTutorial();

            var oa = o.UnboxArray();
            Unbox_string(out x.guildName, oa[0]);
        }

        public static void Unbox_GmsvSuccessToJoinGuildForTutorial(out GmsvSuccessToJoinGuildForTutorial[] x, IDecoded o)
        {

            var oa = o.UnboxArray();
            x = new GmsvSuccessToJoinGuildForTutorial[oa.Length];
            for (int i0 = 0; i0 < oa.Length; i0++)
            {
#line 1 "too-long"
                Unbox_GmsvSuccessToJoinGuildForTutorial(out x[i0], oa[i0]);
#line default
            }
        }

        /// <summary>
        /// Encodes guildName as the only slot, passing it to Box_string unchanged.
        /// </summary>
        public static object Box(GmsvSuccessToJoinGuildForTutorial x)
        {
            return new object[] {
                Box_string(x.guildName), 
            };
        }

        public static object Box(GmsvSuccessToJoinGuildForTutorial[] x)
        {
#line 1 "too-long"
            return x.Select(y => Box_GmsvSuccessToJoinGuildForTutorial(y)).ToArray();
#line default
        }

        public static object Box_GmsvSuccessToJoinGuildForTutorial(GmsvSuccessToJoinGuildForTutorial x)
        {
            return new object[] {
                Box_string(x.guildName), 
            };
        }

        public static object Box_GmsvSuccessToJoinGuildForTutorial(GmsvSuccessToJoinGuildForTutorial[] x)
        {
#line 1 "too-long"
            return x.Select(y => Box_GmsvSuccessToJoinGuildForTutorial(y)).ToArray();
#line default
        }

        /// <summary>
        /// Three-slot layout: style at 0 and timing at 1, as in the joinable-list request, plus
        /// alreadyShowingGuilds at 2, decoded by the GuildID helper. An encoded array with only two
        /// slots cannot be read by this method.
        /// </summary>
        public static void Unbox(out GmsvRequestToUpdateJoinableGuildList x, IDecoded o)
        {
            x = new GmsvRequestToUpdateJoinableGuildList();

            var oa = o.UnboxArray();
            Unbox_MessageDataId(out x.style, oa[0]);
            Unbox_MessageDataId(out x.timing, oa[1]);
            // Slot 2 is the extra field that sets this update request apart from the plain list
            // request, and it must stay the third slot in Box as well.
            Unbox_GuildID(out x.alreadyShowingGuilds, oa[2]);
        }

        public static void Unbox(out GmsvRequestToUpdateJoinableGuildList[] x, IDecoded o)
        {

            var oa = o.UnboxArray();
            x = new GmsvRequestToUpdateJoinableGuildList[oa.Length];
            for (int i0 = 0; i0 < oa.Length; i0++)
            {
#line 1 "too-long"
                Unbox_GmsvRequestToUpdateJoinableGuildList(out x[i0], oa[i0]);
#line default
            }
        }
        public static void Unbox_GmsvRequestToUpdateJoinableGuildList(out GmsvRequestToUpdateJoinableGuildList x, IDecoded o)
        {
            x = new GmsvRequestToUpdateJoinableGuildList();

            var oa = o.UnboxArray();
            Unbox_MessageDataId(out x.style, oa[0]);
            Unbox_MessageDataId(out x.timing, oa[1]);
            Unbox_GuildID(out x.alreadyShowingGuilds, oa[2]);
        }

        public static void Unbox_GmsvRequestToUpdateJoinableGuildList(out GmsvRequestToUpdateJoinableGuildList[] x, IDecoded o)
        {

            var oa = o.UnboxArray();
            x = new GmsvRequestToUpdateJoinableGuildList[oa.Length];
            for (int i0 = 0; i0 < oa.Length; i0++)
            {
#line 1 "too-long"
                Unbox_GmsvRequestToUpdateJoinableGuildList(out x[i0], oa[i0]);
#line default
            }
        }

        /// <summary>
        /// Writes style, timing and alreadyShowingGuilds in that order, matching the indexes 0, 1
        /// and 2 that the decoders read.
        /// </summary>
        public static object Box(GmsvRequestToUpdateJoinableGuildList x)
        {
            return new object[] {
                Box_MessageDataId(x.style), 
                Box_MessageDataId(x.timing), 
                Box_GuildID(x.alreadyShowingGuilds), 
            };
        }

        public static object Box(GmsvRequestToUpdateJoinableGuildList[] x)
        {
#line 1 "too-long"
            return x.Select(y => Box_GmsvRequestToUpdateJoinableGuildList(y)).ToArray();
#line default
        }

        public static object Box_GmsvRequestToUpdateJoinableGuildList(GmsvRequestToUpdateJoinableGuildList x)
        {
            return new object[] {
                Box_MessageDataId(x.style), 
                Box_MessageDataId(x.timing), 
                Box_GuildID(x.alreadyShowingGuilds), 
            };
        }

        public static object Box_GmsvRequestToUpdateJoinableGuildList(GmsvRequestToUpdateJoinableGuildList[] x)
        {
#line 1 "too-long"
            return x.Select(y => Box_GmsvRequestToUpdateJoinableGuildList(y)).ToArray();
#line default
        }

        /// <summary>
        /// Decodes a single-slot record whose m_MessageBody text is read from slot 0 with the
        /// string helper.
        /// </summary>
        public static void Unbox(out GmsvSendDebugCommand x, IDecoded o)
        {
            x = new GmsvSendDebugCommand();

            var oa = o.UnboxArray();
            // Only this one field is decoded, so any further slots in the encoded array are left
            // unread.
            Unbox_string(out x.m_MessageBody, oa[0]);
        }
    }
}
