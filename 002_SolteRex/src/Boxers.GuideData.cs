/*
 * Converts t_GuideData to and from a three-element object array holding kind, priority and group
 * as boxed ints at indices 0, 1 and 2. The Unbox and Box methods come in pairs with identical
 * bodies. The array forms call the single-value converters element by element.
 */
using System.Linq;
using SolteRex;
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out global::SolteRex.t_GuideData x, IDecoded o) {
			x = new global::SolteRex.t_GuideData();
			IDecoded[] a = o.UnboxArray();
			// Fields are read by fixed position, so the decoded array needs three entries, and a
			// two-entry array throws IndexOutOfRangeException when index 2 is read.
			Unbox_int(out x.kind, a[0]);
			Unbox_int(out x.priority, a[1]);
			Unbox_int(out x.group, a[2]);
		}
		public static void Unbox(out global::SolteRex.t_GuideData[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.t_GuideData[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_t_GuideData(out x[c], a[c]);
		}
		public static void Unbox_t_GuideData(out global::SolteRex.t_GuideData x, IDecoded o) {
			x = new global::SolteRex.t_GuideData();
			IDecoded[] a = o.UnboxArray();
			Unbox_int(out x.kind, a[0]);
			Unbox_int(out x.priority, a[1]);
			Unbox_int(out x.group, a[2]);
		}
		public static void Unbox_t_GuideData(out global::SolteRex.t_GuideData[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.t_GuideData[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_t_GuideData(out x[c], a[c]);
		}
		public static object Box(global::SolteRex.t_GuideData x) {
			// The order kind, priority, group must stay the same as the indices the Unbox methods
			// read.
			return new object[]{Box_int(x.kind), Box_int(x.priority), Box_int(x.group)};
		}
		public static object Box(global::SolteRex.t_GuideData[] x){
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_t_GuideData(y)));
		}
		public static object Box_t_GuideData(global::SolteRex.t_GuideData x) {
			return new object[]{Box_int(x.kind), Box_int(x.priority), Box_int(x.group)};
		}
		public static object Box_t_GuideData(global::SolteRex.t_GuideData[] x){
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_t_GuideData(y)));
		}
	}
}
