/*
 * Message holding a GuildRankForGuild array that starts zero-length and is reset to zero-length by
 * clear, never to null; Pack boxes and encodes the object, and Unpack decodes and unboxes it.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvPastGuildRankings
	{
	  public	GuildRankForGuild[]		ranks	= new GuildRankForGuild[0];

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    ranks = new GuildRankForGuild[0];
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvPastGuildRankings(this) );
		}
		static public GmsvPastGuildRankings Unpack(byte[] bin)
		{
			GmsvPastGuildRankings	item;
			Boxers.Unbox_GmsvPastGuildRankings( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
