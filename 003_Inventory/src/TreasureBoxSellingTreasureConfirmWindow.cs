/*
 * A confirmation popup that lists the commodities a sale would yield, highest grade first, and
 * runs a sale callback when confirmed. SetUp fills the grid and stores the callback. Commit runs
 * the callback if it is set and Cancel skips it, and both destroy the popup.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class TreasureBoxSellingTreasureConfirmWindow : MonoBehaviour
{
    [SerializeField] private UIImageLabelButton CommitButton;
    [SerializeField] private UIImageLabelButton CancelButton;
    [SerializeField] private UIGrid Grid;
    private Action onSelling;

    private void Start()
    {
        UIClickListener.Get(CommitButton.gameObject).onClick += OnCommitButton;
        UIClickListener.Get(CancelButton.gameObject).onClick += (obj) =>
        {
            Destroy(this.gameObject);
        };
    }

    private void OnCommitButton(GameObject obj)
    {
        if(onSelling != null)
        {
            onSelling();
        }
        Destroy(this.gameObject);
    }

    public void SetUp(List<t_Commodity> commoditis, e_ItemGrade grade, Action onSelling)
    {
        this.onSelling = onSelling;
        commoditis = commoditis.OrderByDescending(x => x.grade).ToList(); // 等級の高い順に表示する
        for (int i = 0; i < commoditis.Count; i++)
        {
            GameObject itemLabelObject = CreateItemLabelObject(commoditis[i]);
            // Names are zero-padded, so indexes 0 to 9 become 00_item to 09_item and name order
            // matches list order for up to 100 entries.
            itemLabelObject.name = string.Format("{0:00}_item", i);
            itemLabelObject.transform.parent = Grid.transform;
            itemLabelObject.transform.localPosition = Grid.transform.position + Vector3.back * 10;
        }

        // Reposition runs once, after every label has been parented, and lays out the whole list.
        Grid.Reposition();
    }

    private GameObject CreateItemLabelObject(t_Commodity commodity)
    {
        // A new bare GameObject is built for each commodity and returned, so the caller can name
        // and parent it.
        UISysFontLabel item = new GameObject().AddComponent<UISysFontLabel>();
        item.Text = CommodityName.GetName(commodity);
        item.color = ItemRarityUtility.itemGradeColor(commodity.grade);
        item.FontSize = 24;
        item.gameObject.layer = LayerMask.NameToLayer("UI");

        return item.gameObject;
    }
}
