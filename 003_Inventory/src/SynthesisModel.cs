/*
 * Tracks an item synthesis: one optional base item and a set of material items, each keyed by
 * unique id. Ids resolve to item instances by checking the held-item store, then the equipped-item
 * store, then the own player's sub-equipment, with both stores refetched through
 * FindOrCreateGlobalGameObject on every lookup. UpdateBaseItem pushes new item data into whichever
 * of those sources holds the id. DestroyMaterialsFromHavingItems removes all chosen materials from
 * the held items.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using UnityEngine;

public class SynthesisModel
{
	/// <summary>
	/// Keying by id lets each item be chosen as a material only once; the value is the box type
	/// given to AddMaterial.
	/// </summary>
	private Dictionary<ulong, e_ItemBoxType> m_Materials = new Dictionary<ulong, e_ItemBoxType>();

	private ulong? m_BaseItemUniqueId;

	private HavingItemData m_HavingItems;

	private EquippingItemData m_EquippingItems;

	/// <summary>
	/// The empty delegate lets the event be raised without a null check.
	/// </summary>
	public event Action ChangedBaseItem = delegate { };

	public ulong? BaseItemUniqueId
	{
		get
		{
			return this.m_BaseItemUniqueId;
		}
		set
		{
			this.m_BaseItemUniqueId = value;
			// Raised on every assignment, including null or the same id again.
			this.ChangedBaseItem();
		}
	}

	public ReadOnlyCollection<ulong> Materials
	{
		get
		{
			// Returns a copy of the keys, so later adds or removes do not change a list already
			// handed out.
			return this.m_Materials.Keys.ToList<ulong>().AsReadOnly();
		}
	}

	public int MaterialsCount
	{
		get
		{
			return this.m_Materials.Count;
		}
	}

	public bool MaterialExists(ulong itemUniqueId)
	{
		return this.m_Materials.ContainsKey(itemUniqueId);
	}

	public ItemInstance FindMaterial(ulong itemUniqueId)
	{
		if (this.m_Materials.ContainsKey(itemUniqueId))
		{
			return this.GetItemInstance(itemUniqueId);
		}
		return null;
	}

	public void AddMaterial(ulong itemUniqueId, e_ItemBoxType boxType)
	{
		// Dictionary.Add throws on a duplicate id; check MaterialExists first.
		this.m_Materials.Add(itemUniqueId, boxType);
	}

	public void RemoveMaterial(ulong itemUniqueId)
	{
		this.m_Materials.Remove(itemUniqueId);
	}

	public void DestroyMaterialsFromHavingItems()
	{
		// The held-item store used here is assigned only in UpdateBaseItem and GetItemInstance, so
		// one of them must have run first.
		this.m_HavingItems.RemoveItem(this.m_Materials.Keys);
	}

	public void ClearMaterials()
	{
		this.m_Materials.Clear();
	}

	public ItemInstance GetBaseItem()
	{
		bool flag = !this.m_BaseItemUniqueId.HasValue;
		ItemInstance result;
		if (flag)
		{
			result = null;
		}
		else
		{
			result = this.GetItemInstance(this.m_BaseItemUniqueId.Value);
		}
		return result;
	}

	public void UpdateBaseItem(t_ItemData data)
	{
		this.m_HavingItems = this.m_HavingItems.FindOrCreateGlobalGameObject("HavingItemData");
		this.m_EquippingItems = this.m_EquippingItems.FindOrCreateGlobalGameObject("EquippedItemData");
		// Each source is checked separately, so an id present in more than one gets every copy
		// updated.
		bool flag = this.m_HavingItems.Exists(data.m_uid);
		if (flag)
		{
			this.m_HavingItems.UpdateItem(data);
		}
		bool flag2 = this.m_EquippingItems.Exists(data.m_uid);
		if (flag2)
		{
			this.m_EquippingItems.UpdateItem(data);
		}
		SubEquipmentHolder subEquipments = CharManager.Instance.OwnPlayer.SubEquipments;
		bool flag3 = subEquipments.Equipments.SelectMany((KeyValuePair<ValueWrapper<e_EquipType>, List<SubEquipment>> x) => x.Value).Any((SubEquipment x) => x.Item.UniqueId == data.m_uid);
		if (flag3)
		{
			subEquipments.UpdateSubEquipment(data);
		}
	}

	public IEnumerable<ItemInstance> GetItemInstanceInMaterials()
	{
		// Deferred query: ids resolve only when enumerated, and a material found in no source
		// yields null.
		return from x in this.m_Materials
		select this.GetItemInstance(x.Key);
	}

	private ItemInstance GetItemInstance(ulong itemUniqueId)
	{
		this.m_HavingItems = this.m_HavingItems.FindOrCreateGlobalGameObject("HavingItemData");
		this.m_EquippingItems = this.m_EquippingItems.FindOrCreateGlobalGameObject("EquippedItemData");
		SubEquipmentHolder subEquipments = CharManager.Instance.OwnPlayer.SubEquipments;
		bool flag = this.m_HavingItems.Exists(itemUniqueId);
		ItemInstance i;
		if (flag)
		{
			i = this.m_HavingItems.Find(itemUniqueId);
		}
		else
		{
			bool flag2 = this.m_EquippingItems.Exists(itemUniqueId);
			if (flag2)
			{
				i = this.m_EquippingItems.Find(itemUniqueId);
			}
			else
			{
				// Sub-equipment is searched last; if the id is not there either, the result is
				// null.
				bool flag3 = subEquipments.Equipments.Any((KeyValuePair<ValueWrapper<e_EquipType>, List<SubEquipment>> x) => x.Value.Any((SubEquipment y) => y.Item.UniqueId == itemUniqueId));
				if (flag3)
				{
					i = subEquipments.Equipments.Values.SelectMany((List<SubEquipment> x) => x).First((SubEquipment x) => x.Item.UniqueId == itemUniqueId).Item;
				}
				else
				{
					i = null;
				}
			}
		}
		return i;
	}
}
