/*
 * Fills the table's slots with items from the store chosen by CurrentType: the held weapons,
 * armors or gems, or the equipped items, each keyed by slot number. Awake finds or creates the two
 * global item stores and subscribes Refresh to their ChangedItems events, and OnDestroy
 * unsubscribes. Refresh therefore runs on Start, on every CurrentType assignment and on every
 * store change, and each run raises OnRefresh. The class also answers whether any bag holds an
 * attribute item and whether a bag has reached the slot count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;

public sealed class InventoryItemSlotTable : ItemSlotTableBase
{
    /// <summary>
    /// Starts as an empty lambda, so raising it needs no null check.
    /// </summary>
    public event Action OnRefresh = () => {};

    private HavingItemData havingItems;
    private EquippingItemData equippingItems;

    private e_ItemBoxType currentType;
    public e_ItemBoxType CurrentType
    {
        get { return this.currentType; }
        set
        {
            // Every assignment refreshes the slots, even when the value does not change.
            this.currentType = value;
            Refresh();
        }
    }

    protected override void Awake()
    {
        base.Awake();

        this.havingItems = UnityExtensions.FindOrCreateGlobalGameObject<HavingItemData>(havingItems, "HavingItemData");
        this.havingItems.ChangedItems += Refresh;

        this.equippingItems = UnityExtensions.FindOrCreateGlobalGameObject<EquippingItemData>(this.equippingItems, "EquippedItemData");
        this.equippingItems.ChangedItems += Refresh;
    }

    private void Start()
    {
        Refresh();
    }

    private void OnDestroy()
    {
        this.havingItems.ChangedItems -= Refresh;
        this.equippingItems.ChangedItems -= Refresh;
    }

    private void Refresh()
    {
        // A type with no case leaves the slots as they are, but OnRefresh is still raised.
        switch(CurrentType)
        {
            case e_ItemBoxType.BagWeapon:
                RefreshIcons(this.havingItems.Weapons);
                break;

            case e_ItemBoxType.BagArmor:
                RefreshIcons(this.havingItems.Armors);
                break;

            case e_ItemBoxType.BagGem:
                RefreshIcons(this.havingItems.Gems);
                break;
        
            case e_ItemBoxType.Equip:
                RefreshIcons(this.equippingItems.Equipments);
                break;
        }

        this.OnRefresh();
    }

    private void RefreshIcons(Dictionary<ValueWrapper<int>, ItemInstance> items)
    {
        foreach (var slot in this.slots)
        {
            ItemInstance item;
            // When the slot number has no entry, TryGetValue leaves item at its default value, so
            // that slot is cleared rather than keeping its previous item.
            items.TryGetValue(slot.SlotNo, out item);

            slot.Item = item;
            // Runs for every slot, filled or empty, after its item is set.
            slot.CheckEquipableItem();
        }
    }

    public bool IsExistAttributeItem()
    {
        // Checks only the three bag types. Equipped items are not included.
        return IsExistAttributeItem(e_ItemBoxType.BagWeapon) || IsExistAttributeItem(e_ItemBoxType.BagArmor) || IsExistAttributeItem(e_ItemBoxType.BagGem);
    }
    public bool IsExistAttributeItem(e_ItemBoxType Type)
    {
        switch (Type)
        {
            case e_ItemBoxType.BagWeapon:
                return IsExistAttributeItem(this.havingItems.Weapons);

            case e_ItemBoxType.BagArmor:
                return IsExistAttributeItem(this.havingItems.Armors);

            case e_ItemBoxType.BagGem:
                return IsExistAttributeItem(this.havingItems.Gems);

            case e_ItemBoxType.Equip:
                return IsExistAttributeItem(this.equippingItems.Equipments);
        }
        // Any type without a case counts as having no attribute item.
        return false;

    }
    private bool IsExistAttributeItem(Dictionary<ValueWrapper<int>, ItemInstance> Items)
    {
        // An item counts when it has an attack attribute or any slot bonus whose effect lies in
        // the enum range from AttrDef_Fire to AttrDef_Wind inclusive, so that enum order must be
        // kept.
        return Items.Values.Any(item => 
                                item.SrcData.AttributeAtkKind != e_AttributeKind.None ||
                                item.EquipmentSlots.Any(s => s.BonusEffect.Effects.Any(e => e_MagicEffect.AttrDef_Fire <= e.Src.Effect && e.Src.Effect <= e_MagicEffect.AttrDef_Wind))
                );
    }

    public bool IsFullItemBag()
    {
        return IsFullItemBag(e_ItemBoxType.BagWeapon) || IsFullItemBag(e_ItemBoxType.BagArmor) || IsFullItemBag(e_ItemBoxType.BagGem);
    }

    public bool IsFullItemBag(e_ItemBoxType Type)
    {
        switch (Type)
        {
            case e_ItemBoxType.BagWeapon:
                // A bag counts as full once its item count reaches this table's slot count. For
                // example, 40 slots and 40 weapons gives true. The same slot count is used for
                // every type.
                return this.slots.Count <= this.havingItems.Weapons.Count;

            case e_ItemBoxType.BagArmor:
                return this.slots.Count <= this.havingItems.Armors.Count;

            case e_ItemBoxType.BagGem:
                return this.slots.Count <= this.havingItems.Gems.Count;

            case e_ItemBoxType.Equip:
                return this.slots.Count <= this.equippingItems.Equipments.Count; 
        }
        return false;
    }

    public void DeselectAllSlots()
    {
        // Deselects each slot in ItemSlots after passing the collection through DropNull.
        ItemSlots.DropNull().ForEach(slot => slot.Deselect());
    }
}
