/*
 * Unboxes GmsvGuildLobbyDestinationSelectPvP from a three-slot positional array read in the order
 * uid, id, mapId. Arrays of it are unboxed element by element through the type-suffixed Unbox.
 */
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox( out GmsvGuildLobbyDestinationSelectPvP x, IDecoded o ) {
			x = new GmsvGuildLobbyDestinationSelectPvP();
			var a = o.UnboxArray();
			Unbox_PvPContestUID( out x.m_uid, a[ 0 ] /* "uid" */ );
			Unbox_PvPScheduleId( out x.m_id, a[ 1 ] /* "id" */ );
			Unbox_MapId( out x.m_mapId, a[ 2 ] /* "mapId" */ );
		}
		public static void Unbox( out GmsvGuildLobbyDestinationSelectPvP[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvGuildLobbyDestinationSelectPvP[ a.Length ];
			for ( var i = 0; i < a.Length; ++i ) {
				Unbox_GmsvGuildLobbyDestinationSelectPvP( out x[ i ], a[ i ] );
			}
		}
	}
}
