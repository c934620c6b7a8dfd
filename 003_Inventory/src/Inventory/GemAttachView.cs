/*
 * Lets the player put one equipment item in a base slot, shows that item's gem sockets, and turns
 * socket actions into attach, detach and salvage requests to the game server. Bag icons and the
 * base slot call RefreshBaseItem by click, double-click or drop, and RefreshBaseItem rebuilds the
 * socket grid through RefreshSocketProfiles. Choosing a socket and a gem fills the shared sender
 * in two steps, and OnConfirmGem sends it and dims the screen. Server replies arrive through
 * CGmClCli handlers, which update the equipment's sockets and the local gem stock in gemHolder,
 * play an effect and undim. Initialize must supply the bag table before any bag interaction works.
 */
using Aiming.IteratorTasks;
using SolteRex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
namespace Inventory
{
    public class GemAttachView : InventoryViewBase
    {
        /// <summary>
        /// Upper bound used when a salvaged gem is added back to the local stock: a count at or
        /// above it is not increased.
        /// </summary>
        private const int GEM_MAX = 999;
        [SerializeField]
        private GemAttachBaseItem baseItem;
        [SerializeField]
        private GameObject socketsParent;
        [SerializeField]
        private GemListWindow gemListWindowPrefab;
        [SerializeField]
        private GemProfile gemProfile;
        [SerializeField]
        private UIImageLabelButton detachButton;
        [SerializeField]
        private GemDetachConfirmDialog detachConfirmDialogPrefab;
        [SerializeField]
        private UIImageLabelButton openGemListWindowButton;
        [SerializeField]
        private UISysFontLabel noItemLabel;
        [SerializeField]
        private GameObject attachAttention;
        [SerializeField]
        private GameObject socketRoot;
        /// <summary>
        /// Filled in two steps: OpenSelectGemListWindow sets the socket number and item uid, then
        /// OnConfirmGem adds the gem id and sends. A confirm therefore uses whichever socket was
        /// chosen last.
        /// </summary>
        AttachInfoSender sender = new AttachInfoSender();
        /// <summary>
        /// Local copy of the player's gem stock, grouped by gem kind. Attach replies take one gem
        /// away and salvage replies add one, so the gem windows match server results without
        /// reloading.
        /// </summary>
        GemHolder gemHolder;
        GemListWindow gemListWindow;
        List<SocketProfile> socketProfiles;
        GemDetachConfirmDialog detachConfirmDialog;
        /// <summary>
        /// Socket picked in the grid, or null when none is picked; the detach button handler does
        /// nothing while it is null.
        /// </summary>
        GemSocket nowSelectSocket;
        /// <summary>
        /// Dimming overlay: sending a request pushes it and the reply handlers pop it, so pushes
        /// and pops need to pair up.
        /// </summary>
        DarkenStack darken;
        private void Awake()
        {
            darken = MainScene.Instance.Darken;
            gemHolder = new GemHolder();
            // Every direct child of socketsParent needs a SocketProfile component, because the
            // next line reads each profile's gameObject.
            socketProfiles = socketsParent.transform.Cast<Transform>().Select(x => x.GetComponent<SocketProfile>()).ToList();
            // A click on a socket passes that socket's GameObject to SelectSocketProfiles, which
            // looks up the matching profile.
            socketProfiles.ForEach(x => UIClickListener.Get(x.gameObject).onClick += SelectSocketProfiles);
            // The view starts with no base item: sockets hidden and the no-item label shown.
            RefreshSocketProfiles(null);
            UIEventListener.Get(detachButton.gameObject).onClick += _ =>
            {
                if (nowSelectSocket == null)
                {
                    return;
                }
                var dialog = GetOrCreateDetachConfirmDialog();
                dialog.SetCurrentSocket(nowSelectSocket);
            };
            // Browse-only gem list: a fresh window is created on every click, separate from the
            // cached one, with confirm turned off. It gets true as its type, the same value the
            // cached window gets for a weapon base item.
            UIEventListener.Get(openGemListWindowButton.gameObject).onClick += _ =>
             {
                 var window = gemListWindowPrefab.InstantiateAsChildOf(transform.parent.gameObject);
                 window.transform.localPosition = Vector3.back * 50;
                 window.AllowConfirm(false);
                 window.setGems(gemHolder.Gems);
                 window.setBaseItemType(true);
             };
            baseItem.Icon.OnClickItemSlot += OnClickBaseItem;
            baseItem.Icon.OnDoubleClickItemSlot += OnDoubleClickBaseItem;
            baseItem.Icon.OnDrop += OnDropBaseItem;
            // Server result events are added here once and removed in OnDestroy, so replies are
            // still handled while the view is disabled.
            CGmClCli.Instance.OnRecvGmsvAttachGemResult += OnReceiveAttachGemResult;
            CGmClCli.Instance.OnRecvGmsvDetachGemResult += OnReceiveDetachGemResult;
            CGmClCli.Instance.OnRecvGmsvSalvageGemResult += OnReceiveSalvageGemResult;
        }
        private void OnEnable()
        {
            // bagTable stays null until Initialize runs, which adds these handlers itself; after
            // that, each enable adds back what OnDisable removed.
            if (bagTable != null)
            {
                bagTable.OnClickIcon += OnClickHavingItemIcon;
                bagTable.OnDoubleClickIcon += OnDoubleClickHavingItemIcon;
                bagTable.OnDropIcon += OnDropHavingItemIcon;
                bagTable.OnRefresh += IconRefresh;
                SetFadingRed();
            }
        }
        /// <summary>
        /// Removes the bag handlers and clears the base item, the sockets and the red fade, so the
        /// view opens again empty. This depends on bagTable already being set.
        /// </summary>
        protected override void OnDisable()
        {
            base.OnDisable();
            bagTable.OnClickIcon -= OnClickHavingItemIcon;
            bagTable.OnDoubleClickIcon -= OnDoubleClickHavingItemIcon;
            bagTable.OnDropIcon -= OnDropHavingItemIcon;
            bagTable.OnRefresh -= IconRefresh;
            baseItem.RemoveBaseItem();
            RefreshSocketProfiles(null);
            InventoryUtility.ClearRedFadePanel(bagTable.GetAllIconSlot());
            SetIconRefresh();
        }
        private void OnDestroy()
        {
            baseItem.Icon.OnClickItemSlot -= OnClickBaseItem;
            baseItem.Icon.OnDrop -= OnDropBaseItem;
            CGmClCli.Instance.OnRecvGmsvAttachGemResult -= OnReceiveAttachGemResult;
            CGmClCli.Instance.OnRecvGmsvDetachGemResult -= OnReceiveDetachGemResult;
            CGmClCli.Instance.OnRecvGmsvSalvageGemResult -= OnReceiveSalvageGemResult;
        }
        /// <summary>
        /// With a null table the view keeps no bag handlers and skips the icon setup.
        /// </summary>
        public void Initialize(HavingItemSlotTable bagTable)
        {
            this.bagTable = bagTable;
            if (this.bagTable == null)
            {
                return;
            }
            this.bagTable.OnClickIcon += OnClickHavingItemIcon;
            this.bagTable.OnDoubleClickIcon += OnDoubleClickHavingItemIcon;
            this.bagTable.OnDropIcon += OnDropHavingItemIcon;
            this.bagTable.OnRefresh += IconRefresh;
            gemProfile.gameObject.SetActive(true);
            // Runs SetFadingRed one frame later instead of right away.
            StartCoroutine(InitializeIcon());
        }
        IEnumerator InitializeIcon()
        {
            yield return null;
            SetFadingRed();
        }
        /// <summary>
        /// Works as a toggle: passing null or the item already in the base slot clears the slot,
        /// and any other item replaces it. For example, double-clicking a bag item that is already
        /// the base item removes it. Either way, the socket grid, cursor, socket selection, gem
        /// profile, detach button and detail panel are reset afterwards.
        /// </summary>
        void RefreshBaseItem(ItemInstance item)
        {
            if (baseItem.Item == item || item == null)
            {
                baseItem.RemoveBaseItem();
                SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
            }
            else
            {
                baseItem.SetBaseItem(item);

            }
            RefreshSocketProfiles(baseItem.Item);
            SetIconRefresh();
            UpdateCursor(null);
            SelectSocketProfiles(null);
            gemProfile.gameObject.SetActive(false);
            detachButton.isEnabled = false;
            EquipDetailDestroy();
        }
        void OnClickBaseItem(ItemInstanceSlot slot)
        {
            UpdateCursor(slot);
            // Showing the base item's detail hides the gem profile and drops the socket selection,
            // so only one detail panel is visible.
            gemProfile.gameObject.SetActive(false);
            SelectSocketProfiles(null);
            CreateRightItemDetail(slot, DetailType.Release);
        }
        void OnDoubleClickBaseItem(ItemInstanceSlot slot)
        {
            if (slot.Item == null)
            {
                return;
            }
            // Passing null always clears the base slot, whatever the slot holds.
            RefreshBaseItem(null);
            UpdateCursor(null);
        }
        void OnDropBaseItem(ItemInstanceSlot dropped, ItemInstanceSlot dragging)
        {
            // Dropping the base item onto its own slot changes nothing; any other dragged item
            // becomes the new base item.
            if (baseItem.Item != null && baseItem.Item.UniqueId == dragging.Item.UniqueId)
            {
                return;
            }
            RefreshBaseItem(dragging.Item);
            SelectSocketProfiles(null);
            UpdateCursor(null);
        }
        void OnClickHavingItemIcon(ItemInstanceSlot slot)
        {
            UpdateCursor(slot);
            SelectSocketProfiles(null);
            // Chooses the detail panel mode. With no base item it is Select; clicking the item
            // that is already the base item gives Reselect; any other item gives Confirm.
            DetailType type = DetailType.Select;
            if (baseItem.Item != null)
            {
                type = (slot.Item != null && baseItem.Item.UniqueId == slot.Item.UniqueId) ? DetailType.Reselect : DetailType.Confirm;
            }
            gemProfile.gameObject.SetActive(false);
            CreateRightItemDetail(slot, type);
        }
        void OnDoubleClickHavingItemIcon(ItemInstanceSlot slot)
        {
            if (slot.Item == null)
            {
                return;
            }
            RefreshBaseItem(slot.Item);
            UpdateCursor(null);
        }
        void OnDropHavingItemIcon(ItemInstanceSlot dropped, ItemInstanceSlot dragging)
        {
            if (dragging.Item == null)
            {
                return;
            }
            // Dragging the base item back to the bag empties the base slot; drops of other items
            // are ignored here.
            if (baseItem.Item != null && baseItem.Item.UniqueId == dragging.Item.UniqueId)
            {
                RefreshBaseItem(null);
                UpdateCursor(null);
                SelectSocketProfiles(null);
            }
        }
        protected override void RightDetailOnClickExecutable(ItemInstance item)
        {
            // Goes through the same toggle, so executing on the current base item removes it
            // instead of setting it again.
            RefreshBaseItem(item);
        }
        protected override void RightDetailOnClickClose()
        {
            UpdateCursor(null);
        }
        protected override void OnLockedItem(ItemInstanceSlot slot, bool enabled)
        {
            base.OnLockedItem(slot, enabled);
            // The lock icon is updated in two places: on the base slot when it holds the locked
            // item, and across the bag when the bag holds it.
            if (baseItem.Item != null && baseItem.Item.UniqueId == slot.Item.UniqueId)
            {
                baseItem.Icon.UpdateParts(enabled, new ItemIconSlot.Parts[] { ItemIconSlot.Parts.ItemLockIcon });
            }
            if (bagTable.Exist(slot.Item.UniqueId))
            {
                bagTable.RefreshLockIcon();
            }
        }
        void IconRefresh()
        {
            SetIconRefresh();
            SetFadingRed();
            RightEquipDetailDestroy();
        }
        void UpdateCursor(ItemInstanceSlot slot)
        {
            // Bag slots and the base slot are handled as one set, so at most one cursor appears
            // across both; actions that end a selection call this with null.
            var slots = bagTable.GetAllIconSlot().ToList();
            slots.Add(baseItem.Icon);
            InventoryUtility.ResetIconSelectCursor(slot, slots);
        }
        void SetFadingRed()
        {
            InventoryUtility.SetGemAttachEnable(bagTable.GetAllIconSlot());
        }
        void SetIconRefresh()
        {
            // Marks the base item among the bag icons by its uid; when the slot is empty, the
            // default uid is passed. The set of other uids is always empty here.
            var uid = baseItem.Item != null ? baseItem.Item.UniqueId : default(ulong);
            InventoryUtility.ResetSynthesisIcon(uid, Enumerable.Empty<ulong>(), bagTable.GetAllIconSlot());
        }
        void SelectSocketProfiles(GameObject obj)
        {
            if (obj == null)
            {
                SocketCursorRelease();
                return;
            }
            // First throws unless obj belongs to one of the socket profiles. A socket is
            // highlighted only if it holds a gem; an empty socket clears the selection instead.
            SocketProfile socket = socketProfiles.Where(x => x.gameObject == obj).First();
            socketProfiles.ForEach(x => x.SetSelect(x.gameObject == obj && socket.Socket != null));
            UpdateCursor(null);
            if (socket.Socket == null)
            {
                SocketCursorRelease();
                return;
            }
            // A socket that holds a gem enables detach, is remembered for the detach dialog, and
            // its gem is shown in a profile with confirm turned off.
            detachButton.isEnabled = true;
            nowSelectSocket = socket.Socket;
            RightEquipDetailDestroy();
            gemProfile.gameObject.SetActive(true);
            gemProfile.SetConfirmButtonEnabled(false);
            gemProfile.ShowProfile(socket.Socket.gemId);
        }
        void SocketCursorRelease()
        {
            socketProfiles.ForEach(x => x.SetSelect(false));
            detachButton.isEnabled = false;
            nowSelectSocket = null;
        }
        /// <summary>
        /// Clears the socket selection and hides the gem profile each time it is called. With no
        /// equipment, every socket is hidden and the no-item label is shown.
        /// </summary>
        void RefreshSocketProfiles(ItemInstance equipment)
        {
            gemProfile.gameObject.SetActive(false);
            detachButton.isEnabled = false;
            nowSelectSocket = null;
            noItemLabel.enabled = equipment == null;
            attachAttention.SetActive(equipment != null);
            socketRoot.SetActive(equipment != null);
            if (equipment == null)
            {
                socketProfiles.ForEach(x => x.gameObject.SetActive(false));
                return;
            }
            // Profiles are shown or hidden by list index but matched to gem sockets by SocketNo.
            // For example, with a max of 2 and four profiles, the first two show, filled if the
            // equipment has a gem at their SocketNo, and the last two are hidden.
            var socketCount = equipment.GetMaxSocketCount();
            for (int i = 0; i < socketProfiles.Count; i++)
            {
                var profile = socketProfiles[i];
                profile.SetSelect(false);
                profile.Refresh();
                // Each slot's category follows the equipment: WeaponGem for a weapon, ArmorGem for
                // anything else.
                profile.Slot.SetCategory(equipment.SrcData.IsWeapon ? GemCategory.WeaponGem : GemCategory.ArmorGem);
                var socket = equipment.GemSockets.Find(x => x.socketNo == profile.SocketNo);
                profile.gameObject.SetActive(true);
                if (socket != null)
                {
                    profile.SetGemSocket(socket);
                }
                if (i >= socketCount)
                {
                    profile.gameObject.SetActive(false);
                }
            }
        }
        /// <summary>
        /// Only the socket and item are recorded here; the gem id arrives later, when the window
        /// confirms through OnConfirmGem.
        /// </summary>
        public void OpenSelectGemListWindow(GemAttacher attacher)
        {
            if (baseItem.Item == null)
            {
                return;
            }
            var window = GetOrCreateGemListWindow();
            window.AllowConfirm(true);
            sender.SocketNo = attacher.SocketProfile.SocketNo;
            sender.ItemUid = baseItem.Item.UniqueId;
        }
        /// <summary>
        /// Created once and then reused; closing it refreshes the bag and clears the cursor. Each
        /// call shows the window again and reloads the gems and the base type, so baseItem.Item
        /// must not be null here.
        /// </summary>
        GemListWindow GetOrCreateGemListWindow()
        {
            if (gemListWindow == null)
            {
                gemListWindow = gemListWindowPrefab.InstantiateAsChildOf(transform.parent.gameObject);
                gemListWindow.transform.localPosition = Vector3.back * 50;
                gemListWindow.onClose = () =>
                {
                    bagTable.Refresh();
                    IconRefresh();
                    UpdateCursor(null);
                };
                gemListWindow.AddConfirmEvent(OnConfirmGem);
                gemListWindow.AddPrevConfirmEvent(OnPrevConfirmGem);
            }
            gemListWindow.gameObject.SetActive(true);
            gemListWindow.setGems(gemHolder.Gems);
            gemListWindow.setBaseItemType(baseItem.Item.SrcData.IsWeapon);
            return gemListWindow;
        }
        GemDetachConfirmDialog GetOrCreateDetachConfirmDialog()
        {
            if (detachConfirmDialog == null)
            {
                detachConfirmDialog = detachConfirmDialogPrefab.InstantiateAsChildOf(gameObject);
                // Sits at -40 on z, while the gem list windows sit at -50.
                detachConfirmDialog.transform.localPosition = Vector3.back * 40;
            }
            detachConfirmDialog.gameObject.SetActive(true);
            return detachConfirmDialog;
        }
        /// <summary>
        /// Checks a gem before confirming. It returns false for a gem id not in the loaded sources,
        /// for an empty base slot, or for a category mismatch. For example, an ArmorGem passes only
        /// with an armor base item, and a WeaponGem on that same armor item returns false.
        /// </summary>
        public bool OnPrevConfirmGem(GemId gemId)
        {
            if (GemSourceLoader.Instance.Sources.Any(x => x.Key == gemId) == false)
            {
                return false;
            }
            var src = GemSourceLoader.Instance.Sources.First(x => x.Key == gemId);
            if (baseItem.Item == null)
            {
                return false;
            }
            switch (src.Value.gemKind.category)
            {
                case GemCategory.WeaponGem:
                    if (baseItem.Item.SrcData.IsWeapon)
                    {
                        return true;
                    }
                    break;
                case GemCategory.ArmorGem:
                    if (baseItem.Item.SrcData.IsArmor)
                    {
                        return true;
                    }
                    break;
            }

            return false;
        }
        public void OnConfirmGem(GemId gemId)
        {
            // The sender already holds the socket and item from OnSelectGemListWindow; the darken
            // pushed here is popped by the attach reply.
            sender.GemId = gemId;
            sender.Send();
            gameObject.SetActive(true);
            darken.Push();
        }
        private void OnReceiveAttachGemResult(GmsvAttachGemResult param)
        {
            // On a cost over the window opens and nothing was attached, so the returned socket is
            // not added.
            if (param.result == e_GemAttachResult.CostOver)
            {
                darken.Pop();
                OpenCostOverMessageWindow();
                return;
            }
            // Any result other than cost over is treated as success: the returned socket is added
            // to the matching bag equipment, the grid is rebuilt, and the effect plays on the
            // profile with that socket number.
            ItemInstance equipment = bagTable.FindEquipment(param.socket.itemUid);
            if (equipment == null)
            {
                return;
            }
            equipment.GemSockets.Add(param.socket);
            RefreshSocketProfiles(equipment);
            var socketProfile = socketProfiles.Find(x => x.SocketNo == param.socket.socketNo);
            StartCoroutine(new Task(PlayAttachEffect(socketProfile.Slot.transform)));
            // Takes one of the attached gem out of the local stock. Gems that reach 0 are dropped,
            // and kinds left with no gems are removed when the holder is rebuilt in sorted order.
            // For example, a gem with Num 1 goes to 0 and disappears, along with its kind if
            // nothing else remains in it.
            var src = GemSourceLoader.Instance.Sources.First(x => x.Key == param.socket.gemId);
            if (gemHolder.Gems.Any(x => x.Key.KindId == src.Value.gemKind.gemKindId) == false)
            {
                return;
            }
            var pair = gemHolder.Gems.FirstOrDefault(x => x.Key.KindId == src.Value.gemKind.gemKindId);
            var gem = pair.Value.FirstOrDefault(x => x.SettingGemData.gemId == param.socket.gemId);
            if (gem != null)
            {
                gem.Num -= 1;
            }
            foreach (var p in gemHolder.Gems)
            {
                p.Value.RemoveAll(x => x.Num == 0);
            }
            var gems = gemHolder.Gems.Where(x => x.Value.Any()).ToDictionary(x => x.Key, x => x.Value);
            gemHolder.SetGemData(new SortedDictionary<PriorityGemKindId, List<Gem>>(gems));
            darken.Pop();
        }
        private void OnReceiveDetachGemResult(GmsvDetachGemResult param)
        {
            // The confirm dialog is hidden for every result, including errors.
            if (detachConfirmDialog.gameObject.activeSelf)
            {
                detachConfirmDialog.gameObject.SetActive(false);
            }
            switch (param.result)
            {
                // WriteError breaks out of the switch and goes on to the normal removal below;
                // only CostOver stops early.
                case e_GemDetachResult.WriteError:
                    break;
                case e_GemDetachResult.CostOver:
                    darken.Pop();
                    OpenDetachCostOverWindow();
                    return;
            }
            var equipment = bagTable.FindEquipment(param.itemUid);
            if (equipment == null)
            {
                return;
            }
            // The socket is found by its bonus effect uid rather than by socket number; if it is
            // missing, nothing more happens.
            var socket = equipment.GemSockets.Find(x => x.bonusEffect.m_uid == param.bonusEffectUid);
            if (socket == null)
            {
                return;
            }
            equipment.GemSockets.Remove(socket);
            // The grid is rebuilt halfway through the effect, while the icon is fully faded out;
            // the result dialog appears only when the whole effect has finished.
            Task task = new Task(PlayDetachOrSalvageEffect(
                socketProfiles.Find(x => x.SocketNo == socket.socketNo).Slot,
                PlaySeType.GemDetach,
                Color.black,
                () => RefreshSocketProfiles(equipment)));
            StartCoroutine(task.OnComplete(t =>
            {
                var dialog = BasicDialog.Instantiate(300);
                dialog.Setup(
                    GemMessageData.DetachGem,
                    GemMessageData.DetachGemMessage,
                    GemMessageData.Confirm,
                    go => dialog.Close(), SysFont.Alignment.CENTER);
            }));
            darken.Pop();
            SoundEffect.Play2dSound(PlaySeType.GemDetach);
        }
        private void OnReceiveSalvageGemResult(GmsvSalvageGemResult param)
        {
            // Same flow as detach, but a successful salvage also returns the gem to the local
            // stock.
            if (detachConfirmDialog.gameObject.activeSelf)
            {
                detachConfirmDialog.gameObject.SetActive(false);
            }
            switch (param.result)
            {
                case e_GemSalvageResult.Error:
                    break;
                case e_GemSalvageResult.CostOver:
                    {
                        darken.Pop();
                        OpenDetachCostOverWindow();
                        return;
                    }
                case e_GemSalvageResult.StockFull:
                    {
                        darken.Pop();
                        // Asks again when the gem stock is full. Yes sends the same item and bonus
                        // effect uid as a new salvage request and dims again for its reply; No
                        // only closes the dialog.
                        var dialog = Basic2ButtonDialog.Instantiate(300);
                        dialog.Setup(
                            GemMessageData.DetachGemOverFlowTitle,
                            GemMessageData.DetachGemOverFlow,
                            new Basic2ButtonDialog.ButtonParamater()
                            {
                                Text = GemMessageData.Yes,
                                ButtonCallBack = go =>
                                {
                                    var sender = CGmClCli.Instance;
                                    var param1 = new GmsvSalvageGem();
                                    param1.itemUid = param.itemUid;
                                    param1.bonusEffectUid = param.bonusEffectUid;
                                    sender.sendGmsvSalvageGem(param1);
                                    darken.Push();
                                    dialog.Close();
                                }
                            },
                            new Basic2ButtonDialog.ButtonParamater()
                            {
                                Text = GemMessageData.No,
                                ButtonCallBack = go => dialog.Close()
                            },
                            SysFont.Alignment.CENTER);
                        return;
                    }
            }
            var equipment = bagTable.FindEquipment(param.itemUid);
            if (equipment == null)
            {
                return;
            }
            var socket = equipment.GemSockets.Find(x => x.bonusEffect.m_uid == param.bonusEffectUid);
            if (socket == null)
            {
                return;
            }
            equipment.GemSockets.Remove(socket);
            darken.Pop();
            Task task = new Task(PlayDetachOrSalvageEffect(
                socketProfiles.Find(x => x.SocketNo == socket.socketNo).Slot,
                PlaySeType.GemSalvage,
                Color.white,
            () => RefreshSocketProfiles(equipment)));
            StartCoroutine(task.OnComplete(t =>
            {
                var dialog = BasicDialog.Instantiate(300);
                dialog.Setup(
                    GemMessageData.DetachGem,
                    GemMessageData.SalvageGemMessage,
                    GemMessageData.Confirm,
                    go => dialog.Close(), SysFont.Alignment.CENTER);
            }));
            // Puts the salvaged gem back in the stock in one of three ways. If its kind is
            // missing, a new kind is added with one gem. If the gem exists, its count goes up only
            // when it is between 1 and GEM_MAX - 1; for example 998 becomes 999, while 999 stays
            // 999. Otherwise the gem is added to its kind's list with a count of 1.
            var src = GemSourceLoader.Instance.Sources.First(x => x.Key == socket.gemId);
            if (gemHolder.Gems.Any(x => x.Key.KindId == src.Value.gemKind.gemKindId) == false)
            {
                gemHolder.Gems.Add(
                    new PriorityGemKindId(src.Value.gemKind.gemKindId, src.Value.gemKind.priority),
                    new List<Gem> { new Gem(src.Value, 1) });
            }
            else
            {
                var pair = gemHolder.Gems.FirstOrDefault(x => x.Key.KindId == src.Value.gemKind.gemKindId);
                var gem = pair.Value.FirstOrDefault(x => x.SettingGemData.gemId == socket.gemId);
                if (gem != null)
                {
                    if (gem.Num >= 1 && gem.Num < GEM_MAX)
                    {
                        gem.Num += 1;
                    }
                }
                else
                {
                    pair.Value.Add(new Gem(src.Value, 1));
                }
            }
            SoundEffect.Play2dSound(PlaySeType.GemSalvage);
        }
        /// <summary>
        /// Returns at once if the effect does not start. Otherwise the effect is moved onto this
        /// view's layer and the routine waits until it finishes.
        /// </summary>
        IEnumerator PlayAttachEffect(Transform anchor)
        {
            IEffectPlayer player = EffectGenerator.Instance.Play(new EffectId(17, 240, 1), anchor);
            if (player == null)
            {
                yield break;
            }
            player.EffectObject.transform.SetLayerRecursively(gameObject.layer);
            while (player.IsPlaying())
            {
                yield return null;
            }
        }
        /// <summary>
        /// Runs two phases of 0.4 s each. First the icon fades from 1 to 0 while the effect sprite
        /// fades in from 0 to 1. Then the sprite fades back out and the icon alpha is set back to
        /// 1. The callback runs between the phases, and the slot must have children named Icon and
        /// EffectSprite.
        /// </summary>
        IEnumerator PlayDetachOrSalvageEffect(GemSlot slot, PlaySeType se, Color fadeColor, Action midTremCallBack)
        {
            bool hasReachedHalfPoint = false;
            bool hasReachedEndPoint = false;
            Transform icon = slot.transform.FindChild("Icon");
            Transform effectSprite = slot.transform.FindChild("EffectSprite");
            var icon_ta = icon.GetOrAddComponent<TweenAlpha>();
            var effectSprite_ta = effectSprite.GetOrAddComponent<TweenAlpha>();
            var sprite = effectSprite.GetComponent<UISprite>();
            sprite.color = fadeColor;
            sprite.alpha = 0;
            icon_ta.duration = effectSprite_ta.duration = 0.4f;
            icon_ta.from = 1f;
            icon_ta.to = 0f;
            effectSprite_ta.from = 0f;
            effectSprite_ta.to = 1f;
            // Handlers are cleared before being added, so reused tweens do not pile up callbacks
            // from earlier runs.
            icon_ta.onFinished = null;
            icon_ta.onFinished += g => hasReachedHalfPoint = true;
            effectSprite_ta.onFinished = null;
            // When the sprite reaches full, the same tween is turned around and replayed for the
            // second phase.
            effectSprite_ta.onFinished += (t) =>
            {
                effectSprite_ta.from = 1f;
                effectSprite_ta.to = 0f;
                effectSprite_ta.onFinished = null;
                effectSprite_ta.onFinished += t2 =>
                {
                    icon.GetComponent<UIIconSprite>().alpha = 1f;
                    hasReachedEndPoint = true;
                };
                effectSprite_ta.Reset();
                effectSprite_ta.Play(true);
            };

            icon_ta.Reset();
            effectSprite_ta.Reset();
            icon_ta.Play(true);
            effectSprite_ta.Play(true);
            SoundEffect.Play2dSound(se);
            while (!hasReachedHalfPoint)
            {
                yield return null;
            }
            // Runs once the icon has fully faded, which is where the socket grid gets rebuilt.
            if (midTremCallBack != null)
            {
                midTremCallBack.Invoke();
            }
            while (!hasReachedEndPoint)
            {
                yield return null;
            }
        }
        /// <summary>
        /// Shows a one-button notice that attaching cost too much; the button only closes the
        /// dialog.
        /// </summary>
        void OpenCostOverMessageWindow()
        {
            var dialog = BasicDialog.Instantiate(300);
            dialog.Setup(
                GemMessageData.AttachCostOverWindowTitle,
                GemMessageData.AttachCostOverWindowMessage,
                GemMessageData.Confirm,
                go => dialog.Close(), SysFont.Alignment.CENTER);
        }
        /// <summary>
        /// Shared by detach and salvage replies for their cost over result.
        /// </summary>
        void OpenDetachCostOverWindow()
        {
            var dialog = BasicDialog.Instantiate(300);
            dialog.Setup(
                GemMessageData.DetachCostOverWindowTitle,
                GemMessageData.DetachCostOverWindowMessage,
                GemMessageData.Confirm,
                go => dialog.Close(), SysFont.Alignment.CENTER);
        }
    }
}
