/*
 * Holds named SlotType constants next to the usual message plumbing; it has no instance fields, so
 * clear does nothing, and Pack and Unpack go through Boxers.
 */
#pragma warning disable 1591
namespace SolteRex
{
    public class SlotKind
    {
        public static readonly SlotType BonusEffect = (SlotType)"BonusEffect";

        public void clear()
        {
        }
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_SlotKind(this));
        }
        public static SlotKind Unpack(byte[] bin)
        {
            SlotKind v;
            Boxers.Unbox_SlotKind(out v, MsgPackDecoder.Decode(bin));
            return v;
        }
    }
}
