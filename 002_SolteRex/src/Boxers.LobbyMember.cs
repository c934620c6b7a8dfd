/*
 * Converts t_LobbyMember to and from a four-slot positional array holding, in order, the character
 * UID, the best arrival map id, the member status and the leader flag. Unbox reads each slot
 * through its per-type helper, and Box writes them back in the same order. The array overloads
 * convert each element through the suffixed single-item methods, so a list of members becomes an
 * array of nested four-slot arrays.
 */
using System.Linq;
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox( out t_LobbyMember x, IDecoded o ) {
			x = new t_LobbyMember();
			var a = o.UnboxArray();
			Unbox_CharacterUID( out x.m_cuid, a[ 0 ] /* "cuid" */ );
			Unbox_MapId( out x.m_bestArrivalMapId, a[ 1 ] /* "bestArrivalMapId" */ );
			Unbox_e_LobbyMemberStatus( out x.m_status, a[ 2 ] /* "status" */ );
			// The leader flag is the only field here without the m_ prefix. It is still bound by
			// position, to slot 3.
			Unbox_bool( out x.leader, a[ 3 ] /* "leader" */ );
		}
		public static void Unbox( out t_LobbyMember[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new t_LobbyMember[ a.Length ];
			for ( var i = 0; i < a.Length; ++i ) {
				Unbox_t_LobbyMember( out x[ i ], a[ i ] );
			}
		}
		public static void Unbox_t_LobbyMember( out t_LobbyMember x, IDecoded o ) {
			x = new t_LobbyMember();
			var a = o.UnboxArray();
			Unbox_CharacterUID( out x.m_cuid, a[ 0 ] /* "cuid" */ );
			Unbox_MapId( out x.m_bestArrivalMapId, a[ 1 ] /* "bestArrivalMapId" */ );
			Unbox_e_LobbyMemberStatus( out x.m_status, a[ 2 ] /* "status" */ );
			Unbox_bool( out x.leader, a[ 3 ] /* "leader" */ );
		}
		public static void Unbox_t_LobbyMember( out t_LobbyMember[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new t_LobbyMember[ a.Length ];
			for ( var i = 0; i < a.Length; ++i ) {
				Unbox_t_LobbyMember( out x[ i ], a[ i ] );
			}
		}
		public static object Box( t_LobbyMember x ) {
			return new object[] {
				Box_CharacterUID( x.m_cuid ),
				Box_MapId( x.m_bestArrivalMapId ),
				Box_e_LobbyMemberStatus( x.m_status ),
				Box_bool( x.leader ),
			};
		}
		public static object Box( t_LobbyMember[] x ) {
			// Three members box to an object[] of three inner arrays, each of length four.
			return x.Select( y => Box_t_LobbyMember( y ) ).ToArray();
		}
		public static object Box_t_LobbyMember( t_LobbyMember x ) {
			return new object[] {
				Box_CharacterUID( x.m_cuid ),
				Box_MapId( x.m_bestArrivalMapId ),
				Box_e_LobbyMemberStatus( x.m_status ),
				Box_bool( x.leader ),
			};
		}
		public static object Box_t_LobbyMember( t_LobbyMember[] x ) {
			return x.Select( y => Box_t_LobbyMember( y ) ).ToArray();
		}
	}
}
