/*
 * Message carrying two MessageDataId values, style and timing. Each starts as a new instance and
 * is replaced by a fresh one in clear. Pack boxes and encodes the object, and Unpack decodes and
 * unboxes it.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvRequestJoinableGuildList
	{
	  public	MessageDataId		style	= new MessageDataId();
	  public	MessageDataId		timing	= new MessageDataId();

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    style = new MessageDataId();
	    timing = new MessageDataId();
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvRequestJoinableGuildList(this) );
		}
		static public GmsvRequestJoinableGuildList Unpack(byte[] bin)
		{
			GmsvRequestJoinableGuildList	item;
			Boxers.Unbox_GmsvRequestJoinableGuildList( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
