/*
 * Converts t_LobbyDestination to and from a two-slot positional array: slot 0 is the map id and
 * slot 1 the dungeon id. The destination-select and stamina messages nest this layout in their own
 * slot 0 by calling these converters. The array overloads map each element through the suffixed
 * single-item methods, and the plain and suffixed overloads have identical bodies.
 */
using System.Linq;
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox( out t_LobbyDestination x, IDecoded o ) {
			x = new t_LobbyDestination();
			var a = o.UnboxArray();
			// The map id comes before the dungeon id. Reversing the order here or in Box alone
			// would make a round trip swap the two ids.
			Unbox_MapId( out x.m_mapId, a[ 0 ] /* "mapId" */ );
			Unbox_DungeonId( out x.m_dungeonId, a[ 1 ] /* "dungeonId" */ );
		}
		public static void Unbox( out t_LobbyDestination[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new t_LobbyDestination[ a.Length ];
			for ( var i = 0; i < a.Length; ++i ) {
				Unbox_t_LobbyDestination( out x[ i ], a[ i ] );
			}
		}
		public static void Unbox_t_LobbyDestination( out t_LobbyDestination x, IDecoded o ) {
			x = new t_LobbyDestination();
			var a = o.UnboxArray();
			Unbox_MapId( out x.m_mapId, a[ 0 ] /* "mapId" */ );
			Unbox_DungeonId( out x.m_dungeonId, a[ 1 ] /* "dungeonId" */ );
		}
		public static void Unbox_t_LobbyDestination( out t_LobbyDestination[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new t_LobbyDestination[ a.Length ];
			for ( var i = 0; i < a.Length; ++i ) {
				Unbox_t_LobbyDestination( out x[ i ], a[ i ] );
			}
		}
		public static object Box( t_LobbyDestination x ) {
			return new object[] {
				Box_MapId( x.m_mapId ),
				Box_DungeonId( x.m_dungeonId ),
			};
		}
		public static object Box( t_LobbyDestination[] x ) {
			return x.Select( y => Box_t_LobbyDestination( y ) ).ToArray();
		}
		public static object Box_t_LobbyDestination( t_LobbyDestination x ) {
			return new object[] {
				Box_MapId( x.m_mapId ),
				Box_DungeonId( x.m_dungeonId ),
			};
		}
		public static object Box_t_LobbyDestination( t_LobbyDestination[] x ) {
			// An empty destination array boxes to an empty object[].
			return x.Select( y => Box_t_LobbyDestination( y ) ).ToArray();
		}
	}
}
