/*
 * Converts t_GuideDataList to and from a one-element object array whose index 0 holds the boxed
 * data value, passed through the t_GuideData converters. The array overloads repeat the
 * per-element pattern: Select then ToArray when boxing, and a sized allocation with an indexed
 * loop when unboxing.
 */
using System.Linq;
using SolteRex;
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out global::SolteRex.t_GuideDataList x, IDecoded o) {
			x = new global::SolteRex.t_GuideDataList();
			IDecoded[] a = o.UnboxArray();
			// This passes a[0] to the Unbox_t_GuideData overload that matches the declared type of
			// data, so that overload, not this method, decides how the nested value is split.
			Unbox_t_GuideData(out x.data, a[0]);
		}
		public static void Unbox(out global::SolteRex.t_GuideDataList[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.t_GuideDataList[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_t_GuideDataList(out x[c], a[c]);
		}
		public static void Unbox_t_GuideDataList(out global::SolteRex.t_GuideDataList x, IDecoded o) {
			x = new global::SolteRex.t_GuideDataList();
			IDecoded[] a = o.UnboxArray();
			Unbox_t_GuideData(out x.data, a[0]);
		}
		public static void Unbox_t_GuideDataList(out global::SolteRex.t_GuideDataList[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.t_GuideDataList[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_t_GuideDataList(out x[c], a[c]);
		}
		public static object Box(global::SolteRex.t_GuideDataList x) {
			return new object[]{Box_t_GuideData(x.data)};
		}
		public static object Box(global::SolteRex.t_GuideDataList[] x){
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_t_GuideDataList(y)));
		}
		public static object Box_t_GuideDataList(global::SolteRex.t_GuideDataList x) {
			return new object[]{Box_t_GuideData(x.data)};
		}
		public static object Box_t_GuideDataList(global::SolteRex.t_GuideDataList[] x){
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_t_GuideDataList(y)));
		}
	}
}
