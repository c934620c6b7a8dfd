/*
 * A message class with no fields. Pack turns it into bytes through Boxers and MsgPackEncoder, and
 * Unpack rebuilds an instance from bytes by the reverse path.
 */
namespace SolteRex
{
    public class GmsvAcceptToReview
    {
        public void clear()
        {
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvAcceptToReview(this));
        }

        public static GmsvAcceptToReview Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            GmsvAcceptToReview unboxed;
            Boxers.Unbox_GmsvAcceptToReview(out unboxed, boxed);
            return unboxed;
        }
    }
}
