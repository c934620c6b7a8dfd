/*
 * Carries raid entry lists. EntryableRaidBattle describes one raid open for entry, a request class
 * carries a difficulty, and two list classes hold arrays of EntryableRaidBattle. Each class resets
 * with clear() and moves to and from bytes through its own Boxers methods and MsgPackEncoder or
 * MsgPackDecoder.
 */
using Packer = SolteRex.MsgPackEncoder;
using Unpacker = SolteRex.MsgPackDecoder;

namespace SolteRex
{
    public class EntryableRaidBattle
    {
        public RaidUID uid = new RaidUID();
        public CharacterUID requester = new CharacterUID();
        public RaidKeyId keyId = new RaidKeyId();
        public ServerTime endTime = new ServerTime();
        public NpcStatusId bossId = new NpcStatusId();
        /// <summary>
        /// The boss HP is kept in three separate fields, a uint bossHPNo and two doubles. Nothing
        /// here derives one from another, so whoever fills them must keep them consistent.
        /// </summary>
        public uint bossHPNo = 0;
        public double bossHPValue = 0;
        public double bossHPPercentage = 0;
        /// <summary>
        /// The three flags start false and clear() sets them false again, so a reset entry reads as
        /// not entried, not in the same guild and not a friend.
        /// </summary>
        public bool isAlreadyEntried = false;
        public bool isSameGuild = false;
        public bool isFriend = false;

        public void clear()
        {
            uid = new RaidUID();
            requester = new CharacterUID();
            keyId = new RaidKeyId();
            endTime = new ServerTime();
            bossId = new NpcStatusId();
            bossHPNo = 0;
            bossHPValue = 0;
            bossHPPercentage = 0;
            isAlreadyEntried = false;
            isSameGuild = false;
            isFriend = false;
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_EntryableRaidBattle(this));
        }

        public static EntryableRaidBattle Unpack(byte[] bin)
        {
            EntryableRaidBattle obj;
            Boxers.Unbox_EntryableRaidBattle(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvRequestEntryableRaidBattleList
    {
        /// <summary>
        /// レイド難易度
        /// </summary>
        public EntryableRaidDifficulty difficulty;

        public void clear()
        {
            difficulty = EntryableRaidDifficulty.Unspecified;
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvRequestEntryableRaidBattleList(this));
        }

        public static GmsvRequestEntryableRaidBattleList Unpack(byte[] bin)
        {
            GmsvRequestEntryableRaidBattleList obj;
            Boxers.Unbox_GmsvRequestEntryableRaidBattleList(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvEntryableRaidBattleListForNoRandom
    {
        /// <summary>
        /// 募集中のレイドバトル情報リスト
        /// </summary>
        public EntryableRaidBattle[] list = new EntryableRaidBattle[] { };

        public void clear()
        {
            list = new EntryableRaidBattle[] { };
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvEntryableRaidBattleListForNoRandom(this));
        }

        public static GmsvEntryableRaidBattleListForNoRandom Unpack(byte[] bin)
        {
            GmsvEntryableRaidBattleListForNoRandom obj;
            Boxers.Unbox_GmsvEntryableRaidBattleListForNoRandom(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvEntryableRaidBattleListForRandom
    {
        /// <summary>
        /// 募集中のレイドバトル情報リスト
        /// </summary>
        public EntryableRaidBattle[] list = new EntryableRaidBattle[] { };

        public void clear()
        {
            list = new EntryableRaidBattle[] { };
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvEntryableRaidBattleListForRandom(this));
        }

        public static GmsvEntryableRaidBattleListForRandom Unpack(byte[] bin)
        {
            GmsvEntryableRaidBattleListForRandom obj;
            Boxers.Unbox_GmsvEntryableRaidBattleListForRandom(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }
}
