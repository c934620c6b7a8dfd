/*
 * Message with no fields, so clear has nothing to reset. Pack and Unpack still pass the empty
 * object through Boxers and the MsgPack encoder and decoder.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvCheckJoiningGuildTutorial
	{
	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvCheckJoiningGuildTutorial(this) );
		}
		static public GmsvCheckJoiningGuildTutorial Unpack(byte[] bin)
		{
			GmsvCheckJoiningGuildTutorial	item;
			Boxers.Unbox_GmsvCheckJoiningGuildTutorial( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
