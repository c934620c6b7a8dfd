/*
 * Packs and unpacks a message that has no fields: Pack hands this instance to Boxers and
 * MessagePack-encodes the result, while Unpack decodes the bytes and lets Boxers build the
 * returned instance.
 */
#pragma warning disable 1591
namespace SolteRex
{
    public class GmsvRequestVisitableCharacterStorage
    {
        public void clear()
        {
        }
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestVisitableCharacterStorage(this));
        }
        public static GmsvRequestVisitableCharacterStorage Unpack(byte[] bin)
        {
            GmsvRequestVisitableCharacterStorage v;
            Boxers.Unbox_GmsvRequestVisitableCharacterStorage(out v, MsgPackDecoder.Decode(bin));
            return v;
        }
    }
}
