/*
 * Shows one button per sort type and marks the current one with the select sprite. A tapped choice
 * is reported through commitAction before the dialog destroys itself; the close button destroys it
 * with no callback.
 */
using System;
using UnityEngine;

public class ItemSortTypeSelectDialog : MonoBehaviour
{
    const string selectSprite = "but_long_green_select";
    
    [SerializeField] UIImageLabelButton obtainButton;
    [SerializeField] UIImageLabelButton categoryButton;
    [SerializeField] UIImageLabelButton costButton;
    [SerializeField] UIImageLabelButton rarityButton;
    [SerializeField] UIImageButton closeButton;

    public void SetUp(ItemSort.DisplaySortType nowSort, Action<ItemSort.DisplaySortType> commitAction)
    {
        // A nowSort with no matching case leaves every button unmarked.
        switch (nowSort) {
            case ItemSort.DisplaySortType.Obtain:
                SetButtonSelect(obtainButton);
                break;
            case ItemSort.DisplaySortType.ItemCategory:
                SetButtonSelect(categoryButton);
                break;
            case ItemSort.DisplaySortType.EquipCost:
                SetButtonSelect(costButton);
                break;
            case ItemSort.DisplaySortType.Rarity:
                SetButtonSelect(rarityButton);
                break;
        }

        // Handlers are assigned with =, replacing any earlier handler on the same button.
        UIEventListener.Get(obtainButton.gameObject).onClick = _ =>
        {
            commitAction(ItemSort.DisplaySortType.Obtain);
            Destroy(gameObject);
        };

        UIEventListener.Get(categoryButton.gameObject).onClick = _ =>
        {
            commitAction(ItemSort.DisplaySortType.ItemCategory);
            Destroy(gameObject);
        };

        UIEventListener.Get(costButton.gameObject).onClick = _ =>
        {
            commitAction(ItemSort.DisplaySortType.EquipCost);
            Destroy(gameObject);
        };

        UIEventListener.Get(rarityButton.gameObject).onClick = _ =>
        {
            commitAction(ItemSort.DisplaySortType.Rarity);
            Destroy(gameObject);
        };
        
        UIEventListener.Get(closeButton.gameObject).onClick = _ =>
        {
            Destroy(gameObject);
        };
    }

    /// <summary>
    /// Swaps the normal and hover sprite names, then turns the component off and on, which makes
    /// Unity call its OnDisable and OnEnable after the change. The selected button stays clickable
    /// and still reports its type.
    /// </summary>
    void SetButtonSelect(UIImageLabelButton button)
    {
        button.normalSprite = selectSprite;
        button.hoverSprite = selectSprite;
        button.enabled = false;
        button.enabled = true;
    }
}
