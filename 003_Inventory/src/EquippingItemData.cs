/*
 * A MonoBehaviour wrapper that forwards queries and updates to an EquippingItems instance. Awake
 * subscribes to the server's sync reply, relays the inner ChangedItems to its own event and hooks
 * the player data to that event. Start then sends the sync request, so the reply reaches OnSync,
 * which passes the item list on. OnDestroy removes the three subscriptions in reverse order.
 */
using SolteRex;
using System.Collections.Generic;
using UnityEngine;

public sealed class EquippingItemData : MonoBehaviour
{
	EquippingItems equippingItems = new EquippingItems();
	
	/// <summary>
	/// Starts as an empty lambda, so ChangedItemsInternal can raise it with no subscribers.
	/// </summary>
	public event System.Action ChangedItems = () => { };

	public Dictionary<ValueWrapper<int>, ItemInstance> Equipments
	{
		get
		{
			return equippingItems.Equipments;
		}
	}

	public EquippingItems EquippingItems
	{
		get { return equippingItems; }
	}
	
	void Awake()
	{
		var callback = CGmClCli.Instance;
		callback.OnRecvGmsvReplySyncEquippingItems += OnSync;
		equippingItems.ChangedItems += ChangedItemsInternal;
		// Each change to the equipped items then makes the player data recompute through
		// ChangeEquippingData.
		ChangedItems += COwnPlayerData.Instance.ChangeEquippingData;
	}

	void Start()
	{
		// Sent in Start, after the Awake subscriptions are in place, so the reply is handled.
		CGmClCli.Instance.sendGmsvRequestSyncEquippingItems(new GmsvRequestSyncEquippingItems ());
	}

	void OnDestroy()
	{
		ChangedItems -= COwnPlayerData.Instance.ChangeEquippingData;
		equippingItems.ChangedItems -= ChangedItemsInternal;
        CGmClCli.Instance.OnRecvGmsvReplySyncEquippingItems -= OnSync;
    }

    void OnSync(GmsvReplySyncEquippingItems param)
	{
		equippingItems.OnSync(param.itemDataList);
	}
	
	public ItemInstance Find(ulong itemUid)
	{
		return equippingItems.Find(itemUid);
	}
	
	public ItemInstance FindBySlotNo(int slotNo)
	{
		return equippingItems.FindBySlotNo(slotNo);
	}

	public ItemInstance FindByEquipType(e_EquipType eType)
	{
		return equippingItems.FindByEquipType(eType);
	}

	public ItemInstance FindByEquippedPosition(e_EquipType eType)
	{
		return equippingItems.FindByEquippedPosition(eType);
	}

	public List<ItemInstance> FindListByEquipType(e_EquipType eType)
	{
		return equippingItems.FindListByEquipType(eType);
	}

	public bool Exists(ulong itemUid)
	{
		return equippingItems.Exists(itemUid);
	}
	
	public bool Exists(ItemInstance item)
	{
		return equippingItems.Exists(item);
	}

	public List<ItemInstance> FindRelativeItemList(ItemInstance newEquipItem, int equipSlotNo)
	{
		return equippingItems.FindRelativeItemList(newEquipItem, equipSlotNo);
	}

	public ItemInstance FindBySlotNoForView(int slotNo)
	{
		return equippingItems.FindBySlotNoForView(slotNo);
	}

	public void UpdateItem(t_ItemData itemData)
	{
		equippingItems.UpdateItem(itemData);
	}
	
	public void UpdateItem(IEnumerable<t_ItemData> itemDatum)
	{
		equippingItems.UpdateItem(itemDatum);
	}

	void DoUpdateItem(t_ItemData itemData)
	{
		equippingItems.DoUpdateItem(itemData);
	}
	
	public bool IsHaveTwoHandedWeapon
	{
		get { return equippingItems.IsHaveTwoHandedWeapon; }
	}

	public bool IsDualWielding
	{
		get { return equippingItems.IsDualWielding; }
	}

	void ChangedItemsInternal()
	{
		// Relays the inner event so outside subscribers only need this component.
		ChangedItems();
	}
	
	public static int EquipType2SlotNo(e_EquipType eType)
	{
		// global:: is needed because the property named EquippingItems hides the type name inside
		// this class.
		return global::EquippingItems.EquipType2SlotNo(eType);
	}
}
