/*
 * Message pairing an m_isNGWord flag with an m_MessageBody string. Both start as false and empty,
 * and clear restores exactly those values. Pack and Unpack convert the object through Boxers and
 * the MsgPack coder.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvCorrectFixedPhraseResult
	{
	  public	bool		m_isNGWord	= false;
	  public	string		m_MessageBody	= "";

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    m_isNGWord = false;
	    m_MessageBody = "";
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvCorrectFixedPhraseResult(this) );
		}
		static public GmsvCorrectFixedPhraseResult Unpack(byte[] bin)
		{
			GmsvCorrectFixedPhraseResult	item;
			Boxers.Unbox_GmsvCorrectFixedPhraseResult( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
