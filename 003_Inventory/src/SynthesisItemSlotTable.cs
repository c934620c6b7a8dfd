/*
 * Manages the synthesis window's material slots, held in the inherited slots list, plus a base
 * slot and a blank base slot. Awake tags every material slot as MaterialItem and wires the base
 * slots' listeners once. Drops, presses and clicks are forwarded to the inherited internal
 * handlers. Queries classify an item as base, material or inventory by reference identity, and
 * find slots by unique ID or emptiness.
 */
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

public sealed class SynthesisItemSlotTable : IItemSlotTableBase<SynthesisItemSlot>
{
	[SerializeField] private SynthesisItemSlot m_BaseItemSlot;
	[SerializeField] private SynthesisItemSlot m_BaseItemSlotBlank;
	/// <summary>
	/// The setter below mirrors this value into the blank slot's m_SlotType, so the two never
	/// diverge through that path.
	/// </summary>
	private ItemSlotTypeInSynthesisWindow m_BlankSlotInputType = ItemSlotTypeInSynthesisWindow.BaseItem;

	public bool BlankSlotEnable
	{
		get
		{
			return this.m_BaseItemSlotBlank.gameObject.activeSelf;
		}
		set
		{
			this.m_BaseItemSlotBlank.gameObject.SetActive(value);
		}
	}
	
	public ItemSlotTypeInSynthesisWindow BlankSlotType
	{
		get
		{
			return this.m_BlankSlotInputType;
		}
		set
		{
			this.m_BlankSlotInputType = value;
			this.m_BaseItemSlotBlank.m_SlotType = value;
		}
	}
	
	protected override void Awake()
	{
		base.Awake();
		this.CreateItemSlots();
	}
	
	private void OnDestroy()
	{
	}
	
	public void Active(bool isActive)
	{
		foreach (SynthesisItemSlot item in slots)
		{
			item.gameObject.SetActive(isActive);
		}
	}
	
	private void CreateItemSlots()
	{
		foreach (var slot in slots)
		{
			slot.m_SlotType = ItemSlotTypeInSynthesisWindow.MaterialItem;
		}
		
		// 合成ベースに対して
		UIEventListener.Get(m_BaseItemSlot.gameObject).onDrop +=
			delegate (GameObject _, GameObject droppedObject) {
				var droppedSlot = GetSlot(droppedObject);
				if (droppedSlot != null)
				{
					OnDropInternal(m_BaseItemSlot, droppedSlot);
				}
			};
		
		UIClickListener.Get(m_BaseItemSlot.gameObject).onPress += (_, isPressed) => OnPressInternal(m_BaseItemSlot, isPressed);
		
		UIClickListener.Get(m_BaseItemSlot.gameObject).onClick += _ => OnClickInternal(m_BaseItemSlot);
		
		// 合成ベース(空スロット)に対して
		UIEventListener.Get(m_BaseItemSlotBlank.gameObject).onDrop +=
			delegate (GameObject _, GameObject droppedObject) {
				var droppedSlot = GetSlot(droppedObject);
				if (droppedSlot != null)
				{
					OnDropInternal(m_BaseItemSlotBlank, droppedSlot);
				}
			};
	}
	
	/// <summary>
	/// TryGetValue leaves item null for slot numbers missing from the dictionary, so those slots
	/// are cleared. Every slot is reactivated and set to InventoryItem, which also resets its
	/// SetType to None.
	/// </summary>
	private void RefreshIcons(Dictionary<ValueWrapper<int>, ItemInstance> items)
	{
		foreach (var slot in slots)
		{
			ItemInstance item;
			items.TryGetValue((ValueWrapper<int>)slot.SlotNo, out item);

			slot.gameObject.SetActive(true);
			slot.Item = item;
			slot.Active = true;
			slot.SynthesisItemType = ItemSlotTypeInSynthesisWindow.InventoryItem;
		}
	}

	/// <summary>
	/// Compares with object casts, so any overloaded == on ItemInstance is bypassed. The base slot
	/// is checked before the materials. A null item is always reported as InventoryItem, even when
	/// the base slot is empty.
	/// </summary>
	public ItemSlotTypeInSynthesisWindow GetSelectState(ItemInstance item)
	{
		if(item == null)
		{
			return ItemSlotTypeInSynthesisWindow.InventoryItem;
		}
		else if((object)item == (object)GetBaseSlot().Item)
		{
			return ItemSlotTypeInSynthesisWindow.BaseItem;
		}
		else if(GetMaterialItems().Exists(x => (object)x == (object)item))
		{
			return ItemSlotTypeInSynthesisWindow.MaterialItem;
		}
		
		return ItemSlotTypeInSynthesisWindow.InventoryItem;
	}
	
	public List<ItemInstance> GetMaterialItems()
	{
		// Returns one entry per slot, including nulls for empty ones.
		return slots.Select(x => x.Item).ToList();
	}
	
	public SynthesisItemSlot FindSlotByUniqueID(ulong uniqueId)
	{
		foreach (var slot in slots)
		{
			if (slot.Item == null)
			{
				continue;//空スロット対策
			}
			
			if (slot.Item.UniqueId == uniqueId)
			{
				return slot;
			}
		}
		return null;
	}
	
	public SynthesisItemSlot GetEmptySlot()
	{
		// Returns the first slot without an item, or null when every material slot is filled.
		return slots.Find(x => x.Item == null);
	}
	
	public SynthesisItemSlot GetBaseSlot()
	{
		return m_BaseItemSlot;
	}
	public List<SynthesisItemSlot> GetMaterialSlots()
	{
		// Returns the live list, so callers that change it change the table.
		return slots;
	}
	/// <summary>
	/// Empties only the material slots; the base slot keeps its item.
	/// </summary>
	public void ClearSlots() {

		foreach(var slot in GetMaterialSlots()) {
			slot.Item = null;
		}
	}
}
