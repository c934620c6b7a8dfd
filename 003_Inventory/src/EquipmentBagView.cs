/*
 * Shows a 20-slot equipment bag that switches between a weapons page and an armors page, with both
 * pages drawn into the same slot objects. Awake builds the slots and wires click and drag input,
 * and Start orders the grid by slot number. Each page change empties every slot, refills it from
 * the held-item data, then restores the selection remembered for that page. Hosts react through
 * the public callbacks and supply per-slot display state through the two checker events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

class EquipmentBagView : MonoBehaviour
{
  void Awake()
  {
    this.inventoryEquipments = UnityExtensions.FindOrCreateGlobalGameObject(this.inventoryEquipments, "HavingItemData");

    for (int i = 0; i < SlotNum; i++)
    {
      var s = this.slotPrefab.InstantiateAsChildOf(this.grid.gameObject);
      s.SlotNo = i;

      UIClickListener.Get(s.gameObject).onClick += this.OnSelectSlot;
      UIEventListener.Get(s.gameObject).onDrag += this.OnDragSlot;
    }

    // SetEquipments indexes this list by each item's SlotNo, so a slot's list position must equal
    // its SlotNo.
    this.slots = this.grid.transform.GetComponentsInChildren<ItemSlot>().ToList();
  }

  void Start()
  {
    // The comparer must be set before Reposition so the grid lays children out by SlotNo, not by
    // child order.
    this.grid.comparer = this.CompareToSlotNo;
    this.grid.Reposition();
  }

  public bool IsExistDraggingSlot() { return this.slots.Any(x => x.isDragging); }

  public void RefreshItemData()
  {
    // Dropping the remembered selection for both pages means no stale slot is re-selected after
    // the data changes.
    this.ClearSelectedSlots();
    this.SetEmpty();

    if (this.nowPage == PageName.Weapons)
    {
      this.SetEquipments(this.inventoryEquipments.WeaponsAsList);
    }
    else
    {
      this.SetEquipments(this.inventoryEquipments.ArmorsAsList);
    }
  }

  public void ClearSelectedSlots()
  {
    foreach (var v in this.selectedSlotsList)
    {
      if (null != v.Value) v.Value.Deselect();
    }
    // Each remembered slot is deselected before the map is emptied, so no slot stays highlighted
    // once it is forgotten.
    if (0 < this.selectedSlotsList.Count()) this.selectedSlotsList.Clear();
  }

  public void ShowWeapons()
  {
    this.SetEmpty();
    this.SetEquipments(this.inventoryEquipments.WeaponsAsList);
    // nowPage must change before RefreshSelectedSlots, because currentSelectedSlot reads the entry
    // for the current page.
    this.nowPage = PageName.Weapons;
    this.RefreshSelectedSlots();

    this.OnPageChange(this.currentSelectedSlot);
  }

  public void ShowArmors()
  {
    this.SetEmpty();
    this.SetEquipments(this.inventoryEquipments.ArmorsAsList);
    this.nowPage = PageName.Armors;
    this.RefreshSelectedSlots();

    this.OnPageChange(this.currentSelectedSlot);
  }

  /// <summary>
  /// 既に選択中の武器と防具を選択中の武器と防具と入れ替えるとき、一方のアイテムスロットの特殊表示が消えない不具合の対策処理
  /// </summary>
  public void RefreshNowOpenPageItemSlotStatus()
  {
    foreach (var item in this.slots)
    {
      if (null != this.ItemSlotSetTypeChecker)
      {
        // Every slot is rechecked, empty ones included. With several subscribers, the last
        // handler's return value wins.
        item.SetType = this.ItemSlotSetTypeChecker(item);
      }
      else
        item.SetType = ItemSlot.e_SetType.None;

      if (null != this.FadingRedSlotChecker)
      {
        item.FadingRed = this.FadingRedSlotChecker(item);
      }
      else
        item.FadingRed = false;
    }
  }

  /// <summary>
  /// Does not clear slots itself, so callers run SetEmpty first. Null entries are skipped, and a
  /// SlotNo outside 0 to 19 throws.
  /// </summary>
  void SetEquipments(IEnumerable<ItemInstance> equipments)
  {
    foreach (var item in equipments)
    {
      if (null == item)
      {
        continue;
      }
      this.slots[item.SlotNo].Item = item;
      this.slots[item.SlotNo].isDraggable = true;
      if (null != this.ItemSlotSetTypeChecker)
      {
        this.slots[item.SlotNo].SetType = this.ItemSlotSetTypeChecker(this.slots[item.SlotNo]);
      }
      else
        this.slots[item.SlotNo].SetType = ItemSlot.e_SetType.None;

      if (null != this.FadingRedSlotChecker)
      {
        this.slots[item.SlotNo].FadingRed = this.FadingRedSlotChecker(this.slots[item.SlotNo]);
      }
      else
        this.slots[item.SlotNo].FadingRed = false;
    }
  }

  void RefreshSelectedSlots()
  {
    foreach (var slot in this.slots)
    {
      slot.Deselect();
    }

    if (null != this.currentSelectedSlot)
    {
      this.currentSelectedSlot.Select();
    }
  }

  void SelectSlot(ItemSlot slot)
  {
    if (null == slot)
    {
      return;
    }
    // Re-selecting the current slot returns early, so repeated drag events on one slot raise
    // OnSelectItemSlot only once.
    if (this.currentSelectedSlot == slot)
    {
      return;
    }
    if (null != this.currentSelectedSlot)
    {
      this.currentSelectedSlot.Deselect();
    }

    // The setter stores the slot under the current page, so each page keeps its own selection.
    this.currentSelectedSlot = slot;
    this.currentSelectedSlot.Select();

    this.OnSelectItemSlot(this.currentSelectedSlot);
  }

  void OnSelectSlot(GameObject go)
  {
    var slot = go.GetComponent<ItemSlot>();
    if (null == slot)
    {
      return;
    }

    if (!slot.Active)
    {
      return;
    }

    // A second click on the already selected slot counts as a double click, with no timing
    // involved.
    if (null != this.currentSelectedSlot && this.currentSelectedSlot == slot)
    {
      this.OnDoubleClickItemSlot(slot);
    }
    else
    {
      this.SelectSlot(slot);
    }

    SoundEffect.Play2dSound(PlaySeType.SelectItemSlot);
  }

  void OnDragSlot(GameObject go, Vector2 delta)
  {
    var slot = go.GetComponent<ItemSlot>();
    if (null == slot)
    {
      return;
    }

    // Dragging selects the slot unless it is inactive or locked.
    if (!slot.Active || slot.Lock)
    {
      return;
    }

    SelectSlot(slot);
  }


  void SetEmpty()
  {
    foreach (var item in this.slots)
    {
      item.Item = null;
      item.isDraggable = false;
      item.Active = true;
      item.SetType = ItemSlot.e_SetType.None;
      item.FadingRed = false;
    }
  }

  /// <summary>
  /// Returns 1 when either side is null or has no ItemSlot. Otherwise SlotNo 3 against 7 gives a
  /// negative value, so 3 comes first.
  /// </summary>
  int CompareToSlotNo(Transform x, Transform y)
  {
    if (null == x || null == y)
    {
      return 1;
    }

    var left = x.GetComponent<ItemSlot>();
    var right = y.GetComponent<ItemSlot>();
    if (null == left || null == right)
    {
      return 1;
    }
    return left.SlotNo.CompareTo(right.SlotNo);
  }

  private enum PageName
  {
    Weapons = 0,
    Armors
  }

  public List<ItemSlot> slots { get; private set; }

  /// <summary>
  /// Reads and writes the entry in selectedSlotsList for nowPage.
  /// </summary>
  private ItemSlot currentSelectedSlot
  {
    get { return this.selectedSlotsList.GetOrDefault(this.nowPage); }
    set { this.selectedSlotsList[this.nowPage] = value; }
  }
  private readonly Dictionary<ValueWrapper<PageName>, ItemSlot>
    selectedSlotsList = new Dictionary<ValueWrapper<PageName>, ItemSlot>();

  static readonly int SlotNum = 20;

  [SerializeField]
  ItemSlot slotPrefab;
  [SerializeField]
  OrderedGrid grid;

  HavingItemData inventoryEquipments;

  PageName nowPage;

  /// <summary>
  /// Defaults are no-op lambdas so the view can invoke them without a null check.
  /// </summary>
  public Action<ItemSlot> OnSelectItemSlot = _ => { };
  public Action<ItemSlot> OnPageChange = _ => { };
  public Action<ItemSlot> OnDoubleClickItemSlot = _ => { };

  public event IsFadingRedSlotCallBack FadingRedSlotChecker;
  public event CheckSetTypeCallBack ItemSlotSetTypeChecker;

  public ItemSlot CurrentSelectedSlot { get { return this.currentSelectedSlot; } }

  public delegate bool IsFadingRedSlotCallBack(ItemSlot slot);
  public delegate ItemSlot.e_SetType CheckSetTypeCallBack(ItemSlot slot);
}
