/*
 * Defines two messages about serial-code input: one with no fields, and one with a single enabled
 * flag. Both pack by boxing through Boxers and encoding with MsgPackEncoder. Both unpack by
 * decoding and then unboxing.
 */
namespace SolteRex
{
    public class GmsvTellEnabledToInputSerialCode
    {
        public void clear()
        {
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvTellEnabledToInputSerialCode(this));
        }

        public static GmsvTellEnabledToInputSerialCode Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            GmsvTellEnabledToInputSerialCode unboxed;
            Boxers.Unbox_GmsvTellEnabledToInputSerialCode(out unboxed, boxed);
            return unboxed;
        }
    }

    public class GmsvEnabledToInputSerialCode
    {
        /// <summary>
        /// The flag is false both on construction and after clear, so an instance reads as not
        /// enabled until something sets it.
        /// </summary>
        public bool enabled;

        public void clear()
        {
            this.enabled = false;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvEnabledToInputSerialCode(this));
        }

        public static GmsvEnabledToInputSerialCode Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            GmsvEnabledToInputSerialCode unboxed;
            Boxers.Unbox_GmsvEnabledToInputSerialCode(out unboxed, boxed);
            return unboxed;
        }
    }
}
