/*
 * Builds a damage number from digit sprites beside a background bar, then fades both out. Setup
 * draws one left-pivoted sprite per digit of the value's text, then widens and moves the
 * background to match the total width. It gives every piece a fade tween. Awake keeps the object
 * at z 100 whenever the display adjuster repositions it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Raid
{
    /// <summary>
    /// レイド中で点灯する右口の通知
    /// </summary>
    internal class RaidDamageReachedNotification : MonoBehaviour
    {
        [SerializeField]
        private UIAtlas damageAtlas;

        [SerializeField]
        private UISprite background;

        private void Awake()
        {
            var adjuster = GetComponent<DisplayAdjuster>();
            if (adjuster != null)
            {
                adjuster.OnAdjusted += _ =>
                {
                    var pos = transform.localPosition;
                    transform.localPosition = new Vector3(pos.x, pos.y, 100f);
                };
            }
        }

        private void AddAlphaTween(GameObject obj)
        {
            // Reuses an existing TweenAlpha if there is one; each piece stays fully visible for
            // 1.2 seconds, then fades to zero over 0.4 seconds.
            var tween = obj.GetOrAddComponent<TweenAlpha>();
            tween.delay = 1.2f;
            tween.duration = 0.4f;
            tween.from = 1f;
            tween.to = 0f;
            tween.Play(true);
        }

        public void Setup(double reachedDamage)
        {
            // The digits go into a new sibling of the background, so they share its parent's
            // coordinates.
            var parent = NGUITools.AddChild(background.transform.parent.gameObject);

            var pos = 0f;
            foreach (var c in reachedDamage.ToString().ToArray())
            {
                var spriteName = SpriteNameTable.GetOrDefault(c);
                // Characters with no sprite, such as a decimal point or minus sign, are skipped
                // and take no width.
                if (spriteName == null)
                {
                    continue;
                }

                var numberSprite = NGUITools.AddSprite(parent, damageAtlas, spriteName);
                numberSprite.MakePixelPerfect();
                numberSprite.pivot = UIWidget.Pivot.Left;
                numberSprite.color = Color.yellow;

                var oldBonusTransform = numberSprite.transform;
                numberSprite.transform.localPosition = new Vector3(pos, oldBonusTransform.localPosition.y,
                    oldBonusTransform.localPosition.z);
                numberSprite.transform.localScale = new Vector3(DamageTextScaleX, DamageTextScaleY,
                    oldBonusTransform.localScale.z);
                // For 12345 the digits land at x 0, 24, 48, 72 and 96, and pos ends at 120.
                pos += DamageTextScaleX;

                AddAlphaTween(numberSprite.gameObject);
            }
            parent.transform.localPosition = Vector3.zero;

            // This local shadows the component's own transform and refers to the background.
            var transform = background.transform;
            // The background's x scale equals the digits' total width, 120 in the example, and it
            // sits at x 120 and y -28.8.
            background.transform.localScale = new Vector3(pos, transform.localScale.y, transform.localScale.z);
            background.transform.localPosition = new Vector3(pos, -(DamageTextScaleY * 0.9f),
                transform.localPosition.z);
            AddAlphaTween(background.gameObject);
        }


        // 数値とテクスチャ名の対応
        private static readonly Dictionary<char, string> SpriteNameTable = new Dictionary<char, string>
        {
            {'0', "num0"},
            {'1', "num1"},
            {'2', "num2"},
            {'3', "num3"},
            {'4', "num4"},
            {'5', "num5"},
            {'6', "num6"},
            {'7', "num7"},
            {'8', "num8"},
            {'9', "num9"},
        };

        private static readonly float DamageTextScaleX = 24f;
        private static readonly float DamageTextScaleY = 32f;
    }
}
