/*
 * Shows an item's name on a label, coloured by grade. The item's full name comes from ItemInstance
 * and the colour from ItemRarityUtility, and a trade commodity can be shown the same way. The
 * label is fetched in Awake, so the setters below need Awake to have run first.
 */
using System;
using System.Linq;
using SolteRex;
using UnityEngine;


[RequireComponent(typeof(UISysFontLabel))]
public class ItemNamePlate : MonoBehaviour
{
    UISysFontLabel label;
    ItemInstance item;

    //名前ラベル
    public ItemInstance Item
    {
        set
        {
            // A null value only disables the component. The previously stored item is kept, and
            // the getter still returns it.
            if (value == null) {
                enabled = false;
                return;
            }
            enabled = true;
            item = value;
            
            // The colour comes from the item's grade, and the text uses the same "+level" rule as
            // ItemFullName.
            label.color = ItemRarityUtility.itemGradeColor( (e_ItemGrade)value.Grade);
            label.Text = value.ItemFullName();
        }
        get { return item; }
    }

    public void SetText(t_Commodity commodity) {
        label.Text = CommodityName.GetName(commodity);
        label.color = ItemRarityUtility.itemGradeColor( commodity.grade );
    }

    [System.Obsolete]
    public void SetEquipmentUI(e_ItemGrade grade, ItemSrcId srcId, uint level)
    {
        var data = ItemSrcDataLoader.Instance.Find(srcId);
        label.color = ItemRarityUtility.itemGradeColor(grade);

        // Builds the name with the same rule as ItemFullName, adding "+level" only when the level
        // is above 0.
        label.Text = data.Name + ( level <= 0? String.Empty : "+" + level );
    }

    /// <summary>
    ///  ジェムの詳細を表示
    /// </summary>
    [System.Obsolete]
    public void SetGemUI(GemId gemId)
    {
        var gem = GemSourceLoader.Instance.Sources.FirstOrDefault(x => gemId == x.Key).Value;
        label.color = Color.white;
        label.Text = GemMessageData.GetGemFullName(gem.gemKind.gemKindId, gem.gem.level);
    }

    void Awake()
    {
        label = GetComponent<UISysFontLabel>();
    }
}
