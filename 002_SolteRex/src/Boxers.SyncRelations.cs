/*
 * Converts GmsvSyncRelations to and from a one-element object array whose index 0 holds the boxed
 * relations value, which Box_RelationInfo and Unbox_RelationInfo handle. The single-value
 * overloads come in pairs with identical bodies. The array overloads walk the input in index
 * order, one call per element.
 */
using System.Linq;
using SolteRex;
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out global::SolteRex.GmsvSyncRelations x, IDecoded o) {
			x = new global::SolteRex.GmsvSyncRelations();
			IDecoded[] a = o.UnboxArray();
			// The relations field is filled only from index 0, so an empty decoded array throws
			// IndexOutOfRangeException before the field is set.
			Unbox_RelationInfo(out x.relations, a[0]);
		}
		public static void Unbox(out global::SolteRex.GmsvSyncRelations[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.GmsvSyncRelations[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_GmsvSyncRelations(out x[c], a[c]);
		}
		public static void Unbox_GmsvSyncRelations(out global::SolteRex.GmsvSyncRelations x, IDecoded o) {
			x = new global::SolteRex.GmsvSyncRelations();
			IDecoded[] a = o.UnboxArray();
			Unbox_RelationInfo(out x.relations, a[0]);
		}
		public static void Unbox_GmsvSyncRelations(out global::SolteRex.GmsvSyncRelations[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.GmsvSyncRelations[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_GmsvSyncRelations(out x[c], a[c]);
		}
		public static object Box(global::SolteRex.GmsvSyncRelations x) {
			return new object[]{Box_RelationInfo(x.relations)};
		}
		public static object Box(global::SolteRex.GmsvSyncRelations[] x){
			// The lambda calls the overload named Box_GmsvSyncRelations, so an edit to Box alone
			// does not change how arrays are boxed.
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_GmsvSyncRelations(y)));
		}
		public static object Box_GmsvSyncRelations(global::SolteRex.GmsvSyncRelations x) {
			return new object[]{Box_RelationInfo(x.relations)};
		}
		public static object Box_GmsvSyncRelations(global::SolteRex.GmsvSyncRelations[] x){
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_GmsvSyncRelations(y)));
		}
	}
}
