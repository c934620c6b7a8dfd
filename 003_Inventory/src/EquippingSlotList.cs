/*
 * Drives the equipment panel: nine slots, one per equip type, that accept dragged item slots, plus
 * a drop target on the character view, and turns each accepted drop into an equip request to the
 * game server. Awake wires every handler and builds the slots. Start and each ChangedItems event
 * refill the slots from the player's equipped-item data, and OnDestroy unsubscribes. A drop passes
 * local checks (item present, equip type, hand rules, placement, equipability, cost) before
 * SendRequestEquipItem pushes the darken stack. The server's result shows a failure dialog where
 * one applies and pops the stack again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SolteRex;

public sealed class EquippingSlotList : MonoBehaviour {
    /// <summary>
    /// Shared player data: Refresh reads slot contents from it, and the cost check asks it which
    /// equipped items a drop would replace.
    /// </summary>
    private EquippingItemData equippingItems;
    /// <summary>
    /// Z offset given to every failure window opened through ShowEquippingFailureMessageWindow.
    /// </summary>
    private readonly float messageOffsetZ = -200f;
    /// <summary>
    /// Built once in Awake in the order of equipTypes and null before that, so IsExistDraggingSlot
    /// and Refresh need Awake to have run.
    /// </summary>
    private List<EquippingItemSlot> equippingItemSlots;

    [SerializeField]
    private EquipCostInfo equipCostInfoPrefab;
    private EquipCostInfo equipCostInfo;

    // 装備欄横にコスト/覚醒スキルの見た目要素を表示する用
    [SerializeField]
    private EquipCostPerformance equipCostPerformancePrefab;
    private EquipCostPerformance equipCostPerformance;

    /// <summary>
    /// One slot is created per entry, in this order; the drop code compares 1 &lt;&lt; SlotNo with
    /// these enum values, so they are treated as single-bit masks.
    /// </summary>
    private static readonly List<e_EquipType> equipTypes = new List<e_EquipType> {
        e_EquipType.Head,
        e_EquipType.Necklace,
        e_EquipType.LHand,
        e_EquipType.RHand,
        e_EquipType.UBody,
        e_EquipType.Belt,
        e_EquipType.LBody,
        e_EquipType.Ring,
        e_EquipType.Wrist
    };

    private GameObject characterViewFrame = null;

    /// <summary>
    /// Counts equip requests awaiting a server reply: pushed in SendRequestEquipItem and popped in
    /// OnResponseEquipItemResult; its timeout sends the player back to the title.
    /// </summary>
    private DarkenStack darken;

    /// <summary>
    /// Set true when the last equipable drop went over the cost capacity while the tutorial flag
    /// was unset; reset to false at the start of each equipable drop.
    /// </summary>
    public bool tutorialCostOver = false;

    /// <summary>
    /// Starts with an empty handler so it can be raised without a null check; relays press and
    /// release on any equip slot.
    /// </summary>
    public event System.Action<ItemSlot, bool> OnPress = (slot, isPressed) => { };

    public bool IsExistDraggingSlot() {
        return equippingItemSlots.Any(x => x.Slot.isDragging);
    }

    private void Awake() {
        equippingItems = COwnPlayerData.Instance.EquippingItemData;
        equippingItems.ChangedItems += this.Refresh;
        // The cost info and cost performance views are created as children at fixed local
        // positions beside the slots.
        this.equipCostInfo = this.equipCostInfoPrefab.InstantiateAsChildOf(this.gameObject);
        this.equipCostInfo.transform.localPosition = new Vector3(-354, 16, -1);
        this.equipCostPerformance = this.equipCostPerformancePrefab.InstantiateAsChildOf(this.gameObject);
        this.equipCostPerformance.transform.localPosition = new Vector3(-354, 48, -1);
        var waiter = this.gameObject.FindChildAs<SuspendForLoadScreen>("Waiter");
        darken = new DarkenStack(waiter);
        darken.OnTimeout += (_) => MainSystem.Instance.ReturnTitleByTimeouted();
        // Each slot gets its own drop and press handlers; the closures capture that slot, so a
        // drop always targets the slot it landed on.
        this.equippingItemSlots = equipTypes.Select(type => {
            var equippingItem = new EquippingItemSlot(gameObject, type);
            UIEventListener.Get(equippingItem.SlotGameObject).onDrop += (go, droppedObject) => {
                var droppedSlot = droppedObject.GetComponent<ItemSlot>();
                if (droppedSlot == null) {
                    return;
                }
                if (droppedSlot.Item == null) {
                    return;
                }
                // An item whose EquipType is 0 fits no slot and is reported with the incorrect-UID
                // message.
                if (droppedSlot.Item.EquipType == 0) {
                    EquipWithIncorrectUID();
                    return;
                }
                ItemInstance equipItem = equippingItems.FindByEquipType(e_EquipType.RHand);
                // Turns the slot number into a one-bit mask for comparing with e_EquipType values;
                // slot 3, for example, gives 8.
                int equipType = 1 << equippingItem.Slot.SlotNo;
                // Left-hand drops are checked against the right-hand item: a one-handed weapon
                // cannot join a two-handed right-hand weapon, nor one of a different
                // DualWeaponType.
                if (equipType == (int)e_EquipType.LHand && equipItem != null) {
                    if (droppedSlot.Item.SrcData.IsOneHandedWeapon == true && equipItem.SrcData.IsTwoHandedWeapon == true) {
                        EquipWithTwoHandedWithLeftHanded();
                        return;
                    }
                    if (droppedSlot.Item.SrcData.IsOneHandedWeapon == true && equipItem.SrcData.DualWeaponType != droppedSlot.Item.SrcData.DualWeaponType) {
                        EquipWithDifferentTypeWeaponEquipment();
                        return;
                    }
                }
                // CheckEquipPlace shows its own message for a two-handed weapon on the left hand;
                // every other mismatch is dropped silently.
                if (CheckEquipPlace(droppedSlot.Item, equippingItem.Slot.SlotNo) != true) {
                    return;
                }
                // The default request type is Equip. It becomes Swap only when both the occupant
                // and the dropped item are equipped one-handed weapons.
                var equipRequestType = e_EquipRequestType.Equip;
                if (equippingItem.Slot.Item != null) {
                    if (CheckSwapHaveWeaponToHands(equippingItem.Slot.Item, droppedSlot.Item) == true) {
                        equipRequestType = e_EquipRequestType.Swap;
                    } else {
                        equipRequestType = e_EquipRequestType.Equip;
                    }
                }
                // Unequipable items only get a caution, and no request is sent.
                if (droppedSlot.Equipable == false) {
                    CreateCautionWindow(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(5u, 0u, 6u)));
                } else {
                    tutorialCostOver = false;
                    // When over capacity and not a swap, the tutorial report and a caution go out
                    // while the tutorial flag is unset; the equip request below is still sent
                    // either way.
                    if (!CheckCostLessThanCapacity(droppedSlot.Item, equippingItem.Slot.SlotNo)
                        && equipRequestType != e_EquipRequestType.Swap
                        && !CheckTutorialCostOver()) {
                        tutorialCostOver = true;
                        CGmClCli.Instance.sendGmsvTutorialCompletionReport(new GmsvTutorialCompletionReport { TutorialCompletionReportID = TutorialCompletionReport.EXCEED_EQUIPMENT_COST });
                        CreateCautionWindow(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(5u, 0u, 4u)));
                    }
                    
                    // Two-handed weapons are sent with equip type -1; other items carry the target
                    // slot's equip type.
                    SendRequestEquipItem(droppedSlot.Item.UniqueId, equipRequestType, droppedSlot.Item.SrcData.BoxType, 
                        droppedSlot.Item.SrcData.IsTwoHandedWeapon == true ? (short)(-1) : (short)equippingItem.EquipType);
                    SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
                }
            };
            UIClickListener.Get(equippingItem.SlotGameObject).onPress += (slotObj, isPressed) => {
                OnPress(equippingItem.Slot, isPressed);
            };
            return equippingItem;
        }).ToList();
        // The character view frame must be found before the property below subscribes its drop
        // handler to it.
        this.characterViewFrame = this.gameObject.transform.parent.gameObject.FindChildObject("RotatingProjector");
        EnabledToEquippingForDropped = true;
        CGmClCli.Instance.OnRecvGmsvResponseEquipItemResult += OnResponseEquipItemResult;
    }
    /// <summary>
    /// Handles an item dropped on the character view instead of a slot: the same checks as a slot
    /// drop, except that items already in a slot are ignored and there is no hand or placement
    /// check; cost uses slot -1, and the request always goes as Equip with equip type -1.
    /// </summary>
    private void DropToCharacterView(GameObject go, GameObject droppedObject) {
        var droppedSlot = droppedObject.GetComponent<ItemSlot>();
        if (droppedSlot == null) {
            return;
        }
        if (droppedSlot.Item == null) {
            return;
        }
        if (droppedSlot.Item.EquipType == 0) {
            EquipWithIncorrectUID();
            return;
        }
        if (this.equippingItemSlots.Exists(slot => slot.Slot.Item == droppedSlot.Item)) {
            return;
        }
        if (droppedSlot.Equipable == false) {
            CreateCautionWindow(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(5u, 0u, 6u)));
        } else {
            tutorialCostOver = false;
            if (!CheckCostLessThanCapacity(droppedSlot.Item, -1) && !CheckTutorialCostOver()) {
                tutorialCostOver = true;
                CGmClCli.Instance.sendGmsvTutorialCompletionReport(new GmsvTutorialCompletionReport { TutorialCompletionReportID = TutorialCompletionReport.EXCEED_EQUIPMENT_COST });
                CreateCautionWindow(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(5u, 0u, 4u)));
            }
            SendRequestEquipItem(droppedSlot.Item.UniqueId, e_EquipRequestType.Equip, droppedSlot.Item.SrcData.BoxType, -1);
            SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
        }
    }

    /// <summary>
    /// Subscribes DropToCharacterView only on a false-to-true change, so setting true twice does
    /// not attach it twice; setting false always removes it.
    /// </summary>
    public bool EnabledToEquippingForDropped {
        get {
            return this.enabledToEquippingForDropped;
        }
        set {
            if (!this.enabledToEquippingForDropped && value) {
                UIEventListener.Get(characterViewFrame).onDrop += DropToCharacterView;
            }
            if (!value) {
                UIEventListener.Get(characterViewFrame).onDrop -= DropToCharacterView;
            }
            this.enabledToEquippingForDropped = value;
        }
    }

    private bool enabledToEquippingForDropped = false;

    /// <summary>
    /// Fills the slots once at start; later updates arrive through ChangedItems.
    /// </summary>
    private void Start() {
        Refresh();
    }

    /// <summary>
    /// Removes both subscriptions made in Awake so the shared player data and client no longer call
    /// into a destroyed object.
    /// </summary>
    private void OnDestroy() {
        equippingItems.ChangedItems -= this.Refresh;
        CGmClCli.Instance.OnRecvGmsvResponseEquipItemResult -= OnResponseEquipItemResult;
    }

    public void OnEnable() {
        this.equipCostInfo.OnEnable();
    }

    /// <summary>
    /// Reloads every slot from the player's data, makes each draggable again, and shows the default
    /// icon where a slot is empty.
    /// </summary>
    private void Refresh() {
        this.equippingItemSlots.ForEach(x => {
            x.Slot.Item = equippingItems.FindBySlotNoForView(x.Slot.SlotNo);
            x.Slot.isDraggable = true;
            if (x.Slot.Item == null) {
                x.SetDefaultIcon();
            }
        });
    }

    /// <summary>
    /// Shows a centered dialog with a fixed title and close button from the message tables around
    /// the given body; the button closes it.
    /// </summary>
    private void CreateCautionWindow(string body) {
        var dialog = BasicDialog.Instantiate(510);
        dialog.Setup(
            MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(5u, 0u, 5u)),
            body,
            MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1u, 0u, 10u)),
            (_) => dialog.Close(),
            SysFont.Alignment.Center);
    }

    /// <summary>
    /// Returns the tutorial-completion flag, or false when player data or its flag store is
    /// missing; callers warn about cost only when this is false.
    /// </summary>
    private bool CheckTutorialCostOver() {
        if (COwnPlayerData.Instance == null) {
            return false;
        }
        if (COwnPlayerData.Instance.PlayerFlagMemorizer == null) {
            return false;
        }
        return COwnPlayerData.Instance.PlayerFlagMemorizer[PlayerFlag.COMPLETE_TUTORIAL_PLAYERFLAG];
    }

    /// <summary>
    /// Projects the total after the drop: current total plus the new item's cost and bonus, minus
    /// cost and bonus of each item FindRelativeItemList says it would replace. Example: capacity
    /// 100, total 90, new item 20 with bonus 5, one replaced item 15 with no bonus gives 90 + 25 -
    /// 15 = 100, which passes because the limit is inclusive.
    /// </summary>
    private bool CheckCostLessThanCapacity(ItemInstance newEquipItem, int equipSlotNo) {
        int bonusEffectCost = GetBonusEffectCost(newEquipItem);
        var newTotalCost = newEquipItem.SrcData.Cost + bonusEffectCost + COwnPlayerData.Instance.EquipTotalCost;
        var replaceItems = equippingItems.FindRelativeItemList(newEquipItem, equipSlotNo);
        replaceItems.ForEach(item => newTotalCost -= item.SrcData.Cost + GetBonusEffectCost(item));
        return newTotalCost <= COwnPlayerData.Instance.EquipCostCapacity;
    }

    // QA 442 対策
    private bool CheckEquipPlace(ItemInstance newEquipItem, int equipSlotNo) {
        // Decides whether an item may go in a slot. A one-handed weapon fits the left hand when
        // the right hand holds one of the same DualWeaponType; a two-handed weapon fits the right
        // hand and is refused with a message on the left; otherwise the item's EquipType must
        // equal the slot's mask exactly.
        int equipType = 1 << equipSlotNo;
        if (equipType == (int)e_EquipType.LHand && newEquipItem.SrcData.IsOneHandedWeapon == true) {
            ItemInstance equipItem = equippingItems.FindByEquipType(e_EquipType.RHand);
            if (equipItem != null && equipItem.SrcData.DualWeaponType == newEquipItem.SrcData.DualWeaponType) {
                return true;
            }    
        }
        // A two-handed weapon aimed at neither hand falls through to the exact match below.
        if (newEquipItem.SrcData.IsTwoHandedWeapon) {
            if ((equipType & (int)e_EquipType.RHand) != 0) {
                return true;
            } else if ((equipType & (int)e_EquipType.LHand) != 0) {
                EquipWithTwoHandedWithLeftHanded();
                return false;
            }
        }
        if (newEquipItem.EquipType == equipType) {
            return true;
        } else {
            return false;
        }
    }
  
    /// <summary>
    /// Adds up CostBonusEffect values from the gem socket bonuses and from the enabled
    /// equipment slot bonuses. Each value is truncated to int before it is added.
    /// </summary>
    private int GetBonusEffectCost(ItemInstance item) {
        var bonusEffectCost = 0;
        for (var j = 0; j < item.GemSockets.Count; j++) {
            // Each socket's bonus effect is unpacked into its effect list before filtering.
            var bonusEffectMagicEffectOne = new CMagicEffectOne(item.GemSockets[j].bonusEffect);
            var bonusEffectList = bonusEffectMagicEffectOne.Effects;
            for (var i = 0; i < bonusEffectList.Count; i++) {
                if (bonusEffectList[i].Src.Effect == e_MagicEffect.CostBonusEffect) {
                    bonusEffectCost += (int)bonusEffectList[i].Value;
                }
            }
        }
        // Enabled equipment slots already expose parsed effects, so no unpacking is needed here.
        for (var j = 0; j < item.EnableEquipmentSlots.Count; j++) {
            // 追加での覚醒効果
            var bonusEffectList = item.EnableEquipmentSlots[j].BonusEffect.Effects;
            for (var i = 0; i < bonusEffectList.Count; i++) {
                if (bonusEffectList[i].Src.Effect == e_MagicEffect.CostBonusEffect) {
                    bonusEffectCost += (int)bonusEffectList[i].Value;
                }
            }
        }

        return bonusEffectCost;
    }

    private bool CheckSwapHaveWeaponToHands(ItemInstance targetItemA, ItemInstance targetItemB) {
        if (equippingItems.Exists(targetItemA) && equippingItems.Exists(targetItemB) && targetItemA.SrcData.IsOneHandedWeapon && targetItemB.SrcData.IsOneHandedWeapon) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The failure methods below share the title and button text and differ only in the message id;
    /// each opens the same window through ShowEquippingFailureMessageWindow.
    /// </summary>
    private void RemoveEquipmentWithNoFreeSlot() {
        var sheetName = MessageDataSheetNames.SYSM;
        var loader = MessageDataLoader.Instance;
        var messageTitle = loader.GetString(sheetName, new MessageDataId(170u, 0u, 0u));
        var message = loader.GetString(sheetName, new MessageDataId(170u, 0u, 1u));
        var buttonText = loader.GetString(sheetName, new MessageDataId(130u, 0u, 4u));
        ShowEquippingFailureMessageWindow(messageTitle, message, buttonText);
    }

    private void RemoveEquipmentWithEmptyRightHanded() {
        var sheetName = MessageDataSheetNames.SYSM;
        var loader = MessageDataLoader.Instance;
        var messageTitle = loader.GetString(sheetName, new MessageDataId(170u, 0u, 0u));
        var message = loader.GetString(sheetName, new MessageDataId(170u, 0u, 2u));
        var buttonText = loader.GetString(sheetName, new MessageDataId(130u, 0u, 4u));
        ShowEquippingFailureMessageWindow(messageTitle, message, buttonText);
    }

    private void EquipWithTwoHandedWithSield() {
        var sheetName = MessageDataSheetNames.SYSM;
        var loader = MessageDataLoader.Instance;
        var messageTitle = loader.GetString(sheetName, new MessageDataId(170u, 0u, 0u));
        var message = loader.GetString(sheetName, new MessageDataId(170u, 0u, 3u));
        var buttonText = loader.GetString(sheetName, new MessageDataId(130u, 0u, 4u));
        ShowEquippingFailureMessageWindow(messageTitle, message, buttonText);
    }

    private void EquipWithTwoHandedWithLeftHanded() {
        var sheetName = MessageDataSheetNames.SYSM;
        var loader = MessageDataLoader.Instance;
        var messageTitle = loader.GetString(sheetName, new MessageDataId(170u, 0u, 0u));
        var message = loader.GetString(sheetName, new MessageDataId(170u, 0u, 4u));
        var buttonText = loader.GetString(sheetName, new MessageDataId(130u, 0u, 4u));
        ShowEquippingFailureMessageWindow(messageTitle, message, buttonText);
    }

    private void EquipWithIncorrectUID() {
        var sheetName = MessageDataSheetNames.SYSM;
        var loader = MessageDataLoader.Instance;
        var messageTitle = loader.GetString(sheetName, new MessageDataId(170u, 0u, 0u));
        var message = loader.GetString(sheetName, new MessageDataId(170u, 0u, 5u));
        var buttonText = loader.GetString(sheetName, new MessageDataId(130u, 0u, 4u));
        ShowEquippingFailureMessageWindow(messageTitle, message, buttonText);
    }

    private void EquipWithDifferentTypeWeaponEquipment() {
        var sheetName = MessageDataSheetNames.SYSM;
        var loader = MessageDataLoader.Instance;
        var messageTitle = loader.GetString(sheetName, new MessageDataId(170u, 0u, 0u));
        var message = loader.GetString(sheetName, new MessageDataId(170u, 0u, 6u));
        var buttonText = loader.GetString(sheetName, new MessageDataId(130u, 0u, 4u));
        ShowEquippingFailureMessageWindow(messageTitle, message, buttonText);
    }

    /// <summary>
    /// Creates the window asynchronously as a child of this panel and runs its creation as a
    /// coroutine on this component; its single button closes the window and destroys its
    /// background.
    /// </summary>
    private void ShowEquippingFailureMessageWindow(string messageTitle, string message, string buttonText) {
        var window = CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam {
            parent = gameObject,
            title = messageTitle,
            offsetZ = this.messageOffsetZ,
            mainText = message,
            buttons = new[] {
                new CommonWindow.ButtonCreateParam {
                    text = buttonText,
                    onButtonClicked = w => w.CloseDestroyDialogBackground()
                }
            }.ToList()
        });
        window.Start(new CoroutineRunner(this));
    }

    /// <summary>
    /// Every request pushes the darken stack, so each one needs a response that pops it, or the
    /// stack's timeout returns to the title.
    /// </summary>
    private void SendRequestEquipItem(ulong itemUID, e_EquipRequestType requestType, e_ItemBoxType boxType, short equipType) {
        CGmClCli.Instance.sendGmsvRequestEquipItem(new GmsvRequestEquipItem {
            m_ullItemUID = itemUID,
            m_lType = (int)requestType,
            m_lBoxType = (int)boxType,
            m_lEquipType = equipType
        });
        darken.Push();
    }

    /// <summary>
    /// Success, not-two-handed and none results show nothing, and unlisted values also fall through
    /// without a message; the pop runs for every result.
    /// </summary>
    private void OnResponseEquipItemResult(GmsvResponseEquipItemResult result) {
        switch ((e_EquipItemResultSV)result.m_lResult) {
            case e_EquipItemResultSV.Success:
                break;
            case e_EquipItemResultSV.NoFreeSlot:
                RemoveEquipmentWithNoFreeSlot();
                break;
            case e_EquipItemResultSV.EQUIPITEM_RESULT_NOT_TWOHANDED:
                break;
            case e_EquipItemResultSV.EmptyRightHanded:
                RemoveEquipmentWithEmptyRightHanded();
                break;
            case e_EquipItemResultSV.TwoHandedWithSield:
                EquipWithTwoHandedWithSield();
                break;
            case e_EquipItemResultSV.TwoHandedWithLeftHanded:
                EquipWithTwoHandedWithLeftHanded();
                break;
            case e_EquipItemResultSV.IncorrectUID:
                EquipWithIncorrectUID();
                break;
            case e_EquipItemResultSV.EQUIPITEM_RESULT_NONE:
                break;
        } 
        darken.Pop();
    }
}
