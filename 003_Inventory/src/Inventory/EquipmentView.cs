/*
 * Runs a three-page equipment screen inside the inventory: page 1 is main equipment, page 2 is sub
 * equipment and page 3 is dressing equipment, chosen by a pager whose moves call Refresh. Clicks,
 * double-clicks and drag-drops on the bag table, on the current page's table and on the model
 * preview all end in EquipRequest, which routes by pager.Now to MainEquipItem, SubEquipItem or
 * DressingEquipItem. The sub and dressing tables are built from prefabs the first time their page
 * is shown and are kept afterwards. A character model, driven through a ModelProjector, is rebuilt
 * whenever equipped or dressing items change. Initialize must run once after creation, and
 * OnEnable/OnDisable attach and detach every handler except the pager ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

namespace Inventory {
    /// <summary>
    /// bagTable and the detail-panel helpers used below are not declared here, so they come from
    /// InventoryViewBase.
    /// </summary>
    public class EquipmentView : InventoryViewBase {
        // 情報
        [SerializeField]
        MainEquipmentTable equipmentTable;
        [SerializeField]
        SubEquipmentTable subEquipmentTablePrefab;
        [SerializeField]
        DressingEquipmentTable dressingEquipmentTablePrefab;
        [SerializeField]
        Pager pager;
        [SerializeField]
        SyncBattlePower syncBattlePower;
        [SerializeField]
        UIImageLabelButton saleButton;
        [SerializeField]
        UISlicedSprite tutorialFrame;
        /// <summary>
        /// Stays null until page 2 is first shown, when RefreshSubEquipmentView instantiates it;
        /// code that may run earlier checks it for null.
        /// </summary>
        SubEquipmentTable subEquipmentTable = null;
        /// <summary>
        /// Stays null until page 3 is first shown, when RefreshDressingView instantiates it.
        /// </summary>
        DressingEquipmentTable dressingEquipmentTable = null;
        /// <summary>
        /// Assigned in Initialize, so it is null until then, and the Refresh paths check it before
        /// use.
        /// </summary>
        ModelProjector modelProjector;
        CharShape model;
        /// <summary>
        /// Starts as an empty lambda, so a sale-button click before the owner assigns a handler
        /// does nothing instead of throwing.
        /// </summary>
        public Action ChangeHavingItemSaleMode = () => {};
        /// <summary>
        /// While true, double-clicking a bag item, dropping onto the main table and dropping onto
        /// the model preview are all ignored; sub and dressing drops are not gated.
        /// </summary>
        public bool isEquipTutorial = false;
        /// <summary>
        /// Stored by SetCurrentPageType and passed on to the sub table each time page 2 refreshes.
        /// </summary>
        InventoryRootWindow.PageType currentPageType;

        /// <summary>
        /// Maps each sub slot unlock level to its window tutorial. The keys are wrapped in
        /// ValueWrapper, and First stands for the first sub slot window tutorial.
        /// </summary>
        readonly Dictionary<ValueWrapper<SubSlotPlace>, TutorialFactory.TutorialID> subEquipmentTutorial =
            new Dictionary<ValueWrapper<SubSlotPlace>, TutorialFactory.TutorialID>() {
            {SubSlotPlace.Fourth, TutorialFactory.TutorialID.UNLOCK_FOURTH_SUB_EQUIPMENT_WINDOW },
            {SubSlotPlace.Third, TutorialFactory.TutorialID.UNLOCK_THIRD_SUB_EQUIPMENT_WINDOW },
            {SubSlotPlace.Second, TutorialFactory.TutorialID.UNLOCK_SECOND_SUB_EQUIPMENT_WINDOW },
            {SubSlotPlace.First, TutorialFactory.TutorialID.SUB_EQUIPMENT_WINDOW }
        };

        #region MonoBehaviourイベント

        /// <summary>
        /// The pager handlers are attached once here and removed only in OnDestroy, unlike the
        /// other handlers, which follow OnEnable and OnDisable.
        /// </summary>
        void Awake() {
            gameObject.RemovePanel();

            UIClickListener.Get(saleButton.gameObject).onClick += (_) => {
                ChangeHavingItemSaleMode();
            };

            pager.OnMoveNext += Refresh;
            pager.OnMoveBack += Refresh;
            // The frame stays hidden until TutorialFrameEnabled is set to true.
            tutorialFrame.gameObject.SetActive(false);
        }

        /// <summary>
        /// Each subscription here has a matching removal in OnDisable. A handler added here without
        /// one would fire twice after the view is enabled again.
        /// </summary>
        void OnEnable() {
            var net = CGmClCli.Instance;
            net.OnRecvGmsvModifyEquipmentsInInventory += UpdateItem;
            COwnPlayerData.Instance.EquippingItemData.ChangedItems += RefreshCharacterView;
            CharManager.Instance.OwnPlayer.DressingEquipments.onUpdate += RefreshCharacterView;
            // bagTable is null until Initialize, which wires these same handlers itself; this
            // branch rewires them on later enables.
            if (bagTable != null) {
                bagTable.OnClickIcon += OnClickBagIcon;
                bagTable.OnDoubleClickIcon += OnDoubleClickBagIcon;
                bagTable.OnDropIcon += OnDroppedBagIcon;
                bagTable.OnRefresh += RefreshIcon;
                RefreshIcon();
            }
            if (equipmentTable != null) {
                equipmentTable.OnClickMainEquipmentIcon += OnClickMainEquipmentIcon;
                equipmentTable.OnDoubleClickMainEquipmentIcon += OnDoubleClickEquipmentIcon;
                equipmentTable.OnDrop += OnDropMainEquipItem;
                equipmentTable.OnUpdateBattlePower += syncBattlePower.updateBattlePower;
            }
            // The lazily created tables only exist after their page has been visited. On creation,
            // RefreshSubEquipmentView and RefreshDressingView attach the same handlers.
            if (subEquipmentTable != null) {
                subEquipmentTable.OnClickSubEquipmentIcon += OnClickEquipmentIcon;
                subEquipmentTable.OnDoubleClickSubEquipmentIcon += OnDoubleClickEquipmentIcon;
                subEquipmentTable.OnDropSubEquipmentIcon += OnDropSubEquipItem;
                subEquipmentTable.OnRefreshPage += LeftEquipDetailDestroy;
                subEquipmentTable.OnUpdateBattlePower += syncBattlePower.updateBattlePower;
            }
            if (dressingEquipmentTable != null) {
                dressingEquipmentTable.OnClickDressingIcon += OnClickEquipmentIcon;
                dressingEquipmentTable.OnDoubleClickDressingIcon += OnDoubleClickEquipmentIcon;
                dressingEquipmentTable.OnDropDressingIcon += OnDropDressinsEquipItem;
            }
            // Each enable starts back on the main equipment page.
            pager.Jump(1);
            // Restores the model display that OnDisable switched off.
            if (modelProjector != null) {
                if (!modelProjector.DisplayEnabled) {
                    modelProjector.DisplayEnabled = true;

                }
            }
        }
        protected override void OnDisable() {
            base.OnDisable();
            var net = CGmClCli.Instance;
            net.OnRecvGmsvModifyEquipmentsInInventory -= UpdateItem;
            COwnPlayerData.Instance.EquippingItemData.ChangedItems -= RefreshCharacterView;
            CharManager.Instance.OwnPlayer.DressingEquipments.onUpdate -= RefreshCharacterView;
            if (bagTable != null) {
                bagTable.OnClickIcon -= OnClickBagIcon;
                bagTable.OnDoubleClickIcon -= OnDoubleClickBagIcon;
                bagTable.OnDropIcon -= OnDroppedBagIcon;
                bagTable.OnRefresh -= RefreshIcon;
                // Clears the red panels that RefreshIcon put on bag slots while this view was
                // active.
                InventoryUtility.ClearRedFadePanel(bagTable.GetAllIconSlot());
            }
            if (equipmentTable != null) {
                equipmentTable.OnClickMainEquipmentIcon -= OnClickMainEquipmentIcon;
                equipmentTable.OnDoubleClickMainEquipmentIcon -= OnDoubleClickEquipmentIcon;
                equipmentTable.OnDrop -= OnDropMainEquipItem;
                equipmentTable.OnUpdateBattlePower -= syncBattlePower.updateBattlePower;
            }
            if (subEquipmentTable != null) {
                subEquipmentTable.OnClickSubEquipmentIcon -= OnClickEquipmentIcon;
                subEquipmentTable.OnDoubleClickSubEquipmentIcon -= OnDoubleClickEquipmentIcon;
                subEquipmentTable.OnDropSubEquipmentIcon -= OnDropSubEquipItem;
                subEquipmentTable.OnRefreshPage -= LeftEquipDetailDestroy;
                subEquipmentTable.OnUpdateBattlePower -= syncBattlePower.updateBattlePower;
            }
            if (dressingEquipmentTable != null) {
                dressingEquipmentTable.OnClickDressingIcon -= OnClickEquipmentIcon;
                dressingEquipmentTable.OnDoubleClickDressingIcon -= OnDoubleClickEquipmentIcon;
                dressingEquipmentTable.OnDropDressingIcon -= OnDropDressinsEquipItem;
            }
            // Hides the model projection while the view is inactive.
            modelProjector.DisplayEnabled = false;

        }

        void OnDestroy() {
            pager.OnMoveNext -= Refresh;
            pager.OnMoveBack -= Refresh;
        }

        #endregion

        #region 初期化

        /// <summary>
        /// Must be called before RefreshCharacterView first runs, since it uses model without a null
        /// check; Refresh skips the model parts until then.
        /// </summary>
        public void Initialize(HavingItemSlotTable bagTable, ModelProjector modelProjector) {
            // The projector must be set before InitializeCharShape, which positions it and points
            // it at the new model.
            this.modelProjector = modelProjector;
            InitializeCharShape();
            RefreshCharacterView();
            // Dropping a dragged item onto the model preview equips it on the current page. The
            // drop is ignored during the equip tutorial, when nothing is being dragged, or when
            // the popped slot holds no item.
            UIEventListener.Get(this.modelProjector.gameObject).onDrop += (_, __) => {
                if (isEquipTutorial) { return; }
                var holder = MainScene.Instance.DraggingHolder;
                if (!holder.Dragging) { return; }
                var slot = holder.PopDraggingSlot();
                if (slot.Item == null) { return; }
                EquipRequest(slot.Item, e_EquipRequestType.Equip);
            };
            // The main table is initialised after the model, and before the bag table is wired
            // below.
            equipmentTable.Initialize();

            this.bagTable = bagTable;
            this.bagTable.OnClickIcon += OnClickBagIcon;
            this.bagTable.OnDoubleClickIcon += OnDoubleClickBagIcon;
            this.bagTable.OnDropIcon += OnDroppedBagIcon;
            this.bagTable.OnRefresh += RefreshIcon;
            RefreshIcon();
        }

        /// <summary>
        /// Closes the right detail first, then marks the bag slots with the red-panel helper that
        /// matches the current page. Any other page number leaves the slots as they are.
        /// </summary>
        void RefreshIcon() {
            RightEquipDetailDestroy();
            if (bagTable == null) { return; }

            switch (pager.Now) {
                case 1: InventoryUtility.SetNoEquipItemRedPanel(bagTable.GetAllIconSlot()); break;
                case 2: InventoryUtility.SetNoSubEquipItemRedPane(bagTable.GetAllIconSlot()); break;
                case 3: InventoryUtility.SetNoDressingEquipItemRedPanel(bagTable.GetAllIconSlot()); break;
                default: break;
            }
        }

        #endregion

        #region 更新

        /// <summary>
        /// Called by the pager with the new page number. On page 2 the tutorial step already calls
        /// RefreshSubEquipmentView, so that method runs twice: the first call creates the table if
        /// needed, and the second reactivates and refreshes it.
        /// </summary>
        void Refresh(int page) {
            EquipmentViewTutorial(page);

            switch (page) {
                case 1:
                    RefreshMainEquipmentView();
                    break;
                case 2:
                    RefreshSubEquipmentView();
                    break;
                case 3:
                    RefreshDressingView();
                    break;
                default: break;
            }

            // On pages other than dressing, the try-equip comparison is reset by passing null.
            if(page != 3) {
                syncBattlePower.updateBattlePowerForTryEquip(null);
            }
            if (modelProjector != null) {
                var collider = modelProjector.GetComponent<BoxCollider>();
                // The projector's BoxCollider is turned off only on page 2, where
                // RefreshSubEquipmentView also hides the model.
                collider.enabled = !(page == 2);
            }
            // Bag highlighting is redone for the new page, and any left detail from the old page
            // is closed.
            RefreshIcon();
            LeftEquipDetailDestroy();
        }

        /// <summary>
        /// Shows only the main table, with battle power visible. The model settings are skipped
        /// before Initialize, because modelProjector is still null then.
        /// </summary>
        void RefreshMainEquipmentView() {
            syncBattlePower.gameObject.SetActive(true);
            if (subEquipmentTable != null) {
                subEquipmentTable.gameObject.SetActive(false);
            }
            if (dressingEquipmentTable != null) {
                dressingEquipmentTable.gameObject.SetActive(false);
            }
            equipmentTable.gameObject.SetActive(true);
            equipmentTable.Refresh();
            if (modelProjector == null) {
                return;
            }
            modelProjector.DisplayEnabled = true;
            // Main page placement. The dressing page moves the model down to y = -5 and scales it
            // to 1.1, while InitializeCharShape starts it at 0.95 with z scale 1.
            modelProjector.transform.localPosition = new Vector3(-230, 80, -2); //★マジックナンバー
            modelProjector.transform.localScale = Vector3.one * 0.9f;
        }

        /// <summary>
        /// Hides the main and dressing tables and the model, and shows the sub table. The sub table
        /// is created and wired on the first call; later calls only reactivate it.
        /// </summary>
        void RefreshSubEquipmentView() {
            syncBattlePower.gameObject.SetActive(true);
            syncBattlePower.updateBattlePower();
            equipmentTable.gameObject.SetActive(false);
            modelProjector.DisplayEnabled = false;
            if (dressingEquipmentTable != null) {
                dressingEquipmentTable.gameObject.SetActive(false);
            }
            
            if (subEquipmentTable == null) {

                // The handlers attached here are the same ones OnEnable and OnDisable manage for
                // an existing table.
                subEquipmentTable = subEquipmentTablePrefab.InstantiateAsChildOf(transform);
                subEquipmentTable.OnClickSubEquipmentIcon += OnClickEquipmentIcon;
                subEquipmentTable.OnDoubleClickSubEquipmentIcon += OnDoubleClickEquipmentIcon;
                subEquipmentTable.OnDropSubEquipmentIcon += OnDropSubEquipItem;
                subEquipmentTable.OnRefreshPage += LeftEquipDetailDestroy;
                subEquipmentTable.OnUpdateBattlePower += syncBattlePower.updateBattlePower;
            } else {
                subEquipmentTable.gameObject.SetActive(true);
            }
            // Refreshes the current page before passing the stored page type to the table.
            subEquipmentTable.RefreshCurrentPage();
            subEquipmentTable.SetCurrentPageType(currentPageType);
        }

        /// <summary>
        /// Hides battle power, the main table and the sub table, then shows the model larger and
        /// lower than on the main page.
        /// </summary>
        void RefreshDressingView() {
            syncBattlePower.gameObject.SetActive(false);
            equipmentTable.gameObject.SetActive(false);
            if (subEquipmentTable != null) {
                subEquipmentTable.gameObject.SetActive(false);
            }
            if (modelProjector != null) {
                modelProjector.transform.localPosition = new Vector3(-230, -5, -2); //★マジックナンバー
                modelProjector.transform.localScale = Vector3.one * 1.1f;
                modelProjector.DisplayEnabled = true;

            }
            if (dressingEquipmentTable == null) {
                // Created on the first dressing visit. SetDisplayObject receives the pager object
                // only at creation.
                dressingEquipmentTable = dressingEquipmentTablePrefab.InstantiateAsChildOf(transform);
                dressingEquipmentTable.OnClickDressingIcon += OnClickEquipmentIcon;
                dressingEquipmentTable.OnDoubleClickDressingIcon += OnDoubleClickEquipmentIcon;
                dressingEquipmentTable.OnDropDressingIcon += OnDropDressinsEquipItem;
                dressingEquipmentTable.SetDisplayObject(pager.gameObject);
            } else {
                dressingEquipmentTable.gameObject.SetActive(true);
            }

        }

        #endregion

        #region クリック・ドロップ時の処理

        /// <summary>
        /// The cursor is set before the candidate, because UpdateSelectCursor clears the main
        /// table's try-equip candidate on page 1. On page 1 the clicked bag item becomes the
        /// candidate and battle power shows the difference; other pages only open the right detail.
        /// </summary>
        void OnClickBagIcon(ItemInstanceSlot slot) {
            UpdateSelectCursor(slot);
            if (slot.Item == null) { return; }
            if (pager.Now == 1) {
                //装備候補のアイテムをセットする
                equipmentTable.TryEquip(slot.Item);
                //もし候補アイテムと入れ替えたときのバトルパワーを変動させる
                syncBattlePower.updateBattlePower();
                syncBattlePower.updateBattlePowerForTryEquip(slot.Item);
            } 
            CreateRightItemDetail(slot, DetailType.Equip);
        }
        /// <summary>
        /// A double-click equips straight away onto the current page's table, except during the
        /// equip tutorial.
        /// </summary>
        void OnDoubleClickBagIcon(ItemInstanceSlot slot) {
            if (slot.Item == null) { return; }
            if (isEquipTutorial) { return; }
            EquipRequest(slot.Item, e_EquipRequestType.Equip);
            UpdateSelectCursor(null);
        }
        /// <summary>
        /// Dropping an item onto the bag removes it only if the current page's table actually has
        /// it equipped, so dragging a bag item within the bag does nothing. A page number outside 1
        /// to 3 reaches EquipRequest, which then only clears the cursor and detail.
        /// </summary>
        void OnDroppedBagIcon(ItemInstanceSlot dropped, ItemInstanceSlot dragging) {
            if (dragging.Item == null) { return; }
            switch (pager.Now) {
                case 1:
                    if (!equipmentTable.EquippintItemData.Exists(dragging.Item.UniqueId)) {
                        return;
                    }
                    break;
                case 2:        
                    if (subEquipmentTable.SubEquipments.FindEquipment(dragging.Item.UniqueId) == null) {
                        return;
                    }
                    break;
                case 3:
                    if (dressingEquipmentTable.Holoder.GetEquipment(dragging.Item.UniqueId) == null) {
                        return;
                    }
                    break;
                default: break;
            }
            EquipRequest(dragging.Item, e_EquipRequestType.Remove);
        }

        /// <summary>
        /// A click on a main slot also makes its item the try-equip candidate, and opens the left
        /// detail with a remove action.
        /// </summary>
        void OnClickMainEquipmentIcon(ItemInstanceSlot slot) {
            UpdateSelectCursor(slot);
            if (slot.Item == null) { return; }
            equipmentTable.TryEquip(slot.Item);
            CreateLeftItemDetail(slot, DetailType.Remove); 
        }
        /// <summary>
        /// Sub and dressing slot clicks only select the slot and open the left detail.
        /// </summary>
        void OnClickEquipmentIcon(ItemInstanceSlot slot) {
            UpdateSelectCursor(slot);
            if (slot.Item == null) { return; }
            CreateLeftItemDetail(slot, DetailType.Remove);
        }
        /// <summary>
        /// A double-click on any equipped icon asks for its removal on the current page.
        /// </summary>
        void OnDoubleClickEquipmentIcon(ItemInstanceSlot slot) {
            if (slot.Item == null) { return; }
            EquipRequest(slot.Item, e_EquipRequestType.Remove);
            UpdateSelectCursor(null);
        }

        /// <summary>
        /// The right detail's action equips the item when the bag holds an item with the same
        /// UniqueId, and otherwise removes it.
        /// </summary>
        protected override void RightDetailOnClickExecutable(ItemInstance item) {
            if (bagTable.GetHavingItem().FirstOrDefault(x => { return x.UniqueId == item.UniqueId; }) != null) {
                EquipRequest(item, e_EquipRequestType.Equip);
            } else {
                EquipRequest(item, e_EquipRequestType.Remove);
            }
        }
        
        protected override void RightDetailOnClickClose() {
            UpdateSelectCursor(null);
        }
        /// <summary>
        /// The left detail only ever shows equipped items, so its action always removes.
        /// </summary>
        protected override void LeftDetailOnClickExecutable(ItemInstance item) {
            EquipRequest(item, e_EquipRequestType.Remove);
        }
        
        protected override void LeftDetailOnClickClose() {
            UpdateSelectCursor(null);
        }
        /// <summary>
        /// After the base lock handling, the main table is redrawn only on page 1, and only when
        /// the locked item is an equipped two-handed weapon.
        /// </summary>
        protected override void OnLockedItem(ItemInstanceSlot slot, bool enabled) {
            base.OnLockedItem(slot, enabled);
            if(pager.Now != 1) { return; }
            if (!equipmentTable.EquippintItemData.Exists(slot.Item.UniqueId)) {
                return;
            }
            ItemInstance item = equipmentTable.EquippintItemData.Find(slot.Item.UniqueId);
            if (item.SrcData.IsTwoHandedWeapon) {
                equipmentTable.Refresh();
            } 
        }

        #endregion

        /// <summary>
        /// Gathers the bag slots plus the current page's table slots, so the cursor is reset across
        /// both. Callers pass null after a request or when a detail closes. On page 1 the try-equip
        /// candidate is also cleared.
        /// </summary>
        void UpdateSelectCursor(ItemInstanceSlot slot) {
            IEnumerable<ItemInstanceSlot> allIconSlot = bagTable.GetAllIconSlot();
            switch (pager.Now) {
                case 1:
                    allIconSlot = allIconSlot.Concat(equipmentTable.GetAllIconSlot());
                    break;
                case 2:
                    allIconSlot = allIconSlot.Concat(subEquipmentTable.GetAllIconSlot());
                    break;
                case 3:
                    allIconSlot = allIconSlot.Concat(dressingEquipmentTable.GetAllIconSlot());
                    break;
                default: break;
            }
            InventoryUtility.ResetIconSelectCursor(slot, allIconSlot);
            if (pager.Now != 1) {
                return;
            }
            equipmentTable.TryEquip(null);
        }

        /// <summary>
        /// Routes the request by page. Afterwards the selection is cleared and EquipDetailDestroy
        /// runs, whatever the page.
        /// </summary>
        void EquipRequest(ItemInstance item, e_EquipRequestType type) {
            switch (pager.Now) {
                case 1: MainEquipItem(item, type); break;
                case 2: SubEquipItem(item, type); break;
                case 3: DressingEquipItem(item, type); break;
                default: break;
            }
            UpdateSelectCursor(null);
            EquipDetailDestroy();
        }

        /// <summary>
        /// Removal needs room in the bag: when IsEnter is false a dialog opens and nothing is sent.
        /// The bag is refreshed only when RemoveRequest returns true. For equipping, the table
        /// receives the bag-space flag and decides itself. equipType stays null on every call from
        /// this class.
        /// </summary>
        void MainEquipItem(
            ItemInstance item,
            e_EquipRequestType requestType,
            e_EquipType? equipType = null) {

            if (requestType == e_EquipRequestType.Remove) {
                if (!bagTable.IsEnter()) {
                    OpenFilledInventoryMessageWindow();
                    return;
                }
                if (equipmentTable.RemoveRequest(item)) {
                    bagTable.Refresh(item.SrcData);
                }
            } else {
                equipmentTable.EquipRequest(item, requestType, bagTable.IsEnter(), equipType);
                RightEquipDetailDestroy();
            }
        }
        /// <summary>
        /// Passes the target slot, so the main table equips into the slot the item was dropped on.
        /// </summary>
        void OnDropMainEquipItem(ItemInstanceSlot dropped, ItemInstanceSlot dragging) {
            if (isEquipTutorial) { return; }
            var item = dragging.Item;
            if (item == null) { return; }
            equipmentTable.EquipRequest(dropped, item, bagTable.IsEnter());
            UpdateSelectCursor(null);
            RightEquipDetailDestroy();
        }

        /// <summary>
        /// Uses the same bag-space check as main removal, but here the bag is refreshed before the
        /// table acts. Battle power is updated after every sub request.
        /// </summary>
        void SubEquipItem(ItemInstance item, e_EquipRequestType requestType) {
            if (requestType == e_EquipRequestType.Remove) {
                if (!bagTable.IsEnter()) {
                    OpenFilledInventoryMessageWindow();
                    return;
                } else {
                    bagTable.Refresh(item.SrcData);
                }
            }
            subEquipmentTable.Equip(item, requestType);
            syncBattlePower.updateBattlePower();
            RightEquipDetailDestroy();
        }

        /// <summary>
        /// Dropping onto a sub slot hands both slots to the sub table, which decides placement.
        /// </summary>
        void OnDropSubEquipItem(ItemInstanceSlot dropped, ItemInstanceSlot dragging) {
            if (dragging.Item == null) { return; }
            subEquipmentTable.EquipRequest(dropped, dragging);
            UpdateSelectCursor(null);
            RightEquipDetailDestroy();
        }
        /// <summary>
        /// Removal checks bag space, refreshes the bag and then sends the remove request. Equipping
        /// goes straight to the dressing table.
        /// </summary>
        void DressingEquipItem(ItemInstance item, e_EquipRequestType requestType) {
            if (requestType == e_EquipRequestType.Remove) {
                if (!bagTable.IsEnter()) {
                    OpenFilledInventoryMessageWindow();
                    return;
                }
                bagTable.Refresh(item.SrcData);
                dressingEquipmentTable.SendRemoveRequest(item);
            } else {
                dressingEquipmentTable.EquipRequest(item);
                RightEquipDetailDestroy();
            }
        }

        /// <summary>
        /// Dropping onto a dressing slot hands both slots to the dressing table, which decides
        /// placement.
        /// </summary>
        void OnDropDressinsEquipItem(ItemInstanceSlot dropped, ItemInstanceSlot dragging) {
            if (dragging.Item == null) { return; }
            dressingEquipmentTable.EquipRequest(dropped, dragging);
            UpdateSelectCursor(null);
            RightEquipDetailDestroy();
        }

        /// <summary>
        /// Server notice of inventory equipment changes. Removed items are taken out of the bag
        /// before added ones are inserted.
        /// </summary>
        void UpdateItem(GmsvModifyEquipmentsInInventory param) {
            bagTable.RemoveHavingItems(param.removedEquipments);
            bagTable.AddItems(param.addedEquipments);
        }

        #region 装備画面のデータ表示

        void InitializeCharShape() {

            // The model is a new root GameObject. The projector renders it, and the SwipeRotator
            // on the projector turns it.
            model = new GameObject("Model").AddComponent<CharShape>();
            modelProjector.Target = model.gameObject;
            modelProjector.gameObject.GetComponent<SwipeRotator>().RotateTarget = model.gameObject;
            modelProjector.transform.localPosition = new Vector3(-230, 80, -2); //★マジックナンバー
            modelProjector.transform.localScale = new Vector3(0.95f, 0.95f, 1f); //★マジックナンバー
        }

        /// <summary>
        /// Builds a shape from the player's style and showing equipment, then runs a task chain on
        /// a coroutine owned by the model. The renderer is hidden, the shape and the idle animation
        /// are applied asynchronously, and the renderer is shown again, so the half-built model is
        /// never drawn.
        /// </summary>
        void RefreshCharacterView() {
            var shape = CharShapeDataLoader.Instance
                .GenerateCharShape(CharManager.Instance.OwnPlayer.Style,
                                   CharManager.Instance.OwnPlayer.ShowingEquipment);
            Task.Empty()
                .OnComplete((t) => {
                    model.RendererEnabled = false;
                })
                .ContinueWithTask(() => {
                    return model.SetShapeAsync(shape);
                })
                .ContinueWithTask(() => {
                    return model.SetPredefinedAnimationAsync(
                        e_Animation.Idle,
                        1f, -1, false);
                })
                .OnComplete((t) => {
                    model.RendererEnabled = true;
                })
                .Start(new CoroutineRunner(model));
        }

        /// <summary>
        /// Shown whenever a removal is refused because the bag has no room; its three texts come
        /// from the SYS2 sheet.
        /// </summary>
        void OpenFilledInventoryMessageWindow() {
            MessageDataSheet sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
            InventoryUtility.OpenBasicDialog(sheet.GetString(new MessageDataId(5, 0, 3)),
                                             sheet.GetString(new MessageDataId(5, 0, 21)),
                                             sheet.GetString(new MessageDataId(1, 0, 100)));
        }

        #endregion

        /// <summary>
        /// Reads as the frame's activeSelf, and setting the same value does nothing. Showing sets
        /// the colour's alpha to 0 before activating. Hiding is skipped while the tweener already
        /// has an onFinished callback; otherwise one ping-pong finishes, its callback plays the
        /// tween and then deactivates the frame.
        /// </summary>
        public bool TutorialFrameEnabled {
            get { return tutorialFrame.gameObject.activeSelf; }
            set {
                if (TutorialFrameEnabled == value) {
                    return;
                }
                if (value) {
                    var c = CommonParameterLoader.Instance.getColorData(
                        e_CommonParameter_Color.LIGHT_WHITE_COLOR);
                    c.a = 0;
                    tutorialFrame.color = c;
                    tutorialFrame.gameObject.SetActive(true);
                } else {
                    var tweenAlpha = tutorialFrame.GetComponent<UITweener>();
                    if (tweenAlpha.onFinished == null) {
                        tweenAlpha.FinishPingPongOnce((t) => {
                            t.Play(true);
                            t.gameObject.SetActive(false);
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Started from EquipmentViewTutorial when new slots are unlocked. After 0.2 seconds it
        /// plays the unlock sound and reports the unlock as complete to the server.
        /// </summary>
        public IEnumerator PlayUnlockSlot() {
            yield return new WaitForSeconds(0.2f);
            SoundEffect.Play2dSound(PlaySeType.UnlockSubEquipmentSlot);
            CGmClCli.Instance.sendGmsvCompleteUnlock(null);
        }

        public void SetCurrentPageType (InventoryRootWindow.PageType pageType) {
            currentPageType = pageType;
        }

        /// <summary>
        /// Page 2 plays slot tutorials only when some slots are unlocked and there are more
        /// unlocked than finished; page 3 plays the dressing tutorial once per player flag.
        /// </summary>
        void EquipmentViewTutorial(int page) {
            switch (page) {
                case 2:
                    RefreshSubEquipmentView();
                    var unlockedList = CharManager.Instance.OwnPlayer.UnlockedSlotList.UnlockedList;
                    var finishedList = CharManager.Instance.OwnPlayer.UnlockedSlotList.FinishedList;
                    //スロットがある、かつスロット数が一枠でも広がっている
                    if (unlockedList.Any() && unlockedList.Count() > finishedList.Count()) {
                        //チュートリアル済みかでチュートリアルを分ける
                        if (!TutorialFactory.IsPlayerFlag(SolteRex.PlayerFlag.PF_EQUIPMENT_WINDOW_TUTORIAL)) {
                            //開放されていて、最もスロットがない装備スロット以外
                            var worstUnlockedSubSlotPlace = unlockedList.Where(x => x != unlockedList.Min());
                            // 最もスロットがない装備スロットのチュートリアルを一回のみ再生
                            var tutorialID = subEquipmentTutorial.GetOrDefault(unlockedList.Min());
                            // For a first-time player, only the tutorial of the lowest unlocked
                            // place plays; the window tutorials of all other unlocked places are
                            // reported as done without playing.
                            TutorialFactory.CreateAndRun(tutorialID);

                            //最もスロットがない装備スロット以外のチュートリアルフラグ処理
                            worstUnlockedSubSlotPlace.ForEach(x => {
                                TutorialFactory.sendGmsvTutorialCompletionReport(SubEquipmentTutorial.WindowTutorial[x]);
                            });

                            //旧チュートリアルと拡張したチュートリアルフラグ処理
                            TutorialFactory.sendGmsvTutorialCompletionReport(
                                TutorialCompletionReport.SUB_EQUIPMENT_WINDOW_TUTORIAL);

                            //拡張したチュートリアルフラグ処理
                            foreach (var p in SubEquipmentTutorial.PlazaTutorial.Keys) {
                                // Every plaza and window tutorial whose place is at or below the
                                // highest unlocked place is reported complete, so they will not
                                // play later.
                                if (p <= unlockedList.Max()) {
                                    TutorialFactory.sendGmsvTutorialCompletionReport(
                                        SubEquipmentTutorial.PlazaTutorial[p]);
                                    TutorialFactory.sendGmsvTutorialCompletionReport(
                                        SubEquipmentTutorial.WindowTutorial[p]);
                                }
                            }
                        } else {
                            //開放されていて、最もスロットがあるスロット
                            var bestUnlockedSubSlotPlace = unlockedList.Max();
                            //最もスロットがあるスロットのチュートリアルを再生
                            var tutorialID = subEquipmentTutorial.GetOrDefault(bestUnlockedSubSlotPlace);
                            // A returning player sees the tutorial of the highest unlocked place.
                            // For example, if B is the highest of the unlocked places A < B, B's
                            // tutorial plays, and the entries for A and B are reported below.
                            TutorialFactory.CreateAndRun(tutorialID);

                            //拡張したチュートリアルフラグ処理
                            foreach (var p in SubEquipmentTutorial.PlazaTutorial.Keys) {
                                if (p <= bestUnlockedSubSlotPlace) {
                                    TutorialFactory.sendGmsvTutorialCompletionReport(
                                        SubEquipmentTutorial.PlazaTutorial[p]);
                                    TutorialFactory.sendGmsvTutorialCompletionReport(
                                        SubEquipmentTutorial.WindowTutorial[p]);
                                }
                            }
                        }
                            // Runs after either branch, so the unlock sound and the completion
                            // report follow any new slot unlock.
                            StartCoroutine(PlayUnlockSlot());
                    } else {
                        //チュートリアル済みかでチュートリアルを分ける
                        if (!TutorialFactory.IsPlayerFlag(SolteRex.PlayerFlag.PF_EQUIPMENT_WINDOW_TUTORIAL)) {
                            // When no new slot is unlocked, the locked-slot tutorial plays only
                            // for players without the window tutorial flag.
                            TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.LOCK_SUB_EQUIPMENT);
                        }
                    }
                    break;
                case 3:
                    //着替え機能のチュートリアル
                    if (!TutorialFactory.IsPlayerFlag(SolteRex.PlayerFlag.PF_DRESSING_EQUIPMENT_WINDOW_TUTORIAL)) {
                        // Plays on every visit to page 3 until the dressing flag is set.
                        TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.DRESSING_EQUIPMENT_WINDOW);
                    }
                    break;
                default: break;
            }
        }
      }
}
