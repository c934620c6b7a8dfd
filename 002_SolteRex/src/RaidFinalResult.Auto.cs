/*
 * Builds the raid final-result messages. GmsvRaidFinalResult nests a RaidBattleResultInfo and a
 * RaidBattleRewardInfo, which holds RaidBattleReward entries that each pair a reward kind with
 * commodities. GmsvRaidTimeoutResult pairs a RaidPoint with a RaidTimeoutResultInfo, and an error
 * class carries no data. Every class resets with clear() and is serialized by Pack, which boxes
 * through the matching Boxers method and encodes with MsgPackEncoder. Static Unpack decodes and
 * unboxes into a new object.
 */
using Packer = SolteRex.MsgPackEncoder;
using Unpacker = SolteRex.MsgPackDecoder;

namespace SolteRex
{
    public class RaidBattleResultInfo
    {
        public GuildPoint guildPoint = new GuildPoint();
        public RaidRankingPoint raidRankingPoint = new RaidRankingPoint();
        public CharacterUID requestorCUID = new CharacterUID();
        public CharacterUID lastHitCUID = new CharacterUID();
        /// <summary>
        /// totalEntrant is a uint counter with a range of 0 to 4294967295, and clear() returns it
        /// to 0.
        /// </summary>
        public uint totalEntrant;

        public void clear()
        {
            guildPoint = new GuildPoint();
            raidRankingPoint = new RaidRankingPoint();
            requestorCUID = new CharacterUID();
            lastHitCUID = new CharacterUID();
            totalEntrant = 0;
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_RaidBattleResultInfo(this));
        }

        public static RaidBattleResultInfo Unpack(byte[] bin)
        {
            RaidBattleResultInfo obj;
            Boxers.Unbox_RaidBattleResultInfo(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class RaidBattleReward
    {
        public e_RaidRewardKind kind;
        public t_Commodity[] commodities = new t_Commodity[] { };

        public void clear()
        {
            // clear() sets kind to e_RaidRewardKind.Success and empties commodities, so a reset
            // reward is a Success reward with no commodities.
            kind = e_RaidRewardKind.Success;
            commodities = new t_Commodity[] { };
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_RaidBattleReward(this));
        }

        public static RaidBattleReward Unpack(byte[] bin)
        {
            RaidBattleReward obj;
            Boxers.Unbox_RaidBattleReward(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class RaidBattleRewardInfo
    {
        /// <summary>
        /// Nesting is by reference: rewards is an array of RaidBattleReward objects, and each one
        /// owns its own commodities array.
        /// </summary>
        public RaidBattleReward[] rewards = new RaidBattleReward[] { };

        public void clear()
        {
            rewards = new RaidBattleReward[] { };
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_RaidBattleRewardInfo(this));
        }

        public static RaidBattleRewardInfo Unpack(byte[] bin)
        {
            RaidBattleRewardInfo obj;
            Boxers.Unbox_RaidBattleRewardInfo(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvRaidTimeoutResult
    {
        public RaidPoint raidPointNow = new RaidPoint();
        /// <summary>
        /// info is a RaidTimeoutResultInfo. clear() replaces both fields with new objects rather
        /// than resetting the existing ones.
        /// </summary>
        public RaidTimeoutResultInfo info = new RaidTimeoutResultInfo();

        public void clear()
        {
            raidPointNow = new RaidPoint();
            info = new RaidTimeoutResultInfo();
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvRaidTimeoutResult(this));
        }

        public static GmsvRaidTimeoutResult Unpack(byte[] bin)
        {
            GmsvRaidTimeoutResult obj;
            Boxers.Unbox_GmsvRaidTimeoutResult(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvRaidFinalResult
    {
        public RaidUID raidUID = new RaidUID();
        public RaidResultRewardState rewardState;
        public RaidFinalResultRequestor requestor;
        public RaidBattleFinalResult result;
        public ServerTime totalTime = new ServerTime();
        public RaidBattleResultInfo info = new RaidBattleResultInfo();
        public RaidBattleRewardInfo rewardInfo = new RaidBattleRewardInfo();

        /// <summary>
        /// clear() gives the three enum fields fixed members, Arrive, RaidMap and Win, while a
        /// newly constructed instance leaves them at their enum defaults. The nested info and
        /// rewardInfo become new empty objects.
        /// </summary>
        public void clear()
        {
            raidUID = new RaidUID();
            rewardState = RaidResultRewardState.Arrive;
            requestor = RaidFinalResultRequestor.RaidMap;
            result = RaidBattleFinalResult.Win;
            totalTime = new ServerTime();
            info = new RaidBattleResultInfo();
            rewardInfo = new RaidBattleRewardInfo();
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvRaidFinalResult(this));
        }

        public static GmsvRaidFinalResult Unpack(byte[] bin)
        {
            GmsvRaidFinalResult obj;
            Boxers.Unbox_GmsvRaidFinalResult(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvNotifyRaidFinalResultError
    {

        /// <summary>
        /// With no fields, clear() has nothing to reset, and Pack sends only what
        /// Boxers.Box_GmsvNotifyRaidFinalResultError builds from the bare object.
        /// </summary>
        public void clear()
        {
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvNotifyRaidFinalResultError(this));
        }

        public static GmsvNotifyRaidFinalResultError Unpack(byte[] bin)
        {
            GmsvNotifyRaidFinalResultError obj;
            Boxers.Unbox_GmsvNotifyRaidFinalResultError(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }
}
