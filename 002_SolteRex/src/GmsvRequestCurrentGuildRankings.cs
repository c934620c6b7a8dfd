/*
 * Message with no fields, so clear has nothing to reset. Pack and Unpack still send the empty
 * object through Boxers and the MsgPack coder.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvRequestCurrentGuildRankings
	{
	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvRequestCurrentGuildRankings(this) );
		}
		static public GmsvRequestCurrentGuildRankings Unpack(byte[] bin)
		{
			GmsvRequestCurrentGuildRankings	item;
			Boxers.Unbox_GmsvRequestCurrentGuildRankings( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
