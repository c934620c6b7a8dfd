/*
 * Builds a grid of item slots from slotPrefab on Awake and passes each slot's drop, press and
 * click on to table-level events. It also offers queries and bulk edits on the items the slots
 * hold. GetSlotTableData yields a slot number and position row by row, and CreateItemSlots
 * instantiates and wires one slot per entry. Presses feed a two-entry history that OnClickInternal
 * checks to raise OnPushedContinueClick. Press and click are ignored while any slot is dragging,
 * and item lookups match on UniqueId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// In the prefab, by SlotPrefab as a slotPrefab
// is the prefab to be instantiated.
// basePosition is the starting point for slot creation.
public partial class IItemSlotTableBase<ItemSlotType> : MonoBehaviour where ItemSlotType : ItemSlot
{
    [SerializeField] protected ItemSlotType slotPrefab;

    [SerializeField] private BoxCollider droppableField;

    [SerializeField] protected Vector2 basePosition = new Vector2(0, 0);

    [SerializeField] protected int rowCount = 4;
    [SerializeField] protected int columnCount = 5;

    [SerializeField] protected int verticalMargin = 14;
    [SerializeField] protected int horizontalMargin = 14;

    /// <summary>
    /// Slots are stored in creation order, so index i holds SlotNo i; CopyItems relies on this to
    /// pair slots by index.
    /// </summary>
    protected List<ItemSlotType> slots = new List<ItemSlotType>();
    
    /// <summary>
    /// Each event starts with an empty handler, so raising it with no subscribers does not throw.
    /// </summary>
    public event Action<ItemSlotType, ItemSlotType> OnDrop = (slot, droppedSlot) => {};
	public event Action<ItemSlotType> OnDropField = (droppedSlot) => {};
    public event Action<ItemSlotType, bool> OnPress = (slot, isPressed) => {};
    public event Action<ItemSlotType> OnClick = (slot) => {};
    public event Action<ItemSlotType> OnPushedContinueClick = (slot) => {};

    /// <summary>
    /// Index 0 is the slot of the press before the latest one, and index 1 is the latest pressed
    /// slot.
    /// </summary>
    private ItemSlotType[] pushSlotHistory = new ItemSlotType[2];

    public IEnumerable<ItemSlotType> ItemExistSlots { get { return slots.Where(x => x.Item != null); } }
    public IEnumerable<ItemSlotType> ItemEmptySlots { get { return slots.Where(x => x.Item == null); } }
    public IEnumerable<ItemSlotType> ItemSlots { get { return slots; } }

    /// <summary>
    /// With zero slots, Full and Empty are both true.
    /// </summary>
    public bool Full { get { return (ItemEmptySlots.Count() == 0); } }
    public bool Empty { get { return (ItemExistSlots.Count() == 0); } }

    //--------------------------
    // ソート用処理
    //--------------------------
    public void SwapSlot(ItemSlotType s1, ItemSlotType s2) {
        Debug.LogWarning ("SwapSlot not implemented");
	}

    /// <summary>
    /// Slots whose item UniqueId appears in items get setType; every other slot, empty ones
    /// included, has its mark removed.
    /// </summary>
    public void RefreshSetMarks(List<ItemInstance> items, ItemSlot.e_SetType setType)
    {
        slots.ForEach(x=>{
            if( x.Item != null && items.Any(y => y.UniqueId == x.Item.UniqueId ) ){
                x.SetType = setType;
            } else {
                x.UnSetType();
            }
        });
    }

    /// <summary>
    /// Unlike RefreshSetMarks, this leaves slots with no match untouched.
    /// </summary>
    public void ConfirmNewMarks(List<ItemInstance> items)
    {
        slots.ForEach(x=>{
            if( x.Item != null && items.Any(y => y.UniqueId == x.Item.UniqueId ) ){
                x.ConfirmItem();
            }
        });
    }
    // 全てのセット情報を解除
    // このスロットだけ
    public void ClearSetMark() {
        foreach (var slot in slots) {
            slot.UnSetType();
        }
	}

    public void UnSetMark (ItemInstance item)
    {
        var slot = FindSlotByItem(item);
        if (slot != null) {
            slot.UnSetType();
        }
    }

    //--------------------------
    // アイテム確認
    //--------------------------
    // スロット要素を FirstOrDefault で取得して、スロット要素に item をセットするだけ
    public void AddItem(ItemInstance item)
    {
        // Fills the lowest-index empty slot; when the table is full, the item is not placed and
        // nothing signals it.
        var slot = slots.FirstOrDefault(x => x.Item == null);
        if (slot != null)
        {
            slot.Item = item;
        }
    }

    // 該当アイテムを探してスロットを返す
    public ItemSlotType FindSlotByItem(ItemInstance item)
    {
        // Returns the first slot whose item has the same UniqueId, or null; item itself must not
        // be null because its UniqueId is read.
        return ItemExistSlots.FirstOrDefault(x => x.Item.UniqueId == item.UniqueId);
    }

    // すべてのアイテムを null に書き換える
    public void ClearItem()
    {
        foreach (var slot in ItemExistSlots)
        {
            slot.Item = null;
        }
    }
    // 該当アイテムを探して null にして解放する
    public void RemoveItem(ItemInstance item)
    {
        var slot = FindSlotByItem(item);
        if (slot != null)
        {
            slot.Item = null;
        }
    }

    //--------------------------
    // コピー
    //--------------------------
    public void CopyItems(IItemSlotTableBase<ItemSlotType> other)
    {
        // A size mismatch only logs a warning; the copy still runs.
        if (slots.Count != other.slots.Count)
        {
            Debug.LogWarning(String.Format("slots.Count:{0} != other.slots.Count:{1}", slots.Count, other.slots.Count));
        }

        // Example: with 20 slots here and 15 in other, slots 0–14 copy other's items and slots
        // 15–19 are cleared; if other is larger, its extra items are ignored.
        int size = Math.Min(slots.Count, other.slots.Count);

        int i = 0;
        for (; i < size; ++i)
        {
            var slot = slots[i];
            var other_s = other.slots[i];
            slot.Item = other_s.Item;
        }
        // サイズが足りない場合
        for (; i < slots.Count; ++i)
        {
            var slot = slots[i];
            slot.Item = null;
        }
    }

    // 指定したスロットを探して、自分のものかどうかを確認する
    public bool IsOwnSlot(ItemSlotType slot)
    {
        // Matches by reference, so an equal-looking slot from another table returns false.
        return slots.Any(s => s == slot);
    }

    protected virtual void Awake()
    {
        CreateItemSlots();
    }

    /// <summary>
    /// Builds one slot per GetSlotTableData entry from slotPrefab and forwards each slot's drop,
    /// press and click to the table events; drops on droppableField go to OnDropField.
    /// </summary>
    private void CreateItemSlots()
    {
        foreach (var data in GetSlotTableData())
        {
            var slot = slotPrefab.InstantiateAsChildOf(gameObject);
            // The name is the slot type name followed by the slot number, e.g. slot 7 of a table
            // of ItemSlot is named ItemSlot7.
            slot.name = string.Format("{0}{1}", typeof(ItemSlotType).Name, data.Item1);
            slot.SlotNo = data.Item1;
            slot.transform.localPosition = data.Item2;
            slot.RemovePanel();
            UIEventListener.Get(slot.gameObject).onDrop += (_, droppedObject) =>
            {
                // A drop from a null, inactive or non-slot object is ignored; OnDrop receives the
                // target slot first and the dragged slot second.
                var droppedSlot = droppedObject == null ? null : GetSlot(droppedObject);
                if (droppedSlot != null)
                {
                    OnDropInternal(slot, droppedSlot);
                }
            };
            // Each handler captures this iteration's slot, so events report the slot that received
            // them.
            UIClickListener.Get(slot.gameObject).onPress += (_, isPressed) => OnPressInternal(slot, isPressed);
            UIClickListener.Get(slot.gameObject).onClick += _ => OnClickInternal(slot);
            slots.Add(slot);
        }
        if (droppableField != null)
        {
            UIEventListener.Get(droppableField.gameObject).onDrop += OnDropFieldObject;
        }
    }

    protected IEnumerable<Tuple<int, Vector3>> GetSlotTableData()
    {
        int slotNo = 0;
        Vector2 iconSize = IconSize;

        for (var y = 0; y < rowCount; ++y)
        {
            for (var x = 0; x < columnCount; ++x)
            {
                // Columns step right and rows step down (negative y). Example: base (0,0),
                // 64-pixel icons, margins 14: x=2, y=1 gives (156, -78, -2) and slotNo 1*5+2 = 7.
                var pos = new Vector3(basePosition.x + (x * (iconSize.x + horizontalMargin)),
                                      basePosition.y + (y * -(iconSize.y + verticalMargin)), -2);
                yield return new Tuple<int, Vector3>(slotNo, pos);
                ++slotNo;
            }
        }
    }

    private Vector2 IconSize { get { return new Vector2(64, 64); } }

    // 処理のためにオブジェクトからコンポーネントを取得する
    protected ItemSlotType GetSlot(GameObject droppedObject)
    {
        // Inactive objects return null silently, while an active object without the slot component
        // logs an error.
        if (!droppedObject.activeSelf)
        {
            return null;
        }
        var ds = droppedObject.GetComponent<ItemSlotType>();
        if (ds == null)
        {
            Debug.LogError(string.Format("droppedObject.GetComponent<{0}>() == null", typeof (ItemSlotType).Name));
            return null;
        }
        return ds;
    }

    protected void OnDropInternal(ItemSlotType slot, ItemSlotType droppedSlot)
    {
        OnDrop(slot, droppedSlot);
    }

    protected void OnDropFieldInternal(ItemSlotType droppedSlot)
    {
        OnDropField(droppedSlot);
    }

    protected void OnPressInternal(ItemSlotType slot, bool isPressed)
    {
        // ドラッグ中にスロットを押す動作を無効にしたらスクロールできるけど
        // 操作上おかしなことになる
        if (IsExistDraggingSlot())
        {
            return;
        }
        // OnPress fires for both press and release, but only presses enter the history.
        OnPress(slot, isPressed);
        if (isPressed)
        {
            // 押下したスロットの履歴を更新
            appendPushHistory(slot);
        }
    }

    protected void OnClickInternal(ItemSlotType slot)
    {
        // ドラッグ中にスロットを押す動作を無効にしたらスクロールできるけど
        // 操作上おかしなことになる
        if (IsExistDraggingSlot())
        {
            return;
        }
        // OnClick fires first. If pushSlotHistory[0], the press before the latest one, is this
        // same slot, OnPushedContinueClick fires as well. Example: presses on A then A and a click
        // on A fire both; presses on B then A and a click on A fire only OnClick.
        if (OnClick != null)
        {
            OnClick(slot);
        }

        // 直前に押下したスロットと今のスロットが同じであれば
        if (pushSlotHistory[0] == slot)
        {
            // 押し続けクリックする
            OnPushedContinueClickInternal(slot);
        }
    }

    private void OnPushedContinueClickInternal(ItemSlotType slot)
    {
        OnPushedContinueClick(slot);
    }

    private void appendPushHistory(ItemSlotType slot)
    {
        // FIFOを意識して配列の0番目を消去し1番目に押下したスロットを挿入
        pushSlotHistory[0] = pushSlotHistory[1];
        // Shifts the history by one, dropping the older entry.
        pushSlotHistory[1] = slot;
    }

    public bool IsExistDraggingSlot()
    {
        return slots.Any(x => x.isDragging);
    }

    private void OnDropFieldObject(GameObject go, GameObject droppedObject)
    {
        // A drop with no dragged object does nothing; otherwise it takes the same slot check as a
        // drop onto a slot.
        if (droppedObject == null)
        {
            return;
        }
        var droppedSlot = GetSlot(droppedObject);
        if (droppedSlot != null)
        {
            OnDropFieldInternal(droppedSlot);
        }
    }
}
