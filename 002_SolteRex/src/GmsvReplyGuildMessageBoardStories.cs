/*
 * Reply message made of a GuildID, a noChange flag, a lastUpdatedDateTime and a
 * MessageBoardStoryParam array. The defaults are a new GuildID, false, a new ServerTime and an
 * empty array, and clear restores exactly these values. Pack boxes and encodes the object, and
 * Unpack decodes and unboxes it.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvReplyGuildMessageBoardStories
	{
	  public	GuildID		guildId	= new GuildID();
	  public	bool		noChange	= false;
	  public	ServerTime		lastUpdatedDateTime	= new ServerTime();
	  public	MessageBoardStoryParam[]		stories	= new MessageBoardStoryParam[0];

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    guildId = new GuildID();
	    noChange = false;
	    lastUpdatedDateTime = new ServerTime();
	    stories = new MessageBoardStoryParam[0];
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvReplyGuildMessageBoardStories(this) );
		}
		static public GmsvReplyGuildMessageBoardStories Unpack(byte[] bin)
		{
			GmsvReplyGuildMessageBoardStories	item;
			Boxers.Unbox_GmsvReplyGuildMessageBoardStories( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
