/*
 * Shows the player's equipped items over four pager pages: page 1 is the main equipment table, and
 * pages 2 to 4 are sub equipment pages 1 to 3. Only one of the two tables is active at a time.
 * Pager moves call Refresh, which swaps the active table, rewrites the pager label and raises
 * OnRefresh. Click, double-click and drop events from both tables are funnelled into one set of
 * public callbacks, and uid lookups search the main table first, then the sub equipment holder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using UnityEngine;

using SolteRex;

namespace Inventory
{
    /// <summary>
    /// 装備テーブルのView
    /// </summary>
    public class EquipmentTableView : MonoBehaviour
    {
        [SerializeField]
        private MainEquipmentTable mainEquipmentTable;
        [SerializeField]
        private SubEquipmentTableBase subEquipmentTable;
        [SerializeField]
        private Pager pager;
        [SerializeField]
        private UISysFontLabel pagerLabel;
        /// <summary>
        /// Loaded in Awake; the sub text is used as a format string filled in by SetPagerLabel.
        /// </summary>
        private string MainEquipmentText;
        private string SubEquipmentText;

        /// <summary>
        /// These default to empty lambdas, so the tables can invoke them before any owner assigns a
        /// handler.
        /// </summary>
        public Action<ItemInstanceSlot> OnClickEquippingItemIcon = slot => { };
        public Action<ItemInstanceSlot> OnDoubleClickEquippingItemIcon = slot => { };
        public Action<ItemInstanceSlot, ItemInstanceSlot> OnDropEquippingItemIcon = (dropped, dragging) => { };
        public Action OnRefresh = () => { };

        private void Awake()
        {
            MainEquipmentText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(22u, 1u, 4u));
            SubEquipmentText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(22u, 1u, 5u));
        }

        private void Start()
        {
            gameObject.RemovePanel();

            // One main page plus three sub pages, so SetPagerLabel shows Max - 1, that is 3, as
            // the sub page count.
            pager.Max = 4;

            pager.OnMoveNext += Refresh;
            pager.OnMoveBack += Refresh;

            // Each forwarder reads the public field when the event fires, so a handler assigned to
            // OnClickEquippingItemIcon and the others after Start still receives the events.
            mainEquipmentTable.OnClickMainEquipmentIcon += slot => OnClickEquippingItemIcon(slot);
            mainEquipmentTable.OnDoubleClickMainEquipmentIcon += slot => OnDoubleClickEquippingItemIcon(slot);
            mainEquipmentTable.OnDrop += (dropped, dragging) => OnDropEquippingItemIcon(dropped, dragging);
            subEquipmentTable.OnClickSubEquipmentIcon += slot => OnClickEquippingItemIcon(slot);
            subEquipmentTable.OnDoubleClickSubEquipmentIcon += slot => OnDoubleClickEquippingItemIcon(slot);
            subEquipmentTable.OnDropSubEquipmentIcon += (dropped, dragging) => OnDropEquippingItemIcon(dropped, dragging);

            mainEquipmentTable.Initialize();
        }

        private void OnEnable()
        {
            mainEquipmentTable.Refresh();
        }

        private void OnDestory()
        {
            pager.OnMoveNext -= Refresh;
            pager.OnMoveBack -= Refresh;
        }

        /// <summary>
        /// When the requested page is already current, Refresh is called directly to redraw it;
        /// otherwise pager.Jump is called and the redraw is left to the pager's move events, which
        /// Start wires to Refresh.
        /// </summary>
        public void JumpPage(int page)
        {
            if (pager.Now == page)
            {
                Refresh(page);
            }
            else
            {
                pager.Jump(page);
            }
        }

        public void RefreshLockIcon()
        {
            // Only the table shown for the current page is updated; page 1 means the main table.
            if (pager.Now == 1)
            {
                mainEquipmentTable.RefreshLockIcon();
            }
            else
            {
                subEquipmentTable.RefreshLockIcon();
            }
        }

        /// <summary>
        /// Page 1 activates the main table; any other page activates the sub table and passes page
        /// - 1, so view page 4 loads sub page 3. OnRefresh is raised after the tables are updated.
        /// </summary>
        private void Refresh(int page)
        {
            SetPagerLabel(page);

            if (page == 1)
            {
                mainEquipmentTable.gameObject.SetActive(true);
                subEquipmentTable.gameObject.SetActive(false);
            }
            else
            {
                mainEquipmentTable.gameObject.SetActive(false);
                subEquipmentTable.gameObject.SetActive(true);
                //ページは2から
                subEquipmentTable.Refresh(page - 1);
            }

            OnRefresh();
        }

        private void SetPagerLabel(int page)
        {
            if (page == 1)
            {
                pagerLabel.Text = MainEquipmentText;
            }
            else
            {
                // For page 3 with Max 4, the format receives 2 and 3: the sub page number and the
                // number of sub pages.
                pagerLabel.Text = string.Format(SubEquipmentText, page - 1, pager.Max - 1);
            }
        }

        /// <summary>
        /// 現在表示中の全タブのアイテムリスト
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ItemInstanceSlot> GetAllIconSlot()
        {
            // Includes the slots of both tables, even the one that is currently inactive.
            return mainEquipmentTable.GetAllIconSlot().Concat(subEquipmentTable.GetAllIconSlot());
        }

        /// <summary>
        /// 全表示でのuid存在チェック
        /// </summary>
        public bool Exist(ulong uid)
        {
            if (mainEquipmentTable.EquippintItemData.Exists(uid)) return true;

            // The holder is null until the sub table has fetched it, and then only the main table
            // is searched.
            var subEquipments = subEquipmentTable.SubEquipments;
            if (subEquipments != null)
            {
                if (subEquipments.FindEquipment(uid) != null) return true;
            }

            return false;
        }

        /// <summary>
        /// 全表示での装備探索
        /// </summary>
        public ItemInstance FindEquipmnet(ulong uid)
        {
            // The main table wins when a uid is in both; for a sub hit the wrapper's Item is
            // returned, and null means no match.
            if (mainEquipmentTable.EquippintItemData.Exists(uid))
            {
                return mainEquipmentTable.EquippintItemData.Find(uid);
            }

            var subEquipments = subEquipmentTable.SubEquipments;
            if (subEquipments != null)
            {
                var subEquipment = subEquipments.FindEquipment(uid);
                return subEquipment == null ? null : subEquipment.Item;
            }

            return null;
        }
    }
}
