/*
 * Shows one category of a character's items (weapons, armor, accessories or materials) in a
 * scrollable grid of pooled icon slots, with category tabs, a count-over-capacity readout and
 * optional sorting. Tab changes, Add and Remove go through Refresh to a per-category method. That
 * method selects the tab, resets the scroll on a category change, records currentType and passes
 * the items to the list Refresh. The list Refresh reuses slots when there are enough; otherwise it
 * spawns the missing ones over several frames and waits before drawing. Slot click, double-click
 * and drop events are filtered and forwarded to public delegates, and Equipments must be set
 * before counts are read.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using ShowingType = Storage.SlotTable.ShowingType;
using UnityEngine;
using Inventory;

namespace Inventory
{
	public class ItemSlotTable : MonoBehaviour
	{
		/// <summary>
		/// Cloned once per pooled slot; the pool only grows, and surplus slots are hidden rather
		/// than destroyed.
		/// </summary>
		[SerializeField]
		private ItemInstanceSlot iconSlotPrefab;
		/// <summary>
		/// Placeholder cloned by Initialize; each clone accepts drops the same way the grid
		/// background does.
		/// </summary>
		[SerializeField]
		private GameObject iconSlotDummy;
		[SerializeField]
		private UIGrid grid;
		[SerializeField]
		protected UIScrollBar scrollBar;
		[SerializeField]
		private UISysFontLabel noItemLabel;
		[SerializeField]
		protected UISysFontLabel nowItemCountLabel;
		[SerializeField]
		protected UISysFontLabel capacityLabel;
		[SerializeField]
		protected UIImageLabelButton expandButton;
		[SerializeField]
		protected UIImageLabelButton sortButton;
		[SerializeField]
		private ItemSortDialog sortDialogPrefab;
		[SerializeField]
		private RadioButton materialTabButton;
		[SerializeField]
		private RadioButton weaponTabButton;
		[SerializeField]
		private RadioButton armorTabButton;
		[SerializeField]
		private RadioButton accesaryTabButton;

		/// <summary>
		/// Per-category refreshes compare against this before overwriting it to decide whether to
		/// reset the scroll bar, and the tab handlers skip refreshing when it already matches.
		/// </summary>
		protected ShowingType currentType;

		public ShowingType CurrentType
		{
			get
			{
				return currentType;
			}
		}

		public CharacterEquipments Equipments { get; protected set; }
		public uint Capacity { get; protected set; }

		protected ItemSort sort;
		/// <summary>
		/// Slot i shows the i-th item after sorting.
		/// </summary>
		protected List<ItemInstanceSlot> slotList = new List<ItemInstanceSlot>();

		/// <summary>
		/// The delegates start as no-op lambdas so they can be invoked without null checks;
		/// assigning null to one would break that.
		/// </summary>
		public System.Action<ItemInstanceSlot> OnClickIcon = slot => { };
		public System.Action<ItemInstanceSlot> OnDoubleClickIcon = slot => { };
		public System.Action<ItemInstanceSlot, ItemInstanceSlot> OnDropIcon = (dropped, dragging) => { };
		public System.Action<ShowingType> OnRefreshTab = type => { }; // タブで表示を行った際に呼ばれるイベント

		protected virtual void Awake()
		{
			// A drop on empty grid space counts as a drop with no target slot; the dragged slot is
			// popped from the shared holder and IconDrop discards empty drags.
			UIEventListener.Get(grid.gameObject).onDrop += (_, __) => IconDrop(null, MainScene.Instance.DraggingHolder.PopDraggingSlot()); // ドロップ可能
			// The arrow strings are static, so they are loaded only by an Awake that finds
			// UpArrorw still at its initial value, and later instances reuse them.
			if (UpArrorw != string.Empty) return;

			UpArrorw = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(5, 0, 310));
			DownArrow = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(5, 0, 311));
		}

		static string UpArrorw = string.Empty;
		static string DownArrow = string.Empty;

		/// <summary>
		/// Resets every pooled slot, then adds dummyCount placeholders; a repeated call adds
		/// further placeholders without removing earlier ones.
		/// </summary>
		protected void Initialize(int dummyCount)
		{
			slotList.ForEach(x => x.Reset());
			// ダミーを表示
			for (int i = 0; i < dummyCount; i++)
			{
				var dummy = iconSlotDummy.InstantiateAsChildOf(grid);
				dummy.name = $"9999";
				dummy.RemovePanel();
				UIEventListener.Get(dummy).onDrop += (_, __) => IconDrop(null, MainScene.Instance.DraggingHolder.PopDraggingSlot());
			}
		}

		/// <summary>
		/// Detaches this table's handlers from every pooled slot, mirroring the subscriptions made
		/// in InstantiateSlots.
		/// </summary>
		void OnDestroy()
		{
			slotList.ForEach(x =>
			{
				x.OnClickItemSlot -= IconClick;
				x.OnDoubleClickItemSlot -= IconDoubleClick;
				x.OnDrop -= IconDrop;
			});
		}

		protected virtual void IconClick(ItemInstanceSlot slot)
		{
			if (slot == null) return;
			OnClickIcon(slot);
		}

		protected virtual void IconDoubleClick(ItemInstanceSlot slot)
		{
			if (slot == null) return;
			OnDoubleClickIcon(slot);
		}
		/// <summary>滑り込み先と滑り込んだアイコンの処理</summary>
		protected virtual void IconDrop(ItemInstanceSlot dropped, ItemInstanceSlot dragging)
		{
			// dropped is null when the release lands on the grid background or a placeholder.
			if (dragging == null || dragging.Item == null) return;
			OnDropIcon(dropped, dragging);
		}

		/// <summary>タブの無効化切り替え</summary>
		public virtual void EnabledTab(ShowingType type, bool enabled)
		{
			switch (type)
			{
				case ShowingType.Weapon:
					weaponTabButton.gameObject.SetActive(enabled);
					break;
				case ShowingType.Armor:
					armorTabButton.gameObject.SetActive(enabled);
					break;
				case ShowingType.Material:
					materialTabButton.gameObject.SetActive(enabled);
					break;
				case ShowingType.Accesary:
					accesaryTabButton.gameObject.SetActive(enabled);
					break;
			}
		}

		void OnEnableMaterialTab()
		{
			// Returning when already on this tab avoids a scroll reset and a rebuild.
			if (currentType == ShowingType.Material) return;
			Refresh(ShowingType.Material);
		}
		void OnEnableWeaponTab()
		{
			if (currentType == ShowingType.Weapon) return;
			Refresh(ShowingType.Weapon);
		}
		void OnEnableArmorTab()
		{
			if (currentType == ShowingType.Armor) return;
			Refresh(ShowingType.Armor);
		}
		void OnEnableAccesaryTab()
		{
			if (currentType == ShowingType.Accesary) return;
			Refresh(ShowingType.Accesary);
		}

		public virtual void Refresh(ShowingType type)
		{
			switch (type)
			{
				case ShowingType.Weapon: RefreshWeapon(); break;
				case ShowingType.Armor: RefreshArmor(); break;
				case ShowingType.Accesary: RefreshAccesary(); break;
				case ShowingType.Material: RefreshMaterial(); break;
			}
		}

		public void Refresh(ItemSrc src)
		{
			// The first matching flag wins, in the order weapon, armor, accessory, material; if
			// none matches, nothing is refreshed.
			if (src.IsWeapon) RefreshWeapon();
			else if (src.IsArmor) RefreshArmor();
			else if (src.IsAccessory) RefreshAccesary();
			else if (src.IsMaterial) RefreshMaterial();
		}

		/// <summary>
		/// Marks a tab as selected by setting startEnable and applying it through Set; a missing
		/// button is skipped silently.
		/// </summary>
		protected virtual void SetEnableTab(ShowingType type)
		{
			switch (type)
			{
				case ShowingType.Weapon:
					if (weaponTabButton == null) return;
					weaponTabButton.startEnable = true;
					weaponTabButton.Set(weaponTabButton.startEnable);
					break;
				case ShowingType.Armor:
					if (armorTabButton == null) return;
					armorTabButton.startEnable = true;
					armorTabButton.Set(armorTabButton.startEnable);
					break;
				case ShowingType.Accesary:
					if (accesaryTabButton == null) return;
					accesaryTabButton.startEnable = true;
					accesaryTabButton.Set(accesaryTabButton.startEnable);
					break;
				case ShowingType.Material:
					if (materialTabButton == null) return;
					materialTabButton.startEnable = true;
					materialTabButton.Set(materialTabButton.startEnable);
					break;
			}
		}

		protected virtual void RefreshMaterial()
		{
			SetEnableTab(ShowingType.Material);
			// The scroll resets only on a real category change, so redrawing the same tab after
			// Add or Remove keeps the position.
			if (currentType != ShowingType.Material) scrollBar.scrollValue = 0f;
			currentType = ShowingType.Material;
			// With no Equipments, the tab and currentType still change, but no items are drawn and
			// OnRefreshTab is not raised.
			if (Equipments == null) return;
			Refresh(Equipments.Materials.Select(x => x.Value));
			OnRefreshTab(currentType);
		}
		protected virtual void RefreshWeapon()
		{
			SetEnableTab(ShowingType.Weapon);
			if (currentType != ShowingType.Weapon) scrollBar.scrollValue = 0f;
			currentType = ShowingType.Weapon;
			if (Equipments == null) return;
			Refresh(Equipments.Weapons.Select(x => x.Value));
			OnRefreshTab(currentType);
		}
		protected virtual void RefreshArmor()
		{
			SetEnableTab(ShowingType.Armor);
			if (currentType != ShowingType.Armor) scrollBar.scrollValue = 0f;
			currentType = ShowingType.Armor;
			if (Equipments == null) return;
			Refresh(Equipments.Armors.Select(x => x.Value));
			OnRefreshTab(currentType);
		}
		protected virtual void RefreshAccesary()
		{
			SetEnableTab(ShowingType.Accesary);
			if (currentType != ShowingType.Accesary) scrollBar.scrollValue = 0f;
			currentType = ShowingType.Accesary;
			if (Equipments == null) return;
			Refresh(Equipments.Accessories.Select(x => x.Value));
			OnRefreshTab(currentType);
		}

		/// <summary>
		/// Adds count hidden slots, each named by its 1-based pool position padded to four digits
		/// (the 7th is "0007"). It yields a frame whenever i is a multiple of 20: with 15 slots and
		/// count 10, i runs 16 to 25 and pauses after slot 20.
		/// </summary>
		IEnumerator InstantiateSlots(int count)
		{
			int no = slotList.Count + 1;
			for (int i = no; i < no + count; i++)
			{
				var item = iconSlotPrefab.InstantiateAsChildOf(grid);
				item.SetData(new SlotIconInfo(), new ItemIconSlot.Parts[] { ItemIconSlot.Parts.EnableClick, ItemIconSlot.Parts.EnableScrollDrag, ItemIconSlot.Parts.EnableDrop });
				slotList.Add(item);
				item.name = $"{slotList.Count:D4}";
				item.OnClickItemSlot += IconClick;
				item.OnDoubleClickItemSlot += IconDoubleClick;
				item.OnDrop += IconDrop;
				item.gameObject.SetActive(false);
				if (i % 20 == 0) yield return null;
			}
		}

		protected virtual void Refresh(IEnumerable<ItemInstance> itemList)
		{
			// Example: 30 items and 25 slots give 5, so five slots are spawned and WaitRefresh
			// polls each frame until the pool holds 30; a result of zero or less draws at once.
			var count = itemList.Count() - slotList.Count();
			if (count <= 0) RefreshIcon(itemList.ToList());
			else
			{
				StartCoroutine(InstantiateSlots(count));
				// ToList gives WaitRefresh its own list, so what it draws is fixed at this moment.
				StartCoroutine(WaitRefresh(itemList.ToList()));
			}
		}

		IEnumerator WaitRefresh(List<ItemInstance> itemList)
		{
			while (itemList.Count > slotList.Count) yield return null;
			RefreshIcon(itemList);
		}

		private void RefreshIcon(List<ItemInstance> itemList)
		{
			// Set from the unsorted list; only emptiness matters.
			noItemLabel.enabled = !itemList.Any();
			itemList = SortItemList(itemList);
			// Every slot is reset first, and slots past the item count stay empty, so the next
			// pass hides them because their Item is null.
			for (int i = 0; i < slotList.Count; i++)
			{
				var icon = slotList[i];
				icon.Reset();
				if (i >= itemList.Count) continue;
				icon.SetData(itemList[i], ItemIconSlot.Parts.EnableClick, ItemIconSlot.Parts.RarityFrame, ItemIconSlot.Parts.EnableScrollDrag, ItemIconSlot.Parts.EnableDrop);
			}
			slotList.ForEach(x =>
			{
				x.gameObject.SetActive(x.Item != null);
				// Positions are zeroed so that grid.Reposition lays out only the active slots from
				// scratch.
				x.transform.localPosition = Vector3.zero;
			});
			grid.Reposition();
			UpdateHaveItemCount();
		}

		public void SetExpandButtonEnabled(bool enabled)
		{
			// Enabling does not touch expandButton directly; it runs OnUpdateCapacity instead,
			// while disabling turns the button off here.
			if (enabled) OnUpdateCapacity();
			else expandButton.isEnabled = enabled;
		}

		protected virtual void SetCapacity(uint capacity)
		{
			// OnUpdateCapacity runs only when the value changes, but the count label is refreshed
			// every time.
			if (Capacity != capacity)
			{
				Capacity = capacity;
				OnUpdateCapacity();
			}
			UpdateHaveItemCount();
		}

		public void UpdateHaveItemCount()
		{
			var count = NowItemCount();
			nowItemCountLabel.Text = $"{count, 3}";
			// Magenta marks a count at or above capacity, e.g. 100 of 100.
			nowItemCountLabel.color = count >= Capacity ? Color.magenta : Color.white;
			nowItemCountLabel.OnUpdate();
			// OnUpdate runs first so TextWidthPixels reflects the new text; the capacity label
			// then sits 4 pixels past the count's right edge.
			capacityLabel.transform.localPosition = nowItemCountLabel.transform.localPosition + Vector3.right * (nowItemCountLabel.TextWidthPixels + 4);
			// Right-aligned in three characters: capacity 5 prints "/  5", 100 prints "/100".
			capacityLabel.Text = $"/{Capacity, 3}";
		}

		protected virtual void OnUpdateCapacity()
		{
			capacityLabel.color = Color.white;
		}

		public bool IsEnter()
		{
			// Counts all four categories, not just the shown tab: 99 items and capacity 100 give
			// true, 100 gives false.
			return Capacity > NowItemCount();
		}

		public int NowItemCount()
		{
			return Equipments.Weapons.Count + Equipments.Armors.Count + Equipments.Accessories.Count + Equipments.Materials.Count;
		}

		public virtual IEnumerable<ItemInstanceSlot> GetAllIconSlot()
		{
			return slotList;
		}

		public virtual bool TryAdd()
		{
			return IsEnter();
		}

		public void Add(ItemInstance item)
		{
			// Refreshing by the item's category also switches the displayed tab to that category.
			Equipments.Add(item);
			Refresh(item.SrcData);
		}

		public void Remove(ItemInstance item)
		{
			Equipments.Remove(item);
			Refresh(item.SrcData);
		}

		protected virtual List<ItemInstance> SortItemList(List<ItemInstance> itemList)
		{
			// Without a sort assigned, items keep the order given.
			if (sort == null) return itemList;
			return sort.Sort(itemList);
		}

		protected void SetSortButtonLabel()
		{
			// The label is the direction arrow followed by the sort type's name; a type outside
			// the four cases leaves only the arrow.
			var sortMode = sort.NowAscending ? UpArrorw : DownArrow;
			string sortType = string.Empty;
			var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
			switch (sort.SelectSorType)
			{
				case ItemSort.DisplaySortType.Obtain:
					sortType = sheet.GetString(new MessageDataId(5, 0, 304));
					break;
				case ItemSort.DisplaySortType.ItemCategory:
					sortType = sheet.GetString(new MessageDataId(5, 0, 305));
					break;
				case ItemSort.DisplaySortType.EquipCost:
					sortType = sheet.GetString(new MessageDataId(5, 0, 306));
					break;
				case ItemSort.DisplaySortType.Rarity:
					sortType = sheet.GetString(new MessageDataId(5, 0, 307));
					break;
			}
			sortButton.label.Text = $"{sortMode}{sortType}";
		}

		protected void OpenSortDialog(ItemSort.DisplaySortType sortType, bool ascending, bool prevailLockItem, Action<ItemSort.DisplaySortType, bool, bool> commitAction)
		{
			// The dialog is placed under this table's parent and moved 50 units along negative z;
			// commitAction is passed through unchanged.
			var dialog = sortDialogPrefab.InstantiateAsChildOf(base.transform.parent);
			dialog.transform.localPosition = Vector3.back * 50f;
			dialog.SetUp(sortType, ascending, prevailLockItem, commitAction);
		}

		protected void SaveSortData(SortMode mode)
		{
			var dataManager = ItemSortDataManager.Instance;
			switch (mode)
			{
				case SortMode.Other:
					dataManager.OtherSortData.sortType = sort.SelectSorType;
					dataManager.OtherSortData.ascending = sort.NowAscending;
					dataManager.OtherSortData.prevailLockItem = sort.NowPrevailLockItem;
					break;
				case SortMode.Storage:
					dataManager.StorageSortData.sortType = sort.SelectSorType;
					dataManager.StorageSortData.ascending = sort.NowAscending;
					dataManager.StorageSortData.prevailLockItem = sort.NowPrevailLockItem;
					break;
			}
			dataManager.Save();
		}

		public enum SortMode
		{
			Storage = 0,
			Other = 1,
		}
	}
}
