/*
 * Holds plain data records for window layouts, quest definitions, quest messages, navigation
 * entries and battle UI widget bindings, and turns each of them into MessagePack bytes and back.
 * Every class has the same shape: public fields with initializers, a clear method that puts the
 * fields back to starting values, a Pack method, and a static Unpack method. Pack hands the object
 * to its Boxers.Box_ method and encodes only the boxed value it gets back. Unpack decodes the
 * bytes and lets the matching Boxers.Unbox_ method build the object. A field added here reaches
 * the bytes only if that Box_ method carries it. The records nest: headers hold arrays of quest or
 * navi entries, and quest messages hold AcceptedQuestInfo, which holds QuestBasicData and
 * CurrentQuestCondition.
 */
using SolteRex;

namespace SolteRex {
    /// <summary>
    /// A flat list of uint property values.
    /// </summary>
    public class t_WinPropertyArray
    {
        /// <summary>
        /// Assigns a new empty array instead of zeroing the old one, so any other reference to the
        /// previous array keeps its contents.
        /// </summary>
        public void clear() {
            m_aValue = new uint[0];
        }

        /// <summary>
        /// Only what Box_t_WinPropertyArray puts into the boxed value is encoded, and the result is
        /// the encoder's byte array.
        /// </summary>
        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_t_WinPropertyArray(this));
        }

        /// <summary>
        /// Decodes first, then lets the unbox method produce obj. Because obj is an out argument,
        /// the unbox method must assign it before it returns normally, so either a value comes back
        /// or an exception leaves Unpack.
        /// </summary>
        public static t_WinPropertyArray Unpack(byte[] bin) {
            t_WinPropertyArray obj;
            Boxers.Unbox_t_WinPropertyArray(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        /// <summary>
        /// Starts as an empty, non-null array, so Length is 0 on a new or cleared object.
        /// </summary>
        public uint[] m_aValue = new uint[0];
    } // end of public class t_WinPropertyArray

    /// <summary>
    /// Pairs a control kind with a count of that control's properties, both uint.
    /// </summary>
    public class t_WinCtrlData
    {
        /// <summary>
        /// Sets both fields to 0, the same values a newly constructed instance has.
        /// </summary>
        public void clear() {
            m_kind = 0;
            m_propertyNum = 0;
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_t_WinCtrlData(this));
        }

        public static t_WinCtrlData Unpack(byte[] bin) {
            t_WinCtrlData obj;
            Boxers.Unbox_t_WinCtrlData(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public uint m_kind;
        /// <summary>
        /// This is a count, not a list; nothing in this class ties it to a t_WinPropertyArray
        /// length, so callers keep the two in step.
        /// </summary>
        public uint m_propertyNum;
    } // end of public class t_WinCtrlData

    /// <summary>
    /// A window record: a magic number, a version, and counts of properties and controls.
    /// </summary>
    public class t_WindowData
    {
        /// <summary>
        /// Zeroes all four fields, m_uMagicNo included. The quest headers further down instead
        /// restore a non-zero magic value in clear.
        /// </summary>
        public void clear() {
            m_uMagicNo = 0;
            m_uVersion = 0;
            m_propertyNum = 0;
            m_ctrlNum = 0;
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_t_WindowData(this));
        }

        public static t_WindowData Unpack(byte[] bin) {
            t_WindowData obj;
            Boxers.Unbox_t_WindowData(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        /// <summary>
        /// Neither Unpack nor clear compares this to any expected value; whatever was decoded is
        /// kept as is.
        /// </summary>
        public uint m_uMagicNo;
        public uint m_uVersion;
        /// <summary>
        /// Both counts are plain uints; no array in this class is sized from them, so their meaning
        /// depends on the data packed alongside.
        /// </summary>
        public uint m_propertyNum;
        public uint m_ctrlNum;
    } // end of public class t_WindowData

    /// <summary>
    /// A ServerTime paired with a flag that says whether it holds a value. The time field itself
    /// starts non-null, so the flag is the only marker of "no value".
    /// </summary>
    public class OptionalServerTime
    {
        /// <summary>
        /// Drops the flag to false and installs a fresh ServerTime. Readers should test initialized
        /// rather than compare time against a default.
        /// </summary>
        public void clear() {
            initialized = false;
            time = new ServerTime();
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_OptionalServerTime(this));
        }

        public static OptionalServerTime Unpack(byte[] bin) {
            OptionalServerTime obj;
            Boxers.Unbox_OptionalServerTime(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        /// <summary>
        /// When false, the contents of time carry no meaning; when true, time is the value.
        /// </summary>
        public bool initialized;
        public ServerTime time = new ServerTime();
    } // end of public class OptionalServerTime

    /// <summary>
    /// One quest condition: area and map, a category, three numeric parameters, and the message and
    /// popup window ids attached to it.
    /// </summary>
    public class CQuestConditionalData
    {
        /// <summary>
        /// Zeroes the numbers and replaces both MessageDataId fields with new instances rather than
        /// resetting the existing ones, so objects held elsewhere keep their values.
        /// </summary>
        public void clear() {
            area = 0;
            map = 0;
            category = 0;
            param1 = 0;
            param2 = 0;
            param3 = 0;
            briefingMessageId = new MessageDataId();
            popupWindowId = 0;
            popupWindowMessageId = new MessageDataId();
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_CQuestConditionalData(this));
        }

        public static CQuestConditionalData Unpack(byte[] bin) {
            CQuestConditionalData obj;
            Boxers.Unbox_CQuestConditionalData(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public uint area;
        public uint map;
        /// <summary>
        /// A byte, so only 0 to 255 fits, narrower than the uint fields around it.
        /// </summary>
        public byte category;
        /// <summary>
        /// The parameters have different widths: param1 is uint while param2 and param3 are ushort.
        /// For example, 70000 fits in param1, but casting it into param2 wraps to 70000 - 65536 =
        /// 4464 in unchecked code.
        /// </summary>
        public uint param1;
        public ushort param2;
        public ushort param3;
        /// <summary>
        /// The briefing text id is kept as a MessageDataId object, while the popup window below is
        /// identified by a plain uint with its own MessageDataId for its text.
        /// </summary>
        public MessageDataId briefingMessageId = new MessageDataId();
        public uint popupWindowId;
        public MessageDataId popupWindowMessageId = new MessageDataId();
    } // end of public class CQuestConditionalData

    /// <summary>
    /// A category byte and two parameters, with the same types as the first three parameter fields
    /// of CQuestConditionalData but no location or message fields.
    /// </summary>
    public class CQuestPrerequisiteData
    {
        /// <summary>
        /// Zeroes all three fields, which matches a newly constructed instance.
        /// </summary>
        public void clear() {
            category = 0;
            param1 = 0;
            param2 = 0;
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_CQuestPrerequisiteData(this));
        }

        public static CQuestPrerequisiteData Unpack(byte[] bin) {
            CQuestPrerequisiteData obj;
            Boxers.Unbox_CQuestPrerequisiteData(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public byte category;
        public uint param1;
        /// <summary>
        /// Also a ushort, so values are limited to 0 to 65535, like param2 in
        /// CQuestConditionalData.
        /// </summary>
        public ushort param2;
    } // end of public class CQuestPrerequisiteData

    /// <summary>
    /// A full quest definition: ids, replay and abandon flags, section, daily and event timing,
    /// optional start and end times, two reward ids, a follow-on quest id, and arrays of
    /// prerequisite and conditional records.
    /// </summary>
    public class CQuestData
    {
        /// <summary>
        /// Replaces every reference field with a new object or an empty array and sets each enum
        /// field to a named member. A newly constructed instance instead holds each enum type's
        /// zero value until clear runs.
        /// </summary>
        public void clear() {
            questId = new QuestId();
            questNo = new QuestNo();
            commentId = 0;
            replayEnableFlag = false;
            dontAbandonFlag = false;
            section = QuestSection.Normal;
            dayOfWeekByDailyQuest = e_DayOfWeek.Sunday;
            eventResetDay = 0;
            // A new OptionalServerTime has initialized set to false, so a cleared quest carries no
            // start or end time.
            startTime = new OptionalServerTime();
            endTime = new OptionalServerTime();
            rewardId = new RewardId();
            rewardIdRepeat = new RewardId();
            successionQuestId = 0;
            arrayPrerequisiteData = new CQuestPrerequisiteData[0];
            arrayConditionalData = new CQuestConditionalData[0];
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_CQuestData(this));
        }

        public static CQuestData Unpack(byte[] bin) {
            CQuestData obj;
            Boxers.Unbox_CQuestData(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public QuestId questId = new QuestId();
        public QuestNo questNo = new QuestNo();
        public uint commentId;
        /// <summary>
        /// Both flags are plain bools and are false on a new or cleared quest.
        /// </summary>
        public bool replayEnableFlag;
        public bool dontAbandonFlag;
        public QuestSection section;
        /// <summary>
        /// Set even for quests whose section is not daily; this class does not tie the day to the
        /// section value.
        /// </summary>
        public e_DayOfWeek dayOfWeekByDailyQuest;
        /// <summary>
        /// A signed int, unlike the uint ids, so negative values can be stored and encoded.
        /// </summary>
        public int eventResetDay;
        public OptionalServerTime startTime = new OptionalServerTime();
        public OptionalServerTime endTime = new OptionalServerTime();
        /// <summary>
        /// rewardId and rewardIdRepeat are separate objects; clear replaces each one independently.
        /// </summary>
        public RewardId rewardId = new RewardId();
        public RewardId rewardIdRepeat = new RewardId();
        /// <summary>
        /// A plain uint rather than the QuestId type used by questId, so matching it against other
        /// quests needs a conversion.
        /// </summary>
        public uint successionQuestId;
        /// <summary>
        /// Both arrays start empty. An array filled by callers may hold null elements, since C#
        /// reference arrays default to null slots and nothing here fills them.
        /// </summary>
        public CQuestPrerequisiteData[] arrayPrerequisiteData = new CQuestPrerequisiteData[0];
        public CQuestConditionalData[] arrayConditionalData = new CQuestConditionalData[0];
    } // end of public class CQuestData

    /// <summary>
    /// Wraps the full list of CQuestData records together with a magic number.
    /// </summary>
    public class CQuestDataHeader
    {
        public void clear() {
            // Restores magicNo to 0xFEED50, the same value as its initializer, so a cleared header
            // and a new one carry the same marker. This differs from t_WindowData, whose clear
            // zeroes its magic field.
            magicNo = 0xFEED50;
            questData = new CQuestData[0];
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_CQuestDataHeader(this));
        }

        public static CQuestDataHeader Unpack(byte[] bin) {
            CQuestDataHeader obj;
            Boxers.Unbox_CQuestDataHeader(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        /// <summary>
        /// Unpack's own code does not compare this with 0xFEED50. A caller that wants to reject
        /// other data compares it after Unpack returns.
        /// </summary>
        public uint magicNo = 0xFEED50;
        public CQuestData[] questData = new CQuestData[0];
    } // end of public class CQuestDataHeader

    /// <summary>
    /// A reduced quest record. It keeps the ids, flags, section and conditional data of CQuestData
    /// and drops the day-of-week, reset day, start and end times, rewards, succession id and
    /// prerequisites. It adds window ids with messages for acceptance and for reward collection.
    /// </summary>
    public class CQuestDataCli
    {
        /// <summary>
        /// Replaces all three MessageDataId fields with new instances and zeroes both window ids.
        /// section is set to Normal and the condition array to an empty one.
        /// </summary>
        public void clear() {
            questId = new QuestId();
            questNo = new QuestNo();
            commentId = new MessageDataId();
            replayEnableFlag = false;
            dontAbandonFlag = false;
            section = QuestSection.Normal;
            acceptedWindowId = 0;
            acceptedWindowMessageId = new MessageDataId();
            gotRewardWindowId = 0;
            gotRewardWindowMessageId = new MessageDataId();
            arrayConditionalData = new CQuestConditionalData[0];
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_CQuestDataCli(this));
        }

        public static CQuestDataCli Unpack(byte[] bin) {
            CQuestDataCli obj;
            Boxers.Unbox_CQuestDataCli(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public QuestId questId = new QuestId();
        public QuestNo questNo = new QuestNo();
        /// <summary>
        /// Here commentId is a MessageDataId, whereas CQuestData.commentId is a uint, so copying
        /// between the two records needs a conversion.
        /// </summary>
        public MessageDataId commentId = new MessageDataId();
        public bool replayEnableFlag;
        public bool dontAbandonFlag;
        public QuestSection section;
        /// <summary>
        /// Each window is a uint id paired with a MessageDataId for its text; the accepted and
        /// got-reward pairs are independent.
        /// </summary>
        public uint acceptedWindowId;
        public MessageDataId acceptedWindowMessageId = new MessageDataId();
        public uint gotRewardWindowId;
        public MessageDataId gotRewardWindowMessageId = new MessageDataId();
        public CQuestConditionalData[] arrayConditionalData = new CQuestConditionalData[0];
    } // end of public class CQuestDataCli

    /// <summary>
    /// The same layout as CQuestDataHeader but holding CQuestDataCli entries.
    /// </summary>
    public class CQuestDataHeaderCli
    {
        public void clear() {
            // Uses the same 0xFEED50 marker as CQuestDataHeader, so the marker alone does not tell
            // the two header types apart.
            magicNo = 0xFEED50;
            questData = new CQuestDataCli[0];
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_CQuestDataHeaderCli(this));
        }

        public static CQuestDataHeaderCli Unpack(byte[] bin) {
            CQuestDataHeaderCli obj;
            Boxers.Unbox_CQuestDataHeaderCli(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public uint magicNo = 0xFEED50;
        public CQuestDataCli[] questData = new CQuestDataCli[0];
    } // end of public class CQuestDataHeaderCli

    /// <summary>
    /// Per-quest summary data: a money reward, commodity rewards, the quest number and a limit
    /// time. It is nested in the list replies and in AcceptedQuestInfo.
    /// </summary>
    public class QuestBasicData
    {
        /// <summary>
        /// Installs a new empty commodity array and new QuestNo and ServerTime objects, leaving any
        /// old instances untouched.
        /// </summary>
        public void clear() {
            rewardMoney = 0;
            rewardCommodity = new t_Commodity[0];
            questNo = new QuestNo();
            limitTime = new ServerTime();
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_QuestBasicData(this));
        }

        public static QuestBasicData Unpack(byte[] bin) {
            QuestBasicData obj;
            Boxers.Unbox_QuestBasicData(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        /// <summary>
        /// A uint, so the reward cannot be negative and tops out at 4294967295.
        /// </summary>
        public uint rewardMoney;
        public t_Commodity[] rewardCommodity = new t_Commodity[0];
        public QuestNo questNo = new QuestNo();
        /// <summary>
        /// A plain ServerTime rather than an OptionalServerTime, so no flag in this record marks
        /// the limit as unset.
        /// </summary>
        public ServerTime limitTime = new ServerTime();
    } // end of public class QuestBasicData

    /// <summary>
    /// A message with no fields; the type alone is the request.
    /// </summary>
    public class GmsvAcceptableQuestListRequest
    {
        /// <summary>
        /// Has nothing to reset, but exists so that clear can be called on every message type here.
        /// </summary>
        public void clear() {
        }

        /// <summary>
        /// Even with no fields, the bytes are whatever Box_GmsvAcceptableQuestListRequest builds
        /// for this type.
        /// </summary>
        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvAcceptableQuestListRequest(this));
        }

        public static GmsvAcceptableQuestListRequest Unpack(byte[] bin) {
            GmsvAcceptableQuestListRequest obj;
            Boxers.Unbox_GmsvAcceptableQuestListRequest(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }
    } // end of public class GmsvAcceptableQuestListRequest

    /// <summary>
    /// Reply listing one QuestBasicData per quest.
    /// </summary>
    public class GmsvAcceptableQuestListReply
    {
        public void clear() {
            acceptableQuestNoList = new QuestBasicData[0];
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvAcceptableQuestListReply(this));
        }

        public static GmsvAcceptableQuestListReply Unpack(byte[] bin) {
            GmsvAcceptableQuestListReply obj;
            Boxers.Unbox_GmsvAcceptableQuestListReply(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        /// <summary>
        /// Each element is a full QuestBasicData, with rewards and limit time, not only a QuestNo.
        /// An empty array is a valid reply.
        /// </summary>
        public QuestBasicData[] acceptableQuestNoList = new QuestBasicData[0];
    } // end of public class GmsvAcceptableQuestListReply

    /// <summary>
    /// Progress within an accepted quest: the current step and a ushort condition count.
    /// </summary>
    public class CurrentQuestCondition
    {
        /// <summary>
        /// Writes QuestStep.Step1 explicitly, while a newly constructed instance holds the enum's
        /// zero value.
        /// </summary>
        public void clear() {
            currentStep = QuestStep.Step1;
            conditionCount = 0;
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_CurrentQuestCondition(this));
        }

        public static CurrentQuestCondition Unpack(byte[] bin) {
            CurrentQuestCondition obj;
            Boxers.Unbox_CurrentQuestCondition(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public QuestStep currentStep;
        /// <summary>
        /// A ushort, so 65535 is the maximum. Adding 1 to it in unchecked code wraps to 0.
        /// </summary>
        public ushort conditionCount;
    } // end of public class CurrentQuestCondition

    /// <summary>
    /// Bundles QuestBasicData, a QuestState and a CurrentQuestCondition. This is the element type
    /// in the accepted-quest messages below.
    /// </summary>
    public class AcceptedQuestInfo
    {
        /// <summary>
        /// Builds new nested objects instead of calling clear on the existing ones, so anything
        /// still holding the old data or condition objects sees its old values.
        /// </summary>
        public void clear() {
            data = new QuestBasicData();
            // A cleared record reads as Accepted; set questState explicitly for any other state
            // before packing.
            questState = QuestState.Accepted;
            currentCondition = new CurrentQuestCondition();
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_AcceptedQuestInfo(this));
        }

        public static AcceptedQuestInfo Unpack(byte[] bin) {
            AcceptedQuestInfo obj;
            Boxers.Unbox_AcceptedQuestInfo(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public QuestBasicData data = new QuestBasicData();
        public QuestState questState;
        public CurrentQuestCondition currentCondition = new CurrentQuestCondition();
    } // end of public class AcceptedQuestInfo

    /// <summary>
    /// Field-less like GmsvAcceptableQuestListRequest, but a separate type with its own Boxers
    /// methods, so the two requests stay distinct.
    /// </summary>
    public class GmsvAcceptableQuestListRequestForCache
    {
        public void clear() {
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvAcceptableQuestListRequestForCache(this));
        }

        public static GmsvAcceptableQuestListRequestForCache Unpack(byte[] bin) {
            GmsvAcceptableQuestListRequestForCache obj;
            Boxers.Unbox_GmsvAcceptableQuestListRequestForCache(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }
    } // end of public class GmsvAcceptableQuestListRequestForCache

    /// <summary>
    /// Same single field as GmsvAcceptableQuestListReply, packed through its own Boxers methods.
    /// </summary>
    public class GmsvAcceptableQuestListForCache
    {
        public void clear() {
            acceptableQuestNoList = new QuestBasicData[0];
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvAcceptableQuestListForCache(this));
        }

        public static GmsvAcceptableQuestListForCache Unpack(byte[] bin) {
            GmsvAcceptableQuestListForCache obj;
            Boxers.Unbox_GmsvAcceptableQuestListForCache(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public QuestBasicData[] acceptableQuestNoList = new QuestBasicData[0];
    } // end of public class GmsvAcceptableQuestListForCache

    /// <summary>
    /// Field-less request; the type alone carries the meaning.
    /// </summary>
    public class GmsvAcceptedQuestListRequest
    {
        public void clear() {
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvAcceptedQuestListRequest(this));
        }

        public static GmsvAcceptedQuestListRequest Unpack(byte[] bin) {
            GmsvAcceptedQuestListRequest obj;
            Boxers.Unbox_GmsvAcceptedQuestListRequest(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }
    } // end of public class GmsvAcceptedQuestListRequest

    /// <summary>
    /// Carries only QuestBasicData for each quest, with no state or progress; GmsvAcceptedQuest
    /// carries AcceptedQuestInfo when those are needed.
    /// </summary>
    public class GmsvAcceptedQuestList
    {
        public void clear() {
            // The field name starts with a capital letter, unlike the lower-case fields elsewhere;
            // code that reads it must use that spelling.
            AcceptedQuestList = new QuestBasicData[0];
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvAcceptedQuestList(this));
        }

        public static GmsvAcceptedQuestList Unpack(byte[] bin) {
            GmsvAcceptedQuestList obj;
            Boxers.Unbox_GmsvAcceptedQuestList(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public QuestBasicData[] AcceptedQuestList = new QuestBasicData[0];
    } // end of public class GmsvAcceptedQuestList

    /// <summary>
    /// Field-less request, separate from GmsvAcceptedQuestListRequest by type only.
    /// </summary>
    public class GmsvAcceptedQuestListRequestForCache
    {
        public void clear() {
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvAcceptedQuestListRequestForCache(this));
        }

        public static GmsvAcceptedQuestListRequestForCache Unpack(byte[] bin) {
            GmsvAcceptedQuestListRequestForCache obj;
            Boxers.Unbox_GmsvAcceptedQuestListRequestForCache(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }
    } // end of public class GmsvAcceptedQuestListRequestForCache

    /// <summary>
    /// Holds AcceptedQuestInfo entries, so each one includes state and current condition.
    /// GmsvAcceptedQuestListForCache holds only QuestBasicData.
    /// </summary>
    public class GmsvAcceptedQuestForCache
    {
        public void clear() {
            acceptedQuestInfo = new AcceptedQuestInfo[0];
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvAcceptedQuestForCache(this));
        }

        public static GmsvAcceptedQuestForCache Unpack(byte[] bin) {
            GmsvAcceptedQuestForCache obj;
            Boxers.Unbox_GmsvAcceptedQuestForCache(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public AcceptedQuestInfo[] acceptedQuestInfo = new AcceptedQuestInfo[0];
    } // end of public class GmsvAcceptedQuestForCache

    /// <summary>
    /// Same shape as GmsvAcceptedQuestList, including the capitalized field name, but packed
    /// through its own Boxers methods.
    /// </summary>
    public class GmsvAcceptedQuestListForCache
    {
        public void clear() {
            AcceptedQuestList = new QuestBasicData[0];
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvAcceptedQuestListForCache(this));
        }

        public static GmsvAcceptedQuestListForCache Unpack(byte[] bin) {
            GmsvAcceptedQuestListForCache obj;
            Boxers.Unbox_GmsvAcceptedQuestListForCache(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public QuestBasicData[] AcceptedQuestList = new QuestBasicData[0];
    } // end of public class GmsvAcceptedQuestListForCache

    /// <summary>
    /// Names the target quest by QuestNo alone.
    /// </summary>
    public class GmsvAcceptQuest
    {
        public void clear() {
            questNo = new QuestNo();
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvAcceptQuest(this));
        }

        public static GmsvAcceptQuest Unpack(byte[] bin) {
            GmsvAcceptQuest obj;
            Boxers.Unbox_GmsvAcceptQuest(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public QuestNo questNo = new QuestNo();
    } // end of public class GmsvAcceptQuest

    /// <summary>
    /// Echoes the quest number and returns a result together with the AcceptedQuestInfo.
    /// </summary>
    public class GmsvAcceptQuestReply
    {
        public void clear() {
            questNo = new QuestNo();
            // A cleared reply reads as Accepted, so a rejection must set result explicitly before
            // Pack is called.
            result = AcceptQuestResult.Accepted;
            questInfo = new AcceptedQuestInfo();
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvAcceptQuestReply(this));
        }

        public static GmsvAcceptQuestReply Unpack(byte[] bin) {
            GmsvAcceptQuestReply obj;
            Boxers.Unbox_GmsvAcceptQuestReply(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public QuestNo questNo = new QuestNo();
        public AcceptQuestResult result;
        /// <summary>
        /// Starts non-null whatever the result is. Readers decide from result whether its contents
        /// apply.
        /// </summary>
        public AcceptedQuestInfo questInfo = new AcceptedQuestInfo();
    } // end of public class GmsvAcceptQuestReply

    /// <summary>
    /// Names the quest to abandon by QuestNo alone.
    /// </summary>
    public class GmsvAbandonQuest
    {
        public void clear() {
            questNo = new QuestNo();
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvAbandonQuest(this));
        }

        public static GmsvAbandonQuest Unpack(byte[] bin) {
            GmsvAbandonQuest obj;
            Boxers.Unbox_GmsvAbandonQuest(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public QuestNo questNo = new QuestNo();
    } // end of public class GmsvAbandonQuest

    /// <summary>
    /// Echoes the quest number with an AbandonQuestResult.
    /// </summary>
    public class GmsvAbandonQuestReply
    {
        public void clear() {
            questNo = new QuestNo();
            // As with the accept reply, a cleared reply reads as Accepted until result is set.
            result = AbandonQuestResult.Accepted;
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvAbandonQuestReply(this));
        }

        public static GmsvAbandonQuestReply Unpack(byte[] bin) {
            GmsvAbandonQuestReply obj;
            Boxers.Unbox_GmsvAbandonQuestReply(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public QuestNo questNo = new QuestNo();
        public AbandonQuestResult result;
    } // end of public class GmsvAbandonQuestReply

    /// <summary>
    /// Names the quest whose reward is requested.
    /// </summary>
    public class GmsvReceiveQuestReward
    {
        public void clear() {
            questNo = new QuestNo();
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvReceiveQuestReward(this));
        }

        public static GmsvReceiveQuestReward Unpack(byte[] bin) {
            GmsvReceiveQuestReward obj;
            Boxers.Unbox_GmsvReceiveQuestReward(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public QuestNo questNo = new QuestNo();
    } // end of public class GmsvReceiveQuestReward

    /// <summary>
    /// The quest number is not a top-level field here; it travels inside data.questNo along with
    /// the reward amounts.
    /// </summary>
    public class GmsvReceiveQuestRewardReply
    {
        public void clear() {
            data = new QuestBasicData();
            // A cleared reply reports Accepted until result is set otherwise.
            result = ReceiveQuestRewardResult.Accepted;
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvReceiveQuestRewardReply(this));
        }

        public static GmsvReceiveQuestRewardReply Unpack(byte[] bin) {
            GmsvReceiveQuestRewardReply obj;
            Boxers.Unbox_GmsvReceiveQuestRewardReply(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public QuestBasicData data = new QuestBasicData();
        public ReceiveQuestRewardResult result;
    } // end of public class GmsvReceiveQuestRewardReply

    /// <summary>
    /// An array of AcceptedQuestInfo with state and progress for each quest; an empty array is
    /// valid.
    /// </summary>
    public class GmsvAcceptedQuest
    {
        public void clear() {
            acceptedQuestInfo = new AcceptedQuestInfo[0];
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvAcceptedQuest(this));
        }

        public static GmsvAcceptedQuest Unpack(byte[] bin) {
            GmsvAcceptedQuest obj;
            Boxers.Unbox_GmsvAcceptedQuest(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public AcceptedQuestInfo[] acceptedQuestInfo = new AcceptedQuestInfo[0];
    } // end of public class GmsvAcceptedQuest

    /// <summary>
    /// Carries a single AcceptedQuestInfo; GmsvAutoAcceptedQuests below carries several at once.
    /// </summary>
    public class GmsvAutoAcceptedQuest
    {
        public void clear() {
            acceptedQuestInfo = new AcceptedQuestInfo();
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvAutoAcceptedQuest(this));
        }

        public static GmsvAutoAcceptedQuest Unpack(byte[] bin) {
            GmsvAutoAcceptedQuest obj;
            Boxers.Unbox_GmsvAutoAcceptedQuest(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public AcceptedQuestInfo acceptedQuestInfo = new AcceptedQuestInfo();
    } // end of public class GmsvAutoAcceptedQuest

    /// <summary>
    /// The array form of GmsvAutoAcceptedQuest; the plural field name marks the difference.
    /// </summary>
    public class GmsvAutoAcceptedQuests
    {
        public void clear() {
            acceptedQuestInfos = new AcceptedQuestInfo[0];
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvAutoAcceptedQuests(this));
        }

        public static GmsvAutoAcceptedQuests Unpack(byte[] bin) {
            GmsvAutoAcceptedQuests obj;
            Boxers.Unbox_GmsvAutoAcceptedQuests(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public AcceptedQuestInfo[] acceptedQuestInfos = new AcceptedQuestInfo[0];
    } // end of public class GmsvAutoAcceptedQuests

    /// <summary>
    /// An array of ulong values; this class sets no rule on its length or on what each word
    /// contains.
    /// </summary>
    public class GmsvQuestClearFlagNotify
    {
        public void clear() {
            questClearFlag = new ulong[0];
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvQuestClearFlagNotify(this));
        }

        public static GmsvQuestClearFlagNotify Unpack(byte[] bin) {
            GmsvQuestClearFlagNotify obj;
            Boxers.Unbox_GmsvQuestClearFlagNotify(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        /// <summary>
        /// Starts empty; clear likewise installs a new empty array rather than zeroing existing
        /// words.
        /// </summary>
        public ulong[] questClearFlag = new ulong[0];
    } // end of public class GmsvQuestClearFlagNotify

    /// <summary>
    /// Field-less request; the type alone carries the meaning.
    /// </summary>
    public class GmsvQuestClearFlagRequestForCache
    {
        public void clear() {
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvQuestClearFlagRequestForCache(this));
        }

        public static GmsvQuestClearFlagRequestForCache Unpack(byte[] bin) {
            GmsvQuestClearFlagRequestForCache obj;
            Boxers.Unbox_GmsvQuestClearFlagRequestForCache(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }
    } // end of public class GmsvQuestClearFlagRequestForCache

    /// <summary>
    /// Same ulong array field as GmsvQuestClearFlagNotify, under a separate type and separate
    /// Boxers methods.
    /// </summary>
    public class GmsvQuestClearFlagForCache
    {
        public void clear() {
            questClearFlag = new ulong[0];
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvQuestClearFlagForCache(this));
        }

        public static GmsvQuestClearFlagForCache Unpack(byte[] bin) {
            GmsvQuestClearFlagForCache obj;
            Boxers.Unbox_GmsvQuestClearFlagForCache(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public ulong[] questClearFlag = new ulong[0];
    } // end of public class GmsvQuestClearFlagForCache

    /// <summary>
    /// Carries one AcceptedQuestInfo; clear replaces it with a fresh instance whose state is unset
    /// until its own clear runs.
    /// </summary>
    public class GmsvUpdateAcceptedQuestInfoNotify
    {
        public void clear() {
            acceptedQuestInfo = new AcceptedQuestInfo();
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvUpdateAcceptedQuestInfoNotify(this));
        }

        public static GmsvUpdateAcceptedQuestInfoNotify Unpack(byte[] bin) {
            GmsvUpdateAcceptedQuestInfoNotify obj;
            Boxers.Unbox_GmsvUpdateAcceptedQuestInfoNotify(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public AcceptedQuestInfo acceptedQuestInfo = new AcceptedQuestInfo();
    } // end of public class GmsvUpdateAcceptedQuestInfoNotify

    /// <summary>
    /// A quest number paired with a QuestStep.
    /// </summary>
    public class GmsvClearedQuestConditionalNotify
    {
        public void clear() {
            questNo = new QuestNo();
            // Writes Step1 explicitly; a newly constructed instance holds QuestStep's zero value
            // instead.
            step = QuestStep.Step1;
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvClearedQuestConditionalNotify(this));
        }

        public static GmsvClearedQuestConditionalNotify Unpack(byte[] bin) {
            GmsvClearedQuestConditionalNotify obj;
            Boxers.Unbox_GmsvClearedQuestConditionalNotify(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public QuestNo questNo = new QuestNo();
        public QuestStep step;
    } // end of public class GmsvClearedQuestConditionalNotify

    /// <summary>
    /// Carries only a QuestNo.
    /// </summary>
    public class GmsvClearableQuestNotify
    {
        public void clear() {
            questNo = new QuestNo();
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvClearableQuestNotify(this));
        }

        public static GmsvClearableQuestNotify Unpack(byte[] bin) {
            GmsvClearableQuestNotify obj;
            Boxers.Unbox_GmsvClearableQuestNotify(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public QuestNo questNo = new QuestNo();
    } // end of public class GmsvClearableQuestNotify

    /// <summary>
    /// Carries a single TutorialCompletionReport value.
    /// </summary>
    public class GmsvTutorialCompletionReport
    {
        public void clear() {
            // Resets to the TUTORIAL_COMPLETION_REPORT_ST member, while a newly constructed
            // instance holds the enum's zero value.
            TutorialCompletionReportID = TutorialCompletionReport.TUTORIAL_COMPLETION_REPORT_ST;
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvTutorialCompletionReport(this));
        }

        public static GmsvTutorialCompletionReport Unpack(byte[] bin) {
            GmsvTutorialCompletionReport obj;
            Boxers.Unbox_GmsvTutorialCompletionReport(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public TutorialCompletionReport TutorialCompletionReportID;
    } // end of public class GmsvTutorialCompletionReport

    /// <summary>
    /// Carries a single NaviId.
    /// </summary>
    public class GmsvOrderNavi
    {
        public void clear() {
            naviId = new NaviId();
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvOrderNavi(this));
        }

        public static GmsvOrderNavi Unpack(byte[] bin) {
            GmsvOrderNavi obj;
            Boxers.Unbox_GmsvOrderNavi(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public NaviId naviId = new NaviId();
    } // end of public class GmsvOrderNavi

    /// <summary>
    /// A NaviId with a TutorialCompletionReport value; the element type of t_NaviDataHeader.navis.
    /// </summary>
    public class t_NaviData
    {
        public void clear() {
            naviId = new NaviId();
            tutorialCompletionReport = TutorialCompletionReport.TUTORIAL_COMPLETION_REPORT_ST;
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_t_NaviData(this));
        }

        public static t_NaviData Unpack(byte[] bin) {
            t_NaviData obj;
            Boxers.Unbox_t_NaviData(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public NaviId naviId = new NaviId();
        public TutorialCompletionReport tutorialCompletionReport;
    } // end of public class t_NaviData

    /// <summary>
    /// Extends the t_NaviData fields with a navi type and a uint type id.
    /// </summary>
    public class t_NaviDataCli
    {
        /// <summary>
        /// Sets naviType to Window and naviTypeId to 0 alongside the other resets.
        /// </summary>
        public void clear() {
            naviId = new NaviId();
            naviType = e_NaviType.Window;
            naviTypeId = 0;
            tutorialCompletionReport = TutorialCompletionReport.TUTORIAL_COMPLETION_REPORT_ST;
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_t_NaviDataCli(this));
        }

        public static t_NaviDataCli Unpack(byte[] bin) {
            t_NaviDataCli obj;
            Boxers.Unbox_t_NaviDataCli(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public NaviId naviId = new NaviId();
        public e_NaviType naviType;
        /// <summary>
        /// A plain uint whose meaning depends on naviType; nothing here checks that the two agree.
        /// </summary>
        public uint naviTypeId;
        public TutorialCompletionReport tutorialCompletionReport;
    } // end of public class t_NaviDataCli

    /// <summary>
    /// Links an NpcStatusId to a NaviId.
    /// </summary>
    public class t_PopNaviData
    {
        public void clear() {
            npcId = new NpcStatusId();
            naviId = new NaviId();
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_t_PopNaviData(this));
        }

        public static t_PopNaviData Unpack(byte[] bin) {
            t_PopNaviData obj;
            Boxers.Unbox_t_PopNaviData(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public NpcStatusId npcId = new NpcStatusId();
        public NaviId naviId = new NaviId();
    } // end of public class t_PopNaviData

    /// <summary>
    /// Holds navi entries and NPC pop-up entries in separate arrays. Nothing here checks that a
    /// popNavis naviId appears in navis.
    /// </summary>
    public class t_NaviDataHeader
    {
        public void clear() {
            navis = new t_NaviData[0];
            popNavis = new t_PopNaviData[0];
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_t_NaviDataHeader(this));
        }

        public static t_NaviDataHeader Unpack(byte[] bin) {
            t_NaviDataHeader obj;
            Boxers.Unbox_t_NaviDataHeader(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public t_NaviData[] navis = new t_NaviData[0];
        public t_PopNaviData[] popNavis = new t_PopNaviData[0];
    } // end of public class t_NaviDataHeader

    /// <summary>
    /// The client header keeps only navis, as t_NaviDataCli entries; it has no popNavis array.
    /// </summary>
    public class t_NaviDataHeaderCli
    {
        public void clear() {
            navis = new t_NaviDataCli[0];
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_t_NaviDataHeaderCli(this));
        }

        public static t_NaviDataHeaderCli Unpack(byte[] bin) {
            t_NaviDataHeaderCli obj;
            Boxers.Unbox_t_NaviDataHeaderCli(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public t_NaviDataCli[] navis = new t_NaviDataCli[0];
    } // end of public class t_NaviDataHeaderCli

    /// <summary>
    /// Binds one widget id to any number of value ids; an empty values array is allowed.
    /// </summary>
    public class BattleUIWidgetValueBind
    {
        public void clear() {
            widgetId = new BattleUIWidgetId();
            values = new BattleUIValueId[0];
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_BattleUIWidgetValueBind(this));
        }

        public static BattleUIWidgetValueBind Unpack(byte[] bin) {
            BattleUIWidgetValueBind obj;
            Boxers.Unbox_BattleUIWidgetValueBind(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public BattleUIWidgetId widgetId = new BattleUIWidgetId();
        public BattleUIValueId[] values = new BattleUIValueId[0];
    } // end of public class BattleUIWidgetValueBind

    /// <summary>
    /// A named set of widget bindings, nested as set, then binds, then values. clear replaces the
    /// set id and installs an empty binds array.
    /// </summary>
    public class BattleUIWidgetSet
    {
        public void clear() {
            setId = new BattleUIWidgetSetId();
            binds = new BattleUIWidgetValueBind[0];
        }

        public byte[] Pack() {
            return MsgPackEncoder.Encode(Boxers.Box_BattleUIWidgetSet(this));
        }

        public static BattleUIWidgetSet Unpack(byte[] bin) {
            BattleUIWidgetSet obj;
            Boxers.Unbox_BattleUIWidgetSet(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        public BattleUIWidgetSetId setId = new BattleUIWidgetSetId();
        public BattleUIWidgetValueBind[] binds = new BattleUIWidgetValueBind[0];
    } // end of public class BattleUIWidgetSet
} // end of namespace SolteRex
