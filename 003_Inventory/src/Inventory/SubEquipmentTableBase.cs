/*
 * Shows three sub equipment lists (top, middle and bottom) for one of three pages, and each page
 * maps the three list positions to an equip type. Awake finds the lists under the child Root and
 * forwards their click, double-click and drop events through virtual handlers to public callbacks.
 * Refresh looks up the equip types for a page, initializes each list with the player's sub
 * equipment of that type, and then raises OnRefreshPage. Helpers convert between a slot, its list
 * position, its equip type and its page.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using SolteRex;

namespace Inventory
{
    public class SubEquipmentTableBase : MonoBehaviour
    {
        /// <summary>
        /// ページ番号に対応する装備種別のマップ
        /// ページの並び順と列の並び順に依存（スロット番号順）
        /// ページ1: 頭, 上半身, 左手
        /// ページ2: 右手, 下半身, 指輪
        /// ページ3: 首飾り, ベルト, 腕輪
        /// </summary>
        private readonly Dictionary<int, List<e_EquipType>> pageToType = new Dictionary<int, List<e_EquipType>>
        {
            { 1, new List<e_EquipType> { e_EquipType.Head, e_EquipType.UBody, e_EquipType.LHand } },
            { 2, new List<e_EquipType> { e_EquipType.RHand, e_EquipType.LBody, e_EquipType.Ring } },
            { 3, new List<e_EquipType> { e_EquipType.Necklace, e_EquipType.Belt, e_EquipType.Wrist } },
        };

        /// <summary>
        /// リストの配置場所(リストのGameObject名に対応)
        /// </summary>
        private enum ListPlace
        {
            Top = 0,
            Middle,
            Bottom,
        };

        /// <summary>
        /// Empty until Awake replaces it with the three lists found by name; every place in
        /// placeList needs an entry, or the indexers below throw.
        /// </summary>
        private Dictionary<ListPlace, SubEquipmentList> equipmentLists = new Dictionary<ListPlace, SubEquipmentList>();

        public Action<ItemInstanceSlot> OnClickSubEquipmentIcon = slot => { };
        public Action<ItemInstanceSlot> OnDoubleClickSubEquipmentIcon = slot => { };
        public Action<ItemInstanceSlot, ItemInstanceSlot> OnDropSubEquipmentIcon = (dropped, dragging) => { };
        public Action OnRefreshPage = () => { };

        /// <summary>
        /// Taken from the owning player in OnEnable, or fetched by Refresh if it is still null.
        /// </summary>
        protected SubEquipmentHolder subEquipments;
        public SubEquipmentHolder SubEquipments { get { return subEquipments; } }

        protected virtual void Awake()
        {
            var rootObj = gameObject.FindChildObject("Root");

            equipmentLists = new Dictionary<ListPlace, SubEquipmentList>
            {
                { ListPlace.Top, rootObj.FindChildAs<SubEquipmentList>("TopList") },
                { ListPlace.Middle, rootObj.FindChildAs<SubEquipmentList>("MiddleList") },
                { ListPlace.Bottom, rootObj.FindChildAs<SubEquipmentList>("BottomList") },
            };

            equipmentLists.ForEach(x =>
            {
                x.Value.OnClickIcon += OnClickIcon;
                x.Value.OnDoubleClickIcon += OnDoubleClickIcon;
                x.Value.OnDropIcon += OnDropIcon;
            });
        }

        protected virtual void OnEnable()
        {
            subEquipments = CharManager.Instance.OwnPlayer.SubEquipments;
        }

        private void OnDestory()
        {
            equipmentLists.ForEach(x =>
            {
                x.Value.OnClickIcon -= OnClickIcon;
                x.Value.OnDoubleClickIcon -= OnDoubleClickIcon;
                x.Value.OnDropIcon -= OnDropIcon;
            });
        }

        /// <summary>
        /// Virtual, so a subclass can handle an icon event before raising the public callback, or
        /// instead of it.
        /// </summary>
        protected virtual void OnClickIcon(ItemInstanceSlot slot)
        {
            OnClickSubEquipmentIcon(slot);
        }

        protected virtual void OnDoubleClickIcon(ItemInstanceSlot slot)
        {
            OnDoubleClickSubEquipmentIcon(slot);
        }

        protected virtual void OnDropIcon(ItemInstanceSlot dropped, ItemInstanceSlot dragging)
        {
            OnDropSubEquipmentIcon(dropped, dragging);
        }

        /// <summary>
        /// All ListPlace values in declaration order (Top, Middle, Bottom), matching the list index
        /// that GetEquipType uses.
        /// </summary>
        private static Array placeList = Enum.GetValues(typeof(ListPlace)).OfType<ListPlace>().ToArray();

        /// <summary>
        /// スロットの属する場所（上中下）から装備種別を返す
        /// </summary>
        protected e_EquipType GetEquipTypeToSlot(int page, ItemInstanceSlot slot)
        {
            // If the slot is in no list, Top is used; there is no break, so the last matching list
            // would win.
            var place = ListPlace.Top;

            foreach (var pair in equipmentLists)
            {
                if (!pair.Value.SlotList.Contains(slot)) continue;

                place = pair.Key;
            }

            return GetEquipType(page, place);
        }

        protected SubSlotPlace? GetSlotPlace(ItemInstanceSlot slot)
        {
            // Returns the first non-null answer from a list, or null when no list knows the slot.
            foreach (var equipmentList in equipmentLists.Values)
            {
                var slotPlace = equipmentList.GetSlotPlace(slot);
                if (!slotPlace.HasValue) continue;

                return slotPlace;
            }
            return null;
        }

        private e_EquipType GetEquipType(int page, ListPlace place)
        {
            // Throws KeyNotFoundException for a page outside 1 to 3, e.g. page 2 with Bottom gives
            // Ring.
            return pageToType[page].ElementAt((int)place);
        }

        protected int GetPageNo(e_EquipType type)
        {
            //両手武器は右手と同じページ番号にする
            type = type == e_EquipType.TwoHand ? e_EquipType.RHand : type;

            // TwoHand is counted as RHand, which gives page 2; a type on no page makes First throw
            // InvalidOperationException.
            return pageToType.Where(x => x.Value.Contains(type)).First().Key;
        }

        /// <summary>
        /// For example, Ring maps to page 2, so the right hand, lower body and ring lists are
        /// loaded.
        /// </summary>
        public void Refresh(e_EquipType type)
        {
            Refresh(GetPageNo(type));
        }

        public void Refresh(int page)
        {
            // Covers a Refresh that arrives before OnEnable has set the holder.
            if (subEquipments == null)
            {
                subEquipments = CharManager.Instance.OwnPlayer.SubEquipments;
            }

            //装備種別をマップから算出
            foreach (var place in placeList)
            {
                // Page 3 gives Necklace, Belt and Wrist for Top, Middle and Bottom.
                var type = GetEquipType(page, (ListPlace)place);
                equipmentLists[(ListPlace)place].Initialize(type, subEquipments.GetSubEquipments(type));
            }

            OnRefreshPage();
        }

        /// <summary>
        /// 全表示のリストのIconロックの更新
        /// </summary>
        public void RefreshLockIcon()
        {
            foreach (var place in placeList)
            {
                equipmentLists[(ListPlace)place].RefreshLockIcon();
            }
        }

        public IEnumerable<ItemInstanceSlot> GetAllIconSlot()
        {
            // The slots of all three lists, whatever page they were last filled for.
            return equipmentLists.Values.SelectMany(x => x.SlotList);
        }
        
        /// <summary>
        /// 全表示のリストのIconにカレントのページタイプをセットする
        /// </summary>
        /// <param name="pageType"></param>
        public void SetCurrentPageType(InventoryRootWindow.PageType pageType)
        {
            // Each list receives the same page type.
            foreach (var place in placeList)
            {
                equipmentLists[(ListPlace)place].SetCurrentPageType(pageType);
            }
        }
    }
}
