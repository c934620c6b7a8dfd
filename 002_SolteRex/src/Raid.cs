/*
 * Declares serializable record classes for raids: per-character icon status, raid key definitions
 * and their lottery weights, integer settings, achievement and reward sources, season schedules,
 * and battle records with related request messages. Every class keeps public fields with non-null
 * defaults and a clear() that reassigns those defaults. Pack and Unpack pass through a
 * class-specific Boxers box or unbox call and the MessagePack encoder or decoder. Data nests in
 * layers: RaidKeyLotterySourceTable holds groups, each group holds RaidKeyLotteryData, and each of
 * those holds RaidKeyLotteryWeight entries. RaidAchievementSourceTable holds achievement sources
 * and reward sources, and both use RaidAchievementRewardId.
 */
namespace SolteRex
{
    /// <summary>
    /// Per-character raid icon state: the raid ID, a RaidSeasonStatus and two flags.
    /// </summary>
    public class RaidIconStatusData
    {
        /// <summary>
        /// Field initializers run before this empty body, so a new instance already has fresh
        /// CharacterUID and RaidId objects and false flags.
        /// </summary>
        public RaidIconStatusData()
        {
        }
        
        /// <summary>
        /// Resets status to Close, while a new instance holds the enum's zero value, so the two
        /// agree only if Close is zero.
        /// </summary>
        public void clear()
        {
            characterUID = new CharacterUID();
            raidID = new RaidId();
            status = RaidSeasonStatus.Close;
            blink = false;
            noReward = false;
        }
        
        public CharacterUID characterUID = new CharacterUID();
        public RaidId raidID = new RaidId();
        public RaidSeasonStatus status;
        public bool blink;
        public bool noReward;
    
        /// <summary>
        /// Uses the same pattern as every class here: box with this type's own Boxers method, then
        /// encode, so the encoded fields are those Box_RaidIconStatusData reads from this object.
        /// </summary>
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_RaidIconStatusData(this));
        }
    
        /// <summary>
        /// Decode runs first and its result goes straight to Unbox_RaidIconStatusData, whose out
        /// parameter supplies the returned instance; this method adds no validation.
        /// </summary>
        public static RaidIconStatusData Unpack(byte[] bin)
        {
            RaidIconStatusData output;
            Boxers.Unbox_RaidIconStatusData(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Definition of one raid key: its ID, icon and boss icon IDs, a name message ID, a raid ID, a
    /// map ID and a difficulty.
    /// </summary>
    public class RaidKeyData
    {
        public void clear()
        {
            keyId = new RaidKeyId();
            iconId = new RaidKeyIconId();
            bossIconId = new RaidBossIconId();
            nameId = new MessageDataId();
            raidId = new RaidId();
            mapId = new MapId();
            // After clear, difficulty is NORMAL, while a fresh instance holds the enum's zero
            // value.
            difficulty = e_RaidDifficulty.NORMAL;
        }
        
        public RaidKeyId keyId = new RaidKeyId();
        public RaidKeyIconId iconId = new RaidKeyIconId();
        public RaidBossIconId bossIconId = new RaidBossIconId();
        public MessageDataId nameId = new MessageDataId();
        public RaidId raidId = new RaidId();
        public MapId mapId = new MapId();
        public e_RaidDifficulty difficulty;
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_RaidKeyData(this));
        }
    
        public static RaidKeyData Unpack(byte[] bin)
        {
            RaidKeyData output;
            Boxers.Unbox_RaidKeyData(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Holds only a RaidKeyId and none of the icon, name, raid or map fields that RaidKeyData
    /// carries.
    /// </summary>
    public class SendToClientRaidKeyData
    {
        public void clear()
        {
            keyId = new RaidKeyId();
        }
        
        public RaidKeyId keyId = new RaidKeyId();
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_SendToClientRaidKeyData(this));
        }
    
        public static SendToClientRaidKeyData Unpack(byte[] bin)
        {
            SendToClientRaidKeyData output;
            Boxers.Unbox_SendToClientRaidKeyData(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Array of RaidKeyData, empty rather than null after construction or clear.
    /// </summary>
    public class RaidKeySourceTable
    {
        public void clear()
        {
            raidKeySources = new RaidKeyData[0];
        }
        
        public RaidKeyData[] raidKeySources = new RaidKeyData[0];
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_RaidKeySourceTable(this));
        }
    
        public static RaidKeySourceTable Unpack(byte[] bin)
        {
            RaidKeySourceTable output;
            Boxers.Unbox_RaidKeySourceTable(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Key ID with a uint weight ranging from 0 to 4294967295, where 0 is the reset value.
    /// </summary>
    public class RaidKeyLotteryWeight
    {
        public void clear()
        {
            keyId = new RaidKeyId();
            weight = 0;
        }
        
        public RaidKeyId keyId = new RaidKeyId();
        public uint weight;
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_RaidKeyLotteryWeight(this));
        }
    
        public static RaidKeyLotteryWeight Unpack(byte[] bin)
        {
            RaidKeyLotteryWeight output;
            Boxers.Unbox_RaidKeyLotteryWeight(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Lottery entry tied to a TreasureBoxCategoryID and a pair of short levels, each holding
    /// -32768 to 32767; clear sets both levels to 0 and replaces lotteryWeights with a new empty
    /// array.
    /// </summary>
    public class RaidKeyLotteryData
    {
        public void clear()
        {
            boxCategory = new TreasureBoxCategoryID();
            boxMinLevel = 0;
            boxMaxLevel = 0;
            lotteryWeights = new RaidKeyLotteryWeight[0];
        }
        
        public TreasureBoxCategoryID boxCategory = new TreasureBoxCategoryID();
        public short boxMinLevel;
        public short boxMaxLevel;
        /// <summary>
        /// Each element pairs a key ID with its weight, and clear replaces the array rather than
        /// emptying it, so a caller still holding the old array sees its old entries.
        /// </summary>
        public RaidKeyLotteryWeight[] lotteryWeights = new RaidKeyLotteryWeight[0];
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_RaidKeyLotteryData(this));
        }
    
        public static RaidKeyLotteryData Unpack(byte[] bin)
        {
            RaidKeyLotteryData output;
            Boxers.Unbox_RaidKeyLotteryData(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Groups RaidKeyLotteryData entries in lottoryData under one RaidKeyLotteryGroupId;
    /// RaidSeasonData carries a field of this same ID type as keyLotteryGroupId.
    /// </summary>
    public class RaidKeyLotteryGroup
    {
        public void clear()
        {
            groupId = new RaidKeyLotteryGroupId();
            lottoryData = new RaidKeyLotteryData[0];
        }
        
        public RaidKeyLotteryGroupId groupId = new RaidKeyLotteryGroupId();
        public RaidKeyLotteryData[] lottoryData = new RaidKeyLotteryData[0];
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_RaidKeyLotteryGroup(this));
        }
    
        public static RaidKeyLotteryGroup Unpack(byte[] bin)
        {
            RaidKeyLotteryGroup output;
            Boxers.Unbox_RaidKeyLotteryGroup(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Top of the key lottery nesting: an array of groups, each with its own data array, each of
    /// which has its own weight array.
    /// </summary>
    public class RaidKeyLotterySourceTable
    {
        public void clear()
        {
            raidKeyLotteryGroups = new RaidKeyLotteryGroup[0];
        }
        
        public RaidKeyLotteryGroup[] raidKeyLotteryGroups = new RaidKeyLotteryGroup[0];
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_RaidKeyLotterySourceTable(this));
        }
    
        public static RaidKeyLotterySourceTable Unpack(byte[] bin)
        {
            RaidKeyLotterySourceTable output;
            Boxers.Unbox_RaidKeyLotterySourceTable(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// One setting entry. value is a signed int, unlike the uint in GuildRankingSetting, so values
    /// such as -1 fit here; clear sets kind to MaxRaidPoint and value to 0.
    /// </summary>
    public class RaidSettingIntegerValue
    {
        public void clear()
        {
            kind = RaidSettingIntegerValueKind.MaxRaidPoint;
            value = 0;
        }
        
        public RaidSettingIntegerValueKind kind;
        public int value;
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_RaidSettingIntegerValue(this));
        }
    
        public static RaidSettingIntegerValue Unpack(byte[] bin)
        {
            RaidSettingIntegerValue output;
            Boxers.Unbox_RaidSettingIntegerValue(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Array of integer settings, empty rather than null after construction or clear.
    /// </summary>
    public class RaidSettingValues
    {
        public void clear()
        {
            integerValues = new RaidSettingIntegerValue[0];
        }
        
        public RaidSettingIntegerValue[] integerValues = new RaidSettingIntegerValue[0];
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_RaidSettingValues(this));
        }
    
        public static RaidSettingValues Unpack(byte[] bin)
        {
            RaidSettingValues output;
            Boxers.Unbox_RaidSettingValues(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Reward list for one e_Class, which clear sets to Fighter, holding its t_Commodity entries in
    /// an array that starts empty.
    /// </summary>
    public class RaidAchievementRewardData
    {
        public void clear()
        {
            targetClass = e_Class.Fighter;
            commodities = new t_Commodity[0];
        }
        
        public e_Class targetClass;
        public t_Commodity[] commodities = new t_Commodity[0];
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_RaidAchievementRewardData(this));
        }
    
        public static RaidAchievementRewardData Unpack(byte[] bin)
        {
            RaidAchievementRewardData output;
            Boxers.Unbox_RaidAchievementRewardData(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Reward ID paired with an array of RaidAchievementRewardData, one per e_Class entry the array
    /// holds.
    /// </summary>
    public class RaidAchievementRewardSource
    {
        public void clear()
        {
            rewardId = new RaidAchievementRewardId();
            rewards = new RaidAchievementRewardData[0];
        }
        
        public RaidAchievementRewardId rewardId = new RaidAchievementRewardId();
        public RaidAchievementRewardData[] rewards = new RaidAchievementRewardData[0];
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_RaidAchievementRewardSource(this));
        }
    
        public static RaidAchievementRewardSource Unpack(byte[] bin)
        {
            RaidAchievementRewardSource output;
            Boxers.Unbox_RaidAchievementRewardSource(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Pairs a RaidAchievementRewardId with a uint killCount that ranges from 0 to 4294967295.
    /// </summary>
    public class RaidAchievementData
    {
        public void clear()
        {
            rewardId = new RaidAchievementRewardId();
            killCount = 0;
        }
        
        public RaidAchievementRewardId rewardId = new RaidAchievementRewardId();
        public uint killCount;
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_RaidAchievementData(this));
        }
    
        public static RaidAchievementData Unpack(byte[] bin)
        {
            RaidAchievementData output;
            Boxers.Unbox_RaidAchievementData(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Lists the achievement entries for one RaidId.
    /// </summary>
    public class RaidAchievementSource
    {
        public void clear()
        {
            raidId = new RaidId();
            achievements = new RaidAchievementData[0];
        }
        
        public RaidId raidId = new RaidId();
        public RaidAchievementData[] achievements = new RaidAchievementData[0];
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_RaidAchievementSource(this));
        }
    
        public static RaidAchievementSource Unpack(byte[] bin)
        {
            RaidAchievementSource output;
            Boxers.Unbox_RaidAchievementSource(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Keeps achievement sources and reward sources in two separate arrays. Each
    /// RaidAchievementData's rewardId has the same type as a RaidAchievementRewardSource's
    /// rewardId, but nothing in this class links or checks the two.
    /// </summary>
    public class RaidAchievementSourceTable
    {
        public void clear()
        {
            achievementSources = new RaidAchievementSource[0];
            achievementRewardSources = new RaidAchievementRewardSource[0];
        }
        
        public RaidAchievementSource[] achievementSources = new RaidAchievementSource[0];
        public RaidAchievementRewardSource[] achievementRewardSources = new RaidAchievementRewardSource[0];
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_RaidAchievementSourceTable(this));
        }
    
        public static RaidAchievementSourceTable Unpack(byte[] bin)
        {
            RaidAchievementSourceTable output;
            Boxers.Unbox_RaidAchievementSourceTable(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Season schedule for one raid: start and end times, a reward time limit, a boss name message
    /// ID, three URL strings and a key lottery group ID.
    /// </summary>
    public class RaidSeasonData
    {
        public void clear()
        {
            raidId = new RaidId();
            startTime = new ServerTime();
            endTime = new ServerTime();
            rewardReceivableTimeLimit = new ServerTime();
            commonBossNameId = new MessageDataId();
            // The three URL strings reset to empty rather than null, so they can be read without a
            // null check after construction or clear.
            bannerImageUrl = "";
            bannerInfoUrl = "";
            keyLotteryGroupId = new RaidKeyLotteryGroupId();
            rpBoostHelpUrl = "";
        }
        
        public RaidId raidId = new RaidId();
        public ServerTime startTime = new ServerTime();
        public ServerTime endTime = new ServerTime();
        public ServerTime rewardReceivableTimeLimit = new ServerTime();
        public MessageDataId commonBossNameId = new MessageDataId();
        public string bannerImageUrl = "";
        public string bannerInfoUrl = "";
        public RaidKeyLotteryGroupId keyLotteryGroupId = new RaidKeyLotteryGroupId();
        public string rpBoostHelpUrl = "";
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_RaidSeasonData(this));
        }
    
        public static RaidSeasonData Unpack(byte[] bin)
        {
            RaidSeasonData output;
            Boxers.Unbox_RaidSeasonData(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Array of seasons, empty rather than null after construction or clear.
    /// </summary>
    public class RaidSeasonDataTable
    {
        public void clear()
        {
            seasons = new RaidSeasonData[0];
        }
        
        public RaidSeasonData[] seasons = new RaidSeasonData[0];
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_RaidSeasonDataTable(this));
        }
    
        public static RaidSeasonDataTable Unpack(byte[] bin)
        {
            RaidSeasonDataTable output;
            Boxers.Unbox_RaidSeasonDataTable(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Record of one raid battle: raid and key IDs, the requesting and last-hit characters, begin
    /// and end times, final result, clear time, entry count, reward state and boss ID.
    /// </summary>
    public class RaidBattleRecord
    {
        public void clear()
        {
            raidUID = new RaidUID();
            raidKeyId = new RaidKeyId();
            requestorCUID = new CharacterUID();
            beginTime = new ServerTime();
            endTime = new ServerTime();
            // clear sets result to Win and rewardState to Arrive, while a fresh instance holds
            // each enum's zero value instead.
            result = RaidBattleFinalResult.Win;
            clearTime = 0;
            entryNum = 0;
            lastHitCUID = new CharacterUID();
            rewardState = RaidResultRewardState.Arrive;
            bossId = new NpcStatusId();
        }
        
        public RaidUID raidUID = new RaidUID();
        public RaidKeyId raidKeyId = new RaidKeyId();
        public CharacterUID requestorCUID = new CharacterUID();
        public ServerTime beginTime = new ServerTime();
        public ServerTime endTime = new ServerTime();
        public RaidBattleFinalResult result;
        public uint clearTime;
        /// <summary>
        /// entryNum is a byte holding 0 to 255, so a count of 256 cannot be stored; clearTime is a
        /// uint.
        /// </summary>
        public byte entryNum;
        public CharacterUID lastHitCUID = new CharacterUID();
        public RaidResultRewardState rewardState;
        public NpcStatusId bossId = new NpcStatusId();
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_RaidBattleRecord(this));
        }
    
        public static RaidBattleRecord Unpack(byte[] bin)
        {
            RaidBattleRecord output;
            Boxers.Unbox_RaidBattleRecord(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Request carrying a CharacterUID and a RaidId, both fresh instances after construction or
    /// clear.
    /// </summary>
    public class GmsvRequestRaidBattleRecords
    {
        public void clear()
        {
            cuid = new CharacterUID();
            raidId = new RaidId();
        }
        
        public CharacterUID cuid = new CharacterUID();
        public RaidId raidId = new RaidId();
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestRaidBattleRecords(this));
        }
    
        public static GmsvRequestRaidBattleRecords Unpack(byte[] bin)
        {
            GmsvRequestRaidBattleRecords output;
            Boxers.Unbox_GmsvRequestRaidBattleRecords(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Request carrying a single RaidUID, the same ID type as RaidBattleRecord.raidUID.
    /// </summary>
    public class GmsvShowRaidFinalResultRequest
    {
        public void clear()
        {
            raidUID = new RaidUID();
        }
        
        public RaidUID raidUID = new RaidUID();
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvShowRaidFinalResultRequest(this));
        }
    
        public static GmsvShowRaidFinalResultRequest Unpack(byte[] bin)
        {
            GmsvShowRaidFinalResultRequest output;
            Boxers.Unbox_GmsvShowRaidFinalResultRequest(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Array of RaidBattleRecord entries, empty rather than null after construction or clear.
    /// </summary>
    public class GmsvRaidBattleRecords
    {
        public void clear()
        {
            battleRecords = new RaidBattleRecord[0];
        }
        
        public RaidBattleRecord[] battleRecords = new RaidBattleRecord[0];
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvRaidBattleRecords(this));
        }
    
        public static GmsvRaidBattleRecords Unpack(byte[] bin)
        {
            GmsvRaidBattleRecords output;
            Boxers.Unbox_GmsvRaidBattleRecords(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
}
