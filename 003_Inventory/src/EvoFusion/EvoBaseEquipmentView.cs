/*
 * Shows the base equipment chosen for evolution fusion: one item slot plus its name, rarity, cost
 * and evolution level. Dropping an unlocked slot that holds an item onto the slot or the set area
 * raises OnDropToSetBaseEquipment. The host then decides, and calls SetBaseEquipment or
 * RemoveBaseEquipment to update the view. A first click selects the slot, and a second click while
 * it is selected raises the remove request. SetDropToRemoveBaseEquipmentArea lets other colliders
 * accept this view's own slot as a drop that asks for removal.
 */
using SolteRex;
using UnityEngine;

namespace EvoFusion
{
  class EvoBaseEquipmentView : MonoBehaviour
  {
    [SerializeField]
    private ItemSlot itemSlot;
    [SerializeField]
    private UISysFontLabel itemName;
    [SerializeField]
    private RarityIcon rarityIcon;
    [SerializeField]
    private UISysFontLabel evoFusionCost;
    [SerializeField]
    private UISysFontLabel operationAttention;
    [SerializeField]
    private EvoLevelList evoLevel;
    [SerializeField]
    private BoxCollider equipSetArea;
    [SerializeField]
    private GameObject costView;

    /// <summary>
    /// Tracks the click state. It is set on the first click and reset only by ClearSelectedSlots.
    /// </summary>
    bool isSelected = false;

    public System.Action<ItemSlot> OnSelectItemSlot = _ => { };
    public System.Action<ItemSlot> OnDropToSetBaseEquipment = _ => { };
    public System.Action<ItemSlot> OnDropToRemoveBaseEquipment = _ => { };
    public System.Action<ItemSlot> OnDoubleClickToRemoveBaseEquipment = _ => { };

    public bool IsDragging { get { return this.itemSlot.isDragging; } }

    void Awake()
    {
      UIClickListener.Get(this.itemSlot.gameObject).onClick += OnClickItemSlot;
      UIEventListener.Get(this.itemSlot.gameObject).onDrop += OnDropToBaseEquipmentSetArea;
      UIEventListener.Get(this.equipSetArea.gameObject).onDrop += OnDropToBaseEquipmentSetArea;
    }

    void Start()
    {
      this.itemSlot.DisplayRarityIcon = false;
      // Info widgets stay hidden and the operation hint stays shown until an item is set.
      this.SetDisplayItemInformation(false);
    }

    public void SetBaseEquipment(ItemInstance item)
    {
      // A null item leaves the current display unchanged. It does not clear it.
      if (item == null)
      {
        return;
      }

      this.itemSlot.Item = item;
      this.itemName.color = ItemRarityUtility.itemGradeColor((e_ItemGrade)item.Grade);
      // 計算時金部分の幅を考慮して文字数を省略する
      this.itemName.Text = item.ClippedItemName(this.itemName.ClippingWidthPixels, this.itemName.FontSize);
      this.rarityIcon.Rarity = (e_ItemGrade)item.Grade;

      uint cost = EvoFusionHelper.CalculateEvoFusionCost(item);
      uint now = COwnPlayerData.Instance.Money;
      this.evoFusionCost.Text = cost.ToString(EvoMessage.MoneyFormat);
      // The player's money is read only here, so the color is not updated later. Cost 5000 with
      // 3000 money shows red, and equal values show white.
      this.evoFusionCost.color = cost > now ? Color.red : Color.white;

      this.evoLevel.Item = item;

      this.SetDisplayItemInformation(true);
    }

    public void RemoveBaseEquipment()
    {
      // Rarity icon and evolution level keep their old values but are hidden by
      // SetDisplayItemInformation.
      if (this.itemSlot.Item == null)
      {
        return;
      }

      this.itemSlot.Item = null;
      this.itemName.Text = string.Empty;
      this.evoFusionCost.Text = string.Empty;

      this.SetDisplayItemInformation(false);
    }

    public void ClearSelectedSlots()
    {
      this.itemSlot.Deselect();
      // Resetting the flag makes the next click select again instead of counting as a double
      // click.
      this.isSelected = false;
    }

    public void SetDropToRemoveBaseEquipmentArea(System.Collections.Generic.IEnumerable<ItemSlot> slots)
    {
      foreach (var slot in slots)
      {
        if (null == slot) continue;
        // Slots without a BoxCollider are skipped by the null check in the collider overload.
        this.SetDropToRemoveBaseEquipmentArea(slot.GetComponent<BoxCollider>());
      }
    }

    public void SetDropToRemoveBaseEquipmentArea(BoxCollider collider)
    {
      if (null == collider)
      {
        return;
      }

      // Each call adds another handler, so registering one collider twice raises the event twice
      // per drop.
      UIEventListener.Get(collider.gameObject).onDrop += (go, draggedObject) =>
      {
        var slot = draggedObject.GetComponent<ItemSlot>();
        if (null == slot || slot.Item == null)
        {
          return;
        }

        // Only a drag that started from this view's own slot asks for removal. Other dragged slots
        // are ignored.
        if (this.itemSlot == slot)
        {
          this.OnDropToRemoveBaseEquipment(slot);
        }
      };
    }

    void SetDisplayItemInformation(bool isShow)
    {
      this.itemName.gameObject.SetActive(isShow);
      this.rarityIcon.gameObject.SetActive(isShow);
      this.costView.SetActive(isShow);
      this.evoLevel.gameObject.SetActive(isShow);
      // The operation hint is shown exactly when the item info is hidden.
      this.operationAttention.gameObject.SetActive(!isShow);
    }

    void OnDropToBaseEquipmentSetArea(GameObject go, GameObject draggedObject)
    {
      var slot = draggedObject.GetComponent<ItemSlot>();
      if (null == slot)
      {
        return;
      }

      if (slot.Item == null || slot.Lock)
      {
        return;
      }

      // Registered on both the item slot and the set area, so a drop on either one requests a set.
      this.OnDropToSetBaseEquipment(slot);
    }

    void OnClickItemSlot(GameObject go)
    {
      if (this.isSelected)
      {
        // If the slot is empty, OnDoubleClickItemSlot returns early and isSelected stays true.
        this.OnDoubleClickItemSlot(go);
      }
      else
      {
        this.itemSlot.Select();
        this.isSelected = true;
        this.OnSelectItemSlot(this.itemSlot);
      }

      SoundEffect.Play2dSound(PlaySeType.SelectItemSlot);
    }

    void OnDoubleClickItemSlot(GameObject go)
    {
      if (this.itemSlot.Item == null)
      {
        return;
      }

      // Only raises the request. The host is expected to call RemoveBaseEquipment.
      this.OnDoubleClickToRemoveBaseEquipment(this.itemSlot);
      
      this.ClearSelectedSlots();
    }
  }
}
