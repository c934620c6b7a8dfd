/*
 * Keeps the storage's item list and capacity and shows them in a slot table. Load subscribes to
 * the server's storage reply, sends the request and pushes the darken overlay. The reply handler
 * unsubscribes, hands the items and capacity to OnComplete, raises OnLoadComplete and pops the
 * overlay. OnComplete notifies listeners, replaces the equipment list, sets the capacity and
 * redraws the tab remembered by Load. The capacity limit and step are read into static fields in
 * Awake; they decide whether the expand button is enabled, how many expansions the dialog offers,
 * and which "storage full" dialog TryAdd shows.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using System.Linq;
using ShowingType = Storage.SlotTable.ShowingType;
using UnityEngine;

namespace Inventory
{
	/// <summary>
	///     倉庫内のアイテムを保持・表示するテーブル
	/// </summary>
	public class StorageItemTable : ItemSlotTable
	{
		/// <summary>
		/// Raised by the reply handler after OnComplete has applied the loaded items and capacity.
		/// </summary>
		public Action OnLoadComplete = () => { };
		/// <summary>
		/// Raised at the start of OnComplete, before Equipments and capacity are replaced, with the
		/// items and capacity just received.
		/// </summary>
		public Action<IEnumerable<ItemInstance>, uint> OnUpdate = (items, capacity) => { };

		[SerializeField]
		StorageExpandConfirmDialog storageExpandConfirmDialogPrefab;

		/// <summary>
		/// Tab to redraw when a load completes; it keeps its default value until Load is first
		/// called.
		/// </summary>
		ShowingType initializeType;
		DarkenStack darken;
		StorageExpandConfirmDialog expandConfirmDialog;

		/// <summary>
		/// True only when at least one whole step still fits under the limit: with limit 200 and
		/// step 20, capacity 180 gives 20 &gt;= 20 (true), while capacity 190 gives 10 (false).
		/// </summary>
		bool IsCapacityExpandable { get { return (StorageCapacityLimit - Capacity) >= ExpandStorageCapacityStep; } }

		/// <summary>
		/// Static, so every instance shares these values, and each Awake overwrites them.
		/// </summary>
		static uint StorageCapacityLimit;
		static uint ExpandStorageCapacityStep;

		protected override void Awake()
		{
			base.Awake();
			darken = MainScene.Instance.Darken;
			StorageCapacityLimit = (uint)CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.EXPAND_STORAGE_CAPACITY_LIMIT);
			ExpandStorageCapacityStep = (uint)CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.EXPAND_STORAGE_CAPACITY_STEP);

			// The handler checks IsCapacityExpandable again, so a click while expansion is
			// impossible does nothing.
			UIClickListener.Get(expandButton.gameObject).onClick += _ => SendExpandStorageRequest();
			// The sort dialog opens on the current settings, and ReflectSort receives the user's
			// choice.
			UIClickListener.Get(sortButton.gameObject).onClick += _ => OpenSortDialog(sort.SelectSorType, sort.NowAscending, sort.NowPrevailLockItem, ReflectSort);
		}

		/// <summary>
		///     マスクオブジェクトの有効化に伴って呼ばれる処理
		/// </summary>
		void OnEnable()
		{
			// Sort settings are rebuilt from saved data before Refresh uses them.
			LoadSortData();

			// 初回起動時に残りのアイテム数不足などの不具合が起きるため、強制で更新
			Refresh(currentType);
			scrollBar.scrollValue = 0;
		}

		void OnDisable()
		{
			slotList.ForEach(x => x.gameObject.SetActive(false));
		}

		/// <summary>
		///     倉庫格納用領域を作って、初期化する
		/// </summary>
		public void Initialize()
		{
			LoadSortData();
			Initialize(15);
		}

		void LoadSortData()
		{
			var sortData = ItemSortDataManager.Instance.StorageSortData;
			sort = new ItemSort(
				COwnPlayerData.Instance.PlayerClass,
				sortData.sortType,
				sortData.ascending,
				sortData.prevailLockItem);
			SetSortButtonLabel();
		}

		void ReflectSort(ItemSort.DisplaySortType sortType, bool ascending, bool prevail)
		{
			// Applies the new settings, redraws, then saves them under the Storage sort mode.
			sort.SetSortData(COwnPlayerData.Instance.PlayerClass, sortType, ascending, prevail);
			SetSortButtonLabel();
			Refresh(currentType);

			SaveSortData(ItemSlotTable.SortMode.Storage);
		}

		/// <summary>
		///     倉庫にアイテムをロードするリクエストを送る
		/// </summary>
		/// <param name="type"></param>
		public void Load(ShowingType type)
		{
			initializeType = type; //ロード完了時に表示するタブのタイプを保持する
			var client = CGmClCli.Instance;
			// The handler is attached before the request is sent, and removes itself on the first
			// reply.
			client.OnRecvGmsvCharacterStorageEquipments += OnRecvGmsvCharacterStorageEquipments;
            CGmClCli.Instance.sendGmsvLoadStorageEquipments(new GmsvLoadStorageEquipments());
			// Popped in the reply handler, so the overlay stays until the server answers.
			darken.Push();
		}

		void OnRecvGmsvCharacterStorageEquipments(GmsvCharacterStorageEquipments p)
		{
			var client = CGmClCli.Instance;
			client.OnRecvGmsvCharacterStorageEquipments -= OnRecvGmsvCharacterStorageEquipments;
			OnComplete(p.equipments.Select(x => new ItemInstance(x)), p.capacity);
			OnLoadComplete();

			darken.Pop();
		}

		/// <summary>
		///     倉庫のロードが完了して拡張内容が反映可能なときに呼び出される
		///     ロード処理外で呼ぶこともある可能性があるため、publicにしている
		/// </summary>
		/// <param name="items"></param>
		public void OnComplete(IEnumerable<ItemInstance> items, uint capacity)
		{
			OnUpdate(items, capacity);

			// The capacity is set before Refresh, so the redraw uses the new capacity.
			Equipments = new CharacterEquipments(items);
			SetCapacity(capacity);
			Refresh(initializeType);
		}

		protected override void IconClick(ItemInstanceSlot slot)
		{
			OnClickIcon(slot);
		}

		/// <summary>
		///     アイテムがギリギリ入るかどうかを判定する
		/// </summary>
		/// <returns></returns>
		public override bool TryAdd()
		{
			// Returns true when an item fits; otherwise it shows a dialog and returns false.
			if (IsEnter()) { return true; }

			if (IsCapacityExpandable)
			{
				// This dialog's confirm button runs SendExpandStorageRequest.
				ShowFillStorageOrExtentionMessage();
			}
			else
			{
				ShowFillStorageMessage();
			}

			return false;
		}

		void SendExpandStorageRequest()
		{
			if (!IsCapacityExpandable) { return; }

			var dialog = storageExpandConfirmDialogPrefab.InstantiateAsChildOf(transform.parent);
            // Vector3.back is (0, 0, -1), so the dialog sits at local z = -50.
            dialog.transform.localPosition = Vector3.back * 50;
			// Gives the dialog the number of expansions left and whether an item still fits.
			dialog.SetUp(CalcCapacityExpandableTimes(), IsEnter());
			// Applies the capacity the dialog reports after a successful expansion.
			dialog.OnRecvSuccessExpandCapacity = (capacity) => { SetCapacity(capacity); };
		}

		protected override void OnUpdateCapacity()
		{
			expandButton.isEnabled = IsCapacityExpandable;
			// Magenta marks a capacity with no whole step left.
			capacityLabel.color = IsCapacityExpandable ? Color.white : Color.magenta;
		}

		uint CalcCapacityExpandableTimes()
		{
			if (!IsCapacityExpandable) { return 0; }

			// Integer division: limit 200, capacity 150, step 20 gives 50 / 20 = 2.
			return (StorageCapacityLimit - Capacity) / ExpandStorageCapacityStep;
		}

		void ShowFillStorageOrExtentionMessage()
		{
			var messageDataLoader = MessageDataLoader.Instance;
			InventoryUtility.OpenBasic2ButtonDialog(
				messageDataLoader.GetString(MessageDataSheetNames.SYS2, new MessageDataId(9, 0, 0)),
				string.Format(messageDataLoader.GetString(MessageDataSheetNames.SYS2, new MessageDataId(9, 0, 1)), ExpandStorageCapacityStep),
				messageDataLoader.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 0, 0)),
				() => SendExpandStorageRequest(),
				messageDataLoader.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 0, 1)),
				() => { }
			);
		}

		void ShowFillStorageMessage()
		{
			var messageDataLoader = MessageDataLoader.Instance;
			InventoryUtility.OpenBasicDialog(
				messageDataLoader.GetString(MessageDataSheetNames.SYS2, new MessageDataId(9, 0, 0)),
				messageDataLoader.GetString(MessageDataSheetNames.SYS2, new MessageDataId(9, 0, 2)),
				messageDataLoader.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 0, 10)));
		}
	}
}
