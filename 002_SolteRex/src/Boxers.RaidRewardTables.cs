/*
 * Converts raid reward and raid ranking records to and from a positional tree of plain object
 * arrays. Each record boxes to an object[] that holds its fields in a fixed slot order. Unboxing
 * reads the same slots by index from an IDecoded value through UnboxArray, so each Box and Unbox
 * pair must keep the same slot order. Nested records and id fields are handed to other Box_ and
 * Unbox_ helpers, so converting a RaidRewardSourceTable recurses through its table, damage,
 * contribution and group entries. Every record has an overloaded Box/Unbox and a type-suffixed
 * Box_X/Unbox_X with identical bodies, and the array forms map element by element in order.
 */
using System.Linq;

namespace SolteRex
{
    public static partial class Boxers
    {
        /// <summary>
        /// Boxes each element with the single-record Box_RaidGuildPointRewardData overload and
        /// materializes the results with ToArray, so the whole array is converted at call time
        /// rather than lazily; an empty input gives an empty object[], and a null input makes
        /// Enumerable.Select throw ArgumentNullException.
        /// </summary>
        public static object Box_RaidGuildPointRewardData(RaidGuildPointRewardData[] x)
        { return x.Select(y => Box_RaidGuildPointRewardData(y)).ToArray(); }

        /// <summary>
        /// Reads a group from a two-slot decoded array: slot 0 is the group id and slot 1 the
        /// rewards. Slots past index 1 are ignored, and a decoded array with fewer than two entries
        /// cannot be read. The body matches Unbox_RaidRewardGroup, so a change to one belongs in
        /// the other.
        /// </summary>
        public static void Unbox(out RaidRewardGroup x, IDecoded o)
        {
            // Gives x a fresh instance first so the fields below can be filled through out
            // arguments on it; each helper then overwrites its field.
            x = new RaidRewardGroup();
            // The slot indices used below must match the order in which Box writes the fields, or
            // values land in the wrong fields on a round trip.
            var f = o.UnboxArray();
            Unbox_RaidRewardGroupId(out x.groupId, f[0]);
            Unbox_RaidRewardData(out x.rewards, f[1]);
        }

        /// <summary>
        /// Allocates exactly as many groups as the decoded array has entries and fills x[i] from
        /// f[i], so order is kept and an empty decoded array gives an empty result; each element
        /// goes through the type-suffixed single reader.
        /// </summary>
        public static void Unbox(out RaidRewardGroup[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidRewardGroup[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidRewardGroup(out x[i], f[i]);
        }

        /// <summary>
        /// Same two-slot layout as the overloaded Unbox above; this named form is the one every
        /// array reader in this group calls per element.
        /// </summary>
        public static void Unbox_RaidRewardGroup(out RaidRewardGroup x, IDecoded o)
        {
            x = new RaidRewardGroup();
            var f = o.UnboxArray();
            Unbox_RaidRewardGroupId(out x.groupId, f[0]);
            Unbox_RaidRewardData(out x.rewards, f[1]);
        }

        /// <summary>
        /// Array form of Unbox_RaidRewardGroup with the same length-preserving, index-by-index fill
        /// as the overloaded array reader.
        /// </summary>
        public static void Unbox_RaidRewardGroup(out RaidRewardGroup[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidRewardGroup[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidRewardGroup(out x[i], f[i]);
        }

        /// <summary>
        /// Writes the group as [group id, rewards], the reverse of Unbox: a group with groupId G
        /// and rewards R becomes new object[] { Box_RaidRewardGroupId(G), Box_RaidRewardData(R) },
        /// and unboxing that array yields G and R again as long as the id and reward helpers
        /// round-trip.
        /// </summary>
        public static object Box(RaidRewardGroup x)
        {
            return new object[]
            {
                Box_RaidRewardGroupId(x.groupId),
                Box_RaidRewardData(x.rewards)
            };
        }

        /// <summary>
        /// Overload picked by the array type; it still boxes each element through
        /// Box_RaidRewardGroup, and ToArray forces the conversion at once.
        /// </summary>
        public static object Box(RaidRewardGroup[] x)
        { return x.Select(y => Box_RaidRewardGroup(y)).ToArray(); }

        /// <summary>
        /// Identical to the overloaded Box above and kept in step with it, so both entry points
        /// produce the same slot order.
        /// </summary>
        public static object Box_RaidRewardGroup(RaidRewardGroup x)
        {
            return new object[]
            {
                Box_RaidRewardGroupId(x.groupId),
                Box_RaidRewardData(x.rewards)
            };
        }

        /// <summary>
        /// Element-wise boxing that keeps array order; the group sources of RaidRewardSourceTable
        /// are boxed through this name.
        /// </summary>
        public static object Box_RaidRewardGroup(RaidRewardGroup[] x)
        { return x.Select(y => Box_RaidRewardGroup(y)).ToArray(); }

        /// <summary>
        /// Reads a damage tier from two slots: the float damageBorder at slot 0 and the reward
        /// group id at slot 1. groupId uses the same id helper as RaidRewardGroup, so the same id
        /// values appear in both record kinds.
        /// </summary>
        public static void Unbox(out RaidDamageRewardData x, IDecoded o)
        {
            x = new RaidDamageRewardData();
            var f = o.UnboxArray();
            Unbox_float(out x.damageBorder, f[0]);
            Unbox_RaidRewardGroupId(out x.groupId, f[1]);
        }

        /// <summary>
        /// Result length and order follow the decoded array; each entry is read by
        /// Unbox_RaidDamageRewardData.
        /// </summary>
        public static void Unbox(out RaidDamageRewardData[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidDamageRewardData[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidDamageRewardData(out x[i], f[i]);
        }

        /// <summary>
        /// Same body as the overloaded reader; any change to the slot order belongs in both.
        /// </summary>
        public static void Unbox_RaidDamageRewardData(out RaidDamageRewardData x, IDecoded o)
        {
            x = new RaidDamageRewardData();
            var f = o.UnboxArray();
            Unbox_float(out x.damageBorder, f[0]);
            Unbox_RaidRewardGroupId(out x.groupId, f[1]);
        }

        public static void Unbox_RaidDamageRewardData(out RaidDamageRewardData[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidDamageRewardData[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidDamageRewardData(out x[i], f[i]);
        }

        /// <summary>
        /// Boxes as [damageBorder, groupId]. For a border of 1500 and group id G the result is {
        /// Box_float(1500f), Box_RaidRewardGroupId(G) }. Nothing here compares one tier's border
        /// with another's.
        /// </summary>
        public static object Box(RaidDamageRewardData x)
        {
            return new object[]
            {
                Box_float(x.damageBorder),
                Box_RaidRewardGroupId(x.groupId)
            };
        }

        /// <summary>
        /// Elements are boxed in array order, so each tier keeps its index across a round trip.
        /// </summary>
        public static object Box(RaidDamageRewardData[] x)
        { return x.Select(y => Box_RaidDamageRewardData(y)).ToArray(); }

        public static object Box_RaidDamageRewardData(RaidDamageRewardData x)
        {
            return new object[]
            {
                Box_float(x.damageBorder),
                Box_RaidRewardGroupId(x.groupId)
            };
        }

        /// <summary>
        /// The damageRewards slot of RaidDamageReward is boxed through this name, and the field's
        /// declared type picks this array form or the single form.
        /// </summary>
        public static object Box_RaidDamageRewardData(RaidDamageRewardData[] x)
        { return x.Select(y => Box_RaidDamageRewardData(y)).ToArray(); }

        /// <summary>
        /// Reads a damage reward from two slots: the damage id at slot 0 and its tier data at slot
        /// 1. The type of damageRewards decides whether Unbox_RaidDamageRewardData reads a single
        /// record or an array there.
        /// </summary>
        public static void Unbox(out RaidDamageReward x, IDecoded o)
        {
            x = new RaidDamageReward();
            var f = o.UnboxArray();
            Unbox_RaidDamageRewardId(out x.damageId, f[0]);
            Unbox_RaidDamageRewardData(out x.damageRewards, f[1]);
        }

        /// <summary>
        /// Keeps the decoded length and order, reading each entry with Unbox_RaidDamageReward.
        /// </summary>
        public static void Unbox(out RaidDamageReward[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidDamageReward[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidDamageReward(out x[i], f[i]);
        }

        public static void Unbox_RaidDamageReward(out RaidDamageReward x, IDecoded o)
        {
            x = new RaidDamageReward();
            var f = o.UnboxArray();
            Unbox_RaidDamageRewardId(out x.damageId, f[0]);
            Unbox_RaidDamageRewardData(out x.damageRewards, f[1]);
        }

        public static void Unbox_RaidDamageReward(out RaidDamageReward[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidDamageReward[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidDamageReward(out x[i], f[i]);
        }

        /// <summary>
        /// Writes [damageId, damageRewards]; the tier data is boxed recursively, so the result
        /// nests one object[] level per record.
        /// </summary>
        public static object Box(RaidDamageReward x)
        {
            return new object[]
            {
                Box_RaidDamageRewardId(x.damageId),
                Box_RaidDamageRewardData(x.damageRewards)
            };
        }

        public static object Box(RaidDamageReward[] x)
        { return x.Select(y => Box_RaidDamageReward(y)).ToArray(); }

        public static object Box_RaidDamageReward(RaidDamageReward x)
        {
            return new object[]
            {
                Box_RaidDamageRewardId(x.damageId),
                Box_RaidDamageRewardData(x.damageRewards)
            };
        }

        public static object Box_RaidDamageReward(RaidDamageReward[] x)
        { return x.Select(y => Box_RaidDamageReward(y)).ToArray(); }

        /// <summary>
        /// Reads a contribution tier from two slots: rank at slot 0 and reward group id at slot 1,
        /// the same layout as the damage tier with a rank in place of the damage border.
        /// </summary>
        public static void Unbox(out RaidContributionRewardData x, IDecoded o)
        {
            x = new RaidContributionRewardData();
            var f = o.UnboxArray();
            Unbox_RaidContributionRank(out x.rank, f[0]);
            Unbox_RaidRewardGroupId(out x.groupId, f[1]);
        }

        /// <summary>
        /// Length and order follow the decoded array; each entry goes through
        /// Unbox_RaidContributionRewardData.
        /// </summary>
        public static void Unbox(out RaidContributionRewardData[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidContributionRewardData[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidContributionRewardData(out x[i], f[i]);
        }

        public static void Unbox_RaidContributionRewardData(out RaidContributionRewardData x, IDecoded o)
        {
            x = new RaidContributionRewardData();
            var f = o.UnboxArray();
            Unbox_RaidContributionRank(out x.rank, f[0]);
            Unbox_RaidRewardGroupId(out x.groupId, f[1]);
        }

        public static void Unbox_RaidContributionRewardData(out RaidContributionRewardData[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidContributionRewardData[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidContributionRewardData(out x[i], f[i]);
        }

        /// <summary>
        /// Writes [rank, groupId] in the same slot order that Unbox reads them.
        /// </summary>
        public static object Box(RaidContributionRewardData x)
        {
            return new object[]
            {
                Box_RaidContributionRank(x.rank),
                Box_RaidRewardGroupId(x.groupId)
            };
        }

        public static object Box(RaidContributionRewardData[] x)
        { return x.Select(y => Box_RaidContributionRewardData(y)).ToArray(); }

        public static object Box_RaidContributionRewardData(RaidContributionRewardData x)
        {
            return new object[]
            {
                Box_RaidContributionRank(x.rank),
                Box_RaidRewardGroupId(x.groupId)
            };
        }

        public static object Box_RaidContributionRewardData(RaidContributionRewardData[] x)
        { return x.Select(y => Box_RaidContributionRewardData(y)).ToArray(); }

        /// <summary>
        /// Reads the contribution id from slot 0 and the contribution tier data from slot 1; the
        /// second helper recurses into each tier's two-slot layout.
        /// </summary>
        public static void Unbox(out RaidContributionReward x, IDecoded o)
        {
            x = new RaidContributionReward();
            var f = o.UnboxArray();
            Unbox_RaidContributionRewardId(out x.contributionId, f[0]);
            Unbox_RaidContributionRewardData(out x.contributionRewards, f[1]);
        }

        public static void Unbox(out RaidContributionReward[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidContributionReward[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidContributionReward(out x[i], f[i]);
        }

        public static void Unbox_RaidContributionReward(out RaidContributionReward x, IDecoded o)
        {
            x = new RaidContributionReward();
            var f = o.UnboxArray();
            Unbox_RaidContributionRewardId(out x.contributionId, f[0]);
            Unbox_RaidContributionRewardData(out x.contributionRewards, f[1]);
        }

        public static void Unbox_RaidContributionReward(out RaidContributionReward[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidContributionReward[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidContributionReward(out x[i], f[i]);
        }

        /// <summary>
        /// Writes [contributionId, contributionRewards]; the tiers are boxed through
        /// Box_RaidContributionRewardData, so the nested layout matches what Unbox expects.
        /// </summary>
        public static object Box(RaidContributionReward x)
        {
            return new object[]
            {
                Box_RaidContributionRewardId(x.contributionId),
                Box_RaidContributionRewardData(x.contributionRewards)
            };
        }

        public static object Box(RaidContributionReward[] x)
        { return x.Select(y => Box_RaidContributionReward(y)).ToArray(); }

        public static object Box_RaidContributionReward(RaidContributionReward x)
        {
            return new object[]
            {
                Box_RaidContributionRewardId(x.contributionId),
                Box_RaidContributionRewardData(x.contributionRewards)
            };
        }

        public static object Box_RaidContributionReward(RaidContributionReward[] x)
        { return x.Select(y => Box_RaidContributionReward(y)).ToArray(); }

        /// <summary>
        /// Reads one table entry: the reward kind enum at slot 0 through Unbox_e_RaidRewardKind and
        /// the reward group id at slot 1.
        /// </summary>
        public static void Unbox(out RaidRewardTableData x, IDecoded o)
        {
            x = new RaidRewardTableData();
            var f = o.UnboxArray();
            Unbox_e_RaidRewardKind(out x.rewardKind, f[0]);
            Unbox_RaidRewardGroupId(out x.groupId, f[1]);
        }

        public static void Unbox(out RaidRewardTableData[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidRewardTableData[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidRewardTableData(out x[i], f[i]);
        }

        public static void Unbox_RaidRewardTableData(out RaidRewardTableData x, IDecoded o)
        {
            x = new RaidRewardTableData();
            var f = o.UnboxArray();
            Unbox_e_RaidRewardKind(out x.rewardKind, f[0]);
            Unbox_RaidRewardGroupId(out x.groupId, f[1]);
        }

        public static void Unbox_RaidRewardTableData(out RaidRewardTableData[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidRewardTableData[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidRewardTableData(out x[i], f[i]);
        }

        /// <summary>
        /// Writes [rewardKind, groupId]; for example, kind K with group G boxes to {
        /// Box_e_RaidRewardKind(K), Box_RaidRewardGroupId(G) }.
        /// </summary>
        public static object Box(RaidRewardTableData x)
        {
            return new object[]
            {
                Box_e_RaidRewardKind(x.rewardKind),
                Box_RaidRewardGroupId(x.groupId)
            };
        }

        public static object Box(RaidRewardTableData[] x)
        { return x.Select(y => Box_RaidRewardTableData(y)).ToArray(); }

        public static object Box_RaidRewardTableData(RaidRewardTableData x)
        {
            return new object[]
            {
                Box_e_RaidRewardKind(x.rewardKind),
                Box_RaidRewardGroupId(x.groupId)
            };
        }

        public static object Box_RaidRewardTableData(RaidRewardTableData[] x)
        { return x.Select(y => Box_RaidRewardTableData(y)).ToArray(); }

        /// <summary>
        /// Reads the widest record in this file from five slots: key id, guild points, reward
        /// entries, damage id and contribution id. All five must be present; a decoded array of
        /// four or fewer entries cannot be read, and any extra slots are ignored.
        /// </summary>
        public static void Unbox(out RaidRewardTable x, IDecoded o)
        {
            x = new RaidRewardTable();
            var f = o.UnboxArray();
            Unbox_RaidKeyId(out x.keyId, f[0]);
            Unbox_RaidGuildPointRewardData(out x.guildPoints, f[1]);
            // Slot 2 goes through Unbox_RaidRewardTableData, whose two-slot entries pair a reward
            // kind with a group id.
            Unbox_RaidRewardTableData(out x.rewards, f[2]);
            // The damage and contribution slots hold only ids, read with the same id helpers that
            // RaidDamageReward and RaidContributionReward use for their own id fields.
            Unbox_RaidDamageRewardId(out x.damageId, f[3]);
            Unbox_RaidContributionRewardId(out x.contributionId, f[4]);
        }

        public static void Unbox(out RaidRewardTable[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidRewardTable[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidRewardTable(out x[i], f[i]);
        }

        /// <summary>
        /// Same five-slot body as the overloaded reader above; both must change together.
        /// </summary>
        public static void Unbox_RaidRewardTable(out RaidRewardTable x, IDecoded o)
        {
            x = new RaidRewardTable();
            var f = o.UnboxArray();
            Unbox_RaidKeyId(out x.keyId, f[0]);
            Unbox_RaidGuildPointRewardData(out x.guildPoints, f[1]);
            Unbox_RaidRewardTableData(out x.rewards, f[2]);
            Unbox_RaidDamageRewardId(out x.damageId, f[3]);
            Unbox_RaidContributionRewardId(out x.contributionId, f[4]);
        }

        public static void Unbox_RaidRewardTable(out RaidRewardTable[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidRewardTable[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidRewardTable(out x[i], f[i]);
        }

        /// <summary>
        /// Boxes the five fields into slots 0 to 4, matching the indices Unbox reads. Reordering
        /// these entries without reordering Unbox would, for example, put the key id into the guild
        /// points field.
        /// </summary>
        public static object Box(RaidRewardTable x)
        {
            return new object[]
            {
                Box_RaidKeyId(x.keyId),
                Box_RaidGuildPointRewardData(x.guildPoints),
                Box_RaidRewardTableData(x.rewards),
                Box_RaidDamageRewardId(x.damageId),
                Box_RaidContributionRewardId(x.contributionId)
            };
        }

        /// <summary>
        /// Boxes each table through Box_RaidRewardTable, keeping array order.
        /// </summary>
        public static object Box(RaidRewardTable[] x)
        { return x.Select(y => Box_RaidRewardTable(y)).ToArray(); }

        public static object Box_RaidRewardTable(RaidRewardTable x)
        {
            return new object[]
            {
                Box_RaidKeyId(x.keyId),
                Box_RaidGuildPointRewardData(x.guildPoints),
                Box_RaidRewardTableData(x.rewards),
                Box_RaidDamageRewardId(x.damageId),
                Box_RaidContributionRewardId(x.contributionId)
            };
        }

        public static object Box_RaidRewardTable(RaidRewardTable[] x)
        { return x.Select(y => Box_RaidRewardTable(y)).ToArray(); }

        /// <summary>
        /// Reads the four source collections from fixed slots: tables at 0, damage rewards at 1,
        /// contribution rewards at 2 and reward groups at 3. Each helper recurses into its own
        /// record layout, so decoding one source table walks the whole reward tree below it.
        /// </summary>
        public static void Unbox(out RaidRewardSourceTable x, IDecoded o)
        {
            x = new RaidRewardSourceTable();
            var f = o.UnboxArray();
            Unbox_RaidRewardTable(out x.rewardTableSources, f[0]);
            Unbox_RaidDamageReward(out x.rewardDamageSources, f[1]);
            Unbox_RaidContributionReward(out x.rewardContributionSources, f[2]);
            Unbox_RaidRewardGroup(out x.rewardGroupSources, f[3]);
        }

        public static void Unbox(out RaidRewardSourceTable[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidRewardSourceTable[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidRewardSourceTable(out x[i], f[i]);
        }

        public static void Unbox_RaidRewardSourceTable(out RaidRewardSourceTable x, IDecoded o)
        {
            x = new RaidRewardSourceTable();
            var f = o.UnboxArray();
            Unbox_RaidRewardTable(out x.rewardTableSources, f[0]);
            Unbox_RaidDamageReward(out x.rewardDamageSources, f[1]);
            Unbox_RaidContributionReward(out x.rewardContributionSources, f[2]);
            Unbox_RaidRewardGroup(out x.rewardGroupSources, f[3]);
        }

        public static void Unbox_RaidRewardSourceTable(out RaidRewardSourceTable[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidRewardSourceTable[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidRewardSourceTable(out x[i], f[i]);
        }

        /// <summary>
        /// Writes the four sources in the slot order Unbox reads them, each boxed recursively
        /// through its Box_ helper.
        /// </summary>
        public static object Box(RaidRewardSourceTable x)
        {
            return new object[]
            {
                Box_RaidRewardTable(x.rewardTableSources),
                Box_RaidDamageReward(x.rewardDamageSources),
                Box_RaidContributionReward(x.rewardContributionSources),
                Box_RaidRewardGroup(x.rewardGroupSources)
            };
        }

        public static object Box(RaidRewardSourceTable[] x)
        { return x.Select(y => Box_RaidRewardSourceTable(y)).ToArray(); }

        public static object Box_RaidRewardSourceTable(RaidRewardSourceTable x)
        {
            return new object[]
            {
                Box_RaidRewardTable(x.rewardTableSources),
                Box_RaidDamageReward(x.rewardDamageSources),
                Box_RaidContributionReward(x.rewardContributionSources),
                Box_RaidRewardGroup(x.rewardGroupSources)
            };
        }

        public static object Box_RaidRewardSourceTable(RaidRewardSourceTable[] x)
        { return x.Select(y => Box_RaidRewardSourceTable(y)).ToArray(); }

        /// <summary>
        /// Reads a ranking point gain from three slots: battle result at 0, difficulty enum at 1
        /// and point amount at 2.
        /// </summary>
        public static void Unbox(out RaidRankingPointGain x, IDecoded o)
        {
            x = new RaidRankingPointGain();
            var f = o.UnboxArray();
            Unbox_RaidBattleFinalResult(out x.result, f[0]);
            Unbox_e_RaidDifficulty(out x.difficulty, f[1]);
            Unbox_RaidRankingPoint(out x.point, f[2]);
        }

        public static void Unbox(out RaidRankingPointGain[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidRankingPointGain[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidRankingPointGain(out x[i], f[i]);
        }

        public static void Unbox_RaidRankingPointGain(out RaidRankingPointGain x, IDecoded o)
        {
            x = new RaidRankingPointGain();
            var f = o.UnboxArray();
            Unbox_RaidBattleFinalResult(out x.result, f[0]);
            Unbox_e_RaidDifficulty(out x.difficulty, f[1]);
            Unbox_RaidRankingPoint(out x.point, f[2]);
        }

        public static void Unbox_RaidRankingPointGain(out RaidRankingPointGain[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidRankingPointGain[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidRankingPointGain(out x[i], f[i]);
        }

        /// <summary>
        /// Writes [result, difficulty, point] in the order Unbox reads them.
        /// </summary>
        public static object Box(RaidRankingPointGain x)
        {
            return new object[]
            {
                Box_RaidBattleFinalResult(x.result),
                Box_e_RaidDifficulty(x.difficulty),
                Box_RaidRankingPoint(x.point)
            };
        }

        public static object Box(RaidRankingPointGain[] x)
        { return x.Select(y => Box_RaidRankingPointGain(y)).ToArray(); }

        public static object Box_RaidRankingPointGain(RaidRankingPointGain x)
        {
            return new object[]
            {
                Box_RaidBattleFinalResult(x.result),
                Box_e_RaidDifficulty(x.difficulty),
                Box_RaidRankingPoint(x.point)
            };
        }

        public static object Box_RaidRankingPointGain(RaidRankingPointGain[] x)
        { return x.Select(y => Box_RaidRankingPointGain(y)).ToArray(); }

        /// <summary>
        /// Reads a bonus gain from three slots: a ulong rankLowerBound at 0, difficulty at 1 and
        /// point at 2. The bound goes through the plain Unbox_ulong helper rather than an id
        /// helper.
        /// </summary>
        public static void Unbox(out RaidRankingPointBonusGain x, IDecoded o)
        {
            x = new RaidRankingPointBonusGain();
            var f = o.UnboxArray();
            Unbox_ulong(out x.rankLowerBound, f[0]);
            Unbox_e_RaidDifficulty(out x.difficulty, f[1]);
            Unbox_RaidRankingPoint(out x.point, f[2]);
        }

        public static void Unbox(out RaidRankingPointBonusGain[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidRankingPointBonusGain[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidRankingPointBonusGain(out x[i], f[i]);
        }

        public static void Unbox_RaidRankingPointBonusGain(out RaidRankingPointBonusGain x, IDecoded o)
        {
            x = new RaidRankingPointBonusGain();
            var f = o.UnboxArray();
            Unbox_ulong(out x.rankLowerBound, f[0]);
            Unbox_e_RaidDifficulty(out x.difficulty, f[1]);
            Unbox_RaidRankingPoint(out x.point, f[2]);
        }

        public static void Unbox_RaidRankingPointBonusGain(out RaidRankingPointBonusGain[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidRankingPointBonusGain[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidRankingPointBonusGain(out x[i], f[i]);
        }

        /// <summary>
        /// Writes [rankLowerBound, difficulty, point]; nothing here compares the bound with other
        /// entries or checks their order.
        /// </summary>
        public static object Box(RaidRankingPointBonusGain x)
        {
            return new object[]
            {
                Box_ulong(x.rankLowerBound),
                Box_e_RaidDifficulty(x.difficulty),
                Box_RaidRankingPoint(x.point)
            };
        }

        public static object Box(RaidRankingPointBonusGain[] x)
        { return x.Select(y => Box_RaidRankingPointBonusGain(y)).ToArray(); }

        public static object Box_RaidRankingPointBonusGain(RaidRankingPointBonusGain x)
        {
            return new object[]
            {
                Box_ulong(x.rankLowerBound),
                Box_e_RaidDifficulty(x.difficulty),
                Box_RaidRankingPoint(x.point)
            };
        }

        public static object Box_RaidRankingPointBonusGain(RaidRankingPointBonusGain[] x)
        { return x.Select(y => Box_RaidRankingPointBonusGain(y)).ToArray(); }

        /// <summary>
        /// Reads a schedule from two ServerTime slots, start at 0 and end at 1. The two are never
        /// compared here, so an end earlier than the start is taken as decoded.
        /// </summary>
        public static void Unbox(out RaidRankingSchedule x, IDecoded o)
        {
            x = new RaidRankingSchedule();
            var f = o.UnboxArray();
            Unbox_ServerTime(out x.startTime, f[0]);
            Unbox_ServerTime(out x.endTime, f[1]);
        }

        public static void Unbox(out RaidRankingSchedule[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidRankingSchedule[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidRankingSchedule(out x[i], f[i]);
        }

        public static void Unbox_RaidRankingSchedule(out RaidRankingSchedule x, IDecoded o)
        {
            x = new RaidRankingSchedule();
            var f = o.UnboxArray();
            Unbox_ServerTime(out x.startTime, f[0]);
            Unbox_ServerTime(out x.endTime, f[1]);
        }

        public static void Unbox_RaidRankingSchedule(out RaidRankingSchedule[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidRankingSchedule[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidRankingSchedule(out x[i], f[i]);
        }

        /// <summary>
        /// Writes [startTime, endTime] through Box_ServerTime in the order Unbox reads them.
        /// </summary>
        public static object Box(RaidRankingSchedule x)
        {
            return new object[]
            {
                Box_ServerTime(x.startTime),
                Box_ServerTime(x.endTime)
            };
        }

        public static object Box(RaidRankingSchedule[] x)
        { return x.Select(y => Box_RaidRankingSchedule(y)).ToArray(); }

        public static object Box_RaidRankingSchedule(RaidRankingSchedule x)
        {
            return new object[]
            {
                Box_ServerTime(x.startTime),
                Box_ServerTime(x.endTime)
            };
        }

        public static object Box_RaidRankingSchedule(RaidRankingSchedule[] x)
        { return x.Select(y => Box_RaidRankingSchedule(y)).ToArray(); }

        /// <summary>
        /// Reads ranking settings from three slots: gains at 0, bonus gains at 1 and schedules at
        /// 2, each decoded by the named helper for its record type.
        /// </summary>
        public static void Unbox(out RaidRankingSettingData x, IDecoded o)
        {
            x = new RaidRankingSettingData();
            var f = o.UnboxArray();
            Unbox_RaidRankingPointGain(out x.gains, f[0]);
            Unbox_RaidRankingPointBonusGain(out x.bonusGains, f[1]);
            Unbox_RaidRankingSchedule(out x.schedules, f[2]);
        }

        public static void Unbox(out RaidRankingSettingData[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidRankingSettingData[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidRankingSettingData(out x[i], f[i]);
        }

        public static void Unbox_RaidRankingSettingData(out RaidRankingSettingData x, IDecoded o)
        {
            x = new RaidRankingSettingData();
            var f = o.UnboxArray();
            Unbox_RaidRankingPointGain(out x.gains, f[0]);
            Unbox_RaidRankingPointBonusGain(out x.bonusGains, f[1]);
            Unbox_RaidRankingSchedule(out x.schedules, f[2]);
        }

        public static void Unbox_RaidRankingSettingData(out RaidRankingSettingData[] x, IDecoded o)
        {
            var f = o.UnboxArray();
            x = new RaidRankingSettingData[f.Length];
            for (int i = 0; i < f.Length; ++i) Unbox_RaidRankingSettingData(out x[i], f[i]);
        }

        /// <summary>
        /// Writes [gains, bonusGains, schedules], each boxed by its named helper, so the nested
        /// layouts of RaidRankingPointGain, RaidRankingPointBonusGain and RaidRankingSchedule sit
        /// inside this array.
        /// </summary>
        public static object Box(RaidRankingSettingData x)
        {
            return new object[]
            {
                Box_RaidRankingPointGain(x.gains),
                Box_RaidRankingPointBonusGain(x.bonusGains),
                Box_RaidRankingSchedule(x.schedules)
            };
        }

        /// <summary>
        /// Boxes each settings record through Box_RaidRankingSettingData in array order; ToArray
        /// forces the conversion at once.
        /// </summary>
        public static object Box(RaidRankingSettingData[] x)
        { return x.Select(y => Box_RaidRankingSettingData(y)).ToArray(); }

        /// <summary>
        /// Same body as the overloaded Box above; both must keep the three-slot order that Unbox
        /// reads.
        /// </summary>
        public static object Box_RaidRankingSettingData(RaidRankingSettingData x)
        {
            return new object[]
            {
                Box_RaidRankingPointGain(x.gains),
                Box_RaidRankingPointBonusGain(x.bonusGains),
                Box_RaidRankingSchedule(x.schedules)
            };
        }
    }
}
