/*
 * Shows the details of one gem in a popup: its full name and one row per magic effect with that
 * effect's min to max range. ShowProfile opens the window and starts DoShowProfile, which looks up
 * the gem and creates any EffectProfile rows it lacks under the grid. It then fills one row per
 * frame and leaves one blank spacer row after the last filled row. Finally it repositions the grid
 * and restores the scroll list to the position and clip range cached in Start. The selected gem is
 * kept in currentSelectGem so the confirm handlers can report its id, and Clear resets it and
 * hides the window.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using SolteRex;

namespace Inventory
{
    public class GemProfile : MonoBehaviour
    {
        const string spriteName = "inv_ico_bonus";
        /// <summary>
        /// Single-line row text: effect name, then the formatted min and max values.
        /// </summary>
        const string effectFormat = "{0} {1} ～ {2}";
        /// <summary>
        /// Used instead of effectFormat when the single-line text is wider than the panel's clip
        /// width, so the range moves to a second line.
        /// </summary>
        const string effectLineBreakFormat = "{0}\n{1}～{2}";

        [SerializeField]
        GameObject closeButton = null;
        [SerializeField]
        UISysFontLabel gemName = null;
        [SerializeField]
        EffectProfile effectProfilePrefab = null;
        [SerializeField]
        UITable grid = null;
        [SerializeField]
        UIImageLabelButton confirmButton = null;

        Transform cachedTransform = null;
        GemSource currentSelectGem = null;
        GameObject scrollList = null;
        /// <summary>
        /// Clip range cached in Start; its z component is the width each row's text is checked
        /// against before it is wrapped.
        /// </summary>
        Vector4 defaultClipRange = default(Vector4);
        Vector3 defaultScrollListPosition = default(Vector3);

        /// <summary>
        /// ウィンドウ表示切替用イベント
        /// </summary>
        public Action<bool> OnEnableWindow = _ => { };

        void Awake()
        {
            // 閉じる
            UIClickListener.Get(closeButton).onClick += _ =>
            {
                Clear();
            };
        }

        /// <summary>
        /// Caches the grid transform, the scroll list (the grid's parent) and its starting position
        /// and clip range, which DoShowProfile and ResetScrollListPosition depend on, then hides
        /// the window until ShowProfile is called.
        /// </summary>
        void Start()
        {
            // 初期化
            cachedTransform = grid.transform;
            scrollList = grid.transform.parent.gameObject;
            defaultScrollListPosition = scrollList.transform.localPosition;
            var panel = scrollList.GetComponent<UIPanel>();
            defaultClipRange = panel.clipRange;

            OnEnableWindow(false);
            gameObject.SetActive(false);
        }

        public void Clear()
        {
            currentSelectGem = null;
            OnEnableWindow(false);
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Each call adds another click handler, so handlers accumulate; clicks while no gem is
        /// selected are ignored.
        /// </summary>
        public void AddConfirmEvent(Action<GemId> onClick)
        {
            UIClickListener.Get(confirmButton.gameObject).onClick += go =>
            {
                if (currentSelectGem == null)
                {
                    return;
                }

                onClick(currentSelectGem.gem.gemId);
            };
        }

        public void SetConfirmButtonEnabled(bool enabled)
        {
            confirmButton.isEnabled = enabled;
        }

        /// <summary>
        /// Gem１つ分のStatus情報表示
        /// </summary>
        /// <param name="gemId"></param>
        public void ShowProfile(GemId gemId)
        {
            OnEnableWindow(true);
            // The object is activated before StartCoroutine because Unity cannot start a coroutine
            // on an inactive GameObject; Clear deactivating it again stops a running fill.
            gameObject.SetActive(true);
            StartCoroutine(DoShowProfile(gemId));
        }

        IEnumerator DoShowProfile(GemId gemId)
        {
            // First throws if no loaded source matches gemId.
            var source = GemSourceLoader.Instance.Sources.First(x => gemId == x.Key);

            // Gemの名称
            gemName.Text = GemMessageData.GetGemFullName(source.Value.gemKind.gemKindId, source.Value.gem.level);

            currentSelectGem = source.Value;

            var effects = currentSelectGem.gem.effects;
            var names = effects.Select(x =>
                    MagicEffectLoader.Instance.Find(new MagicEffectId(x.bonusId.Value)))
                .ToList();

            // Counts individual effect rows, since one bonus can expand into several effects.
            int effectCount = 0;
            for (int i = 0; i < names.Count; ++i)
            {
                effectCount += names[i].Effects.Count;
            }

            // 足りない分を作成
            var diff = effectCount - cachedTransform.childCount + 1; // 明細表示が余らせずきれいに収まるように１つ分足す
            // For example, 3 effect rows with 2 existing children gives diff 3 - 2 + 1 = 2, giving
            // 4 children: 3 rows plus the spacer.
            if (diff > 0)
            {
                for (int i = 0; i < diff; ++i)
                {
                    var effectProfile = AddEffectProfile();
                    effectProfile.gameObject.SetActive(false);
                }
            }

            // The true argument includes inactive rows, which the new and previously hidden rows
            // are.
            var children = cachedTransform.GetComponentsInChildren<EffectProfile>(true);
            int count = 0;
            for (int i = 0; i < names.Count(); ++i)
            {
                bool visibleIcon = true;                    // 先頭のアイコンだけ表示するため
                foreach (var e in names.ElementAt(i).Effects)
                {
                    var c = children.ElementAt(count);
                    c.gameObject.SetActive(false);

                    c.Name = string.Format(effectFormat, e.Name, e.ValueString(e.Min), e.ValueString(e.Max));
                    // The row is measured with the single-line text first and only switched to the
                    // wrapped format if it overflows.
                    if (c.GetWidthPixels() > defaultClipRange.z)
                    {
                        c.Name = string.Format(effectLineBreakFormat, e.Name, e.ValueString(e.Min), e.ValueString(e.Max));
                    }

                    c.gameObject.SetActive(true);
                    c.Show(true);
                    // Only the first effect of each bonus gets the icon; the rest of its rows show
                    // none.
                    c.IconName = (visibleIcon == true) ? spriteName : string.Empty;

                    visibleIcon = false;

                    count++;
                    // ラベル幅調整
                    c.Label.OnUpdate();
                    c.Label.MakePixelPerfect();
                    // One row is filled per frame.
                    yield return null;
                }
            }

            // 余分な物を消す
            {
                // The child right after the last filled row becomes the spacer, kept active but
                // shown empty.
                var spacer = children.ElementAt(count);

                if (!spacer.gameObject.activeSelf)
                {
                    spacer.gameObject.SetActive(true);
                }
                spacer.Show(false);
            }

            // 余分な子供設定を戻す
            for (int i = count + 1; i < cachedTransform.childCount; ++i)
            {
                cachedTransform.GetChild(i).gameObject.SetActive(false);
            }

            // Waiting one frame lets the last row's label settle before the grid lays the rows
            // out.
            yield return null;
            // 位置再設定
            grid.Reposition();
            ResetScrollListPosition();
        }

        /// <summary>
        /// Gemステータス追加
        /// </summary>
        EffectProfile AddEffectProfile()
        {
            return effectProfilePrefab.InstantiateAsChildOf(cachedTransform.gameObject);
        }

        void ResetScrollListPosition()
        {
            scrollList.transform.localPosition = defaultScrollListPosition;
            scrollList.GetComponent<UIPanel>().clipRange = defaultClipRange;
            // Springs the panel to the same cached position, so the list ends up at its starting
            // scroll position.
            SpringPanel.Begin(scrollList, defaultScrollListPosition, 10000);
        }
    }
}
