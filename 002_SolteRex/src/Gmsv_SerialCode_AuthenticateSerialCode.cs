/*
 * Defines a request that carries a SerialCode, and a result that carries the SerialCode plus an
 * e_ResultToAuthenticateSerialCode and a ServerTime. Each type packs by boxing itself through
 * Boxers and encoding the result. Each unpacks by decoding the bytes into an IDecoded and unboxing
 * that into a new instance.
 */
namespace SolteRex
{
    public class GmsvRequestToAuthenticateSerialCode
    {
        public SerialCode serialCode = new SerialCode();

        public void clear()
        {
            this.serialCode = new SerialCode();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestToAuthenticateSerialCode(this));
        }

        public static GmsvRequestToAuthenticateSerialCode Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            GmsvRequestToAuthenticateSerialCode unboxed;
            Boxers.Unbox_GmsvRequestToAuthenticateSerialCode(out unboxed, boxed);
            return unboxed;
        }
    }

    public class GmsvResultToAuthenticateSerialCode
    {
        public SerialCode serialCode = new SerialCode();
        /// <summary>
        /// This field is declared without an initializer, so it holds the enum's zero value on
        /// construction. clear sets Success explicitly.
        /// </summary>
        public e_ResultToAuthenticateSerialCode result;
        public ServerTime expiringTime = new ServerTime();

        public void clear()
        {
            this.serialCode = new SerialCode();
            this.result = e_ResultToAuthenticateSerialCode.Success;
            // clear puts a new ServerTime here instead of editing the old one in place, so a
            // ServerTime shared with other code is left unchanged.
            this.expiringTime = new ServerTime();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvResultToAuthenticateSerialCode(this));
        }

        public static GmsvResultToAuthenticateSerialCode Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            GmsvResultToAuthenticateSerialCode unboxed;
            Boxers.Unbox_GmsvResultToAuthenticateSerialCode(out unboxed, boxed);
            return unboxed;
        }
    }
}
