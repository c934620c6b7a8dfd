/*
 * Shows one evolution fusion material as a read-only preview row. Setup stores the material data
 * and fills the name label, its grade color and the rarity icon from the default material helpers.
 * A tap on the collider reports the shown full name and grade through OnPressToViewItemFullName.
 */
using SolteRex;
using System;
using UnityEngine;


namespace EvoFusion
{
    /// <summary>
    /// 이보 퓨전 등급 프리뷰 재료 아이템(StrengthPreviewMaterial을 EvolutionFusion용으로 변경)
    /// </summary>
    class EvoPreviewMaterialsItem : MonoBehaviour
    {

        [SerializeField]
        UISysFontLabel itemName;

        [SerializeField]
        RarityIcon rarityIcon;

        [SerializeField]
        UISlicedSprite background;

        [SerializeField]
        BoxCollider tabArea;

        private EvoMaterialsData materials;
        private string nowDisplayingItemFullName = string.Empty;

        /// <summary>
        /// Starts as a no-op so the tap handler can call it with no subscriber;
        /// EvoPreviewMaterialsView adds its own handler when it builds the row.
        /// </summary>
        public Action<string, e_ItemGrade> OnPressToViewItemFullName = (_, __) => { };


        void Awake()
        {
            UIClickListener.Get(tabArea.gameObject).onClick += _ =>
            {
                OnPressToViewItemFullName(nowDisplayingItemFullName, rarityIcon.Rarity);
            };
        }

        public void Setup(EvoMaterialsData materialsData)
        {
            materials = materialsData;

            SetMaterialsInfomationDisplay();
        }

        private void SetMaterialsInfomationDisplay()
        {
            // 기본 재료 정보 획득 
            string defaultMaterialsFullname = EvoFusionHelper.GetDefaultMaterialsFullname(materials);
            e_ItemGrade defaultMaterialsItemGrade = EvoFusionHelper.GetDefaultMaterialsItemGrade(materials);

            // When the helper returns an empty name nothing is changed, so the label, the icon and
            // the name reported on tap keep their earlier values.
            if (string.Empty != defaultMaterialsFullname)
            {
                itemName.color = ItemRarityUtility.itemGradeColor(defaultMaterialsItemGrade);
                itemName.Text = ItemInstance.ClippedItemName(defaultMaterialsFullname, itemName.ClippingWidthPixels, itemName.FontSize);
                nowDisplayingItemFullName = defaultMaterialsFullname;

                rarityIcon.Rarity = defaultMaterialsItemGrade;
            }
        }
    }
}
