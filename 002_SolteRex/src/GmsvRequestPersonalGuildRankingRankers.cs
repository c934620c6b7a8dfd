/*
 * Message with the same fields as GmsvRequestGuildRankingRankers: a GuildRankingType defaulting to
 * Normal and startingTime and endTime ServerTime values that start as new objects. clear restores
 * all three. Pack and Unpack convert the object through Boxers and MsgPack.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvRequestPersonalGuildRankingRankers
	{
	  public	GuildRankingType		type	= GuildRankingType.Normal;
	  public	ServerTime		startingTime	= new ServerTime();
	  public	ServerTime		endTime	= new ServerTime();

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	  	type	= GuildRankingType.Normal;
	    startingTime = new ServerTime();
	    endTime = new ServerTime();
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvRequestPersonalGuildRankingRankers(this) );
		}
		static public GmsvRequestPersonalGuildRankingRankers Unpack(byte[] bin)
		{
			GmsvRequestPersonalGuildRankingRankers	item;
			Boxers.Unbox_GmsvRequestPersonalGuildRankingRankers( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
