/*
 * Shows one row of an item's magic effect list, a sprite icon beside a text label, filled through
 * write-only properties.
 */
using SolteRex;
using UnityEngine;

/// <summary>
/// 装備品魔力情報
/// </summary>
public sealed class MagicInfo : MonoBehaviour
{
    /// <summary>
    /// Spriteデータへの参照
    /// </summary>
    [SerializeField]
    private UISprite icon;

    /// <summary>
    /// Labelデータへの参照
    /// </summary>
    [SerializeField]
    private UISysFontLabel label;

    private void Start()
    {
        this.RemovePanel();
    }

    public string IconName
    {
        set
        {
            this.icon.spriteName = value;
            // An empty name disables the sprite, and any other name leaves its enabled flag
            // unchanged.
            if (value == string.Empty) {
                icon.enabled = false;
            }
        }
    }

    public string Name
    {
        set
        {
            label.Text = value;
            int value2 = value.IndexOf("?");
            // A ? anywhere but index 0 recolors both parts. For example, "Str? +5" has it at index
            // 3. When the ? is at index 0 or absent, the colors stay as they are.
            if (value2 != -1 && value2 != 0) {
                label.color = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.SubBlue);
                icon.color = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.SubOrangeRed);
            }
        }
    }
}
