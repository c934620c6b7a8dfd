/*
 * Message carrying one item UID: clear sets it to zero, Pack encodes it to MessagePack bytes
 * through Boxers, and Unpack decodes such bytes into a request.
 */
namespace SolteRex
{
	public class GmsvGachaEquipmentDetailRequest
	{
		public ulong	itemUID;

		public void clear()
		{
			this.itemUID = 0UL;
		}

		public byte[]	Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_GmsvGachaEquipmentDetailRequest(this));
		}

		public static GmsvGachaEquipmentDetailRequest	Unpack(byte[] bin)
		{
			GmsvGachaEquipmentDetailRequest item;

			Boxers.Unbox_GmsvGachaEquipmentDetailRequest(out item, MsgPackDecoder.Decode(bin));

			return item;
		}
	}
}
