/*
 * Converts GmsvRequestFriendRequestList to and from an empty object array, since neither its Box
 * nor its Unbox methods touch any field. An array of it boxes to an array of empty arrays, one per
 * element, and unboxes to an array of new instances sized to the decoded length.
 */
using System.Linq;
using SolteRex;
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out global::SolteRex.GmsvRequestFriendRequestList x, IDecoded o) {
			x = new global::SolteRex.GmsvRequestFriendRequestList();
			// The input o still goes through UnboxArray before the method returns, and no element
			// of the result is read.
			IDecoded[] a = o.UnboxArray();
		}
		public static void Unbox(out global::SolteRex.GmsvRequestFriendRequestList[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.GmsvRequestFriendRequestList[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_GmsvRequestFriendRequestList(out x[c], a[c]);
		}
		public static void Unbox_GmsvRequestFriendRequestList(out global::SolteRex.GmsvRequestFriendRequestList x, IDecoded o) {
			x = new global::SolteRex.GmsvRequestFriendRequestList();
			IDecoded[] a = o.UnboxArray();
		}
		public static void Unbox_GmsvRequestFriendRequestList(out global::SolteRex.GmsvRequestFriendRequestList[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.GmsvRequestFriendRequestList[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_GmsvRequestFriendRequestList(out x[c], a[c]);
		}
		public static object Box(global::SolteRex.GmsvRequestFriendRequestList x) {
			return new object[]{};
		}
		public static object Box(global::SolteRex.GmsvRequestFriendRequestList[] x){
			// For example, two elements box to an object array holding two empty object arrays.
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_GmsvRequestFriendRequestList(y)));
		}
		public static object Box_GmsvRequestFriendRequestList(global::SolteRex.GmsvRequestFriendRequestList x) {
			return new object[]{};
		}
		public static object Box_GmsvRequestFriendRequestList(global::SolteRex.GmsvRequestFriendRequestList[] x){
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_GmsvRequestFriendRequestList(y)));
		}
	}
}
