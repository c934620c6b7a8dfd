/*
 * Message carrying one CheckingJoiningGuildTutorialResult. It starts as Starting and clear sets it
 * back to Starting, which must keep matching the field initializer. Pack boxes and encodes the
 * object, and Unpack decodes and unboxes it.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvResultToCheckJoiningGuildTutorial
	{
	  public	CheckingJoiningGuildTutorialResult		result	= CheckingJoiningGuildTutorialResult.Starting;

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	  	result	= CheckingJoiningGuildTutorialResult.Starting;
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvResultToCheckJoiningGuildTutorial(this) );
		}
		static public GmsvResultToCheckJoiningGuildTutorial Unpack(byte[] bin)
		{
			GmsvResultToCheckJoiningGuildTutorial	item;
			Boxers.Unbox_GmsvResultToCheckJoiningGuildTutorial( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
