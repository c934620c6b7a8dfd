/*
 * Reply message pairing a GuildID with a PostGuildMessageBoardResult. The result starts as Success
 * and is reset to it by clear, so an unset reply reports success. Pack boxes and encodes the
 * object, and Unpack decodes and unboxes it.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvReplyPostedGuildMessageBoardStoryResult
	{
	  public	GuildID		guildId	= new GuildID();
	  public	PostGuildMessageBoardResult		result	= PostGuildMessageBoardResult.Success;

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    guildId = new GuildID();
	  	result	= PostGuildMessageBoardResult.Success;
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvReplyPostedGuildMessageBoardStoryResult(this) );
		}
		static public GmsvReplyPostedGuildMessageBoardStoryResult Unpack(byte[] bin)
		{
			GmsvReplyPostedGuildMessageBoardStoryResult	item;
			Boxers.Unbox_GmsvReplyPostedGuildMessageBoardStoryResult( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
