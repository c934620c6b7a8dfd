/*
 * Shows one or more gauges cloned from one template slider, one gauge per non-zero texture id in
 * the setting. Slot 1 selects which gauge is current and slot 0 sets that gauge's fill, so a
 * caller picks a gauge before filling it.
 */
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

namespace BattleUI.Widget
{
    //ゲージ表示
    public class BarWidget : BattleUIWidget
    {
        public UISlider slider;
        public UITextureSprite sprite;
        private List<UISlider> sliders = new List<UISlider>();
        /// <summary>
        /// Index into sliders, not into the setting's textures, because zero texture ids are
        /// skipped and shift the numbering.
        /// </summary>
        private int nowSliderNo;

        public override void ChangeValue(int slot, e_BattleUIValueType type, string value)
        {
            if (slot == 0)
            {
                if (type == e_BattleUIValueType.Float && sliders.Count > nowSliderNo)
                {
                    sliders[nowSliderNo].sliderValue = float.Parse(value);
                }
            }
            else if (slot == 1)
            {
                // The index is taken only when it names an existing gauge; otherwise the current
                // gauge stays selected.
                if (type == e_BattleUIValueType.Int && sliders.Count > int.Parse(value))
                {
                    nowSliderNo = int.Parse(value);
                }
            }
        }

        protected override e_BattleUIWidgetType GetWidgetType()
        {
            return e_BattleUIWidgetType.BAR;
        }

        protected override void InitializeDetail(SolteRex.BattleUIWidget setting)
        {
            // Divides the requested size by this widget's own scale so the drawn texture ends up
            // at the requested size; for example, x 200 at scale 2 becomes 100.
            var size = setting.size.ConvertVector();
            size.x /= transform.localScale.x;
            size.y /= transform.localScale.y;
            size.z /= transform.localScale.z;

            for (int i = 0; i < setting.textures.Length; i++)
            {
                if (setting.textures[i].Value == 0)
                {
                    continue;
                }

                UISlider generated;
                // The first texture reuses the serialized slider; each later one clones it under
                // this widget.
                if (i == 0)
                {
                    generated = this.slider;
                }
                else
                {
                    var generatedObject = this.slider.gameObject.InstantiateAsChildOf(this.gameObject);
                    generated = generatedObject.GetComponent<UISlider>();
                }

                // fullSize takes the unscaled setting size, while the sprite gets the
                // scale-compensated size.
                generated.fullSize = new Vector2(setting.size.x, setting.size.y);
                generated.sliderValue = 0f;
                var childSprite = generated.transform.FindChildAs<UITextureSprite>("sprite");

                // A slider without a "sprite" child is not added to sliders, so it can never be
                // selected.
                if (!childSprite)
                {
                    continue;
                }

                childSprite.SetTexture(e_TextureType.BattleUI, new MulId(setting.textures[i].Value), size);
                // Adding i draws later gauges above earlier ones.
                childSprite.depth = (int) setting.position.z + i;
                childSprite.pivot = setting.pivotType.ConvertPivot();

                // Colors match by texture index; a missing entry leaves the sprite's own color.
                if (setting.colors.Any() && setting.colors.Length > i)
                {
                    childSprite.color = setting.colors[i].ConvertColor();
                }

                sliders.Add(generated);
            }
            nowSliderNo = 0;
        }
    }
}
