/*
 * Message holding a GuildRankForIndividual array that starts as a zero-length array and is reset
 * to one by clear, never to null; Pack boxes and encodes the object, and Unpack decodes the bytes
 * and unboxes them.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvPersonalGuildRankings
	{
	  public	GuildRankForIndividual[]		ranks	= new GuildRankForIndividual[0];

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    ranks = new GuildRankForIndividual[0];
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvPersonalGuildRankings(this) );
		}
		static public GmsvPersonalGuildRankings Unpack(byte[] bin)
		{
			GmsvPersonalGuildRankings	item;
			Boxers.Unbox_GmsvPersonalGuildRankings( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
