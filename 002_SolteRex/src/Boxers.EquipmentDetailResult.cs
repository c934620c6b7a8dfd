/*
 * Wraps a GmsvEquipmentDetailResult as a one-slot object[] holding its itemDetail. It unwraps by
 * reading slot 0 of the IDecoded's array through Unbox_t_ItemData. The single field is still kept
 * inside its own array, so the boxed shape is a list of one rather than the bare item. The array
 * overloads build one such wrapper per element and keep input order.
 */
using System.Linq;

namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out GmsvEquipmentDetailResult x, IDecoded o) {
			x = new GmsvEquipmentDetailResult();
			var data = o.UnboxArray();
			// Only index 0 is read, so any further entries in the decoded array are ignored.
			Unbox_t_ItemData(out x.itemDetail, data[0]);
		}
		public static void Unbox(out GmsvEquipmentDetailResult[] x, IDecoded o) {
			var data = o.UnboxArray();
			x = new GmsvEquipmentDetailResult[data.Length];
			for (var i = 0; i < data.Length; ++i) {
				Unbox_GmsvEquipmentDetailResult(out x[i], data[i]);
			}
		}
		public static void Unbox_GmsvEquipmentDetailResult(out GmsvEquipmentDetailResult x, IDecoded o) {
			x = new GmsvEquipmentDetailResult();
			var data = o.UnboxArray();
			Unbox_t_ItemData(out x.itemDetail, data[0]);
		}
		public static void Unbox_GmsvEquipmentDetailResult(out GmsvEquipmentDetailResult[] x, IDecoded o) {
			var data = o.UnboxArray();
			x = new GmsvEquipmentDetailResult[data.Length];
			for (var i = 0; i < data.Length; ++i) {
				Unbox_GmsvEquipmentDetailResult(out x[i], data[i]);
			}
		}
		public static object Box(GmsvEquipmentDetailResult x) {
			return new object[] {
			Box_t_ItemData(x.itemDetail)
		};
		}
		public static object Box(GmsvEquipmentDetailResult[] x) {
			return x.Select(y => Box_GmsvEquipmentDetailResult(y)).ToArray();
		}
		public static object Box_GmsvEquipmentDetailResult(GmsvEquipmentDetailResult x) {
			return new object[] {
			Box_t_ItemData(x.itemDetail)
		};
		}
		public static object Box_GmsvEquipmentDetailResult(GmsvEquipmentDetailResult[] x) {
			return x.Select(y => Box_GmsvEquipmentDetailResult(y)).ToArray();
		}
	}
}
