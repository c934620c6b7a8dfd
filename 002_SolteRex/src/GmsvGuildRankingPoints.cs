/*
 * Message pairing a GuildID with a GuildRankingPointData array. The ID starts as a new GuildID and
 * the array as zero-length, and clear reassigns both the same way. Pack boxes and encodes the
 * object, and Unpack decodes and unboxes it.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvGuildRankingPoints
	{
	  public	GuildID		guildID	= new GuildID();
	  public	GuildRankingPointData[]		data	= new GuildRankingPointData[0];

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    guildID = new GuildID();
	    data = new GuildRankingPointData[0];
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvGuildRankingPoints(this) );
		}
		static public GmsvGuildRankingPoints Unpack(byte[] bin)
		{
			GmsvGuildRankingPoints	item;
			Boxers.Unbox_GmsvGuildRankingPoints( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
