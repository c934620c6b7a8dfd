/*
 * Converts GmsvHaveNeedfulStaminaOfSelectedDestinationPvP to and from a three-slot positional
 * array: slot 0 holds m_uid, slot 1 holds m_id and slot 2 holds m_mapId. Unbox reads the slots in
 * that order through the per-type Unbox_ helpers, and Box emits them in the same order, so both
 * sides must change together. The array overloads convert each element through the type-suffixed
 * single-item methods. The plain and suffixed overloads share identical bodies.
 */
using System.Linq;
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox( out GmsvHaveNeedfulStaminaOfSelectedDestinationPvP x, IDecoded o ) {
			x = new GmsvHaveNeedfulStaminaOfSelectedDestinationPvP();
			var a = o.UnboxArray();
			// The quoted names are only labels. Fields are bound by index, so the indices here
			// must match the order of the elements built in Box.
			Unbox_PvPContestUID( out x.m_uid, a[ 0 ] /* "uid" */ );
			Unbox_PvPScheduleId( out x.m_id, a[ 1 ] /* "id" */ );
			Unbox_MapId( out x.m_mapId, a[ 2 ] /* "mapId" */ );
		}
		public static void Unbox( out GmsvHaveNeedfulStaminaOfSelectedDestinationPvP[] x, IDecoded o ) {
			var a = o.UnboxArray();
			// An empty decoded array gives an empty result array, not null.
			x = new GmsvHaveNeedfulStaminaOfSelectedDestinationPvP[ a.Length ];
			for ( var i = 0; i < a.Length; ++i ) {
				Unbox_GmsvHaveNeedfulStaminaOfSelectedDestinationPvP( out x[ i ], a[ i ] );
			}
		}
		public static void Unbox_GmsvHaveNeedfulStaminaOfSelectedDestinationPvP( out GmsvHaveNeedfulStaminaOfSelectedDestinationPvP x, IDecoded o ) {
			x = new GmsvHaveNeedfulStaminaOfSelectedDestinationPvP();
			var a = o.UnboxArray();
			Unbox_PvPContestUID( out x.m_uid, a[ 0 ] /* "uid" */ );
			Unbox_PvPScheduleId( out x.m_id, a[ 1 ] /* "id" */ );
			Unbox_MapId( out x.m_mapId, a[ 2 ] /* "mapId" */ );
		}
		public static void Unbox_GmsvHaveNeedfulStaminaOfSelectedDestinationPvP( out GmsvHaveNeedfulStaminaOfSelectedDestinationPvP[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvHaveNeedfulStaminaOfSelectedDestinationPvP[ a.Length ];
			for ( var i = 0; i < a.Length; ++i ) {
				Unbox_GmsvHaveNeedfulStaminaOfSelectedDestinationPvP( out x[ i ], a[ i ] );
			}
		}
		public static object Box( GmsvHaveNeedfulStaminaOfSelectedDestinationPvP x ) {
			// The order of this list defines the layout that Unbox reads back: [uid, id, mapId].
			return new object[] {
				Box_PvPContestUID( x.m_uid ),
				Box_PvPScheduleId( x.m_id ),
				Box_MapId( x.m_mapId ),
			};
		}
		public static object Box( GmsvHaveNeedfulStaminaOfSelectedDestinationPvP[] x ) {
			return x.Select( y => Box_GmsvHaveNeedfulStaminaOfSelectedDestinationPvP( y ) ).ToArray();
		}
		public static object Box_GmsvHaveNeedfulStaminaOfSelectedDestinationPvP( GmsvHaveNeedfulStaminaOfSelectedDestinationPvP x ) {
			return new object[] {
				Box_PvPContestUID( x.m_uid ),
				Box_PvPScheduleId( x.m_id ),
				Box_MapId( x.m_mapId ),
			};
		}
		public static object Box_GmsvHaveNeedfulStaminaOfSelectedDestinationPvP( GmsvHaveNeedfulStaminaOfSelectedDestinationPvP[] x ) {
			return x.Select( y => Box_GmsvHaveNeedfulStaminaOfSelectedDestinationPvP( y ) ).ToArray();
		}
	}
}
