/*
 * Turns an ordered list of widget settings into live battle UI widgets. Each setting's prefab is
 * loaded from Resources by its widget type name and instantiated with InstantiateAsChildOf on one
 * of two anchors: the root anchor, or a parent widget already built in this pass. It is then
 * initialized with the setting and its value count. Because parents are looked up only among
 * widgets built earlier, a parent must come before its children in the input. The result maps each
 * widget id to its widget, exposed only as IBattleUIWidget.
 */
using System.Collections.Generic;
using System.Linq;
using BattleUI.Widget;
using SolteRex;
using UnityEngine;

namespace BattleUI
{
    public static class BattleUIWidgetFactory
    {
        public static IDictionary<BattleUIWidgetId, IBattleUIWidget> GenerateWidgets(GameObject anchor, IEnumerable<BattleUIWidgetData> widgetSettings)
        {
            var widgetTable = new Dictionary<BattleUIWidgetId, Widget.BattleUIWidget>();
            foreach (var widgetSetting in widgetSettings)
            {
                var parentAnchor = anchor;
                // A parent id of 0 means the widget hangs directly off the root anchor.
                if(widgetSetting.widget.parentId.Value != 0)
                {
                    var parentWidget = widgetTable.GetOrDefault(widgetSetting.widget.parentId);
                    // The lookup yields null when the parent is missing or listed later. This
                    // widget is then logged and dropped, and its own children fail the same way.
                    if(parentWidget == null)
                    {
                        Debug.LogError(widgetSetting.widget.id.ToString()+": parent widget is not found");
                        continue;
                    }
                    parentAnchor = parentWidget.gameObject;
                }
                var generated = GenerateWidget(parentAnchor, widgetSetting.widget, widgetSetting.numberOfValues);
                // Dictionary.Add throws on a repeated id, so ids must be unique. A failed prefab
                // load stores null here, which makes children of that id fail their parent lookup.
                widgetTable.Add(widgetSetting.widget.id, generated);
            }
            return widgetTable.ToDictionary(x => x.Key, x => (IBattleUIWidget)x.Value);
        }

        private static Widget.BattleUIWidget GenerateWidget(GameObject anchor, SolteRex.BattleUIWidget setting, int numberOfValues)
        {
            // For example, widget type BAR gives the path "Prefab/BattleUI/BAR".
            var widgetPath = string.Format("Prefab/BattleUI/{0}", setting.widgetType.ToString());
            var widgetPrefab = Resources.Load(widgetPath) as GameObject;
            if (widgetPrefab == null)
            {
                Debug.LogError(setting.widgetType.ToString() + "Widget Prefab is not found");
                return null;
            }
            var widgetObject = widgetPrefab.InstantiateAsChildOf(anchor);
            var widget = widgetObject.GetComponent<Widget.BattleUIWidget>();
            widget.Initialize(setting, numberOfValues);
            return widget;
        }
    }
}
