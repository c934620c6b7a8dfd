/*
 * Drives the item synthesis screen, where the player picks one base item and a set of material
 * items from the bag table, pays a price and sends a synthesis request to the game server. Bag,
 * base and material slots raise click, double-click and drop events that all end up in
 * SetSynthesisItem, SetMaterial or RemoveSynthesisItem. Each change then runs UpdateSynthesisInfo,
 * which refreshes the icons, the experience gauge, the price and the enabled state of the
 * synthesis button. The server reply plays an animation, shows a result dialog and, once that
 * dialog is confirmed, replaces the base with the grown item or clears everything.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using ShowingType = Storage.SlotTable.ShowingType;
using UnityEngine;

namespace Inventory
{
    /// <summary>
    /// 合成用ビュー
    /// </summary>
    public class SynthesisView : InventoryViewBase
    {
        /// <summary>
        /// 合成ベース
        /// </summary>
        [SerializeField]
        private SynthesisBaseItem baseItem;

        /// <summary>
        /// 合成素材
        /// </summary>
        [SerializeField]
        private SynthesisMaterialItem materialItem;

        /// <summary>
        /// ボタン根
        /// </summary>
        [SerializeField]
        private GameObject buttonRoot;

        /// <summary>
        /// 合成ボタン
        /// </summary>
        [SerializeField]
        private UIImageLabelButton synthesiseButton;

        /// <summary>
        /// おすすめボタン
        /// </summary>
        [SerializeField]
        private UIImageLabelButton recommendedButton;

        /// <summary>
        /// 合計売却骨董
        /// </summary>
        [SerializeField]
        private UISysFontLabel totalSaleLabel;

        /// <summary>
        /// 懐にある骨董
        /// </summary>
        [SerializeField]
        private UISysFontLabel pocketMoneyLabel;

        /// <summary>
        /// 合成メッセージ
        /// </summary>
        [SerializeField]
        private UISysFontLabel synthesisMessageLabel;

        /// <summary>
        /// 確認ダイアログ
        /// </summary>
        [SerializeField]
        private SynthesisConfirmDialog confirmDialogPrefab;

        /// <summary>
        /// 結果ダイアログ
        /// </summary>
        [SerializeField]
        private SynthesisResultDialog resultDialogPrefab;

        /// <summary>
        /// レベルアップ時の結果ダイアログ
        /// </summary>
        [SerializeField]
        private SynthesisLevelUpResultDialog levelUpResultDialogPrefab;

        /// <summary>
        /// Supplied by Initialize and used only after a successful server reply, to play the
        /// synthesis animation before the result dialog opens.
        /// </summary>
        private SynthesisAnimation synthesisAnimation;

        /// <summary>
        /// ギルド情報
        /// </summary>
        private GuildCache cache;

        /// <summary>
        /// 必要な金額
        /// </summary>
        private uint needPrice;

        /// <summary>
        /// 暗転スタック
        /// </summary>
        private DarkenStack darken;

        // --------------------------------------------------

        #region UnityMessages
        /// <summary>
        /// Awake
        /// </summary>
        private void Awake()
        {
            // Kept so RunSynthesis can push a darkening layer while the request is in flight and
            // both server reply handlers can pop it again.
            darken = MainScene.Instance.Darken;

            // These base and material slot handlers live for the whole object lifetime and are
            // removed again only in OnDestroy, unlike the bag table handlers, which follow enable
            // and disable.
            baseItem.Icon.OnClickItemSlot += OnClickSynthesisIcon;
            baseItem.Icon.OnDoubleClickItemSlot += OnDoubleClickSynthesisIcon;
            baseItem.Icon.OnDrop += OnDroppedSynthesisBaseIcon;

            materialItem.OnClickMaterialIcon += OnClickSynthesisIcon;
            materialItem.OnDoubleClickMaterialIcon += OnDoubleClickSynthesisIcon;
            materialItem.OnDroppedMaterialIcon += OnDroppedSynthesisMaterialIcon;

            // Both buttons go through click listeners, so the guards inside RunSynthesis and
            // SetRecommendedItems still decide whether anything happens.
            UIClickListener.Get(synthesiseButton.gameObject).onClick += _ => RunSynthesis();
            UIClickListener.Get(recommendedButton.gameObject).onClick += _ => SetRecommendedItems();
        }

        /// <summary>
        /// Start
        /// </summary>
        private void Start()
        {
            // The guild data arrives asynchronously, so cache stays null until it completes, and
            // UpdateSynthesisPrice uses a bonus ratio of 0 until then.
            GuildCache.Load(true).OnComplete(x => cache = x.Result).Start(new CoroutineRunner(this));

            // The button starts disabled and is enabled only by UpdateSynthesisPrice, once a
            // non-zero price fits in the player's money.
            synthesiseButton.isEnabled = false;
        }

        /// <summary>
        /// OnEnable
        /// </summary>
        private void OnEnable()
        {
            pocketMoneyLabel.Text = COwnPlayerData.Instance.Money.ToString("#,0");
            // The bag table exists only after Initialize, so on the first enable before Initialize
            // the subscriptions are left to Initialize instead.
            if (bagTable != null)
            {
                bagTable.OnClickIcon += OnClickHavingItemIcon;
                bagTable.OnDoubleClickIcon += OnDoubleClickHavingItemIcon;
                bagTable.OnDropIcon += OnDroppedHavingItemIcon;
                bagTable.OnRefresh += IconRefresh;

                // Max-level markers are shown while no base item is chosen. IconRefresh hides them
                // as soon as a base is set.
                RefreshLevelMaxIcon(true);
            }

            // Puts the view back in its empty state, with material icons and buttons hidden and
            // the prompt message shown.
            materialItem.DisplayIcon(false);
            buttonRoot.SetActive(false);
            synthesisMessageLabel.enabled = true;
            synthesisMessageLabel.Text = MessageDataLoader.Instance.GetString(
                MessageDataSheetNames.SYS2,
                new MessageDataId(7u, 0u, 3u));

            // Keeps the money label in step with money changes made elsewhere for as long as the
            // view is enabled.
            COwnPlayerData.Instance.OnChangedMoney += UpdatePocketMoney;
        }

        /// <summary>
        /// OnDisable
        /// </summary>
        protected override void OnDisable()
        {
            base.OnDisable();
            // The selection is cleared before the bag handlers are removed, because AllReset still
            // works on bagTable's slots and tabs.
            AllReset();
            bagTable.OnClickIcon -= OnClickHavingItemIcon;
            bagTable.OnDoubleClickIcon -= OnDoubleClickHavingItemIcon;
            bagTable.OnDropIcon -= OnDroppedHavingItemIcon;
            bagTable.OnRefresh -= IconRefresh;
            COwnPlayerData.Instance.OnChangedMoney -= UpdatePocketMoney;
            // Clears the max-level markers so the shared bag table does not keep them for other
            // views.
            RefreshLevelMaxIcon(false);
        }

        /// <summary>
        /// OnDestroy
        /// </summary>
        private void OnDestroy()
        {
            baseItem.Icon.OnClickItemSlot -= OnClickSynthesisIcon;
            baseItem.Icon.OnDoubleClickItemSlot -= OnDoubleClickSynthesisIcon;
            baseItem.Icon.OnDrop -= OnDroppedSynthesisBaseIcon;

            materialItem.OnClickMaterialIcon -= OnClickSynthesisIcon;
            materialItem.OnDoubleClickMaterialIcon -= OnDoubleClickSynthesisIcon;
            materialItem.OnDroppedMaterialIcon -= OnDroppedSynthesisMaterialIcon;
        }
        #endregion UnityMessages

        // --------------------------------------------------

        /// <summary>
        /// すべて初期化
        /// </summary>
        private void AllReset()
        {
            // Returns every part of the screen to the no-base state: the base and materials are
            // cleared, the cursor and price are recomputed, the Equipment tab becomes usable
            // again, and drops onto material slots are turned off.
            baseItem.Reset();
            MaterialReset();
            UpdateCursor(null);
            UpdateSynthesisInfo();
            bagTable.EnabledTab(ShowingType.Equipment, true);
            materialItem.DropColliderEnabled(false);
            materialItem.DisplayIcon(false);
            buttonRoot.SetActive(false);
            synthesisMessageLabel.enabled = true;
            synthesisMessageLabel.Text = MessageDataLoader.Instance.GetString(
                MessageDataSheetNames.SYS2,
                new MessageDataId(7u, 0u, 3u));
        }

        /// <summary>
        /// 合成素材リセット
        /// </summary>
        private void MaterialReset()
        {
            // The price is recomputed right after the materials are cleared, so needPrice and the
            // labels never reflect materials that are gone.
            materialItem.Reset();
            UpdateSynthesisPrice();
        }

        /// <summary>
        /// アイコンのリフレッシュ
        /// </summary>
        private void IconRefresh()
        {
            // Max-level markers stay on only while no base is chosen, and any open right-hand
            // detail is closed because the item it shows may have changed.
            SetIconRefresh();
            RefreshLevelMaxIcon(baseItem.Item == null);
            RightEquipDetailDestroy();
        }

        /// <summary>
        /// アイコンのリフレッシュ(右の詳細以外)
        /// </summary>
        private void SetIconRefresh()
        {
            // A UniqueId of 0 is passed when there is no base, so no bag icon is treated as the
            // base.
            ulong baseId = baseItem.Item != null ? baseItem.Item.UniqueId : 0UL;
            IEnumerable<ulong> materialIds = materialItem.GetMaterialItemId();
            InventoryUtility.ResetSynthesisIcon(baseId, materialIds, bagTable.GetAllIconSlot());
        }

        /// <summary>
        /// カーソル更新処理
        /// </summary>
        /// <param name="slot">選択中のスロット</param>
        private void UpdateCursor(ItemInstanceSlot slot)
        {
            // Gathers every slot that can show the select cursor, bag, materials and base, so the
            // cursor is set on the given slot and cleared on all others. With null, it is cleared
            // everywhere.
            var all = bagTable.GetAllIconSlot().Concat(materialItem.GetMaterialSlots()).ToList();
            all.Add(baseItem.Icon);
            InventoryUtility.ResetIconSelectCursor(slot, all);
        }

        /// <summary>
        /// Maxレベル用アイコンのリフレッシュ
        /// </summary>
        /// <param name="display">表示するか</param>
        private void RefreshLevelMaxIcon(bool display)
        {
            if (display)
            {
                // Marks items at max level in the bag, since they cannot be chosen as a base.
                InventoryUtility.SetLevelMaxIcon(bagTable.GetAllIconSlot());
            }
            else
            {
                InventoryUtility.ClearLevelMaxIcon(bagTable.GetAllIconSlot());
            }
        }

        /// <summary>
        /// 合成情報の更新
        /// </summary>
        private void UpdateSynthesisInfo()
        {
            // IconRefresh also closes the right-hand detail, so each selection change closes it.
            IconRefresh();
            baseItem.CalcExpGauge(materialItem.GetMaterialItems());

            // UpdateSynthesisPrice, called just below, assigns this flag again, so the state that
            // remains after this method is the one computed there from the new price.
            synthesiseButton.isEnabled = materialItem.ExistCount != 0 && needPrice < COwnPlayerData.Instance.Money;

            UpdateSynthesisPrice();
        }

        /// <summary>
        /// 合成価格の更新
        /// </summary>
        private void UpdateSynthesisPrice()
        {
            uint pocketMoney = COwnPlayerData.Instance.Money;
            // Without guild data the bonus ratio is 0, so the price is calculated as if there were
            // no guild bonus.
            float synthesisBonusRatio = cache != null ? cache.guildData.guildBonusInfo.synthesize : 0f;
            needPrice = RequiredPriceCalculator.CalcSynthesisPrice(baseItem.Item, materialItem.ExistCount, synthesisBonusRatio);
            totalSaleLabel.Text = needPrice.ToString("#,0");

            // Shows the money left after paying. The uint subtraction wraps when the price is
            // larger, and the int cast turns it back into a negative figure, for example 1000 -
            // 1500 is shown as -500.
            pocketMoneyLabel.Text = ((int)(pocketMoney - needPrice)).ToString("#,0");
            // needPrice is unsigned, so this test is true only when the price is exactly 0. Any
            // non-zero price turns the label red.
            pocketMoneyLabel.color = needPrice <= 0 ? Color.white : Color.red;
            // Requires a non-zero price that the player can pay. For example, with 1,000 money a
            // price of 1,000 enables the button, while 1,001 or 0 leaves it disabled.
            synthesiseButton.isEnabled = pocketMoney >= needPrice && needPrice != 0;
        }

        /// <summary>
        /// 懐にあるお金の更新
        /// </summary>
        /// <param name="money">懐にあるお金</param>
        private void UpdatePocketMoney(uint money)
        {
            // This replaces the after-payment figure written by UpdateSynthesisPrice with the raw
            // amount until the price is updated again.
            pocketMoneyLabel.Text = money.ToString("#,0");
            pocketMoneyLabel.color = Color.white;
        }

        // --------------------------------------------------

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="bagTable">所持アイテムスロットに対応するテーブル</param>
        public void Initialize(HavingItemSlotTable bagTable, SynthesisAnimation anime)
        {
            // The animation is stored before the null check, so it is kept even when no bag table
            // is given.
            synthesisAnimation = anime;

            this.bagTable = bagTable;
            if (this.bagTable == null)
            {
                return;
            }

            // These mirror the subscriptions in OnEnable and are removed in OnDisable.
            this.bagTable.OnClickIcon += OnClickHavingItemIcon;
            this.bagTable.OnDoubleClickIcon += OnDoubleClickHavingItemIcon;
            this.bagTable.OnDropIcon += OnDroppedHavingItemIcon;
            this.bagTable.OnRefresh += IconRefresh;

            // The max-level markers are applied one frame later through InitializeIcon.
            StartCoroutine(InitializeIcon());
        }

        /// <summary>
        /// アイコンの初期化
        /// </summary>
        private IEnumerator InitializeIcon()
        {
            // Waits one frame before marking the bag icons.
            yield return null;
            RefreshLevelMaxIcon(true);
        }

        /// <summary>
        /// 持っているアイテムスロットクリック時
        /// </summary>
        /// <param name="slot">スロット</param>
        private void OnClickHavingItemIcon(ItemInstanceSlot slot)
        {
            // Picks the detail mode from the current selection. With a base chosen, the base item
            // gives Select_Selected and any other item gives Select_Edit. With no base but some
            // materials, a chosen material gives Select_Selected and anything else gives
            // Select_Edit. With nothing chosen, the mode stays Select.
            UpdateCursor(slot);

            DetailType type = DetailType.Select;
            if (baseItem.Item != null)
            {
                type = (slot.Item == null || baseItem.Item.UniqueId != slot.Item.UniqueId) ? DetailType.Select_Edit : DetailType.Select_Selected;
            }
            // With a base set, type is never Select at this point, so this branch runs only when
            // there is no base.
            if (type == DetailType.Select && materialItem.ExistCount != 0)
            {
                type = materialItem.Exist(slot.Item) ? DetailType.Select_Selected : DetailType.Select_Edit;
            }

            CreateRightItemDetail(slot, type);
        }

        /// <summary>
        /// 持っているアイテムスロットダブルクリック時
        /// </summary>
        /// <param name="slot">スロット</param>
        private void OnDoubleClickHavingItemIcon(ItemInstanceSlot slot)
        {
            if (slot.Item == null)
            {
                return;
            }

            // Double-clicking a bag item toggles it: it becomes the base if none is set, otherwise
            // it is added as a material or removed if already selected.
            SetSynthesisItem(slot.Item);
            UpdateCursor(null);
            EquipDetailDestroy();
        }

        /// <summary>
        /// 持っているアイテムスロットにドロップ時
        /// </summary>
        /// <param name="dropped">ドロップされたアイテムスロット</param>
        /// <param name="dragging">ドラッグしてきたアイテムスロット</param>
        private void OnDroppedHavingItemIcon(ItemInstanceSlot dropped, ItemInstanceSlot dragging)
        {
            // Dropping a selected item back onto the bag removes it from the base or the
            // materials. Dropping an unselected item does nothing.
            if (dragging.Item == null)
            {
                return;
            }

            UpdateCursor(null);
            if (baseItem.Item != null && baseItem.Item.UniqueId == dragging.Item.UniqueId)
            {
                RemoveBaseItem();
                return;
            }

            if (materialItem.Exist(dragging.Item))
            {
                RemoveSynthesisItem(dragging.Item);
                return;
            }
        }

        /// <summary>
        /// 合成に使われているアイコンクリック時
        /// </summary>
        /// <param name="slot">スロット</param>
        private void OnClickSynthesisIcon(ItemInstanceSlot slot)
        {
            UpdateCursor(slot);

            // Slots in the synthesis area always open the detail in Release mode, because their
            // items are already selected.
            CreateRightItemDetail(slot, DetailType.Release);
        }

        /// <summary>
        /// 合成に使われているアイコンダブルクリック時
        /// </summary>
        /// <param name="slot">スロット</param>
        private void OnDoubleClickSynthesisIcon(ItemInstanceSlot slot)
        {
            if (slot.Item == null)
            {
                return;
            }

            // Double-clicking a base or material slot removes that item. Removing the base may
            // first ask for confirmation when materials exist.
            RemoveSynthesisItem(slot.Item);
            UpdateCursor(null);
            EquipDetailDestroy();
        }

        /// <summary>
        /// 合成のベースアイテムにドロップ時
        /// </summary>
        /// <param name="dropped">ドロップされたアイテムスロット</param>
        /// <param name="dragging">ドラッグしてきたアイテムスロット</param>
        private void OnDroppedSynthesisBaseIcon(ItemInstanceSlot dropped, ItemInstanceSlot dragging)
        {
            ItemInstance draggingItem = dragging.Item;
            if (draggingItem == null)
            {
                return;
            }

            // An item already used as a material cannot be moved onto the base slot.
            if (materialItem.Exist(draggingItem))
            {
                return;
            }

            if (baseItem.Item != null)
            {
                if (baseItem.Item.UniqueId == dragging.Item.UniqueId)
                {
                    return;
                }

                // Swapping in a new base while materials stay selected. An item whose level has
                // reached its max level is refused with the error dialog.
                if (draggingItem.Level >= draggingItem.MaxLevel)
                {
                    ShowBaseItemErrorMessage();
                    return;
                }

                // The old base is cleared before the new one is set, while the materials stay, and
                // the price and gauge are recalculated for the new base.
                baseItem.Reset();
                baseItem.SetBaseItem(draggingItem);
                SetIconRefresh();
                UpdateSynthesisInfo();
                SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
            }
            else
            {
                // With no base yet, the dropped item goes through the normal path, including the
                // max-level check and the switch to the Material tab.
                SetSynthesisItem(draggingItem);
            }
            UpdateCursor(null);
        }

        /// <summary>
        /// 合成の素材アイコンにドロップ時
        /// </summary>
        /// <param name="dropped">ドロップされたアイテムスロット</param>
        /// <param name="dragging">ドラッグしてきたアイテムスロット</param>
        private void OnDroppedSynthesisMaterialIcon(ItemInstanceSlot dropped, ItemInstanceSlot dragging)
        {
            if (dragging.Item == null)
            {
                return;
            }

            // Dropping the current base onto a material slot is ignored.
            if (baseItem.Item != null && baseItem.Item.UniqueId == dragging.Item.UniqueId)
            {
                return;
            }

            // If no base is set yet, SetSynthesisItem makes the dropped item the base rather than
            // a material.
            SetSynthesisItem(dragging.Item);
            UpdateCursor(null);
        }

        // -------------------- RightDetailDialog --------------------

        /// <summary>
        /// 右端の詳細のアイコンのクリック
        /// </summary>
        /// <param name="item">アイテム</param>
        protected override void RightDetailOnClickExecutable(ItemInstance item)
        {
            // When the item is the base, it is not a material, so it takes this branch.
            // SetSynthesisItem then calls SetMaterial, which removes it because its UniqueId
            // matches the base.
            if (baseItem.Item == null || !materialItem.Exist(item))
            {
                SetSynthesisItem(item);
            }
            else if (baseItem.Item.UniqueId == item.UniqueId || materialItem.Exist(item))
            {
                RemoveSynthesisItem(item);
            }

            UpdateCursor(null);
        }

        /// <summary>
        /// 右端の詳細の閉じるボタン
        /// </summary>
        protected override void RightDetailOnClickClose()
        {
            UpdateCursor(null);
        }

        /// <summary>
        /// ロック・アンロック処理結果リアクション
        /// </summary>
        /// <param name="slot">スロット</param>
        /// <param name="enabled">OFF→ON なら真、ON→OFF なら偽</param>
        protected override void OnLockedItem(ItemInstanceSlot slot, bool enabled)
        {
            // Updates every place the item is shown: the bag list, the base slot and any material
            // slot holding the same UniqueId.
            base.OnLockedItem(slot, enabled);

            // 骨董品の一覧
            if (bagTable.Exist(slot.Item.UniqueId))
            {
                bagTable.RefreshLockIcon();
            }

            // ベースアイテムスロット
            if (baseItem.Item != null && baseItem.Item.UniqueId == slot.Item.UniqueId)
            {
                baseItem.Icon.UpdateParts(enabled, ItemIconSlot.Parts.ItemLockIcon);
            }

            // 素材アイテムスロット
            materialItem.MaterialItemList
                .Where(x => (x.Item != null) && x.Item.UniqueId == slot.Item.UniqueId)
                .ForEach(x => {
                    x.UpdateParts(enabled, ItemIconSlot.Parts.ItemLockIcon);
                });
        }

        // --------------------------------------------------

        /// <summary>
        /// 合成に使うアイテムをセット
        /// </summary>
        /// <param name="item">アイテム</param>
        private void SetSynthesisItem(ItemInstance item)
        {
            // The first item chosen becomes the base, and later ones become materials through
            // SetMaterial.
            if (baseItem.Item == null)
            {
                // Only an exact level equal to MaxLevel is refused here, while
                // OnDroppedSynthesisBaseIcon refuses Level >= MaxLevel when replacing a base.
                if (item.Level == item.MaxLevel)
                {
                    ShowBaseItemErrorMessage();
                    return;
                }

                // The price and gauge are updated before material drops and the buttons are turned
                // on.
                baseItem.SetBaseItem(item);

                UpdateSynthesisInfo();
                materialItem.DropColliderEnabled(true);
                buttonRoot.SetActive(true);

                synthesisMessageLabel.Text = MessageDataLoader.Instance.GetString(
                    MessageDataSheetNames.SYS2,
                    new MessageDataId(7u, 0u, 4u));

                // While a base is set, the Equipment tab is disabled, and the list moves to the
                // Material tab if it was showing equipment. AllReset enables the tab again.
                bagTable.EnabledTab(ShowingType.Equipment, false);
                if (bagTable.CurrentType == ShowingType.Equipment)
                {
                    bagTable.Refresh(ShowingType.Material);
                }

                // Plays the slot-move sound only when a base is actually set, not when it is
                // refused.
                SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
            }
            else
            {
                SetMaterial(item);
            }
        }

        /// <summary>
        /// 合成の素材アイテムのセット
        /// </summary>
        /// <param name="item">アイテム</param>
        private void SetMaterial(ItemInstance item)
        {
            // Selecting the base or an existing material again removes it, so SetMaterial toggles.
            if ((baseItem.Item.UniqueId == item.UniqueId) || materialItem.Exist(item))
            {
                RemoveSynthesisItem(item);
                return;
            }

            // Locked items are refused with a message, and equipped items are skipped without any
            // message.
            if (item.IsLocked)
            {
                ShowLockItemMessage();
                return;
            }

            // 装備しているアイテムが素材に選択された場合何も処理しない
            if (bagTable.IsEquippingItem(item.UniqueId))
            {
                return;
            }

            // The message label doubles as the state flag: while it is shown, the material icons
            // are hidden. The first material swaps the two.
            if (synthesisMessageLabel.enabled)
            {
                materialItem.DisplayIcon(true);
                synthesisMessageLabel.enabled = false;
            }

            materialItem.SetMaterial(item);
            SetIconRefresh();
            UpdateSynthesisInfo();
        }

        /// <summary>
        /// 合成に使うアイテムのリセット
        /// </summary>
        /// <param name="item">アイテム</param>
        private void RemoveSynthesisItem(ItemInstance item)
        {
            // The cursor is cleared before anything is removed so no slot keeps a cursor on an
            // item that leaves.
            UpdateCursor(null);
            if (baseItem.Item != null && baseItem.Item.UniqueId == item.UniqueId)
            {
                RemoveBaseItem();
            }
            else
            {
                materialItem.RemoveMaterial(item);

                // When the last material is removed, the prompt shown after choosing a base comes
                // back and material icons are hidden, while drops stay enabled because the base is
                // still set.
                if ((materialItem.ExistCount == 0) && !synthesisMessageLabel.enabled)
                {
                    materialItem.DropColliderEnabled(true);
                    materialItem.DisplayIcon(false);
                    synthesisMessageLabel.enabled = true;

                    synthesisMessageLabel.Text = MessageDataLoader.Instance.GetString(
                        MessageDataSheetNames.SYS2,
                        new MessageDataId(7u, 0u, 4u));
                }
            }

            // This runs after every removal path, including a RemoveBaseItem that has already
            // reset everything or is waiting on its dialog.
            UpdateSynthesisInfo();
        }

        /// <summary>
        /// ベースアイテムのリセット
        /// </summary>
        private void RemoveBaseItem()
        {
            // 素材アイテムのリセットが必要ない場合、すぐベースアイテムをリセット
            if (materialItem.ExistCount == 0)
            {
                // With no materials chosen, the base is cleared at once without asking.
                AllReset();
                SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
                return;
            }

            MessageDataSheet cmsSys = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);

            // Removing the base also clears all materials, so the player is asked first. The first
            // button resets everything and plays the sound, and the second button keeps the
            // current selection.
            InventoryUtility.OpenBasic2ButtonDialog(
                cmsSys.GetString(new MessageDataId(1u, 0u, 10u)),
                cmsSys.GetString(new MessageDataId(80u, 0u, 9u)),
                cmsSys.GetString(new MessageDataId(1u, 0u, 0u)),
                () => {
                    AllReset();
                    SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
                },
                cmsSys.GetString(new MessageDataId(1u, 0u, 1u)),
                () => {});
        }

        // --------------------------------------------------

        /// <summary>
        /// おすすめの素材をセット
        /// </summary>
        private void SetRecommendedItems()
        {
            // Recommendations need a base, because the base is excluded from the candidates.
            if (baseItem.Item == null)
            {
                return;
            }

            // Candidates come from the list the bag table currently shows. They are kept only if
            // their grade is within the rarity limit, they are in the auto-select range, and they
            // are not the base, an existing material or locked.
            var allItems = bagTable.GetCurrentItemList();
            var autoSelectInstance = AutoSelectRangeManager.Instance;
            // 合成できるレア度以下かつ自動選択リストに入っており、ベースアイテムではないアイテムを取得
            allItems = allItems
                       .Where(x => (int)x.Grade.Value <= (int)autoSelectInstance.RarityLimit && autoSelectInstance.IsIncludedAutoSelectRange(x))
                       .Where(x => baseItem.Item.UniqueId != x.UniqueId)
                       .ToList();
            // すでに素材に入っているアイテムとロック中のアイテムを削除
            allItems.RemoveAll(x => materialItem.Exist(x) || x.IsLocked);

            if (!allItems.Any())
            {
                return;
            }

            // The prompt is hidden and the material icons are shown before filling, in the same
            // way as the first manual material.
            synthesisMessageLabel.enabled = false;
            materialItem.DisplayIcon(true);
            // Takes the first candidates in list order up to the free material slots. For example,
            // 5 candidates and 3 empty slots add the first 3.
            int selectCount = allItems.Count <= materialItem.EmptyCount ? allItems.Count : materialItem.EmptyCount;
            if (allItems.Any())
            {
                SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
            }
            for (int i = 0 ; i < selectCount ; i++)
            {
                var item = allItems[i];
                // Each item added this way loses its new-item flag.
                item.IsNew = false;
                materialItem.SetMaterial(item);
            }
            // The icons, price and button are refreshed once after all materials are added, not
            // once per item.
            UpdateSynthesisInfo();
        }

        /// <summary>
        /// 合成
        /// </summary>
        private void RunSynthesis()
        {
            // These checks repeat the button's enabling conditions, because the click listener
            // calls this method even when the button is disabled.
            if (baseItem.Item == null)
            {
                return;
            }

            if (materialItem.ExistCount == 0)
            {
                return;
            }

            if (needPrice > COwnPlayerData.Instance.Money)
            {
                return;
            }

            // 素材にロックアイテムが含まれていた場合、合成不可
            if (materialItem.GetMaterialItems().Any(x => x.IsLocked))
            {
                ShowLockItemMessage();
                return;
            }

            // 確認後、サーバーに送信して合成
            var dialog = confirmDialogPrefab.InstantiateAsChildOf(gameObject);
            // The confirmation dialog is shown with the item name, the price and the money left
            // after payment, computed as unsigned because the guard above keeps needPrice at or
            // below the player's money.
            dialog.transform.localPosition = Vector3.back * 100;
            dialog.SetData(
                baseItem.Item.ItemFullName(),
                needPrice,
                COwnPlayerData.Instance.Money - needPrice,
                () => {
                    var obj = CGmClCli.Instance;
                    // The reply handlers are added only after confirmation, and each handler
                    // removes both, so at most one outcome is handled per request.
                    obj.OnRecvGmsvRunSynthesisResult += OnRecvGmsvRunSynthesisResult;
                    obj.OnRecvGmsvRunSynthesisRequestIsAborted += OnRecvGmsvRunSynthesisRequestIsAborted;
                    obj.sendGmsvRunSynthesisRequest(new GmsvRunSynthesisRequest
                                                    {
                                                        baseItemUID = baseItem.Item.UniqueId,
                                                        materialItemUIDs = materialItem.GetMaterialItemId().ToArray()
                                                    });

                    EquipDetailDestroy();
                    // The darken push here is paired with the pop in whichever handler receives
                    // the reply.
                    darken.Push();
                });
        }

        /// <summary>
        /// GmsvRunSynthesisResult受信時の処理
        /// </summary>
        /// <param name="param">受信パラメータ</param>
        private void OnRecvGmsvRunSynthesisResult(GmsvRunSynthesisResult param)
        {
            var obj = CGmClCli.Instance;
            obj.OnRecvGmsvRunSynthesisResult -= OnRecvGmsvRunSynthesisResult;
            obj.OnRecvGmsvRunSynthesisRequestIsAborted -= OnRecvGmsvRunSynthesisRequestIsAborted;
            // Pops the darkening pushed in RunSynthesis after both handlers are removed.
            darken.Pop();

            synthesisAnimation.PlayAnime(param.synthesisKind);
            // The result window opens only when the animation calls FinishAnimation. The selection
            // stays unchanged until then, so OpenResultWindow can still read the materials.
            synthesisAnimation.FinishAnimation = () => OpenResultWindow(param);
        }

        /// <summary>
        /// 結果ウィンドウを開く
        /// </summary>
        /// <param name="result">結果</param>
        private void OpenResultWindow(GmsvRunSynthesisResult result)
        {
            // The stored item data is updated and the consumed materials are removed from the bag
            // while the material slots still hold their IDs. MaterialReset runs later in GrowItem.
            InventoryUtility.UpdateGrowItem(result.targetItemData);
            bagTable.RemoveHavingItems(materialItem.GetMaterialItemId());

            // レベルアップしなかったケース
            if (result.grewLevel == 0)
            {
                // A grewLevel of 0 shows only the experience gained. Any other value shows the
                // level-up dialog built from the grown item data.
                OpenNotLevelUpWindow(result.addedExperience, () => GrowItem(result.targetItemData));
                return;
            }

            // レベルアップしたケース
            OpenLevelUpWindow(result, new ItemInstance(result.targetItemData), () => GrowItem(result.targetItemData));
        }

        /// <summary>
        /// レベルアップしなかった場合の結果ダイアログを開く
        /// </summary>
        /// <param name="addExp">追加された経験値</param>
        /// <param name="commit">OK押下時の処理</param>
        private void OpenNotLevelUpWindow(uint addExp, Action commit)
        {
            // This dialog is given baseItem.Item, which still holds the pre-synthesis item because
            // GrowItem runs only on commit.
            var dialog = resultDialogPrefab.InstantiateAsChildOf(gameObject);
            dialog.transform.localPosition = Vector3.back * 100;
            dialog.Setup(baseItem.Item, addExp, commit);
        }

        /// <summary>
        /// レベルアップした場合の結果ダイアログを開く
        /// </summary>
        /// <param name="result">結果</param>
        /// <param name="baseItem">ベースアイテム</param>
        /// <param name="commit">OK押下時の処理</param>
        private void OpenLevelUpWindow(GmsvRunSynthesisResult result, ItemInstance baseItem, Action commit)
        {
            // The baseItem parameter here hides the field and is the grown item built from the
            // server data.
            var dialog = levelUpResultDialogPrefab.InstantiateAsChildOf(gameObject);
            dialog.transform.localPosition = Vector3.back * 100;
            dialog.Setup(result, baseItem, commit);
        }

        /// <summary>
        /// アイテムの強化
        /// </summary>
        /// <param name="grow">育成アイテム</param>
        private void GrowItem(t_ItemData grow)
        {
            // Runs when the result dialog is confirmed. The materials are always cleared, and a
            // grown item that reached max level can no longer be a base, so the whole view is
            // reset.
            MaterialReset();

            ItemInstance growInstance = new ItemInstance(grow);
            if (growInstance.Level == growInstance.MaxLevel)
            {
                AllReset();
            }
            else
            {
                // Otherwise the grown item replaces the base, so another synthesis can start right
                // away with new materials.
                baseItem.SetBaseItem(growInstance);
            }

            SetIconRefresh();
            UpdateSynthesisInfo();
        }

        /// <summary>
        /// RunSynthesisRequestIsAborted受信時の処理
        /// </summary>
        /// <param name="param">受信パラメータ</param>
        private void OnRecvGmsvRunSynthesisRequestIsAborted(GmsvRunSynthesisRequestIsAborted param)
        {
            // On an aborted request, the handlers are removed and the darkening is popped, with
            // the base and materials left as they were.
            var obj = CGmClCli.Instance;
            obj.OnRecvGmsvRunSynthesisResult -= OnRecvGmsvRunSynthesisResult;
            obj.OnRecvGmsvRunSynthesisRequestIsAborted -= OnRecvGmsvRunSynthesisRequestIsAborted;
            darken.Pop();
        }

        /// <summary>
        /// 合成ベースに選択できない場合のエラーメッセージを表示
        /// </summary>
        private void ShowBaseItemErrorMessage()
        {
            // Shown when an item at max level is offered as the base.
            MessageDataSheet cms = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
            InventoryUtility.OpenBasicDialog(
                cms.GetString(new MessageDataId(1u, 1u, 1u)),
                cms.GetString(new MessageDataId(80u, 0u, 6u)),
                cms.GetString(new MessageDataId(1u, 0u, 10u)));
        }

        /// <summary>
        /// ロック中のアイテムが含まれていた場合のエラーダイアログを表示
        /// </summary>
        private void ShowLockItemMessage()
        {
            // Shown when a locked item is offered as a material, or found among the materials when
            // synthesis is run.
            MessageDataLoader loader = MessageDataLoader.Instance;
            InventoryUtility.OpenBasicDialog(
                loader.GetString(
                    MessageDataSheetNames.SYS2,
                    new MessageDataId(5u, 2u, 3u)),
                loader.GetString(
                    MessageDataSheetNames.SYS2,
                    new MessageDataId(7u, 0u, 600u)),
                loader.GetString(
                    MessageDataSheetNames.SYSM,
                    new MessageDataId(1u, 0u, 10u)));
        }
    }
}
