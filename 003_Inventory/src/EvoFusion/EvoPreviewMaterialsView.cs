/*
 * Builds the list of preview rows for the materials an item needs before evolution fusion.
 * SetPreviewMaterials looks up the item's required materials and converts them to a dictionary
 * keyed by slot number. It then either rebuilds the grid with one EvoPreviewMaterialsItem per
 * entry or shows the caution text when no list comes back. Each rebuild destroys the earlier rows
 * first and keeps requiredMaterialsList in step with the grid's children.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using UnityEngine;


namespace EvoFusion
{
    /// <summary>
    /// 이보 퓨전 미리보기 재료 뷰 (StrengthPreviewMaterial을 EvolutionFusion용으로 변경)
    /// </summary>
    class EvoPreviewMaterialsView : MonoBehaviour
    {
        [SerializeField]
        UIGrid grid;
        [SerializeField]
        UIDraggablePanel scrollPanel;
        [SerializeField]
        GameObject coutionText;
        [SerializeField]
        EvoPreviewMaterialsItem materialsItemPrefab;

        private Dictionary<uint, EvoPreviewMaterialsItem> requiredMaterialsList = new Dictionary<uint, EvoPreviewMaterialsItem>();

        public Action<string, e_ItemGrade> OnPressToViewItemFullName = (_, __) => { };


        public void SetPreviewMaterials(ItemSlot slot)
        {
            // An empty slot hides both the caution text and the grid instead of showing the
            // no-materials message.
            if (null == slot || null == slot.Item)
            {
                HideDisplay();
                return;
            }

            Dictionary<uint, EvoMaterialsData> materialsList = EvoFusionHelper.ToSlotDictionary(EvoFusionSourceLoader.Instance.GetRequiredMaterialsList(slot.Item));

            if (null != materialsList)
            {
                SetRequiredMaterials(materialsList);
            }
            else // 재료가 없는 경우 안내 메시지.
            {
                SetEnableToEvoFusion(false);
            }
        }

        public void ClearRequiredMaterials()
        {
            requiredMaterialsList.Clear();
            grid.transform.DestroyChildren();
        }

        private void HideDisplay()
        {
            coutionText.SetActive(false);
            grid.gameObject.SetActive(false);
        }

        private void SetEnableToEvoFusion(bool isEnable)
        {
            // The caution text and the grid are always toggled opposite each other.
            coutionText.SetActive(!isEnable);
            grid.gameObject.SetActive(isEnable);
        }

        private void SetRequiredMaterials(Dictionary<uint, EvoMaterialsData> materialsList)
        {
            requiredMaterialsList.Clear();
            grid.transform.DestroyChildren();
            SetEnableToEvoFusion(true);

            foreach (var materialsData in materialsList)
            {
                EvoPreviewMaterialsItem item = materialsItemPrefab.InstantiateAsChildOf(grid.gameObject);

                // 드래그패널에 item이 스크롤 되도록 설정
                UIDragPanelContents content = item.GetComponent<UIDragPanelContents>();
                content.draggablePanel = scrollPanel;

                item.RemovePanel();
                item.Setup(materialsData.Value);
                // Adding combines the view's delegate as it is at this moment, so assigning the
                // view's field later does not reach rows that are already built.
                item.OnPressToViewItemFullName += OnPressToViewItemFullName;

                requiredMaterialsList.Add(materialsData.Key, item);
            }

            // Repositioning once after all rows are added lays them out together, and resetting
            // the panel scrolls back to the start of the new list.
            grid.Reposition();
            scrollPanel.ResetPosition();
        }
    }
}
