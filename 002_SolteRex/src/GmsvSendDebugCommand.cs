/*
 * Message carrying one m_MessageBody string that starts empty and is reset to empty by clear; Pack
 * and Unpack convert the object through Boxers and MsgPack.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvSendDebugCommand
	{
	  public	string		m_MessageBody	= "";

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    m_MessageBody = "";
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvSendDebugCommand(this) );
		}
		static public GmsvSendDebugCommand Unpack(byte[] bin)
		{
			GmsvSendDebugCommand	item;
			Boxers.Unbox_GmsvSendDebugCommand( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
