/*
 * Pairs a widget setting with the number of value slots that widget receives.
 */
using UnityEngine;

using SolteRex;

namespace BattleUI
{
    public struct BattleUIWidgetData
    {
        public BattleUIWidget widget;
        public int numberOfValues;

        public BattleUIWidgetData(BattleUIWidget w, int no)
        {
            widget = w;
            numberOfValues = no;
        }
    };
}
