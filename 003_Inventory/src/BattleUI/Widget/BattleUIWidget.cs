/*
 * Base component for battle UI widgets. Initialize checks that the setting's type matches the
 * subclass, then stores the value count and sets the name and size. It places the widget at a
 * screen anchor or relative to its parent widget, adds the position offset and rotation, and
 * finally calls the subclass's InitializeDetail. Subclasses supply ChangeValue to apply updates to
 * a given slot.
 */
using UnityEngine;

using SolteRex;

namespace BattleUI.Widget
{
    public abstract class BattleUIWidget : MonoBehaviour, IBattleUIWidget
    {
        protected BattleUIWidget()
        {
        }

        // 各ウィジットが初期化する
        protected abstract void InitializeDetail(SolteRex.BattleUIWidget setting);

        protected abstract e_BattleUIWidgetType GetWidgetType();

        // public.

        public void Initialize(SolteRex.BattleUIWidget setting, int numberOfValues)
        {
            // On a type mismatch nothing is set and InitializeDetail is not called.
            if (GetWidgetType() != setting.widgetType)
            {
                UnityEngine.Debug.LogError("kinds don't match.");
                return;
            }

            // 値の数は引数で渡される
            this.NumberOfValues = numberOfValues;
            
            // name
            name = GetWidgetType().ToString() + setting.id;

            var tr = transform;
            // size
            Size = WidgetUtility.ConvertVector(setting.size);

            // anchor...position
            if (setting.parentId.Value == 0)
            {
                // A parentId of 0 marks a top-level widget, placed at the screen anchor with its
                // local z forced to 100.
                tr.position = WidgetUtility.ConvertScreenAnchorPosition(setting.anchorType);
				tr.localPosition = new Vector3(tr.localPosition.x, tr.localPosition.y, 100.0f); // Colider Fix.
            }
            else {
                // parent の transform を取得
                // parentで正しく動いてくれなかったので修正入れてみた。
                 gameObject.RemovePanel();

                // The parent transform must carry a BattleUIWidget component, since its type and
                // Size are read here.
                var parentWidget = transform.parent.GetComponent<BattleUIWidget>();
                // Children of SKILL or ITEM widgets keep their current local position; other
                // children are anchored inside the parent's Size.
                if(!(parentWidget.GetWidgetType() == e_BattleUIWidgetType.SKILL || parentWidget.GetWidgetType() == e_BattleUIWidgetType.ITEM))
                {
                    tr.localPosition = WidgetUtility.ConvertParentAnchorPostion(setting.anchorType, parentWidget.Size);
                }

			}

            // position
            var posOffset = WidgetUtility.ConvertVector(setting.position);
            // Z is zeroed so the offset does not change the depth set above.
            posOffset.z = 0;

            // The offset is added after anchoring, so setting.position is relative to the anchor
            // point.
            tr.localPosition += posOffset;

            // rotation
            tr.rotation = Quaternion.Euler(0, 0, setting.rotationZ);

            // detail
            InitializeDetail(setting);
        }

        public abstract void ChangeValue(int slot, e_BattleUIValueType type, string value);

        protected int NumberOfValues { get; set; }
        protected Vector3 Size { get; set; }
    }
}
