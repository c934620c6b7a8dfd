/*
 * Defines treasure-box records and the request, result and broadcast messages built around them.
 * The records are a full box definition with lottery, magic and price settings, a lighter Cli
 * record, and header types that bundle lists of each. Every class follows one pattern: fields
 * default to empty arrays or fresh id objects, and clear() restores those defaults. Pack() boxes
 * the object through its Boxers method and encodes it with MsgPackEncoder, and the static Unpack()
 * decodes with MsgPackDecoder before unboxing. Several messages share record types, such as
 * TreasureBox in both sync lists and GotTreasure in two result messages, so changing one of those
 * records affects every message that embeds it.
 */
namespace SolteRex
{
    public class DropTreasureBox
    {
        public TreasureBoxId m_TreasureBoxId = new TreasureBoxId();
        public TreasureBoxGroupId m_TreasureBoxGroupId = new TreasureBoxGroupId();
        /// <summary>
        /// This field has the same type as ExceptMagicEffectGroup.groupId. DropTreasureBoxHeader
        /// carries those groups in its own array, so the box holds only the id while the header
        /// holds the group contents.
        /// </summary>
        public ExceptMagicEffectGroupId m_ExceptMagicEffectGroupId = new ExceptMagicEffectGroupId();
        public TreasureBoxCategoryID m_CategoryID = new TreasureBoxCategoryID();
        /// <summary>
        /// The lottery settings are embedded as a whole LotteryGroupSet object rather than an id,
        /// even though the header also carries a separate LotteryGroup array.
        /// </summary>
        public LotteryGroupSet m_LotteryGroupSet = new LotteryGroupSet();
        public short m_BoxLevel;
        public bool m_MagicLotteryFlag;
        /// <summary>
        /// The drop level bounds are signed shorts, while the magic level bounds below are ushort.
        /// This means the drop range can hold negative values but the magic range cannot.
        /// </summary>
        public short m_DropLevelLower;
        public short m_DropLevelUpper;
        public int m_CorrectValue;
        /// <summary>
        /// No fixed length is set for m_MagicProbabilities in this class. An empty array is both
        /// its initial and its cleared state.
        /// </summary>
        public uint[] m_MagicProbabilities = new uint[0];
        public ushort m_MagicLevelFrom;
        public ushort m_MagicLevelTo;
        public long m_AvailableDateBegin;
        public long m_AvailableDateEnd;
        /// <summary>
        /// m_SellingPrice is uint, like GotTreasure.price and
        /// GmsvCalculateTreasureBoxPriceResult.price, so every price here shares the range 0 to
        /// 4,294,967,295.
        /// </summary>
        public uint m_SellingPrice;
        /// <summary>
        /// clear() resets m_LotteryGroupSet at a different point than its declaration order. Each
        /// assignment is independent, so the order does not matter. Every id-typed field receives a
        /// new default instance, and every number and flag returns to zero or false.
        /// </summary>
        public void clear()
        {
            m_TreasureBoxId = new TreasureBoxId();
            m_TreasureBoxGroupId = new TreasureBoxGroupId();
            m_ExceptMagicEffectGroupId = new ExceptMagicEffectGroupId();
            m_CategoryID = new TreasureBoxCategoryID();
            m_BoxLevel = 0;
            m_MagicLotteryFlag = false;
            m_LotteryGroupSet = new LotteryGroupSet();
            m_DropLevelLower = 0;
            m_DropLevelUpper = 0;
            m_CorrectValue = 0;
            m_MagicProbabilities = new uint[0];
            m_MagicLevelFrom = 0;
            m_MagicLevelTo = 0;
            m_AvailableDateBegin = 0;
            m_AvailableDateEnd = 0;
            m_SellingPrice = 0;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_DropTreasureBox(this));
        }
        public static DropTreasureBox Unpack(byte[] bin)
        {
            DropTreasureBox result;
            Boxers.Unbox_DropTreasureBox(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    /// <summary>
    /// Groups four unrelated arrays into one packable unit: box definitions, lottery groups,
    /// exclusion groups and category settings. The arrays have no length relation to one another,
    /// and all four start and clear as empty arrays.
    /// </summary>
    public class DropTreasureBoxHeader
    {
        public DropTreasureBox[] m_DropTreasureBoxes = new DropTreasureBox[0];
        public LotteryGroup[] m_LotteryGroup = new LotteryGroup[0];
        public ExceptMagicEffectGroup[] m_ExceptMagicEffectGroup = new ExceptMagicEffectGroup[0];
        public TreasureBoxCategorySetting[] m_CategorySettings = new TreasureBoxCategorySetting[0];
        public void clear()
        {
            m_DropTreasureBoxes = new DropTreasureBox[0];
            m_LotteryGroup = new LotteryGroup[0];
            m_ExceptMagicEffectGroup = new ExceptMagicEffectGroup[0];
            m_CategorySettings = new TreasureBoxCategorySetting[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_DropTreasureBoxHeader(this));
        }
        public static DropTreasureBoxHeader Unpack(byte[] bin)
        {
            DropTreasureBoxHeader result;
            Boxers.Unbox_DropTreasureBoxHeader(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    /// <summary>
    /// Shares only the box id, category id and box level with DropTreasureBox, and adds name, icon,
    /// model, model effect and sort-order fields. It has none of the lottery, level-range, date or
    /// price fields.
    /// </summary>
    public class DropTreasureBoxCli
    {
        public TreasureBoxId m_TreasureBoxId = new TreasureBoxId();
        public MessageDataId m_TreasureBoxNameId = new MessageDataId();
        public uint m_IconId;
        public TreasureBoxCategoryID m_CategoryID = new TreasureBoxCategoryID();
        /// <summary>
        /// m_BoxLevel is a short here, as in DropTreasureBox, so both records can hold the same
        /// level values.
        /// </summary>
        public short m_BoxLevel;
        public uint m_ModelId;
        public EffectId m_ModelEffectId = new EffectId();
        public uint m_SortOrder;
        public void clear()
        {
            m_TreasureBoxId = new TreasureBoxId();
            m_TreasureBoxNameId = new MessageDataId();
            m_IconId = 0;
            m_CategoryID = new TreasureBoxCategoryID();
            m_BoxLevel = 0;
            m_ModelId = 0;
            m_ModelEffectId = new EffectId();
            m_SortOrder = 0;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_DropTreasureBoxCli(this));
        }
        public static DropTreasureBoxCli Unpack(byte[] bin)
        {
            DropTreasureBoxCli result;
            Boxers.Unbox_DropTreasureBoxCli(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    /// <summary>
    /// Mirrors DropTreasureBoxHeader with only two lists, the Cli box records and the
    /// TreasureBoxCategorySettingCli entries. The lottery and exclusion arrays have no counterpart
    /// here.
    /// </summary>
    public class DropTreasureBoxHeaderCli
    {
        public DropTreasureBoxCli[] m_DropTreasureBoxes = new DropTreasureBoxCli[0];
        public TreasureBoxCategorySettingCli[] m_CategorySettings = new TreasureBoxCategorySettingCli[0];
        public void clear()
        {
            m_DropTreasureBoxes = new DropTreasureBoxCli[0];
            m_CategorySettings = new TreasureBoxCategorySettingCli[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_DropTreasureBoxHeaderCli(this));
        }
        public static DropTreasureBoxHeaderCli Unpack(byte[] bin)
        {
            DropTreasureBoxHeaderCli result;
            Boxers.Unbox_DropTreasureBoxHeaderCli(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    /// <summary>
    /// Has no count field, unlike TreasureBox, so one message pairs a single box id with one
    /// character UID.
    /// </summary>
    public class GmsvDroppedTreasureBoxEffect
    {
        public CharacterUID m_droppedUid = new CharacterUID();
        public TreasureBoxId m_TreasureBoxId = new TreasureBoxId();
        public void clear()
        {
            m_droppedUid = new CharacterUID();
            m_TreasureBoxId = new TreasureBoxId();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvDroppedTreasureBoxEffect(this));
        }
        public static GmsvDroppedTreasureBoxEffect Unpack(byte[] bin)
        {
            GmsvDroppedTreasureBoxEffect result;
            Boxers.Unbox_GmsvDroppedTreasureBoxEffect(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    /// <summary>
    /// Holds a box id, a uint count and a confirmed flag. This type fills both
    /// GmsvSyncHavingTreasureBoxes and GmsvSyncDroppedTreasureBoxes, so adding a field here changes
    /// both sync messages.
    /// </summary>
    public class TreasureBox
    {
        public bool m_Confirmed;
        public TreasureBoxId m_TreasureBoxId = new TreasureBoxId();
        public uint m_Num;
        public void clear()
        {
            m_Confirmed = false;
            m_TreasureBoxId = new TreasureBoxId();
            m_Num = 0;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_TreasureBox(this));
        }
        public static TreasureBox Unpack(byte[] bin)
        {
            TreasureBox result;
            Boxers.Unbox_TreasureBox(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    public class GmsvSyncHavingTreasureBoxes
    {
        public TreasureBox[] m_TreasureBoxes = new TreasureBox[0];
        public void clear()
        {
            m_TreasureBoxes = new TreasureBox[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvSyncHavingTreasureBoxes(this));
        }
        public static GmsvSyncHavingTreasureBoxes Unpack(byte[] bin)
        {
            GmsvSyncHavingTreasureBoxes result;
            Boxers.Unbox_GmsvSyncHavingTreasureBoxes(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    /// <summary>
    /// This message has the same shape as GmsvSyncHavingTreasureBoxes and differs only in which
    /// Boxers method packs it. The message type, not its contents, tells the two apart.
    /// </summary>
    public class GmsvSyncDroppedTreasureBoxes
    {
        public TreasureBox[] m_TreasureBoxes = new TreasureBox[0];
        public void clear()
        {
            m_TreasureBoxes = new TreasureBox[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvSyncDroppedTreasureBoxes(this));
        }
        public static GmsvSyncDroppedTreasureBoxes Unpack(byte[] bin)
        {
            GmsvSyncDroppedTreasureBoxes result;
            Boxers.Unbox_GmsvSyncDroppedTreasureBoxes(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    /// <summary>
    /// Has no fields and an empty clear(). Pack() still goes through
    /// Box_GmsvDroppedTreasureBoxesRequest, so the message type alone is its content.
    /// </summary>
    public class GmsvDroppedTreasureBoxesRequest
    {
        public void clear()
        {
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvDroppedTreasureBoxesRequest(this));
        }
        public static GmsvDroppedTreasureBoxesRequest Unpack(byte[] bin)
        {
            GmsvDroppedTreasureBoxesRequest result;
            Boxers.Unbox_GmsvDroppedTreasureBoxesRequest(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    /// <summary>
    /// Has no fields, like GmsvDroppedTreasureBoxesRequest, so clear() has nothing to reset.
    /// </summary>
    public class GmsvHavingTreasureBoxesRequest
    {
        public void clear()
        {
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvHavingTreasureBoxesRequest(this));
        }
        public static GmsvHavingTreasureBoxesRequest Unpack(byte[] bin)
        {
            GmsvHavingTreasureBoxesRequest result;
            Boxers.Unbox_GmsvHavingTreasureBoxesRequest(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    /// <summary>
    /// Holds one commodity, a ulong item UID and a uint price. The UID has the same type as the
    /// entries in GmsvSellOrGetTreasureRequest.sellItemUIDs and as
    /// GmsvGetTreasureEquipmentDetailRequest.itemUID, so a value read from here fits those fields
    /// without conversion.
    /// </summary>
    public class GotTreasure
    {
        public ulong itemUID;
        public uint price;
        public void clear()
        {
            commodity = new t_Commodity();
            itemUID = 0;
            price = 0;
        }

        /// <summary>
        /// commodity is declared below clear() yet is still initialized on construction. clear()
        /// replaces it with a new default t_Commodity.
        /// </summary>
        public t_Commodity commodity = new t_Commodity();

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GotTreasure(this));
        }
        public static GotTreasure Unpack(byte[] bin)
        {
            GotTreasure result;
            Boxers.Unbox_GotTreasure(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    public class GmsvGetTreasureBoxInItem
    {
        public TreasureBoxId m_TreasureBoxId = new TreasureBoxId();
        /// <summary>
        /// m_OpenNum and m_CreatedItemData are separate fields, and this class does not tie the
        /// open count to the number of GotTreasure entries.
        /// </summary>
        public uint m_OpenNum;
        public GotTreasure[] m_CreatedItemData = new GotTreasure[0];
        public void clear()
        {
            m_TreasureBoxId = new TreasureBoxId();
            m_OpenNum = 0;
            m_CreatedItemData = new GotTreasure[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvGetTreasureBoxInItem(this));
        }
        public static GmsvGetTreasureBoxInItem Unpack(byte[] bin)
        {
            GmsvGetTreasureBoxInItem result;
            Boxers.Unbox_GmsvGetTreasureBoxInItem(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    /// <summary>
    /// Has no fields. clear() is empty, and Pack() encodes whatever
    /// Box_GmsvCheckTemporaryTreasureStorageRequest produces for an object with no state.
    /// </summary>
    public class GmsvCheckTemporaryTreasureStorageRequest
    {
        public void clear()
        {
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvCheckTemporaryTreasureStorageRequest(this));
        }
        public static GmsvCheckTemporaryTreasureStorageRequest Unpack(byte[] bin)
        {
            GmsvCheckTemporaryTreasureStorageRequest result;
            Boxers.Unbox_GmsvCheckTemporaryTreasureStorageRequest(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    public class GmsvCheckTemporaryTreasureStorageResult
    {
        /// <summary>
        /// storedAnyItems is a separate flag and is not computed from storedTreasures.Length, so
        /// each must be set on its own. clear() returns them to false and an empty array together.
        /// </summary>
        public bool storedAnyItems;
        public GotTreasure[] storedTreasures = new GotTreasure[0];
        public void clear()
        {
            storedAnyItems = false;
            storedTreasures = new GotTreasure[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvCheckTemporaryTreasureStorageResult(this));
        }
        public static GmsvCheckTemporaryTreasureStorageResult Unpack(byte[] bin)
        {
            GmsvCheckTemporaryTreasureStorageResult result;
            Boxers.Unbox_GmsvCheckTemporaryTreasureStorageResult(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    public class GmsvSellOrGetTreasureRequest
    {
        /// <summary>
        /// sellItemUIDs holds ulong values of the same type as GotTreasure.itemUID. An empty array
        /// is both the initial and the cleared state.
        /// </summary>
        public ulong[] sellItemUIDs = new ulong[0];
        public void clear()
        {
            sellItemUIDs = new ulong[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvSellOrGetTreasureRequest(this));
        }
        public static GmsvSellOrGetTreasureRequest Unpack(byte[] bin)
        {
            GmsvSellOrGetTreasureRequest result;
            Boxers.Unbox_GmsvSellOrGetTreasureRequest(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    public class GmsvSellOrGetTreasureResult
    {
        public bool success;
        public void clear()
        {
            success = false;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvSellOrGetTreasureResult(this));
        }
        public static GmsvSellOrGetTreasureResult Unpack(byte[] bin)
        {
            GmsvSellOrGetTreasureResult result;
            Boxers.Unbox_GmsvSellOrGetTreasureResult(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    /// <summary>
    /// Has no fields, so clear() has nothing to reset and the message type alone is its content.
    /// </summary>
    public class GmsvCheckTemporaryTreasureStorageNotification
    {
        public void clear()
        {
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvCheckTemporaryTreasureStorageNotification(this));
        }
        public static GmsvCheckTemporaryTreasureStorageNotification Unpack(byte[] bin)
        {
            GmsvCheckTemporaryTreasureStorageNotification result;
            Boxers.Unbox_GmsvCheckTemporaryTreasureStorageNotification(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    public class GmsvGetTreasureEquipmentDetailRequest
    {
        /// <summary>
        /// A single ulong, unlike the array in GmsvSellOrGetTreasureRequest, so each request of
        /// this type names one item.
        /// </summary>
        public ulong itemUID;
        public void clear()
        {
            itemUID = 0;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvGetTreasureEquipmentDetailRequest(this));
        }
        public static GmsvGetTreasureEquipmentDetailRequest Unpack(byte[] bin)
        {
            GmsvGetTreasureEquipmentDetailRequest result;
            Boxers.Unbox_GmsvGetTreasureEquipmentDetailRequest(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    public class GmsvGetTreasureEquipmentDetailResult
    {
        public void clear()
        {
            itemDetail = new t_ItemData();
        }

        /// <summary>
        /// itemDetail is declared below clear() but is initialized on construction. clear()
        /// replaces it with a new default t_ItemData.
        /// </summary>
        public t_ItemData itemDetail = new t_ItemData();

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvGetTreasureEquipmentDetailResult(this));
        }
        public static GmsvGetTreasureEquipmentDetailResult Unpack(byte[] bin)
        {
            GmsvGetTreasureEquipmentDetailResult result;
            Boxers.Unbox_GmsvGetTreasureEquipmentDetailResult(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    public class GotTreasureBoxBroadcast
    {
        public TreasureBoxId m_TreasureBoxId = new TreasureBoxId();
        /// <summary>
        /// m_GotNum is a signed short, so it cannot hold a count above 32,767, whereas the uint
        /// m_Num of TreasureBox can.
        /// </summary>
        public short m_GotNum;
        public void clear()
        {
            m_TreasureBoxId = new TreasureBoxId();
            m_GotNum = 0;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GotTreasureBoxBroadcast(this));
        }
        public static GotTreasureBoxBroadcast Unpack(byte[] bin)
        {
            GotTreasureBoxBroadcast result;
            Boxers.Unbox_GotTreasureBoxBroadcast(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    /// <summary>
    /// Attaches one sender CharacterUID to a list of GotTreasureBoxBroadcast entries, so several
    /// box ids and counts travel under a single sender.
    /// </summary>
    public class GmsvGotTreasureBoxBroadcast
    {
        public CharacterUID m_SenderUID = new CharacterUID();
        public GotTreasureBoxBroadcast[] m_GotBoxes = new GotTreasureBoxBroadcast[0];
        public void clear()
        {
            m_SenderUID = new CharacterUID();
            m_GotBoxes = new GotTreasureBoxBroadcast[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvGotTreasureBoxBroadcast(this));
        }
        public static GmsvGotTreasureBoxBroadcast Unpack(byte[] bin)
        {
            GmsvGotTreasureBoxBroadcast result;
            Boxers.Unbox_GmsvGotTreasureBoxBroadcast(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    public class GmsvOpenTreasureBoxRequest
    {
        public TreasureBoxId m_TreasureBoxId = new TreasureBoxId();
        /// <summary>
        /// m_Num is uint, matching TreasureBox.m_Num and GmsvGetTreasureBoxInItem.m_OpenNum, so a
        /// count read from any of these fits the others without conversion.
        /// </summary>
        public uint m_Num;
        public void clear()
        {
            m_TreasureBoxId = new TreasureBoxId();
            m_Num = 0;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvOpenTreasureBoxRequest(this));
        }
        public static GmsvOpenTreasureBoxRequest Unpack(byte[] bin)
        {
            GmsvOpenTreasureBoxRequest result;
            Boxers.Unbox_GmsvOpenTreasureBoxRequest(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    public class GmsvCalculateTreasureBoxPriceRequest
    {
        public TreasureBoxId m_TreasureBoxId = new TreasureBoxId();
        public void clear()
        {
            m_TreasureBoxId = new TreasureBoxId();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvCalculateTreasureBoxPriceRequest(this));
        }
        public static GmsvCalculateTreasureBoxPriceRequest Unpack(byte[] bin)
        {
            GmsvCalculateTreasureBoxPriceRequest result;
            Boxers.Unbox_GmsvCalculateTreasureBoxPriceRequest(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    public class GmsvCalculateTreasureBoxPriceResult
    {
        public bool success;
        /// <summary>
        /// success and price are separate fields. clear() sets success to false and price to 0
        /// together, so a cleared result reads as unsuccessful with no price.
        /// </summary>
        public uint price;
        public void clear()
        {
            success = false;
            price = 0;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvCalculateTreasureBoxPriceResult(this));
        }
        public static GmsvCalculateTreasureBoxPriceResult Unpack(byte[] bin)
        {
            GmsvCalculateTreasureBoxPriceResult result;
            Boxers.Unbox_GmsvCalculateTreasureBoxPriceResult(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    /// <summary>
    /// Names only a TreasureBoxId with no count, unlike GmsvOpenTreasureBoxRequest, which adds
    /// m_Num.
    /// </summary>
    public class GmsvSellTreasureBoxRequest
    {
        public TreasureBoxId m_TreasureBoxId = new TreasureBoxId();
        public void clear()
        {
            m_TreasureBoxId = new TreasureBoxId();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvSellTreasureBoxRequest(this));
        }
        public static GmsvSellTreasureBoxRequest Unpack(byte[] bin)
        {
            GmsvSellTreasureBoxRequest result;
            Boxers.Unbox_GmsvSellTreasureBoxRequest(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    public class GmsvSellTreasureBoxResult
    {
        public bool success;
        public void clear()
        {
            success = false;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvSellTreasureBoxResult(this));
        }
        public static GmsvSellTreasureBoxResult Unpack(byte[] bin)
        {
            GmsvSellTreasureBoxResult result;
            Boxers.Unbox_GmsvSellTreasureBoxResult(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    public class GmsvTreasureBoxContentsRequest
    {
        public TreasureBoxId m_boxId = new TreasureBoxId();
        public void clear()
        {
            m_boxId = new TreasureBoxId();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvTreasureBoxContentsRequest(this));
        }
        public static GmsvTreasureBoxContentsRequest Unpack(byte[] bin)
        {
            GmsvTreasureBoxContentsRequest result;
            Boxers.Unbox_GmsvTreasureBoxContentsRequest(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    public class GmsvTreasureBoxContentsResult
    {
        /// <summary>
        /// An array of t_Commodity, the same type GotTreasure uses for a single commodity. An empty
        /// array is the cleared state.
        /// </summary>
        public t_Commodity[] m_contentsItems = new t_Commodity[0];
        public void clear()
        {
            m_contentsItems = new t_Commodity[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvTreasureBoxContentsResult(this));
        }
        public static GmsvTreasureBoxContentsResult Unpack(byte[] bin)
        {
            GmsvTreasureBoxContentsResult result;
            Boxers.Unbox_GmsvTreasureBoxContentsResult(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    public class GmsvTreasureBoxConfirmedCategory
    {
        /// <summary>
        /// TreasureBoxCategoryID is the same type as DropTreasureBox.m_CategoryID and
        /// DropTreasureBoxCli.m_CategoryID.
        /// </summary>
        public TreasureBoxCategoryID m_categoryId = new TreasureBoxCategoryID();
        public void clear()
        {
            m_categoryId = new TreasureBoxCategoryID();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvTreasureBoxConfirmedCategory(this));
        }
        public static GmsvTreasureBoxConfirmedCategory Unpack(byte[] bin)
        {
            GmsvTreasureBoxConfirmedCategory result;
            Boxers.Unbox_GmsvTreasureBoxConfirmedCategory(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
}
