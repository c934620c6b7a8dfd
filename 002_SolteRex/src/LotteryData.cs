/*
 * Describes lottery tables and magic-effect exclusion lists as serializable records. A
 * LotteryGroupSet holds LotteryGroup entries, and each of those holds LotteryDataRaw entries plus
 * a uint probabilityValue. ExceptMagicEffectGroup holds ExceptMagicEffectData entries under a
 * group id. Every class resets through clear() and packs or unpacks through its own Boxers method
 * pair with MsgPackEncoder and MsgPackDecoder, so each nested record can also be encoded on its
 * own.
 */
namespace SolteRex
{
    public class LotteryDataRaw
    {
        public e_CommodityCategory lotteryRewardCategory;
        /// <summary>
        /// lotteryNum, lotteryItemSrcId and lotteryValue are all uint, so none of them can be
        /// negative, and each is 0 after clear().
        /// </summary>
        public uint lotteryNum;
        public uint lotteryItemSrcId;
        public uint lotteryValue;
        public void clear()
        {
            // clear() sets the category to Equip explicitly, while a newly constructed object
            // leaves it at the enum's zero value. The two states match only if Equip is that zero
            // value.
            lotteryRewardCategory = e_CommodityCategory.Equip;
            lotteryNum = 0;
            lotteryItemSrcId = 0;
            lotteryValue = 0;
            iconType = new CommodityIconType();
        }

        /// <summary>
        /// iconType is declared below clear() but is still initialized on construction, because C#
        /// runs every field initializer before the constructor body, wherever the field appears in
        /// the class.
        /// </summary>
        public CommodityIconType iconType = new CommodityIconType();

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_LotteryDataRaw(this));
        }
        public static LotteryDataRaw Unpack(byte[] bin)
        {
            LotteryDataRaw result;
            Boxers.Unbox_LotteryDataRaw(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    public class LotteryGroup
    {
        /// <summary>
        /// probabilityValue is the group's only scalar field. clear() resets it after replacing
        /// groupId and the lotteryData array, but the order has no effect because the assignments
        /// are independent.
        /// </summary>
        public uint probabilityValue;
        public void clear()
        {
            groupId = new LotteryGroupId();
            lotteryData = new LotteryDataRaw[0];
            probabilityValue = 0;
        }

        public LotteryGroupId groupId = new LotteryGroupId();
        public LotteryDataRaw[] lotteryData = new LotteryDataRaw[0];

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_LotteryGroup(this));
        }
        public static LotteryGroup Unpack(byte[] bin)
        {
            LotteryGroup result;
            Boxers.Unbox_LotteryGroup(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    public class LotteryGroupSet
    {
        public void clear()
        {
            groupSetId = new LotteryGroupSetId();
            characterLevelLimitValue = new CharacterLevel();
            lotteryGroups = new LotteryGroup[0];
        }

        public LotteryGroupSetId groupSetId = new LotteryGroupSetId();
        public CharacterLevel characterLevelLimitValue = new CharacterLevel();
        public LotteryGroup[] lotteryGroups = new LotteryGroup[0];

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_LotteryGroupSet(this));
        }
        public static LotteryGroupSet Unpack(byte[] bin)
        {
            LotteryGroupSet result;
            Boxers.Unbox_LotteryGroupSet(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    public class ExceptMagicEffectData
    {
        public ExceptMagicEffectType type;
        public void clear()
        {
            // clear() sets type to Constraint explicitly instead of leaving it at the enum's zero
            // value.
            type = ExceptMagicEffectType.Constraint;
            exceptId = new ExceptMagicEffectId();
        }

        public ExceptMagicEffectId exceptId = new ExceptMagicEffectId();

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_ExceptMagicEffectData(this));
        }
        public static ExceptMagicEffectData Unpack(byte[] bin)
        {
            ExceptMagicEffectData result;
            Boxers.Unbox_ExceptMagicEffectData(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    public class ExceptMagicEffectGroup
    {
        public void clear()
        {
            groupId = new ExceptMagicEffectGroupId();
            exceptData = new ExceptMagicEffectData[0];
        }

        public ExceptMagicEffectGroupId groupId = new ExceptMagicEffectGroupId();
        public ExceptMagicEffectData[] exceptData = new ExceptMagicEffectData[0];

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_ExceptMagicEffectGroup(this));
        }
        public static ExceptMagicEffectGroup Unpack(byte[] bin)
        {
            ExceptMagicEffectGroup result;
            Boxers.Unbox_ExceptMagicEffectGroup(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
}
