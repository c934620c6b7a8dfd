/*
 * Message pairing a CharacterUID with two separate GuildRankingPointData arrays, dataForGuild and
 * dataForMember. All three fields start as a new object or a zero-length array, and clear
 * reassigns them the same way, so a reset message holds no nulls. Pack and Unpack convert the
 * object through Boxers and MsgPack.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvGuildRankingPointsFromCharacterUID
	{
	  public	CharacterUID		characterUID	= new CharacterUID();
	  public	GuildRankingPointData[]		dataForGuild	= new GuildRankingPointData[0];
	  public	GuildRankingPointData[]		dataForMember	= new GuildRankingPointData[0];

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    characterUID = new CharacterUID();
	    dataForGuild = new GuildRankingPointData[0];
	    dataForMember = new GuildRankingPointData[0];
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvGuildRankingPointsFromCharacterUID(this) );
		}
		static public GmsvGuildRankingPointsFromCharacterUID Unpack(byte[] bin)
		{
			GmsvGuildRankingPointsFromCharacterUID	item;
			Boxers.Unbox_GmsvGuildRankingPointsFromCharacterUID( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
