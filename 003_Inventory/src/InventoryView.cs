/*
 * Creates a fixed set of slots under a grid and fills them from the globally held item data,
 * placing each item at its own SlotNo. Owners attach click, drag and drop handlers to all slots.
 * They then call ShowWeapons or ShowArmors to switch lists, which also clears selection and marks.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 所持装備の一覧 (武器か防具を SlotNum 個のスロットに表示する)。選択・ドラッグ・ドロップは持ち主が処理する
/// </summary>
public class InventoryView : MonoBehaviour
{
    static readonly int SlotNum = 20;

    [SerializeField] ItemSlot slotPrefab;
    [SerializeField] UIGrid grid;
    /// <summary>付け替え対象のスロット</summary>
    [SerializeField] ItemSlot attachTarget;

    HavingItemData inventoryEquipments;
    List<ItemSlot> slots;

    public ItemSlot currentSelectedSlot { get; set; }

    public IEnumerable<ItemSlot> Slots { get { return slots; } }

    void Awake()
    {
        inventoryEquipments = UnityExtensions.FindOrCreateGlobalGameObject(inventoryEquipments, "HavingItemData");
        // Slots are numbered 0 to 19, so slots[i].SlotNo equals i.
        slots = Enumerable.Range(0, SlotNum).Select(i =>
        {
            var s = slotPrefab.InstantiateAsChildOf(grid.gameObject);
            s.SlotNo = i;
            return s;
        }).ToList();
        grid.Reposition();
    }

    public void SetSelectEvent(UIClickListener.VoidDelegate onSelect)
    {
        // Handlers are added, not replaced, so calling this twice runs onSelect twice per click;
        // the drag and drop setters behave the same way.
        foreach (var s in slots) UIClickListener.Get(s.gameObject).onClick += onSelect;
    }

    public void SetDragEvent(UIEventListener.VectorDelegate onDrag)
    {
        foreach (var s in slots) UIEventListener.Get(s.gameObject).onDrag += onDrag;
    }

    public void SetDropEvent(UIEventListener.ObjectDelegate onDrop)
    {
        foreach (var s in slots) UIEventListener.Get(s.gameObject).onDrop += onDrop;
    }

    public void ShowWeapons() { Show(inventoryEquipments.WeaponsAsList); }

    public void ShowArmors() { Show(inventoryEquipments.ArmorsAsList); }

    void Show(IEnumerable<ItemInstance> equipments)
    {
        foreach (var s in slots)
        {
            s.Item = null;
            s.isDraggable = false;
            s.Deselect();
            s.SetType = ItemSlot.e_SetType.None;
        }
        currentSelectedSlot = null;
        foreach (var item in equipments.Where(x => x != null))
        {
            // An item whose SlotNo is outside 0..19 makes the list indexer throw.
            slots[item.SlotNo].Item = item;
            slots[item.SlotNo].isDraggable = true;
        }
    }

    /// <summary>付け替え対象のアイテムのスロットに印を付けなおす</summary>
    public void RememberSetType()
    {
        if (attachTarget.Item == null) return;
        // Matches by UniqueId, so the mark follows the target item across list rebuilds. Nothing
        // is marked if that item is not in the shown list.
        var s = slots.Find(x => x.Item != null && x.Item.UniqueId == attachTarget.Item.UniqueId);
        if (s != null) s.SetType = ItemSlot.e_SetType.Base;
    }
}
