/*
 * Boxes GmsvOccur as a two-slot array of uints, [m_occuredId, m_triggerStateFlag]. Arrays of it
 * are converted element by element in both directions.
 */
using System.Linq;
namespace SolteRex {
	public static partial class Boxers {
		public static object Box( GmsvOccur x ) {
			return new object[] {
				Box_uint( x.m_occuredId ),
				Box_uint( x.m_triggerStateFlag ),
			};
		}
		/// <summary>
		/// Each element is passed to the single-item Unbox_GmsvOccur. An empty input gives an empty
		/// array.
		/// </summary>
		public static void Unbox_GmsvOccur( out GmsvOccur[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvOccur[ a.Length ];
			for ( var i = 0; i < a.Length; ++i ) {
				Unbox_GmsvOccur( out x[ i ], a[ i ] );
			}
		}
		public static object Box_GmsvOccur( GmsvOccur x ) {
			return new object[] {
				Box_uint( x.m_occuredId ),
				Box_uint( x.m_triggerStateFlag ),
			};
		}
		public static object Box_GmsvOccur( GmsvOccur[] x ) {
			return x.Select( y => Box_GmsvOccur( y ) ).ToArray();
		}
		public static object Box( GmsvOccur[] x ) {
			return x.Select( y => Box_GmsvOccur( y ) ).ToArray();
		}
	}
}
