/*
 * Holds one player message and converts it to and from bytes. Pack boxes the object through Boxers
 * and encodes it with MsgPackEncoder, and static Unpack decodes the bytes with MsgPackDecoder and
 * unboxes them into a new instance.
 */
using Packer = SolteRex.MsgPackEncoder;
using Unpacker = SolteRex.MsgPackDecoder;

namespace SolteRex
{
    public class PlayerMessage
    {
        public ServerTime time = new ServerTime();
        public ChatGroup chatGroup;
        public CharacterUID cuid = new CharacterUID();
        public string name = "";
        public string text = "";

        public void clear()
        {
            time = new ServerTime();
            // clear() sets chatGroup to ChatGroup.Channel, while a newly constructed instance
            // keeps the enum's default value.
            chatGroup = ChatGroup.Channel;
            cuid = new CharacterUID();
            name = "";
            text = "";
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_PlayerMessage(this));
        }

        public static PlayerMessage Unpack(byte[] bin)
        {
            PlayerMessage obj;
            Boxers.Unbox_PlayerMessage(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }
}
