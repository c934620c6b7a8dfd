/*
 * Shows the player's owned and equipped items and lets the player rearrange, equip, unequip and
 * sell them across three view modes: main equipment, sub-equipment and dressing. Awake finds the
 * child controls and subscribes to shared item data and server messages, Start builds the
 * character model and wires the tutorial triggers, and OnDestroy removes the shared subscriptions
 * again. Each server request pushes the darken stack, and the handler for the matching reply pops
 * it, so the screen stays dimmed while a request is pending. Swapping two inventory slots marks
 * the window dirty; closing then sends every slot number to the server and closes only when the
 * sync reply arrives.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using SolteRex;

using Aiming.IteratorTasks;




/// <summary>
/// Unity adds a UIPanel whenever this component is added, so the window always has one.
/// </summary>
[RequireComponent(typeof(UIPanel))]
public class InventoryWindow : Window
{
	
	
	#region Fields
	
	
	/// <summary>
	/// Owned weapons and armors, keyed by slot number. Its ChangedItems event clears the current
	/// selection.
	/// </summary>
	private HavingItemData havingItems;
	
	
	/// <summary>
	/// Currently equipped items. Its ChangedItems event redraws the model, clears the selection and
	/// refreshes the status panel.
	/// </summary>
	private EquippingItemData equippingItems;
	
	
	/// <summary>
	/// Categories shown as tabs, set in the Inspector. Each one needs a child object named after
	/// the category plus "CategoryButton".
	/// </summary>
	[SerializeField]
	private List<e_ItemBoxType> categorys;
	
	
	/// <summary>
	/// Built in Awake from categorys, in the same order.
	/// </summary>
	private List<CategoryButton> categoryButtons;
	
	
	private EquippingSlotList equippingSlotList;
	
	
	[SerializeField]
	private ItemInfoPanel itemInfoPanelPrefab;
	
	
	/// <summary>
	/// Created under the ItemInfo child in Awake. It is shown and hidden together with
	/// magicInfoPanel, in opposite states.
	/// </summary>
	private ItemInfoPanel itemInfoPanel;
	
	
	[SerializeField]
	private MagicInfoPanel magicInfoPanelPrefab;
	
	
	private MagicInfoPanel magicInfoPanel;
	
	
	/// <summary>
	/// Flips between the item panel and the magic panel.
	/// </summary>
	private UILabelButton toggleItemInfoButton;

	
	[SerializeField]
	private StatusInfo statusInfoPrefab;
	
	/// <summary>
	/// Instantiated in Awake and refreshed whenever the equipped items change.
	/// </summary>
	private StatusInfo statusInfo;
	
	
	[SerializeField]
	private StatusStreamspecificInfo statusStreamspecificInfoPrefab;
	
	
	private StatusStreamspecificInfo statusStreamspecificInfo;
	
	
	private UISlicedSprite openStatusStreamspecificInfoButton;
	
	
	/// <summary>
	/// Created in Start on a new root GameObject; RefreshCharacterView rebuilds its shape.
	/// </summary>
	private CharShape model;
	
	#region for Sort
	private InventoryItemSlotTable itemSlotTable;
	/// <summary>
	/// The slot highlighted through OnSelectSlot. SelectionItemRemove deselects it and sets it back
	/// to null.
	/// </summary>
	private ItemSlot selectedSlot;
	#endregion
	
	#region for Sale
	[SerializeField]
	private ItemSale itemSalePrefab;
	
	[SerializeField]
	private Inventory.ItemSaleConfirmDialog itemSaleConfirmPrefab;
	
	
	/// <summary>
	/// Exists only in sale mode. OnSaleMode creates it and OnLiberateSaleMode destroys it.
	/// </summary>
	private ItemSale itemSale;
	#endregion
	
	
	#endregion
	
	
	
	#region Inner Fields
	
	/// <summary>
	/// Shared starting local position for both info panels.
	/// </summary>
	private readonly Vector3 infoPanelPosition = new Vector3(-96f, 1f, -10f);
	
	
	[SerializeField]
	private UISlicedSprite _StatusInfoFrameBlink;
	
	
	/// <summary>
	/// ステータスインフォメーションのフレームの明滅を取得します。
	/// </summary>
	public UISlicedSprite StatusInfoFrameBlink
	{
		get
		{
			return _StatusInfoFrameBlink;
		}
	}
	
	
	/// <summary>
	/// Its OnPreviousChangeMode event hides the left side before each mode switch.
	/// </summary>
	[SerializeField]
	private InventoryModeChanger modeChanger		= null;
	
	[SerializeField]
	private SysFontLabelMessageDataReader modeMessageDataReader;
	
	
	[SerializeField]
	private SubEquipmentView subEquipmentView		= null;
	
	[SerializeField]
	private DressingView dressingView				= null;
	
	
	/// <summary>
	/// サブ装備ビューを取得します。
	/// </summary>
	public SubEquipmentView SubEquipmentView
	{
		get
		{
			return subEquipmentView;
		}
	}
	
	
	/// <summary>
	/// 変装ビューのインスタンス？を取得します。
	/// </summary>
	public DressingView DressingView
	{
		get
		{
			return dressingView;
		}
	}
	
	
	/// <summary>
	/// 現在の表示モードを取得します。
	/// </summary>
	private ModeSelector.ViewMode CurrentViewMode { get; set; }
	
	
	/// <summary>
	/// The RotatingProjector child. Its Texture child and BoxCollider are switched to show or hide
	/// the character view.
	/// </summary>
	private GameObject projectorObject;
	
	#region for InventoryItemShortcutButton
	[SerializeField]
	private UIImageButton itemShortcutWindowButton;
	
	/// <summary>
	/// Set when the shortcut button opens the shortcut window. When this window closes, that
	/// window's selecting view is reopened.
	/// </summary>
	private ItemShortcutWindow		shortcutWindow;
	
	#endregion
	
	#region MenuButton
	private UIImageButton saleButton;
	private UIImageButton liberationButton;
	
	private UISysFontLabel	saleLabel;
	private UISysFontLabel	liberationLabel;
	#endregion

	/// <summary>
	/// True while the sale panel is open. It blocks opening the detailed stream info.
	/// </summary>
	private bool isSaleMode;
	/// <summary>
	/// Set when two inventory slots swap. It decides whether closing must sync slot numbers with
	/// the server first.
	/// </summary>
	private bool isDirty;

	/// <summary>
	/// Dims the screen over the ConnectionWaiter child. Each request pushes it and the matching
	/// reply handler pops it.
	/// </summary>
	private DarkenStack darken;
	
	/// <summary>
	/// These flags keep the sell and evolve/fusion tutorials from starting more than once in this
	/// window instance.
	/// </summary>
	private bool tutorialSellFlag;
	private bool tutorialEvoFusionFlag;
	
	/// <summary>
	/// Maps each sub-slot place to the window tutorial that ChangeMode runs for it. The
	/// SubSlotPlace keys convert implicitly to ValueWrapper.
	/// </summary>
	private Dictionary<ValueWrapper<SubSlotPlace>, TutorialFactory.TutorialID> subEquipmentTutorial = new Dictionary<ValueWrapper<SubSlotPlace>, TutorialFactory.TutorialID>
	{
		{ SubSlotPlace.Fourth, TutorialFactory.TutorialID.UNLOCK_FOURTH_SUB_EQUIPMENT_WINDOW },
		{ SubSlotPlace.Third, TutorialFactory.TutorialID.UNLOCK_THIRD_SUB_EQUIPMENT_WINDOW },
		{ SubSlotPlace.Second, TutorialFactory.TutorialID.UNLOCK_SECOND_SUB_EQUIPMENT_WINDOW },
		{ SubSlotPlace.First, TutorialFactory.TutorialID.SUB_EQUIPMENT_WINDOW },
	};
	
	
	#endregion
	
	
	#region Event
	
	
	/// <summary>
	/// 現在表示しているカテゴリーが変更された時に発生します。
	/// </summary>
	public event Action<e_ItemBoxType> OnChangeSelectCategory = _ => { };
	
	#endregion
	
	
	
	#region Methods
	
	
	/// <summary>
	/// Runs before Start. It wires data, UI and network handlers. The subscriptions on the shared
	/// item data, the network client and the dressing views are undone in OnDestroy.
	/// </summary>
	private void Awake()
	{
		#region Initialize Fields
		
		#region InitializeItems
		// Both data objects are global and outlive this window, so the handlers added here must be
		// removed in OnDestroy.
		havingItems = UnityExtensions.FindOrCreateGlobalGameObject<HavingItemData>(havingItems, "HavingItemData");
		this.havingItems.ChangedItems += this.SelectionItemRemove;
		equippingItems = UnityExtensions.FindOrCreateGlobalGameObject<EquippingItemData>(equippingItems, "EquippedItemData");
		this.equippingItems.ChangedItems += this.RefreshCharacterView;
		this.equippingItems.ChangedItems += this.SelectionItemRemove;
		#endregion
		#endregion
		
		#region Find Controls
		// ItemSlot
		itemSlotTable = this.gameObject.FindChildAs<InventoryItemSlotTable>("ItemSlotTable");
		// アイテム一覧の空きスロットにドロップされた(装備からの脱装を含む)
		itemSlotTable.OnDrop += (slot, droppedSlot) =>
		{
			// When both slots belong to the inventory table, the drop is a reorder and the items
			// swap. Otherwise the drop came from another slot list and is handled as unequipping.
			if (itemSlotTable.IsOwnSlot(slot) && itemSlotTable.IsOwnSlot(droppedSlot))
				OnDropToInventorySlot(slot, droppedSlot);
			else
				OnDropToInventorySlot(droppedSlot);
		};
		// アイテム一覧の空きスペースにドロップされた
		itemSlotTable.OnDropField += OnDropToInventorySlot;
		// アイテムスロットが選択された
		itemSlotTable.OnPress += OnSelectSlot;
		// ItemInfo
		this.itemInfoPanel = this.itemInfoPanelPrefab.InstantiateAsChildOf(this.transform.FindChildObject("ItemInfo"));
		this.itemInfoPanel.InitLocalPosition = infoPanelPosition;
		//魔法プレハブ追加
		this.magicInfoPanel = this.magicInfoPanelPrefab.InstantiateAsChildOf(this.transform.FindChildObject("ItemInfo"));
		this.magicInfoPanel.InitLocalPosition = infoPanelPosition;
		
		// Only the item panel starts visible. The toggle inverts both panels together, so they
		// alternate.
		this.magicInfoPanel.IsVisible = false;
		
		this.toggleItemInfoButton = this.gameObject.FindChildAs<UILabelButton>("ItemInfo", "ItemInfoButton");
		UIClickListener.Get(this.toggleItemInfoButton.gameObject).onClick += delegate
		{
			// Ignored during a drag, like most click handlers here, so panels and modes do not
			// change under a dragged icon.
			if (IsExistDraggingSlot())
			{
				return;
			}
			var label1 = this.gameObject.FindChildAs<UISysFontLabel>("ItemInfo", "ItemInfoButton", "MagicLabel");
			// The button shows the label of the panel it would switch to: MagicLabel while the
			// item panel is visible, ItemLabel while the magic panel is.
			label1.enabled = this.itemInfoPanel.IsVisible = !this.itemInfoPanel.IsVisible;
			var label = this.gameObject.FindChildAs<UISysFontLabel>("ItemInfo", "ItemInfoButton", "ItemLabel");
			label.enabled = this.magicInfoPanel.IsVisible = !this.magicInfoPanel.IsVisible;
			
		        // The button's label reference follows whichever label is now enabled.
		        if( label1.enabled )
		                this.toggleItemInfoButton.label = label1.gameObject;
		        else
		                this.toggleItemInfoButton.label = label.gameObject;
		        
		};
		
		// Global Equipping Part Slots.
		// ItemSlotTable
		this.categoryButtons = this.categorys
		                           .Select(category =>
		                                   {
		                                           var button = new CategoryButton();
		                                           button.category = category;
		                                           button.gameObject = this.gameObject.FindChildObject(category.Name() + "CategoryButton");
		                                           button.sprite = this.gameObject.FindChildAs<UISprite>(category.Name() + "CategoryButton");
		                                           // Only the sprite of the table's current category is
		                                           // enabled, which marks the active tab.
		                                           // ChangeSelectCategory keeps this true later.
		                                           button.sprite.enabled = (category == this.itemSlotTable.CurrentType);
		                                           // The lambda captures this button, so each tab
		                                           // switches to its own category.
		                                           UIClickListener.Get(button.gameObject).onClick += _ => ChangeSelectCategory(button.category);
		                                           return button;
		                                   })
		                           .ToList();
		// 現在選択されているカテゴリーのアイテムを表示する。
		this.equippingSlotList = this.gameObject.FindChildAs<EquippingSlotList>("EquippedSlots");
		// 装備が選択された
		equippingSlotList.OnPress += OnSelectSlot;
		
		UIPanel menuButtonPanel = this.gameObject.FindChildAs<UIPanel>("SaleToggleButton");
		this.saleButton			= menuButtonPanel.FindChildAs<UIImageButton>("SaleButton");
		this.liberationButton	= menuButtonPanel.FindChildAs<UIImageButton>("LiberationButton");
		this.saleLabel			= menuButtonPanel.FindChildAs<UISysFontLabel>("SaleLabel");
		this.liberationLabel	= menuButtonPanel.FindChildAs<UISysFontLabel>("LiberationLabel");
		// The sale label shows first. The liberation label appears only in sale mode.
		this.liberationLabel.enabled = false;
		
		// Until the tutorial is complete, the sale and liberation buttons are greyed out with
		// their colliders off and the shortcut button is disabled. OnSaleMode is attached only
		// after completion.
		if (TutorialFactory.IsPlayerFlag(PlayerFlag.COMPLETE_TUTORIAL))
		{
			UIClickListener.Get(this.saleButton.gameObject).onClick += this.OnSaleMode;
		}
		else
		{
			this.saleButton.gameObject.GetComponentInChildren<UISprite>().color = ColorEx.darkGray;
			var c = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.MENU_ITEM_TEXT_COLOR);
			this.saleLabel.color = c;
			this.saleButton.gameObject.GetComponent<Collider>().enabled = false;
			this.liberationButton.gameObject.GetComponentInChildren<UISprite>().color = ColorEx.darkGray;
			this.liberationLabel.color = c;
			this.liberationButton.gameObject.GetComponent<Collider>().enabled = false;
			this.itemShortcutWindowButton.isEnabled = false;
		}
		
		// 回転させる人
		projectorObject = this.gameObject.FindChildObject("RotatingProjector");
		// 閉じるボタン
		var closeButton = this.gameObject.FindChildObject("CloseButton");
		this.CloseButtonListener = UIMixedEventListener.Get(closeButton);
		// Clicking close or pressing Android back goes through SendSlotNoList. It closes at once
		// when nothing was reordered; otherwise it waits for the server's sync reply.
		this.CloseButtonListener.SetClickOrAndroidback(_ =>
		{
			this.SendSlotNoList();
		});
		// EquipShortcutWindow
		UIClickListener.Get(itemShortcutWindowButton.gameObject).onClick = _ =>
		{
			if (IsExistDraggingSlot())
			{
				return;
			}
			this.shortcutWindow = MainScene.Instance.OpenItemShortcutWindow();
			
			// The Inventory entry is disabled because this window is already open.
			shortcutWindow.DisableButton(ItemShortcutWindow.ItemWindow.Inventory);
			
			// Opening another window from the shortcut list closes this one through
			// SendSlotNoList, which saves any reordering first.
			shortcutWindow.OnOpenNewWindow += () =>
			{
				this.SendSlotNoList();
			};
		};
		
		
		this.statusInfo = this.statusInfoPrefab.InstantiateAsChildOf(this.gameObject);
		this.statusInfo.transform.localPosition = new Vector3(-252, -207, -10);
		this.equippingItems.ChangedItems += this.statusInfo.Refresh;
		this.statusStreamspecificInfo = this.statusStreamspecificInfoPrefab.InstantiateAsChildOf(this.gameObject);
		this.statusStreamspecificInfo.transform.localPosition = new Vector3(-256, -112, -15);
		
		
		// StatusInfo
		this.openStatusStreamspecificInfoButton = this.gameObject.FindChildAs<UISlicedSprite>("StatusStreamspecific", "OpenStatusStreamspecificInfoButton");
		// Opening the detailed stream info hides the equipment slots, the character view, the mode
		// changer and the status info. It is refused in sale mode.
		UIClickListener.Get(this.openStatusStreamspecificInfoButton.gameObject).onClick = _ =>
		{
			if (IsExistDraggingSlot())
			{
				return;
			}
			if (isSaleMode)
			{
				return;
			}
			this.HideEquipSlotAndCharView();
			this.modeChanger.gameObject.SetActive(false);
			this.SetVisibleStatusInfo(false);
			this.statusStreamspecificInfo.OpenStreamspecific();
		};
		
		// Closing the stream info restores everything the open handler hid.
		this.statusStreamspecificInfo.OnClose += () =>
		{
			this.ShowEquipSlotAndCharView();
			this.modeChanger.gameObject.SetActive(true);
			this.SetVisibleStatusInfo(true);
			this.equippingSlotList.OnEnable();
		};
		
		SuspendForLoadScreen SuspendForLoadScreen = this.gameObject.FindChildAs<SuspendForLoadScreen>("ConnectionWaiter");
		this.darken = new DarkenStack(SuspendForLoadScreen);
		// If a dimmed request never gets its reply, the game returns to the title screen.
		this.darken.OnTimeout += __ =>
		{
			MainSystem.Instance.ReturnTitleByTimeouted();
		};
		
		// Status-change and equip-result replies pop darken. The slot sync reply closes the
		// window. Inventory modifications update the owned items.
		CGmClCli.Instance.OnRecvGmsvPlayerStatusChanged += OnPlayerStatusChanced;
		CGmClCli.Instance.OnRecvGmsvResponseEquipItemResult += OnResponseEquipItemResult;
		CGmClCli.Instance.OnRecvGmsvCompleteSyncSlotNo += CompleteSyncSlotNo;
		CGmClCli.Instance.OnRecvGmsvModifyEquipmentsInInventory += UpdateItem;
		
		// Starts hidden. StatusInfoFrameBlinkEnabled reads this active state.
		this.StatusInfoFrameBlink.gameObject.SetActive(false);
		
		// Dressing
		dressingView.completeToChange += RefreshCharacterView;
		dressingView.onSelectSlot += OnSelectSlot;
		var charManager = CharManager.Instance;
		// Dressing warnings are hooked only when the own player and its dressing data exist.
		// OnDestroy checks the same chain before unsubscribing.
		if (charManager != null && charManager.OwnPlayer != null && charManager.OwnPlayer.DressingEquipments != null)
		{
			charManager.OwnPlayer.DressingEquipments.onChangeUneffectivelyForDressingEquip += ShowUneffectivelyDressingForDressingEquip;
			charManager.OwnPlayer.DressingEquipments.onChangeUneffectivelyForNormalEquip += ShowUneffectivelyDressingForNormalEquip;
		}
		#endregion
	}
	
	
	/// <summary>
	/// When WindowOpen returns false, none of the setup below runs and model stays null.
	/// </summary>
	private void Start()
	{
		if (!WindowOpen())
			return;
		
		#region Enable
		// The sub-equipment and dressing views share this window's darken stack.
		subEquipmentView.Darken = this.darken;
		#endregion
		
		#region Initialize Values
		{
			dressingView.SetDarken(this.darken);
			#region Items
			// The model sits on its own root object. The projector renders it, and swiping rotates
			// it.
			model = new GameObject("Model").AddComponent<CharShape>();
			this.gameObject.FindChildAs<ModelProjector>("RotatingProjector").Target = model.gameObject;
			this.gameObject.FindChildAs<SwipeRotator>("RotatingProjector").RotateTarget = model.gameObject;
			
			RefreshCharacterView();
			#endregion
			
			// 表示モードが何かによって、UIが変わる。
			modeChanger.OnPreviousChangeMode += () =>
			{
				SetEnableLeftSide(false);
				equippingSlotList.EnabledToEquippingForDropped = false;
			};
			
			// After each table refresh, at most one tutorial starts, in this priority: attribute,
			// sell (full bag), evolve/fusion with a max-level candidate, then evolve/fusion with
			// any candidate. Nothing starts before the main tutorial is complete, or when the
			// cost-over report flag is set and the slot list's tutorialCostOver is true.
			this.itemSlotTable.OnRefresh += () =>
			{
				if (!TutorialFactory.IsPlayerFlag(PlayerFlag.COMPLETE_TUTORIAL))
					return;
				
				if (TutorialFactory.IsPlayerFlag(PlayerFlag.COST_OVER_COMPLETION_REPORT) && equippingSlotList.tutorialCostOver)
					return;
				
				if (!TutorialFactory.IsPlayerFlag(PlayerFlag.ATTRIBUTE_COMPLETION_REPORT) && itemSlotTable.IsExistAttributeItem())
				{
					TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.ATTRIBUTE);
				}
				else if (!TutorialFactory.IsPlayerFlag(PlayerFlag.SELL_COMPLETION_REPORT) && itemSlotTable.IsFullItemBag() && !tutorialSellFlag)
				{
					TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.SELL);
					// Setting the flag stops later refreshes from starting the sell tutorial
					// again, and it also blocks both evolve/fusion tutorials below.
					tutorialSellFlag = true;
				}
				else if (!TutorialFactory.IsPlayerFlag(PlayerFlag.FUSION_COMPLETION_REPORT) 
				         && CheckHavingEvolvableEquipment(true)
				         && !TutorialFactory.IsPlayerFlag(PlayerFlag.FUSION_COMPLETION_REPORT) && !tutorialEvoFusionFlag && !tutorialSellFlag)
				{
					// With needMaxLevel true, only items that already qualify count.
					TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.GET_MAXLEVEL_EVOFUSION_ITEM);
					tutorialEvoFusionFlag = true;
				}
				else if (!TutorialFactory.IsPlayerFlag(PlayerFlag.EVO_COMPLETION_REPORT) 
				         && CheckHavingEvolvableEquipment())
				{
					// Here items that fail only for lacking level count too.
					if (!TutorialFactory.IsPlayerFlag(PlayerFlag.EVO_COMPLETION_REPORT) && !tutorialEvoFusionFlag && !tutorialSellFlag)
					{
						TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.GET_EVOFUSION_ITEM);
						tutorialEvoFusionFlag = true;
					}
				}
			};
		}
		#endregion

		#region Assign Events
		// Clicks on sub-equipment slots go to SelectSubEquipmentSlot.
		subEquipmentView.AssignClickEvent(SelectSubEquipmentSlot);
		#endregion
	}
	
	#region General Events
	
	
	/// <summary>
	/// Clears the full-weapons and full-armors guide checks, then removes every handler Awake added
	/// to shared objects and the dressing view.
	/// </summary>
	protected override void OnDestroy()
	{
		MainScene.Instance.MainMenu.GetGuide().GuideCheck(e_GuideKind.WeaponsFull,false);
		MainScene.Instance.MainMenu.GetGuide().GuideCheck(e_GuideKind.ArmorsFull,false);
		
		this.equippingItems.ChangedItems -= this.RefreshCharacterView;
		this.equippingItems.ChangedItems -= this.SelectionItemRemove;
		this.equippingItems.ChangedItems -= this.statusInfo.Refresh;
		this.havingItems.ChangedItems -= this.SelectionItemRemove;
		
		CGmClCli.Instance.OnRecvGmsvPlayerStatusChanged -= OnPlayerStatusChanced;
		CGmClCli.Instance.OnRecvGmsvResponseEquipItemResult -= OnResponseEquipItemResult;
		CGmClCli.Instance.OnRecvGmsvCompleteSyncSlotNo -= CompleteSyncSlotNo;
		CGmClCli.Instance.OnRecvGmsvModifyEquipmentsInInventory -= UpdateItem;
		dressingView.completeToChange -= RefreshCharacterView;
		dressingView.onSelectSlot -= OnSelectSlot;
		//Dressing
		var charManager = CharManager.Instance;
		if (charManager != null && charManager.OwnPlayer != null && charManager.OwnPlayer.DressingEquipments != null)
		{
			charManager.OwnPlayer.DressingEquipments.onChangeUneffectivelyForDressingEquip -= ShowUneffectivelyDressingForDressingEquip;
			charManager.OwnPlayer.DressingEquipments.onChangeUneffectivelyForNormalEquip -= ShowUneffectivelyDressingForNormalEquip;
		}
		
		base.OnDestroy();
	}
	
	#endregion
	
	#region Operations
	/// <summary>
	/// Builds a new shape from the player's style and shown equipment. The renderer is hidden while
	/// the shape loads and the stand animation starts, then shown again, so a half-built model
	/// never appears. The steps run as a coroutine on the model.
	/// </summary>
	private void RefreshCharacterView()
	{
		var newShape = CharShapeDataLoader.Instance.GenerateCharShape(
		                                                              CharManager.Instance.OwnPlayer.Style,
		                                                              CharManager.Instance.OwnPlayer.ShowingEquipment);
		Task.Empty()
			.OnComplete(_ => { model.RendererEnabled = false; })
			.ContinueWithTask(() => model.SetShapeAsync(newShape))
			.ContinueWithTask(() => model.SetPredefinedAnimationAsync(e_Animation.Stand,1.0f,-1.0f,false,0))
			.OnComplete(_ => { model.RendererEnabled = true; })
			.Start(new CoroutineRunner(model));
	}


	/// <summary>
	/// 装備スロット一覧を表示し、キャラクタービューをアクティブにします。
	/// </summary>
	public void ShowEquipSlotAndCharView()
	{
		NGUITools.SetActive(this.equippingSlotList.gameObject, true);
		this.projectorObject.FindChildObject("Texture").SetActive(true);
		this.projectorObject.GetComponent<UnityEngine.BoxCollider>().enabled = true;
	}


	/// <summary>
	/// 装備スロット一覧を非表示にし、キャラクタービューを非アクティブにします。
	/// </summary>
	public void HideEquipSlotAndCharView()
	{
		// Icons are reset first so that dragged icons return before their slots deactivate.
		ResetAllIconsPosition();
		NGUITools.SetActive(this.equippingSlotList.gameObject, false);
		this.projectorObject.FindChildObject("Texture").SetActive(false);
		this.projectorObject.GetComponent<UnityEngine.BoxCollider>().enabled = false;
	}
	
	/// <summary>
	/// Shows or hides the status panel, the stream-info area and the status frame together.
	/// </summary>
	public void SetVisibleStatusInfo(bool visible)
	{
		NGUITools.SetActive(this.statusInfo.gameObject, visible);
		var streamInfo = this.gameObject.FindChildAs<UIPanel>("StatusStreamspecific").gameObject;
		NGUITools.SetActive(streamInfo, visible);
		var frameBlink = this.gameObject.FindChildAs<UISlicedSprite>("Background", "StatusInfoFrame").gameObject;
		NGUITools.SetActive(frameBlink, visible);
	}
	
	
	private void ResetAllIconsPosition()
	{
		// GetComponentsInChildren skips inactive objects by default, so only slots in active parts
		// are reset.
		ItemSlot[] itemSlots = this.gameObject.GetComponentsInChildren<ItemSlot>();
		foreach (ItemSlot itemSlot in itemSlots)
		{
			itemSlot.ResetIconPosition();
		}
	}
	
	
	/// <summary>
	/// Enters sale mode. It hides or adjusts the left side for the current view mode, creates the
	/// sale panel beside the inventory, and swaps the sale button for the liberation button.
	/// </summary>
	private void OnSaleMode(GameObject go)
	{
		if (IsExistDraggingSlot())
		{
			return;
		}
		
		//最初に移動
		UIClickListener.Get(saleButton.gameObject).onClick -= this.OnSaleMode;
		
		modeMessageDataReader.TextId = new MessageDataId(5, 3, 0);
		switch (CurrentViewMode)
		{
		case ModeSelector.ViewMode.MainEquipment:
			{
				// 画面左に表示されているものを全て非表示にする。
				this.modeChanger.gameObject.SetActive(false);
				// When the slot list is already hidden, the status panel is shown instead so that
				// the left side is not empty.
				if (this.equippingSlotList.gameObject.activeSelf)
				{
					this.HideEquipSlotAndCharView();
				}
				else
				{
					this.SetVisibleStatusInfo(true);
				}
			}
			break;
		case ModeSelector.ViewMode.SubEquipment:
		{
			equippingSlotList.EnabledToEquippingForDropped = true;
			subEquipmentView.ChangeSaleMode(true);
		}
			break;
		case ModeSelector.ViewMode.Dressing:
			{
				if (this.DressingView != null)
				{
					this.DressingView.PrepareForInactive();
					this.DressingView.gameObject.SetActive(false);
					this.SetVisibleStatusInfo(true);
				}
			}
			break;
		}
		
		// Battle power is hidden in the sub-equipment view, the status panel and the stream-info
		// area while selling.
		subEquipmentView.BattlePowerViewEnabled = statusInfo.BattlePowerViewEnabled = false;
		this.gameObject.FindChildObject("StatusStreamspecific", "BattlePower").SetActive(false);
		
		this.statusStreamspecificInfo.CloseStreamspecific();
		// NOTE: 売却装備選択ウィンドウの表示中は変更できないようにする。
		this.openStatusStreamspecificInfoButton.GetComponent<Collider>().enabled = false;
		// Instantiate creates the panel at the root. Setting transform.parent keeps the world
		// position and changes the local values, so the prefab's local position and scale are
		// saved and restored.
		itemSale = itemSalePrefab.Instantiate();
		
		// 動的に作っているため、最後に位置調整している
		Vector3 beforepos,beforescale;
		beforepos = itemSale.transform.localPosition;
		beforescale = itemSale.transform.localScale;
		itemSale.transform.parent = this.transform;
		itemSale.transform.localPosition = beforepos;
		itemSale.transform.localScale = beforescale;
		
		itemSale.Initialize(itemSlotTable, this);
		itemSale.OnClickSale += _ => OnSell(itemSale);
		itemSale.OnClickSelectAll += _ => OnSelectAll(itemSale);
		// Pressing a slot in the sale table selects it the same way as an inventory slot.
		itemSale.SaleSlotTable.OnPress += OnSelectSlot;
		UISprite itemSaleFrame = itemSale.gameObject.FindChildAs<UISprite>("ItemSaleFrame");
		UISprite inventoryFrame = this.gameObject.FindChildAs<UISprite>("Background", "InventoryFrame");
		// Puts the sale frame at the same depth as the inventory frame.
		itemSaleFrame.ZOrderSame(inventoryFrame);

		this.saleButton.GetComponent<UILabelButton>().isEnabled = false;
		this.saleButton.FindChildAs<UISprite>("Background").enabled = false;
		this.saleButton.GetComponent<BoxCollider>().enabled = false;
		this.saleButton.enabled = false;
		this.liberationButton.GetComponent<UILabelButton>().isEnabled = true;
		this.liberationButton.FindChildAs<UISprite>("Background").enabled = true;
		this.liberationButton.GetComponent<BoxCollider>().enabled = true;
		this.liberationButton.enabled = true;
		this.saleLabel.enabled = false;
		this.liberationLabel.enabled = true;

		// The stream-info button is disabled on its sprite, collider and button components, so it
		// neither draws as active nor takes clicks.
		this.openStatusStreamspecificInfoButton.enabled = false;
		this.openStatusStreamspecificInfoButton.GetComponent<BoxCollider>().enabled = false;
		this.openStatusStreamspecificInfoButton.GetComponent<UIImageButton>().enabled = false;
		this.gameObject.FindChildAs<UISlicedSprite>("StatusStreamspecific", "SaleMode").enabled = true;

		UIClickListener.Get(liberationButton.gameObject).onClick += OnLiberateSaleMode;
		
		// With a full bag, entering sale mode reports the sell step as done and sets the flag, so
		// the refresh handler will not start the sell tutorial.
		if (itemSlotTable.IsFullItemBag())
		{
			TutorialFactory.sendGmsvTutorialCompletionReport(TutorialCompletionReport.SELL_COMMON_REPORT_1USER);
			tutorialSellFlag = true;
		}
		
		TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.SELL_WINDOW);
		isSaleMode = true;
	}
	
	
	/// <summary>
	/// Leaves sale mode. It undoes what OnSaleMode changed, destroys the sale panel, and re-applies
	/// the current view mode's layout through ChangeMode.
	/// </summary>
	private void OnLiberateSaleMode(GameObject go)
	{
		if (this.IsExistDraggingSlot())
		{
			return;
		}
		
		UIClickListener.Get(liberationButton.gameObject).onClick -= this.OnLiberateSaleMode;

		// In sub-equipment and dressing modes the status panel is hidden again and drop-to-equip
		// is turned off. In main mode the mode changer returns.
		if (CurrentViewMode != ModeSelector.ViewMode.MainEquipment)
		{
			equippingSlotList.EnabledToEquippingForDropped = false;
			this.SetVisibleStatusInfo(false);
			if (CurrentViewMode == ModeSelector.ViewMode.SubEquipment)
			{
				subEquipmentView.ChangeSaleMode(false);
			}
		}
		else
		{
			this.modeChanger.gameObject.SetActive(true);
		}
		ChangeMode(CurrentViewMode);
		
		this.openStatusStreamspecificInfoButton.GetComponent<Collider>().enabled = true;
		// The null check allows this to run even when the panel was never created.
		if (itemSale != null)
			Destroy(itemSale.gameObject);
		
		itemSale = null;
		
		// Removes the sale marks from the inventory slots.
		this.itemSlotTable.ClearSetMark();

		subEquipmentView.BattlePowerViewEnabled = statusInfo.BattlePowerViewEnabled = true;
		this.gameObject.FindChildObject("StatusStreamspecific", "BattlePower").SetActive(true);

		this.liberationButton.GetComponent<UILabelButton>().isEnabled = false;
		this.liberationButton.FindChildAs<UISprite>("Background").enabled = false;
		this.liberationButton.GetComponent<BoxCollider>().enabled = false;
		this.liberationButton.enabled = false;
		this.saleButton.GetComponent<UILabelButton>().isEnabled = true;
		this.saleButton.FindChildAs<UISprite>("Background").enabled = true;
		this.saleButton.GetComponent<BoxCollider>().enabled = true;
		this.saleButton.enabled = true;
		this.saleLabel.enabled = true;
		this.liberationLabel.enabled = false;
		
		this.openStatusStreamspecificInfoButton.enabled = true;
		this.openStatusStreamspecificInfoButton.GetComponent<BoxCollider>().enabled = true;
		this.openStatusStreamspecificInfoButton.GetComponent<UIImageButton>().enabled = true;
		
		this.gameObject.FindChildAs<UISlicedSprite>("StatusStreamspecific", "SaleMode").enabled = false;
		
		// 選択されたイベントを再登録する。
		UIClickListener.Get(saleButton.gameObject).onClick += this.OnSaleMode;
		
		isSaleMode = false;
	}
	
	/// <summary>
	/// Opens the sale confirmation dialog. It does nothing when the panel is missing or destroyed
	/// (Unity's bool conversion), when the sale list is empty, or when any listed item is currently
	/// equipped.
	/// </summary>
	private void OnSell(ItemSale itemSale)
	{
		if (!itemSale) return;
		
		if (itemSale.SaleSlotTable.Empty)
		{
			return;
		}

		IEnumerable<ItemSlot> itemSlots = itemSale.SaleSlotTable.ItemExistSlots;

		foreach (ItemSlot itemSlot in itemSlots)
		{
			var checkEquipments = equippingItems.Exists(itemSlot.Item);
			if (checkEquipments)
			{
				return;
			}
		}
		
		
		// The dialog gets its own anchor child. The anchor is shifted -15 on z, like the other
		// overlays here that use negative z.
		GameObject anchor = NGUITools.AddChild(this.gameObject);
		anchor.name = "DialogAnchor";
		anchor.transform.localPosition += Vector3.back * 15;
		
		// Shows the dialog. After a completed sale it clears the marks and the sale list. Once the
		// dialog is destroyed, the anchor is destroyed too.
		itemSaleConfirmPrefab.InstantiateShowAsync(anchor, itemSale)
			.OnComplete(t =>
				{
						t.Result.OnSaled += () =>
						{
							itemSlotTable.ClearSetMark();
							itemSale.Clear();
						};
				})
			.ContinueWithTask(w => Task.Empty().WaitDestroy(w))
			.OnComplete(_ => Destroy(anchor))
			.RunInGlobalContext();
	}
	
	/// <summary>
	/// Adds items from the current tab to the sale list automatically. It takes only items in the
	/// auto-select range that are not already listed, in dictionary order.
	/// </summary>
	private void OnSelectAll(ItemSale itemSale)
	{
		if (itemSale == null)
			return;
		// The limit is the smaller of 10 and the free sale slots. With 4 free slots, up to 4 items
		// are added; with 15 free, 10; with 0 free, the blocks below are skipped.
		var maxNum = Math.Min(10, itemSale.SaleSlotTable.ItemEmptySlots.Count());
		var itemSaleExistSlots = itemSale.SaleSlotTable.ItemExistSlots;
		
		var selectedItems = new List<ItemInstance>();
		
		if (itemSlotTable.CurrentType == e_ItemBoxType.BagWeapon && selectedItems.Count < maxNum)
		{
			foreach (var item in havingItems.Weapons.Values.Where(item => AutoSelectRangeManager.Instance.IsIncludedAutoSelectRange(item) && !itemSaleExistSlots.Any(slot => slot.Item.UniqueId == item.UniqueId)))
			{
				selectedItems.Add(item);
				if (selectedItems.Count >= maxNum)
					break;
			}
		}
		
		if (itemSlotTable.CurrentType == e_ItemBoxType.BagArmor && selectedItems.Count < maxNum)
		{
			foreach (var item in havingItems.Armors.Values.Where(item => AutoSelectRangeManager.Instance.IsIncludedAutoSelectRange(item) && !itemSaleExistSlots.Any(slot => slot.Item.UniqueId == item.UniqueId)))
			{
				selectedItems.Add(item);
				if (selectedItems.Count >= maxNum)
					break;
			}
		}
		
		// Each chosen item is added through its slot in the inventory table.
		foreach(var selectedSlot in selectedItems.Select(item => itemSlotTable.FindSlotByItem(item)))
		{
			itemSale.AddItemToSaleTable(selectedSlot);
		}
		
		var selectedItemList = itemSale.SaleSlotTable.ItemExistSlots.Select(slot => slot.Item).ToList();

		// Marks every listed item, not just the new ones, in both tables.
		itemSlotTable.RefreshSetMarks(selectedItemList, ItemSlot.e_SetType.Base);
		itemSlotTable.ConfirmNewMarks(selectedItemList);
		itemSale.SaleSlotTable.ConfirmNewMarks(selectedItemList);
	}
	
	
	/// <summary>
	/// アイテム一覧の空きスペースにドロップされたアイテムを処理する。
	/// </summary>
	/// <param name="droppedSlot">ドロップされた元のスロット。</param>
	private void OnDropToInventorySlot(ItemSlot droppedSlot)
	{
		// A drop onto empty inventory space with no item does nothing.
		if (null == droppedSlot || droppedSlot.Item == null)
			return;
		
		// In main mode, dropping an equipped item sends an equip-item request with its id and the
		// current tab's box type. OnResponseEquipItemResult pops the darken push.
		if (CurrentViewMode == ModeSelector.ViewMode.MainEquipment && equippingItems.Exists(droppedSlot.Item))
		{

			var param = new GmsvRequestEquipItem();
			param.m_ullItemUID = droppedSlot.Item.UniqueId;
			param.m_lBoxType = (int)itemSlotTable.CurrentType;
			param.m_lType = 1;       //装備
			CGmClCli.Instance.sendGmsvRequestEquipItem(param);
			darken.Push();
			
			// Switches to the tab of the item's own box, where it will appear.
			ChangeSelectCategory(droppedSlot.Item.SrcData.BoxType);
			return;
		}
		
		//ドレッシング
		var drsn_slot = droppedSlot.gameObject.GetComponent<DressingSlot>();
		// In dressing mode, dropping a dressing slot's item asks the server to remove that
		// dressing.
		if (CurrentViewMode == ModeSelector.ViewMode.Dressing && drsn_slot != null)
		{
			if (drsn_slot.Item == null)
				return;
			
			var client = CGmClCli.Instance;
			if (client == null)
				return;
			
			var param = new GmsvRequestToRemoveDressing();
			param.itemUID = drsn_slot.Item.UniqueId;
			client.sendGmsvRequestToRemoveDressing(param);
			
			darken.Push();

			ChangeSelectCategory(droppedSlot.Item.SrcData.BoxType);
			return;
		}
		
			// In sub-equipment mode, the item is unequipped only when its weapon or armor box has
			// room. Otherwise an inventory-full error window opens and no request is sent.
			if (CurrentViewMode == ModeSelector.ViewMode.SubEquipment)
			{
				var subEquipments = CharManager.Instance.OwnPlayer.SubEquipments;
				
				var subEquipment = subEquipments.FindEquipment(droppedSlot.Item);
				
				if (subEquipment == null)
					return;
				
				var filledInventory = subEquipment.Item.SrcData.IsWeapon? this.havingItems.IsFilledWeapon : this.havingItems.IsFilledArmor;
				
				if (filledInventory)
				{
					OperationErrorWindowCreator.FilledInventory(this.gameObject, this);
				}
				else
				{
					darken.Push();
					
					var param = new GmsvRemoveSubEquipment
					{
						type = subEquipment.Type,
						place = subEquipment.Place,
						itemUID = subEquipment.Item.UniqueId
					};
					
					CGmClCli.Instance.sendGmsvRemoveSubEquipment(param);
					
					ChangeSelectCategory(droppedSlot.Item.SrcData.BoxType);
				}
			}
	}
	
	/// <summary>
	/// Swaps the items and the set types of two inventory slots, selects the target slot, and
	/// writes each item's new SlotNo. For example, moving an item from slot 3 to empty slot 7 gives
	/// the item SlotNo 7 and leaves slot 3 empty.
	/// </summary>
	private void OnDropToInventorySlot(ItemSlot slot, ItemSlot draggingSlot)
	{
		var tempItem = slot.Item;
		slot.Item = draggingSlot.Item;
		draggingSlot.Item = tempItem;

		var tempSetType = slot.SetType;
		slot.SetType = draggingSlot.SetType;
		draggingSlot.SetType = tempSetType;
		
		itemSlotTable.DeselectAllSlots();
		slot.Select();
		this.selectedSlot = slot;
		
		if (slot.Item != null)
		{
			slot.Item.SlotNo = slot.SlotNo;
			slot.CheckEquipableItem();
		}
		if (draggingSlot.Item != null)
		{
			draggingSlot.Item.SlotNo = draggingSlot.SlotNo;
			draggingSlot.CheckEquipableItem();
		}

		// NOTE: 並び変えを検知する。
		isDirty = true;
	}
	
	/// <summary>
	/// スロットが選択された時、情報を設定する。
	/// </summary>
	/// <param name="slot">今回、選択されたスロット。</param>
	/// <param name="isPressed">押されたかどうか。</param>
	private void OnSelectSlot(ItemSlot slot, bool isPressed)
	{
		// Drags and releases are ignored. Only a press changes the selection.
		if (IsExistDraggingSlot())
		{
			return;
		}
		
		if (!isPressed)
		{
			return;
		}
		
		// 既に選択されているスロットがあるか？
		if (selectedSlot != null)
		{
			// 選択を解除する。
			selectedSlot.Deselect();
		}
		
		// A sub-equipment selection and an inventory selection are never both shown.
		subEquipmentView.DeselectAllSlot();
		selectedSlot = slot;
		selectedSlot.Select();
		// Both info panels and the status comparison show the pressed slot's item. The item can be
		// null for an empty slot.
		this.itemInfoPanel.Item = slot.Item;
		this.magicInfoPanel.Item = slot.Item;
		this.statusInfo.SelectedItem = selectedSlot.Item;
		
		SoundEffect.Play2dSound(PlaySeType.SelectItemSlot);
	}
	
	/// <summary>
	/// タブのカテゴリーが選択された時に通知される。
	/// </summary>
	/// <param name="category">カテゴリー。</param>
	private void ChangeSelectCategory(e_ItemBoxType category)
	{
		// Switches the inventory tab. It resets the icons, deselects the slot, clears enabled info
		// panels, updates the tab highlights, and raises OnChangeSelectCategory.
		if (IsExistDraggingSlot())
		{
			return;
		}
		
		ResetAllIconsPosition();
		
		if (selectedSlot != null)
		{
			selectedSlot.Deselect();
		}
		if (this.itemInfoPanel.enabled)
			this.itemInfoPanel.Item = null;
		if (this.magicInfoPanel.enabled)
			this.magicInfoPanel.Item = null;
		this.itemSlotTable.CurrentType = category;
		this.categoryButtons.ForEach(b => b.sprite.enabled = (b.category == this.itemSlotTable.CurrentType));
		this.OnChangeSelectCategory(category);
	}
	
	/// <summary>
	/// スロットの選択状態を解除します。
	/// </summary>
	private void SelectionItemRemove()
	{
		// Runs whenever owned or equipped items change, because the selected slot may no longer
		// hold the same item.
		if (selectedSlot != null)
		{
			selectedSlot.Deselect();
		}
		selectedSlot = null;
		this.itemInfoPanel.Item = null;	
		this.magicInfoPanel.Item = null;
		this.statusInfo.SelectedItem = null;
	}
	
	/// <summary>
	/// ステータスの変更通知を受け取る。
	/// </summary>
	/// <param name="a"></param>
	private void OnPlayerStatusChanced(GmsvPlayerStatusChanged a)
	{
		// Pops one darken level for each status-change notice.
		this.darken.Pop();
	}
	
	private void OnResponseEquipItemResult(GmsvResponseEquipItemResult a)
	{
		// Refreshes the action button before undimming.
		MainScene.Instance.ActionButton.Refresh(true);
		this.darken.Pop();
	}
	
	#endregion
	
	#region Events



	/// <summary>
	/// Set in Awake to the close button's listener.
	/// </summary>
	public UIMixedEventListener CloseButtonListener { get; private set; }
	
	/// <summary>
	/// ステータスインフォメーションのフレームの明滅する/しないを取得または設定します。
	/// </summary>
	public bool StatusInfoFrameBlinkEnabled
	{
		get
		{
			return this.StatusInfoFrameBlink.gameObject.activeSelf;
		}
		set
		{
			// Setting the current state again does nothing, which avoids restarting the blink.
			if (this.StatusInfoFrameBlinkEnabled == value)
			{
				return;
			}
			
			if (value)
			{
				// Turning on starts from the configured blink colour at zero alpha, then activates
				// the object.
				Color normal = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.INVENTORY_FRAME_BLINK);
				normal.a = 0f;
				this.StatusInfoFrameBlink.color = normal;
				this.StatusInfoFrameBlink.gameObject.SetActive(true);
			}
			else
			{
				// Turning off lets the ping-pong tween finish once, then plays it forward and
				// deactivates the object. If a finish callback is already set, nothing more is
				// queued.
				var anime = this.StatusInfoFrameBlink.GetComponent<UITweener>();
				if(anime.onFinished == null)
				{
					anime.FinishPingPongOnce(t =>
					                         {
					                                 t.Play(true);
					                                 t.gameObject.SetActive(false);
					                         });
				}
			}
		}
	}
	
	
	/// <summary>
	/// サーバーに並び変え内容を送信する。
	/// </summary>
	private void SendSlotNoList()
	{
		// 並び変え要求を送らないのであれば、そのまま閉じます。
		if (!isDirty)
		{
			if (null != shortcutWindow)
				this.shortcutWindow.OpenSelectingWindow();
			this.Close(null);
			return;
		}

		// Sends every owned weapon and armor with its current slot-number key, not only the
		// swapped ones.
		var equipments =
				havingItems.Weapons.Select(x => new EquipmentSlotNo { itemUID = x.Value.UniqueId, slotNo = (int)x.Key })
				           .Concat(havingItems.Armors.Select(x => new EquipmentSlotNo { itemUID = x.Value.UniqueId, slotNo = (int)x.Key }))
				           .ToArray();
		
		var param = new GmsvSyncEquipmentSlotNo
		{
				nos		= equipments,
		};
		
		CGmClCli.Instance.sendGmsvSyncEquipmentSlotNo(param);
		
		// CompleteSyncSlotNo pops this push and then closes the window.
		darken.Push();
	}
	
	
	private void CompleteSyncSlotNo(GmsvCompleteSyncSlotNo param)
	{
		darken.Pop();
		
		if (null != shortcutWindow)
			this.shortcutWindow.OpenSelectingWindow();
		this.Close(null);
	}

	
	/// <summary>
	/// Applies the server's inventory changes. Removed items are deleted first, which frees their
	/// slots before the added items are placed.
	/// </summary>
	private void UpdateItem(GmsvModifyEquipmentsInInventory param)
	{
		foreach (var itemUID in param.removedEquipments)
		{
			havingItems.RemoveItem(itemUID);
		}

		// Slot candidates are 0 to 19. Each added item takes the lowest number missing from its
		// box's keys; for example, weapon keys {0, 1, 3} give the new weapon slot 2.
		var indexes = Enumerable.Range(0, 20).Select(x => new ValueWrapper<int>(x));
		
		foreach (t_ItemData newItem in param.addedEquipments)
		{
			var data = ItemSrcDataLoader.Instance.Find(newItem.m_srcId);
			var boxArmorWeapon = data.IsWeapon ? havingItems.Weapons : havingItems.Armors;
			var minEmptyID = indexes.Except(boxArmorWeapon.Keys).Min();
			
			newItem.m_slotNo = (int)minEmptyID;
			
			havingItems.UpdateItem(newItem);
		}
	}
	#endregion
	

	
	/// <summary>
	/// Records the mode and applies its label and layout. Sub-equipment and dressing also activate
	/// their views and start their tutorials.
	/// </summary>
	private void ChangeMode(ModeSelector.ViewMode mode)
	{
		CurrentViewMode = mode;
		switch (mode)
		{
		case ModeSelector.ViewMode.MainEquipment:
			modeMessageDataReader.TextId = new MessageDataId(5, 0,1);
			SetEnableLeftSide(true);
			equippingSlotList.EnabledToEquippingForDropped = true;
			break;
		case ModeSelector.ViewMode.SubEquipment:
			modeMessageDataReader.TextId = new MessageDataId(5, 1,3);

			subEquipmentView.gameObject.SetActive(true);
			
			subEquipmentView.InventoryEquipments = this.havingItems;
			
			var player = CharManager.Instance.OwnPlayer;

			var unlockedSlotList = player.UnlockedSlotList.UnlockedList;
		        
			// With slots unlocked and the window tutorial flag unset, it runs the tutorial for the
			// lowest unlocked place and reports the other places' window tutorials, the general
			// window tutorial, and the plaza tutorials up to the highest place. Once the flag is
			// set, it runs the highest place's tutorial and reports plaza and window tutorials up
			// to that place.
			if (unlockedSlotList.Any())
			{
				if (!COwnPlayerData.Instance.PlayerFlagMemorizer[PlayerFlag.PF_EQUIPMENT_WINDOW_TUTORIAL])
				{
					var min = unlockedSlotList.Min();
					var tutorialId = subEquipmentTutorial.GetOrDefault(min);
					TutorialFactory.CreateAndRun(tutorialId);
					
					unlockedSlotList.Where(x => x != min).ForEach(x => TutorialFactory.sendGmsvTutorialCompletionReport(SubEquipmentTutorial.WindowTutorial[x]));
					
					TutorialFactory.sendGmsvTutorialCompletionReport(TutorialCompletionReport.SUB_EQUIPMENT_WINDOW_TUTORIAL);
					
					foreach (var key in SubEquipmentTutorial.PlazaTutorial.Keys)
					{
						// Places are compared by their integer enum values. Keys above the highest
						// unlocked place are skipped.
						if((int)(SubSlotPlace)key > (int)unlockedSlotList.Max())
							continue;
						TutorialFactory.sendGmsvTutorialCompletionReport(SubEquipmentTutorial.PlazaTutorial[key]);
					}
				}
				else
				{
					var max = player.UnlockedSlotList.UnlockedList.Max();
					var tutorialId = subEquipmentTutorial.GetOrDefault(max);
					TutorialFactory.CreateAndRun(tutorialId);
					
					foreach (var key in SubEquipmentTutorial.PlazaTutorial.Keys)
					{
						if((int)(SubSlotPlace)key > (int)max)
							continue;
						TutorialFactory.sendGmsvTutorialCompletionReport(SubEquipmentTutorial.PlazaTutorial[key]);
						TutorialFactory.sendGmsvTutorialCompletionReport(SubEquipmentTutorial.WindowTutorial[key]);
					}
				}
			}
			else
			{
				// With no sub-slot unlocked, only the locked-slots tutorial runs.
				TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.LOCK_SUB_EQUIPMENT);
			}
			
			subEquipmentView.AssignSubEquipments(player.SubEquipments);
			
			subEquipmentView.CheckAnimation();
			subEquipmentView.ResetSlotPosition();
			break;
		case ModeSelector.ViewMode.Dressing:
			//UISetting:変装
			modeMessageDataReader.TextId = new MessageDataId(5, 2,2);
			
			dressingView.gameObject.SetActive(true);
			
			TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.DRESSING_EQUIPMENT_WINDOW);
			dressingView.PrepareForActive();
			dressingView.ClassIcon = COwnPlayerData.Instance.PlayerClass;
				
			dressingView.Reload();
			dressingView.ResetSlotPosition();
			break;
		}
	}
	/// <summary>
	/// Shows or hides the mode changer, the stream info, the status frame, the status panel, the
	/// equipment slots and the character view together.
	/// </summary>
	private void SetEnableLeftSide(bool enabled)
	{
		this.modeChanger.gameObject.SetActive(enabled);
		this.gameObject.FindChildObject("StatusStreamspecific").SetActive(enabled);
		this.gameObject.FindChildObject("Background", "StatusInfoFrame").SetActive(enabled);
		this.statusInfo.gameObject.SetActive(enabled);
		if (enabled)
			this.ShowEquipSlotAndCharView();
		else
			this.HideEquipSlotAndCharView();
	}
	
	/// <summary>
	/// Shows a sub-equipment item in both info panels. During a drag the click is cancelled by
	/// deselecting the sub slots. The status comparison stays empty because SelectionItemRemove
	/// clears it.
	/// </summary>
	private void SelectSubEquipmentSlot(ItemSlot s)
	{
		if (IsExistDraggingSlot())
		{
			subEquipmentView.DeselectAllSlot();
			return;
		}
		
		this.SelectionItemRemove();
		
		if(s.Item == null){
			return;
		}
		
		this.magicInfoPanel.Item = s.Item;
		this.itemInfoPanel.Item = s.Item;
	}
	
	/// <summary>
	/// アイテムメニューの所持アイテムの移動処理などが行われていないかを確認し、有無を返します
	/// </summary>
	/// <returns>ドラッグ中のスロットがあるかどうかを示す値。</returns>
	public bool IsExistDraggingSlot()
	{
		return this.itemSlotTable.IsExistDraggingSlot()
				|| this.equippingSlotList.IsExistDraggingSlot()
				|| this.SubEquipmentView.IsExistDraggingSlot();
	}
	
	private void ShowUneffectivelyDressingForDressingEquip()
	{
		OperationErrorWindowCreator.ChangedUneffectivelyForDressingEquip(gameObject, this);
	}
	
	private void ShowUneffectivelyDressingForNormalEquip()
	{
		OperationErrorWindowCreator.ChangedUneffectivelyForNormalEquip(gameObject, this);
	}
	
	/// <summary>
	/// エボリューションかフュージョンがいずれか実行可能状態であるか確認します
	/// </summary>
	/// <returns>
	/// 実行可能であればtrue 実行不可能であればfalse
	/// </returns>
	/// <param name="needMaxLevel">レベルがマックスであれば対象として扱う場合はtrue そうでなければfalse</param>
	private bool CheckHavingEvolvableEquipment(bool needMaxLevel = false)
	{
		foreach (var item in havingItems.HavingItem)
		{
			EvoFusion.EvoFusionHelper.BaseEquipmentSetResult checkResult = EvoFusion.EvoFusionHelper.CheckBaseEquipmentQualification(item);
			if (checkResult == EvoFusion.EvoFusionHelper.BaseEquipmentSetResult.Success)
			{
				return true;
			}
			else if (!needMaxLevel &&
			         checkResult == EvoFusion.EvoFusionHelper.BaseEquipmentSetResult.Failed_NotEnoughLevel)
			{
				return true;
			}
		}
		foreach (var itemPair in equippingItems.EquippingItems.Equipments)
		{
			EvoFusion.EvoFusionHelper.BaseEquipmentSetResult checkResult = EvoFusion.EvoFusionHelper.CheckBaseEquipmentQualification(itemPair.Value);
			if (checkResult == EvoFusion.EvoFusionHelper.BaseEquipmentSetResult.Success)
			{
				return true;
			}
			else if (!needMaxLevel &&
			         checkResult == EvoFusion.EvoFusionHelper.BaseEquipmentSetResult.Failed_NotEnoughLevel)
			{
				return true;
			}
		}
		foreach (var subItem in CharManager.Instance.OwnPlayer.SubEquipments.AllSubEquipments)
		{
			EvoFusion.EvoFusionHelper.BaseEquipmentSetResult checkResult = EvoFusion.EvoFusionHelper.CheckBaseEquipmentQualification(subItem.Item);
			if (checkResult == EvoFusion.EvoFusionHelper.BaseEquipmentSetResult.Success)
			{
				return true;
			}
			else if (!needMaxLevel &&
			         checkResult == EvoFusion.EvoFusionHelper.BaseEquipmentSetResult.Failed_NotEnoughLevel)
			{
				return true;
			}
		}
		return false;
	}
	#endregion

	#region InnerClass
	/// <summary>
	/// Pairs a tab's category with its button object and its highlight sprite.
	/// </summary>
	private class CategoryButton
	{
		public e_ItemBoxType category;
		public GameObject gameObject;
		public UISprite sprite;
	}
	#endregion
}
