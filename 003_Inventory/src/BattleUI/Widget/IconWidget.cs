/*
 * Shows one texture sprite whose texture and color switch together by index. An Int value n picks
 * entry n from both the texture id list and the color list, which are copied from the setting at
 * initialization. A Float value replaces only the alpha.
 */
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

namespace BattleUI.Widget
{
    //アイコン表示
    public class IconWidget : BattleUIWidget
    {
        public UITextureSprite sprite;
        private List<BattleUIWidgetTextureId> textureIds;
        private List<BattleUIWidgetColor> colors;

        public override void ChangeValue(int slot, e_BattleUIValueType type, string value)
        {
            if(type == e_BattleUIValueType.Int)
            {
                // Needs the setting to have had colors, and at least n+1 entries in both colors
                // and textures.
                sprite.color = colors[int.Parse(value)].ConvertColor();
                sprite.TextureId = new MulId(textureIds[int.Parse(value)].Value);
            }
            else if(type == e_BattleUIValueType.Float)
            {
                // For example, "0.5" keeps the RGB and sets alpha to 0.5.
                sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, float.Parse(value));                
            }
        }

        protected override e_BattleUIWidgetType GetWidgetType()
        {
            return e_BattleUIWidgetType.ICON;
        }

        protected override void InitializeDetail(SolteRex.BattleUIWidget setting)
        {            
            sprite.depth = (int)setting.position.z;
            sprite.pivot = setting.pivotType.ConvertPivot();
            
            // Without colors the list stays unset and the sprite keeps its current color.
            if(setting.colors.Any())
            {
                colors = setting.colors.ToList();
                sprite.color = colors[0].ConvertColor();
            }

            textureIds = setting.textures.ToList();
            var size = setting.size.ConvertVector();
            // Compensates for the parent's scale, unlike BarWidget, which uses its own.
            size.x /= base.transform.parent.localScale.x;
            size.y /= base.transform.parent.localScale.y;
            size.z /= base.transform.parent.localScale.z;
            // The first texture id is shown at start, so textures must not be empty.
            sprite.SetTexture(e_TextureType.BattleUI, new MulId(textureIds[0].Value), size);
        }
    }
}
