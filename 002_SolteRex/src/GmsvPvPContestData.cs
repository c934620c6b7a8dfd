/*
 * Message describing a PvP contest through a PvPContestUID, a PvPScheduleId, a MapId and begin and
 * end ServerTime values. Each field starts as a newly constructed object, and clear builds fresh
 * ones again, so a reset message shares no field objects with its earlier state. Pack and Unpack
 * convert the object through Boxers and MsgPack.
 */
using System.Security;

namespace SolteRex
{
	public class GmsvPvPContestData
	{
	  public	PvPContestUID		contestUID	= new PvPContestUID();
	  public	PvPScheduleId		scheduleID	= new PvPScheduleId();
	  public	MapId		mapID	= new MapId();
	  public	ServerTime		beginDateTime	= new ServerTime();
	  public	ServerTime		endDateTime	= new ServerTime();

	  public	void	clear()
	  {
	    // 送る方と受信する方は初期化が同じでなければらん
	    contestUID = new PvPContestUID();
	    scheduleID = new PvPScheduleId();
	    mapID = new MapId();
	    beginDateTime = new ServerTime();
	    endDateTime = new ServerTime();
	    
	  }
		public	byte[]	Pack()
		{
			return	MsgPackEncoder.Encode( Boxers.Box_GmsvPvPContestData(this) );
		}
		static public GmsvPvPContestData Unpack(byte[] bin)
		{
			GmsvPvPContestData	item;
			Boxers.Unbox_GmsvPvPContestData( out item, MsgPackDecoder.Decode(bin) );
			return	item;
		}
	}
}
