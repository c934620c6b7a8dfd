/*
 * Message with no fields and an empty clear; Pack and Unpack still box and encode, or decode and
 * unbox, the object.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvRequestPastGuildRankings
	{
	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvRequestPastGuildRankings(this) );
		}
		static public GmsvRequestPastGuildRankings Unpack(byte[] bin)
		{
			GmsvRequestPastGuildRankings	item;
			Boxers.Unbox_GmsvRequestPastGuildRankings( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
