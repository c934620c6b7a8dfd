/*
 * Describes one storage owner by character id, name and slot number, and converts it to and from
 * MessagePack bytes through Boxers.
 */
#pragma warning disable 1591
namespace SolteRex
{
    public class StorageOwner
    {
        public CharacterUID cuid = new CharacterUID();
        public string name = "";
        public int charSlotNo = 0;

        public void clear()
        {
            // Resets each field to the same value its initializer gives.
            cuid = new CharacterUID();
            name = "";
            charSlotNo = 0;
        }
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_StorageOwner(this));
        }
        public static StorageOwner Unpack(byte[] bin)
        {
            StorageOwner v;
            Boxers.Unbox_StorageOwner(out v, MsgPackDecoder.Decode(bin));
            return v;
        }
    }
}
