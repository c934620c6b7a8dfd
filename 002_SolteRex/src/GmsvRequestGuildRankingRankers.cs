/*
 * Message carrying a GuildRankingType that defaults to Normal, plus startingTime and endTime
 * ServerTime values that start as new objects. clear restores all three defaults. Pack and Unpack
 * convert the object through Boxers and MsgPack.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvRequestGuildRankingRankers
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
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvRequestGuildRankingRankers(this) );
		}
		static public GmsvRequestGuildRankingRankers Unpack(byte[] bin)
		{
			GmsvRequestGuildRankingRankers	item;
			Boxers.Unbox_GmsvRequestGuildRankingRankers( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
