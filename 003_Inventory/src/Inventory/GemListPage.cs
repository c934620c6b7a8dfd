/*
 * Shows the gem kinds of the current category, weapon or armor, four per page in a fixed set of
 * slot objects, and lets the player page through them and switch category. Each kind's category is
 * read from the first gem in its list, so every list passed to SetGems must be non-empty. Every
 * path that fills slots goes through RefreshPage, and every path that finds nothing goes through
 * ShowNonePage. Slot selection is cleared when the page or category changes, and onMovePage tells
 * the owner that a page move happened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

namespace Inventory {
    public class GemListPage : MonoBehaviour {

        [SerializeField] private GameObject gemsParent = default;
        [SerializeField] private Pager pager = default;
        [SerializeField] private RadioButton weaponCategoryButton = default;
        [SerializeField] private RadioButton armorCategoryButton = default;
        [SerializeField] private UISysFontLabel noneLabel = default; // 宝石なし!
        private static readonly int MaxGemOfPage = 4; // 1ページの最大数
        /// <summary>
        /// Filled in Awake, including inactive children, so SetSelectEvent only works after Awake.
        /// </summary>
        private List<GemKindName> gemKinds;
        private GemCategory currentCategory = GemCategory.WeaponGem; // 現在選択しているカテゴリー
        private SortedDictionary<PriorityGemKindId, List<Gem>> gems;
        public Action onMovePage;

        public void SetSelectEvent(Action<GemKindId> onSelect)
        {
            for (int i = 0; i < gemKinds.Count(); i++)
            {
                gemKinds[i].onSelect += onSelect;
            }
        }

        /// <summary>
        /// tabを切り替えた時の挙動
        /// </summary>
        /// <param name="onChangeCategory">切り替えた後に実行</param>
        public void SetChangeCategoryEvent(UIEventListener.VoidDelegate onChangeCategory)
        {
            UIEventListener.Get(weaponCategoryButton.gameObject).onClick += onChangeCategory;
            UIEventListener.Get(armorCategoryButton.gameObject).onClick += onChangeCategory;
        }

        public void SetGems(SortedDictionary<PriorityGemKindId, List<Gem>> gems)
        {
            this.gems = gems;

            // 選択しているカテゴリーの宝石がない場合は「なし」ページ
            var showables = gems.Where(x => x.Value.First().SettingGemKindData.category == currentCategory);
            if (!showables.Any())
            {
                ShowNonePage();
                return;
            }

            // 4で割った値を切り上げてページ数にする. 最低1ページ
            pager.Max = (int)Mathf.Max(Mathf.Ceil((float)showables.Count() / (float)MaxGemOfPage), 1);

            // 所持している種類の宝石のみ描画
            RefreshPage(showables.Take(MaxGemOfPage).ToList());
        }

        private void Awake()
        {
            gemKinds = gemsParent.GetComponentsInChildren<GemKindName>(true).ToList();
        }

        private void Start()
        {
            if (pager != null)
            {
                // Both directions go through MovePage with the target page number.
                pager.OnMoveBack += MovePage;
                pager.OnMoveNext += MovePage;
            }
        }

        private void OnEnableWeaponTab()
        {
            // Both tab handlers leave state alone when their category is already current.
            if (currentCategory == GemCategory.WeaponGem)
            {
                return;
            }
            ChangeCategory(GemCategory.WeaponGem);
        }

        private void OnEnableArmorTab()
        {
            if (currentCategory == GemCategory.ArmorGem)
            {
                return;
            }
            ChangeCategory(GemCategory.ArmorGem);
        }

        // 武器防具の状態をここにもセット
        public void SetBaseItemCategory(bool isWeapon)
        {
            // 初期状態をカテゴリーにあわせて変える
            if (isWeapon)
            {
                // startEnable and Set(true) mark the button as on; currentCategory is not changed
                // here.
                weaponCategoryButton.startEnable = true;
                weaponCategoryButton.Set(true);
            }
            else
            {
                armorCategoryButton.startEnable = true;
                armorCategoryButton.Set(true);
            }
        }

        /// <summary>
        /// カテゴリーを武器と防具で切り替える
        /// </summary>
        /// <param name="category">切り替えるカテゴリー</param>
        private void ChangeCategory(GemCategory category)
        {
            if (currentCategory == category)
            {
                return;
            }
            currentCategory = category;

            // Each slot is told the new category and deselected before the slots are refilled.
            for (int i = 0; i < gemKinds.Count; i++)
            {
                gemKinds[i].SetCategory(currentCategory);
                gemKinds[i].Set(false);
            }

            var showables =  gems.Where(x => x.Value.First().SettingGemKindData.category == currentCategory);
            // The page count is recomputed for the new category and the pager returns to page 1,
            // matching the first slice shown below.
            pager.Max = (int)Mathf.Max(Mathf.Ceil((float)showables.Count() / (float)MaxGemOfPage), 1);
            pager.Jump(1);

            if (!showables.Any()) {
                ShowNonePage();
            }
            else {
                RefreshPage(showables.Take(0 + MaxGemOfPage).ToList());
            }
        }

        /// <summary>
        /// ページを移動して選択位置を一番上にする
        /// </summary>
        /// <param name="page">移動先のページ</param>
        private void MovePage(int page)
        {
            // Example: page 3 skips (3 - 1) * 4 = 8 kinds and shows kinds 9 to 12 of the category.
            var skip = page != 1 ? (page - 1) * MaxGemOfPage : 0;
            foreach (var kind in gemKinds)
            {
                kind.Set(false);
            }
            // The owner is notified after the slots are deselected and before they are refilled.
            onMovePage?.Invoke();

            var showables = gems.Where(x => x.Value.First().SettingGemKindData.category == currentCategory);
            if (!showables.Any()) {
                ShowNonePage();
                return;
            }
            RefreshPage(gems.Where(x => x.Value.First().SettingGemKindData.category == currentCategory).Skip(skip).Take(MaxGemOfPage).ToList());
        }

        private void RefreshPage(IEnumerable<KeyValuePair<PriorityGemKindId, List<Gem>>> showables)
        {
            // 「なし」表示されていたら消す
            if (noneLabel.gameObject.activeSelf)
            {
                noneLabel.gameObject.SetActive(false);
            }

            for (int i = 0; i < gemKinds.Count(); i++)
            {
                // Slots past the end of the slice are hidden; for example, a slice of 1 kind hides
                // every slot after the first.
                if (i >= showables.Count())
                {
                    gemKinds[i].gameObject.SetActive(false);
                    continue;
                }
                if (!gemKinds[i].gameObject.activeSelf)
                {
                    gemKinds[i].gameObject.SetActive(true);
                }
                var gemKind = gemKinds[i];
                var showable = showables.ElementAt(i);
                // A slot gets the kind id from the key and its icon from the kind data of that
                // kind's first gem.
                gemKind.SetGemKindData(showable.Key.KindId, new MulId(showable.Value[0].SettingGemKindData.iconId.Value));
            }
        }

        private void ShowNonePage()
        {
            foreach (var gemKind in gemKinds)
            {
                gemKind.gameObject.SetActive(false);
            }
            noneLabel.gameObject.SetActive(true);

            // Categories other than weapon and armor keep whatever text the label already had.
            if (currentCategory == GemCategory.WeaponGem)
            {
                noneLabel.Text = GemMessageData.NoneWeaponGem;
            }
            else if (currentCategory == GemCategory.ArmorGem)
            {
                noneLabel.Text = GemMessageData.NoneArmorGem;
            }
        }

        /// <summary>
        /// ページング表示状態をリセット
        /// </summary>
        public void Clear()
        {
            // カテゴリーを初期化し、武器ページの一番初めを表示する
            currentCategory = GemCategory.WeaponGem;
            // Resets to the weapon tab and page 1 and deselects every slot; the slot contents are
            // not refilled here.
            weaponCategoryButton.startEnable = true;
            weaponCategoryButton.Set(true);
            pager.Jump(1);

            foreach (var kind in gemKinds)
            {
                kind.SetCategory(currentCategory);
                kind.Set(false);
            }
        }
    }
}
