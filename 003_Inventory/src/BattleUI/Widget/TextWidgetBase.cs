/*
 * Shared setup for text widgets: applies the size, depth, pivot and first color to a system font
 * label, plus optional alignment, bold and outline args. An outline is four copies of the label
 * drawn one depth below it, offset diagonally. The copies stay hidden until a subclass passes text
 * to OutLineUpdate.
 */
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

namespace BattleUI.Widget
{
    public abstract class TextWidgetBase : BattleUIWidget
    {
        public UISysFontLabel label;
        /// <summary>
        /// Stays null when the setting has no colors; subclasses index into it by value.
        /// </summary>
        protected List<BattleUIWidgetColor> colors;

        protected List<UISysFontLabel> outlines = new List<UISysFontLabel>();

        protected override void InitializeDetail(SolteRex.BattleUIWidget setting)
        {
            // size.x serves as the font size and the scale is reset to one, so the font alone sets
            // the text size.
            label.FontSize = (int)setting.size.x;
            base.transform.localScale = Vector3.one;
            label.depth = (int)setting.position.z;
            label.pivot = setting.pivotType.ConvertPivot();
            if (setting.colors.Any())
            {
                colors = setting.colors.ToList();
                label.color = colors[0].ConvertColor();
            }

            // Args layout: [1] alignment, [2] bold, [3] outline thickness. Outlines are created
            // before alignment and bold are set, which is why OutLineInitializeSetting copies
            // those afterward.
            if(setting.args.Length > 3)
            {
                AddOutLineLabel(setting.args[3].ConvertOutLine());
            }
            if (setting.args.Length > 1)
            {
                label.Alignment = setting.args[1].ConvertAlignment();
            }
            if (setting.args.Length > 2 )
            {
                label.IsBold = setting.args[2].ConvertBold();
            }
            OutLineInitializeSetting();            
        }

        void OutLineInitializeSetting()
        {
            outlines.ForEach(x =>
            {
                // One depth below the label puts the outlines behind it.
                x.depth = label.depth - 1;
                x.Alignment = label.Alignment;
                x.IsBold = label.IsBold;
                x.color = Color.black;
                x.enabled = false;
            });
        }

        void AddOutLineLabel(float thick)
        {
            // A thickness of 0 creates no outlines at all.
            if (thick == 0) return;
            for (int i = 0; i < 4; i++) outlines.Add(label.gameObject.InstantiateAsChildOf(gameObject).GetComponent<UISysFontLabel>());
            if (outlines.Count < 4) return;

            // For example, thick 2 moves the four copies by (+2,-2), (-2,+2), (+2,+2) and (-2,-2)
            // around the label.
            var tmp = outlines[0].gameObject.transform.localPosition;
            outlines[0].gameObject.transform.localPosition = new Vector3(tmp.x + thick, tmp.y - thick, tmp.z);
            tmp = outlines[1].gameObject.transform.localPosition;
            outlines[1].gameObject.transform.localPosition = new Vector3(tmp.x - thick, tmp.y + thick, tmp.z);
            tmp = outlines[2].gameObject.transform.localPosition;
            outlines[2].gameObject.transform.localPosition = new Vector3(tmp.x + thick, tmp.y + thick, tmp.z);
            tmp = outlines[3].gameObject.transform.localPosition;
            outlines[3].gameObject.transform.localPosition = new Vector3(tmp.x - thick, tmp.y - thick, tmp.z);
        }

        protected void OutLineUpdate(string text)
        {
            // An empty text leaves the outlines as they were, whether hidden or showing older
            // text.
            if (text == string.Empty) return;
            outlines.ForEach(x =>
            {
                if (!x.enabled) x.enabled = true;
                x.Text = text;
            });
        }
    }
}
