/*
 * Maps an EvoEquipmentEffectTable to a one-slot object[] holding groupData, and back again,
 * passing that slot to the EvoEquipmentEffectGroupData boxers. This forms the top of a three-level
 * nesting (table, group, effect), where each level is an object[] of its own. The array overloads
 * create one wrapper per table and keep input order.
 */
using System.Linq;

namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out EvoEquipmentEffectTable x, IDecoded o) {
			x = new EvoEquipmentEffectTable();
			var data = o.UnboxArray();
			Unbox_EvoEquipmentEffectGroupData(out x.groupData, data[0]);
		}
		public static void Unbox(out EvoEquipmentEffectTable[] x, IDecoded o) {
			var data = o.UnboxArray();
			x = new EvoEquipmentEffectTable[data.Length];
			for (var i = 0; i < data.Length; ++i) {
				Unbox_EvoEquipmentEffectTable(out x[i], data[i]);
			}
		}
		public static void Unbox_EvoEquipmentEffectTable(out EvoEquipmentEffectTable x, IDecoded o) {
			x = new EvoEquipmentEffectTable();
			var data = o.UnboxArray();
			// Only index 0 is read, and groupData is the only field filled from the decoded data.
			Unbox_EvoEquipmentEffectGroupData(out x.groupData, data[0]);
		}
		public static void Unbox_EvoEquipmentEffectTable(out EvoEquipmentEffectTable[] x, IDecoded o) {
			var data = o.UnboxArray();
			x = new EvoEquipmentEffectTable[data.Length];
			for (var i = 0; i < data.Length; ++i) {
				Unbox_EvoEquipmentEffectTable(out x[i], data[i]);
			}
		}
		public static object Box(EvoEquipmentEffectTable x) {
			return new object[] {
			Box_EvoEquipmentEffectGroupData(x.groupData)
		};
		}
		public static object Box(EvoEquipmentEffectTable[] x) {
			return x.Select(y => Box_EvoEquipmentEffectTable(y)).ToArray();
		}
		public static object Box_EvoEquipmentEffectTable(EvoEquipmentEffectTable x) {
			return new object[] {
			Box_EvoEquipmentEffectGroupData(x.groupData)
		};
		}
		public static object Box_EvoEquipmentEffectTable(EvoEquipmentEffectTable[] x) {
			return x.Select(y => Box_EvoEquipmentEffectTable(y)).ToArray();
		}
	}
}
