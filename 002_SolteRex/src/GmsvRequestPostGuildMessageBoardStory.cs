/*
 * Message carrying a GuildID and a message string. The ID starts as a new instance and the string
 * as empty, and clear restores both. Pack boxes and encodes the object, and Unpack decodes and
 * unboxes it.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvRequestPostGuildMessageBoardStory
	{
	  public	GuildID		guildId	= new GuildID();
	  public	string		message	= "";

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    guildId = new GuildID();
	    message = "";
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvRequestPostGuildMessageBoardStory(this) );
		}
		static public GmsvRequestPostGuildMessageBoardStory Unpack(byte[] bin)
		{
			GmsvRequestPostGuildMessageBoardStory	item;
			Boxers.Unbox_GmsvRequestPostGuildMessageBoardStory( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
