/*
 * Converts reward, equipment, sell and bag-expansion message types to and from a nested positional
 * form. Each Box method turns an object into an object[] whose elements are the boxed fields in a
 * fixed order. Each Unbox method reads that order back by index from IDecoded.UnboxArray(), so a
 * reader and its writer must list the same fields in the same order. Array variants map element by
 * element to the single-object variants, and nested types simply box or unbox into an inner array
 * at their slot. Most types have both an overloaded Unbox/Box pair and a type-named twin
 * (Unbox_X/Box_X) with the same body, and other readers and writers call the named forms.
 */
using System.Linq;

namespace SolteRex
{
	public static partial class Boxers
	{
		// t_RewardDataOne

		public static void Unbox_t_RewardDataOne(out t_RewardDataOne x, IDecoded o)
		{
			// The decoded layout is 12 positions: 0 is the reward id, 1 and 2 are the two money
			// amounts, and 3 through 11 are the nine commodity slots in the order shown. A decoded
			// array of length 12 fills every field.
			x = new t_RewardDataOne();
			// Fields are read by position only, so extra trailing elements are ignored, and an
			// array shorter than 12 throws IndexOutOfRangeException at the first missing index.
			// Any fields already read by then stay in x.
			var oo = o.UnboxArray();
			Unbox_RewardId(out x.m_id, oo[0]);
			Unbox_uint(out x.m_Money, oo[1]);
			Unbox_uint(out x.m_AdditionalMoney, oo[2]);
			// Positions 3 to 11 are all read by Unbox_t_Commodity, so swapping two of these lines
			// still compiles but moves commodities between slots. Box_t_RewardDataOne must keep
			// the same order.
			Unbox_t_Commodity(out x.m_ItemFighter, oo[3]);
			Unbox_t_Commodity(out x.m_ItemRouge, oo[4]);
			Unbox_t_Commodity(out x.m_ItemMage, oo[5]);
			Unbox_t_Commodity(out x.m_ItemBerserk, oo[6]);
			Unbox_t_Commodity(out x.m_ItemHunter, oo[7]);
			Unbox_t_Commodity(out x.m_ItemArchmage, oo[8]);
			Unbox_t_Commodity(out x.m_ItemKnight, oo[9]);
			Unbox_t_Commodity(out x.m_ItemAssassin, oo[10]);
			Unbox_t_Commodity(out x.m_ItemSummoner, oo[11]);
		}

		/// <summary>
		/// The result length is taken from the decoded array, so an empty decoded array gives a
		/// zero-length t_RewardDataOne[]. Each element is decoded straight into its slot through
		/// the out argument x[i].
		/// </summary>
		public static void Unbox_t_RewardDataOne(out t_RewardDataOne[] x, IDecoded o)
		{
			var oo = o.UnboxArray();
			x = new t_RewardDataOne[oo.Length];
			for (var i = 0; i < oo.Length; i++)
			{
				Unbox_t_RewardDataOne(out x[i], oo[i]);
			}
		}

		/// <summary>
		/// Writes the same 12-position layout that Unbox_t_RewardDataOne reads. If a field is added
		/// or moved, this method, Box_t_RewardDataOne and the reader all have to change together.
		/// </summary>
		public static object Box(t_RewardDataOne x)
		{
			return new object[]
			{
				Box_RewardId(x.m_id),
				Box_uint(x.m_Money),
				Box_uint(x.m_AdditionalMoney),
				Box_t_Commodity(x.m_ItemFighter),
				Box_t_Commodity(x.m_ItemRouge),
				Box_t_Commodity(x.m_ItemMage),
				Box_t_Commodity(x.m_ItemBerserk),
				Box_t_Commodity(x.m_ItemHunter),
				Box_t_Commodity(x.m_ItemArchmage),
				Box_t_Commodity(x.m_ItemKnight),
				Box_t_Commodity(x.m_ItemAssassin),
				Box_t_Commodity(x.m_ItemSummoner),
			};
		}

		/// <summary>
		/// Enumerable.Select throws ArgumentNullException on a null array. Otherwise the result is
		/// an object[] holding one 12-element array per reward, in input order.
		/// </summary>
		public static object Box(t_RewardDataOne[] x)
		{
			return x.Select(y => Box_t_RewardDataOne(y)).ToArray();
		}

		/// <summary>
		/// Same output as Box(t_RewardDataOne). Other writers in this file, such as the mission and
		/// reward-data boxers, call this named form.
		/// </summary>
		public static object Box_t_RewardDataOne(t_RewardDataOne x)
		{
			return new object[]
			{
				Box_RewardId(x.m_id),
				Box_uint(x.m_Money),
				Box_uint(x.m_AdditionalMoney),
				Box_t_Commodity(x.m_ItemFighter),
				Box_t_Commodity(x.m_ItemRouge),
				Box_t_Commodity(x.m_ItemMage),
				Box_t_Commodity(x.m_ItemBerserk),
				Box_t_Commodity(x.m_ItemHunter),
				Box_t_Commodity(x.m_ItemArchmage),
				Box_t_Commodity(x.m_ItemKnight),
				Box_t_Commodity(x.m_ItemAssassin),
				Box_t_Commodity(x.m_ItemSummoner),
			};
		}

		public static object Box_t_RewardDataOne(t_RewardDataOne[] x)
		{
			return x.Select(y => Box_t_RewardDataOne(y)).ToArray();
		}

		// t_MissionRewardDataOne

		public static void Unbox(out t_MissionRewardDataOne x, IDecoded o)
		{
			// Two positions: 0 is a nested reward array in the 12-position layout, and 1 is the
			// setting time.
			x = new t_MissionRewardDataOne();
			var oo = o.UnboxArray();
			// Position 0 must itself decode as an array, because Unbox_t_RewardDataOne calls
			// UnboxArray on it again.
			Unbox_t_RewardDataOne(out x.dataOne, oo[0]);
			Unbox_ServerTime(out x.settingTime, oo[1]);
		}

		/// <summary>
		/// The overloaded array reader delegates each element to the named single reader, so both
		/// entry points give the same result.
		/// </summary>
		public static void Unbox(out t_MissionRewardDataOne[] x, IDecoded o)
		{
			var oo = o.UnboxArray();
			x = new t_MissionRewardDataOne[oo.Length];
			for (var i = 0; i < oo.Length; i++)
			{
				Unbox_t_MissionRewardDataOne(out x[i], oo[i]);
			}
		}

		/// <summary>
		/// The body is the same as Unbox(out t_MissionRewardDataOne). Both must stay in step with
		/// Box_t_MissionRewardDataOne.
		/// </summary>
		public static void Unbox_t_MissionRewardDataOne(out t_MissionRewardDataOne x, IDecoded o)
		{
			x = new t_MissionRewardDataOne();
			var oo = o.UnboxArray();
			Unbox_t_RewardDataOne(out x.dataOne, oo[0]);
			Unbox_ServerTime(out x.settingTime, oo[1]);
		}

		public static void Unbox_t_MissionRewardDataOne(out t_MissionRewardDataOne[] x, IDecoded o)
		{
			var oo = o.UnboxArray();
			x = new t_MissionRewardDataOne[oo.Length];
			for (var i = 0; i < oo.Length; i++)
			{
				Unbox_t_MissionRewardDataOne(out x[i], oo[i]);
			}
		}

		/// <summary>
		/// Gives [rewardArray, time], where rewardArray is the 12-element form of dataOne.
		/// </summary>
		public static object Box(t_MissionRewardDataOne x)
		{
			return new object[]
			{
				Box_t_RewardDataOne(x.dataOne),
				Box_ServerTime(x.settingTime),
			};
		}

		/// <summary>
		/// An empty input gives an empty object[], and a null input throws from Select.
		/// </summary>
		public static object Box(t_MissionRewardDataOne[] x)
		{
			return x.Select(y => Box_t_MissionRewardDataOne(y)).ToArray();
		}

		public static object Box_t_MissionRewardDataOne(t_MissionRewardDataOne x)
		{
			return new object[]
			{
				Box_t_RewardDataOne(x.dataOne),
				Box_ServerTime(x.settingTime),
			};
		}

		public static object Box_t_MissionRewardDataOne(t_MissionRewardDataOne[] x)
		{
			return x.Select(y => Box_t_MissionRewardDataOne(y)).ToArray();
		}


		#region t_RewardData

		/// <summary>
		/// Four positions: Quest and PvP hold the 12-position reward layout, while Mission and
		/// DungeonMission hold the two-position mission layout.
		/// </summary>
		public static void Unbox(out t_RewardData x, IDecoded o)
		{
			x = new t_RewardData();
			var oo = o.UnboxArray();
			Unbox_t_RewardDataOne(out x.m_Quest, oo[0]);
			Unbox_t_RewardDataOne(out x.m_PvP, oo[1]);
			// Positions 2 and 3 go through the mission reader, so each must be a two-element array
			// whose first element is a 12-element array. Feeding a plain reward array here would
			// read its id as a reward array.
			Unbox_t_MissionRewardDataOne(out x.m_Mission, oo[2]);
			Unbox_t_MissionRewardDataOne(out x.m_DungeonMission, oo[3]);
		}
		/// <summary>
		/// Allocates one entry per decoded element, then fills each through Unbox_t_RewardData.
		/// </summary>
		public static void Unbox(out t_RewardData[] x, IDecoded o)
		{
			var oo = o.UnboxArray();
			x = new t_RewardData[oo.Length];
			for (var i = 0; i < oo.Length; i++)
			{
				Unbox_t_RewardData(out x[i], oo[i]);
			}
		}

		public static void Unbox_t_RewardData(out t_RewardData x, IDecoded o)
		{
			x = new t_RewardData();
			var oo = o.UnboxArray();
			Unbox_t_RewardDataOne(out x.m_Quest, oo[0]);
			Unbox_t_RewardDataOne(out x.m_PvP, oo[1]);
			Unbox_t_MissionRewardDataOne(out x.m_Mission, oo[2]);
			Unbox_t_MissionRewardDataOne(out x.m_DungeonMission, oo[3]);
		}
		public static void Unbox_t_RewardData(out t_RewardData[] x, IDecoded o)
		{
			var oo = o.UnboxArray();
			x = new t_RewardData[oo.Length];
			for (var i = 0; i < oo.Length; i++)
			{
				Unbox_t_RewardData(out x[i], oo[i]);
			}
		}

		/// <summary>
		/// Boxing a single t_RewardData gives [r12, r12, [r12, t], [r12, t]], where r12 is a
		/// 12-element reward array and t a boxed time. That is 4 top-level entries and 4 nested
		/// reward arrays.
		/// </summary>
		public static object Box(t_RewardData x)
		{
			return new object[]
			{
				Box_t_RewardDataOne(x.m_Quest),
				Box_t_RewardDataOne(x.m_PvP),
				Box_t_MissionRewardDataOne(x.m_Mission),
				Box_t_MissionRewardDataOne(x.m_DungeonMission),
			};
		}
		/// <summary>
		/// Each element is boxed with Box_t_RewardData, so the output is an array of four-entry
		/// arrays.
		/// </summary>
		public static object Box(t_RewardData[] x)
		{
			return x.Select(y => Box_t_RewardData(y)).ToArray();
		}
		public static object Box_t_RewardData(t_RewardData x)
		{
			return new object[]
			{
				Box_t_RewardDataOne(x.m_Quest),
				Box_t_RewardDataOne(x.m_PvP),
				Box_t_MissionRewardDataOne(x.m_Mission),
				Box_t_MissionRewardDataOne(x.m_DungeonMission),
			};
		}
		public static object Box_t_RewardData(t_RewardData[] x)
		{
			return x.Select(y => Box_t_RewardData(y)).ToArray();
		}
		#endregion

		// GmsvConfirmedItem

		public static void Unbox(out GmsvConfirmedItem x, IDecoded o)
		{
			// Even this single-field type is encoded as a one-element array, not as a bare number,
			// so the reader indexes oo[0].
			x = new GmsvConfirmedItem();
			var oo = o.UnboxArray();
			Unbox_ulong(out x.m_uid, oo[0]);
		}

		public static void Unbox(out GmsvConfirmedItem[] x, IDecoded o)
		{
			var oo = o.UnboxArray();
			x = new GmsvConfirmedItem[oo.Length];
			for (var i = 0; i < oo.Length; i++)
			{
				Unbox_GmsvConfirmedItem(out x[i], oo[i]);
			}
		}

		public static void Unbox_GmsvConfirmedItem(out GmsvConfirmedItem x, IDecoded o)
		{
			x = new GmsvConfirmedItem();
			var oo = o.UnboxArray();
			Unbox_ulong(out x.m_uid, oo[0]);
		}

		public static void Unbox_GmsvConfirmedItem(out GmsvConfirmedItem[] x, IDecoded o)
		{
			var oo = o.UnboxArray();
			x = new GmsvConfirmedItem[oo.Length];
			for (var i = 0; i < oo.Length; i++)
			{
				Unbox_GmsvConfirmedItem(out x[i], oo[i]);
			}
		}

		/// <summary>
		/// Wraps the uid in a one-element array to match the reader above.
		/// </summary>
		public static object Box(GmsvConfirmedItem x)
		{
			return new object[]
			{
				Box_ulong(x.m_uid),
			};
		}

		public static object Box(GmsvConfirmedItem[] x)
		{
			return x.Select(y => Box_GmsvConfirmedItem(y)).ToArray();
		}

		public static object Box_GmsvConfirmedItem(GmsvConfirmedItem x)
		{
			return new object[]
			{
				Box_ulong(x.m_uid),
			};
		}

		public static object Box_GmsvConfirmedItem(GmsvConfirmedItem[] x)
		{
			return x.Select(y => Box_GmsvConfirmedItem(y)).ToArray();
		}

		// EquipmentSlotNo

		public static void Unbox(out EquipmentSlotNo x, IDecoded o)
		{
			// Position 0 is the item uid and position 1 the slot number. They have different
			// types, so the Unbox_ulong and Unbox_int calls pin the order.
			x = new EquipmentSlotNo();
			var oo = o.UnboxArray();
			Unbox_ulong(out x.itemUID, oo[0]);
			Unbox_int(out x.slotNo, oo[1]);
		}

		/// <summary>
		/// For example, a decoded array of three two-element arrays yields an EquipmentSlotNo[3],
		/// each filled by Unbox_EquipmentSlotNo.
		/// </summary>
		public static void Unbox(out EquipmentSlotNo[] x, IDecoded o)
		{
			var oo = o.UnboxArray();
			x = new EquipmentSlotNo[oo.Length];
			for (var i = 0; i < oo.Length; i++)
			{
				Unbox_EquipmentSlotNo(out x[i], oo[i]);
			}
		}

		public static void Unbox_EquipmentSlotNo(out EquipmentSlotNo x, IDecoded o)
		{
			x = new EquipmentSlotNo();
			var oo = o.UnboxArray();
			Unbox_ulong(out x.itemUID, oo[0]);
			Unbox_int(out x.slotNo, oo[1]);
		}

		public static void Unbox_EquipmentSlotNo(out EquipmentSlotNo[] x, IDecoded o)
		{
			var oo = o.UnboxArray();
			x = new EquipmentSlotNo[oo.Length];
			for (var i = 0; i < oo.Length; i++)
			{
				Unbox_EquipmentSlotNo(out x[i], oo[i]);
			}
		}

		/// <summary>
		/// Emits [itemUID, slotNo], the same order the readers use.
		/// </summary>
		public static object Box(EquipmentSlotNo x)
		{
			return new object[]
			{
				Box_ulong(x.itemUID),
				Box_int(x.slotNo),
			};
		}

		public static object Box(EquipmentSlotNo[] x)
		{
			return x.Select(y => Box_EquipmentSlotNo(y)).ToArray();
		}

		public static object Box_EquipmentSlotNo(EquipmentSlotNo x)
		{
			return new object[]
			{
				Box_ulong(x.itemUID),
				Box_int(x.slotNo),
			};
		}

		public static object Box_EquipmentSlotNo(EquipmentSlotNo[] x)
		{
			return x.Select(y => Box_EquipmentSlotNo(y)).ToArray();
		}

		// GmsvSyncEquipmentSlotNo

		public static void Unbox(out GmsvSyncEquipmentSlotNo x, IDecoded o)
		{
			x = new GmsvSyncEquipmentSlotNo();
			var oo = o.UnboxArray();
			// C# picks the Unbox_EquipmentSlotNo overload from the declared type of the nos field,
			// so whichever single or array form that type calls for is used on position 0.
			Unbox_EquipmentSlotNo(out x.nos, oo[0]);
		}

		public static void Unbox(out GmsvSyncEquipmentSlotNo[] x, IDecoded o)
		{
			var oo = o.UnboxArray();
			x = new GmsvSyncEquipmentSlotNo[oo.Length];
			for (var i = 0; i < oo.Length; i++)
			{
				Unbox_GmsvSyncEquipmentSlotNo(out x[i], oo[i]);
			}
		}

		public static void Unbox_GmsvSyncEquipmentSlotNo(out GmsvSyncEquipmentSlotNo x, IDecoded o)
		{
			x = new GmsvSyncEquipmentSlotNo();
			var oo = o.UnboxArray();
			Unbox_EquipmentSlotNo(out x.nos, oo[0]);
		}

		public static void Unbox_GmsvSyncEquipmentSlotNo(out GmsvSyncEquipmentSlotNo[] x, IDecoded o)
		{
			var oo = o.UnboxArray();
			x = new GmsvSyncEquipmentSlotNo[oo.Length];
			for (var i = 0; i < oo.Length; i++)
			{
				Unbox_GmsvSyncEquipmentSlotNo(out x[i], oo[i]);
			}
		}

		/// <summary>
		/// Box_EquipmentSlotNo is likewise chosen by the type of nos. The result is a one-element
		/// array wrapping the boxed slot data.
		/// </summary>
		public static object Box(GmsvSyncEquipmentSlotNo x)
		{
			return new object[]
			{
				Box_EquipmentSlotNo(x.nos),
			};
		}

		public static object Box(GmsvSyncEquipmentSlotNo[] x)
		{
			return x.Select(y => Box_GmsvSyncEquipmentSlotNo(y)).ToArray();
		}

		public static object Box_GmsvSyncEquipmentSlotNo(GmsvSyncEquipmentSlotNo x)
		{
			return new object[]
			{
				Box_EquipmentSlotNo(x.nos),
			};
		}

		public static object Box_GmsvSyncEquipmentSlotNo(GmsvSyncEquipmentSlotNo[] x)
		{
			return x.Select(y => Box_GmsvSyncEquipmentSlotNo(y)).ToArray();
		}

		// GmsvCompleteSyncSlotNo

		public static void Unbox(out GmsvCompleteSyncSlotNo x, IDecoded o)
		{
			// The type has no fields. UnboxArray is still called on the input, but no element is
			// indexed, so any array length is accepted.
			x = new GmsvCompleteSyncSlotNo();
			var oo = o.UnboxArray();
		}

		public static void Unbox(out GmsvCompleteSyncSlotNo[] x, IDecoded o)
		{
			var oo = o.UnboxArray();
			x = new GmsvCompleteSyncSlotNo[oo.Length];
			for (var i = 0; i < oo.Length; i++)
			{
				Unbox_GmsvCompleteSyncSlotNo(out x[i], oo[i]);
			}
		}

		public static void Unbox_GmsvCompleteSyncSlotNo(out GmsvCompleteSyncSlotNo x, IDecoded o)
		{
			x = new GmsvCompleteSyncSlotNo();
			var oo = o.UnboxArray();
		}

		public static void Unbox_GmsvCompleteSyncSlotNo(out GmsvCompleteSyncSlotNo[] x, IDecoded o)
		{
			var oo = o.UnboxArray();
			x = new GmsvCompleteSyncSlotNo[oo.Length];
			for (var i = 0; i < oo.Length; i++)
			{
				Unbox_GmsvCompleteSyncSlotNo(out x[i], oo[i]);
			}
		}

		/// <summary>
		/// Boxes to a zero-length object[] rather than null, so readers that call UnboxArray on it
		/// still receive an array.
		/// </summary>
		public static object Box(GmsvCompleteSyncSlotNo x)
		{
			return new object[]
			{
			};
		}

		public static object Box(GmsvCompleteSyncSlotNo[] x)
		{
			return x.Select(y => Box_GmsvCompleteSyncSlotNo(y)).ToArray();
		}

		public static object Box_GmsvCompleteSyncSlotNo(GmsvCompleteSyncSlotNo x)
		{
			return new object[]
			{
			};
		}

		public static object Box_GmsvCompleteSyncSlotNo(GmsvCompleteSyncSlotNo[] x)
		{
			return x.Select(y => Box_GmsvCompleteSyncSlotNo(y)).ToArray();
		}

		// GmsvModifyEquipmentsInInventory

		public static void Unbox(out GmsvModifyEquipmentsInInventory x, IDecoded o)
		{
			x = new GmsvModifyEquipmentsInInventory();
			var oo = o.UnboxArray();
			// Position 0 holds the removed entries and position 1 the added item data. Each reader
			// overload is chosen by its field's declared type.
			Unbox_ulong(out x.removedEquipments, oo[0]);
			Unbox_t_ItemData(out x.addedEquipments, oo[1]);
		}

		public static void Unbox(out GmsvModifyEquipmentsInInventory[] x, IDecoded o)
		{
			var oo = o.UnboxArray();
			x = new GmsvModifyEquipmentsInInventory[oo.Length];
			for (var i = 0; i < oo.Length; i++)
			{
				Unbox_GmsvModifyEquipmentsInInventory(out x[i], oo[i]);
			}
		}

		public static void Unbox_GmsvModifyEquipmentsInInventory(out GmsvModifyEquipmentsInInventory x, IDecoded o)
		{
			x = new GmsvModifyEquipmentsInInventory();
			var oo = o.UnboxArray();
			Unbox_ulong(out x.removedEquipments, oo[0]);
			Unbox_t_ItemData(out x.addedEquipments, oo[1]);
		}

		public static void Unbox_GmsvModifyEquipmentsInInventory(out GmsvModifyEquipmentsInInventory[] x, IDecoded o)
		{
			var oo = o.UnboxArray();
			x = new GmsvModifyEquipmentsInInventory[oo.Length];
			for (var i = 0; i < oo.Length; i++)
			{
				Unbox_GmsvModifyEquipmentsInInventory(out x[i], oo[i]);
			}
		}

		/// <summary>
		/// Output order [removedEquipments, addedEquipments] must match the reads at positions 0
		/// and 1.
		/// </summary>
		public static object Box(GmsvModifyEquipmentsInInventory x)
		{
			return new object[]
			{
				Box_ulong(x.removedEquipments),
				Box_t_ItemData(x.addedEquipments),
			};
		}

		public static object Box(GmsvModifyEquipmentsInInventory[] x)
		{
			return x.Select(y => Box_GmsvModifyEquipmentsInInventory(y)).ToArray();
		}

		public static object Box_GmsvModifyEquipmentsInInventory(GmsvModifyEquipmentsInInventory x)
		{
			return new object[]
			{
				Box_ulong(x.removedEquipments),
				Box_t_ItemData(x.addedEquipments),
			};
		}

		public static object Box_GmsvModifyEquipmentsInInventory(GmsvModifyEquipmentsInInventory[] x)
		{
			return x.Select(y => Box_GmsvModifyEquipmentsInInventory(y)).ToArray();
		}

		// SellEquipments

		public static void Unbox(out SellEquipments x, IDecoded o)
		{
			// Position 0 is the box type and position 1 the item uids. The reader and writer use
			// this same order.
			x = new SellEquipments();
			var oo = o.UnboxArray();
			Unbox_e_ItemBoxType(out x.boxType, oo[0]);
			Unbox_ulong(out x.itemUIDs, oo[1]);
		}

		public static void Unbox(out SellEquipments[] x, IDecoded o)
		{
			var oo = o.UnboxArray();
			x = new SellEquipments[oo.Length];
			for (var i = 0; i < oo.Length; i++)
			{
				Unbox_SellEquipments(out x[i], oo[i]);
			}
		}

		public static void Unbox_SellEquipments(out SellEquipments x, IDecoded o)
		{
			x = new SellEquipments();
			var oo = o.UnboxArray();
			Unbox_e_ItemBoxType(out x.boxType, oo[0]);
			Unbox_ulong(out x.itemUIDs, oo[1]);
		}

		public static void Unbox_SellEquipments(out SellEquipments[] x, IDecoded o)
		{
			var oo = o.UnboxArray();
			x = new SellEquipments[oo.Length];
			for (var i = 0; i < oo.Length; i++)
			{
				Unbox_SellEquipments(out x[i], oo[i]);
			}
		}

		/// <summary>
		/// Emits [boxType, itemUIDs], the layout read by Unbox_SellEquipments.
		/// </summary>
		public static object Box(SellEquipments x)
		{
			return new object[]
			{
				Box_e_ItemBoxType(x.boxType),
				Box_ulong(x.itemUIDs),
			};
		}

		public static object Box(SellEquipments[] x)
		{
			return x.Select(y => Box_SellEquipments(y)).ToArray();
		}

		public static object Box_SellEquipments(SellEquipments x)
		{
			return new object[]
			{
				Box_e_ItemBoxType(x.boxType),
				Box_ulong(x.itemUIDs),
			};
		}

		public static object Box_SellEquipments(SellEquipments[] x)
		{
			return x.Select(y => Box_SellEquipments(y)).ToArray();
		}

		// GmsvSellEquipments

		public static void Unbox(out GmsvSellEquipments x, IDecoded o)
		{
			x = new GmsvSellEquipments();
			var oo = o.UnboxArray();
			// The sell data sits one level deeper, so the encoded form is [[boxType, itemUIDs]],
			// and position 0 is passed to the SellEquipments reader.
			Unbox_SellEquipments(out x.sellEquipments, oo[0]);
		}

		public static void Unbox(out GmsvSellEquipments[] x, IDecoded o)
		{
			var oo = o.UnboxArray();
			x = new GmsvSellEquipments[oo.Length];
			for (var i = 0; i < oo.Length; i++)
			{
				Unbox_GmsvSellEquipments(out x[i], oo[i]);
			}
		}

		public static void Unbox_GmsvSellEquipments(out GmsvSellEquipments x, IDecoded o)
		{
			x = new GmsvSellEquipments();
			var oo = o.UnboxArray();
			Unbox_SellEquipments(out x.sellEquipments, oo[0]);
		}

		public static void Unbox_GmsvSellEquipments(out GmsvSellEquipments[] x, IDecoded o)
		{
			var oo = o.UnboxArray();
			x = new GmsvSellEquipments[oo.Length];
			for (var i = 0; i < oo.Length; i++)
			{
				Unbox_GmsvSellEquipments(out x[i], oo[i]);
			}
		}

		/// <summary>
		/// Wraps the boxed SellEquipments in a one-element array, matching the single read at
		/// oo[0].
		/// </summary>
		public static object Box(GmsvSellEquipments x)
		{
			return new object[]
			{
				Box_SellEquipments(x.sellEquipments),
			};
		}

		public static object Box(GmsvSellEquipments[] x)
		{
			return x.Select(y => Box_GmsvSellEquipments(y)).ToArray();
		}

		public static object Box_GmsvSellEquipments(GmsvSellEquipments x)
		{
			return new object[]
			{
				Box_SellEquipments(x.sellEquipments),
			};
		}

		public static object Box_GmsvSellEquipments(GmsvSellEquipments[] x)
		{
			return x.Select(y => Box_GmsvSellEquipments(y)).ToArray();
		}

		// GmsvInquireCostToExpandBagRequest

		public static void Unbox(out GmsvInquireCostToExpandBagRequest x, IDecoded o)
		{
			// No fields are read. The call only requires the input to be readable as an array, and
			// its length is not checked.
			x = new GmsvInquireCostToExpandBagRequest();
			var oo = o.UnboxArray();
		}

		public static void Unbox(out GmsvInquireCostToExpandBagRequest[] x, IDecoded o)
		{
			var oo = o.UnboxArray();
			x = new GmsvInquireCostToExpandBagRequest[oo.Length];
			for (var i = 0; i < oo.Length; i++)
			{
				Unbox_GmsvInquireCostToExpandBagRequest(out x[i], oo[i]);
			}
		}

		public static void Unbox_GmsvInquireCostToExpandBagRequest(out GmsvInquireCostToExpandBagRequest x, IDecoded o)
		{
			x = new GmsvInquireCostToExpandBagRequest();
			var oo = o.UnboxArray();
		}

		public static void Unbox_GmsvInquireCostToExpandBagRequest(out GmsvInquireCostToExpandBagRequest[] x, IDecoded o)
		{
			var oo = o.UnboxArray();
			x = new GmsvInquireCostToExpandBagRequest[oo.Length];
			for (var i = 0; i < oo.Length; i++)
			{
				Unbox_GmsvInquireCostToExpandBagRequest(out x[i], oo[i]);
			}
		}

		/// <summary>
		/// Returns an empty object[] so the encoded form is still an array.
		/// </summary>
		public static object Box(GmsvInquireCostToExpandBagRequest x)
		{
			return new object[]
			{
			};
		}

		public static object Box(GmsvInquireCostToExpandBagRequest[] x)
		{
			return x.Select(y => Box_GmsvInquireCostToExpandBagRequest(y)).ToArray();
		}

		public static object Box_GmsvInquireCostToExpandBagRequest(GmsvInquireCostToExpandBagRequest x)
		{
			return new object[]
			{
			};
		}

		public static object Box_GmsvInquireCostToExpandBagRequest(GmsvInquireCostToExpandBagRequest[] x)
		{
			return x.Select(y => Box_GmsvInquireCostToExpandBagRequest(y)).ToArray();
		}

		// GmsvInquireCostToExpandBagResult

		public static void Unbox(out GmsvInquireCostToExpandBagResult x, IDecoded o)
		{
			// Both positions are read with Unbox_VLPoint: 0 is usablePoint and 1 is requirePoint.
			// Because the types match, swapping the order would still compile but would exchange
			// the two values.
			x = new GmsvInquireCostToExpandBagResult();
			var oo = o.UnboxArray();
			Unbox_VLPoint(out x.usablePoint, oo[0]);
			Unbox_VLPoint(out x.requirePoint, oo[1]);
		}

		public static void Unbox(out GmsvInquireCostToExpandBagResult[] x, IDecoded o)
		{
			var oo = o.UnboxArray();
			x = new GmsvInquireCostToExpandBagResult[oo.Length];
			for (var i = 0; i < oo.Length; i++)
			{
				Unbox_GmsvInquireCostToExpandBagResult(out x[i], oo[i]);
			}
		}

		public static void Unbox_GmsvInquireCostToExpandBagResult(out GmsvInquireCostToExpandBagResult x, IDecoded o)
		{
			x = new GmsvInquireCostToExpandBagResult();
			var oo = o.UnboxArray();
			Unbox_VLPoint(out x.usablePoint, oo[0]);
			Unbox_VLPoint(out x.requirePoint, oo[1]);
		}

		public static void Unbox_GmsvInquireCostToExpandBagResult(out GmsvInquireCostToExpandBagResult[] x, IDecoded o)
		{
			var oo = o.UnboxArray();
			x = new GmsvInquireCostToExpandBagResult[oo.Length];
			for (var i = 0; i < oo.Length; i++)
			{
				Unbox_GmsvInquireCostToExpandBagResult(out x[i], oo[i]);
			}
		}

		/// <summary>
		/// Writes usablePoint first and requirePoint second, the same order the reader expects.
		/// </summary>
		public static object Box(GmsvInquireCostToExpandBagResult x)
		{
			return new object[]
			{
				Box_VLPoint(x.usablePoint),
				Box_VLPoint(x.requirePoint),
			};
		}

		public static object Box(GmsvInquireCostToExpandBagResult[] x)
		{
			return x.Select(y => Box_GmsvInquireCostToExpandBagResult(y)).ToArray();
		}

		public static object Box_GmsvInquireCostToExpandBagResult(GmsvInquireCostToExpandBagResult x)
		{
			return new object[]
			{
				Box_VLPoint(x.usablePoint),
				Box_VLPoint(x.requirePoint),
			};
		}

		public static object Box_GmsvInquireCostToExpandBagResult(GmsvInquireCostToExpandBagResult[] x)
		{
			return x.Select(y => Box_GmsvInquireCostToExpandBagResult(y)).ToArray();
		}

		/// <summary>
		/// A request with no fields. It reads the input as an array and indexes no element, just as
		/// the other empty message types do.
		/// </summary>
		public static void Unbox(out GmsvExpandBagCapacityRequest x, IDecoded o)
		{
			x = new GmsvExpandBagCapacityRequest();
			var oo = o.UnboxArray();
		}
	}
}
