/*
 * Converts an EvoEquipmentEffectGroupData to and from a two-slot object[], with effectType at
 * index 0 and effectData at index 1. The effectData slot is handed to the EvoEquipmentEffectData
 * boxers, so a group record nests effect records inside its own array. Unbox and
 * Unbox_EvoEquipmentEffectGroupData share one body, as do the two single Box forms. The array
 * overloads loop through the named methods.
 */
using System.Linq;

namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out EvoEquipmentEffectGroupData x, IDecoded o) {
			x = new EvoEquipmentEffectGroupData();
			var data = o.UnboxArray();
			Unbox_e_EvoEquipmentEffectType(out x.effectType, data[0]);
			// The declared type of effectData decides which Unbox_EvoEquipmentEffectData overload
			// is chosen here. The array form sizes its result from the decoded length.
			Unbox_EvoEquipmentEffectData(out x.effectData, data[1]);
		}
		public static void Unbox(out EvoEquipmentEffectGroupData[] x, IDecoded o) {
			var data = o.UnboxArray();
			x = new EvoEquipmentEffectGroupData[data.Length];
			for (var i = 0; i < data.Length; ++i) {
				Unbox_EvoEquipmentEffectGroupData(out x[i], data[i]);
			}
		}
		public static void Unbox_EvoEquipmentEffectGroupData(out EvoEquipmentEffectGroupData x, IDecoded o) {
			x = new EvoEquipmentEffectGroupData();
			var data = o.UnboxArray();
			Unbox_e_EvoEquipmentEffectType(out x.effectType, data[0]);
			Unbox_EvoEquipmentEffectData(out x.effectData, data[1]);
		}
		public static void Unbox_EvoEquipmentEffectGroupData(out EvoEquipmentEffectGroupData[] x, IDecoded o) {
			var data = o.UnboxArray();
			x = new EvoEquipmentEffectGroupData[data.Length];
			for (var i = 0; i < data.Length; ++i) {
				Unbox_EvoEquipmentEffectGroupData(out x[i], data[i]);
			}
		}
		public static object Box(EvoEquipmentEffectGroupData x) {
			return new object[] {
			Box_e_EvoEquipmentEffectType(x.effectType), 
			Box_EvoEquipmentEffectData(x.effectData)
		};
		}
		public static object Box(EvoEquipmentEffectGroupData[] x) {
			return x.Select(y => Box_EvoEquipmentEffectGroupData(y)).ToArray();
		}
		public static object Box_EvoEquipmentEffectGroupData(EvoEquipmentEffectGroupData x) {
			return new object[] {
			Box_e_EvoEquipmentEffectType(x.effectType), 
			Box_EvoEquipmentEffectData(x.effectData)
		};
		}
		public static object Box_EvoEquipmentEffectGroupData(EvoEquipmentEffectGroupData[] x) {
			return x.Select(y => Box_EvoEquipmentEffectGroupData(y)).ToArray();
		}
	}
}
