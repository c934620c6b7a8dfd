/*
 * Converts t_GuildLobbyInfo to and from a two-slot positional array of uints: slot 0 is
 * memberCount and slot 1 is limitCount. Unbox reads them through Unbox_uint in that order, and Box
 * writes them back the same way. GmsvGuildLobbiesInfoReply reaches this code for its lobby-info
 * slot. The array overloads map each element through the suffixed single-item methods.
 */
using System.Linq;
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox( out t_GuildLobbyInfo x, IDecoded o ) {
			x = new t_GuildLobbyInfo();
			var a = o.UnboxArray();
			// No relation between the two counts is enforced here, so memberCount may exceed
			// limitCount after unboxing.
			Unbox_uint( out x.m_memberCount, a[ 0 ] /* "memberCount" */ );
			Unbox_uint( out x.m_limitCount, a[ 1 ] /* "limitCount" */ );
		}
		public static void Unbox( out t_GuildLobbyInfo[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new t_GuildLobbyInfo[ a.Length ];
			for ( var i = 0; i < a.Length; ++i ) {
				Unbox_t_GuildLobbyInfo( out x[ i ], a[ i ] );
			}
		}
		public static void Unbox_t_GuildLobbyInfo( out t_GuildLobbyInfo x, IDecoded o ) {
			x = new t_GuildLobbyInfo();
			var a = o.UnboxArray();
			Unbox_uint( out x.m_memberCount, a[ 0 ] /* "memberCount" */ );
			Unbox_uint( out x.m_limitCount, a[ 1 ] /* "limitCount" */ );
		}
		public static void Unbox_t_GuildLobbyInfo( out t_GuildLobbyInfo[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new t_GuildLobbyInfo[ a.Length ];
			for ( var i = 0; i < a.Length; ++i ) {
				Unbox_t_GuildLobbyInfo( out x[ i ], a[ i ] );
			}
		}
		public static object Box( t_GuildLobbyInfo x ) {
			// Four members against a limit of eight box to [Box_uint(4), Box_uint(8)].
			return new object[] {
				Box_uint( x.m_memberCount ),
				Box_uint( x.m_limitCount ),
			};
		}
		public static object Box( t_GuildLobbyInfo[] x ) {
			return x.Select( y => Box_t_GuildLobbyInfo( y ) ).ToArray();
		}
		public static object Box_t_GuildLobbyInfo( t_GuildLobbyInfo x ) {
			return new object[] {
				Box_uint( x.m_memberCount ),
				Box_uint( x.m_limitCount ),
			};
		}
		public static object Box_t_GuildLobbyInfo( t_GuildLobbyInfo[] x ) {
			return x.Select( y => Box_t_GuildLobbyInfo( y ) ).ToArray();
		}
	}
}
