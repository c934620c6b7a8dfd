/*
 * Message with no fields, so clear does nothing. Pack and Unpack still move the object through
 * Boxers and MsgPack, and the message's type is its only content.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvGuildMessageBoardGuideNotification
	{
	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvGuildMessageBoardGuideNotification(this) );
		}
		static public GmsvGuildMessageBoardGuideNotification Unpack(byte[] bin)
		{
			GmsvGuildMessageBoardGuideNotification	item;
			Boxers.Unbox_GmsvGuildMessageBoardGuideNotification( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
