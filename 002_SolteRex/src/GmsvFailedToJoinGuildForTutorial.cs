/*
 * Message carrying one ResultOfJoiningGuildForTutorial value. Its initial value and its cleared
 * value are both RemovingGuild, so clear must keep matching the field initializer. Pack boxes and
 * encodes the object, and Unpack decodes and unboxes it.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvFailedToJoinGuildForTutorial
	{
	  public	ResultOfJoiningGuildForTutorial		result	= ResultOfJoiningGuildForTutorial.RemovingGuild;

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	  	result	= ResultOfJoiningGuildForTutorial.RemovingGuild;
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvFailedToJoinGuildForTutorial(this) );
		}
		static public GmsvFailedToJoinGuildForTutorial Unpack(byte[] bin)
		{
			GmsvFailedToJoinGuildForTutorial	item;
			Boxers.Unbox_GmsvFailedToJoinGuildForTutorial( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
