/*
 * Message wrapping one t_ItemData detail: Pack encodes it to MessagePack bytes through the Boxers
 * helpers, Unpack decodes it back, and clear puts in a new t_ItemData.
 */
namespace SolteRex
{
	public class GmsvGachaEquipmentDetailResult
	{
		public t_ItemData	itemDetail	= new t_ItemData();

		public void clear()
		{
			this.itemDetail = new t_ItemData();
		}

		public byte[]	Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_GmsvGachaEquipmentDetailResult(this));
		}

		public static GmsvGachaEquipmentDetailResult	Unpack(byte[] bin)
		{
			GmsvGachaEquipmentDetailResult item;

			Boxers.Unbox_GmsvGachaEquipmentDetailResult(out item, MsgPackDecoder.Decode(bin));

			return item;
		}
	}
}
