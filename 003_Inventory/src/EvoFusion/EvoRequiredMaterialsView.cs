/*
 * Manages the grid of required material slots for evolution fusion and passes their events on to
 * the caller. SetRequiredMaterials rebuilds one EvoRequiredMaterialsItem per slot number, wires
 * its callbacks to this view's actions and shows the auto-select button, and
 * ClearRequiredMaterials undoes that. Other methods find slots by number in materialsItemSlots to
 * fill, move or clear items, refresh the highlight frames through SettableMaterialsSlotChecker,
 * and turn drops on outside colliders into removal requests. Clicks go through OnClickItemSlot so
 * that only one slot is selected at a time.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace EvoFusion
{
    /// <summary>
    /// 이보 퓨전 재료 리스트 뷰(StrengthRequiredMaterialsView를 EvolutionFusion용으로 변경)
    /// </summary>
    class EvoRequiredMaterialsView : MonoBehaviour
    {
        [SerializeField]
        UIGrid grid;
        [SerializeField]
        UIDraggablePanel scrollPanel;
        [SerializeField]
        EvoRequiredMaterialsItem materialsItemPrefab;
        [SerializeField]
        UIButton autoSelectMaterialsButton;

        /// <summary>
        /// 리스트의 슬롯이 재료로 사용 가능한 지 체크후 반환
        /// </summary>
        public delegate bool CheckIsSettableSlotCallBack(uint slotIndex, ItemInstance currentSelectItem);
        /// <summary>
        /// RefreshSettableMaterialsSlot asks this once per slot; with several subscribers, only the
        /// last one's result is used.
        /// </summary>
        public event CheckIsSettableSlotCallBack SettableMaterialsSlotChecker;

        /// <summary>
        /// Keyed by the slot number from the materials list, with one entry for each child built in
        /// the grid.
        /// </summary>
        private Dictionary<uint, EvoRequiredMaterialsItem> materialsItemSlots = new Dictionary<uint, EvoRequiredMaterialsItem>();

        public Action<ItemSlot> OnSelectItemSlot = _ => { };
        public Action<uint, ItemSlot> OnDropItemToSetMaterials = (itemIndex, slot) => { };
        public Action<uint, ItemSlot> OnDropToRemoveMaterials = (materialsIndex, itemSlot) => { };
        public Action<uint, ItemSlot> OnRemoveMaterials = (materialsIndex, itemSlot) => { };
        public Action<string, e_ItemGrade> OnPressToViewItemFullName = (_, __) => { };
        public Action OnClickAutoSelectMaterialsButton = () => { };

        void Awake()
        {
            // The button stays hidden until a materials list has been set.
            SetEnableAutoSelectButton(false);

            UIClickListener.Get(autoSelectMaterialsButton.gameObject).onClick += _ =>
            {
                OnClickAutoSelectMaterialsButton();
            };
        }


        /// <summary>
        /// 요구되는 재료 리스트 설정
        /// </summary>
        /// <param name="materialsList">재료를 요구하는 슬롯 번호</param>
        /// <param name="havingMaterialsList">슬롯에 재료가 할당되어 있는지</param>
        public void SetRequiredMaterials(Dictionary<uint, EvoMaterialsData> materialsList, Dictionary<uint, bool> havingMaterialsList)
        {
            // Old rows are dropped before building, so calling this again replaces the whole list.
            materialsItemSlots.Clear();
            grid.transform.DestroyChildren();

            foreach (var materialsData in materialsList)
            {
                EvoRequiredMaterialsItem item = materialsItemPrefab.InstantiateAsChildOf(grid.gameObject);

                // 드래그패널에 item이 스크롤 되도록 설정
                UIDragPanelContents content = item.GetComponent<UIDragPanelContents>();
                content.draggablePanel = scrollPanel;

                item.RemovePanel();
                // havingMaterialsList must hold every key of materialsList, because the indexer
                // throws KeyNotFoundException for a missing key.
                item.Setup(materialsData.Key, materialsData.Value, havingMaterialsList[materialsData.Key]);

                // Selection goes through this view so other slots can be deselected first; double
                // clicks go out as OnRemoveMaterials, not as OnDropToRemoveMaterials.
                item.OnSelectItemSlot += OnClickItemSlot;
                item.OnDropItemToSetMaterials += OnDropItemToSetMaterials;
                item.OnDoubleClickToRemoveMaterials += OnRemoveMaterials;
                item.OnPressToViewItemFullName += OnPressToViewItemFullName;

                materialsItemSlots.Add(materialsData.Key, item);
            }

            grid.Reposition();
            scrollPanel.ResetPosition();

            SetEnableAutoSelectButton(true);
        }

        public void ClearRequiredMaterials()
        {
            materialsItemSlots.Clear();
            grid.transform.DestroyChildren();

            SetEnableAutoSelectButton(false);
        }

        public void RefreshSettableMaterialsSlot(ItemSlot currentSelectSlot)
        {
            foreach (var materials in materialsItemSlots)
            {
                bool isSettable = false;

                // Every frame is turned off when there is no checker, no selected slot, or no item
                // in that slot.
                if (null != SettableMaterialsSlotChecker && null != currentSelectSlot && null != currentSelectSlot.Item)
                {
                    isSettable = SettableMaterialsSlotChecker(materials.Key, currentSelectSlot.Item);
                }

                materials.Value.SetSettableMaterialsSlot(isSettable);
            }
        }

        public void SetAllSettableMaterialsSlot(bool isEnable)
        {
            foreach (var materials in materialsItemSlots)
            {
                materials.Value.SetSettableMaterialsSlot(isEnable);
            }
        }

        public void SetMaterials(uint materialsIndex, ItemInstance item)
        {
            // Unknown slot numbers are ignored.
            if (!materialsItemSlots.ContainsKey(materialsIndex))
            {
                return;
            }

            materialsItemSlots[materialsIndex].SetMaterials(item);
        }

        public void SetMaterials(Dictionary<uint, ItemInstance> materialsList)
        {
            foreach (var materialsData in materialsList)
            {
                SetMaterials(materialsData.Key, materialsData.Value);
            }
        }

        public void SetMaterialsFromMaterialsSlot(uint fromSlot, uint toSlot)
        {
            // from -> to로 전달됨
            if (!materialsItemSlots.ContainsKey(fromSlot) || !materialsItemSlots.ContainsKey(toSlot))
            {
                return;
            }

            // The target is filled before the source is cleared, because RemoveMaterials empties
            // the source slot that the item is read from. Example: from 2 to 5 moves the item and
            // empties slot 2, while from 3 to 3 only refreshes slot 3.
            materialsItemSlots[toSlot].SetMaterials(materialsItemSlots[fromSlot].Slot.Item);
            if (fromSlot != toSlot)
            {
                materialsItemSlots[fromSlot].RemoveMaterials();
            }
        }

        public void RemoveMaterials(uint materialsIndex)
        {
            if (!materialsItemSlots.ContainsKey(materialsIndex))
            {
                return;
            }

            materialsItemSlots[materialsIndex].RemoveMaterials();
        }

        public void RemoveAllMaterials()
        {
            foreach (var materialsItemSlot in materialsItemSlots)
            {
                // Each slot falls back to its default material display.
                materialsItemSlot.Value.RemoveMaterials();
            }
        }

        public void ClearSelectedSlots()
        {
            foreach (var materialsItemSlot in materialsItemSlots)
            {
                materialsItemSlot.Value.ClearSelectedSlots();
            }
        }

        /// <summary>
        /// 드래그 대상으로 드롭 시 재료를 아웃시키는 영역으로 설정
        /// </summary>
        /// <param name="slots">설정될 영역의 슬롯</param>
        public void SetDropToRemoveMaterialsArea(IEnumerable<ItemSlot> slots)
        {
            foreach (var slot in slots)
            {
                // Null entries are skipped.
                if (null == slot)
                {
                    continue;
                }

                SetDropToRemoveMaterialsArea(slot.GetComponent<BoxCollider>());
            }
        }

        /// <summary>
        /// Each call adds one more drop handler to the collider. The handler reads
        /// materialsItemSlots when the drop happens, so it follows later rebuilds of the list.
        /// </summary>
        public void SetDropToRemoveMaterialsArea(BoxCollider collider)
        {
            if (null == collider)
            {
                return;
            }

            // 영역 콜라이더가 넣어진 경우 드롭 이벤트 등록
            UIEventListener.Get(collider.gameObject).onDrop += (go, draggedObject) =>
            {

                ItemSlot targetSlot = draggedObject.GetComponent<ItemSlot>();

                if (null == targetSlot || null == targetSlot.Item)
                {
                    return;
                }

                // Only a drag that started from one of the material slots is matched, by
                // reference, and reported with that slot's number; drags from anywhere else are
                // ignored.
                foreach (var slot in materialsItemSlots)
                {
                    if (slot.Value.Slot == targetSlot)
                    {
                        OnDropToRemoveMaterials(slot.Key, slot.Value.Slot);
                        break;
                    }
                }
            };
        }

        private void SetEnableAutoSelectButton(bool isEnabled)
        {
            autoSelectMaterialsButton.gameObject.SetActive(isEnabled);
        }

        void OnClickItemSlot(ItemSlot slot)
        {
            if (null == slot)
            {
                return;
            }

            // Deselects every slot, including the clicked one, before selecting it; the item sets
            // its own selected flag after this returns.
            ClearSelectedSlots();

            // 슬롯 하나라도 클릭되면 슬롯 선택 하고 선택된 재료 목록에 등록
            slot.Select();
            OnSelectItemSlot(slot);
        }

        public bool IsExistDraggingSlot()
        {
            // True while any material slot is being dragged.
            return materialsItemSlots.Any(x => x.Value.Slot.isDragging);
        }
    }
}
