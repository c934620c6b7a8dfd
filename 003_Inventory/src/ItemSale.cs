/*
 * Wires an inventory table to the sale table so that clicks move items between them: adding marks
 * the inventory slot as Base, and removing unmarks it. Initialize must be called before use.
 * OnDestroy unhooks the inventory handler and clears its marks.
 */
using System;
using UnityEngine;

/// <summary>
/// 売却モードの売却欄。インベントリのスロットを押すとその装備を売却欄に入れ、売却欄のスロットを
/// 押すと外す。売却・全選択ボタンは呼び出し元 (InventoryWindow) が処理する。
/// </summary>
public class ItemSale : MonoBehaviour
{
	[SerializeField]
	private ItemSlotTableBase saleSlotTable;
	[SerializeField]
	private GameObject saleButton;
	[SerializeField]
	private GameObject selectAllButton;

	public event UIClickListener.VoidDelegate OnClickSale = _ => {};
	public event UIClickListener.VoidDelegate OnClickSelectAll = _ => {};

	private InventoryItemSlotTable inventoryTable;

	public ItemSlotTableBase SaleSlotTable { get { return saleSlotTable; } }

	private void Awake()
	{
		UIClickListener.Get(saleButton).onClick += go => OnClickSale(go);
		UIClickListener.Get(selectAllButton).onClick += go => OnClickSelectAll(go);
	}

	public void Initialize(InventoryItemSlotTable itemSlotTable, InventoryWindow window)
	{
		inventoryTable = itemSlotTable;
		inventoryTable.OnClick += AddItemToSaleTable;
		saleSlotTable.OnClick += RemoveItemFromSaleTable;
	}

	private void OnDestroy()
	{
		if (inventoryTable != null)
		{
			inventoryTable.OnClick -= AddItemToSaleTable;
			inventoryTable.ClearSetMark();
		}
	}

	/// <summary>
	/// 空のスロットと売却欄にある装備は入れない
	/// </summary>
	public void AddItemToSaleTable(ItemSlot slot)
	{
		// A null slot, an empty slot, or an item already in the sale table is ignored, so each
		// item is listed at most once.
		if (slot == null || slot.Item == null || saleSlotTable.FindSlotByItem(slot.Item) != null)
		{
			return;
		}
		saleSlotTable.AddItem(slot.Item);
		slot.SetType = ItemSlot.e_SetType.Base;
	}

	private void RemoveItemFromSaleTable(ItemSlot slot)
	{
		if (slot.Item == null)
		{
			return;
		}
		// The inventory mark is cleared before the item leaves the sale table.
		inventoryTable.UnSetMark(slot.Item);
		saleSlotTable.RemoveItem(slot.Item);
	}

	public void Clear()
	{
		// Clears the sale table only; inventory marks are left as they are.
		saleSlotTable.ClearItem();
	}
}
