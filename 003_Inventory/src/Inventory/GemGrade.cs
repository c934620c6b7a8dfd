/*
 * A single gem grade row. It stores one gem's id, kind, level and owned count, shows the full name
 * and count on its labels, and swaps between a selected and an unselected sprite. Selecting a row
 * deselects every sibling row under the same parent and then raises onSelect with the row's gem
 * id. Rows compare by level value so they can be sorted.
 */
using System;
using System.Linq;
using SolteRex;
using UnityEngine;

namespace Inventory
{
    /// <summary>
    /// 宝石のグレードアイテム
    /// </summary>
    public class GemGrade : MonoBehaviour, IComparable<GemGrade>
    {
        [SerializeField] private UISysFontLabel nameLabel = default;
        [SerializeField] private UISysFontLabel numLabel = default;

        /// <summary>
        /// Both sprites must be assigned for Set to change anything, and only one of the pair is
        /// enabled at a time.
        /// </summary>
        [SerializeField] private UISlicedSprite unselectedSprite = default;
        [SerializeField] private UISlicedSprite selectedSprite = default;

        /// <summary>
        /// 選択時のイベント. GemIdが引数
        /// </summary>
        public event Action<GemId> onSelect;

        /// <summary>
        /// 設定されている宝石のId
        /// </summary>
        public GemId GemId { get; private set; }

        public GemKindId KindId { get; private set; }

        public uint Num { get; private set; }

        public GemLv Lv { get; private set; }

        public void SetGemGradeData(GemId gemId, GemLv lv, GemKindId kindId, uint num)
        {
            GemId = gemId;
            KindId = kindId;
            Num = num;
            Lv = lv;
            if (nameLabel != null)
            {
                nameLabel.Text = GemMessageData.GetGemFullName(kindId, lv);
            }
            if (numLabel != null)
            {
                numLabel.Text = $"{num}個";
            }
            // Zero padding keeps name order equal to level order. For example, level 7 gives
            // "007", which sorts before "012", whereas "7" would sort after "12".
            gameObject.name = $"{(byte)lv:D3}"; // 宝石の並び順を制御するために文字列型のレベルをセット
        }

        /// <summary>
        /// 選択されたときに呼ばれ、同じ親を持つ他のグレードを未選択にして自身を選択状態にする
        /// </summary>
        /// <param name="selected">選択状態</param>
        private void OnSelect(bool selected)
        {
            if (!selected)
            {
                return;
            }

            // Siblings without a GemGrade component, such as spacer objects in the same grid, are
            // skipped.
            foreach (var trans in transform.parent.Cast<Transform>())
            {
                if (trans == transform)
                {
                    continue;
                }
                var other = trans.GetComponent<GemGrade>();
                if (other == null)
                {
                    continue;
                }
                other.Set(false);
            }
            Set(true);
            onSelect?.Invoke(GemId);
        }

        /// <summary>
        /// 選択/未選択の状態を切り替える
        /// </summary>
        /// <param name="enabled"></param>
        public void Set(bool enabled)
        {
            if (unselectedSprite != null && selectedSprite != null)
            {
                selectedSprite.enabled = enabled;
                unselectedSprite.enabled = !enabled;
            }
        }

        public int CompareTo(GemGrade other)
        {
            if (other == null)
            {
                // A null other counts as smaller, so null entries sort before every row.
                return 1;
            }
            return Lv.Value.CompareTo(other.Lv.Value);
        }
    }
}
