/*
 * Message wrapping one GuildRankingGuideNotification object. The field starts as a new instance,
 * and clear assigns another new instance instead of resetting the old one in place, so references
 * taken earlier keep their old content. Pack and Unpack go through Boxers and MsgPack.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvGuildRankingGuideNotification
	{
	  public	GuildRankingGuideNotification		notification	= new GuildRankingGuideNotification();

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    notification = new GuildRankingGuideNotification();
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvGuildRankingGuideNotification(this) );
		}
		static public GmsvGuildRankingGuideNotification Unpack(byte[] bin)
		{
			GmsvGuildRankingGuideNotification	item;
			Boxers.Unbox_GmsvGuildRankingGuideNotification( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
