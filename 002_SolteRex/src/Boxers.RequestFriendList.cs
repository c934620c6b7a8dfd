/*
 * Converts GmsvRequestFriendList to and from an object array that has no entries. Unboxing only
 * creates a new instance after splitting the input with UnboxArray. The array overloads apply the
 * single-value forms per element.
 */
using System.Linq;
using SolteRex;
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out global::SolteRex.GmsvRequestFriendList x, IDecoded o) {
			x = new global::SolteRex.GmsvRequestFriendList();
			// The decoded array is never indexed, so any length, including zero, yields a newly
			// constructed instance.
			IDecoded[] a = o.UnboxArray();
		}
		public static void Unbox(out global::SolteRex.GmsvRequestFriendList[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.GmsvRequestFriendList[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_GmsvRequestFriendList(out x[c], a[c]);
		}
		public static void Unbox_GmsvRequestFriendList(out global::SolteRex.GmsvRequestFriendList x, IDecoded o) {
			x = new global::SolteRex.GmsvRequestFriendList();
			IDecoded[] a = o.UnboxArray();
		}
		public static void Unbox_GmsvRequestFriendList(out global::SolteRex.GmsvRequestFriendList[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.GmsvRequestFriendList[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_GmsvRequestFriendList(out x[c], a[c]);
		}
		public static object Box(global::SolteRex.GmsvRequestFriendList x) {
			// Every instance boxes to a new zero-length object array, whatever state it holds.
			return new object[]{};
		}
		public static object Box(global::SolteRex.GmsvRequestFriendList[] x){
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_GmsvRequestFriendList(y)));
		}
		public static object Box_GmsvRequestFriendList(global::SolteRex.GmsvRequestFriendList x) {
			return new object[]{};
		}
		public static object Box_GmsvRequestFriendList(global::SolteRex.GmsvRequestFriendList[] x){
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_GmsvRequestFriendList(y)));
		}
	}
}
