/*
 * Drives an equipment evolution-fusion screen in which the player picks a base item from the
 * inventory, fills the required material slots, previews the outcome and sends the fusion request.
 * Awake builds every child view from its prefab and wires the views' events to handlers here,
 * while EvoFusionController holds the actual base and material selection. Each change is tried on
 * the controller first, and the views are updated only when it accepts. The viewMode field moves
 * from BaseEquipmentSelect to MaterialsSelect once a base is set, then to ResultPrediction when
 * every material slot is filled, and back again on removals. The server reply arrives through a
 * controller event, and closing the success view resets the whole window.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using Aiming.IteratorTasks;
using SolteRex;

namespace EvoFusion
{
	[RequireComponent (typeof(UIPanel))]
	public class EvoFusionWindow : Window {

		/// <summary>
		/// Which inventory list is visible: WeaponBag and ArmorBag both use the one
		/// equipmentBagView with different contents, while EquipItem shows equipItemView.
		/// </summary>
		enum ItemViewCategory {
			WeaponBag,
			ArmorBag,
			EquipItem,
		}

		/// <summary>
		/// The three stages of the fusion flow; SetViewMode shows or hides panels and clears
		/// selections for each stage.
		/// </summary>
		enum ViewMode {
			BaseEquipmentSelect,
			MaterialsSelect,
			ResultPrediction,
		}

		#region prefab
		[SerializeField]
		private EquipItemView equipItemViewPrefab;
		[SerializeField]
		private EquipmentBagView equipmentBagViewPrefab;
		[SerializeField]
		private ItemInformationView itemInformationViewPrefab;
		[SerializeField]
		private EvoBaseEquipmentView evoBaseEquipmentViewPrefab;
		[SerializeField]
		private EvoRequiredMaterialsView evoRequiredMaterialsViewPrefab;
		[SerializeField]
		private EvoResultPredictionView evoResultPredictionViewPrefab;
		[SerializeField]
		private EvoResultView evoResultViewPrefab;
		[SerializeField]
		private ItemFullNameView itemFullNameViewPrefab;
		[SerializeField]
		private EvoPreviewMaterialsView evoPreviewMaterialsViewPrefab;
		#endregion

		#region inspector
		[SerializeField]
		private UIButton closeButton;
		[SerializeField]
		private UIImageButton itemShortcutWindowButton;

		[SerializeField]
		private GameObject inventoryPanel;

		[SerializeField]
		private GameObject evoItemSettingPanel;

		[SerializeField]
		private GameObject evoResultPredictionPanel;

		[SerializeField]
		private BoxCollider dropToRemoveItemSettingArea;
		#endregion

		#region position
		/// <summary>
		/// Local positions given to the views that are instantiated in Awake, each applied right
		/// after its view is created.
		/// </summary>
		public Vector3 equipItemViewPosition;
		public Vector3 equipmentBagViewPosition;
		public Vector3 itemInformationViewPosition;
		public Vector3 evoBaseEquipmentViewPosition;
		public Vector3 evoRequiredMaterialsViewPosition;
		public Vector3 evoResultPredictionViewPosition;
		public Vector3 itemFullNameViewPosition;
		public Vector3 evoPreviewMaterialsViewPosition;
		#endregion

		#region fild
		private EquipItemView equipItemView;
		private EquipmentBagView equipmentBagView;
		private ItemInformationView itemInformationView;
		private EvoBaseEquipmentView evoBaseEquipmentView;
		private EvoRequiredMaterialsView requiredMaterialsView;
		private EvoResultPredictionView evoResultPredictionView;
		private ItemFullNameView itemFullnameView;
		private EvoPreviewMaterialsView evoPreviewMaterialsView;

		/// <summary>
		/// Holds the base equipment and material selections that the handlers consult before
		/// changing any view.
		/// </summary>
		private EvoFusionController evoController = new EvoFusionController();

		/// <summary>
		/// Starts at the enum default, WeaponBag, which is why Start's switch to EquipItem passes
		/// the same-category early return in SetItemViewCategory.
		/// </summary>
		private ItemViewCategory itemViewCategory;
		private ViewMode viewMode;
		#endregion

		#region unity callback
		/// <summary>
		/// The inventory views must exist before the base-equipment and materials parts run,
		/// because those parts register the inventory slots as drop-to-remove areas.
		/// </summary>
		void Awake()
		{
			this.InitializeTitlebarPart();
			this.InitializeInventoryPart();
			this.InitializeItemInformationPart();
			this.InitializeBaseEquipmentPart();
			this.InitializeMaterialsListPart();
			this.InitializeResultPredictionPart();
			this.InitializeItemFullnameViewPart();
			this.InitializePreviewMaterialsView();

			// The fusion reply is handled only through this subscription; the request itself is
			// sent from the confirmation dialog in ShowComfirmEvoEquipment.
			this.evoController.OnReceiveEvoFusionResults += this.OnReceiveEvoFusionResults;
		}

		void Start()
		{
			// The prediction panel is hidden here, and SetViewMode below keeps it hidden because
			// the mode is BaseEquipmentSelect.
			this.evoResultPredictionPanel.SetActive(false);

			// Shows the equipped-items list first. Because itemViewCategory is still WeaponBag at
			// this point, the call is not skipped, so the bag view is hidden and the equip view
			// shown.
			this.SetItemViewCategory(ItemViewCategory.EquipItem);
			this.SetViewMode(ViewMode.BaseEquipmentSelect);

			// The tutorial runs only while the player flag is not yet set.
			if (false == TutorialFactory.IsPlayerFlag (PlayerFlag.FLAG_EVOFUSION_TUTORIAL)) {
				TutorialFactory.CreateAndRun (TutorialFactory.TutorialID.EVOFUSION_WINDOW);
			}
		}
		#endregion

		#region common
		/// <summary>
		/// A repeated request for the current category returns at once, so ShowWeapons or
		/// ShowArmors is not rerun and the views are not toggled again.
		/// </summary>
		private void SetItemViewCategory(ItemViewCategory category)
		{
			if (category == this.itemViewCategory)
				return;

			this.itemViewCategory = category;

			// EquipItem has no case here, because its list lives in a separate view that is only
			// made visible below.
			switch(this.itemViewCategory) {
			case ItemViewCategory.WeaponBag:
				this.equipmentBagView.ShowWeapons();
				break;
			case ItemViewCategory.ArmorBag:
				this.equipmentBagView.ShowArmors();
				break;
			}//swtich


			var isEquipBagView = (ItemViewCategory.EquipItem == this.itemViewCategory);
			this.equipmentBagView.gameObject.SetActive(isEquipBagView == false);
			this.equipItemView.gameObject.SetActive(isEquipBagView);
		}

		/// <summary>
		/// Has no same-mode guard, so setting the current mode again still clears the inventory
		/// selections and refreshes slot status.
		/// </summary>
		private void SetViewMode(ViewMode toMode)
		{
			this.viewMode = toMode;

			switch(this.viewMode) {
			case ViewMode.BaseEquipmentSelect:
			case ViewMode.MaterialsSelect:
				this.inventoryPanel.SetActive(true);
				this.evoResultPredictionPanel.SetActive(false);
				this.equipmentBagView.ClearSelectedSlots();
				this.equipItemView.ClearSelectedSlots();
				this.RefreshItemSlotStatus();

				// Entering material selection clears the preview list that belongs to the
				// base-selection stage and resets the settable-slot highlight. Going back to base
				// selection clears the required material slots instead.
				if(this.viewMode == ViewMode.MaterialsSelect) {
					this.evoPreviewMaterialsView.ClearRequiredMaterials();
					this.requiredMaterialsView.SetAllSettableMaterialsSlot(false);
				}
				else {
					this.requiredMaterialsView.ClearRequiredMaterials();
				}

				break;
			case ViewMode.ResultPrediction:
				// The prediction is built from the controller's current base, so this mode is
				// entered only after a base and all materials are set.
				this.evoResultPredictionView.Setup(this.evoController.BaseEquipment);
				this.evoResultPredictionPanel.SetActive(true);
				this.inventoryPanel.SetActive(false);
				this.requiredMaterialsView.SetAllSettableMaterialsSlot(false);
				break;
			}//switch
		}

		/// <summary>
		/// Clears the controller directly, without the confirmation used by RemoveBaseEquipment,
		/// and then reloads both inventory lists so they show the items as they are after fusion.
		/// </summary>
		private void ResetWindow()
		{
			this.evoController.RemoveBaseEquipment();
			this.evoBaseEquipmentView.RemoveBaseEquipment();
			this.requiredMaterialsView.ClearRequiredMaterials();
			this.SetViewMode(ViewMode.BaseEquipmentSelect);
			this.itemInformationView.ClearEquipmentInformation();

			this.equipItemView.RefreshItemData();
			this.equipmentBagView.RefreshItemData();
		}

		/// <summary>
		/// Pop balances the Darken.Push done when the request was sent. It comes before the result
		/// check so the screen is undarkened on both success and error.
		/// </summary>
		private void OnReceiveEvoFusionResults(GmsvReplyEvoFusionExecute param)
		{
			MainScene.Instance.Darken.Pop ();

			if (param.result == e_EvoFusionExecuteResult.Success) {
				this.evoResultViewPrefab.InstantiateShowAsync (this.gameObject, this.evoController.BaseEquipment, param.addedBonusEffects, param.isEffectiveBonusEffect).OnComplete(
					t => {
						// Places the result view 50 units in front of this window's local z, the
						// same offset CreateCommonWindow gives its dialogs.
						t.Result.transform.localPosition = new Vector3(0f, 0f, transform.localPosition.z - 50f);
						t.Result.OnCloseWindow += () => this.ResetWindow();
					}
				).Start(new CoroutineRunner(this));
			}
			else {
				this.ShowErrorMessageFromServer(param.result);
			}
		}
		#endregion

		#region title bar part
		/// <summary>
		/// The close button also reacts to the Android back key through SetClickOrAndroidback.
		/// </summary>
		private void InitializeTitlebarPart()
		{
			UIClickListener.Get (this.itemShortcutWindowButton.gameObject).onClick += this.OnClickOpenItemManageWindowButton;
			UIMixedEventListener.Get (this.closeButton.gameObject).SetClickOrAndroidback (this.OnClickCloseButton);
		}

		private void OpenItemManageWindow ()
		{
			// The shortcut window's EvoFusion button is disabled because this window is already
			// open.
			var window = MainScene.Instance.OpenItemShortcutWindow ();
			window.DisableButton (ItemShortcutWindow.ItemWindow.EvoFusion);
			window.OnOpenNewWindow += () => {
				// When another window is opened from the shortcut list, this window closes first,
				// unless a slot is being dragged, in which case nothing happens.
				if(this.IsExistDraggingSlot()) return;
				this.Close(null);
				window.OpenSelectingWindow();
			};
		}
		
		/// <summary>
		/// With a base set, the player must confirm first, because leaving resets the window and
		/// drops the current selection. With nothing set, the shortcut window opens at once.
		/// </summary>
		private void OnClickOpenItemManageWindowButton (GameObject go)
		{
			if(this.IsExistDraggingSlot()) return;

			if(this.evoController.IsSetBaseEquipment) {
				string title = EvoMessage.CloseWindowTitle;
				string message = EvoMessage.CloseWindowAttention;
				CommonWindow.ButtonCreateParam[] buttons = new CommonWindow.ButtonCreateParam[] {
					new CommonWindow.ButtonCreateParam {
						text = EvoMessage.CloseWindowConfirm,
							onButtonClicked = w => {
							this.ResetWindow();
							this.OpenItemManageWindow();
							w.CloseDestroyDialogBackground();
						}
					},
					new CommonWindow.ButtonCreateParam {
						text = EvoMessage.CloseWindowCancel,
							onButtonClicked = w => w.CloseDestroyDialogBackground()
					},
				};

				this.CreateCommonWindow(title, message, buttons.ToList());
			}
			else {
				this.OpenItemManageWindow();
			}
		}
		
		/// <summary>
		/// Uses a different confirm path from the shortcut button: this one destroys the window
		/// instead of resetting it.
		/// </summary>
		private void OnClickCloseButton (GameObject go)
		{
			// 保険合成ウィンドウを閉じる前に確認ウィンドウを開く
			if(this.evoController.IsSetBaseEquipment) {
				this.ShowConfirmCloseWindow();
			}
			else {
				this.Close(null);
			}
		}
		#endregion

		#region item list part
		/// <summary>
		/// Both inventory views share the same checker and event handlers, so the window treats
		/// weapon, armor and equipped lists alike apart from the checks on itemViewCategory.
		/// </summary>
		private void InitializeInventoryPart()
		{
			this.equipItemView = this.equipItemViewPrefab.InstantiateAsChildOf<EquipItemView>(this.inventoryPanel);
			this.equipItemView.transform.localPosition = this.equipItemViewPosition;

			this.equipmentBagView = this.equipmentBagViewPrefab.InstantiateAsChildOf<EquipmentBagView>(this.inventoryPanel);
			this.equipmentBagView.transform.localPosition = this.equipmentBagViewPosition;


			this.equipItemView.FadingRedSlotChecker += this.CheckFadingRedSlot;
			this.equipmentBagView.FadingRedSlotChecker += this.CheckFadingRedSlot;
			this.equipItemView.ItemSlotSetTypeChecker += this.CheckItemSlotSetType;
			this.equipmentBagView.ItemSlotSetTypeChecker += this.CheckItemSlotSetType;

			this.equipmentBagView.OnSelectItemSlot += this.OnSelectItemSlotInInventoryPanel;
			this.equipItemView.OnSelectItemSlot += this.OnSelectItemSlotInInventoryPanel;
			this.equipmentBagView.OnDoubleClickItemSlot += this.OnDoubleClickItemSlotInInventoryPanel;
			this.equipItemView.OnDoubleClickItemSlot += this.OnDoubleClickItemSlotInInventoryPanel;

			this.equipItemView.OnPageChange += this.OnPageChange;
			this.equipmentBagView.OnPageChange += this.OnPageChange;
		}

		/// <summary>
		/// Returns true when an unlocked, non-empty slot holds an item that cannot be used in the
		/// current stage. In base selection, that means the item fails the base qualification. In
		/// material selection, it means the item is not one of the required materials.
		/// ResultPrediction always yields false.
		/// </summary>
		private bool CheckFadingRedSlot(ItemSlot slot)
		{
			if(null == slot || slot.Item == null)
				return false;
			
			if(slot.Lock)
				return false;

			switch(this.viewMode) {
			case ViewMode.BaseEquipmentSelect:
				return (EvoFusionHelper.BaseEquipmentSetResult.Success != EvoFusionHelper.CheckBaseEquipmentQualification(slot.Item) );
			case ViewMode.MaterialsSelect:
				return (false == this.evoController.CheckIsRequiredMaterials(slot.Item) );
			}//switch
			
			return false;
		}

		/// <summary>
		/// Tells a slot whether its item is the current base or a chosen material, matched by
		/// UniqueId. Empty or locked slots, and every slot while no base is set, get None.
		/// </summary>
		private ItemSlot.e_SetType CheckItemSlotSetType(ItemSlot slot)
		{
			if(null == slot || slot.Item == null)
				return ItemSlot.e_SetType.None;
			
			if(slot.Lock)
				return ItemSlot.e_SetType.None;
			
			if(this.evoController.IsSetBaseEquipment == false)
				return ItemSlot.e_SetType.None;

			if(this.evoController.BaseEquipment.UniqueId == slot.Item.UniqueId)
				return ItemSlot.e_SetType.Base;
			
			if(this.evoController.CheckIsSelectedMaterials(slot.Item))
				return ItemSlot.e_SetType.Material;
			
			return ItemSlot.e_SetType.None;
		}

		/// <summary>
		/// Refreshes only the page currently open in the visible view. Hidden lists are refreshed
		/// when a tab switch calls this again.
		/// </summary>
		private void RefreshItemSlotStatus()
		{
			if(this.itemViewCategory == ItemViewCategory.EquipItem) this.equipItemView.RefreshNowOpenPageItemSlotStatus();
			else this.equipmentBagView.RefreshNowOpenPageItemSlotStatus();
		}

		/// <summary>
		/// Used as a guard by the tab, page, double-click and window-switch handlers so that input
		/// is ignored while any of the four views is in the middle of a drag.
		/// </summary>
		public bool IsExistDraggingSlot()
		{
			return this.equipItemView.IsExistDraggingSlot()
					|| this.equipmentBagView.IsExistDraggingSlot()
					|| this.evoBaseEquipmentView.IsDragging
					|| this.requiredMaterialsView.IsExistDraggingSlot();
		}
		/// <summary>
		/// The weapon and armor tab handlers differ only in the category they set. Both pass the
		/// bag view's current slot on to the information, settable-slot and preview views.
		/// </summary>
		private void OnEnableWeaponTab()
		{
			if(this.IsExistDraggingSlot()) return;

			this.SetItemViewCategory(ItemViewCategory.WeaponBag);
			this.RefreshItemSlotStatus();

			this.itemInformationView.SetEquipmentInformation(this.equipmentBagView.CurrentSelectedSlot);
			if(this.viewMode == ViewMode.MaterialsSelect) this.requiredMaterialsView.RefreshSettableMaterialsSlot(this.equipmentBagView.CurrentSelectedSlot);
			this.SetDisplayPreviewMaterialsList(this.equipmentBagView.CurrentSelectedSlot);
		}

		private void OnEnableArmorTab()
		{
			if(this.IsExistDraggingSlot()) return;

			this.SetItemViewCategory(ItemViewCategory.ArmorBag);
			this.RefreshItemSlotStatus();

			this.itemInformationView.SetEquipmentInformation(this.equipmentBagView.CurrentSelectedSlot);
			if(this.viewMode == ViewMode.MaterialsSelect) this.requiredMaterialsView.RefreshSettableMaterialsSlot(this.equipmentBagView.CurrentSelectedSlot);
			this.SetDisplayPreviewMaterialsList(this.equipmentBagView.CurrentSelectedSlot);
		}

		private void OnEnableEquipTab()
		{
			if(this.IsExistDraggingSlot()) return;

			this.SetItemViewCategory(ItemViewCategory.EquipItem);
			this.RefreshItemSlotStatus();

			this.itemInformationView.SetEquipmentInformation(this.equipItemView.CurrentSelectedSlot);
			// Equipped items are never accepted as materials, since SetMaterials rejects them, so
			// no slot is given for the settable-slot check.
			if(this.viewMode == ViewMode.MaterialsSelect) this.requiredMaterialsView.RefreshSettableMaterialsSlot(default(ItemSlot));
			this.SetDisplayPreviewMaterialsList(this.equipItemView.CurrentSelectedSlot);
		}

		/// <summary>
		/// Clearing selections in the base and material views keeps only one selected slot on the
		/// whole screen at a time.
		/// </summary>
		private void OnSelectItemSlotInInventoryPanel(ItemSlot currentSlot)
		{
			this.itemInformationView.SetEquipmentInformation(currentSlot);

			this.evoBaseEquipmentView.ClearSelectedSlots();
			this.requiredMaterialsView.ClearSelectedSlots();

			if(this.viewMode == ViewMode.MaterialsSelect) {
				// 保険合成素材スロット欄が開かれていて、要素材アイテム一覧タブが開かれていれば、
				// 要素材アイテム一覧欄は選択スロットのアイテムによって変化する
				if(this.itemViewCategory != ItemViewCategory.EquipItem) {
					this.requiredMaterialsView.RefreshSettableMaterialsSlot(currentSlot);
				}
				// 要装備アイテム一覧装備欄を開いた場合は、装備しているアイテムの
				// 変更というのはできないので、特に処理なし
			}
			
			this.SetDisplayPreviewMaterialsList(currentSlot);
		}

		/// <summary>
		/// Ignored during a drag, so the information and preview panels do not switch to a new page
		/// mid-drag.
		/// </summary>
		private void OnPageChange(ItemSlot currentSlot)
		{
			if(this.IsExistDraggingSlot()) return;

			this.itemInformationView.SetEquipmentInformation(currentSlot);
			this.SetDisplayPreviewMaterialsList(currentSlot);
		}

		/// <summary>
		/// Each double-click does one thing only. With no base set, it makes the item the base. On
		/// the base item itself, it removes the base. Otherwise, in a bag tab, it takes the item
		/// out if it is already a material, or puts it into the first suitable material slot. In
		/// the equipped tab with a base set, it does nothing.
		/// </summary>
		private void OnDoubleClickItemSlotInInventoryPanel(ItemSlot currentSlot)
		{
			if(this.IsExistDraggingSlot()) return;

			if(null == currentSlot || currentSlot.Item == null)
				return;
			if(currentSlot.Lock)
				return;
			
			// 保険合成のアイテムがまだ設定されていない場合は、要装備アイテムとしてそのアイテムを設定する
			// ベース装備をダブルクリックした場合は、ベース装備の設定を解除する
			if(this.evoController.IsSetBaseEquipment == false)
				this.SetBaseEquipment(currentSlot);
			else if(this.evoController.BaseEquipment.UniqueId == currentSlot.Item.UniqueId)
				this.RemoveBaseEquipment();
			else if (this.itemViewCategory != ItemViewCategory.EquipItem) {
				uint materialsIndex = 0;
			
				// 選択されたアイテムが、合成素材としてセットされている場合（合成素材欄にあるアイテムをダブルクリックした場合）、
				if(this.evoController.CheckIsSelectedMaterials(currentSlot.Item)) {
					// If the controller cannot find a slot index, the double-click is dropped
					// without any message.
					if(!this.evoController.TryGetMaterialsSlotIndex(currentSlot.Item, out materialsIndex)) return;
					this.RemoveMaterials(materialsIndex);
				}
				// 選択されたアイテムが、合成素材としてセットされていない場合
				else {
					if(!this.evoController.TryGetSuitableMaterialsSlotIndex(currentSlot.Item, out materialsIndex)) return;
					this.SetMaterials(materialsIndex, currentSlot);
				}
			}
		}
		#endregion	//region item list part

		#region selected item information part
		private void InitializeItemInformationPart()
		{
			this.itemInformationView = this.itemInformationViewPrefab.InstantiateAsChildOf<ItemInformationView>(this.inventoryPanel);
			this.itemInformationView.transform.localPosition = this.itemInformationViewPosition;
		}
		#endregion

		#region equip item setting part
		private void InitializeBaseEquipmentPart()
		{
			this.evoBaseEquipmentView = this.evoBaseEquipmentViewPrefab.InstantiateAsChildOf<EvoBaseEquipmentView>(this.evoItemSettingPanel);
			this.evoBaseEquipmentView.transform.localPosition = this.evoBaseEquipmentViewPosition;

			this.evoBaseEquipmentView.OnSelectItemSlot += this.OnSelectItemSlotInBaseEquipmentView;
			this.evoBaseEquipmentView.OnDropToSetBaseEquipment += currentSlot => this.SetBaseEquipment(currentSlot);
			this.evoBaseEquipmentView.OnDropToRemoveBaseEquipment += this.OnRemoveBaseEquipment;
			this.evoBaseEquipmentView.OnDoubleClickToRemoveBaseEquipment += this.OnRemoveBaseEquipment;

			
			// Dropping the base on the shared removal area or on any inventory slot counts as
			// removing it.
			this.evoBaseEquipmentView.SetDropToRemoveBaseEquipmentArea(this.dropToRemoveItemSettingArea);

			this.evoBaseEquipmentView.SetDropToRemoveBaseEquipmentArea(this.equipmentBagView.slots);
			this.evoBaseEquipmentView.SetDropToRemoveBaseEquipmentArea(this.equipItemView.slots);
		}

		/// <summary>
		/// Dropping or double-clicking the current base again is ignored, because SetType is
		/// already Base.
		/// </summary>
		private void SetBaseEquipment(ItemSlot itemSlot)
		{
			if (null == itemSlot || itemSlot.Item == null)
				return;

			if (itemSlot.SetType == ItemSlot.e_SetType.Base)
				return;

			// The controller validates the item. On failure, only a warning is shown and no view
			// changes.
			var result = evoController.SetBaseEquipment(itemSlot.Item);
			if (result != EvoFusionHelper.BaseEquipmentSetResult.Success) {
				this.ShowBaseEquipmentSetWarningWindow(result);
				return;
			}

			this.evoBaseEquipmentView.SetBaseEquipment(itemSlot.Item);
			// The required-material list comes from the controller after it accepts the base, so
			// it must be set before switching to MaterialsSelect.
			this.requiredMaterialsView.SetRequiredMaterials(evoController.RequiredMaterialsList, evoController.HavingMaterialsList);
			this.SetViewMode(ViewMode.MaterialsSelect);

			// 必要アイテムが手持ちのアイテムにあるかのチェック
			if(false == evoController.CheckHavingMaterialsInInventory()) this.ShowWarningWindow(EvoMessage.NotContainMaterialsTitle, EvoMessage.NotContainMaterialsMessage);

			// The missing-materials warning above does not undo the selection: the base stays set
			// and the sound still plays.
			SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
		}

		/// <summary>
		/// Does the removal with no confirmation. If the controller reports nothing to remove, the
		/// views are left as they are.
		/// </summary>
		private void DoRemoveBaseEquipment()
		{
			if(this.evoController.RemoveBaseEquipment() == false)
				return;

			this.evoBaseEquipmentView.RemoveBaseEquipment();
			this.requiredMaterialsView.ClearRequiredMaterials();
			this.SetViewMode(ViewMode.BaseEquipmentSelect);
			SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
		}

		/// <summary>
		/// Asks for confirmation only when materials are already chosen, because removing the base
		/// also discards them.
		/// </summary>
		private void RemoveBaseEquipment()
		{
			if(this.evoController.IsSetBaseEquipment == false)
				return;

			if(this.evoController.IsSetMaterials)
			{
				this.ShowConfirmRemoveBaseEquipment();					
			}
			else
			{
				this.DoRemoveBaseEquipment();
			}
		}
		
		private void OnSelectItemSlotInBaseEquipmentView(ItemSlot currentSlot)
		{
			this.itemInformationView.SetEquipmentInformation(currentSlot);
			this.equipmentBagView.ClearSelectedSlots();
			this.equipItemView.ClearSelectedSlots();
			this.requiredMaterialsView.ClearSelectedSlots();
		}

		/// <summary>
		/// Locked or empty slots cannot trigger removal. After removal, the information panel is
		/// cleared because the shown item is no longer selected.
		/// </summary>
		private void OnRemoveBaseEquipment(ItemSlot currentSlot)
		{
			if(null == currentSlot || currentSlot.Item == null)
				return;
			if(currentSlot.Lock)
				return;

			this.RemoveBaseEquipment();
			this.itemInformationView.ClearEquipmentInformation();
		}
		#endregion	//region equip item setting part

		#region materials list part
		private void InitializeMaterialsListPart()
		{
			this.requiredMaterialsView = this.evoRequiredMaterialsViewPrefab.InstantiateAsChildOf<EvoRequiredMaterialsView>(this.evoItemSettingPanel);
			this.requiredMaterialsView.transform.localPosition = this.evoRequiredMaterialsViewPosition;

			this.requiredMaterialsView.OnSelectItemSlot += this.OnSelectItemSlotInRequiredMaterialsView;
			this.requiredMaterialsView.OnDropItemToSetMaterials += (toMaterialsSlotNo, fromItemSlot) => this.SetMaterials(toMaterialsSlotNo, fromItemSlot);
			this.requiredMaterialsView.OnRemoveMaterials += this.OnRemoveMaterials;
			this.requiredMaterialsView.OnDropToRemoveMaterials += this.OnRemoveMaterials;

			// Materials share the same removal areas as the base: the common collider and every
			// inventory slot.
			this.requiredMaterialsView.SetDropToRemoveMaterialsArea(this.dropToRemoveItemSettingArea);

			this.requiredMaterialsView.SetDropToRemoveMaterialsArea(this.equipmentBagView.slots);
			this.requiredMaterialsView.SetDropToRemoveMaterialsArea(this.equipItemView.slots);

			this.requiredMaterialsView.OnClickAutoSelectMaterialsButton += this.OnClickAutoSelectMaterials;

			// 選択可能な素材スロットを表示するためのチェック処理
			this.requiredMaterialsView.SettableMaterialsSlotChecker += this.CheckIsSettableMaterialsSlot;

			this.requiredMaterialsView.OnPressToViewItemFullName += this.OnOpenItemFullNameView;
		}

		/// <summary>
		/// A slot counts as settable only when a base exists, the item is not the base itself, and
		/// the controller judges it suitable for that slot index.
		/// </summary>
		private bool CheckIsSettableMaterialsSlot(uint materialsIndex, ItemInstance item)
		{
			if(null == item) return false;
			if(false == this.evoController.IsSetBaseEquipment) return false;

			if(item.UniqueId == this.evoController.BaseEquipment.UniqueId) return false;

			return this.evoController.CheckIsSuitableMaterials(materialsIndex, item);
		}

		/// <summary>
		/// Rejects, with a warning, any item coming from the equipped list or the base item itself.
		/// An item that is already a material is moved between slots rather than added twice.
		/// </summary>
		private void SetMaterials(uint toMaterialsSlotNo, ItemSlot fromItemSlot)
		{
			if (null == fromItemSlot || fromItemSlot.Item == null)
				return;

			if (this.itemViewCategory == ItemViewCategory.EquipItem) {
				this.ShowWarningWindow(EvoMessage.DontSetMeterialsFromEquipItemTitle, EvoMessage.DontSetMeterialsFromEquipItemMessage);
				return;
			}

			if(fromItemSlot.Item.UniqueId == this.evoController.BaseEquipment.UniqueId) {
				this.ShowWarningWindow(EvoMessage.DontSetMeterialsFromBaseEquipmentTitle, EvoMessage.DontSetMeterialsFromBaseEquipmentMessage);
				return;
			}

			// 選択されたアイテムが、合成素材として他の合成素材欄にセットされている場合、
			if (this.evoController.CheckIsSelectedMaterials(fromItemSlot.Item)) {
				this.SetMaterialsFromMaterialsSlot(toMaterialsSlotNo, fromItemSlot);
			}
			// 選択されたアイテムが、合成素材として選ばれていない場合
			else {
				if(this.evoController.SetMaterials(toMaterialsSlotNo, fromItemSlot.Item)) {
					this.requiredMaterialsView.SetMaterials(toMaterialsSlotNo, fromItemSlot.Item);
					this.RefreshItemSlotStatus();
					// Filling the last empty slot moves the flow straight to result prediction.
					if(this.evoController.CheckIsSetAllMaterials()) {
						this.SetViewMode(ViewMode.ResultPrediction);
					}

					SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
				}
				else {
					this.ShowWarningWindow(EvoMessage.NotSuitableMaterialsTitle, EvoMessage.NotSuitableMaterialsMessage);
					return;
				}
			}
		}

		/// <summary>
		/// Finds the slot the item currently occupies and asks the controller to move it. The view
		/// follows only if both steps succeed.
		/// </summary>
		private void SetMaterialsFromMaterialsSlot(uint toMaterialsSlotNo, ItemSlot fromItemSlot)
		{
			if (null == fromItemSlot || fromItemSlot.Item == null)
				return;

			uint fromMaterialsSlotNo = 0;
			if (!this.evoController.TryGetMaterialsSlotIndex(fromItemSlot.Item, out fromMaterialsSlotNo)) return;

			if (!this.evoController.SetMaterialsFromMaterialsSlot(fromMaterialsSlotNo, toMaterialsSlotNo)) return;

			this.requiredMaterialsView.SetMaterialsFromMaterialsSlot(fromMaterialsSlotNo, toMaterialsSlotNo);
			this.RefreshItemSlotStatus();
			// Any change to the material slots drops an active prediction and returns to material
			// selection.
			if(this.viewMode == ViewMode.ResultPrediction) this.SetViewMode(ViewMode.MaterialsSelect);

			SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
		}

		/// <summary>
		/// The view and slot status change only after the controller confirms the slot held a
		/// material.
		/// </summary>
		private void RemoveMaterials(uint materialsSlot)
		{
			if(this.evoController.RemoveMaterials(materialsSlot) == false)
				return;
			
			this.requiredMaterialsView.RemoveMaterials(materialsSlot);
			this.RefreshItemSlotStatus();
			if(this.viewMode == ViewMode.ResultPrediction) this.SetViewMode(ViewMode.MaterialsSelect);

			SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
		}
		
		private void OnSelectItemSlotInRequiredMaterialsView(ItemSlot currentSlot)
		{
			this.itemInformationView.SetEquipmentInformation(currentSlot);
			this.equipmentBagView.ClearSelectedSlots();
			this.equipItemView.ClearSelectedSlots();
			this.evoBaseEquipmentView.ClearSelectedSlots();
		}

		private void OnRemoveMaterials(uint materialsIndex, ItemSlot slot)
		{
			if(null == slot || slot.Item == null)
				return;

			this.RemoveMaterials(materialsIndex);
			this.itemInformationView.ClearEquipmentInformation();
		}

		/// <summary>
		/// The material view is emptied and then rebuilt from the controller's MaterialsList, so
		/// the view mirrors the controller's state. The all-set check runs even when auto-select
		/// reports no change.
		/// </summary>
		private void OnClickAutoSelectMaterials()
		{
			if(this.evoController.IsSetBaseEquipment == false) {
				this.ShowWarningWindow(EvoMessage.NotEvoEquipmentTitle, EvoMessage.NotSettingBaseEquipmentMessage);
				return;
			}

			if(this.evoController.AutoSelectMaterials()) {
				this.RefreshItemSlotStatus();
				this.requiredMaterialsView.RemoveAllMaterials();
				this.requiredMaterialsView.SetMaterials(this.evoController.MaterialsList);

				SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
			}

			if(this.evoController.CheckIsSetAllMaterials()) {
				this.SetViewMode(ViewMode.ResultPrediction);
			}
		}
		#endregion //region materials list part

		#region result prediction part
		private void InitializeResultPredictionPart()
		{
			this.evoResultPredictionView = this.evoResultPredictionViewPrefab.InstantiateAsChildOf<EvoResultPredictionView>(this.evoResultPredictionPanel);
			this.evoResultPredictionView.transform.localPosition = this.evoResultPredictionViewPosition;

			this.evoResultPredictionView.OnClickEvoButton += this.OnClickToEvoFusion;
		}

		/// <summary>
		/// The money check happens before confirmation, so the confirmation dialog appears only
		/// when the fusion can be paid for.
		/// </summary>
		private void OnClickToEvoFusion()
		{
			if(false == this.evoController.CheckHaveEnoughMoneyForEvoFusion()) {
				this.ShowWarningWindow(EvoMessage.NotEnoughMoneyTitle, EvoMessage.NotEnoughMoneyMessage);
				return;
			}
			
			this.ShowComfirmEvoEquipment();
		}
		#endregion	//region result prediction part

		#region fullname view part
		private void InitializeItemFullnameViewPart()
		{
			this.itemFullnameView = this.itemFullNameViewPrefab.InstantiateAsChildOf<ItemFullNameView>(this.gameObject);
			this.itemFullnameView.transform.localPosition = this.itemFullNameViewPosition;
			this.itemFullnameView.gameObject.SetActive(false);

			this.itemFullnameView.OnClose += () => this.itemFullnameView.gameObject.SetActive(false);
		}

		/// <summary>
		/// At most one full-name popup is shown at a time, and none while the prediction is shown.
		/// </summary>
		private void OnOpenItemFullNameView(string itemName, e_ItemGrade grade)
		{
			if(this.itemFullnameView.gameObject.activeSelf)
				return;

			if(this.viewMode == ViewMode.ResultPrediction)
				return;

			this.itemFullnameView.Setup(itemName, grade);
			this.itemFullnameView.gameObject.SetActive(true);
		}
		#endregion

		#region preview materials view part
		private void InitializePreviewMaterialsView()
		{
			this.evoPreviewMaterialsView = this.evoPreviewMaterialsViewPrefab.InstantiateAsChildOf<EvoPreviewMaterialsView>(this.evoItemSettingPanel);
			this.evoPreviewMaterialsView.transform.localPosition = this.evoPreviewMaterialsViewPosition;
			// Assigned with = rather than +=, so this handler replaces whatever was attached to
			// the preview view before.
			this.evoPreviewMaterialsView.OnPressToViewItemFullName = this.OnOpenItemFullNameView;
		}

		/// <summary>
		/// The preview of materials for a hovered or selected item is shown only while a base is
		/// still being chosen.
		/// </summary>
		private void SetDisplayPreviewMaterialsList(ItemSlot slot)
		{
			if(this.viewMode != ViewMode.BaseEquipmentSelect) return;

			this.evoPreviewMaterialsView.SetPreviewMaterials(slot);
		}
		#endregion

		#region CommonWindow
		/// <summary>
		/// Dialogs sit 50 units in front of this window. They are created by a task run on the main
		/// scene's coroutine runner rather than this window's.
		/// </summary>
		private void CreateCommonWindow(string title, string message, List<CommonWindow.ButtonCreateParam> button)
		{
			CommonWindow.BasicDialogCreateParam p = new CommonWindow.BasicDialogCreateParam();
			p.parent = this.gameObject;
			p.offsetZ = transform.localPosition.z - 50f;
			p.title = title;
			p.mainText = message;
			p.buttons = button;
			p.buttonWidth = 150;

			CommonWindow.CreateAsync(p)
				.Start(new CoroutineRunner(MainScene.Instance));
		}

		private void ShowWarningWindow(string title, string message)
		{
			string t = title;
			string m = message;

			var buttons = new CommonWindow.ButtonCreateParam[]{
				new CommonWindow.ButtonCreateParam {
					text = EvoMessage.WarningCheckConfirm,
						onButtonClicked = w => w.CloseDestroyDialogBackground()
				}
			};

			this.CreateCommonWindow(t, m, buttons.ToList());
		}

		// ウィンドウを閉じて大丈夫かを確認するためのウィンドウを作る
		private void ShowConfirmCloseWindow()
		{
			string title = EvoMessage.CloseWindowTitle;
			string message = EvoMessage.CloseWindowAttention;

			var buttons = new CommonWindow.ButtonCreateParam[]{
				new CommonWindow.ButtonCreateParam {
					text = EvoMessage.CloseWindowConfirm,
					onButtonClicked = w => this.StartCoroutine(this.CloseDialogAsync<EvoFusionWindow>().OnComplete(_ => Destroy(gameObject)))
				},

				new CommonWindow.ButtonCreateParam {
					text = EvoMessage.CloseWindowCancel,
					onButtonClicked = w => w.CloseDestroyDialogBackground()
				}
			};

			this.CreateCommonWindow(title, message, buttons.ToList());
		}

		// 保険合成の要装備アイテム解除するためのウィンドウを作る
		private void ShowConfirmRemoveBaseEquipment()
		{
			string title = EvoMessage.RemoveBaseEquipmentConfirmationTitle;
			string message = EvoMessage.RemoveBaseEquipmentAttention;

			var buttons = new CommonWindow.ButtonCreateParam[]{
				new CommonWindow.ButtonCreateParam {
					text = EvoMessage.RemoveBaseEquipmentConfirm,
						onButtonClicked = w => {
						this.DoRemoveBaseEquipment();
						w.CloseDestroyDialogBackground();
					}
				},

				new CommonWindow.ButtonCreateParam {
					text = EvoMessage.RemoveBaseEquipmentCancel,
						onButtonClicked = w => w.CloseDestroyDialogBackground()
				}
			};

			this.CreateCommonWindow(title, message, buttons.ToList());
		}

		private void ShowComfirmEvoEquipment()
		{
			var title = EvoMessage.EvoConfirmationTitle;
			var message = EvoMessage.EvoAttention;

			// When a chosen material carries an attached gem, the gem warning replaces the normal
			// confirmation text.
			if (this.evoController.CheckHasAttachedGemInMaterialsItem ()) {
				title = EvoMessage.EvoAttentionGemAttachedTitle;
				message = EvoMessage.EvoAttentionGemAttached;
			}

			string t = title;
			string m = message;
			
			var buttons = new CommonWindow.ButtonCreateParam[]{
				new CommonWindow.ButtonCreateParam {
					text = EvoMessage.EvoConfirm,
						onButtonClicked = w => {
						// A successful send darkens the screen until OnReceiveEvoFusionResults
						// pops it. If the send fails, the window closes.
						if(this.evoController.SendRequestToEvoFusion()) {
							MainScene.Instance.Darken.Push ();
						}
						else {
							this.Close(null);
						}
						w.CloseDestroyDialogBackground();
					}
				},
				
				new CommonWindow.ButtonCreateParam {
					text = EvoMessage.EvoCancel,
						onButtonClicked = w => w.CloseDestroyDialogBackground()
				}
			};
			
			this.CreateCommonWindow(t, m, buttons.ToList());
		}

		/// <summary>
		/// The title and message come as a key-value pair. No dialog is shown if either string is
		/// empty.
		/// </summary>
		private void ShowBaseEquipmentSetWarningWindow(EvoFusionHelper.BaseEquipmentSetResult result)
		{
			var kvp = EvoMessage.GetBaseEquipmentSetWarningMessage(result);
			if(string.Empty == kvp.Key || string.Empty == kvp.Value) return;
			this.ShowWarningWindow(kvp.Key, kvp.Value);
		}

		private void ShowErrorMessageFromServer(e_EvoFusionExecuteResult result)
		{
			// For an UNSUPPORTED reply with a base set, the base item's SrcId is logged before the
			// message is shown.
			if(this.evoController.IsSetBaseEquipment && (result == e_EvoFusionExecuteResult.UNSUPPORTED)) {
				UnityEngine.Debug.LogError(string.Format("Evofusion (ItemSrcId : {0})", this.evoController.BaseEquipment.SrcId.ToString()));
			}

			var kvp = EvoMessage.GetErrorMessageFromServer(result);
			if(string.Empty == kvp.Key || string.Empty == kvp.Value) return;

			string title = kvp.Key;
			string message = kvp.Value;
			
			var buttons = new CommonWindow.ButtonCreateParam[]{
				new CommonWindow.ButtonCreateParam {
					// The only button closes this whole window, not just the dialog.
					text = EvoMessage.WarningCheckConfirm,
						onButtonClicked = w => this.Close(null)
				}
			};
			
			this.CreateCommonWindow(title, message, buttons.ToList());
		}
		#endregion
	}
}
