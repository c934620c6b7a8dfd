/*
 * Coordinates the equipment screen's inventory list, equipped-items view, attach-target slot and
 * information panels. Only one of the inventory and equipping views is active at a time, and
 * currentSelectedSlot, selection clearing and the tab refresh all route to whichever view is
 * active. Selecting, dragging or dropping on any slot updates the item and magic info panels and
 * forwards events to external handlers through the public actions. The information button cycles
 * either the gem panel's two pages, when that panel is open, or this screen's item/magic panels.
 */
using UnityEngine;
using System;
using System.Linq;
using SolteRex;

public class EquipmentsArea : MonoBehaviour
{
    /// <summary>
    /// Which of the two info panels is shown when the gem panel is closed.
    /// </summary>
    private enum InformationKind
    {
        ItemInformation,
        MagicInformation
    }

    [SerializeField]
    private InventoryView inventory;

    [SerializeField]
    private EquippingView equipping;

    [SerializeField]
    private ItemInfoPanel itemInfo;

    [SerializeField]
    private MagicInfoPanel magicInfo;

    [SerializeField]
    private UIImageButton informationButton;

    [SerializeField]
    private ItemSlot attachTarget;

    /// <summary>
    /// Cached in Start and fetched again lazily by RefreshInformationDisplay if still missing.
    /// </summary>
    private UISysFontLabel informationButtonLabel;

    /// <summary>
    /// Assigned from outside; while its object is active it takes over the information button.
    /// </summary>
    public GemInformationPanel GemInfo { get; set; }

    /// <summary>
    /// Raised when an already selected slot is clicked again and its item is not the attach target.
    /// </summary>
    public Action<GameObject, GameObject> onSelectSelectedSlot;

    /// <summary>
    /// Receives true when the inventory list is shown and false when the equipping view is shown.
    /// </summary>
    public Action<bool> onChangeCategory;

    public Action<GameObject> onSelectItemSlot;

    public Action<GameObject, GameObject> onDrop;

    private InformationKind currentInformation;

    /// <summary>
    /// Reads and writes the selection of whichever view is active, so switching views switches
    /// which selection is seen.
    /// </summary>
    public ItemSlot currentSelectedSlot
    {
        get
        {
            if (inventory.gameObject.activeSelf)
            {
                return inventory.currentSelectedSlot;
            }
            else
            {
                return equipping.currentSelectedSlot;
            }
        }
        set
        {
            if (inventory.gameObject.activeSelf)
            {
                inventory.currentSelectedSlot = value;
            }
            else
            {
                equipping.currentSelectedSlot = value;
            }
        }
    }

    public bool IsEnableEquipTab { get { return equipping.gameObject.activeSelf; } }

    public EquippingView.PageName EquipTabNowPage { get { return equipping.NowPage; } }

    private void Start()
    {
        // Starts on the equipping view, which also raises onChangeCategory(false) and clears
        // selections and info panels.
        Set(false);
        inventory.SetSelectEvent(OnSelectSlot);
        equipping.SetSelectEvent(OnSelectSlot);
        inventory.SetDragEvent(OnDragSlot);
        equipping.SetDragEvent(OnDragSlot);
        inventory.SetDropEvent(OnDropToSlot);
        equipping.SetDropEvent(OnDropToSlot);

        SetPageChangeEvent(OnPageChange);

        itemInfo.IsVisible = magicInfo.IsVisible = false; ;

        UIClickListener.Get(informationButton.gameObject).onClick += OnClickInformationButton;
        // Clicking the attach target runs the same selection logic as a list slot.
        UIClickListener.Get(attachTarget.gameObject).onClick += OnSelectSlot;

        informationButtonLabel = informationButton.FindChildAs<UISysFontLabel>("Label");
    }

    /// <summary>
    /// True shows the inventory list and hides the equipping view, false does the opposite; any
    /// switch drops the current selection.
    /// </summary>
    private void Set(bool enabled)
    {
        inventory.gameObject.SetActive(enabled);
        equipping.gameObject.SetActive(!enabled);

        onChangeCategory(enabled);

        ClearSelectedSlot();
    }

    private void OnEnableWeaponTab()
    {
        Set(true);
        inventory.ShowWeapons();
        // The view is shown before its set type is remembered.
        inventory.RememberSetType();
    }

    private void OnEnableArmorTab()
    {
        Set(true);
        inventory.ShowArmors();
        inventory.RememberSetType();
    }

    private void OnEnableEquipTab()
    {
        Set(false);
        equipping.Show();
        equipping.RememberSetType();
        // The equipping view shows, remembers and then refreshes its set type.
        equipping.RefreshSetType();
    }

    /// <summary>
    /// Does nothing while the inventory list is active.
    /// </summary>
    public void RefreshEquipTab()
    {
        if (equipping.gameObject.activeSelf)
        {
            equipping.RefreshSetType();
        }
    }

    private void ClearSelectedSlot()
    {
        if (inventory.gameObject.activeSelf)
        {
            foreach (var slot in inventory.Slots)
            {
                if (null != slot)
                {
                    slot.Deselect();
                }
            }

            // Clears the selection only after every inventory slot is deselected, so no slot stays
            // highlighted; null entries are skipped.
            currentSelectedSlot = null;
        }
        else
        {
            equipping.ClearSelectedSlots();
        }

        if (null != attachTarget)
        {
            attachTarget.Deselect();
        }

        // Emptying both info panels keeps them from describing a deselected item.
        itemInfo.Item = null;
        magicInfo.Item = null;
    }

    private void OnSelectSlot(GameObject go)
    {
        var slot = go.GetComponent<ItemSlot>();

        if (slot == null)
        {
            return;
        }

        // Empty slots cannot be selected.
        if (slot.Item == null)
        {
            return;
        }

        if (currentSelectedSlot != null)
        {
            // The previous slot is deselected before the new one is selected, so at most one slot
            // is highlighted.
            currentSelectedSlot.Deselect();
        }

        slot.Select();

        onSelectItemSlot(go);
        SoundEffect.Play2dSound(PlaySeType.SelectItemSlot);
        // A second click on the slot that is already current is treated as an action rather than a
        // selection: a non-target item goes to onSelectSelectedSlot, while the attach target goes
        // to onDrop with no drop area, and the info panels are left unchanged.
        if (this.currentSelectedSlot == slot)
        {
            if (this.attachTarget.Item != slot.Item)
            {
                onSelectSelectedSlot(null, go);
            }
            else
            {
                onDrop(null, go);
            }
            RefreshEquipTab();
            return;
        }

        itemInfo.Item = slot.Item;
        magicInfo.Item = slot.Item;

        // Stored only after the info panels are filled, so the repeat-click check above sees the
        // previous selection.
        this.currentSelectedSlot = slot;

        if (this.GemInfo != null)
        {
            // Selecting a slot closes the gem panel so the item panels are visible again.
            this.GemInfo.gameObject.SetActive(false);
        }

        RefreshInformationDisplay();
    }

    private void OnDragSlot(GameObject go, Vector2 delta)
    {
        var slot = go.GetComponent<ItemSlot>();

        if (slot == null)
        {
            return;
        }

        var shouldRefresh = false;

        // Updates both panels when either shows a different item, so a drag over the slot previews
        // it; redrawing is skipped when nothing changed.
        if (slot.Item != itemInfo.Item || slot.Item != magicInfo.Item)
        {
            itemInfo.Item = slot.Item;
            magicInfo.Item = slot.Item;

            shouldRefresh = true;
        }

        if (this.GemInfo != null)
        {
            this.GemInfo.gameObject.SetActive(false);
        }

        if (shouldRefresh)
        {
            RefreshInformationDisplay();
        }
    }

    private void OnDropToSlot(GameObject go, GameObject dragging)
    {
        var s = dragging.GetComponent<ItemSlot>();

        if (null == s)
        {
            return;
        }

        // Drops whose source is one of the inventory or equipping slots end here; only other
        // sources, such as the attach target, are forwarded to onDrop.
        if (this.equipping.Slots.Any(x => x == s))
        {
            return;
        }

        if (this.inventory.Slots.Any(x => x == s))
        {
            return;
        }

        onDrop(go, dragging);
        RefreshEquipTab();
    }

    private void OnClickInformationButton(GameObject go)
    {
        if (this.GemInfo.gameObject.activeSelf)
        {
            // With the gem panel open, the button switches between its Effects and Status pages
            // instead of the item/magic panels.
            this.GemInfo.CurrentInformation = (this.GemInfo.CurrentInformation == GemInformationPanel.ShowInformation.Effects) ? GemInformationPanel.ShowInformation.Status : GemInformationPanel.ShowInformation.Effects;
        }
        else 
        {
            // Otherwise it toggles between the item and magic panels, and the new state is applied
            // by the refresh below.
            currentInformation = currentInformation == InformationKind.ItemInformation ? InformationKind.MagicInformation : InformationKind.ItemInformation;
        }

        RefreshInformationDisplay();
    }

    /// <summary>
    /// After a page change the info panels follow the current selection, or are emptied and hidden
    /// when nothing is selected.
    /// </summary>
    private void OnPageChange(int page)
    {
        if (null != currentSelectedSlot)
        {
            itemInfo.Item = currentSelectedSlot.Item;
            magicInfo.Item = currentSelectedSlot.Item;
            RefreshInformationDisplay();
        }
        else
        {
            itemInfo.Item = null;
            magicInfo.Item = null;
            itemInfo.IsVisible = false;
            magicInfo.IsVisible = false;
        }
    }

    public void RefreshInformationDisplay()
    {
        if(null == informationButtonLabel)
        {
            informationButtonLabel = informationButton.FindChildAs<UISysFontLabel>("Label");
        }
        // The button label always names the view it will switch to: showing item information
        // labels it with bonus effects, and the reverse. With the gem panel open only the label
        // changes and the item panels keep their visibility.
        if (this.GemInfo.gameObject.activeSelf)
        {
            switch (this.GemInfo.CurrentInformation)
            {
                case GemInformationPanel.ShowInformation.Status:
                    informationButtonLabel.Text = GemMessageData.BonusEffect;
                    break;
                case GemInformationPanel.ShowInformation.Effects:
                    informationButtonLabel.Text = GemMessageData.ItemInformation;
                    break;
            }
        }
        else 
        {
            switch (currentInformation)
            {
                case InformationKind.ItemInformation:
                    itemInfo.IsVisible = true;
                    magicInfo.IsVisible = false;
                    informationButtonLabel.Text = GemMessageData.BonusEffect;
                    break;
                case InformationKind.MagicInformation:
                    itemInfo.IsVisible = false;
                    magicInfo.IsVisible = true;
                    informationButtonLabel.Text = GemMessageData.ItemInformation;
                    break;
            }
        }
    }


    /// <summary>
    /// Adds a handler next to the built-in toggle; both run on each click.
    /// </summary>
    public void SetInformationButton(UIClickListener.VoidDelegate onClick)
    {
        UIClickListener.Get(informationButton.gameObject).onClick += onClick;
    }

    public void SetPageChangeEvent(Action<int> onPageChangeEvent)
    {
        equipping.SetPageChangeEvent(onPageChangeEvent);
    }
}
