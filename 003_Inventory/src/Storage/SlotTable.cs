/*
 * Shows one page of a character's stored weapons or armor in twenty slot objects, and handles
 * selecting, reordering and dropping items into them. Awake clones the template slot, and Start
 * wires the press and drop listeners and the optional pager. RefreshSlots renumbers the slots for
 * a page and fills each one from the Equipments lookup for the current showing type. A drop from
 * inside the table moves or swaps items by slot number. A drop from elsewhere goes through
 * PlugTable, which places the item at the number GetMinSlotNo returns and may turn the page.
 * Changes set IsDirty and raise the public callbacks for the owner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

namespace Storage {
    public class SlotTable : MonoBehaviour {
        private static readonly string SlotName = "ItemSlot";
        /// <summary>
        /// Slots per page, and also the page size used to turn a slot number into a page: slot 45
        /// is on page 45/20+1 = 3.
        /// </summary>
        private static readonly int    SlotNum  = 20;

        /// <summary>
        /// Template cloned SlotNum times in Awake; when it is unset, Awake creates no slots and
        /// leaves Slots unassigned.
        /// </summary>
        public ItemSlot    originSlot;
        public BoxCollider dropField;

        public List<ItemSlot> Slots { get; private set; }

        /// <summary>
        /// Looked up by child name on every access rather than cached.
        /// </summary>
        private OrderedGrid Grid {
            get { return gameObject.FindChildAs<OrderedGrid>("Grid"); }
        }

        private ShowingType currentShowingType;

        public ShowingType CurrentShowingType {
            get { return currentShowingType; }
        }

        public UIPageControlPanel pageController;
        private StoragePagination pagination;

        public CharacterEquipments Equipments { get; set; }
        public int                 StorePage  { get; set; }

        /// <summary>
        /// Subscribed to each slot's press in Start with the value it has at that moment, so a
        /// delegate assigned after Start never reaches the slots.
        /// </summary>
        public UIEventListener.BoolDelegate onPressEvent = (GameObject go, bool pressed) => { };
        /// <summary>
        /// Raised by PlugTable after an item from outside lands in a slot, with whether that item
        /// is a weapon.
        /// </summary>
        public Action<ItemSlot, bool>       onDropped    = (ItemSlot x, bool isWeapon) => { };
        /// <summary>
        /// Raised by PlugTable with the source slot while it still holds the item.
        /// </summary>
        public Action<ItemSlot>             onMoveTable  = (ItemSlot slot) => { };
        /// <summary>
        /// Raised by PlugTable when neither the shown page nor any page up to Max has the slot
        /// number for the item.
        /// </summary>
        public Action<bool>                 onFail       = (bool isWeapon) => { };

        public ItemSlot SelectedSlot { get; set; }
        /// <summary>
        /// Set after any move or drop that changes Equipments; nothing here clears it.
        /// </summary>
        public bool     IsDirty      { get; set; }

        private EffectId confirmSe = new EffectId(1, 1, 0);

        public enum ShowingType {
            Weapon,
            Armor,
            Equipment,
            Material,
            Accesary,
            None,
        }

        private void Awake()
        {
            if (originSlot == null) {
                return;
            }

            Slots       = new List<ItemSlot>();
            StorePage   = 1;
            var gridObj = Grid.gameObject;

            // Slots start as numbers 0..19, and RefreshSlots renumbers them for each page.
            var num = 0;
            foreach (var i in Enumerable.Range(0, SlotNum)) {
                var slot = originSlot.InstantiateAsChildOf(gridObj);
                slot.name = SlotName + num;
                slot.SlotNo = num;
                Slots.Add(slot);
                ++num;
            }
        }

	// Use this for initialization
        private void Start()
        {
            var grid = Grid;
            // Orders grid children by SlotNo, so the layout follows slot numbers rather than
            // creation order.
            grid.comparer = (x, y) => {
                return x.GetComponent<ItemSlot>().SlotNo.CompareTo(y.GetComponent<ItemSlot>().SlotNo);
            };
            grid.Reposition();

            Slots.ForEach(x => {
                UIEventListener.Get(x.gameObject).onPress += OnPressSlot;
                UIEventListener.Get(x.gameObject).onPress += onPressEvent;
                UIEventListener.Get(x.gameObject).onDrop += OnDropToSlot;
            });

            if (dropField != null) {
                UIEventListener.Get(dropField.gameObject).onDrop += OnDropToBackground;
            }

            if (pageController == null) {
                return;
            }

            // Without a page controller the table stays on page 1, and PlugTable reports failure
            // for slot numbers beyond that page.
            pagination = new StoragePagination(pageController);

            // Next, Prev, Jump and the return-to-first/last calls on the pager refill the slots
            // for the new page.
            pagination.OnRefresh = current => {
                RefreshSlots(current);
            };
        }

        private void OnDestroy()
        {
            // Releases the item references held by the slots when the table is destroyed.
            Slots.ForEach(x => {
                x.Item = null;
            });
        }

        public bool IsExistDraggingSlot()
        {
            return Slots.Any(x => x.isDragging);
        }

        public void OnPressSlot(GameObject go,
                                bool       selected)
        {
            // Ignored while any slot is being dragged, so a drag does not also change the
            // selection.
            if (IsExistDraggingSlot()) {
                return;
            }

            // The listener passes true on press and false on release; only the release selects, so
            // each tap selects once.
            if (selected) {
                return;
            }

            DeselectAllSlots();
            var slot = go.GetComponent<ItemSlot>();
            slot.Select();
            SelectedSlot = slot;
            SoundEffect.Play2dSound(confirmSe);
        }

        public void OnDropToSlot(GameObject go,
                                 GameObject dragging)
        {
            var ds = dragging.GetComponent<ItemSlot>();
            if (ds == null || ds.Item == null) {
                return;
            }

            var target = go.GetComponent<ItemSlot>();
            if (target == null) {
                return;
            }

            // A drag from this table reorders within it; a drag from anywhere else is treated as
            // an incoming item.
            if (Slots.Any(x => x == ds)) {
                // An empty target gives the item the target's slot number, and an occupied target
                // with a different item swaps the two numbers; dropping an item on itself changes
                // no data.
                if (target.Item == null) {
                    Equipments.ReplaceSlotNo(target.SlotNo, ds.Item);
                } else if (ds.Item != target.Item) {
                    Equipments.SwapSlotNo(target.Item, ds.Item);
                }

                // Both slots are reread from Equipments by slot number so the display matches the
                // updated data; any type other than Weapon reads the armors.
                if (currentShowingType == ShowingType.Weapon) {
                    ds.Item     = CharacterEquipments.BySlotNo(Equipments.Weapons).GetOrDefault(ds.SlotNo);
                    target.Item = CharacterEquipments.BySlotNo(Equipments.Weapons).GetOrDefault(target.SlotNo);
                } else {
                    ds.Item     = CharacterEquipments.BySlotNo(Equipments.Armors).GetOrDefault(ds.SlotNo);
                    target.Item = CharacterEquipments.BySlotNo(Equipments.Armors).GetOrDefault(target.SlotNo);
                }

                DeselectAllSlots();

                // とりあえず入れ替え後のスロットを選択状態にしておく
                target.Select();
                SelectedSlot = target;

                IsDirty = true;
                SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
            } else {
                PlugTable(ds);
            }
        }

        public void OnDropToBackground(GameObject go,
                                       GameObject dragging)
        {
            var ds = dragging.GetComponent<ItemSlot>();
            if (ds == null) {
                return;
            }

            // A drop from this table onto the background does nothing; only outside items are
            // added.
            if (!Slots.Any(x => x == ds)) {
                PlugTable(ds);
            }
        }

        /// <summary>
        /// Adds an item dragged from outside to this character's equipment at the slot number
        /// GetMinSlotNo returns for the matching weapon or armor lookup. If that number is not on
        /// the shown page, it jumps to the number's page when that page is within Max, and
        /// otherwise calls onFail. Example: no = 45 gives page 45/20+1 = 3, which is above the Max
        /// of 2, so the drop fails.
        /// </summary>
        private void PlugTable(ItemSlot draggingSlot)
        {
            if (draggingSlot.Item == null) {
                return;
            }

            var isWeapon
                = draggingSlot.Item.SrcData.IsWeapon;

            var whose
                = CharacterEquipments.BySlotNo(isWeapon ? Equipments.Weapons : Equipments.Armors);

            var no     = Equipments.GetMinSlotNo(whose);
            var target = Slots.Find(a => a.SlotNo == no);
            if (target == null) {
                if (pagination == null) {
                    onFail(isWeapon);
                    return;
                }

                var pageToJump = (no / SlotNum) + 1;
                if (pageToJump <= pagination.Max) {
                    pagination.Current = pageToJump;
                    RefreshSlots(pageToJump);
                    target = Slots.Find(a => a.SlotNo == no);
                    if (target == null) {
                        return;
                    }
                } else {
                    onFail(isWeapon);
                    return;
                }
            }

            // Raised before the item leaves the source slot, so handlers still see the item there.
            onMoveTable(draggingSlot);

            // データを更新
            draggingSlot.Item.SlotNo = no;
            Equipments.Add(draggingSlot.Item);

            // スロットから取り出し
            draggingSlot.Item = null;

            // The dragged slot was cleared above, so the target takes the item back out of
            // Equipments by its new slot number.
            target.Item = CharacterEquipments.BySlotNo(isWeapon ? Equipments.Weapons : Equipments.Armors).GetOrDefault(no);

            DeselectAllSlots();

            target.Select();
            SelectedSlot = target;

            var type = isWeapon ? ShowingType.Weapon : ShowingType.Armor;
            // Switches to the item's type, so an armor dropped while weapons are shown becomes
            // visible.
            SetShowingType(type, pagination == null ? 1 : pagination.Current);

            onDropped(target, isWeapon);

            IsDirty = true;
            SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
        }

        /// <summary>
        /// Covers page current, so page 2 uses numbers 20..39. Items are taken from keys at or
        /// above 20, at most 20 of them. A slot with no matching key gets the default pair's null
        /// value and shows empty.
        /// </summary>
        public void RefreshSlots(int current)
        {
            var assignSlotNo = (current - 1) * SlotNum;

            var whose = CharacterEquipments.BySlotNo(currentShowingType == ShowingType.Weapon
                                              ? Equipments.Weapons
                                              : Equipments.Armors);

            var items = whose
                       .Where(kvp => kvp.Key >= assignSlotNo)
                       .Take(SlotNum)
                       .ToList();

            foreach (var s in Slots) {
                if (s == null) {
                    continue;
                }

                // Items are cleared first so a slot without a match does not keep the previous
                // page's item.
                s.SlotNo = assignSlotNo++;
                s.Item   = null;
            }

            foreach (var s in Slots) {
                var found = items.Find(kvp => kvp.Key == s.SlotNo);
                s.Item = found.Value;
            }
        }

        public void SetShowingType(ShowingType type,
                                   int         page)
        {
            DeselectAllSlots();
            // The type is set before refreshing because RefreshSlots reads it.
            currentShowingType = type;
            RefreshSlots(page);
            if (pagination != null) {
                // Only updates the pager's number, because the setter does not raise OnRefresh
                // again.
                pagination.Current = page;
            }
        }

        /// <summary>
        /// Deselects only the tracked slot, and SelectedSlot itself keeps its value.
        /// </summary>
        public void DeselectSlot()
        {
            if (SelectedSlot != null) {
                SelectedSlot.Deselect();
            }
        }

        public void DeselectAllSlots()
        {
            // Null entries are skipped.
            Slots.DropNull().ForEach(slot => slot.Deselect());
        }

        public void GoToFirstPage()
        {
            if (pagination != null) {
                pagination.GoBackToFirst();
            }
        }

        /// <summary>
        /// Switching tabs swaps the remembered page: the page shown now goes into StorePage, and
        /// the page stored before is opened. Example: weapons are on page 2 with StorePage 1;
        /// opening armor shows page 1 and stores 2, so returning to weapons shows page 2. Jump
        /// first refreshes with the old type, and SetShowingType then refreshes with the new one.
        /// </summary>
        public void OnEnableWeaponTab()
        {
            if (IsExistDraggingSlot()) {
                return;
            }

            var currentPage = pagination == null ? 1 : StorePage;
            if (pagination != null) {
                StorePage = pagination.Current;
                pagination.Jump(currentPage);
            }

            SetShowingType(ShowingType.Weapon, currentPage);
        }

        /// <summary>
        /// Same page swap as OnEnableWeaponTab, ending on the armor view.
        /// </summary>
        public void OnEnableArmorTab()
        {
            if (IsExistDraggingSlot()) {
                return;
            }

            var currentPage = pagination == null ? 1 : StorePage;
            if (pagination != null) {
                StorePage = pagination.Current;
                pagination.Jump(currentPage);
            }

            SetShowingType(ShowingType.Armor, currentPage);
        }
    }
}
