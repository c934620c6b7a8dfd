/*
 * Carries a list of storage owners as a MessagePack message, with Pack and Unpack going through
 * the matching Boxers converters on either side of the encoder and decoder.
 */
#pragma warning disable 1591
namespace SolteRex
{
    public class GmsvShowableCharacterStorageOfAccount
    {
        /// <summary>
        /// Starts as an empty array rather than null, and clear puts that empty array back.
        /// </summary>
        public StorageOwner[] owners = new StorageOwner[0];

        public void clear()
        {
            owners = new StorageOwner[0];
        }
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvShowableCharacterStorageOfAccount(this));
        }
        public static GmsvShowableCharacterStorageOfAccount Unpack(byte[] bin)
        {
            GmsvShowableCharacterStorageOfAccount v;
            Boxers.Unbox_GmsvShowableCharacterStorageOfAccount(out v, MsgPackDecoder.Decode(bin));
            return v;
        }
    }
}
