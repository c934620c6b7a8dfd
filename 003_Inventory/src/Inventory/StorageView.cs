/*
 * Links the bag table and the storage table so items move between them by click, double-click,
 * drag and drop, or the buttons of the detail panels. In easy-move mode a single click on a filled
 * slot moves its item at once, and double-clicks are ignored. Every move sets IsDirty. When the
 * sale button is pressed while IsDirty is set, the combined bag and storage locations are sent to
 * the server first; on completion the storage is reloaded and sale mode starts once the load
 * finishes. Table handlers are attached in OnEnable or Initialize and detached in OnDisable.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using System.Linq;
using ShowingType = Storage.SlotTable.ShowingType;
using UnityEngine;

namespace Inventory
{
	public class StorageView : InventoryViewBase
	{
		/// <summary>
		/// Listeners switch the sale mode; it is raised at once when no sync is needed, otherwise
		/// only after the sync and the reload.
		/// </summary>
		public Action ChangeStorageItemSaleMode = () => { };
		/// <summary>
		/// Forwards each storage table OnUpdate, subscribed in Awake and removed in OnDestroy, so
		/// it also runs while the view is disabled.
		/// </summary>
		public Action<IEnumerable<ItemInstance>, uint> OnRefresh = (items, capacity) => { };

		[SerializeField]
		StorageItemTable storageTable;

		[SerializeField]
		UIImageLabelButton saleButton;

        [SerializeField]
        UIImageLabelButton easyMoveButton;

        bool easyMoveMode { get; set; }

        /// <summary>
        /// Cleared on enable and as soon as a sync request is sent from ChangeSaleMode.
        /// </summary>
        public bool IsDirty { get; set; }
		/// <summary>
		/// Set only when ChangeSaleMode starts a sync, so only that sync's completion goes on to
		/// reload and sale mode.
		/// </summary>
		bool getReadySaleMode;
		public StorageItemTable StorageItemTable { get { return storageTable; } }
		DarkenStack darken;

		void Awake()
		{
			darken = MainScene.Instance.Darken;
			getReadySaleMode = false;

			gameObject.RemovePanel();
			UIClickListener.Get(saleButton.gameObject).onClick += _ => ChangeSaleMode();
            UIClickListener.Get(easyMoveButton.gameObject).onClick += _ => ChangeEasyMoveMode();
            StorageItemTable.OnUpdate += OnUpdateStorage;
		}

        void OnDestroy()
		{
			StorageItemTable.OnUpdate -= OnUpdateStorage;
		}

		/// <summary>
		/// 倉庫を開いたときに呼ばれる
		/// </summary>
		void OnEnable()
		{
			IsDirty = false;

			// bagTable is null until Initialize has given one.
			if (bagTable != null)
			{
				bagTable.OnClickIcon += OnClickBagIcon;
				bagTable.OnDoubleClickIcon += OnDoubleClickBagIcon;
				bagTable.OnDropIcon += OnDropBagIcon;
				bagTable.OnRefreshTab += RefreshStorageTable;
			}

			storageTable.OnClickIcon += OnClickStorageIcon;
			storageTable.OnDoubleClickIcon += OnDoubleClickStorageIcon;
			storageTable.OnDropIcon += OnDropStorageIcon;
		}

        void ChangeEasyMoveMode()
        {
            var messageDataLoader = MessageDataLoader.Instance;
            var sheet = messageDataLoader.FindSheet(MessageDataSheetNames.SYS2);
            easyMoveMode = !easyMoveMode;
            easyMoveButton.label.Text = easyMoveMode ? sheet.GetString(new MessageDataId(9, 0, 6)) : sheet.GetString(new MessageDataId(9, 0, 7));
        }

        protected override void OnDisable()
		{
			base.OnDisable();
			// Clears the selection on every slot before the handlers are removed.
			UpdateSelectCursor(null);

			if (bagTable != null)
			{
				bagTable.OnClickIcon -= OnClickBagIcon;
				bagTable.OnDoubleClickIcon -= OnDoubleClickBagIcon;
				bagTable.OnDropIcon -= OnDropBagIcon;
				bagTable.OnRefreshTab -= RefreshStorageTable;
			}

			storageTable.OnClickIcon -= OnClickStorageIcon;
			storageTable.OnDoubleClickIcon -= OnDoubleClickStorageIcon;
			storageTable.OnDropIcon -= OnDropStorageIcon;
		}

		void OnUpdateStorage(IEnumerable<ItemInstance> items, uint capacity)
		{
			OnRefresh(items, capacity);
		}

		/// <summary>
		/// 倉庫と所持アイテムの同期が必要かどうかを返す
		/// </summary>
		/// <returns></returns>
		public bool NeedSyncEquipments()
		{
			//テストプレイでプレイヤーデータがない場合は、falseを返す
			if (CGmClCli.Instance == null) return false;

			// A move that has not been synced yet makes this true.
			return IsDirty;
		}

		/// <summary>
		/// 倉庫と所持アイテムの装備情報同期をするリクエストを送る
		/// </summary>
		public void SendSyncEquipments()
		{
			var bagLoacations = bagTable.Equipments.ConvertEquipmentLocation();

			// Only storage locations are turned into an array and tagged with the Storage box
			// type; bag locations keep the type ConvertEquipmentLocation gives them.
			var storageLocations = storageTable.Equipments.ConvertEquipmentLocation().ToArray();
			storageLocations.ForEach(x => { x.boxType = e_ItemBoxType.Storage; });
			var sumLocations = bagLoacations.Concat(storageLocations);

			var client = CGmClCli.Instance;
			//受信
			client.OnRecvGmsvCompleteSyncStorageEquipments += ReceiveCompleteSyncStorageEquipments;

			//送信
			var param = new GmsvSyncStorageEquipments();
			param.locations = sumLocations.ToArray();
			CGmClCli.Instance.sendGmsvSyncStorageEquipments(param);

			// Popped when the completion arrives.
			darken.Push();
		}

		void ReceiveCompleteSyncStorageEquipments(GmsvCompleteSyncStorageEquipments p)
		{
			var client = CGmClCli.Instance;
			client.OnRecvGmsvCompleteSyncStorageEquipments -= ReceiveCompleteSyncStorageEquipments;
			darken.Pop();

			// Syncs not started by ChangeSaleMode end here.
			if (!getReadySaleMode) { return; }

			// ReadySaleMode removes itself after the load, then starts sale mode; the reload shows
			// the bag's current tab.
			storageTable.OnLoadComplete += ReadySaleMode;
			storageTable.Load(bagTable.CurrentType);
		}

		void ChangeSaleMode()
		{
			if (NeedSyncEquipments())
			{
				//売却モードに入る前に、倉庫と所持アイテムの同期を行う
				SendSyncEquipments();
				// Cleared when the request is sent, without waiting for the reply.
				IsDirty = false;
				getReadySaleMode = true;
			}
			else
			{
				//売却モードの変更
				ChangeStorageItemSaleMode();
			}
		}

		void ReadySaleMode()
		{
			storageTable.OnLoadComplete -= ReadySaleMode;
			getReadySaleMode = false;
			ChangeStorageItemSaleMode();
		}

		void RefreshStorageTable(ShowingType tyep)
		{
			EquipDetailDestroy();
			storageTable.Refresh(tyep);
		}

		/// <summary>
		/// 倉庫開いたときに、バッグの情報を取得して、
		/// 倉庫内で変更を検知できるようにするための下準備
		/// </summary>
		public void Initialize(HavingItemSlotTable bagTable)
		{
			storageTable.gameObject.SetActive(true);
			storageTable.Initialize();

			this.bagTable = bagTable;
			// While the view is disabled, OnEnable adds these handlers when it is next enabled.
			if (this.bagTable == null || !(enabled && gameObject.activeInHierarchy)) { return; }
			this.bagTable.OnClickIcon += OnClickBagIcon;
			this.bagTable.OnDoubleClickIcon += OnDoubleClickBagIcon;
			this.bagTable.OnDropIcon += OnDropBagIcon;
			this.bagTable.OnRefreshTab += RefreshStorageTable;
		}

		/// <summary>
		/// 倉庫の初期ロード時に呼ばれる
		/// このロードと倉庫拡張のロードは別物であることに注意
		/// </summary>
		public void Load(ShowingType type)
		{
			storageTable.Load(type);
		}

		/// <summary>
		/// 倉庫の再描画処理
		/// </summary>
		public void Refresh(ShowingType type)
		{
			storageTable.Refresh(type);
		}

        void OnClickBagIcon(ItemInstanceSlot slot)
        {
            // An empty slot falls through to normal selection even in easy-move mode.
            if (slot.Item != null && easyMoveMode)
            {
                MoveBagToStorage(slot.Item);
                UpdateSelectCursor(null);
                return;
            }

            UpdateSelectCursor(slot);

			// Bag items use the right detail panel; storage items use the left one.
			CreateRightItemDetail(slot, DetailType.Move);
		}

		void OnDoubleClickBagIcon(ItemInstanceSlot slot)
		{
            if (slot.Item == null || easyMoveMode) { return; }

			MoveBagToStorage(slot.Item);
			UpdateSelectCursor(null);
		}

		void OnDropBagIcon(ItemInstanceSlot dropped, ItemInstanceSlot dragging)
		{
			if (dragging.Item == null) { return; }
			// An item the bag already holds was dragged within the bag, so the drop is ignored.
			if (bagTable.FindEquipment(dragging.Item.UniqueId) != null) { return; }

			MoveStorageToBag(dragging.Item);
		}


		void OnClickStorageIcon(ItemInstanceSlot slot)
		{
            if (slot.Item != null && easyMoveMode)
            {
                MoveStorageToBag(slot.Item);
                UpdateSelectCursor(null);
                return;
            }
            
            UpdateSelectCursor(slot);
			CreateLeftItemDetail(slot, DetailType.Move);
		}

		void OnDoubleClickStorageIcon(ItemInstanceSlot slot)
		{
            if (slot.Item == null || easyMoveMode) { return; }

			MoveStorageToBag(slot.Item);
			UpdateSelectCursor(null);
		}

		void OnDropStorageIcon(ItemInstanceSlot dropped, ItemInstanceSlot dragging)
		{
			if (dragging.Item == null) { return; }
			// An item already in storage was dragged within storage, so the drop is ignored.
			if (storageTable.Equipments.Find(dragging.Item.UniqueId) != null) { return; }

			MoveBagToStorage(dragging.Item);
		}

		/// <summary>
		/// The right panel's action button moves the bag item to storage; the left one moves the
		/// other way.
		/// </summary>
		protected override void RightDetailOnClickExecutable(ItemInstance item)
		{
			MoveBagToStorage(item);
		}

		protected override void RightDetailOnClickClose()
		{
			UpdateSelectCursor(null);
		}

		protected override void LeftDetailOnClickExecutable(ItemInstance item)
		{
			MoveStorageToBag(item);
		}

		protected override void LeftDetailOnClickClose()
		{
			UpdateSelectCursor(null);
		}

		void UpdateSelectCursor(ItemInstanceSlot slot)
		{
			// Without a bag table, only storage slots have their cursor reset.
			if (bagTable == null) { InventoryUtility.ResetIconSelectCursor(slot, storageTable.GetAllIconSlot()); return; }
			InventoryUtility.ResetIconSelectCursor(slot, bagTable.GetAllIconSlot().Concat(storageTable.GetAllIconSlot()));
		}

		void MoveBagToStorage(ItemInstance item)
		{
			// The target table's TryAdd shows the "full" dialogs itself; when it fails, both
			// tables stay unchanged.
			if (!storageTable.TryAdd()) { return; }

			// Only moves into storage clear the new-item flag.
			item.IsNew = false;

			bagTable.Remove(item);
			storageTable.Add(item);

			SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
			IsDirty = true;
			UpdateSelectCursor(null);

            RightEquipDetailDestroy();
        }

        void MoveStorageToBag(ItemInstance item)
		{
			// The bag's TryAdd decides whether the item fits; when it fails, the item stays in
			// storage.
			if (!bagTable.TryAdd()) { return; }

			storageTable.Remove(item);
			bagTable.Add(item);

			SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
			IsDirty = true;
			UpdateSelectCursor(null);

            LeftEquipDetailDestroy();
        }
	}
}
