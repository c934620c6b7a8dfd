/*
 * Message carrying one string, m_MessageBody, which starts as an empty string rather than null and
 * is reset to it by clear; Pack boxes and then encodes, and Unpack decodes and then unboxes.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvCorrectFixedPhraseRequest
	{
	  public	string		m_MessageBody	= "";

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    m_MessageBody = "";
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvCorrectFixedPhraseRequest(this) );
		}
		static public GmsvCorrectFixedPhraseRequest Unpack(byte[] bin)
		{
			GmsvCorrectFixedPhraseRequest	item;
			Boxers.Unbox_GmsvCorrectFixedPhraseRequest( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
