/*
 * Message carrying a GuildID and a lastUpdatedDateTime ServerTime. Both start as new objects, and
 * clear replaces them with fresh ones. Pack boxes and encodes the object, and Unpack decodes and
 * unboxes it.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvRequestGuildMessageBoardStories
	{
	  public	GuildID		guildId	= new GuildID();
	  public	ServerTime		lastUpdatedDateTime	= new ServerTime();

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    guildId = new GuildID();
	    lastUpdatedDateTime = new ServerTime();
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvRequestGuildMessageBoardStories(this) );
		}
		static public GmsvRequestGuildMessageBoardStories Unpack(byte[] bin)
		{
			GmsvRequestGuildMessageBoardStories	item;
			Boxers.Unbox_GmsvRequestGuildMessageBoardStories( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
