/*
 * Message holding an m_CommandName string array. It starts as a zero-length array, and clear
 * resets it to a new zero-length array rather than null. Pack boxes and encodes the object, and
 * Unpack decodes and unboxes it.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvServerCommandListResult
	{
	  public	string[]		m_CommandName	= new string[0];

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    m_CommandName = new string[0];
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvServerCommandListResult(this) );
		}
		static public GmsvServerCommandListResult Unpack(byte[] bin)
		{
			GmsvServerCommandListResult	item;
			Boxers.Unbox_GmsvServerCommandListResult( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
