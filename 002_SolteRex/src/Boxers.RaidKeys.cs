/*
 * Converts raid-related records to and from a positional form built from object arrays. Each Box
 * method writes a record's fields into an object[] in a fixed order. Each Unbox method calls
 * UnboxArray on an IDecoded value and reads the same fields back by index, so the order in a Box
 * method and its matching Unbox method must stay identical. Most record types have both a plain
 * Box/Unbox overload and a type-suffixed Box_X/Unbox_X overload with the same body. Array
 * overloads always route each element through the suffixed single-record method. Nested records
 * reuse the overload that matches the field's type, so a table decodes or encodes as a tree of
 * arrays.
 */
using System.Linq;

namespace SolteRex
{
    public static partial class Boxers
    {

        /// <summary>
        /// Each element is boxed through Box_GmsvCoinNumResult, and ToArray materialises the
        /// result, giving an object[] of three-element arrays. An empty input gives an empty array.
        /// A null input makes Select throw ArgumentNullException.
        /// </summary>
        public static object Box(GmsvCoinNumResult[] x)
        {
            return x.Select(y => Box_GmsvCoinNumResult(y)).ToArray();
        }
        /// <summary>
        /// Positions 0, 1 and 2 hold the guild, raid and event coin values, in that order, each
        /// converted by Box_CoinNum.
        /// </summary>
        public static object Box_GmsvCoinNumResult(GmsvCoinNumResult x)
        {
            return new object[] { Box_CoinNum(x.guildCoin), Box_CoinNum(x.raidCoin), Box_CoinNum(x.eventCoin) };
        }
        /// <summary>
        /// Produces the same output as Box at 9, under the type-suffixed name, so callers that name
        /// the type explicitly get an identical layout.
        /// </summary>
        public static object Box_GmsvCoinNumResult(GmsvCoinNumResult[] x)
        {
            return x.Select(y => Box_GmsvCoinNumResult(y)).ToArray();
        }

        /// <summary>
        /// Reads five positions: characterUID at 0, raidID at 1, status at 2, blink at 3, noReward
        /// at 4. A decoded list with fewer than five entries throws IndexOutOfRangeException when
        /// the missing index is read, and entries past index 4 are ignored.
        /// </summary>
        public static void Unbox(out RaidIconStatusData x, IDecoded o)
        {
            // x is created before any field is read so each field can be filled through an out
            // argument.
            x = new RaidIconStatusData();
            IDecoded[] a = o.UnboxArray();
            Unbox_CharacterUID(out x.characterUID, a[0]);
            Unbox_RaidId(out x.raidID, a[1]);
            Unbox_RaidSeasonStatus(out x.status, a[2]);
            // Positions 3 and 4 are both bools, so swapping them here or in the Box methods would
            // silently exchange blink and noReward instead of failing.
            Unbox_bool(out x.blink, a[3]);
            Unbox_bool(out x.noReward, a[4]);
        }
        /// <summary>
        /// The result has exactly as many records as the decoded list has entries, and each entry
        /// is decoded by Unbox_RaidIconStatusData. Zero entries give an empty array, not null.
        /// </summary>
        public static void Unbox(out RaidIconStatusData[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new RaidIconStatusData[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_RaidIconStatusData(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Has the same body as Unbox at 22. A change to the RaidIconStatusData layout has to be
        /// made here, there, and in both single-record Box methods, or encode and decode will
        /// disagree.
        /// </summary>
        public static void Unbox_RaidIconStatusData(out RaidIconStatusData x, IDecoded o)
        {
            x = new RaidIconStatusData();
            IDecoded[] a = o.UnboxArray();
            Unbox_CharacterUID(out x.characterUID, a[0]);
            Unbox_RaidId(out x.raidID, a[1]);
            Unbox_RaidSeasonStatus(out x.status, a[2]);
            Unbox_bool(out x.blink, a[3]);
            Unbox_bool(out x.noReward, a[4]);
        }
        /// <summary>
        /// Array form under the suffixed name. Like the overload at 32, it decodes each entry
        /// through the single-record Unbox_RaidIconStatusData.
        /// </summary>
        public static void Unbox_RaidIconStatusData(out RaidIconStatusData[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new RaidIconStatusData[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_RaidIconStatusData(out x[i], a[i]);
            }
        }
        /// <summary>
        /// For example, a record with blink true and noReward false boxes to [uid, raidId, status,
        /// true, false]. These are the positions the Unbox methods read back.
        /// </summary>
        public static object Box(RaidIconStatusData x)
        {
            return new object[] { Box_CharacterUID(x.characterUID), Box_RaidId(x.raidID), Box_RaidSeasonStatus(x.status), Box_bool(x.blink), Box_bool(x.noReward) };
        }
        /// <summary>
        /// Each element goes through Box_RaidIconStatusData, not through Box at 60. The two bodies
        /// match, so both must be edited together.
        /// </summary>
        public static object Box(RaidIconStatusData[] x)
        {
            return x.Select(y => Box_RaidIconStatusData(y)).ToArray();
        }
        public static object Box_RaidIconStatusData(RaidIconStatusData x)
        {
            return new object[] { Box_CharacterUID(x.characterUID), Box_RaidId(x.raidID), Box_RaidSeasonStatus(x.status), Box_bool(x.blink), Box_bool(x.noReward) };
        }
        public static object Box_RaidIconStatusData(RaidIconStatusData[] x)
        {
            return x.Select(y => Box_RaidIconStatusData(y)).ToArray();
        }

        /// <summary>
        /// Needs seven positions: keyId 0, iconId 1, bossIconId 2, nameId 3, raidId 4, mapId 5,
        /// difficulty 6. A shorter list throws at the first missing index.
        /// </summary>
        public static void Unbox(out RaidKeyData x, IDecoded o)
        {
            x = new RaidKeyData();
            IDecoded[] a = o.UnboxArray();
            Unbox_RaidKeyId(out x.keyId, a[0]);
            Unbox_RaidKeyIconId(out x.iconId, a[1]);
            Unbox_RaidBossIconId(out x.bossIconId, a[2]);
            // The name is stored as a MessageDataId at position 3, between the icon ids and the
            // raid id, not as text.
            Unbox_MessageDataId(out x.nameId, a[3]);
            Unbox_RaidId(out x.raidId, a[4]);
            Unbox_MapId(out x.mapId, a[5]);
            Unbox_e_RaidDifficulty(out x.difficulty, a[6]);
        }
        /// <summary>
        /// Builds one RaidKeyData per decoded entry through Unbox_RaidKeyData. An empty list gives
        /// an empty array.
        /// </summary>
        public static void Unbox(out RaidKeyData[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new RaidKeyData[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_RaidKeyData(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Duplicate of the decoder at 77. Keep the seven indices here aligned with both Box
        /// methods for RaidKeyData.
        /// </summary>
        public static void Unbox_RaidKeyData(out RaidKeyData x, IDecoded o)
        {
            x = new RaidKeyData();
            IDecoded[] a = o.UnboxArray();
            Unbox_RaidKeyId(out x.keyId, a[0]);
            Unbox_RaidKeyIconId(out x.iconId, a[1]);
            Unbox_RaidBossIconId(out x.bossIconId, a[2]);
            Unbox_MessageDataId(out x.nameId, a[3]);
            Unbox_RaidId(out x.raidId, a[4]);
            Unbox_MapId(out x.mapId, a[5]);
            Unbox_e_RaidDifficulty(out x.difficulty, a[6]);
        }
        public static void Unbox_RaidKeyData(out RaidKeyData[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new RaidKeyData[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_RaidKeyData(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Produces a seven-element array in the same order that Unbox reads, with the difficulty
        /// at index 6 passed through Box_e_RaidDifficulty.
        /// </summary>
        public static object Box(RaidKeyData x)
        {
            return new object[] { Box_RaidKeyId(x.keyId), Box_RaidKeyIconId(x.iconId), Box_RaidBossIconId(x.bossIconId), Box_MessageDataId(x.nameId), Box_RaidId(x.raidId), Box_MapId(x.mapId), Box_e_RaidDifficulty(x.difficulty) };
        }
        /// <summary>
        /// Maps each key through Box_RaidKeyData. The Box overloads for RaidKeySourceTable reach
        /// RaidKeyData only through the suffixed methods.
        /// </summary>
        public static object Box(RaidKeyData[] x)
        {
            return x.Select(y => Box_RaidKeyData(y)).ToArray();
        }
        public static object Box_RaidKeyData(RaidKeyData x)
        {
            return new object[] { Box_RaidKeyId(x.keyId), Box_RaidKeyIconId(x.iconId), Box_RaidBossIconId(x.bossIconId), Box_MessageDataId(x.nameId), Box_RaidId(x.raidId), Box_MapId(x.mapId), Box_e_RaidDifficulty(x.difficulty) };
        }
        public static object Box_RaidKeyData(RaidKeyData[] x)
        {
            return x.Select(y => Box_RaidKeyData(y)).ToArray();
        }

        /// <summary>
        /// Only keyId is carried, yet it is still read from index 0 of a list, so the decoded value
        /// must be a one-element array rather than a bare id.
        /// </summary>
        public static void Unbox(out SendToClientRaidKeyData x, IDecoded o)
        {
            x = new SendToClientRaidKeyData();
            IDecoded[] a = o.UnboxArray();
            Unbox_RaidKeyId(out x.keyId, a[0]);
        }
        /// <summary>
        /// Decodes a list of one-element lists into SendToClientRaidKeyData records, one per entry.
        /// </summary>
        public static void Unbox(out SendToClientRaidKeyData[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new SendToClientRaidKeyData[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_SendToClientRaidKeyData(out x[i], a[i]);
            }
        }
        public static void Unbox_SendToClientRaidKeyData(out SendToClientRaidKeyData x, IDecoded o)
        {
            x = new SendToClientRaidKeyData();
            IDecoded[] a = o.UnboxArray();
            Unbox_RaidKeyId(out x.keyId, a[0]);
        }
        public static void Unbox_SendToClientRaidKeyData(out SendToClientRaidKeyData[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new SendToClientRaidKeyData[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_SendToClientRaidKeyData(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Wraps the single key id in a one-element array, [keyId], matching the index 0 read by
        /// the Unbox methods.
        /// </summary>
        public static object Box(SendToClientRaidKeyData x)
        {
            return new object[] { Box_RaidKeyId(x.keyId) };
        }
        public static object Box(SendToClientRaidKeyData[] x)
        {
            return x.Select(y => Box_SendToClientRaidKeyData(y)).ToArray();
        }
        public static object Box_SendToClientRaidKeyData(SendToClientRaidKeyData x)
        {
            return new object[] { Box_RaidKeyId(x.keyId) };
        }
        public static object Box_SendToClientRaidKeyData(SendToClientRaidKeyData[] x)
        {
            return x.Select(y => Box_SendToClientRaidKeyData(y)).ToArray();
        }

        /// <summary>
        /// Position 0 holds raidKeySources. The Unbox_RaidKeyData overload is chosen by that
        /// field's type, so the nested value is decoded by whichever of the methods at 98 or 110
        /// matches it.
        /// </summary>
        public static void Unbox(out RaidKeySourceTable x, IDecoded o)
        {
            x = new RaidKeySourceTable();
            IDecoded[] a = o.UnboxArray();
            Unbox_RaidKeyData(out x.raidKeySources, a[0]);
        }
        public static void Unbox(out RaidKeySourceTable[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new RaidKeySourceTable[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_RaidKeySourceTable(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Same decoding as at 183. Any further table field would need a new index here and in both
        /// Box methods.
        /// </summary>
        public static void Unbox_RaidKeySourceTable(out RaidKeySourceTable x, IDecoded o)
        {
            x = new RaidKeySourceTable();
            IDecoded[] a = o.UnboxArray();
            Unbox_RaidKeyData(out x.raidKeySources, a[0]);
        }
        public static void Unbox_RaidKeySourceTable(out RaidKeySourceTable[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new RaidKeySourceTable[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_RaidKeySourceTable(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Boxes the source list through the Box_RaidKeyData overload that matches the field's
        /// type, then wraps it so the table itself is a one-element array.
        /// </summary>
        public static object Box(RaidKeySourceTable x)
        {
            return new object[] { Box_RaidKeyData(x.raidKeySources) };
        }
        public static object Box(RaidKeySourceTable[] x)
        {
            return x.Select(y => Box_RaidKeySourceTable(y)).ToArray();
        }
        public static object Box_RaidKeySourceTable(RaidKeySourceTable x)
        {
            return new object[] { Box_RaidKeyData(x.raidKeySources) };
        }
        public static object Box_RaidKeySourceTable(RaidKeySourceTable[] x)
        {
            return x.Select(y => Box_RaidKeySourceTable(y)).ToArray();
        }

        /// <summary>
        /// A lottery weight is a pair: keyId at 0 and weight at 1. The weight is read through
        /// Unbox_uint.
        /// </summary>
        public static void Unbox(out RaidKeyLotteryWeight x, IDecoded o)
        {
            x = new RaidKeyLotteryWeight();
            IDecoded[] a = o.UnboxArray();
            Unbox_RaidKeyId(out x.keyId, a[0]);
            Unbox_uint(out x.weight, a[1]);
        }
        public static void Unbox(out RaidKeyLotteryWeight[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new RaidKeyLotteryWeight[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_RaidKeyLotteryWeight(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Same pair layout as at 230. Reordering keyId and weight here alone would misread every
        /// weight entry.
        /// </summary>
        public static void Unbox_RaidKeyLotteryWeight(out RaidKeyLotteryWeight x, IDecoded o)
        {
            x = new RaidKeyLotteryWeight();
            IDecoded[] a = o.UnboxArray();
            Unbox_RaidKeyId(out x.keyId, a[0]);
            Unbox_uint(out x.weight, a[1]);
        }
        public static void Unbox_RaidKeyLotteryWeight(out RaidKeyLotteryWeight[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new RaidKeyLotteryWeight[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_RaidKeyLotteryWeight(out x[i], a[i]);
            }
        }
        /// <summary>
        /// For example, key k with weight 5 boxes to [k, 5].
        /// </summary>
        public static object Box(RaidKeyLotteryWeight x)
        {
            return new object[] { Box_RaidKeyId(x.keyId), Box_uint(x.weight) };
        }
        public static object Box(RaidKeyLotteryWeight[] x)
        {
            return x.Select(y => Box_RaidKeyLotteryWeight(y)).ToArray();
        }
        public static object Box_RaidKeyLotteryWeight(RaidKeyLotteryWeight x)
        {
            return new object[] { Box_RaidKeyId(x.keyId), Box_uint(x.weight) };
        }
        public static object Box_RaidKeyLotteryWeight(RaidKeyLotteryWeight[] x)
        {
            return x.Select(y => Box_RaidKeyLotteryWeight(y)).ToArray();
        }

        /// <summary>
        /// Four positions: boxCategory 0, boxMinLevel 1, boxMaxLevel 2, and the nested
        /// lotteryWeights at 3.
        /// </summary>
        public static void Unbox(out RaidKeyLotteryData x, IDecoded o)
        {
            x = new RaidKeyLotteryData();
            IDecoded[] a = o.UnboxArray();
            Unbox_TreasureBoxCategoryID(out x.boxCategory, a[0]);
            // The minimum and maximum levels are each read separately as a short, and nothing in
            // this method compares them.
            Unbox_short(out x.boxMinLevel, a[1]);
            Unbox_short(out x.boxMaxLevel, a[2]);
            // The nested weights are decoded with the pair layout defined at 246, using the
            // overload that matches the field's type.
            Unbox_RaidKeyLotteryWeight(out x.lotteryWeights, a[3]);
        }
        public static void Unbox(out RaidKeyLotteryData[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new RaidKeyLotteryData[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_RaidKeyLotteryData(out x[i], a[i]);
            }
        }
        public static void Unbox_RaidKeyLotteryData(out RaidKeyLotteryData x, IDecoded o)
        {
            x = new RaidKeyLotteryData();
            IDecoded[] a = o.UnboxArray();
            Unbox_TreasureBoxCategoryID(out x.boxCategory, a[0]);
            Unbox_short(out x.boxMinLevel, a[1]);
            Unbox_short(out x.boxMaxLevel, a[2]);
            Unbox_RaidKeyLotteryWeight(out x.lotteryWeights, a[3]);
        }
        public static void Unbox_RaidKeyLotteryData(out RaidKeyLotteryData[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new RaidKeyLotteryData[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_RaidKeyLotteryData(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Produces [category, minLevel, maxLevel, weights], where the weights are boxed by
        /// Box_RaidKeyLotteryWeight.
        /// </summary>
        public static object Box(RaidKeyLotteryData x)
        {
            return new object[] { Box_TreasureBoxCategoryID(x.boxCategory), Box_short(x.boxMinLevel), Box_short(x.boxMaxLevel), Box_RaidKeyLotteryWeight(x.lotteryWeights) };
        }
        public static object Box(RaidKeyLotteryData[] x)
        {
            return x.Select(y => Box_RaidKeyLotteryData(y)).ToArray();
        }
        public static object Box_RaidKeyLotteryData(RaidKeyLotteryData x)
        {
            return new object[] { Box_TreasureBoxCategoryID(x.boxCategory), Box_short(x.boxMinLevel), Box_short(x.boxMaxLevel), Box_RaidKeyLotteryWeight(x.lotteryWeights) };
        }
        public static object Box_RaidKeyLotteryData(RaidKeyLotteryData[] x)
        {
            return x.Select(y => Box_RaidKeyLotteryData(y)).ToArray();
        }

        /// <summary>
        /// A group is groupId at 0 and lottoryData at 1, with the field name used as declared.
        /// </summary>
        public static void Unbox(out RaidKeyLotteryGroup x, IDecoded o)
        {
            x = new RaidKeyLotteryGroup();
            IDecoded[] a = o.UnboxArray();
            Unbox_RaidKeyLotteryGroupId(out x.groupId, a[0]);
            Unbox_RaidKeyLotteryData(out x.lottoryData, a[1]);
        }
        public static void Unbox(out RaidKeyLotteryGroup[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new RaidKeyLotteryGroup[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_RaidKeyLotteryGroup(out x[i], a[i]);
            }
        }
        /// <summary>
        /// The nested lottoryData is decoded through the RaidKeyLotteryData layout at 297, so a
        /// group decodes into three levels of arrays: group, lottery data, and weights.
        /// </summary>
        public static void Unbox_RaidKeyLotteryGroup(out RaidKeyLotteryGroup x, IDecoded o)
        {
            x = new RaidKeyLotteryGroup();
            IDecoded[] a = o.UnboxArray();
            Unbox_RaidKeyLotteryGroupId(out x.groupId, a[0]);
            Unbox_RaidKeyLotteryData(out x.lottoryData, a[1]);
        }
        public static void Unbox_RaidKeyLotteryGroup(out RaidKeyLotteryGroup[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new RaidKeyLotteryGroup[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_RaidKeyLotteryGroup(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Boxes the group id first and the lottery data second, the order the decoder at 332
        /// expects.
        /// </summary>
        public static object Box(RaidKeyLotteryGroup x)
        {
            return new object[] { Box_RaidKeyLotteryGroupId(x.groupId), Box_RaidKeyLotteryData(x.lottoryData) };
        }
        public static object Box(RaidKeyLotteryGroup[] x)
        {
            return x.Select(y => Box_RaidKeyLotteryGroup(y)).ToArray();
        }
        public static object Box_RaidKeyLotteryGroup(RaidKeyLotteryGroup x)
        {
            return new object[] { Box_RaidKeyLotteryGroupId(x.groupId), Box_RaidKeyLotteryData(x.lottoryData) };
        }
        public static object Box_RaidKeyLotteryGroup(RaidKeyLotteryGroup[] x)
        {
            return x.Select(y => Box_RaidKeyLotteryGroup(y)).ToArray();
        }

        /// <summary>
        /// The table's only position, 0, holds raidKeyLotteryGroups, decoded through
        /// Unbox_RaidKeyLotteryGroup.
        /// </summary>
        public static void Unbox(out RaidKeyLotterySourceTable x, IDecoded o)
        {
            x = new RaidKeyLotterySourceTable();
            IDecoded[] a = o.UnboxArray();
            Unbox_RaidKeyLotteryGroup(out x.raidKeyLotteryGroups, a[0]);
        }
        public static void Unbox(out RaidKeyLotterySourceTable[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new RaidKeyLotterySourceTable[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_RaidKeyLotterySourceTable(out x[i], a[i]);
            }
        }
        public static void Unbox_RaidKeyLotterySourceTable(out RaidKeyLotterySourceTable x, IDecoded o)
        {
            x = new RaidKeyLotterySourceTable();
            IDecoded[] a = o.UnboxArray();
            Unbox_RaidKeyLotteryGroup(out x.raidKeyLotteryGroups, a[0]);
        }
        public static void Unbox_RaidKeyLotterySourceTable(out RaidKeyLotterySourceTable[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new RaidKeyLotterySourceTable[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_RaidKeyLotterySourceTable(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Output nests through Box_RaidKeyLotteryGroup, Box_RaidKeyLotteryData and
        /// Box_RaidKeyLotteryWeight, so one table becomes a tree of object arrays ending in [keyId,
        /// weight] pairs.
        /// </summary>
        public static object Box(RaidKeyLotterySourceTable x)
        {
            return new object[] { Box_RaidKeyLotteryGroup(x.raidKeyLotteryGroups) };
        }
        public static object Box(RaidKeyLotterySourceTable[] x)
        {
            return x.Select(y => Box_RaidKeyLotterySourceTable(y)).ToArray();
        }
        public static object Box_RaidKeyLotterySourceTable(RaidKeyLotterySourceTable x)
        {
            return new object[] { Box_RaidKeyLotteryGroup(x.raidKeyLotteryGroups) };
        }
        public static object Box_RaidKeyLotterySourceTable(RaidKeyLotterySourceTable[] x)
        {
            return x.Select(y => Box_RaidKeyLotterySourceTable(y)).ToArray();
        }

        /// <summary>
        /// A setting is kind at 0 and value at 1. The value is read as a signed int, so negative
        /// values decode as they are.
        /// </summary>
        public static void Unbox(out RaidSettingIntegerValue x, IDecoded o)
        {
            x = new RaidSettingIntegerValue();
            IDecoded[] a = o.UnboxArray();
            Unbox_RaidSettingIntegerValueKind(out x.kind, a[0]);
            Unbox_int(out x.value, a[1]);
        }
        public static void Unbox(out RaidSettingIntegerValue[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new RaidSettingIntegerValue[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_RaidSettingIntegerValue(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Same two positions as at 428. Both Box methods for this type must keep kind first.
        /// </summary>
        public static void Unbox_RaidSettingIntegerValue(out RaidSettingIntegerValue x, IDecoded o)
        {
            x = new RaidSettingIntegerValue();
            IDecoded[] a = o.UnboxArray();
            Unbox_RaidSettingIntegerValueKind(out x.kind, a[0]);
            Unbox_int(out x.value, a[1]);
        }
        public static void Unbox_RaidSettingIntegerValue(out RaidSettingIntegerValue[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new RaidSettingIntegerValue[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_RaidSettingIntegerValue(out x[i], a[i]);
            }
        }
        /// <summary>
        /// For example, kind K with value -1 boxes to [K, -1].
        /// </summary>
        public static object Box(RaidSettingIntegerValue x)
        {
            return new object[] { Box_RaidSettingIntegerValueKind(x.kind), Box_int(x.value) };
        }
        public static object Box(RaidSettingIntegerValue[] x)
        {
            return x.Select(y => Box_RaidSettingIntegerValue(y)).ToArray();
        }
        public static object Box_RaidSettingIntegerValue(RaidSettingIntegerValue x)
        {
            return new object[] { Box_RaidSettingIntegerValueKind(x.kind), Box_int(x.value) };
        }
        public static object Box_RaidSettingIntegerValue(RaidSettingIntegerValue[] x)
        {
            return x.Select(y => Box_RaidSettingIntegerValue(y)).ToArray();
        }

        /// <summary>
        /// Position 0 holds integerValues, decoded through Unbox_RaidSettingIntegerValue. No other
        /// position is read.
        /// </summary>
        public static void Unbox(out RaidSettingValues x, IDecoded o)
        {
            x = new RaidSettingValues();
            IDecoded[] a = o.UnboxArray();
            Unbox_RaidSettingIntegerValue(out x.integerValues, a[0]);
        }
        public static void Unbox(out RaidSettingValues[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new RaidSettingValues[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_RaidSettingValues(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Same as at 477. New kinds of settings would need new indices here and in the Box methods
        /// at 507 and 515.
        /// </summary>
        public static void Unbox_RaidSettingValues(out RaidSettingValues x, IDecoded o)
        {
            x = new RaidSettingValues();
            IDecoded[] a = o.UnboxArray();
            Unbox_RaidSettingIntegerValue(out x.integerValues, a[0]);
        }
        public static void Unbox_RaidSettingValues(out RaidSettingValues[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new RaidSettingValues[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_RaidSettingValues(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Wraps the boxed integer values in a one-element array so the decoder's a[0] finds them.
        /// </summary>
        public static object Box(RaidSettingValues x)
        {
            return new object[] { Box_RaidSettingIntegerValue(x.integerValues) };
        }
        public static object Box(RaidSettingValues[] x)
        {
            return x.Select(y => Box_RaidSettingValues(y)).ToArray();
        }
        public static object Box_RaidSettingValues(RaidSettingValues x)
        {
            return new object[] { Box_RaidSettingIntegerValue(x.integerValues) };
        }
        public static object Box_RaidSettingValues(RaidSettingValues[] x)
        {
            return x.Select(y => Box_RaidSettingValues(y)).ToArray();
        }

        /// <summary>
        /// Reads targetClass from position 0 through Unbox_e_Class and commodities from position 1
        /// through Unbox_t_Commodity.
        /// </summary>
        public static void Unbox(out RaidAchievementRewardData x, IDecoded o)
        {
            x = new RaidAchievementRewardData();
            IDecoded[] a = o.UnboxArray();
            Unbox_e_Class(out x.targetClass, a[0]);
            Unbox_t_Commodity(out x.commodities, a[1]);
        }
        public static void Unbox(out RaidAchievementRewardData[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new RaidAchievementRewardData[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_RaidAchievementRewardData(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Duplicate of the decoder at 524. The class must stay at index 0 and the commodities at
        /// index 1.
        /// </summary>
        public static void Unbox_RaidAchievementRewardData(out RaidAchievementRewardData x, IDecoded o)
        {
            x = new RaidAchievementRewardData();
            IDecoded[] a = o.UnboxArray();
            Unbox_e_Class(out x.targetClass, a[0]);
            Unbox_t_Commodity(out x.commodities, a[1]);
        }
        public static void Unbox_RaidAchievementRewardData(out RaidAchievementRewardData[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new RaidAchievementRewardData[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_RaidAchievementRewardData(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Produces [class, commodities], the order that both Unbox methods for
        /// RaidAchievementRewardData read.
        /// </summary>
        public static object Box(RaidAchievementRewardData x)
        {
            return new object[] { Box_e_Class(x.targetClass), Box_t_Commodity(x.commodities) };
        }
        public static object Box(RaidAchievementRewardData[] x)
        {
            return x.Select(y => Box_RaidAchievementRewardData(y)).ToArray();
        }
        public static object Box_RaidAchievementRewardData(RaidAchievementRewardData x)
        {
            return new object[] { Box_e_Class(x.targetClass), Box_t_Commodity(x.commodities) };
        }
        public static object Box_RaidAchievementRewardData(RaidAchievementRewardData[] x)
        {
            return x.Select(y => Box_RaidAchievementRewardData(y)).ToArray();
        }

        /// <summary>
        /// Reads rewardId at 0 and rewards at 1. The rewards are decoded with the
        /// class-and-commodities layout at 540.
        /// </summary>
        public static void Unbox(out RaidAchievementRewardSource x, IDecoded o)
        {
            x = new RaidAchievementRewardSource();
            IDecoded[] a = o.UnboxArray();
            Unbox_RaidAchievementRewardId(out x.rewardId, a[0]);
            Unbox_RaidAchievementRewardData(out x.rewards, a[1]);
        }
        /// <summary>
        /// Produces one RaidAchievementRewardSource per decoded entry. An empty list gives an empty
        /// array.
        /// </summary>
        public static void Unbox(out RaidAchievementRewardSource[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new RaidAchievementRewardSource[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_RaidAchievementRewardSource(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Same body as at 573. Keep rewardId first so it lines up with Box at 605.
        /// </summary>
        public static void Unbox_RaidAchievementRewardSource(out RaidAchievementRewardSource x, IDecoded o)
        {
            x = new RaidAchievementRewardSource();
            IDecoded[] a = o.UnboxArray();
            Unbox_RaidAchievementRewardId(out x.rewardId, a[0]);
            Unbox_RaidAchievementRewardData(out x.rewards, a[1]);
        }
        /// <summary>
        /// Suffixed array form. Each entry is decoded through the single-record method at 589.
        /// </summary>
        public static void Unbox_RaidAchievementRewardSource(out RaidAchievementRewardSource[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new RaidAchievementRewardSource[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_RaidAchievementRewardSource(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Produces [rewardId, rewards], with the rewards boxed through
        /// Box_RaidAchievementRewardData so nested reward entries become nested arrays too.
        /// </summary>
        public static object Box(RaidAchievementRewardSource x)
        {
            return new object[] { Box_RaidAchievementRewardId(x.rewardId), Box_RaidAchievementRewardData(x.rewards) };
        }
    }
}
