/*
 * Drives the evolution screen: the player picks one max-level base item, fills a material list,
 * and sends an evolution request to the game server. Clicks, double-clicks and drops come from
 * three sources (the base slot, the material list and the bag table), and they lead to
 * SetBaseItem, RemoveBaseItem, SetMaterial or RemoveMaterialItem. nowState, the base slot and the
 * material list together hold the selection, and AllReset returns all three to the empty
 * SelectBase state. When the material list reports EvolutionReady, SetTrialView swaps the bag for
 * the trial view, whose button leads to SendEvolutionRequest and then RecvEvoFusionResult. Bag
 * events are wired only once a bag table has been passed to Initialize.
 */
using Aiming.IteratorTasks;
using EvoFusion;
using SolteRex;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ShowingType = Storage.SlotTable.ShowingType;
using UnityEngine;

namespace Inventory
{
    public class EvolutionView : InventoryViewBase
    {
        /// <summary>
        /// Changes only how a bag click behaves: bag items preview their own materials only while
        /// the state is SelectBase.
        /// </summary>
        private enum EvolutionState
        {
            SelectBase,
            SelectMaterial,
        }

        #region Public Field(Inspector)

        [SerializeField] private EvolutionBaseItem baseItem;
        [SerializeField] private EvolutionMaterialList materialList;
        [SerializeField] private EvolutionTrialView trialView;
        [SerializeField] private UIImageLabelButton recommendedButton;
        [SerializeField] private EvolutionResultView resultViewPrefab;

        [SerializeField] private UISysFontLabel evolutionCostLabel;
        [SerializeField] private UISysFontLabel pocketMoneyLabel;

        #endregion


        #region Field

        /// <summary>
        /// SetBaseItem sets this to SelectMaterial, and AllReset sets it back to SelectBase.
        /// </summary>
        private EvolutionState nowState = EvolutionState.SelectBase;
        /// <summary>
        /// Shared darkening stack from MainScene. SendEvolutionRequest pushes it and
        /// RecvEvoFusionResult pops it, so the push and pop stay paired only if a reply arrives.
        /// </summary>
        private DarkenStack darken;

        #endregion


        #region Unity event functions

        //=========================================
        //  Unity Event
        //=========================================

        private void Awake()
        {
            darken = MainScene.Instance.Darken;

            // Handlers for the base slot and the material list are added once here and removed in
            // OnDestroy, unlike the bag handlers, which follow OnEnable and OnDisable.
            baseItem.Icon.OnClickItemSlot += OnClickEvolutionBaseIcon;
            baseItem.Icon.OnDoubleClickItemSlot += OnDoubleClickEvolutionBaseIcon;
            baseItem.Icon.OnDrop += OnDropEvolutionBaseIcon;
            materialList.OnClickMaterialItem += OnClickEvolutionMaterialItem;
            materialList.OnDoubleClickMaterialItem += OnDoubleClickEvolutionMaterialItem;
            materialList.OnDropMaterialItem += OnDropEvolutionMaterialItem;

            //オート選択ボタン初期化
            UIClickListener.Get(recommendedButton.gameObject).onClick += go =>
            {
                // Auto-selection picks materials for the current base, so the click does nothing
                // while no base is set.
                if (baseItem.Icon.Item == null) return;
                //オート選択できたら、アイコン更新
                bool trial = materialList.AutoSelectMaterials(baseItem.Icon.Item);
                SetIconRefresh();
                // The bool from AutoSelectMaterials decides whether the trial view opens. False
                // keeps the bag visible and leaves the recommended button enabled.
                SetTrialView(trial);
            };
        }

        private void Start()
        {
            // With no base set, the cost label shows 0 and the full balance shows in white.
            UpdatePriceLabel();
        }

        // 画面外部でアイテム変化が起きていると不整合起こしそうなので、OnEnable, OnDisabledでイベント登録/解除
        // Refreshはアイテム操作後以外に画面外部操作を取ったときに左メニューのRefreshが呼ばれるので仕方なく
        private void OnEnable()
        {
            UpdatePriceLabel();

            // Stays hidden until SetBaseItem shows it.
            recommendedButton.gameObject.SetActive(false);

            // bagTable is null until Initialize has run, and Initialize makes the same
            // subscriptions itself.
            if (bagTable != null)
            {
                bagTable.OnClickIcon += OnClickHavingItemIcon;
                bagTable.OnDoubleClickIcon += OnDoubleClickHavingItemIcon;
                bagTable.OnDropIcon += OnDropHavingItemIcon;
                bagTable.OnRefresh += IconRefresh;
                // No base is set after a reset, so the bag icons are put back into base-selection
                // mode.
                SetFadingRed(true);
            }

            // Live money changes overwrite the pocket-money label through UpdatePocketMoney.
            COwnPlayerData.Instance.OnChangedMoney += UpdatePocketMoney;
        }

        protected override void OnDisable()
        {
            base.OnDisable();

            COwnPlayerData.Instance.OnChangedMoney -= UpdatePocketMoney;
            bagTable.OnClickIcon -= OnClickHavingItemIcon;
            bagTable.OnDoubleClickIcon -= OnDoubleClickHavingItemIcon;
            bagTable.OnDropIcon -= OnDropHavingItemIcon;
            bagTable.OnRefresh -= IconRefresh;

            // Leaving the screen drops the whole selection. AllReset also closes the trial view
            // and re-enables the Equipment tab.
            AllReset();
            // This runs after AllReset because AllReset's IconRefresh turns base-selection fading
            // back on for the bag.
            InventoryUtility.ClearRedFadePanel(bagTable.GetAllIconSlot());
        }

        private void OnDestroy()
        {
            baseItem.Icon.OnClickItemSlot -= OnClickEvolutionBaseIcon;
            baseItem.Icon.OnDoubleClickItemSlot -= OnDoubleClickEvolutionBaseIcon;
            baseItem.Icon.OnDrop -= OnDropEvolutionBaseIcon;
            materialList.OnClickMaterialItem -= OnClickEvolutionMaterialItem;
            materialList.OnDoubleClickMaterialItem -= OnDoubleClickEvolutionMaterialItem;
            materialList.OnDropMaterialItem -= OnDropEvolutionMaterialItem;
        }

        #endregion


        #region Public Method

        /// <summary>
        /// Stores the bag table, subscribes to its icon events and, one frame later, puts its icons
        /// into base-selection mode. A null table leaves the view with no bag subscriptions.
        /// </summary>
        public void Initialize(HavingItemSlotTable bagTable)
        {
            this.bagTable = bagTable;

            if (this.bagTable == null) return;

            this.bagTable.OnClickIcon += OnClickHavingItemIcon;
            this.bagTable.OnDoubleClickIcon += OnDoubleClickHavingItemIcon;
            this.bagTable.OnDropIcon += OnDropHavingItemIcon;
            this.bagTable.OnRefresh += IconRefresh;
            StartCoroutine(InitializeIcon());
        }

        #endregion


        #region Private Method

        private IEnumerator InitializeIcon()
        {
            // The red fade is applied on the frame after Initialize rather than during the call.
            yield return null;
            SetFadingRed(true);
        }

        /// <summary>
        /// ウィンドウを初期化
        /// </summary>
        private void AllReset()
        {
            // The base slot and the material list are cleared first, so UpdatePriceLabel takes its
            // no-base branch and IconRefresh turns base-selection fading back on.
            baseItem.Reset();
            materialList.AllRemove();
            UpdatePriceLabel();
            IconRefresh();
            nowState = EvolutionState.SelectBase;

            recommendedButton.gameObject.SetActive(false);
            // Closes the trial view, shows the bag again and re-enables the recommended button
            // that the previous line has just hidden.
            SetTrialView(false);

            // Re-enables the Equipment tab that SetBaseItem disabled.
            bagTable.EnabledTab(ShowingType.Equipment, true);
        }

        /// <summary>
        /// 進化ベースアイテム選択
        /// </summary>
        /// <param name="slot"></param>
        void OnClickEvolutionBaseIcon(ItemInstanceSlot slot)
        {
            // Clears the material list's own cursor, so only this slot shows as selected. The
            // detail panel opens with the Release action.
            UpdateCursor(slot);
            materialList.RemoveSelectCursor();
            CreateRightItemDetail(slot, DetailType.Release);
        }

        void OnDoubleClickEvolutionBaseIcon(ItemInstanceSlot slot)
        {
            // Only a filled base slot reacts. RemoveBaseItem may ask for confirmation first, but
            // the detail panel and the cursor are cleared immediately.
            if (slot.Item == null) return;

            RemoveBaseItem();
            EquipDetailDestroy();
            UpdateCursor(null);
        }

        void OnDropEvolutionBaseIcon(ItemInstanceSlot dropped, ItemInstanceSlot dragging)
        {
            //進化させられないアイテムだったらダイアログ
            if (!CheckEvolution(dragging.Item)) return;
            //進化用アイテムとして使われていたらスルー
            if (materialList.ExistMaterial(dragging.Item.UniqueId)) return;

            // Replacing a different base calls AllReset, so materials chosen for the old base are
            // discarded before the new base is set.
            if (baseItem.Item != null)
            {
                //基点アイテムを上書きした時に同じアイテムすると
                //リロードがかかるけれど無駄なのでスルー
                if (baseItem.Item.UniqueId == dragging.Item.UniqueId) return;

                AllReset();
            }

            SetBaseItem(dragging.Item);
            // Runs after SetBaseItem so that the list shows the materials the new base requires.
            materialList.PreviewMaterials(baseItem.Item);

            UpdateCursor(null);
        }

        /// <summary>
        /// 材料選択
        /// </summary>
        /// <param name="slot"></param>
        void OnClickEvolutionMaterialItem(ItemInstanceSlot slot, string name, e_ItemGrade grade)
        {
            UpdateCursor(slot);
            // An empty material slot has no item to show, so the detail panel is filled from the
            // name and grade that the list passes for that slot.
            if (slot.Item == null)
            {
                GetOrCreateRightItemDetail().SetUI(name, grade);
            }
            else
            {
                CreateRightItemDetail(slot, DetailType.Release);
            }
        }

        void OnDoubleClickEvolutionMaterialItem(ItemInstanceSlot slot)
        {
            // Only filled material slots react. Removing a material also closes the trial view.
            if (slot.Item == null) return;

            RemoveMaterialItem(slot.Item);
            UpdateCursor(null);
        }

        void OnDropEvolutionMaterialItem(ItemInstanceSlot dropped, ItemInstanceSlot dragging)
        {
            // Materials can only be dropped after a base has been set.
            if (baseItem.Item == null) return;

            //材料として使えないアイテムだったらダイアログ
            //セットできないアイテムはここで弾く / 基点アイテムを材料にできない
            if (!CheckMaterial(dragging.Item)) return;

            //セットできなかった時はスルー
            if (materialList.SetMaterial(dropped, dragging.Item))
            {
                // After a successful set, the bag marks are refreshed and the trial view opens
                // once EvolutionReady reports the list as complete. The cursor below is cleared
                // whether or not the drop was accepted.
                SetIconRefresh();
                SetTrialView(materialList.EvolutionReady());
                SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
            }

            UpdateCursor(null);
        }

        /// <summary>
        /// インベントリアイテムの選択時
        /// </summary>
        /// <param name="slot"></param>
        void OnClickHavingItemIcon(ItemInstanceSlot slot)
        {
            UpdateCursor(slot);
            //進化ベースアイテム未選択だったら
            if (nowState == EvolutionState.SelectBase)
            {
                // Before a base is chosen, a bag click previews the materials that item would
                // need. Once a base is set, the preview stays on the base's list.
                materialList.PreviewMaterials(slot.Item);
            }

            materialList.RemoveSelectCursor();

            // With a base set, clicking the base itself gives MaterialDisable and clicking any
            // other item gives Release. With no base, the detail starts as Select.
            DetailType detailType = DetailType.Select;
            if (baseItem.Item != null)
            {
                detailType = baseItem.Item.UniqueId == slot.Item.UniqueId ? DetailType.MaterialDisable : DetailType.Release;
            }
            // Runs only while no base is set. An item already in the material list gets
            // MaterialDisable, and any other item gets Release.
            if (detailType == DetailType.Select && materialList.SetMaterialCount != 0)
            {
                detailType = materialList.ExistMaterial(slot.Item.UniqueId) ? DetailType.MaterialDisable : DetailType.Release;
            }

            CreateRightItemDetail(slot, detailType);
        }

        /// <summary>
        /// インベントリアイテムの詳細値を開いている時にアイテムを選択した時
        /// アイテムの選択状態だけは元のと変わらない
        /// </summary>
        /// <param name="slot"></param>
        void OnDoubleClickHavingItemIcon(ItemInstanceSlot slot)
        {
            if (slot.Item == null) return;

            // SetEvolutionItemSet toggles the item as base or material, depending on the current
            // selection.
            SetEvolutionItemSet(slot.Item);
        }

        void OnDropHavingItemIcon(ItemInstanceSlot dropped, ItemInstanceSlot dragging)
        {
            if (dragging.Item == null) return;
            UpdateCursor(null);

            // Dropping the base back onto the bag removes the base, and dropping a material back
            // removes that material. Any other bag-to-bag drop changes nothing here.
            if (baseItem.Item != null && baseItem.Item.UniqueId == dragging.Item.UniqueId)
            {
                RemoveBaseItem();

                return;
            }
            if (materialList.ExistMaterial(dragging.Item.UniqueId))
            {
                RemoveMaterialItem(dragging.Item);

                return;
            }
        }

        /// <summary>
        /// アイテム詳細ダイアログ内「セット」ボタン押した時の処理
        /// </summary>
        protected override void RightDetailOnClickExecutable(ItemInstance item)
        {
            //基点が設定されていない、または材料に含まれていない
            if (baseItem.Icon.Item == null || !materialList.ExistMaterial(item.UniqueId))
            {
                // Items that are not materials, the base itself included, go to
                // SetEvolutionItemSet, which chooses between setting a base, removing the base and
                // adding a material.
                SetEvolutionItemSet(item);
            }
            //基点の場合
            else if (baseItem.Icon.Item.UniqueId == item.UniqueId)
            {
                RemoveBaseItem();
            }
            //材料に含まれている場合
            else if (materialList.ExistMaterial(item.UniqueId))
            {
                // An item that is already a material is removed rather than added again.
                RemoveMaterialItem(item);
            }
        }


        protected override void RightDetailOnClickClose()
        {
            //スロットのカーソルを外す
            UpdateCursor(null);
        }

        /// <summary>
        /// アイテムのロック情報編集時のイベント
        /// </summary>
        protected override void OnLockedItem(ItemInstanceSlot slot, bool enabled)
        {
            base.OnLockedItem(slot, enabled);

            // The lock icon is updated everywhere the item appears: in the bag, in the base slot
            // and in each material slot that holds the same UniqueId.
            if (bagTable.Exist(slot.Item.UniqueId))
            {
                bagTable.RefreshLockIcon();
            }
            if (baseItem.Item != null && baseItem.Item.UniqueId == slot.Item.UniqueId)
            {
                baseItem.Icon.UpdateParts(enabled, ItemIconSlot.Parts.ItemLockIcon);
            }
            materialList.GetAllIconSlot().Where(x => x.Item != null && x.Item.UniqueId == slot.Item.UniqueId)
                .ForEach(x => x.UpdateParts(enabled, ItemIconSlot.Parts.ItemLockIcon));

            // While the trial view is hidden there is no evolution button to gate, so the method
            // stops here.
            if (!trialView.gameObject.activeSelf) return;

            // The evolution button is enabled only when no material slot holds a locked item.
            // Locking an item also shows the lock warning.
            trialView.SetButtonEnabled(!materialList.GetAllIconSlot().Any(x => x.Item.IsLocked));

            if (enabled)
            {
                ShowLockItemMessage();
            }
        }

        /// <summary>
        /// 各アイコンの表示更新
        /// </summary>
        private void IconRefresh()
        {
            // Refreshes the base and material marks on the bag and turns base-selection fading on
            // only when no base is set. It is also subscribed to bagTable.OnRefresh, so each bag
            // refresh restores these marks and closes the right-hand detail panel.
            SetIconRefresh();
            SetFadingRed(baseItem.Icon.Item == null);
            RightEquipDetailDestroy();
        }

        /// <summary>
        /// アイコン表示更新
        /// </summary>
        private void SetIconRefresh()
        {
            // The base UID is cast to ulong to match the material UID list. ResetSynthesisIcon
            // receives both with every bag slot.
            ulong baseUid = baseItem.Icon.Item != null ? (ulong)baseItem.Icon.Item.UniqueId : 0;
            List<ulong> materialUIDs = materialList.GetMaterialUID();

            InventoryUtility.ResetSynthesisIcon(baseUid, materialUIDs, bagTable.GetAllIconSlot());
        }

        /// <summary>
        /// 赤塗り更新
        /// </summary>
        private void SetFadingRed(bool display)
        {
            InventoryUtility.SetEvolutionSelectEnable(display, bagTable.GetAllIconSlot());
        }

        /// <summary>
        /// カーソル更新
        /// </summary>
        private void UpdateCursor(ItemInstanceSlot slot)
        {
            // The base slot is added to the bag slots so that one call moves the cursor across
            // both. Callers pass null after actions that should leave no slot selected.
            List<ItemInstanceSlot> allSlots = bagTable.GetAllIconSlot().ToList();
            allSlots.Add(baseItem.Icon);

            InventoryUtility.ResetIconSelectCursor(slot, allSlots);
        }

        /// <summary>
        /// 進化に必要なゴールド数/所持金ラベル表示更新
        /// </summary>
        private void UpdatePriceLabel()
        {
            if (baseItem.Icon.Item == null)
            {
                evolutionCostLabel.Text = 0.ToString();
                pocketMoneyLabel.Text = COwnPlayerData.Instance.Money.ToString("#,0");
                pocketMoneyLabel.color = Color.white;
                return;
            }

            // With a base set, the pocket label shows the balance left after paying. For example,
            // a balance of 12000 and a cost of 3500 show "3,500" and "8,500", with the second in
            // red; a cost of 0 keeps the label white.
            uint evolutionCost = EvoFusionHelper.CalculateEvoFusionCost(baseItem.Icon.Item);
            evolutionCostLabel.Text = evolutionCost.ToString("#,0");
            pocketMoneyLabel.Text = ((int)(COwnPlayerData.Instance.Money - evolutionCost)).ToString("#,0");
            pocketMoneyLabel.color = evolutionCost == 0 ? Color.white : Color.red;
        }

        private void UpdatePocketMoney(uint money)
        {
            // Shows the balance reported by the server, in white and without the evolution cost
            // taken off, until UpdatePriceLabel runs again.
            pocketMoneyLabel.Text = money.ToString("#,0");
            pocketMoneyLabel.color = Color.white;
        }

        /// <summary>
        /// 基点 or 素材かのハンドリング(進化完了状態からのハンドリングで使用)
        /// </summary>
        /// <param name="item"></param>
        private void SetEvolutionItemSet(ItemInstance item)
        {
            // Clears the cursor, then checks in order: with no base, the item is validated and set
            // as base; if it is the base, the base is removed; if it is a material, it is removed;
            // otherwise it is validated and added through SetMaterial with no target slot.
            UpdateCursor(null);

            //基点が設定されていない
            if (baseItem.Item == null)
            {
                if (!CheckEvolution(item)) return;
                SetBaseItem(item);
            }
            //基点の場合
            else if (baseItem.Icon.Item.UniqueId == item.UniqueId)
            {
                RemoveBaseItem();
                return;
            }
            //材料に含まれている場合
            else if (materialList.ExistMaterial(item.UniqueId))
            {
                RemoveMaterialItem(item);
            }
            //足りない分はセット
            else
            {
                if (!CheckMaterial(item)) return;
                if (materialList.SetMaterial(item))
                {
                    // Same follow-up as a drop onto a material slot: refresh the bag marks, update
                    // the trial view and play the move sound.
                    SetIconRefresh();
                    SetTrialView(materialList.EvolutionReady());
                    SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
                }
            }
        }

        /// <summary>
        /// 進化可能かどうか
        /// </summary>
        private bool CheckEvolution(ItemInstance item)
        {
            //進化させられないアイテムだったらダイアログ
            if (EvoFusionSourceLoader.Instance.GetRequiredMaterialsList(item) == null)
            {
                // A null required-materials list means the item cannot evolve.
                ShowDoNotEvolutionItemMessage();
                return false;
            }
            //レベル最大じゃ無いアイテムだったらダイアログ
            if (item.Level != item.MaxLevel)
            {
                // The level must equal MaxLevel exactly, so level 9 of a maximum of 10 is
                // rejected.
                ShowNotLevelMaxItemMessage();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 材料になれるかどうか
        /// </summary>
        private bool CheckMaterial(ItemInstance item)
        {
            //ロック中のアイテムは使えない
            if (item.IsLocked)
            {
                // The checks run in order: locked, equipped, then base. Only the equipped check
                // refuses without showing a dialog.
                ShowLockItemMessage();
                return false;
            }
            //装備中のアイテムは使えない
            if (bagTable.IsEquippingItem(item.UniqueId)) return false;
            //基点アイテムを材料にはできない
            if (baseItem.Icon.Item != null && baseItem.Icon.Item.UniqueId == item.UniqueId)
            {
                ShowCantSetBaseAtMaterialDialog();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 基点をセット
        /// </summary>
        private void SetBaseItem(ItemInstance item)
        {
            // baseItem.SetBaseItem must run first, because the state change, the icon refresh
            // (fading now off) and the price update all read the new base.
            baseItem.SetBaseItem(item);
            nowState = EvolutionState.SelectMaterial;
            IconRefresh();
            UpdatePriceLabel();

            recommendedButton.gameObject.SetActive(true);
            // The Equipment tab stays disabled while a base is set. If it was the open tab, the
            // bag switches to Material.
            bagTable.EnabledTab(ShowingType.Equipment, false);

            if (bagTable.CurrentType == ShowingType.Equipment)
            {
                bagTable.Refresh(ShowingType.Material);
            }
        }

        /// <summary>
        /// 基点を削除
        /// </summary>
        private void RemoveBaseItem()
        {
            // With no materials, the base is dropped at once. Otherwise a two-button dialog asks
            // first; only its confirm callback resets, and the other callback is empty.
            if (materialList.SetMaterialCount == 0)
            {
                AllReset();
                SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
            }
            else
            {
                MessageDataSheet messageSheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
                InventoryUtility.OpenBasic2ButtonDialog(
                    messageSheet.GetString(new MessageDataId(30, 12, 0)),
                    messageSheet.GetString(new MessageDataId(30, 12, 1)),
                    messageSheet.GetString(new MessageDataId(30, 12, 2)),
                    () =>
                    {
                        AllReset();
                        UpdatePriceLabel();
                        SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
                    },
                    messageSheet.GetString(new MessageDataId(30, 12, 3)),
                    () => { });
            }
        }

        /// <summary>
        /// 素材を削除
        /// </summary>
        private void RemoveMaterialItem(ItemInstance item)
        {
            materialList.RemoveMaterial(item.UniqueId);
            // The trial view is closed every time a material is removed, which brings the bag back
            // into view.
            SetTrialView(false);
            UpdatePriceLabel();
            UpdateCursor(null);
            EquipDetailDestroy();
            SetIconRefresh();
            SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
        }

        /// <summary>
        /// 容姿表示を有効/無効化
        /// </summary>
        private void SetTrialView(bool enabled)
        {
            // The recommended button is usable only while the trial view is closed. This is set
            // even when the visibility does not change.
            recommendedButton.isEnabled = !enabled;

            // Returning early avoids adding the evolution-button handler twice when the view is
            // already shown.
            if (trialView.gameObject.activeSelf == enabled) return;

            if (enabled)
            {
                EquipDetailDestroy();
                // If any chosen material is locked, the warning appears and the trial view's
                // button starts disabled.
                var lockItem = materialList.GetAllIconSlot().Any(x => x.Item != null && x.Item.IsLocked);
                if (lockItem)
                {
                    ShowLockItemMessage();
                }
                trialView.Setup(baseItem.Icon.Item, !lockItem);
                trialView.OnClickEvolutionButton += OnClickEvolutionButton;
            }
            else
            {
                trialView.OnClickEvolutionButton -= OnClickEvolutionButton;
            }

            // The trial view and the bag table never show at the same time.
            trialView.gameObject.SetActive(enabled);
            bagTable.gameObject.SetActive(!enabled);
        }

        /// <summary>
        /// 容姿で進化を選択した際の処理
        /// </summary>
        private void OnClickEvolutionButton()
        {
            //梨地が装着されているかチェック
            var isAnyPearskinSetItem = false;

            // A material with at least one gem socket leads to a yes/no dialog, and the request is
            // sent only from its yes callback. Without such materials, the request goes out
            // directly.
            foreach (var item in materialList.GetMaterialItemInstance())
            {
                if (item.GemSockets.Count > 0)
                {
                    isAnyPearskinSetItem = true;
                    break;
                }
            }

            if (isAnyPearskinSetItem)
            {
                MessageDataSheet messageSheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
                Basic2ButtonDialog.CreateSimpleYesNoDialog(
                    messageSheet.GetString(new MessageDataId(30, 17, 0)),
                    messageSheet.GetString(new MessageDataId(30, 17, 1)),
                    500,
                    () =>
                    {
                        SendEvolutionRequest();
                    }, null);
            }
            else
            {
                SendEvolutionRequest();
            }
        }

        /// <summary>
        /// 物を進化させるリクエスト
        /// </summary>
        private void SendEvolutionRequest()
        {
            // The reply handler is subscribed before the request goes out, and RecvEvoFusionResult
            // removes it on the first reply.
            CGmClCli.Instance.OnRecvGmsvReplyEvoFusionExecute += RecvEvoFusionResult;

            GmsvRequestEvoFusionExecute request = new GmsvRequestEvoFusionExecute();
            request.baseItemUid = baseItem.Icon.Item.UniqueId;

            List<ulong> materialIds = materialList.GetMaterialUID();

            // Each material UID is paired with its list position: the UIDs [a, b] become index 0
            // with a and index 1 with b.
            request.materialsItemUid = Enumerable.Range(0, materialIds.Count).Select(x =>
            {
                EvoMaterialsSettingData materialSetting = new EvoMaterialsSettingData();
                materialSetting.materialsIndex = (uint)x;
                materialSetting.materialsItemUid = materialIds[x];
                return materialSetting;
            }).ToArray();

            CGmClCli.Instance.sendGmsvRequestEvoFusionExecute(request);

            // The darken stays pushed until RecvEvoFusionResult pops it.
            darken.Push();
        }

        /// <summary>
        /// 進化結果受信
        /// </summary>
        /// <param name="param"></param>
        private void RecvEvoFusionResult(GmsvReplyEvoFusionExecute param)
        {
            CGmClCli.Instance.OnRecvGmsvReplyEvoFusionExecute -= RecvEvoFusionResult;

            darken.Pop();

            // On Success, the result window opens over this view, and the bag and selection are
            // cleared only when that window closes. Error shows a generic dialog. Any other result
            // only undoes the darken.
            if (param.result == e_EvoFusionExecuteResult.Success)
            {
                resultViewPrefab.InstantiateShowAsync(gameObject, baseItem.Icon.Item, param.addedBonusEffects, param.isEffectiveBonusEffect)
                    .OnComplete((t) =>
                    {
                        //奥にある表示物の影が映ってしまうので、前に持ってくる
                        t.Result.transform.localPosition = new Vector3(0, 0, transform.localPosition.z - 50f);
                        t.Result.OnCloseWindow += () =>
                            {
                                // The consumed materials are removed from the bag before
                                // AllReset empties the material list.
                                bagTable.RemoveHavingItems(materialList.GetMaterialUID());
                                AllReset();
                                // The bag refresh comes last, so it redraws without the consumed
                                // materials and with the reset marks.
                                bagTable.Refresh();
                            };
                    })
                    .Start(new CoroutineRunner(this));
            }
            else if (param.result == e_EvoFusionExecuteResult.Error)
            {
                ShowUnknowErrorDialog();
            }
        }

        /// <summary>
        /// 進化させられないアイテムの表示
        /// </summary>
        private void ShowNotLevelMaxItemMessage()
        {
            // Shown by CheckEvolution for items below MaxLevel.
            MessageDataSheet messageSheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
            InventoryUtility.OpenBasicDialog(
                messageSheet.GetString(new MessageDataId(30, 7, 0)),
                messageSheet.GetString(new MessageDataId(30, 7, 1)),
                messageSheet.GetString(new MessageDataId(30, 7, 2)));
        }

        /// <summary>
        /// 進化出来ないアイテムによる警告
        /// </summary>
        void ShowDoNotEvolutionItemMessage()
        {
            // Shown by CheckEvolution when the item has no required-materials list.
            MessageDataSheet messageSheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
            InventoryUtility.OpenBasicDialog(
                messageSheet.GetString(new MessageDataId(30, 8, 0)),
                messageSheet.GetString(new MessageDataId(30, 8, 1)),
                messageSheet.GetString(new MessageDataId(30, 8, 2)));
        }

        /// <summary>
        /// アイテムロック中の警告
        /// </summary>
        private void ShowLockItemMessage()
        {
            // This message reads from two sheets, so it goes through the loader instead of a
            // single sheet.
            MessageDataLoader messageSheet = MessageDataLoader.Instance;
            InventoryUtility.OpenBasicDialog(
                messageSheet.GetString(MessageDataSheetNames.SYS2, new MessageDataId(5, 2, 3)),
                messageSheet.GetString(MessageDataSheetNames.SYS2, new MessageDataId(7, 0, 600)),
                messageSheet.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 0, 10))
                );
        }

        private void ShowCantSetBaseAtMaterialDialog()
        {
            // Shown by CheckMaterial when the base item is offered as a material.
            MessageDataSheet messageSheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
            InventoryUtility.OpenBasicDialog(
                messageSheet.GetString(new MessageDataId(30, 16, 0)),
                messageSheet.GetString(new MessageDataId(30, 16, 1)),
                messageSheet.GetString(new MessageDataId(30, 16, 2)));
        }

        private void ShowUnknowErrorDialog()
        {
            // Shown only when the evolution reply returns Error.
            MessageDataSheet messageSheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
            InventoryUtility.OpenBasicDialog(
                messageSheet.GetString(new MessageDataId(30, 18, 0)),
                messageSheet.GetString(new MessageDataId(30, 18, 1)),
                messageSheet.GetString(new MessageDataId(30, 18, 2)));
        }

        #endregion
    }
}
