/*
 * Turns dropped-item data into byte arrays and back. Each class has public fields that start at
 * empty defaults and a clear() that restores them. Pack() hands the object to its own Boxers.Box_
 * method and encodes the result with MsgPackEncoder. The static Unpack() reverses this:
 * MsgPackDecoder.Decode runs first, then the matching Boxers.Unbox_ method.
 */
namespace SolteRex
{
    public class t_DropItemData
    {
        public ulong m_uid;
        public ItemSrcId m_srcId = new ItemSrcId();
        public int m_slotNo;
        public float m_x;
        public float m_y;
        public void clear()
        {
            m_uid = 0;
            m_slotNo = 0;
            m_srcId = new ItemSrcId();
            m_x = 0.0f;
            m_y = 0.0f;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_t_DropItemData(this));
        }
        /// <summary>
        /// Decoding runs before unboxing, and the returned object is whatever Unbox_t_DropItemData
        /// assigns to its out parameter.
        /// </summary>
        public static t_DropItemData Unpack(byte[] bin)
        {
            t_DropItemData result;
            Boxers.Unbox_t_DropItemData(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    public class GmsvDropItem
    {
        public t_DropItemData[] m_aDropItem = new t_DropItemData[0];
        public void clear()
        {
            // clear() puts a new empty array in place of the old one rather than emptying it, so a
            // reference taken earlier still sees the previous items.
            m_aDropItem = new t_DropItemData[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvDropItem(this));
        }
        public static GmsvDropItem Unpack(byte[] bin)
        {
            GmsvDropItem result;
            Boxers.Unbox_GmsvDropItem(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    public class GmsvDropItemDelete
    {
        public sbyte m_eKind;

        /// <summary>
        /// The slot numbers are int, the same type as t_DropItemData.m_slotNo. An empty array is
        /// both the starting and the cleared state.
        /// </summary>
        public int[] m_aItemSlotNo = new int[0];
        public void clear()
        {
            m_eKind = 0;
            m_aItemSlotNo = new int[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvDropItemDelete(this));
        }
        public static GmsvDropItemDelete Unpack(byte[] bin)
        {
            GmsvDropItemDelete result;
            Boxers.Unbox_GmsvDropItemDelete(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
    public class GmsvRequestDropItemPickUp
    {
        public ulong[] m_aItemUID = new ulong[0];
        public void clear()
        {
            m_aItemUID = new ulong[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestDropItemPickUp(this));
        }
        public static GmsvRequestDropItemPickUp Unpack(byte[] bin)
        {
            GmsvRequestDropItemPickUp result;
            Boxers.Unbox_GmsvRequestDropItemPickUp(out result, MsgPackDecoder.Decode(bin));
            return result;
        }
    }
}
