/*
 * Holds the raid point selection exchange: a request class with no fields, a result class pairing
 * a RaidId with an array of DisplayingRPSelection entries, and that entry type, which pairs a
 * RaidPoint with a MessageDataId. Each class serializes through its own Boxers method and
 * MsgPackEncoder, and deserializes through MsgPackDecoder.
 */
using Packer = SolteRex.MsgPackEncoder;
using Unpacker = SolteRex.MsgPackDecoder;

namespace SolteRex
{
    public class DisplayingRPSelection
    {
        public RaidPoint usingRP = new RaidPoint();
        public MessageDataId descriptionMessageId = new MessageDataId();

        public void clear()
        {
            usingRP = new RaidPoint();
            descriptionMessageId = new MessageDataId();
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_DisplayingRPSelection(this));
        }

        public static DisplayingRPSelection Unpack(byte[] bin)
        {
            DisplayingRPSelection obj;
            Boxers.Unbox_DisplayingRPSelection(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvRequestRPSelection
    {

        /// <summary>
        /// The request has no fields, so clear() is empty, and Pack encodes only what its Box_
        /// method builds from the bare object.
        /// </summary>
        public void clear()
        {
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvRequestRPSelection(this));
        }

        public static GmsvRequestRPSelection Unpack(byte[] bin)
        {
            GmsvRequestRPSelection obj;
            Boxers.Unbox_GmsvRequestRPSelection(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }

    public class GmsvRPSelection
    {
        /// <summary>
        /// selection starts empty, not null, and clear() also resets raidId to a new RaidId.
        /// </summary>
        public DisplayingRPSelection[] selection = new DisplayingRPSelection[] { };
        public RaidId raidId = new RaidId();

        public void clear()
        {
            selection = new DisplayingRPSelection[] { };
            raidId = new RaidId();
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_GmsvRPSelection(this));
        }

        public static GmsvRPSelection Unpack(byte[] bin)
        {
            GmsvRPSelection obj;
            Boxers.Unbox_GmsvRPSelection(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }
}
