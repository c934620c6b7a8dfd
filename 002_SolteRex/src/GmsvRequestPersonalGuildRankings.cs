/*
 * Message with no fields, so clear does nothing. Pack boxes and encodes the object, and Unpack
 * decodes and unboxes it.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvRequestPersonalGuildRankings
	{
	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvRequestPersonalGuildRankings(this) );
		}
		static public GmsvRequestPersonalGuildRankings Unpack(byte[] bin)
		{
			GmsvRequestPersonalGuildRankings	item;
			Boxers.Unbox_GmsvRequestPersonalGuildRankings( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
