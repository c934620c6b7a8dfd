/*
 * Runs a three-page sub-equipment panel that shows one page at a time through a pager. It turns
 * items dropped onto slots into server requests to swap, equip or auto-equip, and refreshes the
 * bonus-effect list and battle-power label when results arrive. Two darken stacks carry shared
 * state. Darken is pushed before an equip-type request and popped by each result handler, and
 * battlePowerDarken is pushed per battle-power request and popped per result. Awake builds the
 * page map and Start wires the events. Darken and InventoryEquipments must be assigned from
 * outside before any drop is handled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;


public class SubEquipmentView : MonoBehaviour
{
    [SerializeField]
    SubEquipmentPage firstPage;

    [SerializeField]
    SubEquipmentPage secondPage;

    [SerializeField]
    SubEquipmentPage thirdPage;

    [SerializeField]
    InventoryModeChanger modeChanger;

    [SerializeField]
    Pager pager;

    [SerializeField]
    GameObject unfoldButton;

    [SerializeField]
    SubEquipmentBonusEffectDialog subEquipEffectDialogPrefab;

    [SerializeField]
    BoxCollider inputBlocker;

    [SerializeField]
    SubEquipmentBonusEffectComponents bonusEffectListComponents;

    [SerializeField]
    UISysFontLabel battlePowerText;

    /// <summary>
    /// Start wraps this in battlePowerDarken, so it stays suspended while a battle-power request is
    /// outstanding.
    /// </summary>
    [SerializeField]
    SuspendForLoadScreen battlePowerWaiter;
    /// <summary>
    /// Created in Start, so it is null until Start has run; the started flag keeps OnEnable from
    /// reaching it earlier.
    /// </summary>
    DarkenStack battlePowerDarken;

    /// <summary>
    /// Keys 0, 1 and 2 are page indexes; the pager reports 1-based positions, so callers subtract
    /// or add one when converting.
    /// </summary>
    Dictionary<ValueWrapper<int>, SubEquipmentPage> pages;
    EquippingItemData equippingItems;
    /// <summary>
    /// OnEnable can run before Start on the first activation, when battlePowerDarken does not exist
    /// yet; this flag skips that first refresh.
    /// </summary>
    bool started = false;
    bool _BattlePowerEnabled = true;
    
    /// <summary>
    /// Holds localized strings; the sheet is fetched lazily on first use and then reused.
    /// </summary>
    private static class Message
    {
        private static MessageDataSheet _SYS2Sheet;
        private static MessageDataSheet SYS2Sheet
        {
            get
            {
                // The lookup runs again only while the cached sheet is still null, so a failed
                // lookup is retried on the next access.
                _SYS2Sheet = _SYS2Sheet ?? MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
                return _SYS2Sheet;
            }
        }
        
        public static string OverRange
        {
            get { return SYS2Sheet.GetString(new MessageDataId(5, 4, 4)); }
        }
        
        public static string IneffectiveEffectsExists
        {
            get { return SYS2Sheet.GetString(new MessageDataId(5, 4, 5)); }
        }
    }
        
    /// <summary>
    /// Assigned from outside. OnDropToSlot reads Count and the result handlers call Pop, so a null
    /// value would throw there.
    /// </summary>
    public DarkenStack Darken { get; set; }

    void Awake()
    {
        if (battlePowerText == null)
        {
            Debug.LogError("battlePowreText == null");
        }

        // Gets the shared EquippingItemData object named "EquippedItemData", which later supplies
        // the equipped items to the bonus list and the effect dialog.
        equippingItems = equippingItems.FindOrCreateGlobalGameObject<EquippingItemData>("EquippedItemData");

        bonusEffectListComponents.SafeCheck();

        // The int literals become ValueWrapper<int> keys through conversion, so pager position 1
        // maps to key 0.
        pages = new Dictionary<ValueWrapper<int>, SubEquipmentPage>()
        {
            { 0, firstPage },
            { 1, secondPage},
            { 2, thirdPage}
        };
    }

    void Start()
    {
        battlePowerDarken = new DarkenStack(this.battlePowerWaiter);

        pager.OnMoveBack += OnMovePage;
        pager.OnMoveNext += OnMovePage;

        // Hides the whole panel when the mode changer signals a mode change.
        modeChanger.Let(_ => _.OnPreviousChangeMode += () => gameObject.SetActive(false));

        // Only the first page is left visible, matching the pager's starting position.
        foreach (var p in pages)
            p.Value.gameObject.SetActive(false);

        pages.First().Value.gameObject.SetActive(true);

        // The panel starts hidden, so later showing it fires OnEnable, which refreshes the effect
        // list.
        gameObject.SetActive(false);

        foreach (var p in pages)
        {
            // Assignment replaces any earlier drop handler, so each slot list routes drops only to
            // OnDropToSlot.
            p.Value.SlotLists.ForEach(s => s.Value.onDrop = OnDropToSlot);
        }
        
        UIClickListener.Get(unfoldButton).onClick += _ =>
        {
            // Clicks are ignored while any slot is being dragged.
            if (IsExistDraggingSlot()) return;

            var subEquipments = CharManager.Instance.OwnPlayer.SubEquipments;

            StartCoroutine(
                subEquipEffectDialogPrefab.InstantiateShowAsync(
                    MainScene.Instance.Anchor.gameObject, -100f, equippingItems.EquippingItems, subEquipments));
        };

        // The server result handlers are subscribed only when the client instance exists;
        // OnDestroy removes them under the same check.
        if (CGmClCli.Instance != null)
        {
            CGmClCli.Instance.OnRecvGmsvResultOfEquipSubEquipment += ReceiveResultOfEquipSubEquipment;
            CGmClCli.Instance.OnRecvGmsvResultOfSwapSubEquipment += ReceiveResultOfSwapSubEquipment;
            CGmClCli.Instance.OnRecvGmsvResultOfRemoveSubEquipment += ReceiveResultOfRemoveSubEquipment;
            CGmClCli.Instance.OnRecvGmsvBattlePowerResult += ReceiveResultBattlePower;
        }

        ResetBonusEffectList();
        started = true;
    }

    void OnEnable()
    {
        if (!started)
        {
            return;
        }

        ResetBonusEffectList();
    }

    void OnDestroy()
    {
        if (CGmClCli.Instance != null)
        {
            CGmClCli.Instance.OnRecvGmsvResultOfEquipSubEquipment -= ReceiveResultOfEquipSubEquipment;
            CGmClCli.Instance.OnRecvGmsvResultOfSwapSubEquipment -= ReceiveResultOfSwapSubEquipment;
            CGmClCli.Instance.OnRecvGmsvResultOfRemoveSubEquipment -= ReceiveResultOfRemoveSubEquipment;
            CGmClCli.Instance.OnRecvGmsvBattlePowerResult -= ReceiveResultBattlePower;
        }
    }

    /// <summary>
    /// now is the pager's 1-based position. For example, now = 3 gives key 2, the third page; a key
    /// with no page yields null and changes nothing.
    /// </summary>
    void OnMovePage(int now)
    {
        if (IsExistDraggingSlot()) return;

        // The drag check above blocks page changes mid-drag, so a dragged slot's page is never
        // hidden under it.
        var page = pages.GetOr(now - 1, null);
        if (page)
        {
            foreach (var pp in pages)
                pp.Value.gameObject.SetActive(false);

            page.gameObject.SetActive(true);

            var coPlayer = CharManager.Instance.OwnPlayer;
            // Lock icons are redrawn from the current unlocked list each time a page is shown.
            page.ShowLockIcon(coPlayer.UnlockedSlotList.UnlockedList);
        }
    }

    /// <summary>
    /// Clears every slot list on all pages, then refills each from the holder's list for that slot
    /// list's type at each entry's place. A null holder leaves the slots untouched.
    /// </summary>
    public void AssignSubEquipments(SubEquipmentHolder holder)
    {
        if (holder == null) return;

        var slots = this.pages.SelectMany(x => x.Value.SlotLists).ToList();
        slots.ForEach(x => x.Value.Clear());
        slots.ForEach(x =>
        {
            var list = holder.GetFromType(x.Value.Type);
            if (list == null) return;
            foreach (var s in list)
            {
                x.Value.AssignEquipment(s.Place, s.Item);
            }
        });
    }

    /// <summary>
    /// Only visible pages are checked, and their lock icons are refreshed from the unlocked list at
    /// the same time.
    /// </summary>
    public void CheckAnimation()
    {
        var slotList = CharManager.Instance.OwnPlayer.UnlockedSlotList.GetAnimationSlotList();
        var tasks = new List<Task>();
        foreach (var p in pages.Values)
        {
            if (!p.gameObject.activeSelf) continue;

            var coPlayer = CharManager.Instance.OwnPlayer;
            p.ShowLockIcon(coPlayer.UnlockedSlotList.UnlockedList);

            tasks.AddRange(
                p.CheckAnimationList(slotList));
        }

        // Input stays blocked through a 0.5 second delay, the unlock sound and all slot
        // animations. The server is told the unlock is complete only after every task finishes;
        // with no tasks nothing is sent.
        if (tasks.Any())
        {
            inputBlocker.enabled = true;
            Task.Empty()
                .DelayTask(0.5f)
                .ContinueWithTask(() => new Task(PlayUnlockSlot))
                .ContinueWithTask(() => Task.WhenAllTask(tasks.ToArray()))
                .OnComplete(x =>
                {
                    CGmClCli.Instance.sendGmsvCompleteUnlock(null);
                    inputBlocker.enabled = false;
                })
                .Start(new CoroutineRunner(this));
        }
    }

    private IEnumerator PlayUnlockSlot()
    {
        SoundEffect.Play2dSound(PlaySeType.UnlockSubEquipmentSlot);
        yield break;
    }

    /// <summary>
    /// Handlers are added with +=, so calling this twice adds the handler to each slot twice.
    /// </summary>
    public void AssignClickEvent(Action<ItemSlot> onClick)
    {
        pages.Values
            .SelectMany(x => x.SlotLists.Values)
            .ForEach(s => s.onClick += onClick);
    }

    public void DeselectAllSlot()
    {
        pages.Values.ForEach(p => p.DeselectSlot());
    }

    /// <summary>
    /// True when a slot list on any page reports a dragging slot; paging and the unfold button use
    /// this to ignore input mid-drag.
    /// </summary>
    public bool IsExistDraggingSlot()
    {
        return pages.Values.SelectMany(x => x.SlotLists.Values).Any(s => s.IsExistDraggingSlot());
    }

    /// <summary>
    /// enabled = true hides the mode changer, the pager, the page at the pager's current position
    /// and the four named children; false shows them again.
    /// </summary>
    public void ChangeSaleMode(bool enabled)
    {
        this.modeChanger.gameObject.SetActive(!enabled);
        this.pager.gameObject.SetActive(!enabled);
        pages.Where(p => p.Key == pager.Now - 1).ForEach(x => x.Value.gameObject.SetActive(!enabled));

        gameObject.FindChildObject("TopRates").SetActive(!enabled);
        gameObject.FindChildObject("MiddleRates").SetActive(!enabled);
        gameObject.FindChildObject("BottomRates").SetActive(!enabled);
        gameObject.FindChildObject("Background").SetActive(!enabled);

    }

    /// <summary>
    /// The action runs at once when the item has no ineffective effects. Otherwise a dialog lists
    /// their names, and the action runs only when the dialog's single button is clicked.
    /// </summary>
    void showIneffectiveEffectsIfExisits(SubEquipment subEquipment, Action nextAction)
    {
        var container = new SubEquipEffectContainer();
        container.TakeFromSubEquip(subEquipment);
        if (container.IneffectiveEffects.Any())
        {
            var builder = new StringBuilder(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(5, 5, 1)));
            // Two line breaks separate the heading text from the list of effect names.
            builder.AppendLine().AppendLine();
            foreach (var effect in container.IneffectiveEffects)
            {
                builder.AppendLine(effect.Src.Name);
            }

            CommonWindow.CreateAsync(
                new CommonWindow.BasicDialogCreateParam
                {
                    parent = MainScene.Instance.Anchor.gameObject,
                    offsetZ = -200f,
                    textAlign = SysFont.Alignment.MiddleLeft,
                    textAreaSizeMax = new Vector2(1000f, 1000f),
                    title = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(5, 5, 0)),
                    mainText = builder.ToString(),
                    buttons = new[]{
                        new CommonWindow.ButtonCreateParam
                        {
                            text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1,0,10)),
                            onButtonClicked = w =>
                            {
                                w.CloseDestroyDialogBackground();
                                nextAction();
                            }
                        },
                    }.ToList(),
                }).Start(new CoroutineRunner(MainScene.Instance));
        }
        else
        {
            nextAction();
        }
    }

    /// <summary>
    /// Ignores the drop while Darken holds a pending request, for items with equip type 0, and for
    /// items found neither in InventoryEquipments nor among current sub-equipment. If no slot is
    /// unlocked, it shows an error instead.
    /// </summary>
    public void OnDropToSlot(ItemSlot s, ItemSlot ds, SubSlotPlace place, e_EquipType type)
    {
        if (this.Darken.Count != 0)
            return;

        if (ds.Item.EquipType == 0)
            return;

        var subEquipments = CharManager.Instance.OwnPlayer.SubEquipments;

        if (!InventoryEquipments.Exists(ds.Item) && subEquipments.FindEquipment(ds.Item) == null)
        {
            return;
        }

        var coPlayer = CharManager.Instance.OwnPlayer;
        if (!coPlayer.UnlockedSlotList.UnlockedList.Any())
        {
            OperationErrorWindowCreator.LockedAllSlots(transform.parent.gameObject, this);
            return;
        }

        // TwoHand items are treated as RHand for matching, so both kinds compete
        // for the same slots.
        var moveType = (e_EquipType)(ds.Item.EquipType == (int)e_EquipType.TwoHand 
                                        ? (int)e_EquipType.RHand
                                        : ds.Item.EquipType);

        // Only the first empty place of the matching type is checked against the unlocked list, in
        // the branches that compare types or where the slot is empty.
        var emptyPlace = coPlayer.SubEquipments.GetEmpty(moveType);

        if (s.Item != null)
        {
            var sourceType = (e_EquipType)(s.Item.EquipType == (int)e_EquipType.TwoHand 
                                                ? (int)e_EquipType.RHand
                                                : s.Item.EquipType);

            SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
            // With a TwoHand item in s and an RHand item in ds, both map to RHand, so this branch
            // is taken.
            if (sourceType == moveType)
            {
                // Darken is pushed before the optional dialog here, so further drops stay blocked
                // while the dialog is open.
                this.Darken.Push();
                var subEquipments2 = CharManager.Instance.OwnPlayer.SubEquipments;
                var dragSource = subEquipments2.FindEquipment(s.Item);
                var dragTarget = subEquipments2.FindEquipment(ds.Item);

                if (dragSource != null && dragTarget != null)
                {
                    // Both items are already equipped, so their two places are swapped on the
                    // server.
                    CGmClCli.Instance.sendGmsvSwapSubEquipment(new GmsvSwapSubEquipment { type = type, placeA = dragSource.Place, placeB = dragTarget.Place });
                }
                else
                {
                    showIneffectiveEffectsIfExisits(
                        new SubEquipment(ds.Item, place, type), 
                        () => CGmClCli.Instance.sendGmsvEquipSubEquipment(new GmsvEquipSubEquipment { place = place, itemUID = ds.Item.UniqueId }));
                }
            }
            else
            {
                // The item goes to the first empty slot of its own type, not to the slot it was
                // dropped on, so the server auto-equip request is used.
                if (emptyPlace != null && !coPlayer.UnlockedSlotList.IsUnlocked(emptyPlace.Value)) return;
                
                var subEquipments2 = CharManager.Instance.OwnPlayer.SubEquipments;

                // A dropped item that is already equipped is not auto-equipped again.
                if ( subEquipments2.FindEquipment(ds.Item) != null)
                    return;

                if (subEquipments2.ExistEmpty(moveType))
                {
                    showIneffectiveEffectsIfExisits(
                        new SubEquipment(ds.Item, place, type), 
                        () =>
                        {
                            // Darken is pushed only after confirmation, so closing the dialog by
                            // its button is what starts the blocking request.
                            this.Darken.Push();
                            CGmClCli.Instance.sendGmsvAutomaticallyEquipSubEquipment(new GmsvAutomaticallyEquipSubEquipment { itemUID = ds.Item.UniqueId });
                        });

                }
                else
                {
                    OperationErrorWindowCreator.FilledSubEquipment(transform.parent.gameObject, this);
                }
            }
        }
        else
        {
            // The same rules as the mismatched-type branch apply when the target slot is empty,
            // but the sound plays only after confirmation.
            if (emptyPlace != null && !coPlayer.UnlockedSlotList.IsUnlocked(emptyPlace.Value)) return;

            var subEquipments2 = CharManager.Instance.OwnPlayer.SubEquipments;

            if (subEquipments2.FindEquipment(ds.Item) != null)
                return;

            if (subEquipments2.ExistEmpty(moveType))
            {
                showIneffectiveEffectsIfExisits(
                    new SubEquipment(ds.Item, place, type), 
                    () =>
                    {
                        SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
                        this.Darken.Push();
                        CGmClCli.Instance.sendGmsvAutomaticallyEquipSubEquipment(new GmsvAutomaticallyEquipSubEquipment { itemUID = ds.Item.UniqueId });
                    });
            }
            else
            {
                OperationErrorWindowCreator.FilledSubEquipment(transform.parent.gameObject, this);
            }

        }
    }

    void ReceiveResultOfEquipSubEquipment(GmsvResultOfEquipSubEquipment param)
    {
        // FirstOrDefault gives a pair whose Key is null when no slot list matches, so the pager
        // jumps only on a match, converting the key back to a 1-based position.
        var page = pages.Where(x => x.Value.SlotLists.Any(y => (e_EquipType)y.Key == param.type)).FirstOrDefault();
        if (page.Key != null)
            this.pager.Jump(page.Key.Value + 1);
        ResetBonusEffectList();

        // Each result handler pops once, balancing the single push made before its request.
        Darken.Pop();
    }

    void ReceiveResultOfRemoveSubEquipment(GmsvResultOfRemoveSubEquipment param)
    {
        ResetBonusEffectList();
        Darken.Pop();
    }

    void ReceiveResultOfSwapSubEquipment(GmsvResultOfSwapSubEquipment param)
    {
        ResetBonusEffectList();
        Darken.Pop();
    }

    /// <summary>
    /// Does nothing while the panel is inactive. Otherwise it requests a fresh battle power and
    /// rebuilds the bonus list; the two flags add warning rows at positions 0 and 1, repositioning
    /// after each.
    /// </summary>
    void ResetBonusEffectList()
    {
        if (!gameObject.activeSelf) return;
        SendRequestBattlePower();

        Tuple<bool, bool> info = bonusEffectListComponents.Setup(this.equippingItems.EquippingItems, CharManager.Instance.OwnPlayer.SubEquipments);
        if (info.Item1)
        {
            bonusEffectListComponents.AddLeftRightLabel(0, Message.OverRange, string.Empty);
            bonusEffectListComponents.Reposition();
        }

        if (info.Item2)
        {
            bonusEffectListComponents.AddLeftRightLabel(1, Message.IneffectiveEffectsExists, string.Empty);
            bonusEffectListComponents.Reposition();
        }
    }
    
    void SendRequestBattlePower()
    {
        CGmClCli.Instance.sendGmsvBattlePowerRequest(new GmsvBattlePowerRequest());
        // Pushed after sending; ReceiveResultBattlePower pops it and writes the returned value to
        // the label.
        battlePowerDarken.Push();
    }

    void ReceiveResultBattlePower(GmsvBattlePowerResult param)
    {
        battlePowerDarken.Pop();
        battlePowerText.Text = param.battlePower.ToString();
    }

    public bool BattlePowerViewEnabled
    {
        get { return _BattlePowerEnabled; }
        set
        {
            _BattlePowerEnabled = value;
            battlePowerText.enabled = value;
            // The "Frame" sprite under the label's parent is toggled together with the label.
            battlePowerText.transform.parent.gameObject.FindChildAs<UISprite>("Frame").enabled = value;
        }
    }

    /// <summary>
    /// Read by OnDropToSlot to check whether a dropped item is held, so it must be set before drops
    /// happen.
    /// </summary>
    public HavingItemData InventoryEquipments { get; set; }

    /// <summary>
    /// Indexing by i relies on the page keys being the contiguous values 0 to Count − 1.
    /// </summary>
    public void ResetSlotPosition()
    {           
        for (int i = 0; i < pages.Count; i++)
        {
            pages[i].SlotLists.Values.ForEach(x => x.ResetSlotPosition());
        }
    }
}
