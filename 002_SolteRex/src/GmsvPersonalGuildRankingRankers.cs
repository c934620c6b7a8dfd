/*
 * Message with the same layout as GmsvGuildRankingRankers, but it is keyed by a CharacterUID. It
 * holds a GuildRankingDataForClient object and PersonalGuildRankingRanker arrays for topRankers
 * and aroundMine. All fields start as new objects or zero-length arrays, and clear reassigns them
 * the same way. Pack boxes and then encodes, and Unpack decodes and then unboxes.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvPersonalGuildRankingRankers
	{
	  public	CharacterUID		myCharacterUID	= new CharacterUID();
	  public	GuildRankingDataForClient		rankingData	= new GuildRankingDataForClient();
	  public	PersonalGuildRankingRanker[]		topRankers	= new PersonalGuildRankingRanker[0];
	  public	PersonalGuildRankingRanker[]		aroundMine	= new PersonalGuildRankingRanker[0];

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    myCharacterUID = new CharacterUID();
	    rankingData = new GuildRankingDataForClient();
	    topRankers = new PersonalGuildRankingRanker[0];
	    aroundMine = new PersonalGuildRankingRanker[0];
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvPersonalGuildRankingRankers(this) );
		}
		static public GmsvPersonalGuildRankingRankers Unpack(byte[] bin)
		{
			GmsvPersonalGuildRankingRankers	item;
			Boxers.Unbox_GmsvPersonalGuildRankingRankers( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
