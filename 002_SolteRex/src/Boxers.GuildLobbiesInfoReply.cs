/*
 * Converts GmsvGuildLobbiesInfoReply to and from a two-slot positional array: slot 0 is the
 * request result and slot 1 is the guild lobby info. Unbox hands each slot to its per-type helper,
 * and Box builds an object[] in the same order, so the two layouts stay symmetric. The array
 * overloads convert element by element through the suffixed single-item methods.
 */
using System.Linq;
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox( out GmsvGuildLobbiesInfoReply x, IDecoded o ) {
			x = new GmsvGuildLobbiesInfoReply();
			var a = o.UnboxArray();
			Unbox_e_GuildLobbiesInfoRequestResult( out x.m_result, a[ 0 ] /* "result" */ );
			// This call goes to whichever Unbox_t_GuildLobbyInfo overload matches the declared
			// type of m_guildLobbiesInfo, single or array. Both overloads call UnboxArray on the
			// slot, so slot 1 must itself be a nested array.
			Unbox_t_GuildLobbyInfo( out x.m_guildLobbiesInfo, a[ 1 ] /* "guildLobbiesInfo" */ );
		}
		public static void Unbox( out GmsvGuildLobbiesInfoReply[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvGuildLobbiesInfoReply[ a.Length ];
			for ( var i = 0; i < a.Length; ++i ) {
				Unbox_GmsvGuildLobbiesInfoReply( out x[ i ], a[ i ] );
			}
		}
		public static void Unbox_GmsvGuildLobbiesInfoReply( out GmsvGuildLobbiesInfoReply x, IDecoded o ) {
			x = new GmsvGuildLobbiesInfoReply();
			var a = o.UnboxArray();
			Unbox_e_GuildLobbiesInfoRequestResult( out x.m_result, a[ 0 ] /* "result" */ );
			Unbox_t_GuildLobbyInfo( out x.m_guildLobbiesInfo, a[ 1 ] /* "guildLobbiesInfo" */ );
		}
		public static void Unbox_GmsvGuildLobbiesInfoReply( out GmsvGuildLobbiesInfoReply[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvGuildLobbiesInfoReply[ a.Length ];
			for ( var i = 0; i < a.Length; ++i ) {
				Unbox_GmsvGuildLobbiesInfoReply( out x[ i ], a[ i ] );
			}
		}
		/// <summary>
		/// The slot order [result, guildLobbiesInfo] must mirror the indices that Unbox reads.
		/// </summary>
		public static object Box( GmsvGuildLobbiesInfoReply x ) {
			return new object[] {
				Box_e_GuildLobbiesInfoRequestResult( x.m_result ),
				Box_t_GuildLobbyInfo( x.m_guildLobbiesInfo ),
			};
		}
		public static object Box( GmsvGuildLobbiesInfoReply[] x ) {
			return x.Select( y => Box_GmsvGuildLobbiesInfoReply( y ) ).ToArray();
		}
		public static object Box_GmsvGuildLobbiesInfoReply( GmsvGuildLobbiesInfoReply x ) {
			return new object[] {
				Box_e_GuildLobbiesInfoRequestResult( x.m_result ),
				Box_t_GuildLobbyInfo( x.m_guildLobbiesInfo ),
			};
		}
		public static object Box_GmsvGuildLobbiesInfoReply( GmsvGuildLobbiesInfoReply[] x ) {
			return x.Select( y => Box_GmsvGuildLobbiesInfoReply( y ) ).ToArray();
		}
	}
}
