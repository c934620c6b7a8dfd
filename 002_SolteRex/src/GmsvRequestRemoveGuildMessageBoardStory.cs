/*
 * Message naming a story by a GuildID and a GuildMessageBoardStoryID. Both start as newly
 * constructed objects, and clear replaces them with fresh ones. Pack and Unpack convert the object
 * through Boxers and the MsgPack coder.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvRequestRemoveGuildMessageBoardStory
	{
	  public	GuildID		guildId	= new GuildID();
	  public	GuildMessageBoardStoryID		targetStoryId	= new GuildMessageBoardStoryID();

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    guildId = new GuildID();
	    targetStoryId = new GuildMessageBoardStoryID();
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvRequestRemoveGuildMessageBoardStory(this) );
		}
		static public GmsvRequestRemoveGuildMessageBoardStory Unpack(byte[] bin)
		{
			GmsvRequestRemoveGuildMessageBoardStory	item;
			Boxers.Unbox_GmsvRequestRemoveGuildMessageBoardStory( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
