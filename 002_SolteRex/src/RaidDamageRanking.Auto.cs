/*
 * Describes raid damage rankings as data messages. A ranker class holds one ranked entry, a
 * show-data class groups a picked-up ranker with a ranker array, and the result message wraps that
 * group. Two request classes each carry only a RaidUID, and another class carries a current rank
 * with a display flag. Every class resets with clear() and converts to bytes with Pack, boxing
 * through Boxers and then encoding with MsgPackEncoder. Static Unpack decodes and unboxes into a
 * new object.
 */
using Packer = SolteRex.MsgPackEncoder;
using Unpacker = SolteRex.MsgPackDecoder;

namespace SolteRex
{
    public class RaidDamageRankingRanker
    {
        public CharacterUID cuid = new CharacterUID();
        public bool deleted = false;
        public string name = "";
        public CharacterLevel level = new CharacterLevel();
        /// <summary>
        /// The field is named class_ because class is a C# keyword. clear() sets it to
        /// e_Class.Fighter, while a new instance starts at the enum's default value.
        /// </summary>
        public e_Class class_;
        /// <summary>
        /// damage and rank are uint, so each holds 0 to 4294967295 and neither can be negative.
        /// </summary>
        public uint damage;
        public uint rank;

        public void clear()
        {
            cuid = new CharacterUID();
            deleted = false;
            name = "";
            level = new CharacterLevel();
            class_ = e_Class.Fighter;
            damage = 0;
            rank = 0;
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_RaidDamageRankingRanker(this));
        }

        public static RaidDamageRankingRanker Unpack(byte[] bin)
        {
            RaidDamageRankingRanker obj;
            Boxers.Unbox_RaidDamageRankingRanker(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class RaidDamageRankingDataToShow
    {
        /// <summary>
        /// pickedUpRanker is kept apart from rankers, and both start non-null, so a new object
        /// already has an empty ranker with rank 0 and damage 0.
        /// </summary>
        public RaidDamageRankingRanker pickedUpRanker = new RaidDamageRankingRanker();
        public RaidDamageRankingRanker[] rankers = new RaidDamageRankingRanker[] { };

        public void clear()
        {
            pickedUpRanker = new RaidDamageRankingRanker();
            rankers = new RaidDamageRankingRanker[] { };
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_RaidDamageRankingDataToShow(this));
        }

        public static RaidDamageRankingDataToShow Unpack(byte[] bin)
        {
            RaidDamageRankingDataToShow obj;
            Boxers.Unbox_RaidDamageRankingDataToShow(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvShowHoldingRaidDamageRankingRequest
    {
        public RaidUID raidUID = new RaidUID();

        public void clear()
        {
            raidUID = new RaidUID();
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvShowHoldingRaidDamageRankingRequest(this));
        }

        public static GmsvShowHoldingRaidDamageRankingRequest Unpack(byte[] bin)
        {
            GmsvShowHoldingRaidDamageRankingRequest obj;
            Boxers.Unbox_GmsvShowHoldingRaidDamageRankingRequest(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvShowFinishedRaidDamageRankingRequest
    {
        /// <summary>
        /// This request has the same single RaidUID field as the holding-ranking request; only the
        /// class, and so the Boxers methods that Pack and Unpack call, tells them apart.
        /// </summary>
        public RaidUID raidUID = new RaidUID();

        public void clear()
        {
            raidUID = new RaidUID();
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvShowFinishedRaidDamageRankingRequest(this));
        }

        public static GmsvShowFinishedRaidDamageRankingRequest Unpack(byte[] bin)
        {
            GmsvShowFinishedRaidDamageRankingRequest obj;
            Boxers.Unbox_GmsvShowFinishedRaidDamageRankingRequest(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvShowRaidDamageRankingResult
    {
        /// <summary>
        /// The result holds its ranking data by reference. clear() replaces data with a fresh
        /// RaidDamageRankingDataToShow and leaves any earlier object shared elsewhere untouched.
        /// </summary>
        public RaidDamageRankingDataToShow data = new RaidDamageRankingDataToShow();

        public void clear()
        {
            data = new RaidDamageRankingDataToShow();
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvShowRaidDamageRankingResult(this));
        }

        public static GmsvShowRaidDamageRankingResult Unpack(byte[] bin)
        {
            GmsvShowRaidDamageRankingResult obj;
            Boxers.Unbox_GmsvShowRaidDamageRankingResult(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvRaidDamageRankingCurrentRank
    {
        public RaidContributionRank currentRank = new RaidContributionRank();
        public bool displayMark = false;

        public void clear()
        {
            // clear() resets displayMark before currentRank, but the two fields are independent,
            // so the order of these assignments has no effect.
            displayMark = false;
            currentRank = new RaidContributionRank();
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvRaidDamageRankingCurrentRank(this));
        }

        public static GmsvRaidDamageRankingCurrentRank Unpack(byte[] bin)
        {
            GmsvRaidDamageRankingCurrentRank obj;
            Boxers.Unbox_GmsvRaidDamageRankingCurrentRank(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }
}
