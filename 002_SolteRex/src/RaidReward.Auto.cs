/*
 * Carries raid reward claims and their results. RaidRewardResult pairs a RaidUID with commodities
 * and is reused inside the battle-record result and in the array of GmsvRaidRewardResults.
 * Requests name one raid with a requestor, several raids as a RaidUID array, or nothing for the
 * season check, and the replies carry a RaidRewardReceiveResult or a season flag. Each class
 * resets with clear(); Pack boxes through its Boxers method before MsgPackEncoder, and static
 * Unpack decodes with MsgPackDecoder and unboxes into a new object.
 */
using Packer = SolteRex.MsgPackEncoder;
using Unpacker = SolteRex.MsgPackDecoder;

namespace SolteRex
{
    public class RaidRewardResult
    {
        public RaidUID raidUID = new RaidUID();
        /// <summary>
        /// commodities starts as an empty array, not null, so a new or cleared result lists no
        /// commodities.
        /// </summary>
        public t_Commodity[] commodities = new t_Commodity[] { };

        public void clear()
        {
            raidUID = new RaidUID();
            commodities = new t_Commodity[] { };
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_RaidRewardResult(this));
        }

        public static RaidRewardResult Unpack(byte[] bin)
        {
            RaidRewardResult obj;
            Boxers.Unbox_RaidRewardResult(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvReceiveOneRaidRewardRequest
    {
        public RaidFinalResultRequestor requestor;
        public RaidUID raidUID = new RaidUID();

        public void clear()
        {
            // clear() sets requestor to RaidFinalResultRequestor.RaidMap, the same member
            // GmsvRaidFinalResult.clear() uses, while a fresh instance holds the enum's default
            // value.
            requestor = RaidFinalResultRequestor.RaidMap;
            raidUID = new RaidUID();
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvReceiveOneRaidRewardRequest(this));
        }

        public static GmsvReceiveOneRaidRewardRequest Unpack(byte[] bin)
        {
            GmsvReceiveOneRaidRewardRequest obj;
            Boxers.Unbox_GmsvReceiveOneRaidRewardRequest(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvReceiveOneRaidRewardResult
    {
        public RaidRewardReceiveResult result;

        public void clear()
        {
            // A cleared reply reads as Success, so this field alone cannot tell a reset object
            // from a real Success result.
            result = RaidRewardReceiveResult.Success;
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvReceiveOneRaidRewardResult(this));
        }

        public static GmsvReceiveOneRaidRewardResult Unpack(byte[] bin)
        {
            GmsvReceiveOneRaidRewardResult obj;
            Boxers.Unbox_GmsvReceiveOneRaidRewardResult(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvReceiveRaidRewardResultForBattleRecord
    {
        public NpcStatusId bossId = new NpcStatusId();
        public RaidRewardReceiveResult result;
        /// <summary>
        /// reward is a nested RaidRewardResult, so this message carries its own raidUID and
        /// commodities next to bossId and result.
        /// </summary>
        public RaidRewardResult reward = new RaidRewardResult();

        public void clear()
        {
            result = RaidRewardReceiveResult.Success;
            bossId = new NpcStatusId();
            reward = new RaidRewardResult();
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvReceiveRaidRewardResultForBattleRecord(this));
        }

        public static GmsvReceiveRaidRewardResultForBattleRecord Unpack(byte[] bin)
        {
            GmsvReceiveRaidRewardResultForBattleRecord obj;
            Boxers.Unbox_GmsvReceiveRaidRewardResultForBattleRecord(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvReceiveRaidRewards
    {
        /// <summary>
        /// raidUIDs lets one request name several raids. It starts empty, and an empty array names
        /// none.
        /// </summary>
        public RaidUID[] raidUIDs = new RaidUID[] { };

        public void clear()
        {
            raidUIDs = new RaidUID[] { };
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvReceiveRaidRewards(this));
        }

        public static GmsvReceiveRaidRewards Unpack(byte[] bin)
        {
            GmsvReceiveRaidRewards obj;
            Boxers.Unbox_GmsvReceiveRaidRewards(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvRaidRewardResults
    {
        public RaidRewardResult[] rewards = new RaidRewardResult[] { };
        /// <summary>
        /// One result value covers the whole rewards array; there is no per-entry result field
        /// here.
        /// </summary>
        public RaidRewardReceiveResult result;

        public void clear()
        {
            result = RaidRewardReceiveResult.Success;
            rewards = new RaidRewardResult[] { };
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvRaidRewardResults(this));
        }

        public static GmsvRaidRewardResults Unpack(byte[] bin)
        {
            GmsvRaidRewardResults obj;
            Boxers.Unbox_GmsvRaidRewardResults(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvReceiveRaidSeason
    {

        /// <summary>
        /// This class has no fields, so clear() does nothing, and Pack encodes only what
        /// Boxers.Box_GmsvReceiveRaidSeason builds.
        /// </summary>
        public void clear()
        {
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvReceiveRaidSeason(this));
        }

        public static GmsvReceiveRaidSeason Unpack(byte[] bin)
        {
            GmsvReceiveRaidSeason obj;
            Boxers.Unbox_GmsvReceiveRaidSeason(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvRaidSeasonResults
    {
        /// <summary>
        /// The flag has no initializer, so it starts false by the C# default, which matches what
        /// clear() assigns.
        /// </summary>
        public bool isWithinRewardReceivableSeason;

        public void clear()
        {
            isWithinRewardReceivableSeason = false;
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvRaidSeasonResults(this));
        }

        public static GmsvRaidSeasonResults Unpack(byte[] bin)
        {
            GmsvRaidSeasonResults obj;
            Boxers.Unbox_GmsvRaidSeasonResults(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }
}
