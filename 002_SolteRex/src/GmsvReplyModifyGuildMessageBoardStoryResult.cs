/*
 * Reply message pairing a GuildID with an EditGuildMessageBoardStoryResult. The result starts as
 * Success and returns to Success on clear, so a cleared reply reads as a success until the result
 * is set. Pack and Unpack convert the object through Boxers and MsgPack.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvReplyModifyGuildMessageBoardStoryResult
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
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvReplyModifyGuildMessageBoardStoryResult(this) );
		}
		static public GmsvReplyModifyGuildMessageBoardStoryResult Unpack(byte[] bin)
		{
			GmsvReplyModifyGuildMessageBoardStoryResult	item;
			Boxers.Unbox_GmsvReplyModifyGuildMessageBoardStoryResult( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
