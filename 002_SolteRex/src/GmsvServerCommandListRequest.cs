/*
 * Message with no fields, so clear is empty. Pack and Unpack still pass the object through Boxers
 * and the MsgPack encoder and decoder.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvServerCommandListRequest
	{
	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvServerCommandListRequest(this) );
		}
		static public GmsvServerCommandListRequest Unpack(byte[] bin)
		{
			GmsvServerCommandListRequest	item;
			Boxers.Unbox_GmsvServerCommandListRequest( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
