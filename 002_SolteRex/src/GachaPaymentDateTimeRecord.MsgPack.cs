/*
 * Holds one gacha payment record (price ID, payment type, payment time and price) and converts it
 * to and from MessagePack bytes through the matching Boxers helpers; clear resets every field.
 */
namespace SolteRex
{
	public class GachaPaymentDateTimeRecord
	{
		public GachaPriceId	priceId	= new GachaPriceId();

		public void clear()
		{
			this.priceId = new GachaPriceId();
			this.paymentType = GachaPaymentType.GreetingPoint;
			this.paymentDateTime = new ServerTime();
			this.paymentPrice = 0u;
		}

		public byte[]	Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_GachaPaymentDateTimeRecord(this));
		}

		public static GachaPaymentDateTimeRecord	Unpack(byte[] bin)
		{
			GachaPaymentDateTimeRecord item;

			// Unbox receives the decoded MessagePack value and returns the record through the out
			// parameter.
			Boxers.Unbox_GachaPaymentDateTimeRecord(out item, MsgPackDecoder.Decode(bin));

			return item;
		}

		public ServerTime	paymentDateTime	= new ServerTime();

		public GachaPaymentType	paymentType;

		public uint	paymentPrice;
	}
}
