/*
 * Declares serializable record classes for guild ranking: schedule and message references, rank
 * results for a guild and for an individual, ranker list entries, points, kind/value settings and
 * notification flags. Each class keeps public fields with non-null defaults and a clear() that
 * reassigns those defaults. Each class also has a Pack/Unpack pair that converts an instance to
 * and from bytes through its own Boxers method and the MessagePack encoder or decoder. Classes
 * nest: GuildRankForGuild and GuildRankForIndividual each embed a GuildRankingDataForClient,
 * GuildRankForGuildData wraps a GuildRankForGuild, and GuildRankingTable holds arrays of
 * GuildRankingData and GuildRankingSetting. No class holds static or shared state.
 */
namespace SolteRex
{
    /// <summary>
    /// Ranking period and display data that the rank result classes below embed; both fresh and
    /// cleared instances hold an empty rewardURL rather than null.
    /// </summary>
    public class GuildRankingDataForClient
    {
        /// <summary>
        /// Replaces each nested value with a new instance instead of resetting it in place, so any
        /// other object still holding the previous ServerTime or MessageDataId keeps its old
        /// contents.
        /// </summary>
        public void clear()
        {
            // A fresh instance leaves type at the enum's zero value, while clear names Normal, so
            // the two states match only when Normal is the zero member.
            type = GuildRankingType.Normal;
            startingTime = new ServerTime();
            endTime = new ServerTime();
            messageDataId = new MessageDataId();
            rewardURL = "";
        }
        
        public GuildRankingType type;
        public ServerTime startingTime = new ServerTime();
        public ServerTime endTime = new ServerTime();
        public MessageDataId messageDataId = new MessageDataId();
        public string rewardURL = "";
    
        /// <summary>
        /// Boxes this object with Box_GuildRankingDataForClient and encodes the result as
        /// MessagePack, so the fields that reach the bytes are those that boxing method reads.
        /// </summary>
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GuildRankingDataForClient(this));
        }
    
        /// <summary>
        /// Decodes bin first and passes the decoded value straight to
        /// Unbox_GuildRankingDataForClient, whose out parameter becomes the return value; nothing
        /// here validates the input.
        /// </summary>
        public static GuildRankingDataForClient Unpack(byte[] bin)
        {
            GuildRankingDataForClient output;
            Boxers.Unbox_GuildRankingDataForClient(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Rank result for one guild: ranking period data, guild ID and name, rank, points, two flags
    /// and a CharacterUID.
    /// </summary>
    public class GuildRankForGuild
    {
        public void clear()
        {
            rankingData = new GuildRankingDataForClient();
            guildID = new GuildID();
            // rank is a ulong, so it cannot be negative; 0 is both the reset value and what a
            // fresh instance holds.
            rank = 0UL;
            points = new GuildRankingPoints();
            isNoPoints = false;
            isNew = false;
            characterUID = new CharacterUID();
            guildName = "";
        }
        
        /// <summary>
        /// Each instance owns its own GuildRankingDataForClient, and clear swaps in a new one
        /// rather than calling that object's clear.
        /// </summary>
        public GuildRankingDataForClient rankingData = new GuildRankingDataForClient();
        public GuildID guildID = new GuildID();
        public ulong rank;
        public GuildRankingPoints points = new GuildRankingPoints();
        public bool isNoPoints;
        public bool isNew;
        public CharacterUID characterUID = new CharacterUID();
        public string guildName = "";
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GuildRankForGuild(this));
        }
    
        public static GuildRankForGuild Unpack(byte[] bin)
        {
            GuildRankForGuild output;
            Boxers.Unbox_GuildRankForGuild(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Wraps one GuildRankForGuild together with a flag, and Pack and Unpack handle both through
    /// this class's single Boxers pair.
    /// </summary>
    public class GuildRankForGuildData
    {
        public void clear()
        {
            allCharacterNotEntryFlag = false;
            rank = new GuildRankForGuild();
        }
        
        public bool allCharacterNotEntryFlag;
        public GuildRankForGuild rank = new GuildRankForGuild();
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GuildRankForGuildData(this));
        }
    
        public static GuildRankForGuildData Unpack(byte[] bin)
        {
            GuildRankForGuildData output;
            Boxers.Unbox_GuildRankForGuildData(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Has the same ranking data, rank, points and flag fields as GuildRankForGuild, but no guild
    /// ID, name or CharacterUID.
    /// </summary>
    public class GuildRankForIndividual
    {
        public void clear()
        {
            rankingData = new GuildRankingDataForClient();
            rank = 0UL;
            points = new GuildRankingPoints();
            isNoPoints = false;
            isNew = false;
        }
        
        public GuildRankingDataForClient rankingData = new GuildRankingDataForClient();
        public ulong rank;
        public GuildRankingPoints points = new GuildRankingPoints();
        public bool isNoPoints;
        public bool isNew;
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GuildRankForIndividual(this));
        }
    
        public static GuildRankForIndividual Unpack(byte[] bin)
        {
            GuildRankForIndividual output;
            Boxers.Unbox_GuildRankForIndividual(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// One kind/value entry, where value is a uint ranging from 0 to 4294967295; clear sets kind to
    /// UpperLimitShowingNewIcon and value to 0.
    /// </summary>
    public class GuildRankingSetting
    {
        public void clear()
        {
            kind = GuildRankingSettingKind.UpperLimitShowingNewIcon;
            value = 0;
        }
        
        public GuildRankingSettingKind kind;
        public uint value;
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GuildRankingSetting(this));
        }
    
        public static GuildRankingSetting Unpack(byte[] bin)
        {
            GuildRankingSetting output;
            Boxers.Unbox_GuildRankingSetting(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Both arrays start empty rather than null, so a fresh or cleared table can be read by Length
    /// or foreach without a null check; clear allocates new empty arrays rather than emptying the
    /// old ones.
    /// </summary>
    public class GuildRankingTable
    {
        public void clear()
        {
            data = new GuildRankingData[0];
            settings = new GuildRankingSetting[0];
        }
        
        public GuildRankingData[] data = new GuildRankingData[0];
        public GuildRankingSetting[] settings = new GuildRankingSetting[0];
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GuildRankingTable(this));
        }
    
        public static GuildRankingTable Unpack(byte[] bin)
        {
            GuildRankingTable output;
            Boxers.Unbox_GuildRankingTable(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Entry in a guild ranking list: guild ID, name, an unknownGuild flag, rank and points.
    /// </summary>
    public class GuildRankingRanker
    {
        public void clear()
        {
            guildID = new GuildID();
            guildName = "";
            unknownGuild = false;
            rank = 0UL;
            points = new GuildRankingPoints();
        }
        
        public GuildID guildID = new GuildID();
        public string guildName = "";
        public bool unknownGuild;
        public ulong rank;
        public GuildRankingPoints points = new GuildRankingPoints();
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GuildRankingRanker(this));
        }
    
        public static GuildRankingRanker Unpack(byte[] bin)
        {
            GuildRankingRanker output;
            Boxers.Unbox_GuildRankingRanker(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Per-character counterpart of GuildRankingRanker, identified by CharacterUID and carrying no
    /// name or flag.
    /// </summary>
    public class PersonalGuildRankingRanker
    {
        public void clear()
        {
            characterUID = new CharacterUID();
            rank = 0UL;
            points = new GuildRankingPoints();
        }
        
        public CharacterUID characterUID = new CharacterUID();
        public ulong rank;
        public GuildRankingPoints points = new GuildRankingPoints();
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_PersonalGuildRankingRanker(this));
        }
    
        public static PersonalGuildRankingRanker Unpack(byte[] bin)
        {
            PersonalGuildRankingRanker output;
            Boxers.Unbox_PersonalGuildRankingRanker(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Pairs a ranking type with a points value; clear resets the type to Normal.
    /// </summary>
    public class GuildRankingPointData
    {
        public void clear()
        {
            type = GuildRankingType.Normal;
            points = new GuildRankingPoints();
        }
        
        public GuildRankingType type;
        public GuildRankingPoints points = new GuildRankingPoints();
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GuildRankingPointData(this));
        }
    
        public static GuildRankingPointData Unpack(byte[] bin)
        {
            GuildRankingPointData output;
            Boxers.Unbox_GuildRankingPointData(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Two independent flags, both false after construction or clear.
    /// </summary>
    public class GuildRankingGuideNotification
    {
        public void clear()
        {
            isOpenEvent = false;
            isOpenNewNormal = false;
        }
        
        public bool isOpenEvent;
        public bool isOpenNewNormal;
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GuildRankingGuideNotification(this));
        }
    
        public static GuildRankingGuideNotification Unpack(byte[] bin)
        {
            GuildRankingGuideNotification output;
            Boxers.Unbox_GuildRankingGuideNotification(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Has the same type and time fields as GuildRankingDataForClient, but no message ID or URL.
    /// </summary>
    public class GuildRankingFinishedSchedule
    {
        public void clear()
        {
            type = GuildRankingType.Normal;
            startingTime = new ServerTime();
            endTime = new ServerTime();
        }
        
        public GuildRankingType type;
        public ServerTime startingTime = new ServerTime();
        public ServerTime endTime = new ServerTime();
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GuildRankingFinishedSchedule(this));
        }
    
        public static GuildRankingFinishedSchedule Unpack(byte[] bin)
        {
            GuildRankingFinishedSchedule output;
            Boxers.Unbox_GuildRankingFinishedSchedule(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
}
