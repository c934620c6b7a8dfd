/*
 * Converts a GmsvRequestEvoFusionExecute to and from a two-slot object[], with baseItemUid (a
 * ulong) at 0 and materialsItemUid at 1. materialsItemUid is handled by the
 * EvoMaterialsSettingData helpers, so its slot holds that record's boxed form. Unbox and Box share
 * the same slot order, and the array overloads work element by element.
 */
using System.Linq;

namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out GmsvRequestEvoFusionExecute x, IDecoded o) {
			x = new GmsvRequestEvoFusionExecute();
			var data = o.UnboxArray();
			Unbox_ulong(out x.baseItemUid, data[0]);
			// The declared type of materialsItemUid decides which Unbox_EvoMaterialsSettingData
			// overload runs.
			Unbox_EvoMaterialsSettingData(out x.materialsItemUid, data[1]);
		}
		public static void Unbox(out GmsvRequestEvoFusionExecute[] x, IDecoded o) {
			var data = o.UnboxArray();
			x = new GmsvRequestEvoFusionExecute[data.Length];
			for (var i = 0; i < data.Length; ++i) {
				Unbox_GmsvRequestEvoFusionExecute(out x[i], data[i]);
			}
		}
		public static void Unbox_GmsvRequestEvoFusionExecute(out GmsvRequestEvoFusionExecute x, IDecoded o) {
			x = new GmsvRequestEvoFusionExecute();
			var data = o.UnboxArray();
			Unbox_ulong(out x.baseItemUid, data[0]);
			Unbox_EvoMaterialsSettingData(out x.materialsItemUid, data[1]);
		}
		public static void Unbox_GmsvRequestEvoFusionExecute(out GmsvRequestEvoFusionExecute[] x, IDecoded o) {
			var data = o.UnboxArray();
			x = new GmsvRequestEvoFusionExecute[data.Length];
			for (var i = 0; i < data.Length; ++i) {
				Unbox_GmsvRequestEvoFusionExecute(out x[i], data[i]);
			}
		}
		public static object Box(GmsvRequestEvoFusionExecute x) {
			return new object[] {
			Box_ulong(x.baseItemUid), 
			Box_EvoMaterialsSettingData(x.materialsItemUid)
		};
		}
		public static object Box(GmsvRequestEvoFusionExecute[] x) {
			return x.Select(y => Box_GmsvRequestEvoFusionExecute(y)).ToArray();
		}
		public static object Box_GmsvRequestEvoFusionExecute(GmsvRequestEvoFusionExecute x) {
			return new object[] {
			Box_ulong(x.baseItemUid), 
			Box_EvoMaterialsSettingData(x.materialsItemUid)
		};
		}
		public static object Box_GmsvRequestEvoFusionExecute(GmsvRequestEvoFusionExecute[] x) {
			// Each request becomes its own two-slot object[], and an empty input gives an empty
			// array.
			return x.Select(y => Box_GmsvRequestEvoFusionExecute(y)).ToArray();
		}
	}
}
