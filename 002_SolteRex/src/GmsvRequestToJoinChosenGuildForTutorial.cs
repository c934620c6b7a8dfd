/*
 * Message holding one GuildID that starts as a new instance and is replaced with a fresh one by
 * clear. Pack boxes and encodes the object, and Unpack decodes and unboxes it.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvRequestToJoinChosenGuildForTutorial
	{
	  public	GuildID		guildID	= new GuildID();

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    guildID = new GuildID();
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvRequestToJoinChosenGuildForTutorial(this) );
		}
		static public GmsvRequestToJoinChosenGuildForTutorial Unpack(byte[] bin)
		{
			GmsvRequestToJoinChosenGuildForTutorial	item;
			Boxers.Unbox_GmsvRequestToJoinChosenGuildForTutorial( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
