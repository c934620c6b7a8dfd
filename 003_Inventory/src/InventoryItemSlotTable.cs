using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;

public sealed class InventoryItemSlotTable : ItemSlotTableBase
{
    /// <summary>
    /// Starts as an empty delegate so Refresh can raise it without a null check.
    /// </summary>
    public event Action OnRefresh = () => {};

    private HavingItemData havingItems;
    private EquippingItemData equippingItems;

    private e_ItemBoxType currentType;
    public e_ItemBoxType CurrentType
    {
        get { return this.currentType; }
        // Setting the type always redraws, even when the value is unchanged.
        set
        {
            this.currentType = value;
            Refresh();
        }
    }

    protected override void Awake()
    {
        base.Awake();

        // Both data sources are shared global objects; the handlers added here are removed in
        // OnDestroy so a destroyed table is not refreshed.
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
        // A type outside the four cases leaves the icons unchanged but still raises OnRefresh.
        switch(CurrentType)
        {
            case e_ItemBoxType.WEAPON:
                RefreshIcons(this.havingItems.Weapons);
                break;

            case e_ItemBoxType.ARMOR:
                RefreshIcons(this.havingItems.Armors);
                break;

            case e_ItemBoxType.GEM:
                RefreshIcons(this.havingItems.Gems);
                break;
        
            case e_ItemBoxType.EQUIP:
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
            // When a slot number has no entry, TryGetValue sets item to null, which clears that
            // slot.
            items.TryGetValue(slot.SlotNo, out item);

            slot.Item = item;
            slot.CheckEquipableItem();
        }
    }

    /// <summary>
    /// Equipped items are not counted; only the three bag types are checked.
    /// </summary>
    public bool IsExistAttributeItem()
    {
        return IsExistAttributeItem(e_ItemBoxType.WEAPON) || IsExistAttributeItem(e_ItemBoxType.ARMOR) || IsExistAttributeItem(e_ItemBoxType.GEM);
    }
    public bool IsExistAttributeItem(e_ItemBoxType Type)
    {
        switch (Type)
        {
            case e_ItemBoxType.WEAPON:
                return IsExistAttributeItem(this.havingItems.Weapons);

            case e_ItemBoxType.ARMOR:
                return IsExistAttributeItem(this.havingItems.Armors);

            case e_ItemBoxType.GEM:
                return IsExistAttributeItem(this.havingItems.Gems);

            case e_ItemBoxType.EQUIP:
                return IsExistAttributeItem(this.equippingItems.Equipments);
        }
        return false;

    }
    private bool IsExistAttributeItem(Dictionary<ValueWrapper<int>, ItemInstance> Items)
    {
        // An item counts when it has an attack attribute or any slot bonus whose effect lies in
        // the enum range from DEFENSE_FIRE to DEFENSE_WATER inclusive, so that enum order must be
        // kept.
        return Items.Values.Any(item => 
                                item.SrcData.AttributeAtkKind != e_AttributeKind.NONE ||
                                item.EquipmentSlots.Any(s => s.BonusEffect.Effects.Any(e => e_Effect.DEFENSE_FIRE <= e.Src.Effect && e.Src.Effect <= e_Effect.DEFENSE_WATER))
                );
    }

    public bool IsFullItemBag()
    {
        return IsFullItemBag(e_ItemBoxType.WEAPON) || IsFullItemBag(e_ItemBoxType.ARMOR) || IsFullItemBag(e_ItemBoxType.GEM);
    }

    public bool IsFullItemBag(e_ItemBoxType Type)
    {
        switch (Type)
        {
            case e_ItemBoxType.WEAPON:
                // A bag counts as full once it holds at least as many items as there are slots;
                // for example 20 slots and 20 weapons is full.
                return this.slots.Count <= this.havingItems.Weapons.Count;

            case e_ItemBoxType.ARMOR:
                return this.slots.Count <= this.havingItems.Armors.Count;

            case e_ItemBoxType.GEM:
                return this.slots.Count <= this.havingItems.Gems.Count;

            case e_ItemBoxType.EQUIP:
                return this.slots.Count <= this.equippingItems.Equipments.Count; 
        }
        return false;
    }

    public void DeselectAllSlots()
    {
        ItemSlots.DropNull().ForEach(slot => slot.Deselect());
    }
}
