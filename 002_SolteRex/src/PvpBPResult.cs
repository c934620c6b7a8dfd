/*
 * Message holding two uint values, team_A_bp and team_B_bp, both starting at 0 and reset to 0 by
 * clear; Pack and Unpack go through Boxers and MsgPack.
 */
using System.Security;

namespace SolteRex
{
	public class PvpBPResult
	{
	  public	uint		team_A_bp	= 0;
	  public	uint		team_B_bp	= 0;

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	  	team_A_bp	= 0;
	  	team_B_bp	= 0;
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_PvpBPResult(this) );
		}
		static public PvpBPResult Unpack(byte[] bin)
		{
			PvpBPResult	item;
			Boxers.Unbox_PvpBPResult( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
