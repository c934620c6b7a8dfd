/*
 * Defines tips data: a level range parameter, a tip that ties a TipsConditionType and that
 * parameter to a MessageDataId, and a header that wraps an array of tips. Each type packs by
 * boxing through its own Boxers method and encoding. Each unpacks by decoding and unboxing into a
 * new instance.
 */
namespace SolteRex
{
    public class t_TipsConditionParam
    {
        /// <summary>
        /// The level bounds are unsigned. Both start at 0 and clear sets both to 0, so a cleared
        /// parameter has min and max equal at zero.
        /// </summary>
        public uint levelMin;
        public uint levelMax;

        public void clear()
        {
            this.levelMin = 0;
            this.levelMax = 0;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_t_TipsConditionParam(this));
        }

        public static t_TipsConditionParam Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            t_TipsConditionParam unboxed;
            Boxers.Unbox_t_TipsConditionParam(out unboxed, boxed);
            return unboxed;
        }
    }

    public class t_TipsData
    {
        /// <summary>
        /// This field has no initializer, so a new tip holds the enum's zero value until clear sets
        /// Param.
        /// </summary>
        public TipsConditionType conditionType;
        public t_TipsConditionParam conditionParam = new t_TipsConditionParam();
        public MessageDataId messageDataId = new MessageDataId();

        public void clear()
        {
            this.conditionType = TipsConditionType.Param;
            this.conditionParam = new t_TipsConditionParam();
            this.messageDataId = new MessageDataId();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_t_TipsData(this));
        }

        public static t_TipsData Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            t_TipsData unboxed;
            Boxers.Unbox_t_TipsData(out unboxed, boxed);
            return unboxed;
        }
    }

    public class t_TipsDataHeaderCli
    {
        /// <summary>
        /// The array is empty on construction and after clear, not null.
        /// </summary>
        public t_TipsData[] data = new t_TipsData[] {};

        public void clear()
        {
            this.data = new t_TipsData[] {};
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_t_TipsDataHeaderCli(this));
        }

        public static t_TipsDataHeaderCli Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            t_TipsDataHeaderCli unboxed;
            Boxers.Unbox_t_TipsDataHeaderCli(out unboxed, boxed);
            return unboxed;
        }
    }
}
