/*
 * Represents one required material slot in the evolution fusion panel. Setup binds it to a slot
 * number and material data, shows the default material's name and rarity, and picks the Empty or
 * None background from isContainMaterials. SetMaterials fills the slot with a dropped item, and
 * RemoveMaterials restores the default look. Clicks, drops on the slot or its set area, and taps
 * become callbacks that carry the slot number, and the owning view forwards them. A first click
 * selects the slot, and a second click while it is selected asks to remove the item.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using UnityEngine;


namespace EvoFusion
{
    /// <summary>
    /// 강화로직에 재료로 사용되는 필요한 아이템(StrengthRequiredMaterial을 EvolutionFusion용으로 변경)
    /// </summary>
    class EvoRequiredMaterialsItem : MonoBehaviour
    {

        [SerializeField]
        ItemSlot itemSlot;

        [SerializeField]
        UISysFontLabel itemName;

        [SerializeField]
        RarityIcon rarityIcon;

        [SerializeField]
        EvoLevelList evoLevelList;

        [SerializeField]
        UISlicedSprite background;

        [SerializeField]
        UISlicedSprite frame;

        [SerializeField]
        GameObject moreRarityText;

        [SerializeField]
        BoxCollider setArea;

        public ItemSlot Slot => itemSlot;

        /// <summary>
        /// Chooses the background sprite: Set while an item is assigned, Empty when Setup received
        /// isContainMaterials true, and None when it received false.
        /// </summary>
        private enum MaterialsState
        {
            Set = 0,
            None,
            Empty,
        }

        private static readonly Dictionary<MaterialsState, string> BackgroundSpriteList = new Dictionary<MaterialsState, string>()
        {
            { MaterialsState.Set,  "evolution_item_set"},
            { MaterialsState.None,  "evolution_item_none"},
            { MaterialsState.Empty,  "evolution_item_empty"}
        };

        private EvoMaterialsData materials;
        private uint materialsIndex;
        private string nowDisplayingItemFullName = string.Empty;
        /// <summary>
        /// The background that RemoveMaterials restores. Setup replaces it, so calling
        /// RemoveMaterials before Setup shows None.
        /// </summary>
        private MaterialsState defaultState = MaterialsState.None;
        /// <summary>
        /// True after a first click on this slot, so the next click counts as a double click;
        /// ClearSelectedSlots resets it.
        /// </summary>
        private bool isSelected;

        public Action<ItemSlot> OnSelectItemSlot = (_) => { };
        public Action<uint, ItemSlot> OnDropItemToSetMaterials = (toMaterialsSlotNo, fromItemSlot) => { };
        public Action<uint, ItemSlot> OnDoubleClickToRemoveMaterials = (materialsIndex, itemSlot) => { };
        public Action<string, e_ItemGrade> OnPressToViewItemFullName =  (itemName, grade) => { };

        void Awake()
        {
            UIClickListener.Get(itemSlot.gameObject).onClick += OnClickItemSlot;
            // Drops are taken both on the item slot and on the wider set area, and both go to the
            // same handler.
            UIEventListener.Get(itemSlot.gameObject).onDrop += OnDropToMaterialsSetArea;
            UIEventListener.Get(setArea.gameObject).onDrop += OnDropToMaterialsSetArea;
            UIClickListener.Get(setArea.gameObject).onClick += _ =>
            {
                OnPressToViewItemFullName(nowDisplayingItemFullName, rarityIcon.Rarity);
            };
        }

        void Start()
        {
            // 아이템 슬롯은 스프라이트 표시 비허용(Sprite : None)
            itemSlot.DisplayRarityIcon = false;
        }

        public void Setup(uint slotNo, EvoMaterialsData materialsData, bool isContainMaterials)
        {
            materials = materialsData;
            materialsIndex = slotNo;

            // The default display runs first, so SetHavingMaterials can then set the background
            // from isContainMaterials.
            SetMaterialsDefaultDisplay();
            SetHavingMaterials(isContainMaterials);
        }

        public void ClearSelectedSlots()
        {
            // 슬롯 하나라도 클릭되면 다 할당 해제
            itemSlot.Deselect();
            isSelected = false;
        }

        /// <summary>
        /// 재료를 설정(드래그인)
        /// </summary>
        public void SetMaterials(ItemInstance item)
        {
            // item이 없다면 재료를 설정하지 않음.
            if (item == null)
            {
                return;
            }

            // Items
            itemSlot.Item = item;

            // 이름 문자열 설정
            SetItemName(item.ItemFullName(), (e_ItemGrade)item.Grade);
            // Storing the name makes a tap on the set area report the assigned item instead of the
            // default material.
            nowDisplayingItemFullName = item.ItemFullName();

            // 희귀도 스프라이트 설정
            rarityIcon.gameObject.SetActive(true);
            rarityIcon.Rarity = (e_ItemGrade)item.Grade;

            // 레벨 리스트 갱신
            evoLevelList.Item = item;

            // 기본 표기 숨기기
            moreRarityText.gameObject.SetActive(false);

            // 배경 투명환 및 선택된 상태로 변경
            background.spriteName = BackgroundSpriteList[MaterialsState.Set];
        }

        /// <summary>
        /// 할당된 재료 슬롯을 해제(드래그 아웃)
        /// </summary>
        public void RemoveMaterials()
        {
            itemSlot.Item = null;
            itemName.enabled = false;
            rarityIcon.gameObject.SetActive(false);
            moreRarityText.gameObject.SetActive(false);
            evoLevelList.Item = null;

            // Runs after the label and icon are hidden, so a material with a default name shows
            // its name, rarity icon and extra rarity text again, while one without stays blank.
            SetMaterialsDefaultDisplay();
            background.spriteName = BackgroundSpriteList[defaultState];
        }

        public void SetSettableMaterialsSlot(bool isEnable)
        {
            frame.gameObject.SetActive(isEnable);
        }

        // 재료를 갖고 있는지 판단 후 상태 설정
        private void SetHavingMaterials(bool isContainMaterials)
        {
            // Example: isContainMaterials true gives Empty and false gives None; RemoveMaterials
            // later restores this same state.
            defaultState = isContainMaterials ? MaterialsState.Empty : MaterialsState.None;
            background.spriteName = BackgroundSpriteList[defaultState];
        }

        // 희귀도에 따른 색깔 계산
        private void SetItemName(string name, e_ItemGrade grade)
        {
            itemName.color = ItemRarityUtility.itemGradeColor(grade);
            itemName.Text = ItemInstance.ClippedItemName(name, itemName.ClippingWidthPixels, itemName.FontSize);
            itemName.enabled = true;
        }

        // 아이템 hash 데이터에 저장된 기본 재료가 있을 경우 일부 데이터 표시
        private void SetMaterialsDefaultDisplay()
        {
            // 할당된 이름이 없는 경우 디스플레이
            string defaultMaterialsFullname = EvoFusionHelper.GetDefaultMaterialsFullname(materials);
            e_ItemGrade defaultMaterialsItemGrade = EvoFusionHelper.GetDefaultMaterialsItemGrade(materials);

            if (string.Empty != defaultMaterialsFullname)
            {
                SetItemName(defaultMaterialsFullname, defaultMaterialsItemGrade);
                nowDisplayingItemFullName = defaultMaterialsFullname;

                rarityIcon.Rarity = defaultMaterialsItemGrade;

                rarityIcon.gameObject.SetActive(true);
                moreRarityText.gameObject.SetActive(true);
            }
        }

        // 단일 클릭 시 더블 클릭에 실패하는 경우 슬롯 해제들이 과격하게 이루어지지 않도록 비슷한 모습을 구현하고자 확장 슬롯 아이템 탭 버퍼 디자인을 참고했습니다. 
        void OnClickItemSlot(GameObject go)
        {
            // The first click only selects the slot and raises OnSelectItemSlot; a click while it
            // is selected is treated as a double click.
            if (isSelected)
            {
                OnDoubleClickItemSlot(go);
            }
            else
            {
                OnSelectItemSlot(itemSlot);
                // Set after the callback because the owning view clears every slot's selection
                // inside it; setting it first would be undone.
                isSelected = true;
            }

            // The sound plays on every click, including a double click on an empty slot.
            SoundEffect.Play2dSound(PlaySeType.SelectItemSlot);
        }


        void OnDoubleClickItemSlot(GameObject go)
        {
            // 아이템이 없으면 위로 드래그하더라도 해제할 재료가 없기에, return
            if (itemSlot.Item == null)
            {
                // An empty slot keeps isSelected true here, so later clicks keep arriving as
                // double clicks until ClearSelectedSlots runs.
                return;
            }

            OnDoubleClickToRemoveMaterials(materialsIndex, itemSlot);
            isSelected = false;
        }

        /// <summary>
        /// 드롭된 위치가 셋 영역 여부 판단
        /// </summary>
        void OnDropToMaterialsSetArea(GameObject go, GameObject draggedObject)
        {
            ItemSlot targetSlot = draggedObject.GetComponent<ItemSlot>();

            if (null == targetSlot)
            {
                return;
            }

            // Drags from empty or locked slots are ignored; only a filled, unlocked slot raises
            // OnDropItemToSetMaterials, with this slot's number as the target.
            if (null == targetSlot.Item || targetSlot.Lock)
            {
                return;
            }

            // 셋 영역일 경우 활성화 이벤트 수행
            OnDropItemToSetMaterials(materialsIndex, targetSlot);
        }
    }
}
