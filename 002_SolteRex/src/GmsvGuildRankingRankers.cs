/*
 * Message carrying a GuildID, a GuildRankingDataForClient object and two GuildRankingRanker
 * arrays, topRankers and aroundMine. Every field starts as a new object or a zero-length array,
 * and clear repeats those assignments, so a reset message has no null members. Pack boxes and
 * encodes the object, and Unpack decodes and unboxes it.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvGuildRankingRankers
	{
	  public	GuildID		myGuildID	= new GuildID();
	  public	GuildRankingDataForClient		rankingData	= new GuildRankingDataForClient();
	  public	GuildRankingRanker[]		topRankers	= new GuildRankingRanker[0];
	  public	GuildRankingRanker[]		aroundMine	= new GuildRankingRanker[0];

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    myGuildID = new GuildID();
	    rankingData = new GuildRankingDataForClient();
	    topRankers = new GuildRankingRanker[0];
	    aroundMine = new GuildRankingRanker[0];
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvGuildRankingRankers(this) );
		}
		static public GmsvGuildRankingRankers Unpack(byte[] bin)
		{
			GmsvGuildRankingRankers	item;
			Boxers.Unbox_GmsvGuildRankingRankers( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
