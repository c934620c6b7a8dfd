/*
 * Shows one equipment-type slot of the dressing panel on top of the ItemSlot on the same object.
 * An empty slot gets a blank icon for its equip type and cannot be dragged, while a filled slot
 * can be dragged. Presses on the object are forwarded through onSelectSlot, and Effectively drives
 * the slot's red fade.
 */
using UnityEngine;
using SolteRex;

[RequireComponent(typeof(ItemSlot))]
public class DressingSlot : MonoBehaviour
{
    [SerializeField] private e_EquipType equipType;

    [SerializeField] private UIIconSprite icon;

    private ItemSlot itemSlot;

    private bool effectively;

    public System.Action<ItemSlot, bool> onSelectSlot = (slot, isPressed) => { };

    public e_EquipType EquipType { get { return equipType; } }
    public ItemInstance Item
    {
        get
        {
            return itemSlot.Item;
        }

        set
        {
            itemSlot.Item = value;
        }
    }

    public bool Effectively
    {
        get
        {
            return effectively;
        }

        set
        {
            effectively = value;
            // A slot that is not effective is faded red; setting true clears the fade.
            itemSlot.FadingRed = !effectively;
        }
    }

    #region Unity
    private void Awake()
    {
        itemSlot = gameObject.GetComponent<ItemSlot>();
    }

    private void Start()
    {
        // Applies the current item state once before subscribing, so a slot that is already filled
        // or empty at start is shown correctly.
        OnChangeItem();
        itemSlot.onChangeItem += OnChangeItem;
        UIEventListener.Get(gameObject).onPress += OnSelectSlot;
    }

    private void OnDestroy()
    {
        itemSlot.onChangeItem -= OnChangeItem;
        UIEventListener.Get(gameObject).onPress -= OnSelectSlot;
    }
    #endregion

    private void OnChangeItem()
    {
        if (Item == null)
        {
            // The blank icon id depends on the equip type, so each empty slot shows its own
            // placeholder. An empty slot is also forced effective, so it is never tinted red.
            var id = IconIdData.FindBlankIconId(EquipType);
            icon.FallbackAtlas = IconDataLoader.Instance.GetAtlas(e_IconType.Item, id);
            icon.FallbackSpriteName = id.ToString();
            Effectively = true;
            itemSlot.isDraggable = false;
        }
        else
        {
            itemSlot.isDraggable = true;
        }
    }

    private void OnSelectSlot(GameObject go, bool isPressed)
    {
        var slot = go.GetComponent<ItemSlot>();
        if (slot != null)
        {
            onSelectSlot(slot, isPressed);
        }
    }

    public void ResetSlotPosition()
    {
        itemSlot.ResetIconPosition();
    }
}
