// Stands in for the game server's inventory requests: held and worn items, equip, dress-up, sub-equipment, lock,
// new-item mark, sale (bag or storage), bag capacity and item details.
// An item's equip type (the dress-up slot it goes to by itself, the type its sub-equipment is listed under) comes from its
// master's category in the item table, as the client's ItemInstance.EquipType reads it. Sub-equipment goes only to unlocked places (the
// first at the start; UnlockSubSlot opens more), each equip type having its own places (a two-hand weapon the right hand's, as the
// client's SubEquipmentHolder keeps them); the slot numbers the bag's equipment is sorted in are kept.
// A bare left hand holds the transparent weapon (the item table's deputy weapon, not held in the bag), which a new character gets:
// it is worn while nothing is in the left hand and no two-hand weapon is worn. Each equip change is told as the player's main equipments.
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
		/// <summary>The transparent weapon of a bare left hand (none: a character not made by character creation, or none shipped).</summary>
		public t_ItemData Deputy;
		public uint BagCapacity = 50;
		public ulong Gold;
		/// <summary>Dress-up items by slot, and sub-equipment by equip type and slot place.</summary>
		public readonly Dictionary<e_EquipType, ulong> Dressed = new Dictionary<e_EquipType, ulong>();
		public readonly Dictionary<(e_EquipType Type, SubSlotPlace Place), ulong> Sub = new Dictionary<(e_EquipType Type, SubSlotPlace Place), ulong>();
		/// <summary>Sub-equipment places unlocked, and those whose unlocking c has seen.</summary>
		public readonly List<SubSlotPlace> Unlocked = new List<SubSlotPlace> { SubSlotPlace.First }, UnlockSeen = new List<SubSlotPlace>();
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
		public t_ItemData[] Wearing() { return Items.Append(Deputy).Where(i => i != null && Worn.ContainsKey(i.m_uid)).Select(i => { i.m_slotNo = Worn[i.m_uid]; return i; }).ToArray(); }
	}

	public sealed partial class GameServer
	{
		static readonly Dictionary<e_ItemCategory, e_EquipType> equipTypes = new Dictionary<e_ItemCategory, e_EquipType>
		{
			{ e_ItemCategory.Helm, e_EquipType.Head }, { e_ItemCategory.Armor, e_EquipType.UBody }, { e_ItemCategory.Fold, e_EquipType.LBody },
			{ e_ItemCategory.Helm_Armor, e_EquipType.Head | e_EquipType.UBody }, { e_ItemCategory.Helm_Fold, e_EquipType.Head | e_EquipType.LBody },
			{ e_ItemCategory.Helm_Armor_Fold, e_EquipType.Head | e_EquipType.UBody | e_EquipType.LBody }, { e_ItemCategory.Shield, e_EquipType.LHand },
			{ e_ItemCategory.OneHandWeapon, e_EquipType.RHand }, { e_ItemCategory.TwoHandWeapon, e_EquipType.TwoHand }, { e_ItemCategory.Ring, e_EquipType.Ring },
			{ e_ItemCategory.Necklace, e_EquipType.Necklace }, { e_ItemCategory.Belt, e_EquipType.Belt }, { e_ItemCategory.Wrist, e_EquipType.Wrist },
		};

		/// <summary>An item's equip type from its master's category (0: none, or a master the table does not hold).</summary>
		e_EquipType EquipType(t_ItemData i) { return ItemTable.TryGetValue(i.m_srcId.Value, out var s) ? equipTypes.GetValueOrDefault((e_ItemCategory)s.m_category) : 0; }

		/// <summary>Unlocks a sub-equipment place of c's, telling c.</summary>
		public void UnlockSubSlot(Chara c, SubSlotPlace p)
		{
			lock (Accounts)
			{
				if (!c.Unlocked.Contains(p)) c.Unlocked.Add(p);
				Push(c, P.E_PROTOCOL_GmsvUnlockedSlotList, UnlockedOf(c).Pack());
			}
		}

		static GmsvUnlockedSlotList UnlockedOf(Chara c) { return new GmsvUnlockedSlotList { unlockedList = c.Unlocked.ToArray(), alreadyAnimatingList = c.UnlockSeen.ToArray() }; }

		static int SlotOf(int equipType) { var n = 0; while ((equipType & 1 << n) == 0) n++; return n; }

		/// <summary>Gives a new character the table's transparent weapon, in its bare left hand.</summary>
		void GiveDeputy(Chara c)
		{
			var deputy = ItemTable.Values.FirstOrDefault(s => s.m_category == (ushort)e_ItemCategory.eITEM_CATEGORY_DEPUTY_WEAPON);
			if (deputy == null) return;
			c.Items.Remove(c.Deputy = c.Give(deputy.m_id.Value));
			BareHand(c);
		}

		// The transparent weapon goes on in the left hand (slot 2) when nothing is there and no two-hand weapon is worn, and off otherwise.
		void BareHand(Chara c)
		{
			if (c.Deputy == null) return;
			c.Worn.Remove(c.Deputy.m_uid);
			if (!c.Wearing().Any(i => i.m_slotNo == 2 || EquipType(i) == e_EquipType.TwoHand)) c.Worn[c.Deputy.m_uid] = 2;
		}

		/// <summary>c's main equipments: the weapons it wears (right hand slot 3, left 2), shown as worn.</summary>
		static GmsvPlayerMainEquipmentsChanged Hands(Chara c)
		{
			var worn = c.Wearing();
			ItemSrcId Hand(int slot) => worn.FirstOrDefault(i => i.m_slotNo == slot)?.m_srcId ?? new ItemSrcId();
			var (right, left) = (Hand(3), Hand(2));
			return new GmsvPlayerMainEquipmentsChanged { m_uid = new CharacterUID(c.Uid), m_equipments = new t_PlayerMainEquipment { m_rightHandItemSrcId = right, m_leftHandItemSrcId = left },
				m_showingEquipments = new t_PlayerShowingEquipment { m_rightHandItemSrcId = right, m_leftHandItemSrcId = left } };
		}

		/// <summary>Where a weapon left to the server goes: the right hand, or the left (the transparent weapon's place) when the right holds a
		/// one-hand weapon of the same weapon type (dual wielding).</summary>
		int WeaponSlot(Chara c, t_ItemData item)
		{
			var (right, src) = (ItemTable.GetValueOrDefault(c.Item(c.Worn.FirstOrDefault(w => w.Value == 3).Key)?.m_srcId.Value ?? 0), ItemTable.GetValueOrDefault(item.m_srcId.Value));
			return c.Deputy != null && c.Worn.ContainsKey(c.Deputy.m_uid) && right?.m_category == (ushort)e_ItemCategory.OneHandWeapon && src?.m_category == right.m_category && src.m_weaponType == right.m_weaponType ? 2 : 3;
		}

		// The stand-in takes the slot from the request's equip type (its lowest bit, as the client's EquipType2SlotNo does); with none (-1)
		// a weapon goes where WeaponSlot puts it, anything else to the slot of its equip type (one without: the first free slot from 5). A
		// two-hand weapon takes both hands off. The transparent weapon is not taken to the bag: it comes off or back by the left hand.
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
					var slot = r.m_lEquipType > 0 ? SlotOf(r.m_lEquipType) : r.m_lBoxType == (int)e_ItemBoxType.BagWeapon ? g.WeaponSlot(c, item) : g.EquipType(item) is var t && t != 0 ? SlotOf((int)t) : Enumerable.Range(5, 27).First(n => !c.Worn.ContainsValue(n));
					var hands = g.EquipType(item) == e_EquipType.TwoHand;
					off.AddRange(c.Worn.Where(w => (w.Value == slot || hands && w.Value is 2 or 3) && w.Key != c.Deputy?.m_uid).Select(w => w.Key).ToList());
					off.ForEach(u => c.Worn.Remove(u));
					c.Worn[item.m_uid] = slot;
				}
				if (ok)
				{
					g.BareHand(c);
					g.Reply(l, P.E_PROTOCOL_GmsvModifyEquipmentsInInventory, new GmsvModifyEquipmentsInInventory { removedEquipments = remove ? new ulong[0] : new[] { item.m_uid }, addedEquipments = off.Select(u => { var i = c.Item(u); i.m_slotNo = -1; return i; }).ToArray() }.Pack());
					g.Reply(l, P.E_PROTOCOL_GmsvReplySyncEquippingItems, new GmsvReplySyncEquippingItems { itemDataList = c.Wearing() }.Pack());
					g.Reply(l, P.E_PROTOCOL_GmsvPlayerMainEquipmentsChanged, Hands(c).Pack());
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
			(P.E_PROTOCOL_GmsvRequestSyncEquippingItems, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvReplySyncEquippingItems, new GmsvReplySyncEquippingItems { itemDataList = c?.Wearing() ?? new t_ItemData[0] }.Pack())),

			// Sale (no reply of its own: the new money comes in the player's status) at the items' prices, paid only when every item is in the bag.
			(P.E_PROTOCOL_GmsvSellEquipments, (g, l, a, c, b) =>
			{
				var uids = GmsvSellEquipments.Unpack(b).sellEquipments.SelectMany(x => x.itemUIDs).ToList();
				var price = (ulong)uids.Sum(u => c?.Item(u) is t_ItemData i ? g.SellPrice(i.m_srcId.Value) : 0);
				if (c != null && uids.All(u => c.Item(u) != null && !c.Worn.ContainsKey(u) && !c.Item(u).locked) && c.Take(uids)) c.Gold += price;
				g.Money(l, c);
			}),
			// Sale from storage: its own result, then the player's status; paid only when every item is in storage and unlocked.
			(P.E_PROTOCOL_GmsvSellInStorageItemsRequest, (g, l, a, c, b) =>
			{
				var sold = GmsvSellInStorageItemsRequest.Unpack(b).itemUIDs.Select(u => c?.Storage.FirstOrDefault(i => i.m_uid == u)).ToList();
				var ok = sold.Count > 0 && sold.All(i => i != null && !i.locked);
				if (ok) { sold.ForEach(i => c.Storage.Remove(i)); c.Gold += (ulong)sold.Sum(i => g.SellPrice(i.m_srcId.Value)); }
				g.Reply(l, P.E_PROTOCOL_GmsvSellInStorageItemsResult, new GmsvSellInStorageItemsResult { success = ok }.Pack());
				g.Money(l, c);
			}),
			// Bag expansion costs paid points (none unless a test sets them).
			(P.E_PROTOCOL_GmsvInquireCostToExpandBagRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvInquireCostToExpandBagResult, new GmsvInquireCostToExpandBagResult { usablePoint = new VLPoint(a.VLPoints), requirePoint = new VLPoint(BagPointCost) }.Pack())),
			(P.E_PROTOCOL_GmsvExpandBagCapacityRequest, (g, l, a, c, b) =>
			{
				var state = c == null || a.VLPoints < BagPointCost ? ExpandBagCapacityState.Failure_ShortagePoint : c.BagCapacity + g.Parameter(e_CommonParameter_Int.EXPAND_BAG_CAPACITY_STEP) > g.Parameter(e_CommonParameter_Int.EXPAND_BAG_CAPACITY_LIMIT) ? ExpandBagCapacityState.Failure_ReachedCapacityLimit : ExpandBagCapacityState.Success;
				if (state == ExpandBagCapacityState.Success) { a.VLPoints -= BagPointCost; c.BagCapacity += g.Parameter(e_CommonParameter_Int.EXPAND_BAG_CAPACITY_STEP); }
				g.Reply(l, P.E_PROTOCOL_GmsvExpandBagCapacityResult, new GmsvExpandBagCapacityResult { state = state, capacity = c?.BagCapacity ?? 0 }.Pack());
			}),
			// Dress-up: put on a held item at the slot asked for, swap the hands, take off; isFilled stays false (the bag has room).
			(P.E_PROTOCOL_GmsvRequestToEquipDressingBySlot, (g, l, a, c, b) => { var r = GmsvRequestToEquipDressingBySlot.Unpack(b); g.Dress(l, c, r.itemUID, r.type); }),
			// By itself: at the slot of the item's equip type (none: nothing is put on).
			(P.E_PROTOCOL_GmsvRequestToEquipDressingByAutomation, (g, l, a, c, b) =>
			{
				var uid = GmsvRequestToEquipDressingByAutomation.Unpack(b).itemUID;
				var i = c?.Item(uid);
				g.Dress(l, c, uid, i != null && g.EquipType(i) is var t && t != 0 ? t : (e_EquipType?)null);
			}),
			// The bag's weapons and armour keep the slot numbers they are sorted in.
			(P.E_PROTOCOL_GmsvSyncEquipmentSlotNo, (g, l, a, c, b) =>
			{
				foreach (var n in GmsvSyncEquipmentSlotNo.Unpack(b).nos) if (c?.Item(n.itemUID) is t_ItemData i && !c.Worn.ContainsKey(i.m_uid)) i.m_slotNo = n.slotNo;
				g.Reply(l, P.E_PROTOCOL_GmsvCompleteSyncSlotNo, new GmsvCompleteSyncSlotNo().Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestToSwapBothHandDressings, (g, l, a, c, b) =>
			{
				if (c != null) { c.Dressed.TryGetValue(e_EquipType.RHand, out var r); c.Dressed.TryGetValue(e_EquipType.LHand, out var f); c.Dressed.Remove(e_EquipType.RHand); c.Dressed.Remove(e_EquipType.LHand); if (f != 0) c.Dressed[e_EquipType.RHand] = f; if (r != 0) c.Dressed[e_EquipType.LHand] = r; }
				g.Dressings(l, c);
				g.Reply(l, P.E_PROTOCOL_GmsvResultToEquipDressing, new GmsvResultToEquipDressing().Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestToRemoveDressing, (g, l, a, c, b) =>
			{
				var uid = GmsvRequestToRemoveDressing.Unpack(b).itemUID;
				foreach (var k in c?.Dressed.Where(x => x.Value == uid).Select(x => x.Key).ToList() ?? new List<e_EquipType>()) c.Dressed.Remove(k);
				g.Dressings(l, c);
				g.Reply(l, P.E_PROTOCOL_GmsvResultToRemoveDressing, new GmsvResultToRemoveDressing().Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestToSyncDressingData, (g, l, a, c, b) => g.Dressings(l, c)),
			// Sub-equipment: a held item at a slot place (automatic: the first free one), swap two places, take off.
			(P.E_PROTOCOL_GmsvEquipSubEquipment, (g, l, a, c, b) => { var r = GmsvEquipSubEquipment.Unpack(b); g.SubEquip(l, c, r.itemUID, r.place); }),
			(P.E_PROTOCOL_GmsvAutomaticallyEquipSubEquipment, (g, l, a, c, b) => g.SubEquip(l, c, GmsvAutomaticallyEquipSubEquipment.Unpack(b).itemUID, null)),
			// The unlocking of every unlocked place has been seen.
			(P.E_PROTOCOL_GmsvCompleteUnlock, (g, l, a, c, b) => { if (c != null) { c.UnlockSeen.Clear(); c.UnlockSeen.AddRange(c.Unlocked); } }),
			(P.E_PROTOCOL_GmsvSwapSubEquipment, (g, l, a, c, b) =>
			{
				var r = GmsvSwapSubEquipment.Unpack(b);
				var (pa, pb) = ((SubType(r.type), r.placeA), (SubType(r.type), r.placeB));
				if (c != null) { c.Sub.TryGetValue(pa, out var x); c.Sub.TryGetValue(pb, out var y); c.Sub.Remove(pa); c.Sub.Remove(pb); if (y != 0) c.Sub[pa] = y; if (x != 0) c.Sub[pb] = x; }
				g.SubEquipments(l, c);
				g.Reply(l, P.E_PROTOCOL_GmsvResultOfSwapSubEquipment, new GmsvResultOfSwapSubEquipment().Pack());
			}),
			(P.E_PROTOCOL_GmsvRemoveSubEquipment, (g, l, a, c, b) =>
			{
				var r = GmsvRemoveSubEquipment.Unpack(b);
				if (c != null && c.Sub.TryGetValue((SubType(r.type), r.place), out var u) && u == r.itemUID) c.Sub.Remove((SubType(r.type), r.place));
				g.SubEquipments(l, c);
				g.Reply(l, P.E_PROTOCOL_GmsvResultOfRemoveSubEquipment, new GmsvResultOfRemoveSubEquipment().Pack());
			}),
			// Battle power (the stand-in's own rule): 10 × (level + 1) for each worn main or sub item; trying on adds the item's.
			(P.E_PROTOCOL_GmsvBattlePowerRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvBattlePowerResult, new GmsvBattlePowerResult { battlePower = new BattlePower(Power(c)) }.Pack())),
			(P.E_PROTOCOL_GmsvTryEquipBattlePowerRequest, (g, l, a, c, b) =>
			{
				var i = c?.Item(GmsvTryEquipBattlePowerRequest.Unpack(b).itemUid);
				g.Reply(l, P.E_PROTOCOL_GmsvTryEquipBattlePowerResult, new GmsvTryEquipBattlePowerResult { battlePower = new BattlePower(Power(c) + (i == null || c.Worn.ContainsKey(i.m_uid) ? 0 : 10 * (i.m_level + 1))) }.Pack());
			}),
			// Item details: a character's item by its uid (any character), a gacha item from the player's own.
			(P.E_PROTOCOL_GmsvEquipmentDetailRequest, (g, l, a, c, b) =>
			{
				var r = GmsvEquipmentDetailRequest.Unpack(b);
				var i = g.All().FirstOrDefault(x => x.Uid == r.targetUID.Value)?.Item(r.itemUID);
				g.Reply(l, P.E_PROTOCOL_GmsvEquipmentDetailResult, new GmsvEquipmentDetailResult { itemDetail = i ?? new t_ItemData() }.Pack());
			}),
			(P.E_PROTOCOL_GmsvGachaEquipmentDetailRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvGachaEquipmentDetailResult, new GmsvGachaEquipmentDetailResult { itemDetail = c?.Item(GmsvGachaEquipmentDetailRequest.Unpack(b).itemUID) ?? new t_ItemData() }.Pack())));

		const int BagPointCost = 10;

		static uint Power(Chara c) { return c == null ? 0 : (uint)c.Items.Where(i => c.Worn.ContainsKey(i.m_uid) || c.Sub.ContainsValue(i.m_uid)).Sum(i => 10 * (i.m_level + 1)); }

		void Money(Link l, Chara c)
		{
			if (c != null) Reply(l, P.E_PROTOCOL_GmsvPlayerStatusChanged, Status(c).Pack());
		}

		/// <summary>c's bag, synced to the client.</summary>
		void Having(Link l, Chara c) { Reply(l, P.E_PROTOCOL_GmsvReplySyncHavingItems, new GmsvReplySyncHavingItems { itemDataList = c.Bag(), capacity = c.BagCapacity }.Pack()); }

		/// <summary>c's status, which the client copies whole: class, experience and money (pushed by Money, held in c's appear).</summary>
		static GmsvPlayerStatusChanged Status(Chara c) { return new GmsvPlayerStatusChanged { m_uid = new CharacterUID(c.Uid), m_class = c.Class, m_nowExp = c.Exp, m_money = (uint)c.Gold }; }

		void Dressings(Link l, Chara c)
		{
			if (c != null) Reply(l, P.E_PROTOCOL_GmsvSyncDressingData, new GmsvSyncDressingData { dressings = c.Dressed.Select(x => new DressingData { type = x.Key, itemData = c.Item(x.Value), effectively = true }).ToArray() }.Pack());
		}

		// Puts a held item on at the slot (none: nothing is put on).
		void Dress(Link l, Chara c, ulong uid, e_EquipType? type)
		{
			if (c?.Item(uid) != null && type != null) { foreach (var k in c.Dressed.Where(x => x.Value == uid).Select(x => x.Key).ToList()) c.Dressed.Remove(k); c.Dressed[type.Value] = uid; }
			Dressings(l, c);
			Reply(l, P.E_PROTOCOL_GmsvResultToEquipDressing, new GmsvResultToEquipDressing().Pack());
		}

		/// <summary>The equip type whose sub-equipment places an item of type t takes: a two-hand weapon the right hand's.</summary>
		static e_EquipType SubType(e_EquipType t) { return t == e_EquipType.TwoHand ? e_EquipType.RHand : t; }

		// The sub-equipment, listed by the equip types whose places the items take.
		GmsvSyncSubEquipments SubEquipmentsOf(Chara c)
		{
			return new GmsvSyncSubEquipments { equipments = c.Sub.GroupBy(x => x.Key.Type).Select(t => new SubEquipmentDataList { type = t.Key,
				equipments = t.Select(x => new SubEquipmentData { place = x.Key.Place, itemData = c.Item(x.Value) }).ToArray() }).ToArray() };
		}

		void SubEquipments(Link l, Chara c)
		{
			if (c != null) Reply(l, P.E_PROTOCOL_GmsvSyncSubEquipments, SubEquipmentsOf(c).Pack());
		}

		// Puts a held item on at the place of its equip type (none: the type's first free one); refused when worn, already on, or no
		// unlocked place is free.
		void SubEquip(Link l, Chara c, ulong uid, SubSlotPlace? place)
		{
			var type = c?.Item(uid) is t_ItemData i ? SubType(EquipType(i)) : 0;
			var free = new[] { SubSlotPlace.First, SubSlotPlace.Second, SubSlotPlace.Third, SubSlotPlace.Fourth }.Where(p => c != null && c.Unlocked.Contains(p) && !c.Sub.ContainsKey((type, p))).Cast<SubSlotPlace?>().FirstOrDefault();
			var at = place != null && c != null && c.Unlocked.Contains(place.Value) ? place : place == null ? free : null;
			if (c?.Item(uid) != null && !c.Worn.ContainsKey(uid) && !c.Sub.ContainsValue(uid) && at != null) c.Sub[(type, at.Value)] = uid;
			SubEquipments(l, c);
			Reply(l, P.E_PROTOCOL_GmsvResultOfEquipSubEquipment, new GmsvResultOfEquipSubEquipment().Pack());
		}
	}
}
