/*
 * Hosts the inventory window's five pages (equip, synthesis, evolution, gem, storage) and an
 * item-sale overlay, all sharing one item slot table and one model projector. Each page view is
 * built from its prefab under pageRootObject the first time it is shown and is later only toggled
 * active. Every tab switch and the close button go through CheckStorageSync, which sends pending
 * storage changes first and waits until the darken stack is empty before switching or closing.
 * RefreshView hides the other views, sets up the slot table tabs for the chosen page, and then
 * starts any page tutorial that has not yet run.
 */
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using ShowingType = Storage.SlotTable.ShowingType;
using UnityEngine;
using EvoFusion;

namespace Inventory
{
    /// <summary>
    /// Works with the tab radio buttons, which are found by child names such as "01_Equip" to
    /// "05_Storage".
    /// </summary>
    public class InventoryRootWindow : Window
    {
        [SerializeField] private GameObject pageRootObject;
        [SerializeField] private ModelProjector modelProjector;
        [SerializeField] private HavingItemSlotTable itemSlotTable;

        [SerializeField] private GameObject tabsRootObject;

        [SerializeField] private EquipmentView equipmentViewPrefab;
        [SerializeField] private StorageView storageViewPrefab;
        [SerializeField] private SynthesisView synthesisViewPrefab;
        [SerializeField] private EvolutionView evolutionViewPrefab;
        [SerializeField] private ItemSaleView itemSaleViewPrefab;
        [SerializeField] private GemAttachView gemAttachViewPrefab;

        [SerializeField] private SynthesisAnimation synthesisAnimation;

        [SerializeField] private GameObject closeButton;

        public enum PageType
        {
            None,
            Equip,
            Synthesis,
            Evolution,
            Gem,
            Storage,
        }
		
		/// <summary>
		/// Taken from MainScene in Awake; its Count is polled by both wait coroutines, which do not
		/// move on until it reaches zero.
		/// </summary>
		private DarkenStack darken;
        private CharShape model;

        /// <summary>
        /// Starts as None, so the first OnEnable*Tab call always passes its guard and builds a
        /// page.
        /// </summary>
        private PageType currentPageType;
        
        private EquipmentView equipView;
        private StorageView storageView;
        private SynthesisView synthesisView;
        private EvolutionView evolutionView;
        private ItemSaleView itemSaleView;
        private GemAttachView gemAttachView;

        /// <summary>
        /// True while the sale overlay is up. RefreshView clears it when leaving for a non-storage
        /// page; InitializeStorageView clears it after refreshing storage.
        /// </summary>
        private bool saleMode;

        /// <summary>
        /// Set once the max-level evolution tutorial has started, so the plain evolution tutorial
        /// is not also started while this window lives.
        /// </summary>
        private bool  tutorialEvoFusionFlag = false;

        void Awake()
        {
            darken = MainScene.Instance.Darken;
            modelProjector.gameObject.SetActive(true);

            // Both the close click and the Android back key go through the storage sync check
            // rather than closing directly, so unsent storage changes are sent first.
            UIMixedEventListener.Get(closeButton).SetClickOrAndroidback((obj) =>
            {
                CheckStorageSync();
            });

            CharManager charMgr = CharManager.Instance;
            if (charMgr != null && charMgr.OwnPlayer != null && charMgr.OwnPlayer.DressingEquipments != null)
            {
                // These handlers are removed again in OnDestroy under the same null checks.
                charMgr.OwnPlayer.DressingEquipments.onChangeUneffectivelyForDressingEquip += ShowUneffectivelyDressingForDressingEquip;
                charMgr.OwnPlayer.DressingEquipments.onChangeUneffectivelyForNormalEquip += ShowUneffectivelyDressingForNormalEquip;
            }

            // The gem tab stays hidden until its player flag is set; Reposition then closes the
            // gap in the grid.
            if (!TutorialFactory.IsPlayerFlag(SolteRex.PlayerFlag.GEM_TAB_OPEN))
            {
                var gemTab = tabsRootObject.FindChildAs<RadioButton>("04_Gem");
                gemTab.gameObject.SetActive(false);
                tabsRootObject.GetComponent<UIGrid>().Reposition();
            }

            // Outside the town, lobby and party lobby only the equip tab is left visible.
            if (MainScene.IsTown() || MainScene.IsLobby() || MainScene.IsPartyLobby()) return;

            tabsRootObject.FindChildAs<RadioButton>("02_Synthesis").gameObject.SetActive(false);
            tabsRootObject.FindChildAs<RadioButton>("03_Evolution").gameObject.SetActive(false);
            tabsRootObject.FindChildAs<RadioButton>("04_Gem").gameObject.SetActive(false);
            tabsRootObject.FindChildAs<RadioButton>("05_Storage").gameObject.SetActive(false);
            tabsRootObject.GetComponent<UIGrid>().Reposition();
		}

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Item detail data is saved on every destroy of this window, whichever page was open.
            ItemDetailDataManager.Instance.Save();

            if (equipView != null)
            {
                equipView.ChangeHavingItemSaleMode -= InitializeItemSaleView;
            }

            if (storageView != null)
            {
                storageView.ChangeStorageItemSaleMode -= InitializeItemSaleView;
                storageView.OnRefresh -= RefreshStorageItemSlotTable;
			}

            CharManager charMgr = CharManager.Instance;
            if (charMgr != null && charMgr.OwnPlayer != null && charMgr.OwnPlayer.DressingEquipments != null)
            {
                charMgr.OwnPlayer.DressingEquipments.onChangeUneffectivelyForDressingEquip -= ShowUneffectivelyDressingForDressingEquip;
                charMgr.OwnPlayer.DressingEquipments.onChangeUneffectivelyForNormalEquip -= ShowUneffectivelyDressingForNormalEquip;
            }
		}

        /// <summary>
        /// Close path. Unlike the tab-switch overload, this one checks for a pending sync whenever
        /// the storage view exists, even if another page is showing. If storage was never opened,
        /// the window closes at once.
        /// </summary>
        private void CheckStorageSync()
        {
            if (storageView == null)
            {
                Close(null);
                return;
            }

            if (storageView != null && storageView.NeedSyncEquipments())
            {
                storageView.SendSyncEquipments();
                StartCoroutine(WaitCloseWindow());
            }
            else
            {
                Close(null);
            }
        }

        /// <summary>
        /// Polls once per frame until the darken stack is empty, then closes.
        /// </summary>
        private IEnumerator WaitCloseWindow()
        {
            while (darken.Count != 0)
            {
                yield return null;
            }
            
            Close(null);
        }

        /// <summary>
        /// Wraps the storage items in CharacterEquipments so the shared slot table can show storage
        /// contents with the storage capacity. It is only subscribed while the sale overlay is open
        /// on storage.
        /// </summary>
        private void RefreshStorageItemSlotTable(IEnumerable<ItemInstance> items, uint capacity)
        {
            itemSlotTable.Refresh(new CharacterEquipments(items), capacity);
        }

        /// <summary>
        /// Each tab handler returns early when its page is already current, so selecting the same
        /// tab again does not rebuild the page.
        /// </summary>
        void OnEnableEquipTab()
        {
            if (currentPageType == PageType.Equip) return;
            CheckStorageSync(PageType.Equip);
        }

        void OnEnableSynthesisTab()
        {
            if (currentPageType == PageType.Synthesis) return;
            CheckStorageSync(PageType.Synthesis);
        }

        void OnEnableEvolutionTab()
        {
            if (currentPageType == PageType.Evolution) return;
            CheckStorageSync(PageType.Evolution);
        }

        void OnEnableGemTab()
        {
            if (currentPageType == PageType.Gem) return;
            CheckStorageSync(PageType.Gem);
        }

        void OnEnableStorageTab()
        {
            if (currentPageType == PageType.Storage) return;
            CheckStorageSync(PageType.Storage);
        }

        /// <summary>
        /// Public entry point: resets the slot table, applies the saved equipment sort, then
        /// selects the given tab.
        /// </summary>
        public void SetTab(PageType type)
        {
            itemSlotTable.Initialize();
            ReflectEquipmentSort();
            SetEnableTab(type);
        }

        /// <summary>
        /// Expects one of the five named pages. It marks the matching radio button enabled from the
        /// start and selects it.
        /// </summary>
        private void SetEnableTab(PageType type)
        {
            RadioButton tab = null;
            switch (type)
            {
                case PageType.Equip:
                    tab = tabsRootObject.FindChildAs<RadioButton>("01_Equip");
                    break;
                case PageType.Synthesis:
                    tab = tabsRootObject.FindChildAs<RadioButton>("02_Synthesis");
                    break;
                case PageType.Evolution:
                    tab = tabsRootObject.FindChildAs<RadioButton>("03_Evolution");
                    break;
                case PageType.Gem:
                    tab = tabsRootObject.FindChildAs<RadioButton>("04_Gem");
                    break;
                case PageType.Storage:
                    tab = tabsRootObject.FindChildAs<RadioButton>("05_Storage");
                    break;
            }

            tab.startEnable = true;
            tab.Set(true);
        }

        /// <summary>
        /// A sync is only sent when leaving the storage page with pending changes; storageView is
        /// not null then, because InitializeStorageView has run. The page change waits until the
        /// darken stack empties.
        /// </summary>
        private void CheckStorageSync(PageType nextType)
        {
            if (currentPageType == PageType.Storage && storageView.NeedSyncEquipments())
            {
                storageView.SendSyncEquipments();
                StartCoroutine(WaitStorageSync(nextType));
            }
            else
            {
                RefreshView(nextType);
            }
        }

        /// <summary>
        /// Same wait as WaitCloseWindow, but ends by showing the next page instead of closing.
        /// </summary>
        private IEnumerator WaitStorageSync(PageType next)
        {
            while (darken.Count != 0)
            {
                yield return null;
            }

            RefreshView(next);
        }

        /// <summary>
        /// Central page switch. Order matters: the sale state is cleared first, then the overlay
        /// and the other pages are hidden, the storage refresh handler is removed, the target page
        /// is set up, the equip view learns the new page, and tutorials run last.
        /// </summary>
        private void RefreshView(PageType type)
        {
            // When leaving sale mode for storage, this reset is left to InitializeStorageView,
            // because storage must refresh its own table too.
            if (saleMode && type != PageType.Storage)
            {
                itemSlotTable.Refresh();
                saleMode = false;
            }

            currentPageType = type;

            if (itemSaleView != null)
            {
                itemSaleView.gameObject.SetActive(false);
            }

            if (equipView != null && type != PageType.Equip)
            {
                equipView.gameObject.SetActive(false);
            }

            if (synthesisView != null && type != PageType.Synthesis)
            {
                synthesisView.gameObject.SetActive(false);
            }

            if (evolutionView != null && type != PageType.Evolution)
            {
                evolutionView.gameObject.SetActive(false);
            }

            if (gemAttachView != null && type != PageType.Gem)
            {
                gemAttachView.gameObject.SetActive(false);
            }

            if(storageView != null && type != PageType.Storage)
            {
                storageView.gameObject.SetActive(false);
            }

            // Removes the subscription added by InitializeItemSaleView, so storage refreshes no
            // longer overwrite the shared slot table on other pages.
            if (storageView != null)
            {
                storageView.OnRefresh -= RefreshStorageItemSlotTable;
            }

            switch (type)
            {
                case PageType.Equip:
                    InitializeEquipView();
                    break;
                case PageType.Synthesis:
                    InitializeSynthesisView();
                    break;
                case PageType.Evolution:
                    InitializeEvolutionView();
                    break;
                case PageType.Gem:
                    InitializeGemAttachView();
                    break;
                case PageType.Storage:
                    InitializeStorageView();
                    break;
            }

            if (equipView != null)
            {
                equipView.SetCurrentPageType(currentPageType);
            }

            InventoryTutorial(type);
        }

        /// <summary>
        /// Only the equip page turns the projector's BoxCollider on; every other page and the sale
        /// overlay turn it off.
        /// </summary>
        private void ModelVierColliderEnabled(bool enabled)
        {
            modelProjector.GetComponent<BoxCollider>().enabled = enabled;
        }

        /// <summary>
        /// The equip page hides the Equipment category. If the table showed Equipment or nothing,
        /// it switches to Weapon; for example, coming from Synthesis (Equipment) shows Weapon here.
        /// </summary>
        private void InitializeEquipView()
        {
            ModelVierColliderEnabled(true);

            itemSlotTable.EnabledTab(ShowingType.Material, true);
            itemSlotTable.EnabledTab(ShowingType.Equipment, false);
            itemSlotTable.EnabledTab(ShowingType.Accesary, true);
            if (itemSlotTable.CurrentType == ShowingType.None || itemSlotTable.CurrentType == ShowingType.Equipment)
            {
                itemSlotTable.Refresh(ShowingType.Weapon);
            }

            if (equipView == null)
            {
                equipView = equipmentViewPrefab.InstantiateAsChildOf(pageRootObject);
                equipView.Initialize(itemSlotTable, modelProjector);
                // The equip view raises this event to open the sale overlay.
                equipView.ChangeHavingItemSaleMode += InitializeItemSaleView;
            }
            else
            {
                equipView.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Uses the same category rules as the equip page, with the model collider off.
        /// </summary>
        private void InitializeStorageView()
        {
            ModelVierColliderEnabled(false);

            itemSlotTable.EnabledTab(ShowingType.Material, true);
            itemSlotTable.EnabledTab(ShowingType.Equipment, false);
            itemSlotTable.EnabledTab(ShowingType.Accesary, true);
            if (itemSlotTable.CurrentType == ShowingType.None || itemSlotTable.CurrentType == ShowingType.Equipment)
            {
                itemSlotTable.Refresh(ShowingType.Weapon);
            }

            if (storageView == null)
            {
                storageView = storageViewPrefab.InstantiateAsChildOf(pageRootObject);
                storageView.Initialize(itemSlotTable);
                storageView.ChangeStorageItemSaleMode += InitializeItemSaleView;
            }
            else
            {
                storageView.gameObject.SetActive(true);
            }

            // Coming back from the sale overlay: the slot table and the storage view are refreshed
            // for the current category before sale mode is cleared.
            if (saleMode)
            {
                itemSlotTable.Refresh();
                storageView.Refresh(itemSlotTable.CurrentType);
                saleMode = false;
            }

            // Load runs on every visit, for the category now selected in the slot table.
            storageView.Load(itemSlotTable.CurrentType);
        }

        /// <summary>
        /// Synthesis and evolution enable all three categories and force Equipment. The None check
        /// is already covered by the != Equipment test.
        /// </summary>
        private void InitializeSynthesisView()
        {
            ModelVierColliderEnabled(false);

            itemSlotTable.EnabledTab(ShowingType.Material, true);
            itemSlotTable.EnabledTab(ShowingType.Equipment, true);
            itemSlotTable.EnabledTab(ShowingType.Accesary, true);
            if (itemSlotTable.CurrentType == ShowingType.None || itemSlotTable.CurrentType != ShowingType.Equipment)
            {
                itemSlotTable.Refresh(ShowingType.Equipment);
            }

            if (synthesisView == null)
            {
                synthesisView = synthesisViewPrefab.InstantiateAsChildOf(pageRootObject);
                synthesisView.Initialize(itemSlotTable, synthesisAnimation);
            }
            else
            {
                synthesisView.gameObject.SetActive(true);
            }
        }

        private void InitializeEvolutionView()
        {
            ModelVierColliderEnabled(false);

            itemSlotTable.EnabledTab(ShowingType.Material, true);
            itemSlotTable.EnabledTab(ShowingType.Equipment, true);
            itemSlotTable.EnabledTab(ShowingType.Accesary, true);
            if (itemSlotTable.CurrentType == ShowingType.None || itemSlotTable.CurrentType != ShowingType.Equipment)
            {
                itemSlotTable.Refresh(ShowingType.Equipment);
            }

            if (evolutionView == null)
            {
                evolutionView = evolutionViewPrefab.InstantiateAsChildOf(pageRootObject);
                evolutionView.Initialize(itemSlotTable);
            }
            else
            {
                evolutionView.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// The gem page shows only the Equipment category, with Material and Accessory turned off.
        /// </summary>
        private void InitializeGemAttachView()
        {
            ModelVierColliderEnabled(false);

            itemSlotTable.EnabledTab(ShowingType.Equipment, true);
            itemSlotTable.EnabledTab(ShowingType.Material, false);
            itemSlotTable.EnabledTab(ShowingType.Accesary, false);

            if (itemSlotTable.CurrentType == ShowingType.None || itemSlotTable.CurrentType != ShowingType.Equipment)
            {
                itemSlotTable.Refresh(ShowingType.Equipment);
            }

            if (gemAttachView == null)
            {
                gemAttachView = gemAttachViewPrefab.InstantiateAsChildOf(pageRootObject);
                gemAttachView.Initialize(itemSlotTable);
            }
            else
            {
                gemAttachView.gameObject.SetActive(true);
            }
        }
        
        /// <summary>
        /// Raised by the equip or storage view. saleMode is set before SaleTutorial, which checks
        /// it. Unlike the page setups, a None category is left as it is; only Equipment is switched
        /// to Weapon.
        /// </summary>
        private void InitializeItemSaleView()
        {
            ModelVierColliderEnabled(false);

            saleMode = true;
            itemSlotTable.EnabledTab(ShowingType.Material, true);
            itemSlotTable.EnabledTab(ShowingType.Equipment, false);
            itemSlotTable.EnabledTab(ShowingType.Accesary, true);

            SaleTutorial();

            if (itemSlotTable.CurrentType == ShowingType.Equipment)
            {
                itemSlotTable.Refresh(ShowingType.Weapon);
            }

            if (equipView != null)
            {
                equipView.gameObject.SetActive(false);
            }

            if (storageView != null)
            {
                storageView.gameObject.SetActive(false);
                // While selling from storage, storage refreshes are forwarded into the slot table;
                // the handler is removed on cancel and in RefreshView.
                storageView.OnRefresh += RefreshStorageItemSlotTable;
            }

            // The equip page sells from having items with the equipment sort; the storage page
            // refills the table from the storage contents and capacity with the storage sort.
            if (currentPageType == PageType.Equip)
            {
                ReflectEquipmentSort();
                itemSlotTable.Refresh();
            }
            else if(currentPageType == PageType.Storage)
            {
                ReflectStorageSort();
				itemSlotTable.Refresh(storageView.StorageItemTable.Equipments, storageView.StorageItemTable.Capacity);
            }

            if (itemSaleView == null)
            {
                itemSaleView = itemSaleViewPrefab.InstantiateAsChildOf(pageRootObject);
                itemSaleView.Initialize(itemSlotTable);
                // Registered only when the overlay is first created. Cancel removes the storage
                // forwarding, restores the equipment sort and the having items, then rebuilds the
                // page that was current.
                itemSaleView.CancelSaleMode += () => {
                    if (storageView != null)
                    {
                        storageView.OnRefresh -= RefreshStorageItemSlotTable;
                    }
                    
                    itemSaleView.gameObject.SetActive(false);
                    saleMode = false;
                    ReflectEquipmentSort();
                    itemSlotTable.Refresh();
                    RefreshView(currentPageType);
                };
            }
            else
            {
                itemSaleView.gameObject.SetActive(true);
            }

            itemSaleView.SetPageType(currentPageType);
        }

        /// <summary>
        /// Copies the saved non-storage sort settings (type, direction, whether locked items come
        /// first) into the slot table.
        /// </summary>
        private void ReflectEquipmentSort()
        {
            var data = ItemSortDataManager.Instance.OtherSortData;
            itemSlotTable.SetSortData(ItemSlotTable.SortMode.Other, data.sortType, data.ascending, data.prevailLockItem);
        }

        /// <summary>
        /// Same as ReflectEquipmentSort, but uses the storage sort settings and the Storage sort
        /// mode.
        /// </summary>
        private void ReflectStorageSort()
        {
            var data = ItemSortDataManager.Instance.StorageSortData;
            itemSlotTable.SetSortData(ItemSlotTable.SortMode.Storage, data.sortType, data.ascending, data.prevailLockItem);
        }

        private void ShowUneffectivelyDressingForDressingEquip()
        {
            OperationErrorWindowCreator.ChangedUneffectivelyForDressingEquip();
        }

        private void ShowUneffectivelyDressingForNormalEquip()
        {
            OperationErrorWindowCreator.ChangedUneffectivelyForNormalEquip();
        }

		/// <summary>
		/// Starts at most one tutorial per page change; the storage page has none.
		/// </summary>
		private void InventoryTutorial(PageType type)
        {
            switch (type)
            {
                case PageType.Equip:
                    // Equip tutorials only start after the armory-window tutorial flag is set. The
                    // attribute tutorial comes first when any weapon, armor or accessory has an
                    // attribute, and its break skips the rest of the chain.
                    if (TutorialFactory.IsPlayerFlag(SolteRex.PlayerFlag.ARMORY_WINDOW_OPEN_TUT))
                    {
                        if (!TutorialFactory.IsPlayerFlag(SolteRex.PlayerFlag.ATTRIBUTE_COMPLETION_REPORT))
                        {
                            if (IsExistAttributeItem(COwnPlayerData.Instance.HavingItems.Weapons) ||
                                IsExistAttributeItem(COwnPlayerData.Instance.HavingItems.Armors) ||
                                IsExistAttributeItem(COwnPlayerData.Instance.HavingItems.Accessories))
                            {
                                TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.ATTRIBUTE);
                                break;
                            }
                        }

                        // Otherwise the first match in the chain runs: sell (when the slot table
                        // reports IsEnter false), then max-level evolution, then plain evolution.
                        if (!TutorialFactory.IsPlayerFlag(SolteRex.PlayerFlag.SELL_COMPLETION_REPORT) &&
                            !itemSlotTable.IsEnter())
                        {
                            TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.SELL);
                        }
                        else if (!TutorialFactory.IsPlayerFlag(SolteRex.PlayerFlag.FUSION_COMPLETION_REPORT) &&
                            CheckHavingEvolvableEquipment(true))
                        {
                            TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.GET_MAXLEVEL_EVOFUSION_ITEM);
                            tutorialEvoFusionFlag = true;
                        }
                        else if (!TutorialFactory.IsPlayerFlag(SolteRex.PlayerFlag.EVO_COMPLETION_REPORT) &&
                           CheckHavingEvolvableEquipment() && !tutorialEvoFusionFlag)
                        {
                            TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.GET_EVOFUSION_ITEM);
                        }

                    }
                    break;
                case PageType.Synthesis:
                    if (!TutorialFactory.IsPlayerFlag(SolteRex.PlayerFlag.SYNTHESIS_WINDOW_OPEN_TUT))
                    {
                        TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.SYNTHESIS_WINDOW);
                    }
                    break;
                case PageType.Evolution:
                    if (!TutorialFactory.IsPlayerFlag(SolteRex.PlayerFlag.EXECUTE_EVOFUSION_WINDOW_TUT))
                    {
                        TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.EVOFUSION_WINDOW);
                    }
                    break;
                case PageType.Gem:
                    if (!TutorialFactory.IsPlayerFlag(SolteRex.PlayerFlag.EXECUTE_GEM_WINDOW_TUT))
                    {
                        TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.GEM_WINDOW);
                    }
                    break;
            }
        }

        /// <summary>
        /// Starts the sell-window tutorial only while sale mode is on and its flag is not yet set.
        /// </summary>
        private void SaleTutorial()
        {
            if (saleMode)
            {
                if (!TutorialFactory.IsPlayerFlag(SolteRex.PlayerFlag.ITEM_SALE_WINDOW_OPEN_TUT))
                    TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.SELL_WINDOW);
            }
        }

        /// <summary>
        /// Scans having items, then equipped items, then sub-equipments, and returns on the first
        /// match. Success always counts; when needMaxLevel is false, Failed_NotEnoughLevel also
        /// counts. So an item that fails only on level makes this true for the default call but not
        /// for CheckHavingEvolvableEquipment(true).
        /// </summary>
        public bool CheckHavingEvolvableEquipment(bool needMaxLevel = false)
        {
            foreach (ItemInstance item in COwnPlayerData.Instance.HavingItems.HavingItem)
            {
                EvoFusionHelper.BaseEquipmentSetResult result = EvoFusionHelper.CheckBaseEquipmentQualification(item);
                
                if (result == EvoFusionHelper.BaseEquipmentSetResult.Success)
                {
                    return true;
                }
                else if (!needMaxLevel)
                {
                    if (result == EvoFusionHelper.BaseEquipmentSetResult.Failed_NotEnoughLevel)
                    {
                        return true;
                    }
                }
            }
            // The same test, applied to the values of the equipped-items map.
            foreach (var kv in COwnPlayerData.Instance.EquippingItemData.Equipments)
            {
                EvoFusionHelper.BaseEquipmentSetResult result = EvoFusionHelper.CheckBaseEquipmentQualification(kv.Value);

                if (result == EvoFusionHelper.BaseEquipmentSetResult.Success)
                {
                    return true;
                }
                else if (!needMaxLevel)
                {
                    if (result == EvoFusionHelper.BaseEquipmentSetResult.Failed_NotEnoughLevel)
                    {
                        return true;
                    }
                }
            }
            // Sub-equipment entries wrap the item, so the check uses item.Item.
            foreach (var item in CharManager.Instance.OwnPlayer.SubEquipments.AllSubEquipments)
            {
                EvoFusionHelper.BaseEquipmentSetResult result = EvoFusionHelper.CheckBaseEquipmentQualification(item.Item);

                if (result == EvoFusionHelper.BaseEquipmentSetResult.Success)
                {
                    return true;
                }
                else if (!needMaxLevel)
                {
                    if (result == EvoFusionHelper.BaseEquipmentSetResult.Failed_NotEnoughLevel)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// True when any item has an attack attribute, or any of its slot bonus effects falls in
        /// the enum range from AttrAtk_Fire to AttrAtk_Wind, which relies on
        /// those values being declared next to each other.
        /// </summary>
        public bool IsExistAttributeItem(Dictionary<ValueWrapper<int>, ItemInstance> items)
        {
            // Returns true at the first matching item; an empty dictionary gives false.
            return items.Values.Any(item =>
            {
                if (item.SrcData.AttributeAtkKind != SolteRex.e_AttributeKind.None) return true;

                return item.EquipmentSlots.Any(s => s.BonusEffect.Effects.Any(e => e.Src.Effect >= SolteRex.e_MagicEffect.AttrAtk_Fire
                    && e.Src.Effect <= SolteRex.e_MagicEffect.AttrAtk_Wind));
            });
        }
    }
} // namespace Inventory
