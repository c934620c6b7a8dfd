/*
 * Boxes EvoEquipmentEffectData as a two-slot object[] of equippingNum then effectId. Arrays of it
 * are unboxed by sizing the result from the decoded length and filling each entry through the
 * single-value Unbox_EvoEquipmentEffectData. Array boxing maps every element through
 * Box_EvoEquipmentEffectData.
 */
using System.Linq;

namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox_EvoEquipmentEffectData(out EvoEquipmentEffectData[] x, IDecoded o) {
			var data = o.UnboxArray();
			x = new EvoEquipmentEffectData[data.Length];
			for (var i = 0; i < data.Length; ++i) {
				Unbox_EvoEquipmentEffectData(out x[i], data[i]);
			}
		}
		public static object Box(EvoEquipmentEffectData x) {
			return new object[] {
			Box_uint(x.equippingNum), 
			Box_EffectId(x.effectId)
		};
		}
		public static object Box(EvoEquipmentEffectData[] x) {
			return x.Select(y => Box_EvoEquipmentEffectData(y)).ToArray();
		}
		public static object Box_EvoEquipmentEffectData(EvoEquipmentEffectData x) {
			return new object[] {
			Box_uint(x.equippingNum), 
			Box_EffectId(x.effectId)
		};
		}
		public static object Box_EvoEquipmentEffectData(EvoEquipmentEffectData[] x) {
			return x.Select(y => Box_EvoEquipmentEffectData(y)).ToArray();
		}
	}
}
