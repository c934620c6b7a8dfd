/*
 * Converts guild-ranking records to and from a positional form in which each record is an array of
 * its fields in a fixed order. Decoding reads an IDecoded value as an array and hands each slot,
 * by index, to the matching per-field Unbox_ helper. Encoding builds an Object[] from the
 * per-field Box_ helpers in the same order. Most record types get two equal entry points each way:
 * a plain Unbox/Box overload and a type-named Unbox_X/Box_X one, plus array forms that map element
 * by element through the type-named single form. Records nest by placing an inner record's encoded
 * form in one slot, so the slot order of every type must match on both sides.
 */
using System;
using System.Linq;

namespace SolteRex
{
    public static partial class Boxers
    {
        #region Auto-Generated Boxer and Unboxer
        /// <summary>
        /// Array form used when a reward list is boxed. Each element is boxed by the single-element
        /// overload, and the results are gathered into an Object[] of the same length and order. A
        /// null array makes Select throw ArgumentNullException; an empty array gives an empty
        /// Object[].
        /// </summary>
        public static Object Box_GuildRankingReward(GuildRankingReward[] x)
        {
            // The lambda resolves to the single-element overload because y is one
            // GuildRankingReward rather than an array, so this method does not recurse into
            // itself.
            return x.Select(y => Box_GuildRankingReward(y)).ToArray();
        }

        /// <summary>
        /// Reads a GuildRankingData from a seven-slot array, where slot i must hold what
        /// Box(GuildRankingData) writes at position i. Slots past index 6 are never read, so extra
        /// trailing elements are ignored. A shorter array fails at the first index past its end.
        /// </summary>
        public static void Unbox(out GuildRankingData x, IDecoded o)
        {
            // The record is created before any slot is read so that each out call below has a
            // field to write into.
            x = new GuildRankingData();

            // UnboxArray exposes the encoded value as indexable slots with a Length. Each slot is
            // passed on as an IDecoded in turn, which is how nested records decode recursively.
            var arr = o.UnboxArray();

            // Slot order is the contract with the encoder: participateType 0, type 1, startingTime
            // 2, endTime 3, rewards 4, messageDataId 5, rewardURL 6. Reordering these lines
            // without changing Box to match would, for example, load the endTime value into
            // startingTime, since both use the same helper and nothing can tell them apart.
            Unbox_GuildRankingParticipateType(out x.participateType, arr[0]);
            Unbox_GuildRankingType(out x.type, arr[1]);
            Unbox_ServerTime(out x.startingTime, arr[2]);
            Unbox_ServerTime(out x.endTime, arr[3]);
            // The Unbox_GuildRankingReward overload that runs is chosen by the declared type of
            // rewards, so this slot is decoded as a single value or as a list exactly as that
            // field is typed.
            Unbox_GuildRankingReward(out x.rewards, arr[4]);
            Unbox_MessageDataId(out x.messageDataId, arr[5]);
            Unbox_string(out x.rewardURL, arr[6]);
        }

        /// <summary>
        /// Decodes a list of records. The outer array's length fixes the result's length, and
        /// element i comes from arr[i] through the single-record decoder. An empty encoded array
        /// yields a zero-length array rather than null; three encoded elements give indices 0 to 2
        /// in the same order.
        /// </summary>
        public static void Unbox(out GuildRankingData[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            // The length comes from the encoded input, so a list of n elements allocates exactly n
            // slots before any element is decoded.
            x = new GuildRankingData[arr.Length];

            for (int i = 0; i < arr.Length; ++i)
            {
                // Passing out x[i] lets the single decoder write straight into the array slot,
                // with no temporary.
                Unbox_GuildRankingData(out x[i], arr[i]);
            }
        }

        /// <summary>
        /// Same steps and slot layout as the plain Unbox overload above. The two must be changed
        /// together, or the same input would decode differently depending on which name a caller
        /// uses.
        /// </summary>
        public static void Unbox_GuildRankingData(out GuildRankingData x, IDecoded o)
        {
            x = new GuildRankingData();

            var arr = o.UnboxArray();

            Unbox_GuildRankingParticipateType(out x.participateType, arr[0]);
            Unbox_GuildRankingType(out x.type, arr[1]);
            Unbox_ServerTime(out x.startingTime, arr[2]);
            Unbox_ServerTime(out x.endTime, arr[3]);
            Unbox_GuildRankingReward(out x.rewards, arr[4]);
            Unbox_MessageDataId(out x.messageDataId, arr[5]);
            Unbox_string(out x.rewardURL, arr[6]);
        }

        /// <summary>
        /// Type-named twin of the list decoder above, with the same length and ordering rules; the
        /// array decoders use this name to reach the single form.
        /// </summary>
        public static void Unbox_GuildRankingData(out GuildRankingData[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GuildRankingData[arr.Length];

            for (int i = 0; i < arr.Length; ++i)
            {
                Unbox_GuildRankingData(out x[i], arr[i]);
            }
        }

        /// <summary>
        /// Builds the seven-slot array in the same order Unbox reads it, so decoding this result
        /// puts each field back in its own slot.
        /// </summary>
        public static Object Box(GuildRankingData x)
        {
            // The trailing comma after the last entry is allowed by C# and adds no eighth slot.
            return new Object[] {
                Box_GuildRankingParticipateType(x.participateType),
                Box_GuildRankingType(x.type),
                Box_ServerTime(x.startingTime),
                Box_ServerTime(x.endTime),
                Box_GuildRankingReward(x.rewards),
                Box_MessageDataId(x.messageDataId),
                Box_string(x.rewardURL),
            };
        }

        /// <summary>
        /// Boxes each element through Box_GuildRankingData. For example, two records become an
        /// outer Object[] of length 2 whose entries are each seven-slot arrays.
        /// </summary>
        public static Object Box(GuildRankingData[] x)
        {
            // ToArray runs the lazy Select at once. Later changes to the source array's slots
            // therefore do not change the returned array.
            return x.Select(y => Box_GuildRankingData(y)).ToArray();
        }

        /// <summary>
        /// Twin of Box(GuildRankingData) with an identical slot list. Both must stay in step with
        /// each other and with the two single decoders.
        /// </summary>
        public static Object Box_GuildRankingData(GuildRankingData x)
        {
            return new Object[] {
                Box_GuildRankingParticipateType(x.participateType),
                Box_GuildRankingType(x.type),
                Box_ServerTime(x.startingTime),
                Box_ServerTime(x.endTime),
                Box_GuildRankingReward(x.rewards),
                Box_MessageDataId(x.messageDataId),
                Box_string(x.rewardURL),
            };
        }

        /// <summary>
        /// Type-named list encoder. A null input throws from Select, and an empty input gives an
        /// empty array.
        /// </summary>
        public static Object Box_GuildRankingData(GuildRankingData[] x)
        {
            return x.Select(y => Box_GuildRankingData(y)).ToArray();
        }

        /// <summary>
        /// Client-facing variant of the ranking data with five slots; participateType and rewards
        /// are left out. The shared fields move down, so type is slot 0 here but slot 1 in
        /// GuildRankingData. Decoding a GuildRankingDataForClient array as GuildRankingData would
        /// hand startingTime, in slot 1, to Unbox_GuildRankingType and shift every later field.
        /// </summary>
        public static void Unbox(out GuildRankingDataForClient x, IDecoded o)
        {
            x = new GuildRankingDataForClient();

            var arr = o.UnboxArray();

            // Slots 0 to 4 are type, startingTime, endTime, messageDataId and rewardURL. The last
            // three keep the same relative order they have in the full record.
            Unbox_GuildRankingType(out x.type, arr[0]);
            Unbox_ServerTime(out x.startingTime, arr[1]);
            Unbox_ServerTime(out x.endTime, arr[2]);
            Unbox_MessageDataId(out x.messageDataId, arr[3]);
            Unbox_string(out x.rewardURL, arr[4]);
        }

        /// <summary>
        /// List decoder for the client form; element i is read from arr[i], and an empty input
        /// gives an empty array.
        /// </summary>
        public static void Unbox(out GuildRankingDataForClient[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GuildRankingDataForClient[arr.Length];

            for (int i = 0; i < arr.Length; ++i)
            {
                Unbox_GuildRankingDataForClient(out x[i], arr[i]);
            }
        }

        /// <summary>
        /// Must keep the same five-slot order as the plain overload above, because the list
        /// decoders and nested records call this name.
        /// </summary>
        public static void Unbox_GuildRankingDataForClient(out GuildRankingDataForClient x, IDecoded o)
        {
            x = new GuildRankingDataForClient();

            var arr = o.UnboxArray();

            Unbox_GuildRankingType(out x.type, arr[0]);
            Unbox_ServerTime(out x.startingTime, arr[1]);
            Unbox_ServerTime(out x.endTime, arr[2]);
            Unbox_MessageDataId(out x.messageDataId, arr[3]);
            Unbox_string(out x.rewardURL, arr[4]);
        }

        public static void Unbox_GuildRankingDataForClient(out GuildRankingDataForClient[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GuildRankingDataForClient[arr.Length];

            for (int i = 0; i < arr.Length; ++i)
            {
                Unbox_GuildRankingDataForClient(out x[i], arr[i]);
            }
        }

        /// <summary>
        /// Writes the five client fields in decode order. participateType and rewards are not
        /// carried, so those values cannot be recovered from this form.
        /// </summary>
        public static Object Box(GuildRankingDataForClient x)
        {
            return new Object[] {
                Box_GuildRankingType(x.type),
                Box_ServerTime(x.startingTime),
                Box_ServerTime(x.endTime),
                Box_MessageDataId(x.messageDataId),
                Box_string(x.rewardURL),
            };
        }

        /// <summary>
        /// Each element becomes a five-entry Object[] inside the returned outer array.
        /// </summary>
        public static Object Box(GuildRankingDataForClient[] x)
        {
            return x.Select(y => Box_GuildRankingDataForClient(y)).ToArray();
        }

        /// <summary>
        /// Twin of Box(GuildRankingDataForClient); GuildRankForGuild and GuildRankForIndividual use
        /// this name when they encode their rankingData slot.
        /// </summary>
        public static Object Box_GuildRankingDataForClient(GuildRankingDataForClient x)
        {
            return new Object[] {
                Box_GuildRankingType(x.type),
                Box_ServerTime(x.startingTime),
                Box_ServerTime(x.endTime),
                Box_MessageDataId(x.messageDataId),
                Box_string(x.rewardURL),
            };
        }

        /// <summary>
        /// Type-named list encoder for the client form.
        /// </summary>
        public static Object Box_GuildRankingDataForClient(GuildRankingDataForClient[] x)
        {
            return x.Select(y => Box_GuildRankingDataForClient(y)).ToArray();
        }

        /// <summary>
        /// Eight-slot record whose slot 0 holds the encoded form of rankingData, followed by
        /// guildID, rank, points, two bool flags, characterUID and guildName.
        /// </summary>
        public static void Unbox(out GuildRankForGuild x, IDecoded o)
        {
            x = new GuildRankForGuild();

            var arr = o.UnboxArray();

            // Slot 0 is a nested encoded value rather than a single field. It is handed on whole
            // to the client ranking-data decoder, which for a single record reads five slots of
            // its own.
            Unbox_GuildRankingDataForClient(out x.rankingData, arr[0]);
            Unbox_GuildID(out x.guildID, arr[1]);
            Unbox_ulong(out x.rank, arr[2]);
            Unbox_GuildRankingPoints(out x.points, arr[3]);
            // isNoPoints and isNew sit in adjacent bool slots, 4 and 5. Swapping their lines would
            // silently swap the two flags, because both use the same helper.
            Unbox_bool(out x.isNoPoints, arr[4]);
            Unbox_bool(out x.isNew, arr[5]);
            Unbox_CharacterUID(out x.characterUID, arr[6]);
            Unbox_string(out x.guildName, arr[7]);
        }

        /// <summary>
        /// List decoder. Each element must itself be an eight-slot array with a nested slot 0.
        /// </summary>
        public static void Unbox(out GuildRankForGuild[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GuildRankForGuild[arr.Length];

            for (int i = 0; i < arr.Length; ++i)
            {
                Unbox_GuildRankForGuild(out x[i], arr[i]);
            }
        }

        /// <summary>
        /// Same eight-slot order as the plain overload; the list decoders and GuildRankForGuildData
        /// reach this name.
        /// </summary>
        public static void Unbox_GuildRankForGuild(out GuildRankForGuild x, IDecoded o)
        {
            x = new GuildRankForGuild();

            var arr = o.UnboxArray();

            Unbox_GuildRankingDataForClient(out x.rankingData, arr[0]);
            Unbox_GuildID(out x.guildID, arr[1]);
            Unbox_ulong(out x.rank, arr[2]);
            Unbox_GuildRankingPoints(out x.points, arr[3]);
            Unbox_bool(out x.isNoPoints, arr[4]);
            Unbox_bool(out x.isNew, arr[5]);
            Unbox_CharacterUID(out x.characterUID, arr[6]);
            Unbox_string(out x.guildName, arr[7]);
        }

        /// <summary>
        /// Type-named list decoder; the result has the same length as the encoded array.
        /// </summary>
        public static void Unbox_GuildRankForGuild(out GuildRankForGuild[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GuildRankForGuild[arr.Length];

            for (int i = 0; i < arr.Length; ++i)
            {
                Unbox_GuildRankForGuild(out x[i], arr[i]);
            }
        }

        /// <summary>
        /// Slot 0 is encoded through Box_GuildRankingDataForClient, so a boxed GuildRankForGuild is
        /// an eight-entry array whose first entry is the nested encoding of rankingData.
        /// </summary>
        public static Object Box(GuildRankForGuild x)
        {
            return new Object[] {
                Box_GuildRankingDataForClient(x.rankingData),
                Box_GuildID(x.guildID),
                Box_ulong(x.rank),
                Box_GuildRankingPoints(x.points),
                Box_bool(x.isNoPoints),
                Box_bool(x.isNew),
                Box_CharacterUID(x.characterUID),
                Box_string(x.guildName),
            };
        }

        /// <summary>
        /// Maps each rank through Box_GuildRankForGuild, keeping input order.
        /// </summary>
        public static Object Box(GuildRankForGuild[] x)
        {
            return x.Select(y => Box_GuildRankForGuild(y)).ToArray();
        }

        /// <summary>
        /// Twin of Box(GuildRankForGuild). GuildRankForGuildData encodes its rank slot through this
        /// name.
        /// </summary>
        public static Object Box_GuildRankForGuild(GuildRankForGuild x)
        {
            return new Object[] {
                Box_GuildRankingDataForClient(x.rankingData),
                Box_GuildID(x.guildID),
                Box_ulong(x.rank),
                Box_GuildRankingPoints(x.points),
                Box_bool(x.isNoPoints),
                Box_bool(x.isNew),
                Box_CharacterUID(x.characterUID),
                Box_string(x.guildName),
            };
        }

        /// <summary>
        /// Type-named list encoder.
        /// </summary>
        public static Object Box_GuildRankForGuild(GuildRankForGuild[] x)
        {
            return x.Select(y => Box_GuildRankForGuild(y)).ToArray();
        }

        /// <summary>
        /// Two-slot wrapper: a bool flag at slot 0 and the rank at slot 1.
        /// </summary>
        public static void Unbox(out GuildRankForGuildData x, IDecoded o)
        {
            x = new GuildRankForGuildData();

            var arr = o.UnboxArray();

            Unbox_bool(out x.allCharacterNotEntryFlag, arr[0]);
            // The GuildRankForGuild overload that runs is chosen by the declared type of rank.
            // Slot 1 therefore holds either one eight-slot record or a list of them, as that field
            // is typed.
            Unbox_GuildRankForGuild(out x.rank, arr[1]);
        }

        /// <summary>
        /// List decoder for the wrapper; element i comes from arr[i].
        /// </summary>
        public static void Unbox(out GuildRankForGuildData[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GuildRankForGuildData[arr.Length];

            for (int i = 0; i < arr.Length; ++i)
            {
                Unbox_GuildRankForGuildData(out x[i], arr[i]);
            }
        }

        /// <summary>
        /// Same two-slot order as the plain overload above.
        /// </summary>
        public static void Unbox_GuildRankForGuildData(out GuildRankForGuildData x, IDecoded o)
        {
            x = new GuildRankForGuildData();

            var arr = o.UnboxArray();

            Unbox_bool(out x.allCharacterNotEntryFlag, arr[0]);
            Unbox_GuildRankForGuild(out x.rank, arr[1]);
        }

        public static void Unbox_GuildRankForGuildData(out GuildRankForGuildData[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GuildRankForGuildData[arr.Length];

            for (int i = 0; i < arr.Length; ++i)
            {
                Unbox_GuildRankForGuildData(out x[i], arr[i]);
            }
        }

        /// <summary>
        /// Encodes the flag first and the nested rank second, mirroring the decoder's slot order.
        /// </summary>
        public static Object Box(GuildRankForGuildData x)
        {
            return new Object[] {
                Box_bool(x.allCharacterNotEntryFlag),
                Box_GuildRankForGuild(x.rank),
            };
        }

        /// <summary>
        /// Each element becomes a two-entry Object[] whose second entry is the nested rank
        /// encoding.
        /// </summary>
        public static Object Box(GuildRankForGuildData[] x)
        {
            return x.Select(y => Box_GuildRankForGuildData(y)).ToArray();
        }

        public static Object Box_GuildRankForGuildData(GuildRankForGuildData x)
        {
            return new Object[] {
                Box_bool(x.allCharacterNotEntryFlag),
                Box_GuildRankForGuild(x.rank),
            };
        }

        public static Object Box_GuildRankForGuildData(GuildRankForGuildData[] x)
        {
            return x.Select(y => Box_GuildRankForGuildData(y)).ToArray();
        }

        /// <summary>
        /// Per-player counterpart of GuildRankForGuild with five slots. It keeps rankingData, rank,
        /// points and the two flags but has no guildID, characterUID or guildName.
        /// </summary>
        public static void Unbox(out GuildRankForIndividual x, IDecoded o)
        {
            x = new GuildRankForIndividual();

            var arr = o.UnboxArray();

            // rank sits at slot 1 here but at slot 2 in GuildRankForGuild, where slot 1 is
            // guildID. The two encodings cannot be exchanged.
            Unbox_GuildRankingDataForClient(out x.rankingData, arr[0]);
            Unbox_ulong(out x.rank, arr[1]);
            Unbox_GuildRankingPoints(out x.points, arr[2]);
            Unbox_bool(out x.isNoPoints, arr[3]);
            Unbox_bool(out x.isNew, arr[4]);
        }

        /// <summary>
        /// List decoder; an empty encoded array gives a zero-length result.
        /// </summary>
        public static void Unbox(out GuildRankForIndividual[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GuildRankForIndividual[arr.Length];

            for (int i = 0; i < arr.Length; ++i)
            {
                Unbox_GuildRankForIndividual(out x[i], arr[i]);
            }
        }

        /// <summary>
        /// Same five-slot order as the plain overload; keep both in step.
        /// </summary>
        public static void Unbox_GuildRankForIndividual(out GuildRankForIndividual x, IDecoded o)
        {
            x = new GuildRankForIndividual();

            var arr = o.UnboxArray();

            Unbox_GuildRankingDataForClient(out x.rankingData, arr[0]);
            Unbox_ulong(out x.rank, arr[1]);
            Unbox_GuildRankingPoints(out x.points, arr[2]);
            Unbox_bool(out x.isNoPoints, arr[3]);
            Unbox_bool(out x.isNew, arr[4]);
        }

        public static void Unbox_GuildRankForIndividual(out GuildRankForIndividual[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GuildRankForIndividual[arr.Length];

            for (int i = 0; i < arr.Length; ++i)
            {
                Unbox_GuildRankForIndividual(out x[i], arr[i]);
            }
        }

        /// <summary>
        /// Writes the five per-player slots in decode order, with the nested ranking data first.
        /// </summary>
        public static Object Box(GuildRankForIndividual x)
        {
            return new Object[] {
                Box_GuildRankingDataForClient(x.rankingData),
                Box_ulong(x.rank),
                Box_GuildRankingPoints(x.points),
                Box_bool(x.isNoPoints),
                Box_bool(x.isNew),
            };
        }

        /// <summary>
        /// Maps each per-player rank through the type-named single encoder.
        /// </summary>
        public static Object Box(GuildRankForIndividual[] x)
        {
            return x.Select(y => Box_GuildRankForIndividual(y)).ToArray();
        }

        public static Object Box_GuildRankForIndividual(GuildRankForIndividual x)
        {
            return new Object[] {
                Box_GuildRankingDataForClient(x.rankingData),
                Box_ulong(x.rank),
                Box_GuildRankingPoints(x.points),
                Box_bool(x.isNoPoints),
                Box_bool(x.isNew),
            };
        }

        public static Object Box_GuildRankForIndividual(GuildRankForIndividual[] x)
        {
            return x.Select(y => Box_GuildRankForIndividual(y)).ToArray();
        }

        /// <summary>
        /// Two-slot setting: a GuildRankingSettingKind at slot 0 and a uint value at slot 1.
        /// </summary>
        public static void Unbox(out GuildRankingSetting x, IDecoded o)
        {
            x = new GuildRankingSetting();

            var arr = o.UnboxArray();

            // The value is read as uint whatever the kind is. Every kind shares one numeric slot,
            // and the kind does not change how slot 1 is decoded.
            Unbox_GuildRankingSettingKind(out x.kind, arr[0]);
            Unbox_uint(out x.value, arr[1]);
        }

        /// <summary>
        /// List decoder for settings; GuildRankingTable's settings slot can reach it through the
        /// type-named name.
        /// </summary>
        public static void Unbox(out GuildRankingSetting[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GuildRankingSetting[arr.Length];

            for (int i = 0; i < arr.Length; ++i)
            {
                Unbox_GuildRankingSetting(out x[i], arr[i]);
            }
        }

        public static void Unbox_GuildRankingSetting(out GuildRankingSetting x, IDecoded o)
        {
            x = new GuildRankingSetting();

            var arr = o.UnboxArray();

            Unbox_GuildRankingSettingKind(out x.kind, arr[0]);
            Unbox_uint(out x.value, arr[1]);
        }

        public static void Unbox_GuildRankingSetting(out GuildRankingSetting[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GuildRankingSetting[arr.Length];

            for (int i = 0; i < arr.Length; ++i)
            {
                Unbox_GuildRankingSetting(out x[i], arr[i]);
            }
        }

        /// <summary>
        /// Encodes the kind first and the value second.
        /// </summary>
        public static Object Box(GuildRankingSetting x)
        {
            return new Object[] {
                Box_GuildRankingSettingKind(x.kind),
                Box_uint(x.value),
            };
        }

        public static Object Box(GuildRankingSetting[] x)
        {
            return x.Select(y => Box_GuildRankingSetting(y)).ToArray();
        }

        public static Object Box_GuildRankingSetting(GuildRankingSetting x)
        {
            return new Object[] {
                Box_GuildRankingSettingKind(x.kind),
                Box_uint(x.value),
            };
        }

        public static Object Box_GuildRankingSetting(GuildRankingSetting[] x)
        {
            return x.Select(y => Box_GuildRankingSetting(y)).ToArray();
        }

        /// <summary>
        /// Two-slot table pairing data with settings. Each slot is decoded by the helper that the
        /// field's declared type selects, so a list-typed field expects a nested array of records
        /// in its slot.
        /// </summary>
        public static void Unbox(out GuildRankingTable x, IDecoded o)
        {
            x = new GuildRankingTable();

            var arr = o.UnboxArray();

            // data is read before settings only because slot 0 comes before slot 1; neither read
            // depends on the other.
            Unbox_GuildRankingData(out x.data, arr[0]);
            Unbox_GuildRankingSetting(out x.settings, arr[1]);
        }

        public static void Unbox(out GuildRankingTable[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GuildRankingTable[arr.Length];

            for (int i = 0; i < arr.Length; ++i)
            {
                Unbox_GuildRankingTable(out x[i], arr[i]);
            }
        }

        public static void Unbox_GuildRankingTable(out GuildRankingTable x, IDecoded o)
        {
            x = new GuildRankingTable();

            var arr = o.UnboxArray();

            Unbox_GuildRankingData(out x.data, arr[0]);
            Unbox_GuildRankingSetting(out x.settings, arr[1]);
        }

        public static void Unbox_GuildRankingTable(out GuildRankingTable[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GuildRankingTable[arr.Length];

            for (int i = 0; i < arr.Length; ++i)
            {
                Unbox_GuildRankingTable(out x[i], arr[i]);
            }
        }

        /// <summary>
        /// Encodes data into slot 0 and settings into slot 1; for list-typed fields each slot holds
        /// an inner Object[] of records.
        /// </summary>
        public static Object Box(GuildRankingTable x)
        {
            return new Object[] {
                Box_GuildRankingData(x.data),
                Box_GuildRankingSetting(x.settings),
            };
        }

        public static Object Box(GuildRankingTable[] x)
        {
            return x.Select(y => Box_GuildRankingTable(y)).ToArray();
        }

        public static Object Box_GuildRankingTable(GuildRankingTable x)
        {
            return new Object[] {
                Box_GuildRankingData(x.data),
                Box_GuildRankingSetting(x.settings),
            };
        }

        public static Object Box_GuildRankingTable(GuildRankingTable[] x)
        {
            return x.Select(y => Box_GuildRankingTable(y)).ToArray();
        }

        /// <summary>
        /// Five-slot leaderboard entry for a guild: guildID, guildName, the unknownGuild flag, rank
        /// and points, in that order.
        /// </summary>
        public static void Unbox(out GuildRankingRanker x, IDecoded o)
        {
            x = new GuildRankingRanker();

            var arr = o.UnboxArray();

            // Every slot is decoded unconditionally, so guildName in slot 1 is read whatever value
            // the unknownGuild flag in slot 2 holds.
            Unbox_GuildID(out x.guildID, arr[0]);
            Unbox_string(out x.guildName, arr[1]);
            Unbox_bool(out x.unknownGuild, arr[2]);
            Unbox_ulong(out x.rank, arr[3]);
            Unbox_GuildRankingPoints(out x.points, arr[4]);
        }

        /// <summary>
        /// List decoder for ranker entries; the order of the encoded list is kept as it is.
        /// </summary>
        public static void Unbox(out GuildRankingRanker[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GuildRankingRanker[arr.Length];

            for (int i = 0; i < arr.Length; ++i)
            {
                Unbox_GuildRankingRanker(out x[i], arr[i]);
            }
        }

        public static void Unbox_GuildRankingRanker(out GuildRankingRanker x, IDecoded o)
        {
            x = new GuildRankingRanker();

            var arr = o.UnboxArray();

            Unbox_GuildID(out x.guildID, arr[0]);
            Unbox_string(out x.guildName, arr[1]);
            Unbox_bool(out x.unknownGuild, arr[2]);
            Unbox_ulong(out x.rank, arr[3]);
            Unbox_GuildRankingPoints(out x.points, arr[4]);
        }

        public static void Unbox_GuildRankingRanker(out GuildRankingRanker[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GuildRankingRanker[arr.Length];

            for (int i = 0; i < arr.Length; ++i)
            {
                Unbox_GuildRankingRanker(out x[i], arr[i]);
            }
        }

        /// <summary>
        /// Writes the five ranker fields in the same order the decoders read them.
        /// </summary>
        public static Object Box(GuildRankingRanker x)
        {
            return new Object[] {
                Box_GuildID(x.guildID),
                Box_string(x.guildName),
                Box_bool(x.unknownGuild),
                Box_ulong(x.rank),
                Box_GuildRankingPoints(x.points),
            };
        }

        public static Object Box(GuildRankingRanker[] x)
        {
            return x.Select(y => Box_GuildRankingRanker(y)).ToArray();
        }

        public static Object Box_GuildRankingRanker(GuildRankingRanker x)
        {
            return new Object[] {
                Box_GuildID(x.guildID),
                Box_string(x.guildName),
                Box_bool(x.unknownGuild),
                Box_ulong(x.rank),
                Box_GuildRankingPoints(x.points),
            };
        }

        public static Object Box_GuildRankingRanker(GuildRankingRanker[] x)
        {
            return x.Select(y => Box_GuildRankingRanker(y)).ToArray();
        }

        /// <summary>
        /// Three-slot entry for a single character: characterUID, rank and points.
        /// </summary>
        public static void Unbox(out PersonalGuildRankingRanker x, IDecoded o)
        {
            x = new PersonalGuildRankingRanker();

            var arr = o.UnboxArray();

            Unbox_CharacterUID(out x.characterUID, arr[0]);
            Unbox_ulong(out x.rank, arr[1]);
            Unbox_GuildRankingPoints(out x.points, arr[2]);
        }

        /// <summary>
        /// List decoder for personal rankers; element i comes from arr[i].
        /// </summary>
        public static void Unbox(out PersonalGuildRankingRanker[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new PersonalGuildRankingRanker[arr.Length];

            for (int i = 0; i < arr.Length; ++i)
            {
                Unbox_PersonalGuildRankingRanker(out x[i], arr[i]);
            }
        }

        public static void Unbox_PersonalGuildRankingRanker(out PersonalGuildRankingRanker x, IDecoded o)
        {
            x = new PersonalGuildRankingRanker();

            var arr = o.UnboxArray();

            Unbox_CharacterUID(out x.characterUID, arr[0]);
            Unbox_ulong(out x.rank, arr[1]);
            Unbox_GuildRankingPoints(out x.points, arr[2]);
        }

        public static void Unbox_PersonalGuildRankingRanker(out PersonalGuildRankingRanker[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new PersonalGuildRankingRanker[arr.Length];

            for (int i = 0; i < arr.Length; ++i)
            {
                Unbox_PersonalGuildRankingRanker(out x[i], arr[i]);
            }
        }

        /// <summary>
        /// Encodes characterUID, rank and points in decode order.
        /// </summary>
        public static Object Box(PersonalGuildRankingRanker x)
        {
            return new Object[] {
                Box_CharacterUID(x.characterUID),
                Box_ulong(x.rank),
                Box_GuildRankingPoints(x.points),
            };
        }

        public static Object Box(PersonalGuildRankingRanker[] x)
        {
            return x.Select(y => Box_PersonalGuildRankingRanker(y)).ToArray();
        }

        public static Object Box_PersonalGuildRankingRanker(PersonalGuildRankingRanker x)
        {
            return new Object[] {
                Box_CharacterUID(x.characterUID),
                Box_ulong(x.rank),
                Box_GuildRankingPoints(x.points),
            };
        }

        public static Object Box_PersonalGuildRankingRanker(PersonalGuildRankingRanker[] x)
        {
            return x.Select(y => Box_PersonalGuildRankingRanker(y)).ToArray();
        }

        /// <summary>
        /// Two-slot record pairing a ranking type with its points.
        /// </summary>
        public static void Unbox(out GuildRankingPointData x, IDecoded o)
        {
            x = new GuildRankingPointData();

            var arr = o.UnboxArray();

            Unbox_GuildRankingType(out x.type, arr[0]);
            Unbox_GuildRankingPoints(out x.points, arr[1]);
        }

        /// <summary>
        /// List decoder; each element must be a two-slot array.
        /// </summary>
        public static void Unbox(out GuildRankingPointData[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GuildRankingPointData[arr.Length];

            for (int i = 0; i < arr.Length; ++i)
            {
                Unbox_GuildRankingPointData(out x[i], arr[i]);
            }
        }

        public static void Unbox_GuildRankingPointData(out GuildRankingPointData x, IDecoded o)
        {
            x = new GuildRankingPointData();

            var arr = o.UnboxArray();

            Unbox_GuildRankingType(out x.type, arr[0]);
            Unbox_GuildRankingPoints(out x.points, arr[1]);
        }

        public static void Unbox_GuildRankingPointData(out GuildRankingPointData[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GuildRankingPointData[arr.Length];

            for (int i = 0; i < arr.Length; ++i)
            {
                Unbox_GuildRankingPointData(out x[i], arr[i]);
            }
        }

        /// <summary>
        /// Encodes type first and points second.
        /// </summary>
        public static Object Box(GuildRankingPointData x)
        {
            return new Object[] {
                Box_GuildRankingType(x.type),
                Box_GuildRankingPoints(x.points),
            };
        }

        public static Object Box(GuildRankingPointData[] x)
        {
            return x.Select(y => Box_GuildRankingPointData(y)).ToArray();
        }

        public static Object Box_GuildRankingPointData(GuildRankingPointData x)
        {
            return new Object[] {
                Box_GuildRankingType(x.type),
                Box_GuildRankingPoints(x.points),
            };
        }

        public static Object Box_GuildRankingPointData(GuildRankingPointData[] x)
        {
            return x.Select(y => Box_GuildRankingPointData(y)).ToArray();
        }

        /// <summary>
        /// Two bool slots, isOpenEvent then isOpenNewNormal. As with the rank flags, their position
        /// is the only thing that tells them apart.
        /// </summary>
        public static void Unbox(out GuildRankingGuideNotification x, IDecoded o)
        {
            x = new GuildRankingGuideNotification();

            var arr = o.UnboxArray();

            Unbox_bool(out x.isOpenEvent, arr[0]);
            Unbox_bool(out x.isOpenNewNormal, arr[1]);
        }

        /// <summary>
        /// List decoder for notifications; element order is kept.
        /// </summary>
        public static void Unbox(out GuildRankingGuideNotification[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GuildRankingGuideNotification[arr.Length];

            for (int i = 0; i < arr.Length; ++i)
            {
                Unbox_GuildRankingGuideNotification(out x[i], arr[i]);
            }
        }

        public static void Unbox_GuildRankingGuideNotification(out GuildRankingGuideNotification x, IDecoded o)
        {
            x = new GuildRankingGuideNotification();

            var arr = o.UnboxArray();

            Unbox_bool(out x.isOpenEvent, arr[0]);
            Unbox_bool(out x.isOpenNewNormal, arr[1]);
        }

        public static void Unbox_GuildRankingGuideNotification(out GuildRankingGuideNotification[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GuildRankingGuideNotification[arr.Length];

            for (int i = 0; i < arr.Length; ++i)
            {
                Unbox_GuildRankingGuideNotification(out x[i], arr[i]);
            }
        }

        /// <summary>
        /// Writes isOpenEvent into slot 0 and isOpenNewNormal into slot 1.
        /// </summary>
        public static Object Box(GuildRankingGuideNotification x)
        {
            return new Object[] {
                Box_bool(x.isOpenEvent),
                Box_bool(x.isOpenNewNormal),
            };
        }

        public static Object Box(GuildRankingGuideNotification[] x)
        {
            return x.Select(y => Box_GuildRankingGuideNotification(y)).ToArray();
        }

        public static Object Box_GuildRankingGuideNotification(GuildRankingGuideNotification x)
        {
            return new Object[] {
                Box_bool(x.isOpenEvent),
                Box_bool(x.isOpenNewNormal),
            };
        }

        public static Object Box_GuildRankingGuideNotification(GuildRankingGuideNotification[] x)
        {
            return x.Select(y => Box_GuildRankingGuideNotification(y)).ToArray();
        }

        /// <summary>
        /// Three-slot schedule record holding type, startingTime and endTime.
        /// GuildRankingDataForClient keeps these same three fields in slots 0 to 2.
        /// </summary>
        public static void Unbox(out GuildRankingFinishedSchedule x, IDecoded o)
        {
            x = new GuildRankingFinishedSchedule();

            var arr = o.UnboxArray();

            Unbox_GuildRankingType(out x.type, arr[0]);
            Unbox_ServerTime(out x.startingTime, arr[1]);
            Unbox_ServerTime(out x.endTime, arr[2]);
        }

        /// <summary>
        /// List decoder for finished schedules. Element i is decoded from arr[i] through the
        /// type-named single form, and an empty input gives a zero-length array.
        /// </summary>
        public static void Unbox(out GuildRankingFinishedSchedule[] x, IDecoded o)
        {
            var arr = o.UnboxArray();
            x = new GuildRankingFinishedSchedule[arr.Length];

            for (int i = 0; i < arr.Length; ++i)
            {
                Unbox_GuildRankingFinishedSchedule(out x[i], arr[i]);
            }
        }

        #endregion
    }
}
