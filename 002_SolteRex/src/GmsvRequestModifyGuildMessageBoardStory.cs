/*
 * Message naming a guild board story by GuildID and GuildMessageBoardStoryID, with an afterMessage
 * string. The IDs start as new objects and the string as empty, and clear restores these values.
 * Pack and Unpack go through Boxers and MsgPack.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvRequestModifyGuildMessageBoardStory
	{
	  public	GuildID		guildId	= new GuildID();
	  public	GuildMessageBoardStoryID		targetStoryId	= new GuildMessageBoardStoryID();
	  public	string		afterMessage	= "";

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    guildId = new GuildID();
	    targetStoryId = new GuildMessageBoardStoryID();
	    afterMessage = "";
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvRequestModifyGuildMessageBoardStory(this) );
		}
		static public GmsvRequestModifyGuildMessageBoardStory Unpack(byte[] bin)
		{
			GmsvRequestModifyGuildMessageBoardStory	item;
			Boxers.Unbox_GmsvRequestModifyGuildMessageBoardStory( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
