/*
 * Shows an item's attack attribute as one frame of the UIStateSprite on the same object, and hides
 * the sprite when the attribute has no entry in the icon table.
 */
using System.Collections.Generic;
using SolteRex;
using UnityEngine;

/// <summary>
/// アイテムの属性マーク (属性なしなら非表示)
/// </summary>
[RequireComponent(typeof(UIStateSprite))]
public class AttributeMark : MonoBehaviour
{
    static readonly Dictionary<ValueWrapper<e_AttributeKind>, int> IconNo = new Dictionary<ValueWrapper<e_AttributeKind>, int>
    {
        { e_AttributeKind.Fire, 0 },
        { e_AttributeKind.Earth, 1 },
        { e_AttributeKind.Water, 2 },
        { e_AttributeKind.Wind, 3 },
    };

    public void Display(ItemSrc src)
    {
        Display(src == null ? 0 : src.AttributeAtkKind);
    }

    public void Display(e_AttributeKind kind)
    {
        int no;
        var mark = GetComponent<UIStateSprite>();
        // Render is true only for Fire, Earth, Water or Wind. Any other kind hides the mark and
        // leaves State unchanged.
        mark.Render = IconNo.TryGetValue(kind, out no);
        if (mark.Render) mark.State = no;
    }

    public void Hide()
    {
        GetComponent<UIStateSprite>().Render = false;
    }
}
