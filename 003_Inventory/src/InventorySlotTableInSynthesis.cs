/*
 * Drives the inventory grid of the synthesis window, filling the inherited slots either from bag
 * item dictionaries keyed by slot number or, on the equipment tab, from the player's worn and sub
 * equipment laid out on pages. Refresh picks the source from CurrentType and the current page; it
 * runs on Start, on every CurrentType assignment and whenever the having or equipped item data
 * raise ChangedItems. A pager moves between the main equipment page and the sub pages through
 * SetPager's handler. Each equipment page keeps its own selected slot, so RefreshSelectedSlots can
 * clear highlights across this grid and the sibling SynthesisItemSlotTable and then reselect it.
 * SetModel must run before any refresh meets an item, since DontSetItem reads the synthesis model.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SolteRex;
using UnityEngine;

public sealed class InventorySlotTableInSynthesis : IItemSlotTableBase<SynthesisItemSlot>
{
	/// <summary>
	/// Refresh maps a sub page back to its types with index[current - 1], the inverse of how
	/// SetPager sets current from the pager count.
	/// </summary>
	private enum PageName
	{
		Main,
		Sub1,
		Sub2,
		Sub3
	}

	/// <summary>
	/// Starts on the equipment tab.
	/// </summary>
	private e_ItemBoxType currentType = e_ItemBoxType.Equip;

	private HavingItemData havingItems;

	private EquippingItemData equippingItems;

	private SynthesisModel synthesisModel;

	/// <summary>
	/// Sibling table found by name under the same parent in Awake; it supplies the base and
	/// material slots and the select state for each item.
	/// </summary>
	private SynthesisItemSlotTable m_SynthesisItemSlotTable;

	/// <summary>
	/// Blank drop target; Awake wires its drop event so slots dragged onto it go through
	/// OnDropInternal.
	/// </summary>
	[SerializeField]
	private SynthesisItemSlot inventoryItemSlotBlank;

	/// <summary>
	/// Equip types per pager page: pager count n uses the entry at n - 1, and the empty first list
	/// stands for the main page. Each sub list has three types, one per grid row 1 to 3, read by
	/// ShowSubEquipments as typeList[row - 1].
	/// </summary>
	private List<List<e_EquipType>> index = new List<List<e_EquipType>>
	{
		new List<e_EquipType>(),
		new List<e_EquipType>
		{
			e_EquipType.Head,
			e_EquipType.UBody,
			e_EquipType.Belt
		},
		new List<e_EquipType>
		{
			e_EquipType.LBody,
			e_EquipType.Wrist,
			e_EquipType.TwoHand
		},
		new List<e_EquipType>
		{
			e_EquipType.RHand,
			e_EquipType.LHand,
			e_EquipType.Ring
		}
	};

	private PageName current = PageName.Main;

	/// <summary>
	/// Selected slot per equipment page, so switching pages keeps each page's choice; a page with
	/// no entry reads as null through GetOrDefault.
	/// </summary>
	private Dictionary<ValueWrapper<PageName>, SynthesisItemSlot> m_SelectedSlots = new Dictionary<ValueWrapper<PageName>, SynthesisItemSlot>();

	/// <summary>
	/// Single selection shared by every bag tab.
	/// </summary>
	private SynthesisItemSlot m_SelectedSlot;

	/// <summary>
	/// Slot numbers of worn equipment, in the order the equipment dictionary's keys enumerated when
	/// SortEquipItemSlotNo last ran.
	/// </summary>
	private List<ValueWrapper<int>> slotNoList = new List<ValueWrapper<int>>();

	/// <summary>
	/// Main page layout: grid slot number to the equip type drawn there, also used to place the
	/// blank placeholder icons.
	/// </summary>
	private Dictionary<ValueWrapper<int>, e_EquipType> slotType = new Dictionary<ValueWrapper<int>, e_EquipType>
	{
		{ (ValueWrapper<int>)5, e_EquipType.Head },
		{ (ValueWrapper<int>)6, e_EquipType.UBody },
		{ (ValueWrapper<int>)10, e_EquipType.RHand },
		{ (ValueWrapper<int>)11, e_EquipType.LHand },
		{ (ValueWrapper<int>)12, e_EquipType.Ring },
		{ (ValueWrapper<int>)15, e_EquipType.Belt },
		{ (ValueWrapper<int>)16, e_EquipType.LBody },
		{ (ValueWrapper<int>)17, e_EquipType.Wrist },
		{ (ValueWrapper<int>)18, e_EquipType.TwoHand }
	};

	public e_ItemBoxType CurrentType
	{
		get
		{
			return currentType;
		}
		// Refreshes at once, even when the value is unchanged.
		set
		{
			currentType = value;
			Refresh();
		}
	}

	/// <summary>
	/// Reads and writes the current page's selection on the equipment tab, else the shared bag
	/// selection; only the equipment branch of the setter redraws highlights.
	/// </summary>
	public SynthesisItemSlot CurrentSelectedSlot
	{
		get
		{
			if (CurrentType == e_ItemBoxType.Equip)
			{
				ValueWrapper<PageName> key = (ValueWrapper<PageName>)current;
				return m_SelectedSlots.GetOrDefault(key);
			}
			return m_SelectedSlot;
		}
		set
		{
			if (CurrentType == e_ItemBoxType.Equip)
			{
				m_SelectedSlots[(ValueWrapper<PageName>)current] = value;
				RefreshSelectedSlots();
			}
			else
			{
				m_SelectedSlot = value;
			}
		}
	}

	/// <summary>
	/// Deselects every slot in this grid, the sibling table's base slot and, only while that table
	/// is active, its material slots, then selects the current page's or tab's slot so it is the
	/// one highlight among them.
	/// </summary>
	public void RefreshSelectedSlots()
	{
		foreach (SynthesisItemSlot slot in slots)
		{
			if (null != slot)
			{
				slot.Deselect();
			}
		}
		SynthesisItemSlot baseSlot = m_SynthesisItemSlotTable.GetBaseSlot();
		if (null != baseSlot)
		{
			baseSlot.Deselect();
		}
		if (m_SynthesisItemSlotTable.gameObject.activeSelf)
		{
			foreach (SynthesisItemSlot materialSlot in m_SynthesisItemSlotTable.GetMaterialSlots())
			{
				if (null != materialSlot)
				{
					materialSlot.Deselect();
				}
			}
		}
		if (null != CurrentSelectedSlot)
		{
			CurrentSelectedSlot.Select();
		}
	}

	/// <summary>
	/// Deselects and forgets the selection of every equipment page; the bag selection is left as it
	/// is.
	/// </summary>
	public void ClearSelectedSlots()
	{
		foreach (KeyValuePair<ValueWrapper<PageName>, SynthesisItemSlot> selected in m_SelectedSlots)
		{
			if (null != selected.Value)
			{
				selected.Value.Deselect();
			}
		}
		if (0 < m_SelectedSlots.Count())
		{
			m_SelectedSlots.Clear();
		}
	}

	/// <summary>
	/// The sibling table and both data objects are found before anything refreshes, and the
	/// ChangedItems subscriptions made here are removed in OnDestroy.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();
		m_SynthesisItemSlotTable = base.transform.parent.FindChildAs<SynthesisItemSlotTable>("SynthesisItemSlotTable");
		havingItems = UnityExtensions.FindOrCreateGlobalGameObject(havingItems, "HavingItemData");
		havingItems.ChangedItems += Refresh;
		equippingItems = UnityExtensions.FindOrCreateGlobalGameObject(equippingItems, "EquippedItemData");
		equippingItems.ChangedItems += Refresh;
		CreateItemSlots();
		UIEventListener.Get(inventoryItemSlotBlank.gameObject).onDrop += delegate(GameObject _, GameObject droppedObject)
		{
			// Drops from objects that don't resolve to a slot are ignored.
			SynthesisItemSlot slot = GetSlot(droppedObject);
			if (slot != null)
			{
				OnDropInternal(inventoryItemSlotBlank, slot);
			}
		};
	}

	private void Start()
	{
		Refresh();
	}

	public void SetModel(SynthesisModel synthesisModel)
	{
		this.synthesisModel = synthesisModel;
	}

	private void OnDestroy()
	{
		havingItems.ChangedItems -= Refresh;
		equippingItems.ChangedItems -= Refresh;
	}

	/// <summary>
	/// Only tags every inherited slot as an inventory item slot; no slot objects are made here.
	/// </summary>
	private void CreateItemSlots()
	{
		foreach (SynthesisItemSlot slot in slots)
		{
			slot.m_SlotType = ItemSlotTypeInSynthesisWindow.InventoryItem;
		}
	}

	/// <summary>
	/// Bag tabs redraw every slot from the matching dictionary. The equipment tab rebuilds
	/// slotNoList, hides the first row and clears all slots, then draws the main page or the sub
	/// page at index[current - 1]; after the pager moved to count 3, current is Sub3 and index[2]
	/// gives LBody, Wrist and TwoHand. Any other tab value leaves the grid unchanged.
	/// </summary>
	public void Refresh()
	{
		switch (CurrentType)
		{
		case e_ItemBoxType.BagWeapon:
			DisableLockIcon();
			RefreshIcons(havingItems.Weapons);
			break;
		case e_ItemBoxType.BagArmor:
			DisableLockIcon();
			RefreshIcons(havingItems.Armors);
			break;
		case e_ItemBoxType.BagGem:
			DisableLockIcon();
			RefreshIcons(havingItems.Gems);
			break;
		case e_ItemBoxType.Equip:
			SortEquipItemSlotNo(equippingItems.Equipments);
			HideTopLine();
			DeactivateSlots();
			if (current == PageName.Main)
			{
				ShowMainEquipments(equippingItems.Equipments);
			}
			else
			{
				ShowSubEquipments(index[(int)(current - 1)]);
			}
			break;
		}
	}

	/// <summary>
	/// True for an item at or above MaxLevel while the model has no base item chosen; an empty slot
	/// is never blocked. With a null model and a filled slot this throws, which is why SetModel
	/// must come first.
	/// </summary>
	private bool DontSetItem(SynthesisItemSlot slot)
	{
		return slot.Item != null && slot.Item.Level >= slot.Item.MaxLevel && !synthesisModel.BaseItemUniqueId.HasValue;
	}

	/// <summary>
	/// Each slot looks up its own SlotNo; a slot with no entry gets a null item but stays active
	/// and visible, and only filled slots can be dragged.
	/// </summary>
	private void RefreshIcons(Dictionary<ValueWrapper<int>, ItemInstance> items)
	{
		foreach (SynthesisItemSlot slot in slots)
		{
			ItemInstance value;
			items.TryGetValue((ValueWrapper<int>)slot.SlotNo, out value);
			slot.gameObject.SetActive(true);
			slot.Item = value;
			slot.Active = true;
			slot.isDraggable = slot.Item != null;
			slot.SynthesisItemType = m_SynthesisItemSlotTable.GetSelectState(slot.Item);
			slot.DontSetItem = DontSetItem(slot);
		}
	}

	/// <summary>
	/// Each key k becomes the flag 1 &lt;&lt; k and is matched against slotType's values; key 3
	/// gives flag value 8, and the slot number added is the slotType key whose equip type has that
	/// value.
	/// </summary>
	private void SortEquipItemSlotNo(Dictionary<ValueWrapper<int>, ItemInstance> items)
	{
		// Rebuilt on every refresh, so the list follows the equipment as it is now.
		slotNoList.Clear();
		List<e_EquipType> orderedEquipTypeList = new List<e_EquipType>();
		items.Keys.ForEach(delegate(ValueWrapper<int> key)
		{
			orderedEquipTypeList.Add((e_EquipType)(1 << (int)key));
		});
		orderedEquipTypeList.ForEach(delegate(e_EquipType type)
		{
			KeyValuePair<ValueWrapper<int>, e_EquipType> found = slotType.FirstOrDefault((KeyValuePair<ValueWrapper<int>, e_EquipType> pair) => pair.Value == type);
			slotNoList.Add(found.Key);
		});
	}

	/// <summary>
	/// Hides the first columnCount slots, the top row of the grid on the equipment tab.
	/// </summary>
	private void HideTopLine()
	{
		foreach (int i in Enumerable.Range(0, columnCount))
		{
			slots[i].gameObject.SetActive(false);
		}
	}

	private void DeactivateSlots()
	{
		for (int i = 0; i < slots.Count; i++)
		{
			DeactivateSlot(slots[i]);
		}
	}

	private void DisableLockIcon()
	{
		for (int i = 0; i < slots.Count; i++)
		{
			slots[i].EnableLockIcon(false);
		}
	}

	/// <summary>
	/// Clears the item and the active and blocked flags but not the icon, the lock icon or
	/// draggability.
	/// </summary>
	private void DeactivateSlot(SynthesisItemSlot s)
	{
		s.Item = null;
		s.Active = (s.DontSetItem = false);
	}

	/// <summary>
	/// Every placeholder slot from slotType first gets the blank icon for its equip type and is
	/// made undraggable; if one lacks an icon child, the method returns before any equipment is
	/// placed. Each worn item then goes into the slot taken from slotNoList at the same position
	/// and can be dragged unless DontSetItem blocks it.
	/// </summary>
	private void ShowMainEquipments(Dictionary<ValueWrapper<int>, ItemInstance> equipments)
	{
		ResetDraggingSlotPosition();
		foreach (SynthesisItemSlot eachSlot in slots)
		{
			eachSlot.EnableLockIcon(false);
		}
		foreach (KeyValuePair<ValueWrapper<int>, e_EquipType> item in slotType)
		{
			SynthesisItemSlot slot = slots[(int)item.Key];
			UIIconSprite iconSprite = slot.FindChildAs<UIIconSprite>("icon");
			if (iconSprite == null)
			{
				return;
			}
			MulId blankIconId = IconIdData.FindBlankIconId(item.Value);
			iconSprite.FallbackAtlas = IconDataLoader.Instance.GetAtlas(e_IconType.Item, blankIconId);
			iconSprite.FallbackSpriteName = blankIconId.ToString();
			slot.isDraggable = false;
		}
		int num = 0;
		foreach (KeyValuePair<ValueWrapper<int>, ItemInstance> equipment in equipments)
		{
			// This relies on equipments enumerating in the same order as when SortEquipItemSlotNo
			// last filled slotNoList, on the refresh that followed the latest equipment change.
			SynthesisItemSlot synthesisItemSlot = slots[(int)slotNoList[num]];
			ItemInstance value = equipment.Value;
			synthesisItemSlot.Item = value;
			synthesisItemSlot.Active = true;
			synthesisItemSlot.SynthesisItemType = m_SynthesisItemSlotTable.GetSelectState(value);
			synthesisItemSlot.DontSetItem = DontSetItem(synthesisItemSlot);
			synthesisItemSlot.isDraggable = !synthesisItemSlot.DontSetItem;
			// A two-handed weapon is also mirrored into the off-hand slot, the one mapped to LHand.
			// Both slots share the item, the select state and the draggability.
			if (value.SrcData.IsTwoHandedWeapon)
			{
				// The off-hand slot number comes from slotType, so the mirror follows that table.
				ValueWrapper<int> key = slotType.FirstOrDefault((KeyValuePair<ValueWrapper<int>, e_EquipType> x) => x.Value == e_EquipType.LHand).Key;
				SynthesisItemSlot pairedSlot = slots[(int)key];
				pairedSlot.Item = value;
				pairedSlot.Active = true;
				pairedSlot.SynthesisItemType = m_SynthesisItemSlotTable.GetSelectState(value);
				pairedSlot.DontSetItem = synthesisItemSlot.DontSetItem;
				pairedSlot.isDraggable = synthesisItemSlot.isDraggable;
			}
			num++;
		}
	}

	/// <summary>
	/// Sub pages use grid rows 1 to 3, one equip type per row, and the first four slots of a row
	/// are sub slots whose place is the column offset.
	/// </summary>
	private void ShowSubEquipments(List<e_EquipType> typeList)
	{
		ResetDraggingSlotPosition();
		SubEquipmentHolder subEquipments = CharManager.Instance.OwnPlayer.SubEquipments;
		UnlockedSlotList unlockedSlotList = CharManager.Instance.OwnPlayer.UnlockedSlotList;
		// Lazy query, run again against the player's sub equipment on each Any and First below.
		IEnumerable<KeyValuePair<ValueWrapper<e_EquipType>, List<SubEquipment>>> source = from x in subEquipments.Equipments
			where typeList.Any((e_EquipType y) => (e_EquipType)x.Key == y)
			select x;
		IEnumerable<int> rows = Enumerable.Range(1, 3);
		foreach (int row in rows)
		{
			// Clears slot (columnCount - 1) * row for each row; with columnCount 5 that is slots
			// 4, 8 and 12.
			int slotNo = (columnCount - 1) * row;
			SynthesisItemSlot item = slots[slotNo];
			DeactivateSlot(item);
		}
		foreach (int row in rows)
		{
			int rowStart = columnCount * row;
			e_EquipType type2 = typeList[row - 1];
			MulId blankIconId = IconIdData.FindBlankIconId(type2);
			// With columnCount 5, row 2 covers slots 10 to 13, each given the row type's blank
			// icon and a lock icon while the unlock animation for its place (0 to 3) has not
			// finished.
			foreach (int slotNo in Enumerable.Range(rowStart, 4))
			{
				SynthesisItemSlot synthesisItemSlot = slots[slotNo];
				synthesisItemSlot.Icon.FallbackAtlas = IconDataLoader.Instance.GetAtlas(e_IconType.Item, blankIconId);
				synthesisItemSlot.Icon.FallbackSpriteName = blankIconId.ToString();
				synthesisItemSlot.isDraggable = false;
				if (slotNo != rowStart + 4)
				{
					synthesisItemSlot.EnableLockIcon(!unlockedSlotList.IsFinishedAnimation((SubSlotPlace)(slotNo - rowStart)));
				}
			}
			// Rows whose type the player has no sub equipment for keep only placeholders.
			if (!source.Any((KeyValuePair<ValueWrapper<e_EquipType>, List<SubEquipment>> x) => (e_EquipType)x.Key == type2))
			{
				continue;
			}
			KeyValuePair<ValueWrapper<e_EquipType>, List<SubEquipment>> keyValuePair = source.First((KeyValuePair<ValueWrapper<e_EquipType>, List<SubEquipment>> x) => (e_EquipType)x.Key == type2);
			foreach (SubEquipment subEquipment in keyValuePair.Value)
			{
				int start = columnCount * row;
				// A sub equipment at place 2 in row 1 lands in slot columnCount + 2.
				SynthesisItemSlot subSlot = slots[start + (int)subEquipment.Place];
				subSlot.Item = subEquipment.Item;
				subSlot.SynthesisItemType = m_SynthesisItemSlotTable.GetSelectState(subEquipment.Item);
				subSlot.Active = true;
				bool dontSetItem = DontSetItem(subSlot);
				subSlot.DontSetItem = dontSetItem;
				subSlot.isDraggable = !subSlot.DontSetItem;
			}
		}
	}

	/// <summary>
	/// Changes the select state of the first slot holding the item with that unique id; does
	/// nothing when no slot holds it.
	/// </summary>
	public void ChangeSelectedState(ulong targetItemUID, ItemSlotTypeInSynthesisWindow afterType)
	{
		SynthesisItemSlot synthesisItemSlot = FindSlots(targetItemUID);
		if (synthesisItemSlot != null)
		{
			synthesisItemSlot.SynthesisItemType = afterType;
		}
	}

	/// <summary>
	/// Null when no slot matches; a two-handed weapon mirrored into two slots is found only in the
	/// first of them in slot order.
	/// </summary>
	public SynthesisItemSlot FindSlots(ulong itemUniqueID)
	{
		return slots.Find((SynthesisItemSlot x) => x.Item != null && x.Item.UniqueId == itemUniqueID);
	}

	public ReadOnlyCollection<SynthesisItemSlot> GetSlots()
	{
		return slots.AsReadOnly();
	}

	/// <summary>
	/// Both directions share one handler that gets the pager's count: count 1 reads the empty first
	/// entry and shows the main page, counts 2 to 4 show that sub page and set current to the
	/// count, and counts with no entry are ignored. It does not rebuild slotNoList or hide the
	/// first row, so it depends on the last Refresh, then restores the page's own highlight.
	/// </summary>
	public void SetPager(Pager pager)
	{
		Action<int> action = delegate(int count)
		{
			List<e_EquipType> types = index.AtOrDefault(count - 1);
			if (types != null)
			{
				DeactivateSlots();
				if (!types.Any())
				{
					ShowMainEquipments(equippingItems.Equipments);
					current = PageName.Main;
				}
				else
				{
					ShowSubEquipments(types);
					current = (PageName)count;
				}
				RefreshSelectedSlots();
			}
		};
		pager.OnMoveBack += action;
		pager.OnMoveNext += action;
	}

	/// <summary>
	/// Runs at the start of both page draws, for every slot.
	/// </summary>
	private void ResetDraggingSlotPosition()
	{
		foreach (SynthesisItemSlot slot in slots)
		{
			slot.ResetDraggingSlotPosition();
		}
	}
}
