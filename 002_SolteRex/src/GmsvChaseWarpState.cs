/*
 * Message holding one e_ChaseWarpState value that starts at Start and returns to it on clear; Pack
 * boxes the object through Boxers and encodes it, and Unpack decodes the bytes and unboxes them.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvChaseWarpState
	{
	  public	e_ChaseWarpState		state	= e_ChaseWarpState.Start;

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	  	state	= e_ChaseWarpState.Start;
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvChaseWarpState(this) );
		}
		static public GmsvChaseWarpState Unpack(byte[] bin)
		{
			GmsvChaseWarpState	item;
			Boxers.Unbox_GmsvChaseWarpState( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
