/*
 * Message carrying one guildName string. It starts as an empty string and clear sets it back to
 * empty. Pack boxes and encodes the object, and Unpack decodes and unboxes it.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvSuccessToJoinGuildForTutorial
	{
	  public	string		guildName	= "";

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    guildName = "";
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvSuccessToJoinGuildForTutorial(this) );
		}
		static public GmsvSuccessToJoinGuildForTutorial Unpack(byte[] bin)
		{
			GmsvSuccessToJoinGuildForTutorial	item;
			Boxers.Unbox_GmsvSuccessToJoinGuildForTutorial( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
