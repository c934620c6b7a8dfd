/*
 * Converts GmsvGuildLobbyDestinationSelect to and from a one-slot positional array. That slot
 * holds the t_LobbyDestination, which is itself boxed as a nested [mapId, dungeonId] array. Unbox
 * and Box hand the slot to the t_LobbyDestination converters, so a change to the destination
 * layout reaches this message without edits here. The array overloads convert each element through
 * the suffixed single-item methods.
 */
using System.Linq;
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox( out GmsvGuildLobbyDestinationSelect x, IDecoded o ) {
			x = new GmsvGuildLobbyDestinationSelect();
			var a = o.UnboxArray();
			// Only slot 0 is read. It must be a nested decoded array, because
			// Unbox_t_LobbyDestination calls UnboxArray on it.
			Unbox_t_LobbyDestination( out x.m_destination, a[ 0 ] /* "destination" */ );
		}
		public static void Unbox( out GmsvGuildLobbyDestinationSelect[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvGuildLobbyDestinationSelect[ a.Length ];
			for ( var i = 0; i < a.Length; ++i ) {
				Unbox_GmsvGuildLobbyDestinationSelect( out x[ i ], a[ i ] );
			}
		}
		public static void Unbox_GmsvGuildLobbyDestinationSelect( out GmsvGuildLobbyDestinationSelect x, IDecoded o ) {
			x = new GmsvGuildLobbyDestinationSelect();
			var a = o.UnboxArray();
			Unbox_t_LobbyDestination( out x.m_destination, a[ 0 ] /* "destination" */ );
		}
		public static void Unbox_GmsvGuildLobbyDestinationSelect( out GmsvGuildLobbyDestinationSelect[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvGuildLobbyDestinationSelect[ a.Length ];
			for ( var i = 0; i < a.Length; ++i ) {
				Unbox_GmsvGuildLobbyDestinationSelect( out x[ i ], a[ i ] );
			}
		}
		public static object Box( GmsvGuildLobbyDestinationSelect x ) {
			// A destination boxes to an object[] holding one nested object[], which is built from
			// the boxed map id and dungeon id.
			return new object[] {
				Box_t_LobbyDestination( x.m_destination ),
			};
		}
		public static object Box( GmsvGuildLobbyDestinationSelect[] x ) {
			return x.Select( y => Box_GmsvGuildLobbyDestinationSelect( y ) ).ToArray();
		}
		public static object Box_GmsvGuildLobbyDestinationSelect( GmsvGuildLobbyDestinationSelect x ) {
			return new object[] {
				Box_t_LobbyDestination( x.m_destination ),
			};
		}
		public static object Box_GmsvGuildLobbyDestinationSelect( GmsvGuildLobbyDestinationSelect[] x ) {
			return x.Select( y => Box_GmsvGuildLobbyDestinationSelect( y ) ).ToArray();
		}
	}
}
