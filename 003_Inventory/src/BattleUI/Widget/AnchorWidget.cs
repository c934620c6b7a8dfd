/*
 * A widget with no content of its own: it ignores every value change and needs no setup, serving
 * only as a parent for other widgets.
 */
using UnityEngine;
using SolteRex;

namespace BattleUI.Widget
{
    //アンカー
    public class AnchorWidget : BattleUIWidget
    {
        public override void ChangeValue(int slot, e_BattleUIValueType type, string value)
        {
        }

        protected override e_BattleUIWidgetType GetWidgetType()
        {
            return e_BattleUIWidgetType.ANCHOR;
        }

        protected override void InitializeDetail(SolteRex.BattleUIWidget setting)
        {
        }
    }
}
