/*
 * Wraps a single unsigned countdown duration in a message that can be packed to and unpacked from
 * MessagePack bytes.
 */
namespace SolteRex
{
    public class GmsvStartCountdown
    {
        public uint duration = default;

        public void clear() {
            this.duration = 0;
        }

        #region packing

        /// <summary>
        /// Boxes this object through Boxers, then encodes the boxed value with MsgPackEncoder;
        /// Unpack runs the same two steps in reverse.
        /// </summary>
        public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvStartCountdown(this)); }

        public static GmsvStartCountdown Unpack(byte[] bin) {
            GmsvStartCountdown obj;
            Boxers.Unbox_GmsvStartCountdown(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        #endregion // packing
    }
}
