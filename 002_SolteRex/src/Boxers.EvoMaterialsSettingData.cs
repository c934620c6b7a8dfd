/*
 * Converts an EvoMaterialsSettingData to and from a two-slot object[]. materialsIndex (a uint) is
 * at 0 and materialsItemUid (a ulong) is at 1. Unbox reads the IDecoded's array at those indexes,
 * and Box writes the values back in the same order, so the pair stays aligned. The array overloads
 * and the GmsvRequestEvoFusionExecute boxers call the named methods.
 */
using System.Linq;

namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out EvoMaterialsSettingData x, IDecoded o) {
			x = new EvoMaterialsSettingData();
			var data = o.UnboxArray();
			Unbox_uint(out x.materialsIndex, data[0]);
			// The order is fixed as index first, then item UID. Swapping the two would hand the
			// uint helper the ulong slot.
			Unbox_ulong(out x.materialsItemUid, data[1]);
		}
		public static void Unbox(out EvoMaterialsSettingData[] x, IDecoded o) {
			var data = o.UnboxArray();
			x = new EvoMaterialsSettingData[data.Length];
			for (var i = 0; i < data.Length; ++i) {
				Unbox_EvoMaterialsSettingData(out x[i], data[i]);
			}
		}
		public static void Unbox_EvoMaterialsSettingData(out EvoMaterialsSettingData x, IDecoded o) {
			x = new EvoMaterialsSettingData();
			var data = o.UnboxArray();
			Unbox_uint(out x.materialsIndex, data[0]);
			Unbox_ulong(out x.materialsItemUid, data[1]);
		}
		public static void Unbox_EvoMaterialsSettingData(out EvoMaterialsSettingData[] x, IDecoded o) {
			var data = o.UnboxArray();
			x = new EvoMaterialsSettingData[data.Length];
			for (var i = 0; i < data.Length; ++i) {
				Unbox_EvoMaterialsSettingData(out x[i], data[i]);
			}
		}
		public static object Box(EvoMaterialsSettingData x) {
			return new object[] {
			Box_uint(x.materialsIndex), 
			Box_ulong(x.materialsItemUid)
		};
		}
		public static object Box(EvoMaterialsSettingData[] x) {
			return x.Select(y => Box_EvoMaterialsSettingData(y)).ToArray();
		}
		public static object Box_EvoMaterialsSettingData(EvoMaterialsSettingData x) {
			return new object[] {
			Box_uint(x.materialsIndex), 
			Box_ulong(x.materialsItemUid)
		};
		}
		public static object Box_EvoMaterialsSettingData(EvoMaterialsSettingData[] x) {
			return x.Select(y => Box_EvoMaterialsSettingData(y)).ToArray();
		}
	}
}
