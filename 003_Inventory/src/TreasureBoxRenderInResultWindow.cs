/*
 * Fills a grid with one entry per icon group that TreasureBoxIconSorter makes from the dropped
 * boxes, showing each icon and its count.
 */
using SolteRex;
using System.Collections.Generic;
using UnityEngine;


public class TreasureBoxRenderInResultWindow : MonoBehaviour {

    [SerializeField]
    private GameObject m_RenderContentsItem;

    [SerializeField]
    private UIGrid m_Grid;

    public void SetTreasureBoxInfo(CTreasureBox dropTreasureBoxesInformation)
    {
        var boxes = dropTreasureBoxesInformation.GetTreasureBoxes();
        List<TreasureBoxIconSorter.TreasureBoxIconCount> sortByCategoryTreasureBoxIconCounts = TreasureBoxIconSorter.TreasureBoxesSortByCategoryForDisplay(boxes);
        foreach (var boxIconCount in sortByCategoryTreasureBoxIconCounts)
        {
            // Entries are created in the order of the sorter's list, each a copy of
            // m_RenderContentsItem under the grid's object.
            var item = m_RenderContentsItem.InstantiateAsChildOf(m_Grid.gameObject);
            var icon = item.FindChildAs<UIIconSprite>("Icon");
            var stackNumber = item.FindChildAs<UISysFontLabel>("StackNum");
            icon.IconId = boxIconCount.IconID;
            stackNumber.enabled = true;
            stackNumber.Text = boxIconCount.Count.ToString();
        }
    }
}
