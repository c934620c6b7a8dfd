/*
 * Shows a message from the UI message sheet, used as a composite format string whose placeholders
 * are filled from per-slot values. Each ChangeValue stores one typed value in its slot, re-formats
 * the whole text and copies it to the outlines.
 */
using System.Linq;
using SolteRex;
using UnityEngine;

namespace BattleUI.Widget
{
    //テキスト表示
    public class TextWidget : TextWidgetBase
    {
        private string format;
        private object[] texts;

        public override void ChangeValue(int slot, e_BattleUIValueType type, string value)
        {
            // Format is null when args[0] is missing or is not a valid id; every change is then
            // ignored.
            if(format == null)
            {
                return;
            }
            label.enabled = true;
            switch (type)
            {
                case e_BattleUIValueType.Int:
                    // Slot indexes the placeholder array, so it must be below NumberOfValues.
                    texts[slot] = int.Parse(value);
                    break;
                case e_BattleUIValueType.Float:
                    texts[slot] = float.Parse(value);
                    break;
                case e_BattleUIValueType.String:
                    texts[slot] = value;
                    break;
                // Alpha changes leave texts alone, but the text is still re-formatted below.
                case e_BattleUIValueType.TEXT_ALPHA:
                    var alpha = float.Parse(value);
                    label.color = new Color(label.color.r, label.color.g, label.color.b, alpha);
                    break;
            }
            // For example, with format "{0}/{1}" and two values, slot 1 Int "5" shows "0/5", since
            // unset slots hold a boxed 0.
            label.Text = string.Format(format, texts);
            OutLineUpdate(label.Text);
        }

        protected override e_BattleUIWidgetType GetWidgetType()
        {
            return e_BattleUIWidgetType.TEXT;
        }

        protected override void InitializeDetail(SolteRex.BattleUIWidget setting)
        {
            base.InitializeDetail(setting);

            if(setting.args.Length > 0 && setting.args[0] != null && setting.args[0] != string.Empty)
            {
                MulId key;
                if(!MulId.TryParse(setting.args[0], out key))
                {
                    Debug.LogError("invalid mulid format: "+setting.args[0]);
                    format = null;
                    return;
                }
                label.Text = format = MessageDataLoader.Instance.GetString(MessageDataSheetNames.UI__, new MessageDataId(key.Value));
            }
            if (NumberOfValues > 0)
            {
                // The label stays hidden until the first value arrives, so the zero-filled text is
                // never shown.
                texts = Enumerable.Repeat(0, NumberOfValues).Cast<object>().ToArray();
                label.enabled=false;
            }
        }
    }
}
