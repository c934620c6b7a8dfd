/*
 * Defines the raid ranking messages. RaidRanking pairs a point and a schedule with a rank,
 * RaidRankingRanker holds one ranked character, and RaidRankingRankersToShow groups a picked-up
 * ranker with a ranker array that GmsvShowRaidRankingRanksResult wraps. Three request classes ask
 * for ranks, two with no fields and one with a target rank, while a list request and a list result
 * handle RaidRanking arrays. Each class resets with clear() and uses its own Boxers methods with
 * MsgPackEncoder in Pack and MsgPackDecoder in static Unpack.
 */
using Packer = SolteRex.MsgPackEncoder;
using Unpacker = SolteRex.MsgPackDecoder;

namespace SolteRex
{
    public class RaidRanking
    {
        public RaidRankingPoint point = new RaidRankingPoint();
        public RaidRankingSchedule schedule = new RaidRankingSchedule();
        /// <summary>
        /// rank is a ulong, so it spans 0 to 18446744073709551615, and clear() puts it back to 0.
        /// </summary>
        public ulong rank;

        public void clear()
        {
            // clear() resets rank first, then point and schedule; the fields are independent, so
            // this order has no effect.
            rank = 0;
            point = new RaidRankingPoint();
            schedule = new RaidRankingSchedule();
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_RaidRanking(this));
        }

        public static RaidRanking Unpack(byte[] bin)
        {
            RaidRanking obj;
            Boxers.Unbox_RaidRanking(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvShowRaidRankingListRequest
    {

        /// <summary>
        /// This request has no fields, so clear() is empty and the packed content depends only on
        /// Boxers.Box_GmsvShowRaidRankingListRequest.
        /// </summary>
        public void clear()
        {
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvShowRaidRankingListRequest(this));
        }

        public static GmsvShowRaidRankingListRequest Unpack(byte[] bin)
        {
            GmsvShowRaidRankingListRequest obj;
            Boxers.Unbox_GmsvShowRaidRankingListRequest(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvShowRaidRankingListResult
    {
        /// <summary>
        /// rankings starts as an empty array, not null, and clear() replaces it with a new empty
        /// array.
        /// </summary>
        public RaidRanking[] rankings = new RaidRanking[] { };

        public void clear()
        {
            rankings = new RaidRanking[] { };
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvShowRaidRankingListResult(this));
        }

        public static GmsvShowRaidRankingListResult Unpack(byte[] bin)
        {
            GmsvShowRaidRankingListResult obj;
            Boxers.Unbox_GmsvShowRaidRankingListResult(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class RaidRankingRanker
    {
        public CharacterUID cuid = new CharacterUID();
        /// <summary>
        /// name and deleted start as an empty string and false, and clear() restores both, so a
        /// reset ranker has no name and is not marked deleted.
        /// </summary>
        public string name = "";
        public bool deleted = false;
        public RaidRankingPoint point = new RaidRankingPoint();
        public ulong rank;

        public void clear()
        {
            cuid = new CharacterUID();
            name = "";
            deleted = false;
            rank = 0;
            point = new RaidRankingPoint();
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_RaidRankingRanker(this));
        }

        public static RaidRankingRanker Unpack(byte[] bin)
        {
            RaidRankingRanker obj;
            Boxers.Unbox_RaidRankingRanker(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class RaidRankingRankersToShow
    {
        /// <summary>
        /// As in the damage ranking, the picked-up ranker sits outside the rankers array, and both
        /// exist from construction on.
        /// </summary>
        public RaidRankingRanker pickedUpRanker = new RaidRankingRanker();
        public RaidRankingRanker[] rankers = new RaidRankingRanker[] { };

        public void clear()
        {
            pickedUpRanker = new RaidRankingRanker();
            rankers = new RaidRankingRanker[] { };
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_RaidRankingRankersToShow(this));
        }

        public static RaidRankingRankersToShow Unpack(byte[] bin)
        {
            RaidRankingRankersToShow obj;
            Boxers.Unbox_RaidRankingRankersToShow(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvShowRaidRankingTopRanksRequest
    {

        /// <summary>
        /// This request and the around-mine request have no fields; only their class, and so the
        /// Boxers methods that Pack and Unpack call, tells them apart.
        /// </summary>
        public void clear()
        {
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvShowRaidRankingTopRanksRequest(this));
        }

        public static GmsvShowRaidRankingTopRanksRequest Unpack(byte[] bin)
        {
            GmsvShowRaidRankingTopRanksRequest obj;
            Boxers.Unbox_GmsvShowRaidRankingTopRanksRequest(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvShowRaidRankingAroundMineRanksRequest
    {

        public void clear()
        {
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvShowRaidRankingAroundMineRanksRequest(this));
        }

        public static GmsvShowRaidRankingAroundMineRanksRequest Unpack(byte[] bin)
        {
            GmsvShowRaidRankingAroundMineRanksRequest obj;
            Boxers.Unbox_GmsvShowRaidRankingAroundMineRanksRequest(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvShowRaidRankingAroundSpecificRankRequest
    {
        /// <summary>
        /// rank is the only field of this request, a ulong that clear() sets to 0.
        /// </summary>
        public ulong rank;

        public void clear()
        {
            rank = 0;
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvShowRaidRankingAroundSpecificRankRequest(this));
        }

        public static GmsvShowRaidRankingAroundSpecificRankRequest Unpack(byte[] bin)
        {
            GmsvShowRaidRankingAroundSpecificRankRequest obj;
            Boxers.Unbox_GmsvShowRaidRankingAroundSpecificRankRequest(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvShowRaidRankingRanksResult
    {
        public RaidRankingRankersToShow data = new RaidRankingRankersToShow();

        public void clear()
        {
            // clear() swaps data for a new RaidRankingRankersToShow, which itself starts with an
            // empty ranker and an empty array.
            data = new RaidRankingRankersToShow();
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvShowRaidRankingRanksResult(this));
        }

        public static GmsvShowRaidRankingRanksResult Unpack(byte[] bin)
        {
            GmsvShowRaidRankingRanksResult obj;
            Boxers.Unbox_GmsvShowRaidRankingRanksResult(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }
}
