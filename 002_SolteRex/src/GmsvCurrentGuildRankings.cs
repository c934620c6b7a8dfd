/*
 * Message holding a GuildRankForGuild array that starts as a zero-length array rather than null
 * and is reset to one by clear; Pack boxes and encodes it, and Unpack decodes the bytes and
 * unboxes them into the returned item.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvCurrentGuildRankings
	{
	  public	GuildRankForGuild[]		ranks	= new GuildRankForGuild[0];

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    ranks = new GuildRankForGuild[0];
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvCurrentGuildRankings(this) );
		}
		static public GmsvCurrentGuildRankings Unpack(byte[] bin)
		{
			GmsvCurrentGuildRankings	item;
			Boxers.Unbox_GmsvCurrentGuildRankings( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
