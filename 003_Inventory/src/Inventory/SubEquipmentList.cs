/*
 * Shows a fixed row of sub-equipment slots and forwards their click, double-click and drop events
 * to public callbacks. A slot's position in iconSlotList is used as its SubSlotPlace value, both
 * when Initialize fills the slots and when GetSlotPlace maps a slot back to a place. Initialize
 * rebuilds each slot from the equipment type, the equipped items and the player's unlocked and
 * finished slot lists. The first-unlock animation depends on the page type last passed to
 * SetCurrentPageType, so that call must come before Initialize to take effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

namespace Inventory
{
    public class SubEquipmentList : MonoBehaviour
    {
        /// <summary>
        /// Needs at least one slot per SubSlotPlace value, in value order, because Initialize
        /// indexes it by (int)place and GetSlotPlace casts positions back to places.
        /// </summary>
        [SerializeField] private List<ItemInstanceSlot> iconSlotList = new List<ItemInstanceSlot>();
        [SerializeField] private SubEquipmentRates rates;

        /// <summary>
        /// Start as empty lambdas so the forwarders can call them when nobody has subscribed.
        /// </summary>
        public System.Action<ItemInstanceSlot> OnClickIcon = slot => { };
        public System.Action<ItemInstanceSlot> OnDoubleClickIcon = slot => { };
        public System.Action<ItemInstanceSlot, ItemInstanceSlot> OnDropIcon = (dropped, dragging) => { };

        private e_EquipType currentType;
        private InventoryRootWindow.PageType currentPageType;

        /// <summary>
        /// All SubSlotPlace values in ascending value order, shared by every instance; Initialize
        /// walks it to visit each slot once.
        /// </summary>
        private static List<SubSlotPlace> subSlotPlace =
            Enum.GetValues(typeof(SubSlotPlace)).OfType<SubSlotPlace>().ToList();

        public List<ItemInstanceSlot> SlotList
        {
            get { return iconSlotList; }
        }

        private void Awake()
        {
            // Handlers are attached once here and detached in OnDestroy, so slots added to the
            // list after Awake never forward events.
            iconSlotList.ForEach(x =>
            {
                x.OnClickItemSlot += OnIconClick;
                x.OnDoubleClickItemSlot += OnIconDoubleClick;
                x.OnDrop += OnIconDrop;
            });
        }

        private void OnDestroy()
        {
            iconSlotList.ForEach(x =>
            {
                x.OnClickItemSlot -= OnIconClick;
                x.OnDoubleClickItemSlot -= OnIconDoubleClick;
                x.OnDrop -= OnIconDrop;
            });
        }

        /// <summary>
        /// Rebuilds every slot for one equipment type; no type (0) greys out all slots and shows no
        /// rates.
        /// </summary>
        public void Initialize(e_EquipType type, List<SubEquipment> itemList)
        {
            this.currentType = type;
            // Hides every rate first and lets each slot turn its own back on, so with type 0 all
            // rates stay hidden.
            rates.ShowSlotRateAll(false);

            var finishedPlaceList = CharManager.Instance.OwnPlayer.UnlockedSlotList.FinishedList;
            var unlockedPlaceList = CharManager.Instance.OwnPlayer.UnlockedSlotList.UnlockedList;

            foreach (var place in subSlotPlace)
            {
                var index = (int) place;
                iconSlotList[index].Reset();

                // With no type, every slot gets the blank icon for type 0 in grey.
                if (type == 0)
                {
                    iconSlotList[index].SetData(new SlotIconInfo(IconIdData.FindBlankIconId(currentType)));
                    iconSlotList[index].SetIconColor(Color.gray);
                    continue;
                }

                rates.ShowSlotRate(index, true);

                // An empty slot takes the first-unlock branch when more places are unlocked than
                // finished, its index lies between the finished count and the unlocked count, and
                // the Equip page is shown. For example, with 2 finished and 3 unlocked, only index
                // 2 animates. The check compares counts, not this place's membership in either
                // list.
                if (!itemList.Any(x => x.Place == place))
                {
                    // スロットが解放初回の場合の処理
                    // 初回扱いなら確認して表示出来たら終了
                    // 初回じゃない場合、通常のアンロックスロット (取り外しとして扱う)
                    if (unlockedPlaceList.Count() > finishedPlaceList.Count() &&
                        index < unlockedPlaceList.Count() &&
                        index >= finishedPlaceList.Count() &&
                        currentPageType == InventoryRootWindow.PageType.Equip)
                    {
                        // ここで解放スロットの演出が出るはずの処理
                        iconSlotList[index].SetData(new SlotIconInfo(IconIdData.FindBlankIconId(currentType)),
                            ItemIconSlot.Parts.BreakLockAnimation);

                        // If the animation object is not found, the slot keeps the blank icon set
                        // above and the loop moves on.
                        var effect = iconSlotList[index].FindChildAs<AnimationIcon>("SlotBreakLockAnimation(Clone)");
                        if (null == effect)
                            continue;

                        // The finished animation disables its own component; the coroutine runs on
                        // this behaviour, so it stops if this object is deactivated.
                        effect.onComplete = sp => sp.enabled = false;
                        StartCoroutine(effect.CreateTask(() => false));
                    }
                    // ここまで
                    else if (!finishedPlaceList.Contains(place))
                    {
                        // まだ解放されていないスロット
                        iconSlotList[index].SetData(new SlotIconInfo(IconIdData.FindBlankIconId(currentType)),
                            ItemIconSlot.Parts.SlotLockIcon);
                        // A place that is not finished and not in the first-unlock case is greyed
                        // out, and its rate is hidden again.
                        iconSlotList[index].SetIconColor(Color.gray);
                        rates.ShowSlotRate(index, false);
                    }
                    else
                    {
                        // 解除含め、使用可能な作っ付け枠
                        iconSlotList[index].SetData(new SlotIconInfo(IconIdData.FindBlankIconId(currentType)),
                            ItemIconSlot.Parts.EnableDrop);
                    }
                }
                else
                {
                    // サブ装備されているアイテム
                    var subEquipment = itemList.Where(x => x.Place == place).First();
                    // If several items share the same place, only the first one in itemList is
                    // shown.
                    iconSlotList[index].SetData(subEquipment.Item, ItemIconSlot.Parts.EnableClick,
                        ItemIconSlot.Parts.RarityFrame,
                        ItemIconSlot.Parts.EnableDrag,
                        ItemIconSlot.Parts.EnableDrop);
                }
            }
        }

        /// <summary>
        /// アイテムの鍵状態に応じて鍵アイコン表示を更新
        /// </summary>
        public void RefreshLockIcon()
        {
            iconSlotList.ForEach(x =>
            {
                if (x.Item == null) return;
                x.UpdateParts(x.Item.IsLocked, ItemIconSlot.Parts.ItemLockIcon);
            });
        }

        public SubSlotPlace? GetSlotPlace(ItemInstanceSlot slot)
        {
            // Returns null for a slot that is not in the list, and otherwise its list position
            // read as a SubSlotPlace.
            var index = iconSlotList.IndexOf(slot);
            if (index == -1)
                return null;
            return (SubSlotPlace) index;
        }

        private void OnIconClick(ItemInstanceSlot slot)
        {
            OnClickIcon(slot);
        }

        private void OnIconDoubleClick(ItemInstanceSlot slot)
        {
            OnDoubleClickIcon(slot);
        }

        private void OnIconDrop(ItemInstanceSlot dropped, ItemInstanceSlot dragging)
        {
            // A drop with no dragged slot is ignored and is not forwarded.
            if (dragging == null) return;
            OnDropIcon(dropped, dragging);
        }

        public void SetCurrentPageType(InventoryRootWindow.PageType pageType)
        {
            this.currentPageType = pageType;
        }
    }
}
