// Stands in for the game server's synthesis, evolution, gem, storage and treasure-box requests, on the character's items.
// Its own rules (the real ones read master tables): a material gives 10 × (its level + 1) exp, a level takes 100 exp;
// synthesis and gem detach cost the gold the client shows (from the item and magic-effect tables and the common parameters);
// a gem fitted gives one of its bonus effects (the gem table's), drawn by their lottery weights;
// evolution (by the evolution table) takes the held materials the base's stage names at its grade and the grade's cost in gold;
// salvaging a gem takes 5 paid points; an opened treasure box pays all it holds, as a present pays it, and a box sells for what
// its equipment sells for (the item table's prices); a sale's money is pushed in the player's status.
// A box is confirmed once its category (BoxCategories) is looked at; items put in temporary storage are told until the notice is seen.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using SolteRex;
using P = SolteRex.CGmClCliBase.e_Protocol;

namespace Servers
{
	public sealed partial class Chara
	{
		public readonly List<t_ItemData> Storage = new List<t_ItemData>();
		public uint StorageCapacity = 100;
		/// <summary>Loose gems and treasure boxes by id.</summary>
		public readonly Dictionary<uint, uint> Gems = new Dictionary<uint, uint>(), Boxes = new Dictionary<uint, uint>(), Dropped = new Dictionary<uint, uint>();
		public readonly HashSet<uint> ConfirmedBoxes = new HashSet<uint>();
		/// <summary>Items were put in temporary storage and c has not yet seen the notice.</summary>
		public bool TreasuresStored;
		ulong lastEffectUid;

		/// <summary>Removes the items and gives true when all are held in the bag.</summary>
		internal bool Take(IEnumerable<ulong> uids)
		{
			var found = uids.Select(Item).ToList();
			if (found.Count == 0 || found.Any(i => i == null)) return false;
			found.ForEach(i => Items.Remove(i));
			return true;
		}

		internal GemSocket Socket(t_ItemData item, uint gem, byte no, MagicEffectId effect) { return new GemSocket { itemUid = item.m_uid, gemId = new GemId(gem), socketNo = no, bonusEffect = new t_MagicEffect { m_uid = ++lastEffectUid, m_id = effect } }; }

		internal static TreasureBox[] List(Dictionary<uint, uint> boxes, HashSet<uint> confirmed = null) { return boxes.Where(x => x.Value > 0).Select(x => new TreasureBox { m_TreasureBoxId = new TreasureBoxId(x.Key), m_Num = x.Value, m_Confirmed = confirmed?.Contains(x.Key) == true }).ToArray(); }
	}

	public sealed partial class GameServer
	{
		/// <summary>Treasure boxes' categories, by box id (the shipped treasure-box setting's).</summary>
		public readonly Dictionary<uint, uint> BoxCategories = Table("balanceTreasureBoxSetting/TreasureBoxSetting.json", b => JsonDocument.Parse(b).RootElement.GetProperty("m_DropTreasureBoxes").EnumerateArray()
			.ToDictionary(x => x.GetProperty("m_TreasureBoxId").GetProperty("Value").GetUInt32(), x => x.GetProperty("m_CategoryID").GetProperty("Value").GetUInt32())) ?? new Dictionary<uint, uint>();
		const int StoragePointCost = 10, SalvagePointCost = 5;
		/// <summary>What each treasure box (by id) holds; opening one pays it all.</summary>
		public readonly Dictionary<uint, t_Commodity[]> TreasureBoxContents = new Dictionary<uint, t_Commodity[]>();

		/// <summary>What n boxes of a kind sell for: the equipment opening them all gives.</summary>
		uint BoxesPrice(uint box, uint n) { return n * (uint)(TreasureBoxContents.GetValueOrDefault(box)?.Where(x => x.category == e_CommodityCategory.Equip).Sum(x => SellPrice(x.commodityId) * x.num) ?? 0); }

		/// <summary>The bonus effect a gem gives when fitted: one of its effects in the gem table, drawn by their lottery weights (none: effect 0).</summary>
		MagicEffectId GemEffect(uint gem)
		{
			var effects = gems.GetValueOrDefault(gem)?.effects ?? new GemEffect[0];
			var n = System.Random.Shared.Next(effects.Sum(e => e.lottery));
			return new MagicEffectId(effects.FirstOrDefault(e => (n -= e.lottery) < 0)?.bonusId.Value ?? 0);
		}

		/// <summary>An item's grade: one a bonus slot (as the client counts a weapon's or armour's).</summary>
		static e_ItemGrade Grade(t_ItemData i) { return (e_ItemGrade)i.m_equipmentSlots.Length; }

		/// <summary>The materials evolving an item takes: its master's stage at its evolution level, at its grade; null: it does not evolve.</summary>
		EvoMaterialsData[] EvoMaterials(t_ItemData i)
		{
			var stage = ItemTable.GetValueOrDefault(i.m_srcId.Value)?.m_evoStages.FirstOrDefault(s => s.level.Value == i.m_evoLevel.Value);
			var group = Evolutions.requirementTable.FirstOrDefault(r => r.groupId.Value == stage?.requirementId.Value)?.datas.FirstOrDefault(d => d.grade == Grade(i));
			return Evolutions.materialsTable.FirstOrDefault(m => m.groupId.Value == group?.materialsGroupId.Value)?.materials;
		}

		/// <summary>What evolving an item costs: its grade's cost a constraint level.</summary>
		ulong EvoCost(t_ItemData i) { return (ulong)(Evolutions.costTable.FirstOrDefault(x => x.grade == Grade(i))?.cost ?? 0) * (ItemTable.GetValueOrDefault(i.m_srcId.Value)?.m_constraintLv ?? 0u); }

		// A material fits its place when it is the item the place names (none named: any).
		static bool Fits(EvoMaterialsData m, t_ItemData i) { return m.normalMaterials.evoItemId.Value == 0 || m.normalMaterials.evoItemId.Value == i.m_srcId.Value || m.specialMaterials.Any(x => x.evoItemId.Value == i.m_srcId.Value); }

		static readonly int synthesisHandlers = Register(
			(P.E_PROTOCOL_GmsvRunSynthesisRequest, (g, l, a, c, b) =>
			{
				var r = GmsvRunSynthesisRequest.Unpack(b);
				var item = c?.Item(r.baseItemUID);
				var mats = r.materialItemUIDs.Select(u => c?.Item(u)).ToList();
				// As RequiredPriceCalculator.CalcSynthesisPrice: (level + 1) × the item's constraint level × the sell coefficient, a material.
				var price = item == null ? 0 : (ulong)System.Math.Ceiling((item.m_level + 1d) * (g.ItemTable.GetValueOrDefault(item.m_srcId.Value)?.m_constraintLv ?? 0) * g.Parameter(e_CommonParameter_Float.SYNTHESIS_STRENGTHENING_COST_COEFFICIENT)) * (ulong)mats.Count;
				if (item == null || mats.Contains(item) || c.Gold < price || !c.Take(r.materialItemUIDs)) { g.Reply(l, P.E_PROTOCOL_GmsvRunSynthesisRequestIsAborted, new GmsvRunSynthesisRequestIsAborted().Pack()); return; }
				var exp = (uint)mats.Sum(m => 10 * (m.m_level + 1));
				var before = item.m_level;
				item.m_exp += exp;
				item.m_level += item.m_exp / 100;
				item.m_exp %= 100;
				c.Gold -= price;
				g.Reply(l, P.E_PROTOCOL_GmsvRunSynthesisResult, new GmsvRunSynthesisResult { addedExperience = exp, grewLevel = item.m_level - before, targetItemData = item }.Pack());
				g.Money(l, c);
			}),
			(P.E_PROTOCOL_GmsvRequestEvoFusionExecute, (g, l, a, c, b) =>
			{
				var r = GmsvRequestEvoFusionExecute.Unpack(b);
				var item = c?.Item(r.baseItemUid);
				var needs = item == null ? null : g.EvoMaterials(item);
				var ok = needs != null && r.materialsItemUid.Length == needs.Length && c.Gold >= g.EvoCost(item) && !r.materialsItemUid.Any(m => m.materialsItemUid == item.m_uid)
					&& r.materialsItemUid.All(m => m.materialsIndex < needs.Length && c.Item(m.materialsItemUid) is t_ItemData i && Fits(needs[m.materialsIndex], i)) && c.Take(r.materialsItemUid.Select(m => m.materialsItemUid));
				if (ok) { c.Gold -= g.EvoCost(item); item.m_evoLevel = new EvoLevel(item.m_evoLevel.Value + 1); }
				g.Reply(l, P.E_PROTOCOL_GmsvReplyEvoFusionExecute, new GmsvReplyEvoFusionExecute { result = ok ? e_EvoFusionExecuteResult.Success : e_EvoFusionExecuteResult.Error }.Pack());
				if (ok) g.Money(l, c);
			}),

			// Gems: held counts, attach into a free socket, detach (the gem is lost), salvage (the gem comes back, for points).
			(P.E_PROTOCOL_GmsvRequestGems, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvGems, new GmsvGems { gemNums = c == null ? new GemNum[0] : c.Gems.Where(x => x.Value > 0).Select(x => new GemNum { gemId = new GemId(x.Key), num = x.Value }).ToArray() }.Pack())),
			(P.E_PROTOCOL_GmsvAttachGem, (g, l, a, c, b) =>
			{
				var r = GmsvAttachGem.Unpack(b);
				var item = c?.Item(r.itemUid);
				var ok = item != null && c.Gems.TryGetValue(r.gemId.Value, out var n) && n > 0 && item.m_gemSockets.All(s => s.socketNo != r.socketNo);
				var socket = ok ? c.Socket(item, r.gemId.Value, r.socketNo, g.GemEffect(r.gemId.Value)) : new GemSocket();
				if (ok) { c.Gems[r.gemId.Value]--; item.m_gemSockets = item.m_gemSockets.Append(socket).ToArray(); }
				g.Reply(l, P.E_PROTOCOL_GmsvAttachGemResult, new GmsvAttachGemResult { result = ok ? e_GemAttachResult.Success : e_GemAttachResult.CostOver, socket = socket }.Pack());
			}),
			(P.E_PROTOCOL_GmsvDetachGem, (g, l, a, c, b) =>
			{
				var r = GmsvDetachGem.Unpack(b);
				var item = c?.Item(r.itemUid);
				var socket = item?.m_gemSockets.FirstOrDefault(s => s.bonusEffect.m_uid == r.bonusEffectUid);
				// As UseGoldView shows it: the effect's constraint level × its sell rate × the removal's charge rate.
				var effect = socket == null ? null : g.MagicEffects.GetValueOrDefault(socket.bonusEffect.m_id.Value);
				var price = effect == null ? 0 : (ulong)System.Math.Max(System.Math.Ceiling(effect.m_constraintLv * effect.m_sellRate * g.Parameter(e_CommonParameter_Float.ChargeRateOfRemoveBonusEffect)), 0);
				var result = socket == null ? e_GemDetachResult.WriteError : c.Gold < price ? e_GemDetachResult.CostOver : e_GemDetachResult.Success;
				if (result == e_GemDetachResult.Success) { item.m_gemSockets = item.m_gemSockets.Where(s => s != socket).ToArray(); c.Gold -= price; }
				g.Reply(l, P.E_PROTOCOL_GmsvDetachGemResult, new GmsvDetachGemResult { result = result, itemUid = r.itemUid, bonusEffectUid = r.bonusEffectUid }.Pack());
				if (result == e_GemDetachResult.Success) g.Money(l, c);
			}),
			(P.E_PROTOCOL_GmsvInquireSalvageGem, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvInquireSalvageGemResult, new GmsvInquireSalvageGemResult { success = a.VLPoints >= SalvagePointCost, usablePoint = new VLPoint(a.VLPoints), requirePoint = new VLPoint(SalvagePointCost) }.Pack())),
			(P.E_PROTOCOL_GmsvSalvageGem, (g, l, a, c, b) =>
			{
				var r = GmsvSalvageGem.Unpack(b);
				var socket = c?.Item(r.itemUid)?.m_gemSockets.FirstOrDefault(s => s.bonusEffect.m_uid == r.bonusEffectUid);
				var result = socket == null ? e_GemSalvageResult.Error : a.VLPoints < SalvagePointCost ? e_GemSalvageResult.CostOver : e_GemSalvageResult.Success;
				if (result == e_GemSalvageResult.Success)
				{
					a.VLPoints -= SalvagePointCost;
					var item = c.Item(r.itemUid);
					item.m_gemSockets = item.m_gemSockets.Where(s => s != socket).ToArray();
					c.Gems[socket.gemId.Value] = c.Gems.GetValueOrDefault(socket.gemId.Value) + 1;
				}
				g.Reply(l, P.E_PROTOCOL_GmsvSalvageGemResult, new GmsvSalvageGemResult { result = result, itemUid = r.itemUid, bonusEffectUid = r.bonusEffectUid, gemId = socket?.gemId ?? new GemId() }.Pack());
			}),

			// Storage: load (refused with no character), the bag/storage layout the client sends (the new bag pushed before the
			// completion: the client's held items come only from it), expansion for points.
			(P.E_PROTOCOL_GmsvLoadStorageEquipments, (g, l, a, c, b) =>
			{
				if (c == null) g.Reply(l, P.E_PROTOCOL_GmsvFailToLoadCharacterStorage, new GmsvFailToLoadCharacterStorage().Pack());
				else g.Reply(l, P.E_PROTOCOL_GmsvCharacterStorageEquipments, new GmsvCharacterStorageEquipments { capacity = c.StorageCapacity, equipments = c.Storage.ToArray() }.Pack());
			}),
			(P.E_PROTOCOL_GmsvSyncStorageEquipments, (g, l, a, c, b) =>
			{
				if (c == null) return;
				var all = c.Items.Concat(c.Storage).ToDictionary(i => i.m_uid);
				var locs = GmsvSyncStorageEquipments.Unpack(b).locations.Where(x => all.ContainsKey(x.itemUID)).ToList();
				if (locs.Count(x => x.boxType == e_ItemBoxType.Storage) <= c.StorageCapacity)
					foreach (var x in locs)
					{
						var item = all[x.itemUID];
						var to = x.boxType == e_ItemBoxType.Storage ? c.Storage : c.Items;
						c.Items.Remove(item); c.Storage.Remove(item);
						item.m_slotNo = x.slotNo;
						to.Add(item);
					}
				g.Having(l, c);
				g.Reply(l, P.E_PROTOCOL_GmsvCompleteSyncStorageEquipments, new GmsvCompleteSyncStorageEquipments().Pack());
			}),
			(P.E_PROTOCOL_GmsvInquireCostToExpandStorageRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvInquireCostToExpandStorageResult, new GmsvInquireCostToExpandStorageResult { usablePoint = new VLPoint(a.VLPoints), requirePoint = new VLPoint(StoragePointCost) }.Pack())),
			(P.E_PROTOCOL_GmsvExpandStorageCapacityRequest, (g, l, a, c, b) =>
			{
				var state = c == null ? ExpandStorageCapacityState.Failure_LoadedStorageDataNotFound : a.VLPoints < StoragePointCost ? ExpandStorageCapacityState.Failure_ShortagePoint
					: c.StorageCapacity + g.Parameter(e_CommonParameter_Int.EXPAND_STORAGE_CAPACITY_STEP) > g.Parameter(e_CommonParameter_Int.EXPAND_STORAGE_CAPACITY_LIMIT) ? ExpandStorageCapacityState.Failure_ReachedCapacityLimit : ExpandStorageCapacityState.Success;
				if (state == ExpandStorageCapacityState.Success) { a.VLPoints -= StoragePointCost; c.StorageCapacity += g.Parameter(e_CommonParameter_Int.EXPAND_STORAGE_CAPACITY_STEP); }
				g.Reply(l, P.E_PROTOCOL_GmsvExpandStorageCapacityResult, new GmsvExpandStorageCapacityResult { state = state, capacity = c?.StorageCapacity ?? 0 }.Pack());
			}),

			// Treasure boxes: held and dropped lists, open (an item a box, kept until sold or taken), contents, price, sale.
			(P.E_PROTOCOL_GmsvHavingTreasureBoxesRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvSyncHavingTreasureBoxes, new GmsvSyncHavingTreasureBoxes { m_TreasureBoxes = c == null ? new TreasureBox[0] : Chara.List(c.Boxes, c.ConfirmedBoxes) }.Pack())),
			(P.E_PROTOCOL_GmsvTreasureBoxConfirmedCategory, (g, l, a, c, b) =>
			{
				var cat = GmsvTreasureBoxConfirmedCategory.Unpack(b).m_categoryId.Value;
				if (c != null) c.ConfirmedBoxes.UnionWith(c.Boxes.Keys.Where(x => g.BoxCategories.TryGetValue(x, out var y) && y == cat));
			}),
			(P.E_PROTOCOL_GmsvDroppedTreasureBoxesRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvSyncDroppedTreasureBoxes, new GmsvSyncDroppedTreasureBoxes { m_TreasureBoxes = c == null ? new TreasureBox[0] : Chara.List(c.Dropped) }.Pack())),
			(P.E_PROTOCOL_GmsvCheckTemporaryTreasureStorageRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvCheckTemporaryTreasureStorageResult, new GmsvCheckTemporaryTreasureStorageResult { storedAnyItems = c?.TreasuresStored == true }.Pack())),
			(P.E_PROTOCOL_GmsvCheckTemporaryTreasureStorageNotification, (g, l, a, c, b) => { if (c != null) c.TreasuresStored = false; }),
			(P.E_PROTOCOL_GmsvOpenTreasureBoxRequest, (g, l, a, c, b) =>
			{
				var r = GmsvOpenTreasureBoxRequest.Unpack(b);
				var id = r.m_TreasureBoxId.Value;
				var inside = g.TreasureBoxContents.GetValueOrDefault(id) ?? new t_Commodity[0];
				var n = c != null && inside.Length > 0 && c.Boxes.GetValueOrDefault(id) >= r.m_Num ? r.m_Num : 0;
				if (n > 0) c.Boxes[id] -= n;
				var paid = Enumerable.Repeat(inside, (int)n).SelectMany(x => x).ToArray();
				var uids = g.PayOut(l, c, paid);
				var got = paid.Select((x, k) => new GotTreasure { itemUID = uids[k], price = x.category == e_CommodityCategory.Equip ? g.SellPrice(x.commodityId) : 0, commodity = x }).ToArray();
				g.Reply(l, P.E_PROTOCOL_GmsvGetTreasureBoxInItem, new GmsvGetTreasureBoxInItem { m_TreasureBoxId = r.m_TreasureBoxId, m_OpenNum = n, m_CreatedItemData = got }.Pack());
			}),
			(P.E_PROTOCOL_GmsvSellOrGetTreasureRequest, (g, l, a, c, b) =>
			{
				var uids = GmsvSellOrGetTreasureRequest.Unpack(b).sellItemUIDs;
				var price = (ulong)uids.Sum(u => c?.Item(u) is t_ItemData i ? g.SellPrice(i.m_srcId.Value) : 0);
				var ok = c != null && c.Take(uids);
				if (ok) c.Gold += price;
				g.Reply(l, P.E_PROTOCOL_GmsvSellOrGetTreasureResult, new GmsvSellOrGetTreasureResult { success = ok || uids.Length == 0 }.Pack());
				g.Money(l, c);
			}),
			(P.E_PROTOCOL_GmsvGetTreasureEquipmentDetailRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvGetTreasureEquipmentDetailResult, new GmsvGetTreasureEquipmentDetailResult { itemDetail = c?.Item(GmsvGetTreasureEquipmentDetailRequest.Unpack(b).itemUID) ?? new t_ItemData() }.Pack())),
			(P.E_PROTOCOL_GmsvTreasureBoxContentsRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvTreasureBoxContentsResult, new GmsvTreasureBoxContentsResult { m_contentsItems = g.TreasureBoxContents.GetValueOrDefault(GmsvTreasureBoxContentsRequest.Unpack(b).m_boxId.Value) ?? new t_Commodity[0] }.Pack())),
			(P.E_PROTOCOL_GmsvCalculateTreasureBoxPriceRequest, (g, l, a, c, b) =>
			{
				var id = GmsvCalculateTreasureBoxPriceRequest.Unpack(b).m_TreasureBoxId.Value;
				var n = c?.Boxes.GetValueOrDefault(id) ?? 0;
				g.Reply(l, P.E_PROTOCOL_GmsvCalculateTreasureBoxPriceResult, new GmsvCalculateTreasureBoxPriceResult { success = n > 0, price = g.BoxesPrice(id, n) }.Pack());
			}),
			(P.E_PROTOCOL_GmsvSellTreasureBoxRequest, (g, l, a, c, b) =>
			{
				var id = GmsvSellTreasureBoxRequest.Unpack(b).m_TreasureBoxId.Value;
				var n = c?.Boxes.GetValueOrDefault(id) ?? 0;
				if (n > 0) { c.Boxes[id] = 0; c.Gold += g.BoxesPrice(id, n); }
				g.Reply(l, P.E_PROTOCOL_GmsvSellTreasureBoxResult, new GmsvSellTreasureBoxResult { success = n > 0 }.Pack());
				g.Money(l, c);
			}));
	}
}
