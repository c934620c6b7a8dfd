/*
 * Message carrying two MessageDataId values, style and timing, and an alreadyShowingGuilds GuildID
 * array that starts zero-length. clear reassigns all three the same way, so the array is never
 * left null after a reset. Pack and Unpack go through Boxers and MsgPack.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvRequestToUpdateJoinableGuildList
	{
	  public	MessageDataId		style	= new MessageDataId();
	  public	MessageDataId		timing	= new MessageDataId();
	  public	GuildID[]		alreadyShowingGuilds	= new GuildID[0];

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    style = new MessageDataId();
	    timing = new MessageDataId();
	    alreadyShowingGuilds = new GuildID[0];
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvRequestToUpdateJoinableGuildList(this) );
		}
		static public GmsvRequestToUpdateJoinableGuildList Unpack(byte[] bin)
		{
			GmsvRequestToUpdateJoinableGuildList	item;
			Boxers.Unbox_GmsvRequestToUpdateJoinableGuildList( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
