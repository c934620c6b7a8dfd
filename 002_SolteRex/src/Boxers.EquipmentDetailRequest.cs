/*
 * Packs a GmsvEquipmentDetailRequest into a three-slot object[] and unpacks it again. targetUID is
 * at 0, itemUID (a ulong) is at 1, and dbPartitionNo (a uint) is at 2. Unbox reads the slots from
 * the IDecoded's array by fixed index, and Box writes them in that same order. The array versions
 * map each element through the named single-item methods, so an empty input array gives an empty
 * output.
 */
using System.Linq;

namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out GmsvEquipmentDetailRequest x, IDecoded o) {
			x = new GmsvEquipmentDetailRequest();
			var data = o.UnboxArray();
			Unbox_CharacterUID(out x.targetUID, data[0]);
			Unbox_ulong(out x.itemUID, data[1]);
			Unbox_uint(out x.dbPartitionNo, data[2]);
		}
		public static void Unbox(out GmsvEquipmentDetailRequest[] x, IDecoded o) {
			var data = o.UnboxArray();
			x = new GmsvEquipmentDetailRequest[data.Length];
			for (var i = 0; i < data.Length; ++i) {
				Unbox_GmsvEquipmentDetailRequest(out x[i], data[i]);
			}
		}
		public static void Unbox_GmsvEquipmentDetailRequest(out GmsvEquipmentDetailRequest x, IDecoded o) {
			x = new GmsvEquipmentDetailRequest();
			var data = o.UnboxArray();
			Unbox_CharacterUID(out x.targetUID, data[0]);
			Unbox_ulong(out x.itemUID, data[1]);
			// dbPartitionNo is read last, from index 2, so the decoded array must hold at least
			// three entries.
			Unbox_uint(out x.dbPartitionNo, data[2]);
		}
		public static void Unbox_GmsvEquipmentDetailRequest(out GmsvEquipmentDetailRequest[] x, IDecoded o) {
			var data = o.UnboxArray();
			x = new GmsvEquipmentDetailRequest[data.Length];
			for (var i = 0; i < data.Length; ++i) {
				Unbox_GmsvEquipmentDetailRequest(out x[i], data[i]);
			}
		}
		public static object Box(GmsvEquipmentDetailRequest x) {
			return new object[] {
			Box_CharacterUID(x.targetUID), 
			Box_ulong(x.itemUID), 
			Box_uint(x.dbPartitionNo)
		};
		}
		public static object Box(GmsvEquipmentDetailRequest[] x) {
			return x.Select(y => Box_GmsvEquipmentDetailRequest(y)).ToArray();
		}
		public static object Box_GmsvEquipmentDetailRequest(GmsvEquipmentDetailRequest x) {
			return new object[] {
			Box_CharacterUID(x.targetUID), 
			Box_ulong(x.itemUID), 
			Box_uint(x.dbPartitionNo)
		};
		}
		public static object Box_GmsvEquipmentDetailRequest(GmsvEquipmentDetailRequest[] x) {
			return x.Select(y => Box_GmsvEquipmentDetailRequest(y)).ToArray();
		}
	}
}
