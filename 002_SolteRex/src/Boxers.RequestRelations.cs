/*
 * Converts GmsvRequestRelations to and from an empty positional array. Boxing writes no entries,
 * and unboxing constructs a new instance without reading any. The array overloads keep lengths
 * equal and hand each element to Unbox_GmsvRequestRelations or Box_GmsvRequestRelations.
 */
using System.Linq;
using SolteRex;
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out global::SolteRex.GmsvRequestRelations x, IDecoded o) {
			x = new global::SolteRex.GmsvRequestRelations();
			IDecoded[] a = o.UnboxArray();
		}
		public static void Unbox(out global::SolteRex.GmsvRequestRelations[] x, IDecoded o){
			// The result array is sized from the decoded array first, so that each slot can be
			// passed as an out argument to the single-value Unbox.
			var a = o.UnboxArray();
			x = new global::SolteRex.GmsvRequestRelations[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_GmsvRequestRelations(out x[c], a[c]);
		}
		public static void Unbox_GmsvRequestRelations(out global::SolteRex.GmsvRequestRelations x, IDecoded o) {
			x = new global::SolteRex.GmsvRequestRelations();
			IDecoded[] a = o.UnboxArray();
		}
		public static void Unbox_GmsvRequestRelations(out global::SolteRex.GmsvRequestRelations[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.GmsvRequestRelations[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_GmsvRequestRelations(out x[c], a[c]);
		}
		public static object Box(global::SolteRex.GmsvRequestRelations x) {
			// Gives the same empty result as Box_GmsvRequestRelations, so the two overloads must
			// stay in step.
			return new object[]{};
		}
		public static object Box(global::SolteRex.GmsvRequestRelations[] x){
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_GmsvRequestRelations(y)));
		}
		public static object Box_GmsvRequestRelations(global::SolteRex.GmsvRequestRelations x) {
			return new object[]{};
		}
		public static object Box_GmsvRequestRelations(global::SolteRex.GmsvRequestRelations[] x){
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_GmsvRequestRelations(y)));
		}
	}
}
