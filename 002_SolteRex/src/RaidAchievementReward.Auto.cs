/*
 * Defines five plain data messages about raid achievement rewards, each with public fields, a
 * clear() that restores the constructor-time values, and a Pack/Unpack pair. Pack hands the object
 * to the matching Boxers.Box_ method and encodes the result with MsgPackEncoder. Static Unpack
 * runs MsgPackDecoder on the bytes and lets the matching Boxers.Unbox_ method fill the out
 * variable it returns. The classes share no state, and Pack needs no earlier call.
 */
using Packer = SolteRex.MsgPackEncoder;
using Unpacker = SolteRex.MsgPackDecoder;

namespace SolteRex
{
    public class GmsvRequestRaidAchievementRewards
    {
        public RaidId raidId = new RaidId();

        public void clear()
        {
            // clear() assigns a new RaidId rather than changing the old one, so code still holding
            // the previous raidId object keeps its values.
            raidId = new RaidId();
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvRequestRaidAchievementRewards(this));
        }

        public static GmsvRequestRaidAchievementRewards Unpack(byte[] bin)
        {
            GmsvRequestRaidAchievementRewards obj;
            // Unpack creates no object itself; the caller gets whatever
            // Boxers.Unbox_GmsvRequestRaidAchievementRewards assigns to the out variable.
            Boxers.Unbox_GmsvRequestRaidAchievementRewards(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvReceiveRaidAchievementReward
    {
        public RaidId raidId = new RaidId();
        public RaidAchievementRewardId receiveRewardId = new RaidAchievementRewardId();

        public void clear()
        {
            raidId = new RaidId();
            receiveRewardId = new RaidAchievementRewardId();
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvReceiveRaidAchievementReward(this));
        }

        public static GmsvReceiveRaidAchievementReward Unpack(byte[] bin)
        {
            GmsvReceiveRaidAchievementReward obj;
            Boxers.Unbox_GmsvReceiveRaidAchievementReward(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvReceiveRaidAchievementRewards
    {
        public RaidId raidId = new RaidId();

        public void clear()
        {
            raidId = new RaidId();
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvReceiveRaidAchievementRewards(this));
        }

        public static GmsvReceiveRaidAchievementRewards Unpack(byte[] bin)
        {
            GmsvReceiveRaidAchievementRewards obj;
            Boxers.Unbox_GmsvReceiveRaidAchievementRewards(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvRaidAchievementRewards
    {
        /// <summary>
        /// killCount is a uint, so it ranges from 0 to 4294967295, and clear() puts it back to 0.
        /// </summary>
        public uint killCount; // 討伐数
        /// <summary>
        /// Construction and clear() both leave the two id arrays empty rather than null, so a loop
        /// over them after clear() runs zero times instead of throwing.
        /// </summary>
        public RaidAchievementRewardId[] receivedRewardIds = new RaidAchievementRewardId[] { }; // 受け取ったアイテムを管理するリスト
        public RaidAchievementRewardId[] receivableRewardIds = new RaidAchievementRewardId[] { };

        public void clear()
        {
            killCount = 0;
            receivedRewardIds = new RaidAchievementRewardId[] { };
            receivableRewardIds = new RaidAchievementRewardId[] { };
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvRaidAchievementRewards(this));
        }

        public static GmsvRaidAchievementRewards Unpack(byte[] bin)
        {
            GmsvRaidAchievementRewards obj;
            Boxers.Unbox_GmsvRaidAchievementRewards(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvReceiveRaidAchievementRewardResult
    {
        /// <summary>
        /// rewardIds starts as an empty array, not null, and clear() swaps in a new empty array
        /// instead of emptying the old one.
        /// </summary>
        public RaidAchievementRewardId[] rewardIds = new RaidAchievementRewardId[] { };

        public void clear()
        {
            rewardIds = new RaidAchievementRewardId[] { };
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvReceiveRaidAchievementRewardResult(this));
        }

        public static GmsvReceiveRaidAchievementRewardResult Unpack(byte[] bin)
        {
            GmsvReceiveRaidAchievementRewardResult obj;
            Boxers.Unbox_GmsvReceiveRaidAchievementRewardResult(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }
}
