/*
 * Defines three types tied to serial codes that can be turned into bytes. Two of them pair a
 * SerialCode with an AccountUID. The third holds only static SerialCodeType values made by casting
 * strings. Each type packs by boxing itself through its own Boxers method and then encoding. Each
 * unpacks by decoding first and then unboxing into an out variable.
 */
namespace SolteRex
{
    public class UsedUniqueSerialCode
    {
        public SerialCode serialCode = new SerialCode();
        /// <summary>
        /// This field is named accoutUID, unlike the accountUID field of UsedCommonSerialCode. Code
        /// that reads either type must use the name as it stands.
        /// </summary>
        public AccountUID accoutUID = new AccountUID();

        public void clear()
        {
            this.serialCode = new SerialCode();
            this.accoutUID = new AccountUID();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_UsedUniqueSerialCode(this));
        }

        public static UsedUniqueSerialCode Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            UsedUniqueSerialCode unboxed;
            Boxers.Unbox_UsedUniqueSerialCode(out unboxed, boxed);
            return unboxed;
        }
    }

    public class UsedCommonSerialCode
    {
        public SerialCode serialCode = new SerialCode();
        public AccountUID accountUID = new AccountUID();

        public void clear()
        {
            this.serialCode = new SerialCode();
            this.accountUID = new AccountUID();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_UsedCommonSerialCode(this));
        }

        public static UsedCommonSerialCode Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            UsedCommonSerialCode unboxed;
            Boxers.Unbox_UsedCommonSerialCode(out unboxed, boxed);
            return unboxed;
        }
    }

    public class SerialCodeKind
    {
        /// <summary>
        /// These fields are static and readonly, so they are not instance state. That is why clear
        /// has nothing to reset, and an instance carries no fields of its own.
        /// </summary>
        public static readonly SerialCodeType common = (SerialCodeType)"common";
        public static readonly SerialCodeType unique = (SerialCodeType)"unique";

        public void clear()
        {
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_SerialCodeKind(this));
        }

        public static SerialCodeKind Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            SerialCodeKind unboxed;
            Boxers.Unbox_SerialCodeKind(out unboxed, boxed);
            return unboxed;
        }
    }
}
