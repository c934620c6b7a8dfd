namespace Inventory
{
    using SolteRex;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ShowingType = Storage.SlotTable.ShowingType;
    using UnityEngine;
    
    
    public class ItemSaleView : InventoryViewBase
    {
        
        private const int usedItemMaxCount = 50;
        
        [SerializeField()]
         private ItemInstanceSlot iconPrefab  ;
        
        [SerializeField()]
         private UIGrid usedGrid  ;
        
        [SerializeField()]
         private UIImageLabelButton doSaleButton  ;
        
        [SerializeField()]
         private UIImageLabelButton cancelButton  ;
        
        [SerializeField()]
         private UIImageLabelButton autoSelectButton  ;
        
        [SerializeField()]
         private UISysFontLabel totalSaleLabel  ;
        
        [SerializeField()]
         private UISysFontLabel pocketMoneyLabel  ;
        
        [SerializeField()]
         private ItemSaleConfirmDialog confirmDialogPrefab  ;
        
        [SerializeField()]
         private UISysFontLabel noItemLabel  ;
        
         private System.Collections.Generic.List<ItemInstanceSlot> usedItemList  = new System.Collections.Generic.List<ItemInstanceSlot>();
        
         private InventoryRootWindow.PageType currentPageType  ;
        
         private DarkenStack darken  ;
        
         private static int MoneyMax  ;
        
        /// <summary>
        /// [EN] Invoked when the sale mode is cancelled.
        /// </summary>
        public System.Action CancelSaleMode = () => {};
        private void Awake()
        {
            this.darken = MainScene.Instance.Darken;
            // These subscriptions last for the object's lifetime and are removed in OnDestroy, not
            // OnDisable, so sale results are still handled while the panel is hidden.
            CGmClCli.Instance.OnRecvGmsvPlayerStatusChanged += new SolteRex.CGmClCliBase.DelegateTypeGmsvPlayerStatusChanged(OnPlayerStatusChanged);
            CGmClCli.Instance.OnRecvGmsvSellInStorageItemsResult += new SolteRex.CGmClCliBase.DelegateTypeGmsvSellInStorageItemsResult(ReceiveSellInStorageItemResult);
            UIClickListener.Get(this.cancelButton.gameObject).onClick += _ => 
            {
                this.CancelSaleMode();
            };
            UIClickListener.Get(this.doSaleButton.gameObject).onClick += _ => 
            {
                this.SendItemSaleRequest();
            };
            UIClickListener.Get(this.autoSelectButton.gameObject).onClick += _ => 
            {
                this.SetAutoSelectItem();
            };
            UIEventListener.Get(this.usedGrid.gameObject).onDrop += delegate (
                    UnityEngine.GameObject _, 
                    UnityEngine.GameObject __)
            {
                DraggingSlotHolder currentdarggingholder = MainScene.Instance.DraggingHolder;
                if (currentdarggingholder.Dragging == false)
                {
                    return;
                }
                // PopDraggingSlot runs before the null-item check, so even a drop that is rejected
                // still ends the drag.
                ItemInstanceSlot slot = currentdarggingholder.PopDraggingSlot();
                if (slot.Item == null)
                {
                    return;
                }
                // Drops that repeat a listed UniqueId are ignored rather than toggled, unlike
                // SetUsedItem.
                if (this.usedItemList.Any(x => 
                            (x.Item.UniqueId == slot.Item.UniqueId)))
                {
                    return;
                }
                this.SetUsedItem(slot.Item);
            };
        }
        
        private void Start()
        {
            this.UpdateSalePrice();
        }
        
        private void OnEnable()
        {
            this.noItemLabel.enabled = true;
            COwnPlayerData.Instance.OnChangedMoney += new Action<UInt32>(this.UpdatePocketMoney);
            // On first enable bagTable may not be set yet; Initialize then subscribes the same
            // handlers.
            if (this.bagTable != null)
            {
                this.bagTable.OnClickIcon += new System.Action<ItemInstanceSlot>(this.OnClickHavingItemIcon);
                this.bagTable.OnDoubleClickIcon += new System.Action<ItemInstanceSlot>(this.OnDoubleClickHavingItemIcon);
                this.bagTable.OnDropIcon += new System.Action<ItemInstanceSlot, ItemInstanceSlot>(this.OnDropHavingItemIcon);
                this.bagTable.OnRefresh += new System.Action(this.SetIconRefresh);
                // [EN] Expand button is unavailable in this mode
                this.bagTable.SetExpandButtonEnabled(false);
            }
            this.usedGrid.Reposition();
        }

        /// <summary>
        /// Unsubscribes from bagTable without a null check, so Initialize must run before the panel
        /// is disabled.
        /// </summary>
        protected override void OnDisable()
        {
            base.OnDisable();
            COwnPlayerData.Instance.OnChangedMoney -= new Action<UInt32>(this.UpdatePocketMoney);
            // Clears the page type, so a later sale shows no dialog until SetPageType is called
            // again.
            this.currentPageType = InventoryRootWindow.PageType.None;
            this.bagTable.OnClickIcon -= new System.Action<ItemInstanceSlot>(this.OnClickHavingItemIcon);
            this.bagTable.OnDoubleClickIcon -= new System.Action<ItemInstanceSlot>(this.OnDoubleClickHavingItemIcon);
            this.bagTable.OnDropIcon -= new System.Action<ItemInstanceSlot, ItemInstanceSlot>(this.OnDropHavingItemIcon);
            this.bagTable.OnRefresh -= new System.Action(this.SetIconRefresh);
            this.usedGrid.transform.parent.GetComponent<UIDraggablePanel>().ResetPosition();
            // [EN] Expand button is available again in normal mode
            this.bagTable.SetExpandButtonEnabled(true);
            // The list is emptied on every disable, so a selection does not survive closing the
            // panel.
            this.UsedItemReset();
        }
        
        private void OnDestroy()
        {
            CGmClCli.Instance.OnRecvGmsvPlayerStatusChanged -= new SolteRex.CGmClCliBase.DelegateTypeGmsvPlayerStatusChanged(OnPlayerStatusChanged);
            CGmClCli.Instance.OnRecvGmsvSellInStorageItemsResult -= new SolteRex.CGmClCliBase.DelegateTypeGmsvSellInStorageItemsResult(ReceiveSellInStorageItemResult);
        }
        
        /// <summary>
        /// [EN] Get instance of having item view. If you want to set, don't forget to unsubscribe.
        /// [JP] 所持アイテム一覧のビューを取得します。自身のイベントを登録したら、対の解除を忘れないで下さい。
        /// </summary>
        /// <param name="bagTable"></param>
        public void Initialize(HavingItemSlotTable bagTable)
        {
            // Subscribes the same handlers that OnEnable adds; calling this while enabled
            // subscribes twice, and OnDisable removes only one of each.
            this.bagTable = bagTable;
            // [EN] Delegate share
            this.bagTable.OnClickIcon += new System.Action<ItemInstanceSlot>(this.OnClickHavingItemIcon);
            this.bagTable.OnDoubleClickIcon += new System.Action<ItemInstanceSlot>(this.OnDoubleClickHavingItemIcon);
            this.bagTable.OnDropIcon += new System.Action<ItemInstanceSlot, ItemInstanceSlot>(this.OnDropHavingItemIcon);
            this.bagTable.OnRefresh += new System.Action(this.SetIconRefresh);
            // [EN] Expand button is unavailable in this mode
            this.bagTable.SetExpandButtonEnabled(false);
        }
        
        /// <summary>
        /// [EN] Get current page type in having item view.
        /// [JP] 所持から見た、システムのページタイプ
        /// </summary>
        /// <param name="type"></param>
        public void SetPageType(InventoryRootWindow.PageType type)
        {
            this.currentPageType = type;
        }
        
        /// <summary>
        /// [EN] This item list reset to empty. Mainly used for System reflesh process.
        /// </summary>
        private void UsedItemReset()
        {
            this.usedItemList.Clear();
            this.usedGrid.transform.DestroyChildren();
            this.SetIconRefresh();
            this.UpdateSalePrice();
            this.noItemLabel.enabled = true;
        }

        private void OnClickUsedIcon(ItemInstanceSlot slot)
        {
            this.UpdateCursor(slot);
            // [EN] Function for sales mode specifically
            this.CreateRightItemDetail(slot, DetailType.Release);
        }
        
        private void OnDoubleCliciUsedIcon(ItemInstanceSlot slot)
        {
            if (slot.Item == null)
            {
                return;
            }
            // [EN] Function for sales mode specifically
            this.RemoveUsedItemOne(slot.Item);
            this.UpdateCursor(null);
            this.EquipDetailDestroy();
        }
        
        private void OnDropUsedIcon(ItemInstanceSlot dropped, ItemInstanceSlot dragging)
        {
            if (dragging.Item == null)
            {
                return;
            }
            if (this.usedItemList.Any(x => x.Item.UniqueId == dragging.Item.UniqueId))
            {
                return;
            }
            this.SetUsedItem(dragging.Item);
            this.UpdateCursor(null);
        }
        
        private void OnClickHavingItemIcon(ItemInstanceSlot slot)
        {
            // [EN] Function for sales mode specifically
            this.UpdateCursor(slot);
            // Shows a Release detail for an item already listed and a GoUse detail otherwise.
            DetailType type = (slot.Item != null && usedItemList.Any(x => x.Item.UniqueId == slot.Item.UniqueId)) ? DetailType.Release : DetailType.GoUse;
            CreateRightItemDetail(slot, type);
        }
        
        private void OnDoubleClickHavingItemIcon(ItemInstanceSlot slot)
        {
            if (slot.Item == null)
            {
                return;
            }
            // [EN] Function for sales mode specifically
            if (usedItemList.Any(x => x.Item.UniqueId == slot.Item.UniqueId))
            {
                this.RemoveUsedItemOne(slot.Item);
            }
            else
            {
                this.SetUsedItem(slot.Item);
            }
            this.EquipDetailDestroy();
            this.UpdateCursor(null);
        }
        
        private void OnDropHavingItemIcon(ItemInstanceSlot dropped, ItemInstanceSlot dragging)
        {
            if (dragging.Item == null)
            {
                return;
            }
            // Dropping a listed item back on the bag removes it from the list; dropping an
            // unlisted one does nothing.
            if (this.usedItemList.Any(x => 
                        (x.Item.UniqueId == dragging.Item.UniqueId)))
            {
                // [EN] Function for sales mode specifically
                this.RemoveUsedItemOne(dragging.Item);
                this.UpdateCursor(null);
            }
        }
        
        protected override void RightDetailOnClickExecutable(ItemInstance item)
        {
            // Toggles the item: removes it when listed, otherwise adds it through SetUsedItem and
            // its limit and lock checks.
            if (usedItemList.Any(x => x.Item != null && x.Item.UniqueId == item.UniqueId))
            {
                this.RemoveUsedItemOne(item);
            }
            else
            {
                this.SetUsedItem(item);
            }
        }
        
        protected override void RightDetailOnClickClose()
        {
            this.UpdateCursor(null);
        }
        
        protected override void OnLockedItem(ItemInstanceSlot slot, bool enabled)
        {
            base.OnLockedItem(slot, enabled);
            // Synchronize bounded icon and element in located icons.
            usedItemList.Where(x => (x.Item.UniqueId == slot.Item.UniqueId)).ForEach(x => x.UpdateParts(enabled, ItemIconSlot.Parts.ItemLockIcon));
            if (this.bagTable.Exist(slot.Item.UniqueId))
            {
                this.bagTable.RefreshLockIcon();
            }
        }
        
        /// <summary>
        /// [EN] This function update appearance of selected cursor.
        /// </summary>
        /// <param name="slot"></param>
        private void UpdateCursor(ItemInstanceSlot slot)
        {
            // Bag icons and listed icons are passed together, so only one cursor shows across both
            // grids.
            var icons = (this.bagTable.GetAllIconSlot().Concat(this.usedItemList));
            InventoryUtility.ResetIconSelectCursor(slot, icons);
        }
        
        /// <summary>
        /// [EN] This function contains two controls;
        /// [EN] determines the display mode of the check mark and;
        /// [EN] refresh the holding mode of selected item.
        /// </summary>
        private void SetIconRefresh()
        {
            // Only the UniqueIds of listed slots that hold an item are used to mark the sale check
            // on the bag icons.
            IEnumerable<ulong> saleIds = this.usedItemList.Where(x => x.Item != null).Select(y => y.Item.UniqueId);
            InventoryUtility.ResetSaleIcon(saleIds, this.bagTable.GetAllIconSlot());
        }

        /// <summary>
        /// [EN] Append items from the left side list. If the list already contains a duplicate item, skip.
        /// </summary>
        private void SetAutoSelectItem()
        {
            // [EN] Already at the registration limit.
            if (this.usedItemList.Count >= usedItemMaxCount)
            {
                return;
            }
            // Auto select does nothing on the equipment tab or an unknown tab.
            if (bagTable.CurrentType == ShowingType.Equipment || bagTable.CurrentType == ShowingType.None)
            {
                return;
            }
            // [EN] Current holding list
            List<ItemInstance> currentList = bagTable.GetCurrentItemList();
            // [EN] Refer to the now setting;
            // [EN] If you don't want to sell specific items in each grity or each type, 
            // [EN] please refer to the property accessor.
            var autoSelectInstance = AutoSelectRangeManager.Instance;
            // Only items at or below the configured rarity limit that are also in the auto-select
            // range become candidates.
            currentList = currentList
                        .Where(x => x.Grade <= autoSelectInstance.RarityLimit && autoSelectInstance.IsIncludedAutoSelectRange(x))
                        .ToList();
            // [EN] Take only things that aren't registered.
            currentList.RemoveAll(item =>
                this.usedItemList.Any(used => used.Item.UniqueId == item.UniqueId) || item.IsLocked);
            // [EN] If there are no such remaining items.
            if (!currentList.Any())
            {
                return;
            }
            // [EN] Play move sound effect
            SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
            // [EN] Clamp the count to the remaining capacity.
            int beforeAddingCount = usedItemList.Count + currentList.Count < usedItemMaxCount ? currentList.Count : usedItemMaxCount - usedItemList.Count;
            // [EN] Sweep new registions
            for (int i = 0; i < beforeAddingCount; i++)
            {
                ItemInstance keyItem = currentList[i];
                // The item is listed without going through SetUsedItem, so this loop clears IsNew
                // itself.
                keyItem.IsNew = false;
                this.usedItemList.Add(AddIcon(keyItem, this.usedGrid.gameObject));
            }
            this.noItemLabel.enabled = !this.usedItemList.Any();
            this.usedGrid.Reposition();
            this.UpdateSalePrice();
            this.SetIconRefresh();
        }

        private void SetUsedItem(ItemInstance item)
        {
            // [EN] Disable all cursor on all slots.
            this.UpdateCursor(null);
            // Selecting an item that is already listed removes it first and then adds it again at
            // the end, so SetUsedItem acts as a re-add, not a toggle.
            if (this.usedItemList.Count != 0)
            {
                // [EN] Simply deleted duplicate item
                // [EN] *Regardless of the type of IconSlot.To be simplified temporarily in this version.
                if (this.usedItemList.Any(x => (x.Item.UniqueId == item.UniqueId)))
                {
                    this.RemoveUsedItemOne(item);
                }
            }
            // Checked after the duplicate removal, so re-adding an item while the list is full
            // still succeeds.
            if (this.usedItemList.Count >= usedItemMaxCount)
            {
                // [EN] You can not register more than 50 items. You can only select sorted items 50.
                this.ShowOverFlowSaleCountMessage();
                return;
            }
            // [EN] Failure due to padlock having
            if (item.IsLocked)
            {
                // [EN] You can only register sales items that aren't having locked item.
                this.ShowLockItemMessage();
                return;
            }
            this.AddUsedItem(item);
        }
        
        private ItemInstanceSlot AddIcon(ItemInstance item, GameObject parent)
        {
            // [EN] Instantiate icon prefab and set instance.
            ItemInstanceSlot instance = UnityExtensions.InstantiateAsChildOf<ItemInstanceSlot>(this.iconPrefab, parent);
            instance.SetData(item, ItemIconSlot.Parts.EnableClick, ItemIconSlot.Parts.RarityFrame, ItemIconSlot.Parts.EnableDrop, ItemIconSlot.Parts.EnableScrollDrag);
            // [EN] Specialized function for sales mode.
            instance.OnClickItemSlot += new System.Action<ItemInstanceSlot>(this.OnClickUsedIcon);
            instance.OnDoubleClickItemSlot += new System.Action<ItemInstanceSlot>(this.OnDoubleCliciUsedIcon);
            instance.OnDrop += new System.Action<ItemInstanceSlot, ItemInstanceSlot>(this.OnDropUsedIcon);
            return instance;
        }
        
        private void AddUsedItem(ItemInstance item)
        {
            this.usedItemList.Add(this.AddIcon(item, this.usedGrid.gameObject));
            this.usedGrid.Reposition();
            this.UpdateSalePrice();
            this.SetIconRefresh();
            this.noItemLabel.enabled = !this.usedItemList.Any();
            SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
        }
        
        private void RemoveUsedItemOne(ItemInstance item)
        {
            // First() throws if no slot matches, so callers check membership by UniqueId before
            // calling.
            ItemInstanceSlot needRemoveIcon = this.usedItemList.Where(x => x.Item.UniqueId == item.UniqueId).First<ItemInstanceSlot>();
            this.usedItemList.Remove(needRemoveIcon);
            // DestroyImmediate, not Destroy, so the icon is gone before Reposition lays out the
            // grid on the next line.
            UnityEngine.Object.DestroyImmediate(needRemoveIcon.gameObject);
            this.usedGrid.Reposition();
            this.UpdateSalePrice();
            this.SetIconRefresh();
            this.noItemLabel.enabled = !this.usedItemList.Any();
            SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
        }
        
        private void UpdateSalePrice()
        {
            MoneyMax = CommonParameterLoader.Instance.getIntData(SolteRex.e_CommonParameter_Int.MONEY_UPPER_LIMIT);
            uint totalPrice = this.CalcSalePrice();
            this.totalSaleLabel.Text = totalPrice.ToString("#,0");
            // Money is unsigned and the sum is cast to int, so the figure is unsigned and
            // converted, not checked. MoneyMax is read again on every call, so a changed parameter
            // shows up on the next refresh.
            int supposedHolding = (int)(COwnPlayerData.Instance.Money + totalPrice);
            // [EN] Does not display an amount of money beyond the holding limit.
            this.pocketMoneyLabel.Text = (supposedHolding <= MoneyMax ? supposedHolding : MoneyMax).ToString("#,0");
            this.pocketMoneyLabel.color = (totalPrice > 0) ? Color.cyan : Color.white;
            // This test uses the unsigned sum and colours the label magenta whenever the sale
            // would push money past MoneyMax. For example, money 900 plus price 200 against a max
            // of 1,000 shows 1,000 in magenta.
            if ((totalPrice + COwnPlayerData.Instance.Money) > MoneyMax)
            {
                this.pocketMoneyLabel.color = Color.magenta;
            }
            // Selling is only allowed while the total price is above zero.
            this.doSaleButton.isEnabled = !(totalPrice == 0);
        }
        
        /// <summary>
        /// Shows the raw new balance in white, replacing the projected figure until UpdateSalePrice
        /// runs again.
        /// </summary>
        private void UpdatePocketMoney(UInt32 money)
        {
            this.pocketMoneyLabel.Text = money.ToString("#,0");
            this.pocketMoneyLabel.color = Color.white;
        }
        
        private UInt32 CalcSalePrice()
        {
            UInt32 price = 0;
            // Slots without an item add nothing. The unsigned sum is not checked for overflow.
            this.usedItemList.ForEach(x => 
                    {
                        if (x.Item == null)
                        {
                            return;
                        }
                        price += x.Item.SellPrice;
                    });
            return price;
        }
        
        private void SendItemSaleRequest()
        {
            // [EN] No essential push
            if (this.usedItemList.Any(x => x.Item != null) == false)
            {
                return;
            }
            // [EN] Heaving locked items prevents sold
            if (this.usedItemList.Any(x => x.Item.IsLocked))
            {
                this.ShowLockItemMessage();
                return;
            }
            // A dialog opens only for the Equip or Storage page; any other page type sends
            // nothing.
            if (this.currentPageType == InventoryRootWindow.PageType.Equip)
            {
                // [EN] Instance of a tentative final check dialog
                var dialog = UnityExtensions.InstantiateAsChildOf<ItemSaleConfirmDialog>(this.confirmDialogPrefab, this.gameObject);
                // [EN] Displaces it to the foregound by three-dimensional arrangement.
                dialog.transform.localPosition = Vector3.back * 50f;
                dialog.SetData(
                            this.usedItemList.Select(x => x.Item).ToList(),
                            this.CalcSalePrice(),
                            COwnPlayerData.Instance.Money, 
                            () =>
                            {
                                // [EN] When you select execute button;
                                // [EN] One time when you push execute, this dialog intance will be release.
                                UnityEngine.Object.Destroy(dialog.gameObject);
                                this.SendBagItemSaleRequest();
                            });
            }
            else if (this.currentPageType == InventoryRootWindow.PageType.Storage)
            {
                // [EN] Instance of a tentative final check dialog
                var dialog = UnityExtensions.InstantiateAsChildOf<ItemSaleConfirmDialog>(this.confirmDialogPrefab, this.gameObject);
                // [EN] Displaces it to the foregound by three-dimensional arrangement.
                dialog.transform.localPosition = Vector3.back * 50f;
                dialog.SetData(
                            this.usedItemList.Select(x => x.Item).ToList(),
                            this.CalcSalePrice(),
                            COwnPlayerData.Instance.Money, 
                            () =>
                            {
                                // [EN] When you select execute button;
                                // [EN] One time when you push execute, this dialog intance will be release.
                                UnityEngine.Object.Destroy(dialog.gameObject);
                                this.SendStorageItemSaleRequest();
                            });
            }
            this.EquipDetailDestroy();
        }

        private void SendBagItemSaleRequest()
        {
            var requests = new List<SellEquipments>();
            // The request is grouped by box type, one entry per bag box that has listed items;
            // empty boxes are left out.
            var items = this.usedItemList
                    .Where(x => x.Item != null && x.Item.SrcData.BoxType == e_ItemBoxType.BagWeapon)
                    .Select(x => x.Item);
            if (items.Any())
            {
                requests.Add(this.ConvertSellEquipments(e_ItemBoxType.BagWeapon, items));
            }
            var items2 = this.usedItemList
                    .Where(x => x.Item != null && x.Item.SrcData.BoxType == e_ItemBoxType.BagArmor)
                    .Select(x => x.Item);
            if (items2.Any())
            {
                requests.Add(this.ConvertSellEquipments(e_ItemBoxType.BagArmor, items2));
            }
            var items3 = this.usedItemList
                    .Where(x => x.Item != null && x.Item.SrcData.BoxType == e_ItemBoxType.BagMaterial)
                    .Select(x => x.Item);
            if (items3.Any())
            {
                requests.Add(this.ConvertSellEquipments(e_ItemBoxType.BagMaterial, items3));
            }
            var items4 = this.usedItemList
                    .Where(x => x.Item != null && x.Item.SrcData.BoxType == e_ItemBoxType.BagAccessory)
                    .Select(x => x.Item);
            if (items4.Any())
            {
                requests.Add(this.ConvertSellEquipments(e_ItemBoxType.BagAccessory, items4));
            }
            // Returns before any darken Push, so the stack stays balanced when nothing is sent.
            if (!requests.Any())
            {
                // [EN] You Can't do that because there is no requests.
                return;
            }
            CGmClCli.Instance.sendGmsvSellEquipments(new GmsvSellEquipments()
            {
                sellEquipments = requests.ToArray()
            });
            // The bag path pushes once; the matching Pop is in OnPlayerStatusChanged.
            this.darken.Push();
        }
        
        private SellEquipments ConvertSellEquipments(e_ItemBoxType boxType, IEnumerable<ItemInstance> list)
        {
            SellEquipments request = new SellEquipments();
            request.boxType = boxType;
            request.itemUIDs = list.Select(item => item.UniqueId).ToArray();
            return request;
        }
        
        private void SendStorageItemSaleRequest()
        {
            // The storage request sends the ids as one flat list with no box type.
            var list = this.usedItemList.Where(x => x.Item != null).Select(x => x.Item.UniqueId).ToArray();
            if (!list.Any())
            {
                return;
            }
            CGmClCli.Instance.sendGmsvSellInStorageItemsRequest(new GmsvSellInStorageItemsRequest()
            {
                itemUIDs = list
            });
            // The storage path pushes the darken stack twice, while
            // ReceiveSellInStorageItemResult pops it once and OnPlayerStatusChanged pops it once.
            // Change the pushes and pops only together, or the screen stays darkened or pops past
            // zero.
            this.darken.Push();
            this.darken.Push();
        }
        
        /// <summary>
        /// [EN] Called after the items are sold.
        /// </summary>
        /// <param name="msg"></param>
        private void OnPlayerStatusChanged(GmsvPlayerStatusChanged msg)
        {
            // This handler runs for every player status change while this object exists, so it
            // also clears the list and pops darken on changes not caused by a sale.
            this.usedGrid.transform.parent.GetComponent<UIDraggablePanel>().ResetPosition();
            if (this.currentPageType == InventoryRootWindow.PageType.Equip)
            {
                // On the Equip page items are removed by id; otherwise by instance.
                this.bagTable.RemoveHavingItems(this.usedItemList.Where(x => x.Item != null).Select(x => x.Item.UniqueId));
            }
            else
            {
                this.bagTable.RemoveItems(this.usedItemList.Where(x => x.Item != null).Select(x => x.Item));
            }
            this.UsedItemReset();
            // UsedItemReset already updates the price; this second call only refreshes it again.
            this.UpdateSalePrice();
            this.darken.Pop();
            SoundEffect.Play2dSound(PlaySeType.SucceedSaleItem);
        }
        
        /// <summary>
        /// [EN] Storage Item Only.
        /// </summary>
        /// <param name="param"></param>
        private void ReceiveSellInStorageItemResult(GmsvSellInStorageItemsResult param)
        {
            if (param.success)
            {
                // On success the sold items are removed from bagTable.Equipments and the table is
                // redrawn at once. On failure the list is kept and only the darken is released.
                this.usedItemList.ForEach(x => this.bagTable.Equipments.Remove(x.Item));
                // [EN] Refreshing with ItemList immediately
                this.bagTable.Refresh(this.bagTable.Equipments, this.bagTable.Capacity);
            }
            // [EN] Release darken setter of sales
            this.darken.Pop();
        }

        /// <summary>
        /// Shown when a fifty-first item is added.
        /// </summary>
        private void ShowOverFlowSaleCountMessage()
        {
            MessageDataSheet messageSheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
            InventoryUtility.OpenBasicDialog(messageSheet.GetString(new MessageDataId(1, 0, 102)), messageSheet.GetString(new MessageDataId(5, 0, 412)), messageSheet.GetString(new MessageDataId(1, 0, 100)));
        }
        
        private void ShowLockItemMessage()
        {
            MessageDataSheet messageSheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
            InventoryUtility.OpenBasicDialog(messageSheet.GetString(new MessageDataId(1, 0, 102)), messageSheet.GetString(new MessageDataId(5, 0, 410)), messageSheet.GetString(new MessageDataId(1, 0, 100)));
        }
    }
}
