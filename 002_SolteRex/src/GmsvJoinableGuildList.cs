/*
 * Message returning a JoinableGuildListResult, which defaults to Success, together with a
 * JoinableGuild array that starts empty. clear restores both defaults, so a freshly reset object
 * reads as a successful empty list. Pack and Unpack go through Boxers and MsgPack.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvJoinableGuildList
	{
	  public	JoinableGuildListResult		result	= JoinableGuildListResult.Success;
	  public	JoinableGuild[]		joinableGuilds	= new JoinableGuild[0];

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	  	result	= JoinableGuildListResult.Success;
	    joinableGuilds = new JoinableGuild[0];
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvJoinableGuildList(this) );
		}
		static public GmsvJoinableGuildList Unpack(byte[] bin)
		{
			GmsvJoinableGuildList	item;
			Boxers.Unbox_GmsvJoinableGuildList( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
