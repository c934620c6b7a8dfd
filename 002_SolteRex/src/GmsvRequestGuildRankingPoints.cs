/*
 * Message holding one GuildID that starts as a new instance and is replaced by a fresh one in
 * clear; Pack boxes and encodes the object, and Unpack decodes and unboxes it.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvRequestGuildRankingPoints
	{
	  public	GuildID		guildID	= new GuildID();

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    guildID = new GuildID();
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvRequestGuildRankingPoints(this) );
		}
		static public GmsvRequestGuildRankingPoints Unpack(byte[] bin)
		{
			GmsvRequestGuildRankingPoints	item;
			Boxers.Unbox_GmsvRequestGuildRankingPoints( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
