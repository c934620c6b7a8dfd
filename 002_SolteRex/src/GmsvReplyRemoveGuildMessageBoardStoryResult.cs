/*
 * Reply message with the same shape as the modify reply: a GuildID and an
 * EditGuildMessageBoardStoryResult. The result starts as Success and is reset to Success by clear.
 * Pack and Unpack convert the object through Boxers and MsgPack.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvReplyRemoveGuildMessageBoardStoryResult
	{
	  public	GuildID		guildId	= new GuildID();
	  public	EditGuildMessageBoardStoryResult		result	= EditGuildMessageBoardStoryResult.Success;

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    guildId = new GuildID();
	  	result	= EditGuildMessageBoardStoryResult.Success;
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvReplyRemoveGuildMessageBoardStoryResult(this) );
		}
		static public GmsvReplyRemoveGuildMessageBoardStoryResult Unpack(byte[] bin)
		{
			GmsvReplyRemoveGuildMessageBoardStoryResult	item;
			Boxers.Unbox_GmsvReplyRemoveGuildMessageBoardStoryResult( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
