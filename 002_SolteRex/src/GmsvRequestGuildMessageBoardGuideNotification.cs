/*
 * Message with no fields, so clear is empty. Pack boxes and encodes the object, Unpack decodes and
 * unboxes it, and only the message type carries meaning.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvRequestGuildMessageBoardGuideNotification
	{
	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvRequestGuildMessageBoardGuideNotification(this) );
		}
		static public GmsvRequestGuildMessageBoardGuideNotification Unpack(byte[] bin)
		{
			GmsvRequestGuildMessageBoardGuideNotification	item;
			Boxers.Unbox_GmsvRequestGuildMessageBoardGuideNotification( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
