/*
 * Converts GmsvGuildLobbyEntryRequest to and from a one-slot positional array that holds
 * m_lobbyIndex as a uint. Unbox reads slot 0 through Unbox_uint, and Box emits Box_uint of the
 * field as the only element. The array overloads convert element by element through the suffixed
 * single-item methods.
 */
using System.Linq;
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox( out GmsvGuildLobbyEntryRequest x, IDecoded o ) {
			x = new GmsvGuildLobbyEntryRequest();
			var a = o.UnboxArray();
			// The index is compared to no bound here. Whatever uint slot 0 decodes to is stored as
			// it is.
			Unbox_uint( out x.m_lobbyIndex, a[ 0 ] /* "lobbyIndex" */ );
		}
		public static void Unbox( out GmsvGuildLobbyEntryRequest[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvGuildLobbyEntryRequest[ a.Length ];
			for ( var i = 0; i < a.Length; ++i ) {
				Unbox_GmsvGuildLobbyEntryRequest( out x[ i ], a[ i ] );
			}
		}
		public static void Unbox_GmsvGuildLobbyEntryRequest( out GmsvGuildLobbyEntryRequest x, IDecoded o ) {
			x = new GmsvGuildLobbyEntryRequest();
			var a = o.UnboxArray();
			Unbox_uint( out x.m_lobbyIndex, a[ 0 ] /* "lobbyIndex" */ );
		}
		public static void Unbox_GmsvGuildLobbyEntryRequest( out GmsvGuildLobbyEntryRequest[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvGuildLobbyEntryRequest[ a.Length ];
			for ( var i = 0; i < a.Length; ++i ) {
				Unbox_GmsvGuildLobbyEntryRequest( out x[ i ], a[ i ] );
			}
		}
		public static object Box( GmsvGuildLobbyEntryRequest x ) {
			return new object[] {
				Box_uint( x.m_lobbyIndex ),
			};
		}
		public static object Box( GmsvGuildLobbyEntryRequest[] x ) {
			// Requests with indices 0 and 3 box to two one-element arrays, [Box_uint(0)] and
			// [Box_uint(3)], in that order.
			return x.Select( y => Box_GmsvGuildLobbyEntryRequest( y ) ).ToArray();
		}
		public static object Box_GmsvGuildLobbyEntryRequest( GmsvGuildLobbyEntryRequest x ) {
			return new object[] {
				Box_uint( x.m_lobbyIndex ),
			};
		}
		public static object Box_GmsvGuildLobbyEntryRequest( GmsvGuildLobbyEntryRequest[] x ) {
			return x.Select( y => Box_GmsvGuildLobbyEntryRequest( y ) ).ToArray();
		}
	}
}
