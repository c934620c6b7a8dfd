/*
 * Message holding one CharacterUID. It starts as a new instance, and clear assigns a fresh
 * instance rather than altering the old one. Pack boxes and encodes the object, and Unpack decodes
 * and unboxes it.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvRequestGuildRankingPointsFromCharacterUID
	{
	  public	CharacterUID		characterUID	= new CharacterUID();

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    characterUID = new CharacterUID();
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvRequestGuildRankingPointsFromCharacterUID(this) );
		}
		static public GmsvRequestGuildRankingPointsFromCharacterUID Unpack(byte[] bin)
		{
			GmsvRequestGuildRankingPointsFromCharacterUID	item;
			Boxers.Unbox_GmsvRequestGuildRankingPointsFromCharacterUID( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
