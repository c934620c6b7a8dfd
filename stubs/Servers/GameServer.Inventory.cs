// Stands in for the game server's inventory requests: held and worn items, equip, dress-up, sub-equipment, lock,
// new-item mark, sale, bag capacity and item details.
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using P = SolteRex.CGmClCliBase.e_Protocol;

namespace Servers
{
	public sealed partial class Chara
	{
		/// <summary>Held items (bag) with their uids; worn main equipment stays in Items, listed by uid in Worn.</summary>
		public readonly List<t_ItemData> Items = new List<t_ItemData>();
		/// <summary>Worn main equipment: item uid → equip slot no.</summary>
		public readonly Dictionary<ulong, int> Worn = new Dictionary<ulong, int>();
		public uint BagCapacity = 50;
		public ulong Gold;
		static ulong lastItemUid = 1000;

		/// <summary>Adds a new item of the given master id to the bag and returns it.</summary>
		public t_ItemData Give(uint srcId, uint level = 0)
		{
			var item = new t_ItemData { m_uid = System.Threading.Interlocked.Increment(ref lastItemUid), m_srcId = new ItemSrcId(srcId), m_level = level, m_slotNo = -1 };
			Items.Add(item);
			return item;
		}

		public t_ItemData Item(ulong uid) { return Items.FirstOrDefault(i => i.m_uid == uid); }
		/// <summary>Held items not worn, and worn items with their slot no.</summary>
		public t_ItemData[] Bag() { return Items.Where(i => !Worn.ContainsKey(i.m_uid)).ToArray(); }
		public t_ItemData[] Wearing() { return Items.Where(i => Worn.ContainsKey(i.m_uid)).Select(i => { i.m_slotNo = Worn[i.m_uid]; return i; }).ToArray(); }
	}

	public sealed partial class GameServer
	{
		static int SlotOf(int equipType) { var n = 0; while ((equipType & 1 << n) == 0) n++; return n; }

		// Without master data the stand-in takes the slot from the request's equip type (its lowest bit, as the client's
		// EquipType2SlotNo does); with none (-1) a weapon goes to the right hand, anything else to the first free slot from 5.
		static readonly int inventoryHandlers = Register(
			(P.E_PROTOCOL_GmsvRequestEquipItem, (g, l, a, c, b) =>
			{
				var r = GmsvRequestEquipItem.Unpack(b);
				var item = c?.Item(r.m_ullItemUID);
				var remove = r.m_lType == (int)e_EquipRequestType.Remove;
				var ok = item != null && c.Worn.ContainsKey(item.m_uid) == remove;
				var off = new List<ulong>();
				if (ok && remove) { c.Worn.Remove(item.m_uid); off.Add(item.m_uid); }
				else if (ok)
				{
					var slot = r.m_lEquipType > 0 ? SlotOf(r.m_lEquipType) : r.m_lBoxType == (int)e_ItemBoxType.BagWeapon ? 3 : Enumerable.Range(5, 27).First(n => !c.Worn.ContainsValue(n));
					off.AddRange(c.Worn.Where(w => w.Value == slot).Select(w => w.Key).ToList());
					off.ForEach(u => c.Worn.Remove(u));
					c.Worn[item.m_uid] = slot;
				}
				if (ok)
				{
					g.Reply(l, P.E_PROTOCOL_GmsvModifyEquipmentsInInventory, new GmsvModifyEquipmentsInInventory { removedEquipments = remove ? new ulong[0] : new[] { item.m_uid }, addedEquipments = off.Select(u => { var i = c.Item(u); i.m_slotNo = -1; return i; }).ToArray() }.Pack());
					g.Reply(l, P.E_PROTOCOL_GmsvReplySyncEquippingItems, new GmsvReplySyncEquippingItems { itemDataList = c.Wearing() }.Pack());
				}
				g.Reply(l, P.E_PROTOCOL_GmsvResponseEquipItemResult, new GmsvResponseEquipItemResult { m_lResult = ok ? 0 : 1 }.Pack());
			}),
			(P.E_PROTOCOL_GmsvConfirmedItem, (g, l, a, c, b) => { var i = c?.Item(GmsvConfirmedItem.Unpack(b).m_uid); if (i != null) i.confirmed = true; }),
			(P.E_PROTOCOL_GmsvChangeItemLockStateRequest, (g, l, a, c, b) =>
			{
				var r = GmsvChangeItemLockStateRequest.Unpack(b);
				var i = c?.Item(r.itemUID);
				if (i != null) i.locked = r.toLock;
				g.Reply(l, P.E_PROTOCOL_GmsvChangeItemLockStateResult, new GmsvChangeItemLockStateResult { success = i != null }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestSyncHavingItems, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvReplySyncHavingItems, new GmsvReplySyncHavingItems { itemDataList = c?.Bag() ?? new t_ItemData[0], capacity = c?.BagCapacity ?? 0 }.Pack())),
			(P.E_PROTOCOL_GmsvRequestSyncEquippingItems, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvReplySyncEquippingItems, new GmsvReplySyncEquippingItems { itemDataList = c?.Wearing() ?? new t_ItemData[0] }.Pack())));
	}
}
