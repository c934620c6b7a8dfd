/*
 * Converts GmsvGuildLobbyEntryFailure to and from a three-slot positional array: slot 0 is the
 * matching-result reason, slot 1 the kicked remaining time and slot 2 the leader's character UID.
 * Unbox reads each slot through its per-type helper, and Box writes the slots back in the same
 * order. The array overloads convert each element through the suffixed single-item methods.
 */
using System.Linq;
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox( out GmsvGuildLobbyEntryFailure x, IDecoded o ) {
			x = new GmsvGuildLobbyEntryFailure();
			var a = o.UnboxArray();
			// All three slots are read whatever the reason, so the decoded array must carry every
			// slot. A two-slot array throws IndexOutOfRangeException at a[2].
			Unbox_e_MatchingResult( out x.m_reason, a[ 0 ] /* "reason" */ );
			Unbox_ServerTime( out x.m_kickedRemainingTime, a[ 1 ] /* "kickedRemainingTime" */ );
			Unbox_CharacterUID( out x.m_leaderCUID, a[ 2 ] /* "leaderCUID" */ );
		}
		public static void Unbox( out GmsvGuildLobbyEntryFailure[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvGuildLobbyEntryFailure[ a.Length ];
			for ( var i = 0; i < a.Length; ++i ) {
				Unbox_GmsvGuildLobbyEntryFailure( out x[ i ], a[ i ] );
			}
		}
		public static void Unbox_GmsvGuildLobbyEntryFailure( out GmsvGuildLobbyEntryFailure x, IDecoded o ) {
			x = new GmsvGuildLobbyEntryFailure();
			var a = o.UnboxArray();
			Unbox_e_MatchingResult( out x.m_reason, a[ 0 ] /* "reason" */ );
			Unbox_ServerTime( out x.m_kickedRemainingTime, a[ 1 ] /* "kickedRemainingTime" */ );
			Unbox_CharacterUID( out x.m_leaderCUID, a[ 2 ] /* "leaderCUID" */ );
		}
		public static void Unbox_GmsvGuildLobbyEntryFailure( out GmsvGuildLobbyEntryFailure[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvGuildLobbyEntryFailure[ a.Length ];
			for ( var i = 0; i < a.Length; ++i ) {
				Unbox_GmsvGuildLobbyEntryFailure( out x[ i ], a[ i ] );
			}
		}
		public static object Box( GmsvGuildLobbyEntryFailure x ) {
			// Every field is boxed unconditionally. This keeps the output length fixed at three,
			// matching the indices Unbox reads.
			return new object[] {
				Box_e_MatchingResult( x.m_reason ),
				Box_ServerTime( x.m_kickedRemainingTime ),
				Box_CharacterUID( x.m_leaderCUID ),
			};
		}
		public static object Box( GmsvGuildLobbyEntryFailure[] x ) {
			return x.Select( y => Box_GmsvGuildLobbyEntryFailure( y ) ).ToArray();
		}
		public static object Box_GmsvGuildLobbyEntryFailure( GmsvGuildLobbyEntryFailure x ) {
			return new object[] {
				Box_e_MatchingResult( x.m_reason ),
				Box_ServerTime( x.m_kickedRemainingTime ),
				Box_CharacterUID( x.m_leaderCUID ),
			};
		}
		public static object Box_GmsvGuildLobbyEntryFailure( GmsvGuildLobbyEntryFailure[] x ) {
			return x.Select( y => Box_GmsvGuildLobbyEntryFailure( y ) ).ToArray();
		}
	}
}
