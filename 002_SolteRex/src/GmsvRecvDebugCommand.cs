/*
 * Message carrying one m_MessageBody string that starts empty and is reset to empty by clear; Pack
 * boxes and encodes the object, and Unpack decodes and unboxes it.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvRecvDebugCommand
	{
	  public	string		m_MessageBody	= "";

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    m_MessageBody = "";
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvRecvDebugCommand(this) );
		}
		static public GmsvRecvDebugCommand Unpack(byte[] bin)
		{
			GmsvRecvDebugCommand	item;
			Boxers.Unbox_GmsvRecvDebugCommand( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
