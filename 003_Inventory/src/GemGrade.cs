/*
 * One row in the gem list. It holds a gem's id, kind, level and count, and shows its name and
 * count. Selecting a row deselects the sibling GemGrade rows under the same parent and raises
 * onSelect, and rows sort by gem level.
 */
using System;
using System.Linq;
using UnityEngine;

using SolteRex;

/// <summary>
/// 宝玉一覧に表示される枠を管理するクラス
/// 宝玉リストに表示される項目数分生成するためのプレハブとして使用
/// </summary>
public class GemGrade : MonoBehaviour, IComparable<GemGrade>
{
    [SerializeField]
    private UISysFontLabel nameLabel;                   // 宝玉の名前

    [SerializeField]
    private UISysFontLabel numLabel;                    // 宝玉の所持数

    [SerializeField]
    private UISlicedSprite unselectedSprite;            // 宝玉が選択されていないときの枠

    [SerializeField]
    private UISlicedSprite selectedSprite;              // 宝玉が選択されたときの枠

    /// <summary>
    /// Raised with the row's GemId and Num after this row becomes the selected one.
    /// </summary>
    public event Action<GemId, uint> onSelect;

    public GemId GemId
    {
        get;
        private set;
    }

    public GemKindId KindId
    {
        get;
        private set;
    }

    public uint Num
    {
        get;
        private set;
    }

    public GemLv Lv
    {
        get;
        private set;
    }

    /// <summary>
    /// 宝玉情報の反映
    /// </summary>
    public void SetGemGradeData(GemId gemId, GemLv lv, GemKindId kindId, uint num)
    {
        GemId = gemId;
        KindId = kindId;
        Num = num;
        Lv = lv;
        // Either label may be unassigned; a missing one is skipped, while the properties are still
        // stored.
        if (nameLabel != null)
        {
            nameLabel.Text = GemMessageData.GetGemFullName(kindId, lv);
        }
        if (numLabel != null)
        {
            numLabel.Text = string.Format("{0}個", num.ToString());
        }
    }
    
    private void OnSelect(bool selected)
    {
        // Deselect notifications are ignored; only the row being selected drives the update.
        if (!selected)
        {
            return;
        }

        // Walks every child of the parent and skips this row and any child without a GemGrade, so
        // only this row stays highlighted.
        foreach(Transform grade in transform.parent.Cast<Transform>())
        {
            if(grade == transform)
            {
                continue;
            }

            GemGrade gemGrade = grade.GetComponent<GemGrade>();
            if(gemGrade == null)
            {
                continue;
            }

            gemGrade.Set(false);
        }

        Set(true);
        onSelect?.Invoke(GemId, Num);
    }

    public void Set(bool enabled)
    {
        // Both frame sprites must be assigned; otherwise the call does nothing.
        if(unselectedSprite != null && selectedSprite != null)
        {
            selectedSprite.enabled = enabled;
            unselectedSprite.enabled = !enabled;
        }
    }

    public int CompareTo(GemGrade other)
    {
        // A null row counts as smaller, so it sorts first.
        if(other == null)
        {
            return 1;
        }

        // Orders by level value. For example, level 3 against level 5 returns a negative number,
        // which puts lower levels first.
        return Lv.Value.CompareTo(other.Lv.Value);
    }
}
