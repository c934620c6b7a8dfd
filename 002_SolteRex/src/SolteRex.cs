/*
 * Defines message and data classes that convert between objects and byte arrays. Each class has
 * the same three members. clear resets the fields to their initial values. Pack passes the
 * instance to the matching Boxers.Box_ method and encodes the result with MsgPackEncoder.Encode.
 * The static Unpack runs MsgPackDecoder.Decode on the bytes and passes that result to the matching
 * Boxers.Unbox_ method. Several classes nest others as fields or arrays, such as pickup rewards
 * inside dungeon reward info and item weights inside gacha groups; a single Pack call covers the
 * nested data as far as the Boxers method walks it. All fields are instance fields, so no state is
 * shared between objects and no call order is required.
 */
using System.Net.Sockets;

namespace SolteRex
{
////////////////////////////////////////////////////////////
// Messages
////////////////////////////////////////////////////////////
    public class GmsvConfirmDestinationAtGuildLobbyPvP
    {
        /// <summary>
        /// Replaces every field with a fresh default. The three id fields get newly constructed
        /// values, and showCautionDialog becomes false, because new bool() yields false. This
        /// matches the field initializers below, so a cleared instance holds the same initial
        /// values as a newly built one.
        /// </summary>
        public void clear()
        {
            m_uid = new PvPContestUID();
            m_id = new PvPScheduleId();
            m_mapId = new MapId();
            showCautionDialog = new bool();
        }
        /// <summary>
        /// Serialization runs in two fixed steps. The Boxers method turns this object into an
        /// intermediate box, and only that box reaches MsgPackEncoder.Encode. A field therefore
        /// ends up in the bytes only if Box_GmsvConfirmDestinationAtGuildLobbyPvP puts it into the
        /// box.
        /// </summary>
        public byte[] Pack()
        {
            // The Boxers method is named in the code, not looked up, so renaming this class does
            // not change which Box_ and Unbox_ methods Pack and Unpack call.
            var box = Boxers.Box_GmsvConfirmDestinationAtGuildLobbyPvP(this);
            return MsgPackEncoder.Encode(box);
        }
        /// <summary>
        /// Decoding runs before Unbox is entered: MsgPackDecoder.Decode parses bin, and Unbox reads
        /// its result. This method adds no checks of its own, so any failure on malformed bytes
        /// comes from those two calls.
        /// </summary>
        public static GmsvConfirmDestinationAtGuildLobbyPvP Unpack(byte[] bin)
        {
            var data = new GmsvConfirmDestinationAtGuildLobbyPvP();
            // data is an out argument, so Unbox must assign it and cannot read the instance
            // created on the line above. The returned object is whichever one Unbox stores.
            Boxers.Unbox_GmsvConfirmDestinationAtGuildLobbyPvP(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        /// <summary>
        /// Fields are public and initialized at declaration, so an instance created with new can be
        /// packed without calling clear first.
        /// </summary>
        public PvPContestUID m_uid = new PvPContestUID();
        public PvPScheduleId m_id = new PvPScheduleId();
        public MapId m_mapId = new MapId();
        public bool showCautionDialog = new bool();
    }
    /// <summary>
    /// Carries a single nested t_LobbyDestination. Its Pack calls only
    /// Box_GmsvShortOfStaminaWhenPartyLeaderChange, so how destination is encoded depends on that
    /// method and not on this class.
    /// </summary>
    public class GmsvShortOfStaminaWhenPartyLeaderChange
    {
        public void clear()
        {
            // Assigns a new t_LobbyDestination instead of resetting the old one in place. If that
            // type is a class, any other reference to the previous destination keeps its old
            // contents.
            destination = new t_LobbyDestination();
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvShortOfStaminaWhenPartyLeaderChange(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvShortOfStaminaWhenPartyLeaderChange Unpack(byte[] bin)
        {
            var data = new GmsvShortOfStaminaWhenPartyLeaderChange();
            Boxers.Unbox_GmsvShortOfStaminaWhenPartyLeaderChange(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public t_LobbyDestination destination = new t_LobbyDestination();
    }
    /// <summary>
    /// Has no fields, so clear does nothing and the object carries no data; the output of Pack
    /// depends only on Box_GmsvResetDestinationAtPartyLobby.
    /// </summary>
    public class GmsvResetDestinationAtPartyLobby
    {
        public void clear()
        {
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvResetDestinationAtPartyLobby(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvResetDestinationAtPartyLobby Unpack(byte[] bin)
        {
            var data = new GmsvResetDestinationAtPartyLobby();
            Boxers.Unbox_GmsvResetDestinationAtPartyLobby(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
    }
    /// <summary>
    /// Another class without fields. Unpack still passes bin through MsgPackDecoder.Decode, so the
    /// bytes must be something Decode can handle even though no field is filled from them.
    /// </summary>
    public class GmsvGuildLobbyBackToGuildRequest
    {
        public void clear()
        {
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvGuildLobbyBackToGuildRequest(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvGuildLobbyBackToGuildRequest Unpack(byte[] bin)
        {
            var data = new GmsvGuildLobbyBackToGuildRequest();
            Boxers.Unbox_GmsvGuildLobbyBackToGuildRequest(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
    }
    /// <summary>
    /// The only field is the CharacterUID named m_targetCUID. Both a new and a cleared instance
    /// hold whatever new CharacterUID() produces.
    /// </summary>
    public class GmsvGuildLobbyKickRequest
    {
        public void clear()
        {
            m_targetCUID = new CharacterUID();
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvGuildLobbyKickRequest(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvGuildLobbyKickRequest Unpack(byte[] bin)
        {
            var data = new GmsvGuildLobbyKickRequest();
            Boxers.Unbox_GmsvGuildLobbyKickRequest(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public CharacterUID m_targetCUID = new CharacterUID();
    }
    /// <summary>
    /// Nests a whole GmsvWarp as warpParameter, so this message's encoding includes whatever
    /// Box_GmsvGuildLobbyKicked takes from that object.
    /// </summary>
    public class GmsvGuildLobbyKicked
    {
        public void clear()
        {
            // Swaps in a new GmsvWarp rather than clearing the existing one, so a warp object
            // shared with other code is not modified here.
            warpParameter = new GmsvWarp();
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvGuildLobbyKicked(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvGuildLobbyKicked Unpack(byte[] bin)
        {
            var data = new GmsvGuildLobbyKicked();
            Boxers.Unbox_GmsvGuildLobbyKicked(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public GmsvWarp warpParameter = new GmsvWarp();
    }
    /// <summary>
    /// m_ready has no initializer, so it starts false by the language default; clear sets it to
    /// false explicitly, which gives the same state.
    /// </summary>
    public class GmsvLobbyReadyRequest
    {
        public void clear()
        {
            m_ready = false;
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvLobbyReadyRequest(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvLobbyReadyRequest Unpack(byte[] bin)
        {
            var data = new GmsvLobbyReadyRequest();
            Boxers.Unbox_GmsvLobbyReadyRequest(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public bool m_ready;
    }
    /// <summary>
    /// Has the same shape as GmsvLobbyReadyRequest: one bool with no initializer, false after
    /// construction and after clear.
    /// </summary>
    public class GmsvLobbyReadyRequestResult
    {
        public void clear()
        {
            m_result = false;
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvLobbyReadyRequestResult(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvLobbyReadyRequestResult Unpack(byte[] bin)
        {
            var data = new GmsvLobbyReadyRequestResult();
            Boxers.Unbox_GmsvLobbyReadyRequestResult(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public bool m_result;
    }
    /// <summary>
    /// Reports a failure with three fields: an enum kind, a lobby destination and an array of
    /// character ids.
    /// </summary>
    public class GmsvLobbyStartFailure
    {
        public void clear()
        {
            // m_kind has no initializer, so a new instance holds the enum's zero value, while
            // clear sets NotLobby. The two states agree only if NotLobby is the zero member.
            m_kind = LobbyStartFailureKind.NotLobby;
            m_destination = new t_LobbyDestination();
            // Resets the member list to a zero-length array rather than null, so code can read
            // Length or loop over it after clear. A new array is allocated each time instead of
            // reusing the old one.
            m_notArrivedMembers = new CharacterUID[0];
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvLobbyStartFailure(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvLobbyStartFailure Unpack(byte[] bin)
        {
            var data = new GmsvLobbyStartFailure();
            Boxers.Unbox_GmsvLobbyStartFailure(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public LobbyStartFailureKind m_kind;
        public t_LobbyDestination m_destination = new t_LobbyDestination();
        public CharacterUID[] m_notArrivedMembers = new CharacterUID[0];
    }
    /// <summary>
    /// Holds one ServerTime, which both the initializer and clear set to a newly constructed
    /// ServerTime.
    /// </summary>
    public class GmsvLobbyPvPMatchTimeNotify
    {
        public void clear()
        {
            m_matchFinishTime = new ServerTime();
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvLobbyPvPMatchTimeNotify(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvLobbyPvPMatchTimeNotify Unpack(byte[] bin)
        {
            var data = new GmsvLobbyPvPMatchTimeNotify();
            Boxers.Unbox_GmsvLobbyPvPMatchTimeNotify(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public ServerTime m_matchFinishTime = new ServerTime();
    }
    /// <summary>
    /// Combines a destination, an array of t_LobbyMember and two bool flags. Both flags start false
    /// through new bool(), and clear sets them back to false.
    /// </summary>
    public class GmsvLobbyMemberStatus
    {
        public void clear()
        {
            m_destination = new t_LobbyDestination();
            // After clear the member list has length zero, so a loop over it runs no iterations
            // instead of throwing as it would on null.
            m_members = new t_LobbyMember[0];
            m_guildLobby = false;
            m_partyLobby = false;
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvLobbyMemberStatus(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvLobbyMemberStatus Unpack(byte[] bin)
        {
            var data = new GmsvLobbyMemberStatus();
            Boxers.Unbox_GmsvLobbyMemberStatus(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public t_LobbyDestination m_destination = new t_LobbyDestination();
        public t_LobbyMember[] m_members = new t_LobbyMember[0];
        public bool m_guildLobby = new bool();
        public bool m_partyLobby = new bool();
    }
    /// <summary>
    /// No fields; clear is empty, and Pack and Unpack only route through the Box_ and
    /// Unbox_GmsvKickingOutOfLobbyByAutomation pair.
    /// </summary>
    public class GmsvKickingOutOfLobbyByAutomation
    {
        public void clear()
        {
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvKickingOutOfLobbyByAutomation(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvKickingOutOfLobbyByAutomation Unpack(byte[] bin)
        {
            var data = new GmsvKickingOutOfLobbyByAutomation();
            Boxers.Unbox_GmsvKickingOutOfLobbyByAutomation(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
    }
    /// <summary>
    /// Wraps one t_Commodity and forms the innermost level of the pickup reward tree:
    /// PickupRewardItemHeader holds PickupRewardItemData entries, and each of those holds these
    /// items.
    /// </summary>
    public class PickupRewardItem
    {
        public void clear()
        {
            m_Commodity = new t_Commodity();
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_PickupRewardItem(this);
            return MsgPackEncoder.Encode(box);
        }
        public static PickupRewardItem Unpack(byte[] bin)
        {
            var data = new PickupRewardItem();
            Boxers.Unbox_PickupRewardItem(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public t_Commodity m_Commodity = new t_Commodity();
    }
    /// <summary>
    /// Middle level of the pickup reward tree, pairing a PickupRewardId with its item array.
    /// DungeonRewardItemInfo also embeds one of these directly.
    /// </summary>
    public class PickupRewardItemData
    {
        public void clear()
        {
            m_PickUpItemId = new PickupRewardId();
            // Resets to a zero-length array; items in the old array are left as they were for any
            // other holder.
            m_pickupRewardItems = new PickupRewardItem[0];
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_PickupRewardItemData(this);
            return MsgPackEncoder.Encode(box);
        }
        public static PickupRewardItemData Unpack(byte[] bin)
        {
            var data = new PickupRewardItemData();
            Boxers.Unbox_PickupRewardItemData(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public PickupRewardId m_PickUpItemId = new PickupRewardId();
        public PickupRewardItem[] m_pickupRewardItems = new PickupRewardItem[0];
    }
    /// <summary>
    /// Top level of the pickup reward tree: an array of PickupRewardItemData, empty after
    /// construction or clear. This Pack does not itself call Pack on the nested entries; the nested
    /// data goes through Box_PickupRewardItemHeader.
    /// </summary>
    public class PickupRewardItemHeader
    {
        public void clear()
        {
            m_Data = new PickupRewardItemData[0];
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_PickupRewardItemHeader(this);
            return MsgPackEncoder.Encode(box);
        }
        public static PickupRewardItemHeader Unpack(byte[] bin)
        {
            var data = new PickupRewardItemHeader();
            Boxers.Unbox_PickupRewardItemHeader(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public PickupRewardItemData[] m_Data = new PickupRewardItemData[0];
    }
    /// <summary>
    /// Carries only a DungeonId, as does the next class. The two differ in their Boxers methods,
    /// not in their fields.
    /// </summary>
    public class GmsvHaveNeedfulStaminaOfSelectedDungeon
    {
        public void clear()
        {
            m_dungeonId = new DungeonId();
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvHaveNeedfulStaminaOfSelectedDungeon(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvHaveNeedfulStaminaOfSelectedDungeon Unpack(byte[] bin)
        {
            var data = new GmsvHaveNeedfulStaminaOfSelectedDungeon();
            Boxers.Unbox_GmsvHaveNeedfulStaminaOfSelectedDungeon(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public DungeonId m_dungeonId = new DungeonId();
    }
    /// <summary>
    /// Holds one dungeon id, set to a new DungeonId by both the initializer and clear.
    /// </summary>
    public class GmsvDungeonLobbyEntryRequest
    {
        public void clear()
        {
            m_dungeonId = new DungeonId();
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvDungeonLobbyEntryRequest(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvDungeonLobbyEntryRequest Unpack(byte[] bin)
        {
            var data = new GmsvDungeonLobbyEntryRequest();
            Boxers.Unbox_GmsvDungeonLobbyEntryRequest(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public DungeonId m_dungeonId = new DungeonId();
    }
    /// <summary>
    /// Pairs a DungeonId with a caution flag.
    /// </summary>
    public class GmsvConfirmWarpToDungeonLobby
    {
        public void clear()
        {
            m_dungeonId = new DungeonId();
            // Uses false where the initializer uses new bool(); both give the same value.
            showCautionDialog = false;
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvConfirmWarpToDungeonLobby(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvConfirmWarpToDungeonLobby Unpack(byte[] bin)
        {
            var data = new GmsvConfirmWarpToDungeonLobby();
            Boxers.Unbox_GmsvConfirmWarpToDungeonLobby(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public DungeonId m_dungeonId = new DungeonId();
        public bool showCautionDialog = new bool();
    }
    /// <summary>
    /// One element of the array in GmsvToShowDungeonList: a dungeon id and the looked flag, both
    /// reset by clear.
    /// </summary>
    public class t_DungeonListData
    {
        public void clear()
        {
            dungeonId = new DungeonId();
            looked = false;
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_t_DungeonListData(this);
            return MsgPackEncoder.Encode(box);
        }
        public static t_DungeonListData Unpack(byte[] bin)
        {
            var data = new t_DungeonListData();
            Boxers.Unbox_t_DungeonListData(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public DungeonId dungeonId = new DungeonId();
        public bool looked = new bool();
    }
    /// <summary>
    /// Holds only dungeonId, the same field name t_DungeonListData uses.
    /// </summary>
    public class GmsvJustLookingDungeonRequest
    {
        public void clear()
        {
            dungeonId = new DungeonId();
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvJustLookingDungeonRequest(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvJustLookingDungeonRequest Unpack(byte[] bin)
        {
            var data = new GmsvJustLookingDungeonRequest();
            Boxers.Unbox_GmsvJustLookingDungeonRequest(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public DungeonId dungeonId = new DungeonId();
    }
    /// <summary>
    /// No fields. Unpack returns whatever object Unbox_GmsvJustLookingDungeonResult assigns to its
    /// out argument.
    /// </summary>
    public class GmsvJustLookingDungeonResult
    {
        public void clear()
        {
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvJustLookingDungeonResult(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvJustLookingDungeonResult Unpack(byte[] bin)
        {
            var data = new GmsvJustLookingDungeonResult();
            Boxers.Unbox_GmsvJustLookingDungeonResult(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
    }
    /// <summary>
    /// A field-less class. Pack still produces whatever bytes MsgPackEncoder.Encode gives for the
    /// box from Box_GmsvOpenNewDungeonGuideRequest.
    /// </summary>
    public class GmsvOpenNewDungeonGuideRequest
    {
        public void clear()
        {
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvOpenNewDungeonGuideRequest(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvOpenNewDungeonGuideRequest Unpack(byte[] bin)
        {
            var data = new GmsvOpenNewDungeonGuideRequest();
            Boxers.Unbox_GmsvOpenNewDungeonGuideRequest(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
    }
    /// <summary>
    /// ret is the only field; it is false after construction and after clear.
    /// </summary>
    public class GmsvOpenNewDungeonGuideResult
    {
        public void clear()
        {
            ret = false;
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvOpenNewDungeonGuideResult(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvOpenNewDungeonGuideResult Unpack(byte[] bin)
        {
            var data = new GmsvOpenNewDungeonGuideResult();
            Boxers.Unbox_GmsvOpenNewDungeonGuideResult(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public bool ret = new bool();
    }
    /// <summary>
    /// No fields, so clear is empty and an instance holds no state to reset.
    /// </summary>
    public class GmsvRequestToShowDungeonList
    {
        public void clear()
        {
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvRequestToShowDungeonList(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvRequestToShowDungeonList Unpack(byte[] bin)
        {
            var data = new GmsvRequestToShowDungeonList();
            Boxers.Unbox_GmsvRequestToShowDungeonList(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
    }
    /// <summary>
    /// Holds the t_DungeonListData array, empty on a new instance.
    /// </summary>
    public class GmsvToShowDungeonList
    {
        public void clear()
        {
            // Assigns a new zero-length array; the old array and its elements are not modified.
            dungeonListData = new t_DungeonListData[0];
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvToShowDungeonList(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvToShowDungeonList Unpack(byte[] bin)
        {
            var data = new GmsvToShowDungeonList();
            Boxers.Unbox_GmsvToShowDungeonList(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public t_DungeonListData[] dungeonListData = new t_DungeonListData[0];
    }
    /// <summary>
    /// Holds one dungeonId, reset by clear to a new DungeonId.
    /// </summary>
    public class GmsvCompleteDungeon
    {
        public void clear()
        {
            dungeonId = new DungeonId();
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvCompleteDungeon(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvCompleteDungeon Unpack(byte[] bin)
        {
            var data = new GmsvCompleteDungeon();
            Boxers.Unbox_GmsvCompleteDungeon(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public DungeonId dungeonId = new DungeonId();
    }
    /// <summary>
    /// A field-less class; its empty clear keeps the same three-member shape as the others.
    /// </summary>
    public class GmsvGoToNextStage
    {
        public void clear()
        {
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvGoToNextStage(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvGoToNextStage Unpack(byte[] bin)
        {
            var data = new GmsvGoToNextStage();
            Boxers.Unbox_GmsvGoToNextStage(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
    }
    /// <summary>
    /// Groups reward data for one dungeon: the dungeon id, a first-reward flag and one embedded
    /// PickupRewardItemData. It reuses the middle level of the pickup reward tree, not the header.
    /// </summary>
    public class DungeonRewardItemInfo
    {
        public void clear()
        {
            dungeonId = new DungeonId();
            hasReceivedFirstReward = false;
            // Builds a new PickupRewardItemData, whose own initializers give a new PickupRewardId
            // and a zero-length item array. clear on the old object is not called.
            pickupRewardItems = new PickupRewardItemData();
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_DungeonRewardItemInfo(this);
            return MsgPackEncoder.Encode(box);
        }
        public static DungeonRewardItemInfo Unpack(byte[] bin)
        {
            var data = new DungeonRewardItemInfo();
            Boxers.Unbox_DungeonRewardItemInfo(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public DungeonId dungeonId = new DungeonId();
        public bool hasReceivedFirstReward = new bool();
        public PickupRewardItemData pickupRewardItems = new PickupRewardItemData();
    }
    /// <summary>
    /// Keyed by a DungeonGroupId. GmsvReplyDungeonRewardItemInfo carries the same groupId field
    /// plus an array of DungeonRewardItemInfo.
    /// </summary>
    public class GmsvRequestDungeonRewardItemInfo
    {
        public void clear()
        {
            groupId = new DungeonGroupId();
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvRequestDungeonRewardItemInfo(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvRequestDungeonRewardItemInfo Unpack(byte[] bin)
        {
            var data = new GmsvRequestDungeonRewardItemInfo();
            Boxers.Unbox_GmsvRequestDungeonRewardItemInfo(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public DungeonGroupId groupId = new DungeonGroupId();
    }
    /// <summary>
    /// Each element of rewardInfo carries its own dungeonId, so one object can hold entries for
    /// several dungeons under a single groupId.
    /// </summary>
    public class GmsvReplyDungeonRewardItemInfo
    {
        public void clear()
        {
            groupId = new DungeonGroupId();
            rewardInfo = new DungeonRewardItemInfo[0];
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvReplyDungeonRewardItemInfo(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvReplyDungeonRewardItemInfo Unpack(byte[] bin)
        {
            var data = new GmsvReplyDungeonRewardItemInfo();
            Boxers.Unbox_GmsvReplyDungeonRewardItemInfo(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public DungeonGroupId groupId = new DungeonGroupId();
        public DungeonRewardItemInfo[] rewardInfo = new DungeonRewardItemInfo[0];
    }
    /// <summary>
    /// targetClass has no initializer, so a new instance holds the e_Class zero value, while clear
    /// sets Fighter. toResetSkills starts false in both cases.
    /// </summary>
    public class GmsvRequestChangingToHigherClass
    {
        public void clear()
        {
            targetClass = e_Class.Fighter;
            toResetSkills = false;
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvRequestChangingToHigherClass(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvRequestChangingToHigherClass Unpack(byte[] bin)
        {
            var data = new GmsvRequestChangingToHigherClass();
            Boxers.Unbox_GmsvRequestChangingToHigherClass(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public e_Class targetClass;
        public bool toResetSkills = new bool();
    }
    /// <summary>
    /// Combines a success flag, the resulting e_Class and a ResultToResetSkills value.
    /// </summary>
    public class GmsvResponseChangingToHigherClass
    {
        public void clear()
        {
            success = false;
            afterClass = e_Class.Fighter;
            // As with afterClass, clear picks named enum members, while a new instance holds each
            // enum's zero value.
            resultToResetSkills = ResultToResetSkills.Success;
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvResponseChangingToHigherClass(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvResponseChangingToHigherClass Unpack(byte[] bin)
        {
            var data = new GmsvResponseChangingToHigherClass();
            Boxers.Unbox_GmsvResponseChangingToHigherClass(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public bool success = new bool();
        public e_Class afterClass;
        public ResultToResetSkills resultToResetSkills;
    }
    /// <summary>
    /// No fields; the object carries nothing beyond its type and the Boxers methods chosen for it.
    /// </summary>
    public class GmsvIsPossibleToChangeToHigherClass
    {
        public void clear()
        {
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvIsPossibleToChangeToHigherClass(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvIsPossibleToChangeToHigherClass Unpack(byte[] bin)
        {
            var data = new GmsvIsPossibleToChangeToHigherClass();
            Boxers.Unbox_GmsvIsPossibleToChangeToHigherClass(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
    }
    /// <summary>
    /// possible is false both after construction and after clear.
    /// </summary>
    public class GmsvTellPossibleToChangeToHigherClass
    {
        public void clear()
        {
            possible = false;
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvTellPossibleToChangeToHigherClass(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvTellPossibleToChangeToHigherClass Unpack(byte[] bin)
        {
            var data = new GmsvTellPossibleToChangeToHigherClass();
            Boxers.Unbox_GmsvTellPossibleToChangeToHigherClass(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public bool possible = new bool();
    }
    /// <summary>
    /// A field-less class with empty clear; Pack relies entirely on
    /// Box_GmsvRequestChangeableHigherClasses.
    /// </summary>
    public class GmsvRequestChangeableHigherClasses
    {
        public void clear()
        {
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvRequestChangeableHigherClasses(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvRequestChangeableHigherClasses Unpack(byte[] bin)
        {
            var data = new GmsvRequestChangeableHigherClasses();
            Boxers.Unbox_GmsvRequestChangeableHigherClasses(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
    }
    /// <summary>
    /// classes is an e_Class array, zero-length after construction or clear; clear allocates a new
    /// array rather than emptying the old one.
    /// </summary>
    public class GmsvResponseChangeableHigherClasses
    {
        public void clear()
        {
            classes = new e_Class[0];
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvResponseChangeableHigherClasses(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvResponseChangeableHigherClasses Unpack(byte[] bin)
        {
            var data = new GmsvResponseChangeableHigherClasses();
            Boxers.Unbox_GmsvResponseChangeableHigherClasses(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public e_Class[] classes = new e_Class[0];
    }
    /// <summary>
    /// This class and GmsvSameClassChangePaymentRequest have identical fields, a single targetClass
    /// with no initializer; only their Boxers methods differ.
    /// </summary>
    public class GmsvSameClassChangeTicketRequest
    {
        public void clear()
        {
            targetClass = e_Class.Fighter;
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvSameClassChangeTicketRequest(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvSameClassChangeTicketRequest Unpack(byte[] bin)
        {
            var data = new GmsvSameClassChangeTicketRequest();
            Boxers.Unbox_GmsvSameClassChangeTicketRequest(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public e_Class targetClass;
    }
    /// <summary>
    /// targetClass starts at the e_Class zero value and becomes Fighter after clear.
    /// </summary>
    public class GmsvSameClassChangePaymentRequest
    {
        public void clear()
        {
            targetClass = e_Class.Fighter;
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvSameClassChangePaymentRequest(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvSameClassChangePaymentRequest Unpack(byte[] bin)
        {
            var data = new GmsvSameClassChangePaymentRequest();
            Boxers.Unbox_GmsvSameClassChangePaymentRequest(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public e_Class targetClass;
    }
    /// <summary>
    /// Both fields are enums without initializers, so a new instance holds their zero values, while
    /// clear sets Success and Fighter.
    /// </summary>
    public class GmsvResponseChangingSameClass
    {
        public void clear()
        {
            result = ResultToChangingSameClass.Success;
            afterClass = e_Class.Fighter;
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvResponseChangingSameClass(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvResponseChangingSameClass Unpack(byte[] bin)
        {
            var data = new GmsvResponseChangingSameClass();
            Boxers.Unbox_GmsvResponseChangingSameClass(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public ResultToChangingSameClass result;
        public e_Class afterClass;
    }
    /// <summary>
    /// No fields, so clear has nothing to reset.
    /// </summary>
    public class GmsvIsPossibleToChangingSameClass
    {
        public void clear()
        {
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvIsPossibleToChangingSameClass(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvIsPossibleToChangingSameClass Unpack(byte[] bin)
        {
            var data = new GmsvIsPossibleToChangingSameClass();
            Boxers.Unbox_GmsvIsPossibleToChangingSameClass(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
    }
    /// <summary>
    /// Holds a single bool, possible, which is false after construction and after clear.
    /// </summary>
    public class GmsvTellPossibleToChangeClass
    {
        public void clear()
        {
            possible = false;
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvTellPossibleToChangeClass(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvTellPossibleToChangeClass Unpack(byte[] bin)
        {
            var data = new GmsvTellPossibleToChangeClass();
            Boxers.Unbox_GmsvTellPossibleToChangeClass(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public bool possible = new bool();
    }
    /// <summary>
    /// A field-less class; Unpack still decodes bin fully before
    /// Unbox_GmsvTryToSameClassChangeByVLPoint runs.
    /// </summary>
    public class GmsvTryToSameClassChangeByVLPoint
    {
        public void clear()
        {
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvTryToSameClassChangeByVLPoint(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvTryToSameClassChangeByVLPoint Unpack(byte[] bin)
        {
            var data = new GmsvTryToSameClassChangeByVLPoint();
            Boxers.Unbox_GmsvTryToSameClassChangeByVLPoint(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
    }
    /// <summary>
    /// Bundles a success flag with two VLPoint values, usablePoint and requirePoint.
    /// </summary>
    public class GmsvResponseSameClassChangeByVLPoint
    {
        public void clear()
        {
            success = false;
            // Both VLPoint fields are replaced with newly constructed values, matching their
            // initializers.
            usablePoint = new VLPoint();
            requirePoint = new VLPoint();
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvResponseSameClassChangeByVLPoint(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvResponseSameClassChangeByVLPoint Unpack(byte[] bin)
        {
            var data = new GmsvResponseSameClassChangeByVLPoint();
            Boxers.Unbox_GmsvResponseSameClassChangeByVLPoint(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public bool success = new bool();
        public VLPoint usablePoint = new VLPoint();
        public VLPoint requirePoint = new VLPoint();
    }
    /// <summary>
    /// No fields; clear is empty.
    /// </summary>
    public class GmsvRequestChangeableSameClasses
    {
        public void clear()
        {
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvRequestChangeableSameClasses(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvRequestChangeableSameClasses Unpack(byte[] bin)
        {
            var data = new GmsvRequestChangeableSameClasses();
            Boxers.Unbox_GmsvRequestChangeableSameClasses(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
    }
    /// <summary>
    /// Same field shape as GmsvResponseChangeableHigherClasses: an e_Class array that is empty
    /// after construction or clear, paired with its own Boxers methods.
    /// </summary>
    public class GmsvResponseChangeableSameClasses
    {
        public void clear()
        {
            classes = new e_Class[0];
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GmsvResponseChangeableSameClasses(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GmsvResponseChangeableSameClasses Unpack(byte[] bin)
        {
            var data = new GmsvResponseChangeableSameClasses();
            Boxers.Unbox_GmsvResponseChangeableSameClasses(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public e_Class[] classes = new e_Class[0];
    }
    /// <summary>
    /// Innermost level of a gacha lineup: one commodity, its icon type and a weight.
    /// </summary>
    public class GachaItemWeight
    {
        public void clear()
        {
            commodity = new t_Commodity();
            iconType = new CommodityIconType();
            weight = 0;
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GachaItemWeight(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GachaItemWeight Unpack(byte[] bin)
        {
            var data = new GachaItemWeight();
            Boxers.Unbox_GachaItemWeight(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public t_Commodity commodity = new t_Commodity();
        public CommodityIconType iconType = new CommodityIconType();
        /// <summary>
        /// weight is a uint, so it ranges from 0 to 4294967295 and cannot be negative; both the
        /// initializer and clear set it to 0.
        /// </summary>
        public uint weight = 0;
    }
    /// <summary>
    /// Middle level of a gacha lineup: a group id, the group's own uint weight, a CharacterLevel
    /// and the item weights within the group. Weights exist at two levels, one per group here and
    /// one per item in GachaItemWeight; this class does not combine them.
    /// </summary>
    public class GachaGroupWeight
    {
        public void clear()
        {
            id = new GachaGroupId();
            weight = 0;
            level = new CharacterLevel();
            // Replaces itemWeights with a new zero-length array; the previous GachaItemWeight
            // objects are left untouched.
            itemWeights = new GachaItemWeight[0];
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GachaGroupWeight(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GachaGroupWeight Unpack(byte[] bin)
        {
            var data = new GachaGroupWeight();
            Boxers.Unbox_GachaGroupWeight(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public GachaGroupId id = new GachaGroupId();
        public uint weight = 0;
        public CharacterLevel level = new CharacterLevel();
        public GachaItemWeight[] itemWeights = new GachaItemWeight[0];
    }
    /// <summary>
    /// Top level of a gacha lineup: a GachaLineupId, a suffix string and the group weights. Packing
    /// it goes through Box_GachaLineup only; this Pack does not call Pack on the nested groups.
    /// </summary>
    public class GachaLineup
    {
        public void clear()
        {
            id = new GachaLineupId();
            // suffix is reset to an empty string rather than null, matching its initializer, so
            // string members can be called on it after construction or clear.
            suffix = "";
            // groupWeights becomes a new zero-length array; groups held in the old array are not
            // cleared.
            groupWeights = new GachaGroupWeight[0];
        }
        public byte[] Pack()
        {
            var box = Boxers.Box_GachaLineup(this);
            return MsgPackEncoder.Encode(box);
        }
        public static GachaLineup Unpack(byte[] bin)
        {
            var data = new GachaLineup();
            Boxers.Unbox_GachaLineup(out data, MsgPackDecoder.Decode(bin));
            return data;
        }
        public GachaLineupId id = new GachaLineupId();
        public string suffix = "";
        public GachaGroupWeight[] groupWeights = new GachaGroupWeight[0];
    }
}
