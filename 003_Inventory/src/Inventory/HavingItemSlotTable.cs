/*
 * Shows the player's carried items by category tab and adds an equipment tab backed by an
 * EquipmentTableView. That view is created the first time the equipment tab opens, and its click,
 * drop and refresh events are forwarded to this table. While the component is enabled it redraws
 * whenever the saved item data reports a change. It also manages bag expansion, comparing the
 * current capacity with a limit and step read in Awake to enable the expand button and to choose
 * which bag-full message to show. Sorting changes made in the sort dialog are applied, saved and
 * followed by OnRefresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using ShowingType = Storage.SlotTable.ShowingType;
using UnityEngine;

namespace Inventory
{
    public class HavingItemSlotTable : ItemSlotTable
    {
        [SerializeField]
        RadioButton equipmentTabButto = null;
        [SerializeField]
        EquipmentTableView equipmentTablePrefab = null;
        [SerializeField]
        BagExpandConfirmDialog bagExpandConfirmDialogPrefab = null;
        [SerializeField]
        GameObject expandRoot = null;

        HavingItemData havingItemData = null;
        EquipmentTableView equipmentTable = null;
        SortMode nowSortMode = SortMode.Other;

        /// <summary>
        /// Static, so every instance shares the values read from the common parameters in Awake.
        /// </summary>
        private static uint BagCapacityLimit = 0;
        private static uint ExpandBagCapacityStep = 0;

        //装備品の選択が行われたら発火
        public Action OnRefresh = () => { };


        /// <summary>
        /// Stays null until RefreshEquipping first runs.
        /// </summary>
        public EquipmentTableView EquipMentTable
        { get { return this.equipmentTable; } }

        private bool IsCapacityExpandable
        {
            get
            {
                // True while at least one more step fits, e.g. limit 100, capacity 80, step 10: 20
                // >= 10.
                return BagCapacityLimit - this.Capacity >= ExpandBagCapacityStep;
            }
        }


        protected override void Awake()
        {
            base.Awake();

            this.havingItemData = COwnPlayerData.Instance.HavingItems;
            // Builds an initial item view from the saved items before any refresh.
            this.Equipments = new CharacterEquipments(this.havingItemData.HavingItem);

            // 拡張値
            BagCapacityLimit = (uint)CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.EXPAND_BAG_CAPACITY_LIMIT);
            ExpandBagCapacityStep = (uint)CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.EXPAND_BAG_CAPACITY_STEP);

            // 拡張ボタン
            UIClickListener.Get(this.expandButton.gameObject).onClick += _ => this.SendExpandCapacityRequest();
            // ソートボタン
            UIClickListener.Get(this.sortButton.gameObject).onClick = _ =>
            {
                //ソートのウィンドウを開く
                this.OpenSortDialog(this.sort.SelectSorType, this.sort.NowAscending, this.sort.NowPrevailLockItem, (type, ascending , prevail) => 
                {
                    this.SetSortData(this.nowSortMode, type, ascending, prevail);
                    this.SaveSortData(this.nowSortMode);
                    this.OnRefresh();
                });
            };
        }


        /// <summary>
        /// Subscribes only while enabled; OnDisable removes the same handler so a disabled table is
        /// not redrawn.
        /// </summary>
        void OnEnable()
        {
            this.havingItemData.ChangedItems += this.Refresh;
        }


        void OnDisable()
        {
            this.havingItemData.ChangedItems -= this.Refresh;
        }
        

        public void Initialize()
        {
            var otherSortData = ItemSortDataManager.Instance.OtherSortData;
            // Sort settings start from the saved Other-mode data, matching nowSortMode's initial
            // value.
            this.sort = new ItemSort(COwnPlayerData.Instance.PlayerClass, otherSortData.sortType, otherSortData.ascending, otherSortData.prevailLockItem);
            this.Initialize(10);
        }


        public void Refresh()
        {
            // Reloads capacity and items from the saved data, then redraws the tab that is
            // currently shown.
            this.SetCapacity(this.havingItemData.InventoryCapacity);
            this.Equipments = new CharacterEquipments(this.havingItemData.HavingItem);
            this.Refresh(this.currentType);
        }


        public void Refresh(CharacterEquipments equipments, uint capacity)
        {
            // Used with data supplied by the caller instead of the saved data, and scrolls back to
            // the top.
            scrollBar.scrollValue = 0;
            this.SetCapacity(capacity);
            this.Equipments = equipments;
            this.Refresh(this.currentType);
        }


        /// <summary>
        /// The equipment tab is drawn by the separate equipment table; every other type goes to the
        /// base table.
        /// </summary>
        public override void Refresh(ShowingType type)
        {
            if (type == ShowingType.Equipment)
            {
                this.RefreshEquipping();
                return;
            }

            base.Refresh(type);
        }

        
        protected override void Refresh(IEnumerable<ItemInstance> itemList)
        {
            base.Refresh(itemList);

            // After the base fill, the set icon and material icon parts are switched off on every
            // slot.
            slotList.ForEach(x => 
                x.UpdateParts(false, new ItemIconSlot.Parts[] { ItemIconSlot.Parts.SetIcon, ItemIconSlot.Parts.SetMaterialIcon }));
            OnRefresh();
        }
        
        public void SetSortData(SortMode mode, ItemSort.DisplaySortType sortType, bool ascending, bool prevail)
        {
            this.nowSortMode = mode;
            this.sort.SetSortData(COwnPlayerData.Instance.PlayerClass, sortType, ascending, prevail);

            this.SetSortButtonLabel();

            // With no tab chosen yet, a full reload from the saved data is done instead of a
            // redraw of one type.
            if (this.currentType == ShowingType.None)
            {
                this.Refresh();
                return;
            }

            this.Refresh(this.currentType);
        }


        /// <summary>
        /// そのUIDが存在するかどうか
        /// 装備中、所持品
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public bool Exist(ulong uid)
        {
            // Checks the carried items first and then the equipped items; without an equipment
            // table only carried items are checked.
            var curemt = this.Equipments.Find(uid);
            if (curemt != null)
            {
                return true;
            }

            if (this.equipmentTable == null)
            {
                return false;
            }

            return this.equipmentTable.Exist(uid);
        }


        /// <summary>
        /// Same lookup order as Exist, returning the item or null.
        /// </summary>
        public ItemInstance FindEquipment(ulong uid)
        {
            var curemt = this.Equipments.Find(uid);
            if (curemt != null)
            {
                return curemt;
            }

            if (this.equipmentTable == null)
            {
                return null;
            }

            if (!this.equipmentTable.Exist(uid))
            {
                return null;
            }

            return this.equipmentTable.FindEquipmnet(uid);
        }


        /// <summary>
        /// 装備しているかどうか
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public bool IsEquippingItem(ulong uid)
        {
            // Returns false if the equipment tab has never been opened, since the table is only
            // created then.
            if (this.equipmentTable == null)
            {
                return false;
            }

            return this.equipmentTable.Exist(uid);
        }


        public void RefreshLockIcon()
        {
            // The lock icon shows only on slots holding a locked item; empty slots get it switched
            // off.
            slotList.ForEach(x => 
                x.UpdateParts(x.Item != null && x.Item.IsLocked, new ItemIconSlot.Parts[] { ItemIconSlot.Parts.ItemLockIcon }));

            if (this.equipmentTable == null)
            {
                return;
            }

            this.equipmentTable.RefreshLockIcon();
        }
        

        public void RemoveHavingItems(IEnumerable<ulong> uids)
        {
            // データベース上のアイテムを削除
            this.havingItemData.RemoveItem(uids);
        }


        /// <summary>
        /// Changes only the in-memory item view; the saved item data and the displayed slots are
        /// not touched here.
        /// </summary>
        public void RemoveItems(IEnumerable<ItemInstance> items)
        {
            // 削除
            items.ForEach(x => this.Equipments.Remove(x));
        }


        public void AddItems(t_ItemData[] items)
        {
            // データベース上のアイテムを追加
            items.ForEach(x =>
                this.havingItemData.UpdateItem(items)
                );
        }


        public override void EnabledTab(ShowingType type, bool enabled)
        {
            if (type == ShowingType.Equipment)
            {
                // For the equipment tab this only shows or hides its tab button.
                this.equipmentTabButto.gameObject.SetActive(enabled);
                return;
            }

            base.EnabledTab(type, enabled);
        }


        protected override void SetEnableTab(ShowingType type)
        {
            // 所持品の場合、ソートの有効無効が変わる
            this.sortButton.gameObject.SetActive(!(type == ShowingType.Equipment));
            this.expandRoot.SetActive(!(type == ShowingType.Equipment));

            if (type == ShowingType.Equipment)
            {
                if (this.equipmentTabButto == null)
                {
                    return;
                }

                this.equipmentTabButto.startEnable = true;
                this.equipmentTabButto.Set(true);
                return;
            }

            base.SetEnableTab(type);
        }


        void OnEnableEquippingTab()
        {
            // Skips the redraw when the equipment tab is already showing.
            if (this.currentType == ShowingType.Equipment)
            {
                return;
            }

            this.RefreshEquipping();
        }


        void RefreshEquipping()
        {
            // currentType is set before the base refresh so the tab state is Equipment while the
            // empty list is drawn.
            this.currentType = ShowingType.Equipment;
            // Clears the base slots, which also fires OnRefresh.
            this.Refresh(Enumerable.Empty<ItemInstance>());

            if (this.equipmentTable == null)
            {
                this.equipmentTable = this.equipmentTablePrefab.InstantiateAsChildOf(this.gameObject);
                this.equipmentTable.transform.localPosition = new Vector3(-220, 0, -5);

                // イベントの引継ぎ
                // このinventoryが持ってる処理を流す
                this.equipmentTable.OnClickEquippingItemIcon += (slot => this.OnClickIcon(slot));
                this.equipmentTable.OnDoubleClickEquippingItemIcon += (slot => this.OnDoubleClickIcon(slot));
                this.equipmentTable.OnDropEquippingItemIcon += ((dropped, dragging) => this.OnDropIcon(dropped, dragging));
                this.equipmentTable.OnRefresh += () => this.OnRefresh();
            }
            this.SetEnableTab(ShowingType.Equipment);
            this.equipmentTable.gameObject.SetActive(true);
            // Always opens on the first page.
            this.equipmentTable.JumpPage(1);
        }


        protected override void RefreshMaterial()
        {
            // Each category refresh hides the equipment table so only the base slots remain
            // visible.
            if (this.equipmentTable != null)
            {
                this.equipmentTable.gameObject.SetActive(false);
            }

            base.RefreshMaterial();
        }


        protected override void RefreshWeapon()
        {
            if (this.equipmentTable != null)
            {
                this.equipmentTable.gameObject.SetActive(false);
            }

            base.RefreshWeapon();
        }


        protected override void RefreshArmor()
        {
            if (this.equipmentTable != null)
            {
                this.equipmentTable.gameObject.SetActive(false);
            }

            base.RefreshArmor();
        }


        protected override void RefreshAccesary()
        {
            if (this.equipmentTable != null)
            {
                this.equipmentTable.gameObject.SetActive(false);
            }

            base.RefreshAccesary();
        }


        public override IEnumerable<ItemInstanceSlot> GetAllIconSlot()
        {
            if (this.equipmentTable != null)
            {
                // Once the equipment table exists, its slots are included after the base slots.
                return base.GetAllIconSlot().Concat(this.equipmentTable.GetAllIconSlot());

            }

            return base.GetAllIconSlot();
        }


        public List<ItemInstance> GetCurrentItemList()
        {
            // Returns a new list copied from the current category; Equipment and None give an
            // empty list.
            switch (currentType)
            {
                case ShowingType.Weapon:
                    return this.Equipments.Weapons.Values.ToList();
                case ShowingType.Armor:
                    return this.Equipments.Armors.Values.ToList();
                case ShowingType.Accesary:
                    return this.Equipments.Accessories.Values.ToList();
                case ShowingType.Material:
                    return this.Equipments.Materials.Values.ToList();
            }

            return new List<ItemInstance>();
        }


        public IEnumerable<ItemInstance> GetHavingItem()
        {
            return this.havingItemData.HavingItem;
        }


        protected override void OnUpdateCapacity()
        {
            this.expandButton.isEnabled = this.IsCapacityExpandable;
            // The capacity label turns magenta once no further expansion step fits.
            this.capacityLabel.color = (!this.IsCapacityExpandable) ? Color.magenta : Color.white;
        }


        private void SendExpandCapacityRequest()
        {
            if (!this.IsCapacityExpandable) return;

            // The dialog is created under this table's parent and moved 50 units along
            // Vector3.back.
            var dialog = this.bagExpandConfirmDialogPrefab.InstantiateAsChildOf(this.transform.parent);
            dialog.transform.localPosition = Vector3.back*50;

            dialog.SetUp(this.CalcCapacityExpandableTimes(), this.IsEnter());
            // On success the saved capacity is updated first, then the displayed capacity.
            dialog.OnRecvSuccessExpandCapacity = (uint capacity) => 
            { 
                // セーブデータ上容量変更
                this.havingItemData.InventoryCapacity = capacity;
                // UI反映
                this.SetCapacity(capacity);
            };
        }


        private uint CalcCapacityExpandableTimes()
        {
            if (!this.IsCapacityExpandable) return 0;

            // 一回でも拡張が行われていることを想定
            return (BagCapacityLimit - this.Capacity) / ExpandBagCapacityStep;
        }


        public override bool TryAdd()
        {
            // When IsEnter is true the add goes ahead; otherwise a message is shown and false is
            // returned.
            if (this.IsEnter()) return true;

            // 拡張可能ならメッセージと共に拡張確認ウインドウ表示。
            if (this.IsCapacityExpandable)
            {
                this.ShowFillBagOrExtentionMessage();
            }
            else
            {
                this.ShowFillBagMessage();
            }

            return false;
        }


        private void ShowFillBagOrExtentionMessage()
        {
            var loader = MessageDataLoader.Instance;
            // The second line of text is formatted with the step size; the first button opens the
            // expansion dialog and the second does nothing.
            InventoryUtility.OpenBasic2ButtonDialog(
                loader.GetString(MessageDataSheetNames.SYS2, new MessageDataId((uint)9, (uint)0, (uint)0))
                , string.Format(loader.GetString(MessageDataSheetNames.SYS2, new MessageDataId((uint)9, (uint)0, (uint)3)), ExpandBagCapacityStep)
                , loader.GetString(MessageDataSheetNames.SYSM, new MessageDataId((uint)1, (uint)0, (uint)0))
                , () => this.SendExpandCapacityRequest()
                , loader.GetString(MessageDataSheetNames.SYSM, new MessageDataId((uint)1, (uint)0, (uint)1))
                , () => { });
        }


        private void ShowFillBagMessage()
        {
            var loader = MessageDataLoader.Instance;
            // Single-button message used when no expansion step fits.
            InventoryUtility.OpenBasicDialog(
                loader.GetString(MessageDataSheetNames.SYS2, new MessageDataId((uint)9, (uint)0, (uint)0))
                , loader.GetString(MessageDataSheetNames.SYS2, new MessageDataId((uint)9, (uint)0, (uint)4))
                , loader.GetString(MessageDataSheetNames.SYSM, new MessageDataId((uint)1, (uint)0, (uint)10)));
        }
    }

}
