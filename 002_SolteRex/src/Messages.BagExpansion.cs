/*
 * Defines the messages for two request/result exchanges: asking what bag expansion costs, and
 * carrying out the expansion. Every type packs itself by passing itself to its own Boxers.Box_
 * helper and encoding that with MsgPackEncoder. Its static Unpack reverses this with
 * MsgPackDecoder and the matching Boxers.Unbox_ helper.
 */
namespace SolteRex
{
    // 배낭공간 확장 비용 조회
    public class GmsvInquireCostToExpandBagRequest
    {
        /// <summary>
        /// The request has no fields, so clearing it leaves nothing to reset.
        /// </summary>
        public void clear()
        {
        }
        public byte[] Pack()
        {
            // Bytes made here can only be read back through Unpack of this same type, because each
            // type has its own Box_/Unbox_ pair.
            byte[] _cs_bin_buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvInquireCostToExpandBagRequest (this));
            return _cs_bin_buffer;

        }

        public static GmsvInquireCostToExpandBagRequest Unpack(byte[] bin)
        {
            GmsvInquireCostToExpandBagRequest message;
            Boxers.Unbox_GmsvInquireCostToExpandBagRequest (out message, MsgPackDecoder.Decode(bin));
            return message;
        }
    }

    public class GmsvInquireCostToExpandBagResult
    {
        public VLPoint usablePoint = new VLPoint();
        public VLPoint requirePoint = new VLPoint();
        public void clear()
        {
            // Assigning fresh VLPoint objects, instead of changing the existing ones, means
            // references taken before clear keep their old values.
            usablePoint = new VLPoint();
            requirePoint = new VLPoint();
        }
        public byte[] Pack()
        {
            byte[] _cs_bin_buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvInquireCostToExpandBagResult (this));
            return _cs_bin_buffer;

        }

        public static GmsvInquireCostToExpandBagResult Unpack(byte[] bin)
        {
            GmsvInquireCostToExpandBagResult message;
            Boxers.Unbox_GmsvInquireCostToExpandBagResult (out message, MsgPackDecoder.Decode(bin));
            return message;
        }
    }

    public class GmsvExpandBagCapacityRequest
    {
        public void clear()
        {
        }
        public byte[] Pack()
        {
            byte[] _cs_bin_buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvExpandBagCapacityRequest (this));
            return _cs_bin_buffer;

        }

        public static GmsvExpandBagCapacityRequest Unpack(byte[] bin)
        {
            GmsvExpandBagCapacityRequest message;
            Boxers.Unbox_GmsvExpandBagCapacityRequest (out message, MsgPackDecoder.Decode(bin));
            return message;
        }
    }

    public class GmsvExpandBagCapacityResult
    {
        public ExpandBagCapacityState state;
        public uint capacity;
        public void clear()
        {
            // A cleared result reports Success with capacity 0 until state is assigned.
            state = ExpandBagCapacityState.Success;
            capacity = 0;
        }
        public byte[] Pack()
        {
            byte[] _cs_bin_buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvExpandBagCapacityResult (this));
            return _cs_bin_buffer;

        }

        public static GmsvExpandBagCapacityResult Unpack(byte[] bin)
        {
            GmsvExpandBagCapacityResult message;
            // Unpack performs no checks of its own; it returns whatever the Unbox helper writes
            // into message.
            Boxers.Unbox_GmsvExpandBagCapacityResult (out message, MsgPackDecoder.Decode(bin));
            return message;
        }
    }

}
