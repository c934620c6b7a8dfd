/*
 * Message with no fields, so clear does nothing. Pack and Unpack still run the object through
 * Boxers and the MsgPack encoder and decoder.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvRequestGuildRankingGuideNotification
	{
	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvRequestGuildRankingGuideNotification(this) );
		}
		static public GmsvRequestGuildRankingGuideNotification Unpack(byte[] bin)
		{
			GmsvRequestGuildRankingGuideNotification	item;
			Boxers.Unbox_GmsvRequestGuildRankingGuideNotification( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
