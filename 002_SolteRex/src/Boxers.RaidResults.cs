/*
 * Converts raid result, reward and reward-claim records between typed objects and a positional
 * array form. Each record type's Unbox gets the decoded input's element list and fills fields by
 * fixed index. The matching Box builds an object[] in the same order, so a field's index is its
 * identity on the wire. Array forms decode each element through the named single-record Unbox_
 * method and box through LINQ Select. Compound messages nest other records, so the boxed form of
 * an inner record sits as its own object[] in one slot of the outer array. Every shape has an
 * overloaded entry point and a named one with identical bodies, and Box and Unbox for a type must
 * change together.
 */
using System.Linq;

namespace SolteRex
{
    public static partial class Boxers
    {
        /// <summary>
        /// Reads a player entry from a three-element record: index 0 is the level, 1 the name and 2
        /// the class. Elements past index 2 are never read, so a longer record still decodes. The
        /// body matches Unbox_RaidResultPlayerInfo, and the two must stay in step.
        /// </summary>
        public static void Unbox(out RaidResultPlayerInfo x, IDecoded o)
        {
            // The instance is created before decoding so that each field can be written straight
            // into it through an out argument.
            x = new RaidResultPlayerInfo();
            var fields = o.UnboxArray();
            Unbox_CharacterLevel(out x.m_lv, fields[0]);
            Unbox_string(out x.m_name, fields[1]);
            Unbox_e_Class(out x.m_class, fields[2]);
        }


        /// <summary>
        /// Decodes a list of player entries. The outer element count sets the array length, and
        /// each element must itself be a three-element record. An empty list yields a zero-length
        /// array.
        /// </summary>
        public static void Unbox(out RaidResultPlayerInfo[] x, IDecoded o)
        {
            var fields = o.UnboxArray();
            // The out target is assigned here, before any element is read. If a later element
            // fails, the caller's variable already holds this array, with the earlier slots filled
            // and the rest left at their defaults.
            x = new RaidResultPlayerInfo[fields.Length];
            for (int i = 0; i < fields.Length; ++i)
            {
                // Goes through the named single-record method rather than the overload; both read
                // the same indices.
                Unbox_RaidResultPlayerInfo(out x[i], fields[i]);
            }
        }

        /// <summary>
        /// Named twin of the overloaded player Unbox, called by both player array loops. Its index
        /// layout must match Box_RaidResultPlayerInfo.
        /// </summary>
        public static void Unbox_RaidResultPlayerInfo(out RaidResultPlayerInfo x, IDecoded o)
        {
            x = new RaidResultPlayerInfo();
            var fields = o.UnboxArray();
            Unbox_CharacterLevel(out x.m_lv, fields[0]);
            Unbox_string(out x.m_name, fields[1]);
            Unbox_e_Class(out x.m_class, fields[2]);
        }

        /// <summary>
        /// Named array form. Like the overload, it sizes the result from the element count, so four
        /// encoded entries give a four-slot array filled in the same order.
        /// </summary>
        public static void Unbox_RaidResultPlayerInfo(out RaidResultPlayerInfo[] x, IDecoded o)
        {
            var fields = o.UnboxArray();
            x = new RaidResultPlayerInfo[fields.Length];
            for (int i = 0; i < fields.Length; ++i)
            {
                Unbox_RaidResultPlayerInfo(out x[i], fields[i]);
            }
        }

        /// <summary>
        /// Builds the positional form of a player entry. The slot order level, name, class is what
        /// the Unbox methods read back by index, so reordering here without changing them would
        /// swap fields on a round trip.
        /// </summary>
        public static object Box(RaidResultPlayerInfo x)
        {
            return new object[]
            {
                Box_CharacterLevel(x.m_lv),
                Box_string(x.m_name),
                Box_e_Class(x.m_class),
            };
        }


        /// <summary>
        /// Boxes each entry in turn and returns an object array of the same length and order.
        /// </summary>
        public static object Box(RaidResultPlayerInfo[] x)
        {
            // Enumerable.Select throws ArgumentNullException on a null array, and an empty array
            // boxes to an empty object array.
            return x.Select(y => Box_RaidResultPlayerInfo(y)).ToArray();
        }

        /// <summary>
        /// Named twin of Box(RaidResultPlayerInfo), called per element by both player array boxers.
        /// </summary>
        public static object Box_RaidResultPlayerInfo(RaidResultPlayerInfo x)
        {
            return new object[]
            {
                Box_CharacterLevel(x.m_lv),
                Box_string(x.m_name),
                Box_e_Class(x.m_class),
            };
        }

        /// <summary>
        /// Named array boxer that gives the same output as Box(RaidResultPlayerInfo[]).
        /// </summary>
        public static object Box_RaidResultPlayerInfo(RaidResultPlayerInfo[] x)
        {
            return x.Select(y => Box_RaidResultPlayerInfo(y)).ToArray();
        }

        /// <summary>
        /// Decodes the timeout summary from seven positional elements: creator id, two boss HP
        /// doubles, gauge count, entrant count, battle end time and forced return time.
        /// </summary>
        public static void Unbox(out RaidTimeoutResultInfo x, IDecoded o)
        {
            x = new RaidTimeoutResultInfo();
            var fields = o.UnboxArray();
            Unbox_CharacterUID(out x.creatorCUID, fields[0]);
            // Indices 1 and 2 are both doubles, so the types cannot catch a swap. Max HP must stay
            // at 1 and the HP difference at 2, matching the Box order.
            Unbox_double(out x.bossMaxHp, fields[1]);
            Unbox_double(out x.bossDifferenceHP, fields[2]);
            // Indices 3 and 4 are both uints and carry the same risk: the gauge count comes first,
            // then the entrant count.
            Unbox_uint(out x.bossHpGaugeNum, fields[3]);
            Unbox_uint(out x.totalEntrant, fields[4]);
            // Slots 5 and 6 use different time decoders, ServerTime then FloorTime, so the two
            // time slots are not interchangeable.
            Unbox_ServerTime(out x.battleEndTime, fields[5]);
            Unbox_FloorTime(out x.forceReturnTime, fields[6]);
        }


        /// <summary>
        /// Decodes an array of timeout summaries, handing each element to
        /// Unbox_RaidTimeoutResultInfo as a seven-element record.
        /// </summary>
        public static void Unbox(out RaidTimeoutResultInfo[] x, IDecoded o)
        {
            var fields = o.UnboxArray();
            x = new RaidTimeoutResultInfo[fields.Length];
            for (int i = 0; i < fields.Length; ++i)
            {
                Unbox_RaidTimeoutResultInfo(out x[i], fields[i]);
            }
        }

        /// <summary>
        /// Named single-record decoder for timeout summaries. GmsvRaidTimeoutResult calls it for
        /// its nested info at index 1.
        /// </summary>
        public static void Unbox_RaidTimeoutResultInfo(out RaidTimeoutResultInfo x, IDecoded o)
        {
            x = new RaidTimeoutResultInfo();
            var fields = o.UnboxArray();
            Unbox_CharacterUID(out x.creatorCUID, fields[0]);
            Unbox_double(out x.bossMaxHp, fields[1]);
            Unbox_double(out x.bossDifferenceHP, fields[2]);
            Unbox_uint(out x.bossHpGaugeNum, fields[3]);
            Unbox_uint(out x.totalEntrant, fields[4]);
            Unbox_ServerTime(out x.battleEndTime, fields[5]);
            Unbox_FloorTime(out x.forceReturnTime, fields[6]);
        }

        /// <summary>
        /// Named array decoder for timeout summaries. It sizes and partly fills the result the same
        /// way as the other array loops here.
        /// </summary>
        public static void Unbox_RaidTimeoutResultInfo(out RaidTimeoutResultInfo[] x, IDecoded o)
        {
            var fields = o.UnboxArray();
            x = new RaidTimeoutResultInfo[fields.Length];
            for (int i = 0; i < fields.Length; ++i)
            {
                Unbox_RaidTimeoutResultInfo(out x[i], fields[i]);
            }
        }

        /// <summary>
        /// Emits the seven timeout slots in exactly the order the decoders read them, so a round
        /// trip restores every field.
        /// </summary>
        public static object Box(RaidTimeoutResultInfo x)
        {
            return new object[]
            {
                Box_CharacterUID(x.creatorCUID),
                Box_double(x.bossMaxHp),
                Box_double(x.bossDifferenceHP),
                Box_uint(x.bossHpGaugeNum),
                Box_uint(x.totalEntrant),
                Box_ServerTime(x.battleEndTime),
                Box_FloorTime(x.forceReturnTime),
            };
        }


        /// <summary>
        /// Boxes a timeout summary array element by element; a null array throws from Select.
        /// </summary>
        public static object Box(RaidTimeoutResultInfo[] x)
        {
            return x.Select(y => Box_RaidTimeoutResultInfo(y)).ToArray();
        }

        /// <summary>
        /// Named boxer for one timeout summary. The timeout message boxes its info field through
        /// this, so the summary appears as a nested seven-element array inside that message's
        /// two-element array.
        /// </summary>
        public static object Box_RaidTimeoutResultInfo(RaidTimeoutResultInfo x)
        {
            return new object[]
            {
                Box_CharacterUID(x.creatorCUID),
                Box_double(x.bossMaxHp),
                Box_double(x.bossDifferenceHP),
                Box_uint(x.bossHpGaugeNum),
                Box_uint(x.totalEntrant),
                Box_ServerTime(x.battleEndTime),
                Box_FloorTime(x.forceReturnTime),
            };
        }

        /// <summary>
        /// Named array boxer for timeout summaries, giving the same output as the overload.
        /// </summary>
        public static object Box_RaidTimeoutResultInfo(RaidTimeoutResultInfo[] x)
        {
            return x.Select(y => Box_RaidTimeoutResultInfo(y)).ToArray();
        }

        /// <summary>
        /// Decodes battle result info from five elements: guild points, ranking points, requestor
        /// id, last-hit id and entrant count.
        /// </summary>
        public static void Unbox(out RaidBattleResultInfo x, IDecoded o)
        {
            x = new RaidBattleResultInfo();
            var fields = o.UnboxArray();
            Unbox_GuildPoint(out x.guildPoint, fields[0]);
            Unbox_RaidRankingPoint(out x.raidRankingPoint, fields[1]);
            // Requestor and last hit are both CharacterUID, at indices 2 and 3. A swap would still
            // type-check, so this order must stay in step with Box.
            Unbox_CharacterUID(out x.requestorCUID, fields[2]);
            Unbox_CharacterUID(out x.lastHitCUID, fields[3]);
            Unbox_uint(out x.totalEntrant, fields[4]);
        }


        /// <summary>
        /// Decodes a list of battle result records through the named single-record method.
        /// </summary>
        public static void Unbox(out RaidBattleResultInfo[] x, IDecoded o)
        {
            var fields = o.UnboxArray();
            x = new RaidBattleResultInfo[fields.Length];
            for (int i = 0; i < fields.Length; ++i)
            {
                Unbox_RaidBattleResultInfo(out x[i], fields[i]);
            }
        }

        /// <summary>
        /// Named decoder for battle result info. It supplies index 5 of the final result message.
        /// </summary>
        public static void Unbox_RaidBattleResultInfo(out RaidBattleResultInfo x, IDecoded o)
        {
            x = new RaidBattleResultInfo();
            var fields = o.UnboxArray();
            Unbox_GuildPoint(out x.guildPoint, fields[0]);
            Unbox_RaidRankingPoint(out x.raidRankingPoint, fields[1]);
            Unbox_CharacterUID(out x.requestorCUID, fields[2]);
            Unbox_CharacterUID(out x.lastHitCUID, fields[3]);
            Unbox_uint(out x.totalEntrant, fields[4]);
        }

        /// <summary>
        /// Named array decoder for battle result info.
        /// </summary>
        public static void Unbox_RaidBattleResultInfo(out RaidBattleResultInfo[] x, IDecoded o)
        {
            var fields = o.UnboxArray();
            x = new RaidBattleResultInfo[fields.Length];
            for (int i = 0; i < fields.Length; ++i)
            {
                Unbox_RaidBattleResultInfo(out x[i], fields[i]);
            }
        }

        /// <summary>
        /// Packs battle result info into five slots that mirror the decoder's indices 0 through 4.
        /// </summary>
        public static object Box(RaidBattleResultInfo x)
        {
            return new object[]
            {
                Box_GuildPoint(x.guildPoint),
                Box_RaidRankingPoint(x.raidRankingPoint),
                Box_CharacterUID(x.requestorCUID),
                Box_CharacterUID(x.lastHitCUID),
                Box_uint(x.totalEntrant),
            };
        }


        /// <summary>
        /// Boxes each battle result in order into a new object array.
        /// </summary>
        public static object Box(RaidBattleResultInfo[] x)
        {
            return x.Select(y => Box_RaidBattleResultInfo(y)).ToArray();
        }

        /// <summary>
        /// Named boxer for battle result info. The final result message places this five-element
        /// array in its slot 5.
        /// </summary>
        public static object Box_RaidBattleResultInfo(RaidBattleResultInfo x)
        {
            return new object[]
            {
                Box_GuildPoint(x.guildPoint),
                Box_RaidRankingPoint(x.raidRankingPoint),
                Box_CharacterUID(x.requestorCUID),
                Box_CharacterUID(x.lastHitCUID),
                Box_uint(x.totalEntrant),
            };
        }

        /// <summary>
        /// Named array boxer for battle result info.
        /// </summary>
        public static object Box_RaidBattleResultInfo(RaidBattleResultInfo[] x)
        {
            return x.Select(y => Box_RaidBattleResultInfo(y)).ToArray();
        }

        /// <summary>
        /// Decodes one reward: index 0 is the reward kind and index 1 the commodities value, read
        /// by Unbox_t_Commodity.
        /// </summary>
        public static void Unbox(out RaidBattleReward x, IDecoded o)
        {
            x = new RaidBattleReward();
            var fields = o.UnboxArray();
            Unbox_e_RaidRewardKind(out x.kind, fields[0]);
            Unbox_t_Commodity(out x.commodities, fields[1]);
        }


        /// <summary>
        /// Decodes a reward list, where each element must be a two-element record.
        /// </summary>
        public static void Unbox(out RaidBattleReward[] x, IDecoded o)
        {
            var fields = o.UnboxArray();
            x = new RaidBattleReward[fields.Length];
            for (int i = 0; i < fields.Length; ++i)
            {
                Unbox_RaidBattleReward(out x[i], fields[i]);
            }
        }

        /// <summary>
        /// Named single-reward decoder, called per element by both reward array loops.
        /// </summary>
        public static void Unbox_RaidBattleReward(out RaidBattleReward x, IDecoded o)
        {
            x = new RaidBattleReward();
            var fields = o.UnboxArray();
            Unbox_e_RaidRewardKind(out x.kind, fields[0]);
            Unbox_t_Commodity(out x.commodities, fields[1]);
        }

        /// <summary>
        /// Named array decoder for rewards, using the same sizing as the other array loops.
        /// </summary>
        public static void Unbox_RaidBattleReward(out RaidBattleReward[] x, IDecoded o)
        {
            var fields = o.UnboxArray();
            x = new RaidBattleReward[fields.Length];
            for (int i = 0; i < fields.Length; ++i)
            {
                Unbox_RaidBattleReward(out x[i], fields[i]);
            }
        }

        /// <summary>
        /// Boxes a reward as a two-slot array, kind then commodities.
        /// </summary>
        public static object Box(RaidBattleReward x)
        {
            return new object[]
            {
                Box_e_RaidRewardKind(x.kind),
                Box_t_Commodity(x.commodities),
            };
        }


        /// <summary>
        /// Boxes a reward list, keeping its order.
        /// </summary>
        public static object Box(RaidBattleReward[] x)
        {
            return x.Select(y => Box_RaidBattleReward(y)).ToArray();
        }

        /// <summary>
        /// Named reward boxer, called per element by both reward array boxers.
        /// </summary>
        public static object Box_RaidBattleReward(RaidBattleReward x)
        {
            return new object[]
            {
                Box_e_RaidRewardKind(x.kind),
                Box_t_Commodity(x.commodities),
            };
        }

        /// <summary>
        /// Named array boxer for rewards.
        /// </summary>
        public static object Box_RaidBattleReward(RaidBattleReward[] x)
        {
            return x.Select(y => Box_RaidBattleReward(y)).ToArray();
        }

        /// <summary>
        /// Reward info is a one-element record whose only slot holds the rewards value.
        /// </summary>
        public static void Unbox(out RaidBattleRewardInfo x, IDecoded o)
        {
            x = new RaidBattleRewardInfo();
            var fields = o.UnboxArray();
            // Which Unbox_RaidBattleReward overload runs depends on the declared type of rewards.
            // A single reward reads a two-element record, and an array reads a list of such
            // records.
            Unbox_RaidBattleReward(out x.rewards, fields[0]);
        }


        /// <summary>
        /// Decodes a list of reward info records, each wrapping its own rewards slot.
        /// </summary>
        public static void Unbox(out RaidBattleRewardInfo[] x, IDecoded o)
        {
            var fields = o.UnboxArray();
            x = new RaidBattleRewardInfo[fields.Length];
            for (int i = 0; i < fields.Length; ++i)
            {
                Unbox_RaidBattleRewardInfo(out x[i], fields[i]);
            }
        }

        /// <summary>
        /// Named reward info decoder. It supplies index 6 of the final result message.
        /// </summary>
        public static void Unbox_RaidBattleRewardInfo(out RaidBattleRewardInfo x, IDecoded o)
        {
            x = new RaidBattleRewardInfo();
            var fields = o.UnboxArray();
            Unbox_RaidBattleReward(out x.rewards, fields[0]);
        }

        /// <summary>
        /// Named array decoder for reward info.
        /// </summary>
        public static void Unbox_RaidBattleRewardInfo(out RaidBattleRewardInfo[] x, IDecoded o)
        {
            var fields = o.UnboxArray();
            x = new RaidBattleRewardInfo[fields.Length];
            for (int i = 0; i < fields.Length; ++i)
            {
                Unbox_RaidBattleRewardInfo(out x[i], fields[i]);
            }
        }

        /// <summary>
        /// Wraps the boxed rewards in a one-element array, so the rewards sit one level deeper than
        /// the reward info itself.
        /// </summary>
        public static object Box(RaidBattleRewardInfo x)
        {
            return new object[]
            {
                Box_RaidBattleReward(x.rewards),
            };
        }


        /// <summary>
        /// Boxes each reward info in order.
        /// </summary>
        public static object Box(RaidBattleRewardInfo[] x)
        {
            return x.Select(y => Box_RaidBattleRewardInfo(y)).ToArray();
        }

        /// <summary>
        /// Named reward info boxer. The final result message stores its output in slot 6.
        /// </summary>
        public static object Box_RaidBattleRewardInfo(RaidBattleRewardInfo x)
        {
            return new object[]
            {
                Box_RaidBattleReward(x.rewards),
            };
        }

        /// <summary>
        /// Named array boxer for reward info.
        /// </summary>
        public static object Box_RaidBattleRewardInfo(RaidBattleRewardInfo[] x)
        {
            return x.Select(y => Box_RaidBattleRewardInfo(y)).ToArray();
        }

        /// <summary>
        /// Timeout message: index 0 holds the current raid points and index 1 a full seven-element
        /// timeout summary, so decoding recurses one level.
        /// </summary>
        public static void Unbox(out GmsvRaidTimeoutResult x, IDecoded o)
        {
            x = new GmsvRaidTimeoutResult();
            var fields = o.UnboxArray();
            Unbox_RaidPoint(out x.raidPointNow, fields[0]);
            // The nested summary is decoded from its own element list, so this message record
            // needs only two elements at its own level.
            Unbox_RaidTimeoutResultInfo(out x.info, fields[1]);
        }


        /// <summary>
        /// Decodes a list of timeout messages, each with its own nested summary.
        /// </summary>
        public static void Unbox(out GmsvRaidTimeoutResult[] x, IDecoded o)
        {
            var fields = o.UnboxArray();
            x = new GmsvRaidTimeoutResult[fields.Length];
            for (int i = 0; i < fields.Length; ++i)
            {
                Unbox_GmsvRaidTimeoutResult(out x[i], fields[i]);
            }
        }

        /// <summary>
        /// Named timeout message decoder with the same two-slot layout.
        /// </summary>
        public static void Unbox_GmsvRaidTimeoutResult(out GmsvRaidTimeoutResult x, IDecoded o)
        {
            x = new GmsvRaidTimeoutResult();
            var fields = o.UnboxArray();
            Unbox_RaidPoint(out x.raidPointNow, fields[0]);
            Unbox_RaidTimeoutResultInfo(out x.info, fields[1]);
        }

        /// <summary>
        /// Named array decoder for timeout messages.
        /// </summary>
        public static void Unbox_GmsvRaidTimeoutResult(out GmsvRaidTimeoutResult[] x, IDecoded o)
        {
            var fields = o.UnboxArray();
            x = new GmsvRaidTimeoutResult[fields.Length];
            for (int i = 0; i < fields.Length; ++i)
            {
                Unbox_GmsvRaidTimeoutResult(out x[i], fields[i]);
            }
        }

        /// <summary>
        /// Boxes the raid points and the nested summary. The result is a two-element array whose
        /// second element is itself a seven-element array.
        /// </summary>
        public static object Box(GmsvRaidTimeoutResult x)
        {
            return new object[]
            {
                Box_RaidPoint(x.raidPointNow),
                Box_RaidTimeoutResultInfo(x.info),
            };
        }


        /// <summary>
        /// Boxes timeout messages in order.
        /// </summary>
        public static object Box(GmsvRaidTimeoutResult[] x)
        {
            return x.Select(y => Box_GmsvRaidTimeoutResult(y)).ToArray();
        }

        /// <summary>
        /// Named timeout message boxer, called per element by the array boxers.
        /// </summary>
        public static object Box_GmsvRaidTimeoutResult(GmsvRaidTimeoutResult x)
        {
            return new object[]
            {
                Box_RaidPoint(x.raidPointNow),
                Box_RaidTimeoutResultInfo(x.info),
            };
        }

        /// <summary>
        /// Named array boxer for timeout messages.
        /// </summary>
        public static object Box_GmsvRaidTimeoutResult(GmsvRaidTimeoutResult[] x)
        {
            return x.Select(y => Box_GmsvRaidTimeoutResult(y)).ToArray();
        }

        /// <summary>
        /// Final result message with seven slots: reward state, requestor, final result, raid id,
        /// total time, battle result info and reward info. The last two are nested records decoded
        /// by the methods above.
        /// </summary>
        public static void Unbox(out GmsvRaidFinalResult x, IDecoded o)
        {
            x = new GmsvRaidFinalResult();
            var fields = o.UnboxArray();
            Unbox_RaidResultRewardState(out x.rewardState, fields[0]);
            Unbox_RaidFinalResultRequestor(out x.requestor, fields[1]);
            Unbox_RaidBattleFinalResult(out x.result, fields[2]);
            Unbox_RaidUID(out x.raidUID, fields[3]);
            // Total time uses the ServerTime decoder, the same one the timeout summary uses for
            // battle end time.
            Unbox_ServerTime(out x.totalTime, fields[4]);
            Unbox_RaidBattleResultInfo(out x.info, fields[5]);
            Unbox_RaidBattleRewardInfo(out x.rewardInfo, fields[6]);
        }


        /// <summary>
        /// Decodes a list of final result messages.
        /// </summary>
        public static void Unbox(out GmsvRaidFinalResult[] x, IDecoded o)
        {
            var fields = o.UnboxArray();
            x = new GmsvRaidFinalResult[fields.Length];
            for (int i = 0; i < fields.Length; ++i)
            {
                Unbox_GmsvRaidFinalResult(out x[i], fields[i]);
            }
        }

        /// <summary>
        /// Named final result decoder, whose index layout must match Box_GmsvRaidFinalResult.
        /// </summary>
        public static void Unbox_GmsvRaidFinalResult(out GmsvRaidFinalResult x, IDecoded o)
        {
            x = new GmsvRaidFinalResult();
            var fields = o.UnboxArray();
            Unbox_RaidResultRewardState(out x.rewardState, fields[0]);
            Unbox_RaidFinalResultRequestor(out x.requestor, fields[1]);
            Unbox_RaidBattleFinalResult(out x.result, fields[2]);
            Unbox_RaidUID(out x.raidUID, fields[3]);
            Unbox_ServerTime(out x.totalTime, fields[4]);
            Unbox_RaidBattleResultInfo(out x.info, fields[5]);
            Unbox_RaidBattleRewardInfo(out x.rewardInfo, fields[6]);
        }

        /// <summary>
        /// Named array decoder for final result messages.
        /// </summary>
        public static void Unbox_GmsvRaidFinalResult(out GmsvRaidFinalResult[] x, IDecoded o)
        {
            var fields = o.UnboxArray();
            x = new GmsvRaidFinalResult[fields.Length];
            for (int i = 0; i < fields.Length; ++i)
            {
                Unbox_GmsvRaidFinalResult(out x[i], fields[i]);
            }
        }

        /// <summary>
        /// Boxes the seven final result slots. Slot 5 becomes a five-element battle result array
        /// and slot 6 a one-element reward info array wrapping the boxed rewards, so the output
        /// nests several levels deep.
        /// </summary>
        public static object Box(GmsvRaidFinalResult x)
        {
            return new object[]
            {
                Box_RaidResultRewardState(x.rewardState),
                Box_RaidFinalResultRequestor(x.requestor),
                Box_RaidBattleFinalResult(x.result),
                Box_RaidUID(x.raidUID),
                Box_ServerTime(x.totalTime),
                Box_RaidBattleResultInfo(x.info),
                Box_RaidBattleRewardInfo(x.rewardInfo),
            };
        }


        /// <summary>
        /// Boxes final result messages in order.
        /// </summary>
        public static object Box(GmsvRaidFinalResult[] x)
        {
            return x.Select(y => Box_GmsvRaidFinalResult(y)).ToArray();
        }

        /// <summary>
        /// Named final result boxer, called per element by both array boxers.
        /// </summary>
        public static object Box_GmsvRaidFinalResult(GmsvRaidFinalResult x)
        {
            return new object[]
            {
                Box_RaidResultRewardState(x.rewardState),
                Box_RaidFinalResultRequestor(x.requestor),
                Box_RaidBattleFinalResult(x.result),
                Box_RaidUID(x.raidUID),
                Box_ServerTime(x.totalTime),
                Box_RaidBattleResultInfo(x.info),
                Box_RaidBattleRewardInfo(x.rewardInfo),
            };
        }

        /// <summary>
        /// Named array boxer for final result messages.
        /// </summary>
        public static object Box_GmsvRaidFinalResult(GmsvRaidFinalResult[] x)
        {
            return x.Select(y => Box_GmsvRaidFinalResult(y)).ToArray();
        }

        /// <summary>
        /// The error notice carries no fields. The decoder still fetches the element list but reads
        /// nothing from it, so any element count decodes to the same empty instance.
        /// </summary>
        public static void Unbox(out GmsvNotifyRaidFinalResultError x, IDecoded o)
        {
            x = new GmsvNotifyRaidFinalResultError();
            var fields = o.UnboxArray();

        }


        /// <summary>
        /// A list of error notices decodes to one fresh, empty instance per element, so three
        /// elements give three notices.
        /// </summary>
        public static void Unbox(out GmsvNotifyRaidFinalResultError[] x, IDecoded o)
        {
            var fields = o.UnboxArray();
            x = new GmsvNotifyRaidFinalResultError[fields.Length];
            for (int i = 0; i < fields.Length; ++i)
            {
                Unbox_GmsvNotifyRaidFinalResultError(out x[i], fields[i]);
            }
        }

        /// <summary>
        /// Named error notice decoder, which is also fieldless.
        /// </summary>
        public static void Unbox_GmsvNotifyRaidFinalResultError(out GmsvNotifyRaidFinalResultError x, IDecoded o)
        {
            x = new GmsvNotifyRaidFinalResultError();
            var fields = o.UnboxArray();

        }

        /// <summary>
        /// Named array decoder for error notices.
        /// </summary>
        public static void Unbox_GmsvNotifyRaidFinalResultError(out GmsvNotifyRaidFinalResultError[] x, IDecoded o)
        {
            var fields = o.UnboxArray();
            x = new GmsvNotifyRaidFinalResultError[fields.Length];
            for (int i = 0; i < fields.Length; ++i)
            {
                Unbox_GmsvNotifyRaidFinalResultError(out x[i], fields[i]);
            }
        }

        /// <summary>
        /// Boxes an error notice as an empty object array, whose contents the decoder would ignore
        /// anyway.
        /// </summary>
        public static object Box(GmsvNotifyRaidFinalResultError x)
        {
            return new object[]
            {
            };
        }


        /// <summary>
        /// Boxes a notice list into an array of empty arrays, one per notice.
        /// </summary>
        public static object Box(GmsvNotifyRaidFinalResultError[] x)
        {
            return x.Select(y => Box_GmsvNotifyRaidFinalResultError(y)).ToArray();
        }

        /// <summary>
        /// Named error notice boxer.
        /// </summary>
        public static object Box_GmsvNotifyRaidFinalResultError(GmsvNotifyRaidFinalResultError x)
        {
            return new object[]
            {
            };
        }

        /// <summary>
        /// Named array boxer for error notices.
        /// </summary>
        public static object Box_GmsvNotifyRaidFinalResultError(GmsvNotifyRaidFinalResultError[] x)
        {
            return x.Select(y => Box_GmsvNotifyRaidFinalResultError(y)).ToArray();
        }

        /// <summary>
        /// Reward result: index 0 is the raid id and index 1 the commodities, read by the same
        /// commodities decoder a single reward uses.
        /// </summary>
        public static void Unbox(out RaidRewardResult x, IDecoded o)
        {
            x = new RaidRewardResult();
            var fields = o.UnboxArray();
            Unbox_RaidUID(out x.raidUID, fields[0]);
            Unbox_t_Commodity(out x.commodities, fields[1]);
        }


        /// <summary>
        /// Decodes a list of reward results.
        /// </summary>
        public static void Unbox(out RaidRewardResult[] x, IDecoded o)
        {
            var fields = o.UnboxArray();
            x = new RaidRewardResult[fields.Length];
            for (int i = 0; i < fields.Length; ++i)
            {
                Unbox_RaidRewardResult(out x[i], fields[i]);
            }
        }

        /// <summary>
        /// Named reward result decoder, called per element by both array loops.
        /// </summary>
        public static void Unbox_RaidRewardResult(out RaidRewardResult x, IDecoded o)
        {
            x = new RaidRewardResult();
            var fields = o.UnboxArray();
            Unbox_RaidUID(out x.raidUID, fields[0]);
            Unbox_t_Commodity(out x.commodities, fields[1]);
        }

        /// <summary>
        /// Named array decoder for reward results.
        /// </summary>
        public static void Unbox_RaidRewardResult(out RaidRewardResult[] x, IDecoded o)
        {
            var fields = o.UnboxArray();
            x = new RaidRewardResult[fields.Length];
            for (int i = 0; i < fields.Length; ++i)
            {
                Unbox_RaidRewardResult(out x[i], fields[i]);
            }
        }

        /// <summary>
        /// Boxes the raid id, then the commodities, mirroring the decoder.
        /// </summary>
        public static object Box(RaidRewardResult x)
        {
            return new object[]
            {
                Box_RaidUID(x.raidUID),
                Box_t_Commodity(x.commodities),
            };
        }


        /// <summary>
        /// Boxes reward results in order.
        /// </summary>
        public static object Box(RaidRewardResult[] x)
        {
            return x.Select(y => Box_RaidRewardResult(y)).ToArray();
        }

        /// <summary>
        /// Named reward result boxer.
        /// </summary>
        public static object Box_RaidRewardResult(RaidRewardResult x)
        {
            return new object[]
            {
                Box_RaidUID(x.raidUID),
                Box_t_Commodity(x.commodities),
            };
        }

        /// <summary>
        /// Named array boxer for reward results.
        /// </summary>
        public static object Box_RaidRewardResult(RaidRewardResult[] x)
        {
            return x.Select(y => Box_RaidRewardResult(y)).ToArray();
        }

        /// <summary>
        /// Request to receive one raid reward, with the requestor at index 0 and the raid id at
        /// index 1. In the final result message these same two values sit in slots 1 and 3, so
        /// layouts cannot be copied between the two types.
        /// </summary>
        public static void Unbox(out GmsvReceiveOneRaidRewardRequest x, IDecoded o)
        {
            x = new GmsvReceiveOneRaidRewardRequest();
            var fields = o.UnboxArray();
            Unbox_RaidFinalResultRequestor(out x.requestor, fields[0]);
            Unbox_RaidUID(out x.raidUID, fields[1]);
        }


        /// <summary>
        /// Decodes a list of receive requests.
        /// </summary>
        public static void Unbox(out GmsvReceiveOneRaidRewardRequest[] x, IDecoded o)
        {
            var fields = o.UnboxArray();
            x = new GmsvReceiveOneRaidRewardRequest[fields.Length];
            for (int i = 0; i < fields.Length; ++i)
            {
                Unbox_GmsvReceiveOneRaidRewardRequest(out x[i], fields[i]);
            }
        }

        /// <summary>
        /// Named receive request decoder.
        /// </summary>
        public static void Unbox_GmsvReceiveOneRaidRewardRequest(out GmsvReceiveOneRaidRewardRequest x, IDecoded o)
        {
            x = new GmsvReceiveOneRaidRewardRequest();
            var fields = o.UnboxArray();
            Unbox_RaidFinalResultRequestor(out x.requestor, fields[0]);
            Unbox_RaidUID(out x.raidUID, fields[1]);
        }

        /// <summary>
        /// Named array decoder for receive requests.
        /// </summary>
        public static void Unbox_GmsvReceiveOneRaidRewardRequest(out GmsvReceiveOneRaidRewardRequest[] x, IDecoded o)
        {
            var fields = o.UnboxArray();
            x = new GmsvReceiveOneRaidRewardRequest[fields.Length];
            for (int i = 0; i < fields.Length; ++i)
            {
                Unbox_GmsvReceiveOneRaidRewardRequest(out x[i], fields[i]);
            }
        }

        /// <summary>
        /// Boxes the requestor, then the raid id, in the order the decoders expect.
        /// </summary>
        public static object Box(GmsvReceiveOneRaidRewardRequest x)
        {
            return new object[]
            {
                Box_RaidFinalResultRequestor(x.requestor),
                Box_RaidUID(x.raidUID),
            };
        }


        /// <summary>
        /// Boxes receive requests in order.
        /// </summary>
        public static object Box(GmsvReceiveOneRaidRewardRequest[] x)
        {
            return x.Select(y => Box_GmsvReceiveOneRaidRewardRequest(y)).ToArray();
        }

        /// <summary>
        /// Named receive request boxer.
        /// </summary>
        public static object Box_GmsvReceiveOneRaidRewardRequest(GmsvReceiveOneRaidRewardRequest x)
        {
            return new object[]
            {
                Box_RaidFinalResultRequestor(x.requestor),
                Box_RaidUID(x.raidUID),
            };
        }

        /// <summary>
        /// Named array boxer for receive requests.
        /// </summary>
        public static object Box_GmsvReceiveOneRaidRewardRequest(GmsvReceiveOneRaidRewardRequest[] x)
        {
            return x.Select(y => Box_GmsvReceiveOneRaidRewardRequest(y)).ToArray();
        }

        /// <summary>
        /// The receive response holds one slot: the receive result at index 0.
        /// </summary>
        public static void Unbox(out GmsvReceiveOneRaidRewardResult x, IDecoded o)
        {
            x = new GmsvReceiveOneRaidRewardResult();
            var fields = o.UnboxArray();
            Unbox_RaidRewardReceiveResult(out x.result, fields[0]);
        }


        /// <summary>
        /// Decodes a list of receive responses.
        /// </summary>
        public static void Unbox(out GmsvReceiveOneRaidRewardResult[] x, IDecoded o)
        {
            var fields = o.UnboxArray();
            x = new GmsvReceiveOneRaidRewardResult[fields.Length];
            for (int i = 0; i < fields.Length; ++i)
            {
                Unbox_GmsvReceiveOneRaidRewardResult(out x[i], fields[i]);
            }
        }

        /// <summary>
        /// Named receive response decoder.
        /// </summary>
        public static void Unbox_GmsvReceiveOneRaidRewardResult(out GmsvReceiveOneRaidRewardResult x, IDecoded o)
        {
            x = new GmsvReceiveOneRaidRewardResult();
            var fields = o.UnboxArray();
            Unbox_RaidRewardReceiveResult(out x.result, fields[0]);
        }

        /// <summary>
        /// Named array decoder for receive responses.
        /// </summary>
        public static void Unbox_GmsvReceiveOneRaidRewardResult(out GmsvReceiveOneRaidRewardResult[] x, IDecoded o)
        {
            var fields = o.UnboxArray();
            x = new GmsvReceiveOneRaidRewardResult[fields.Length];
            for (int i = 0; i < fields.Length; ++i)
            {
                Unbox_GmsvReceiveOneRaidRewardResult(out x[i], fields[i]);
            }
        }

        /// <summary>
        /// Boxes the receive result into a one-element array.
        /// </summary>
        public static object Box(GmsvReceiveOneRaidRewardResult x)
        {
            return new object[]
            {
                Box_RaidRewardReceiveResult(x.result),
            };
        }


        /// <summary>
        /// Boxes receive responses in order.
        /// </summary>
        public static object Box(GmsvReceiveOneRaidRewardResult[] x)
        {
            return x.Select(y => Box_GmsvReceiveOneRaidRewardResult(y)).ToArray();
        }

        /// <summary>
        /// Named receive response boxer.
        /// </summary>
        public static object Box_GmsvReceiveOneRaidRewardResult(GmsvReceiveOneRaidRewardResult x)
        {
            return new object[]
            {
                Box_RaidRewardReceiveResult(x.result),
            };
        }

        /// <summary>
        /// Named array boxer for receive responses. Like every array boxer here, it throws from
        /// Select on a null array and yields an empty object array for an empty one.
        /// </summary>
        public static object Box_GmsvReceiveOneRaidRewardResult(GmsvReceiveOneRaidRewardResult[] x)
        {
            return x.Select(y => Box_GmsvReceiveOneRaidRewardResult(y)).ToArray();
        }
    }
}
