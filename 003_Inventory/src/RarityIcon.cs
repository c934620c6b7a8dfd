/*
 * Shows an item grade by setting the state of the UIStateSprite on the same object to the numeric
 * grade, fetching the sprite lazily on first use. The first Rarity assignment also turns the icon
 * on unless DisplayRarityIcon was set earlier, so an explicit false survives later grade changes.
 */
using SolteRex;
using UnityEngine;

/// <summary>
/// レアリティアイコンの描画をするコンポーネント
/// </summary>
[RequireComponent(typeof(UIStateSprite))]
public class RarityIcon : MonoBehaviour
{
    /// <summary>
    /// アイテムのレアリティを示すスプライト
    /// </summary>
    private UIStateSprite sprite;
    private UIStateSprite Sprite
    {
        get
        {
            sprite = sprite ?? GetComponent<UIStateSprite>();
            return sprite;
        }
    }

    /// <summary>
    /// アイテムのレアリティ
    /// </summary>
    private e_ItemGrade rarity;
    public e_ItemGrade Rarity
    {
        get { return rarity; }
        set
        {
            rarity = value;
            Sprite.State = (int)rarity;

            // 初期状態ではアイコンを表示
            if (!_DisplayRarityIcon.HasValue) {
                DisplayRarityIcon = true;
            }
        }
    }

    /// <summary>
    /// アイコンの表示の有無
    /// </summary>
    private bool? _DisplayRarityIcon;
    public bool DisplayRarityIcon
    {
        // Reads false until a value has been stored.
        get { return _DisplayRarityIcon.HasValue && _DisplayRarityIcon.Value; }
        set
        {
            _DisplayRarityIcon = value;
            Sprite.Render = value;
        }
    }
}
