/*
 * Shows one item's details in either an item panel or a magic panel, toggled by a button whose
 * label names the other view. Setting an item fills both panels and redraws, and setting null
 * hides everything. The last item is kept and applied again in Start, so an item set before Start
 * is shown once the object starts.
 */
using UnityEngine;
using SolteRex;

public class ItemInformationView : MonoBehaviour
{
    private enum InformationKind
    {
        ItemInformation,
        MagicInformation
    }

    [SerializeField]
    private ItemInfoPanel itemInfo;

    [SerializeField]
    private MagicInfoPanel magicInfo;

    [SerializeField]
    private UIImageButton toggleButton;

    private UISysFontLabel informationButtonLabel;

    private InformationKind currentInformation;

    /// <summary>
    /// Static, so the two button captions are loaded once and shared by every instance; each is
    /// loaded only while still null or empty.
    /// </summary>
    private static string BonusEffectMessage;

    private static string ItemInformationMessage;

    private ItemInstance equipment;

    private void Awake()
    {
        UIClickListener.Get(toggleButton.gameObject).onClick += OnClickInformationButton;
        informationButtonLabel = toggleButton.FindChildAs<UISysFontLabel>("Label");

        if (string.IsNullOrEmpty(ItemInformationMessage))
        {
            ItemInformationMessage = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 0, 6));
        }

        if (string.IsNullOrEmpty(BonusEffectMessage))
        {
            BonusEffectMessage = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 0, 5));
        }
    }

    private void Start()
    {
        // Reapplies the stored item; with none set this clears and hides the panels.
        SetEquipmentInformation(equipment);
    }

    private void OnClickInformationButton(GameObject go)
    {
        currentInformation = currentInformation == InformationKind.ItemInformation ? InformationKind.MagicInformation : InformationKind.ItemInformation;
        RefreshInformationDisplay();
    }

    public void ClearEquipmentInformation()
    {
        // Hiding the toggle button as well leaves no way to switch views while no item is shown.
        itemInfo.Item = magicInfo.Item = null;
        itemInfo.IsVisible = magicInfo.IsVisible = false;
        toggleButton.gameObject.SetActive(false);
    }

    public void SetEquipmentInformation(ItemSlot itemSlot)
    {
        // A null slot is treated the same as an empty slot.
        SetEquipmentInformation(null != itemSlot ? itemSlot.Item : null);
    }

    public void SetEquipmentInformation(ItemInstance item)
    {
        if (item == null)
        {
            ClearEquipmentInformation();
        }
        else
        {
            // Both panels always hold the same item, so toggling needs no reload.
            itemInfo.Item = magicInfo.Item = item;
            toggleButton.gameObject.SetActive(true);
            RefreshInformationDisplay();
        }

        // Stored in both branches, so clearing also forgets the item.
        equipment = item;
    }

    /// <summary>
    /// Applies currentInformation, which starts at ItemInformation and survives item changes.
    /// </summary>
    public void RefreshInformationDisplay()
    {
        switch (currentInformation)
        {
            case InformationKind.ItemInformation:
                itemInfo.IsVisible = true;
                magicInfo.IsVisible = false;
                informationButtonLabel.Text = BonusEffectMessage;
                break;
            case InformationKind.MagicInformation:
                itemInfo.IsVisible = false;
                magicInfo.IsVisible = true;
                informationButtonLabel.Text = ItemInformationMessage;
                break;
        }
    }
}
