/*
 * Shows the player's worn equipment in five slots keyed by e_EquipType and turns drops and menu
 * picks into equip, hand-swap and remove requests to the game server. Awake maps each slot object
 * to its equip type and forwards slot clicks, double clicks and drops to public Action fields that
 * callers can replace. Refresh rebuilds every slot from the own player's DressingHolder, and it
 * runs again whenever the holder reports an update while the panel is enabled. Each request
 * subscribes a one-shot result handler and pushes the darken stack, and that handler unsubscribes
 * itself and pops the stack.
 */
using System.Linq;
using UnityEngine;
using System.Collections.Generic;
using System;
using SolteRex;
using Inventory;

namespace Inventory
{
    public class DressingEquipmentTable : MonoBehaviour
    {
        /// <summary>
        /// Sprite names for the display button: ChangeDisplayMode uses the On pair while the icons
        /// are shown and the Off pair while they are hidden, with the Push variant for the pressed
        /// and disabled states.
        /// </summary>
        private const string DisplayUIOn = "inv_but_ui_on";
        private const string DisplayUIOnPush = "inv_but_ui_on_push";
        private const string DisplayUIOff = "inv_but_ui_off";
        private const string DisplayUIOffPush = "inv_but_ui_off_push";

        [SerializeField]
        private GameObject iconRootObject;
        [SerializeField]
        private UIImageButton displayButton;
        [SerializeField]
        private DualWieldingConfirmDialog dualWieldingDialog;

        /// <summary>
        /// Must be assigned through SetDisplayObject before ChangeDisplayMode runs, because that
        /// method toggles it along with the icon root.
        /// </summary>
        private GameObject pager;
        private Dictionary<e_EquipType, ItemInstanceSlot> dressingMap = new Dictionary<e_EquipType, ItemInstanceSlot>();
        /// <summary>
        /// OnEnable reads this field before its own Refresh, so the Refresh in Awake has to have
        /// set it first. Unity runs Awake before OnEnable on activation.
        /// </summary>
        private DressingHolder dressingHolder;
        /// <summary>
        /// Starts true, and OnDisable sets it back to true, so the panel always reopens with its
        /// icons shown.
        /// </summary>
        private bool nowDisplay = true;
        private DarkenStack darken;

        public DressingHolder Holoder { get { return dressingHolder; } }

        /// <summary>
        /// Default no-op handlers let slot events be forwarded without null checks. The drop
        /// handler receives the target slot first and the dragged slot second.
        /// </summary>
        public Action<ItemInstanceSlot> OnClickDressingIcon = (ItemInstanceSlot slot) => { return; };
        public Action<ItemInstanceSlot> OnDoubleClickDressingIcon = (ItemInstanceSlot slot) => { return; };
        public Action<ItemInstanceSlot, ItemInstanceSlot> OnDropDressingIcon = (ItemInstanceSlot dropped, ItemInstanceSlot dragging) => { return; };

        private void Awake()
        {
            darken = MainScene.Instance.Darken;
            // Slots are looked up by fixed child names under iconRootObject. The key each slot
            // gets decides its role in Refresh, ConvertSlotToEquipType and EquipRequest.
            dressingMap = new Dictionary<e_EquipType, ItemInstanceSlot>
            {
                { e_EquipType.Head, iconRootObject.FindChildAs<ItemInstanceSlot>("0_Head") },
                { e_EquipType.UBody, iconRootObject.FindChildAs<ItemInstanceSlot>("1_Body") },
                { e_EquipType.LHand, iconRootObject.FindChildAs<ItemInstanceSlot>("2_LeftEquip") },
                { e_EquipType.RHand, iconRootObject.FindChildAs<ItemInstanceSlot>("3_RightEquip") },
                { e_EquipType.LBody, iconRootObject.FindChildAs<ItemInstanceSlot>("4_Bottom") }
            };
            // These subscriptions are removed only in OnDestroy, so the slots stay wired while the
            // panel is disabled.
            dressingMap.ForEach(x =>
            {
                x.Value.OnClickItemSlot += IconClick;
                x.Value.OnDoubleClickItemSlot += IconDoubleClick;
                x.Value.OnDrop += IconDrop;
            });

            Refresh();

            //表示変更ボタン
            UIEventListener.Get(displayButton.gameObject).onClick += _ => ChangeDisplayMode();
        }

        private void OnEnable()
        {
            dressingHolder.onUpdate += Refresh;
            Refresh();
        }

        private void OnDisable()
        {
            // Hidden mode is undone before the panel leaves, so the icons and pager are visible
            // again the next time it opens.
            if (!nowDisplay) ChangeDisplayMode();

            // Pairs with the subscription in OnEnable, so a disabled panel ignores holder updates
            // until it is enabled again.
            dressingHolder.onUpdate -= Refresh;
        }

        private void OnDestroy()
        {
            //Gmsvのレスポンスを受け取るデリゲートから抜ける
            // A reply arriving while the panel is hidden still pops the darken stack; only a
            // destroyed panel drops its pending result handler.
            CGmClCli.Instance.OnRecvGmsvResultToEquipDressing -= ResultToEquip;
            CGmClCli.Instance.OnRecvGmsvResultToRemoveDressing -= ResultToRemove;
            dressingMap.ForEach(x =>
            {
                x.Value.OnClickItemSlot -= IconClick;
                x.Value.OnDoubleClickItemSlot -= IconDoubleClick;
                x.Value.OnDrop -= IconDrop;
            });
        }

        /// <summary>
        /// Flips between shown and hidden mode. For example, starting shown, one call hides the
        /// icons and the pager and selects the Off sprites, and a second call restores both.
        /// </summary>
        private void ChangeDisplayMode()
        {
            nowDisplay = !nowDisplay;
            iconRootObject.gameObject.SetActive(nowDisplay);
            pager.SetActive(nowDisplay);

            if (nowDisplay)
            {
                displayButton.normalSprite = DisplayUIOn;
                displayButton.hoverSprite = DisplayUIOn;
                displayButton.pressedSprite = DisplayUIOnPush;
                displayButton.disableSprite = DisplayUIOnPush;
            }
            else
            {
                displayButton.normalSprite = DisplayUIOff;
                displayButton.hoverSprite = DisplayUIOff;
                displayButton.pressedSprite = DisplayUIOffPush;
                displayButton.disableSprite = DisplayUIOffPush;
            }
            // ボタンの状態更新
            displayButton.enabled = false;
            displayButton.enabled = true;
        }

        public void SetDisplayObject(GameObject pager)
        {
            this.pager = pager;
        }

        private void Refresh()
        {
            // Reads the holder from the own player on every call instead of keeping the earlier
            // one, then redraws from its dictionary.
            dressingHolder = CharManager.Instance.OwnPlayer.DressingEquipments;
            Refresh(dressingHolder.GetDictionary());
        }

        private void Refresh(Dictionary<ValueWrapper<e_EquipType>, DressingEquipment> equipments)
        {
            // Each slot is reset first, so a slot whose item is gone falls back to its blank icon.
            // Filled slots get click, drop, drag and a rarity frame, while empty slots get only
            // click and drop and so cannot be dragged.
            foreach (var dictionary in dressingMap)
            {
                dictionary.Value.Reset();
                if (equipments.ContainsKey(dictionary.Key))
                {
                    dictionary.Value.SetData(equipments[dictionary.Key].Item, ItemIconSlot.Parts.EnableClick,
                                            ItemIconSlot.Parts.RarityFrame, ItemIconSlot.Parts.EnableDrop,
                                            ItemIconSlot.Parts.EnableDrag);

                    // Equipment whose Effectively flag is false keeps its normal icon with a red
                    // fading overlay on top.
                    if (!equipments[dictionary.Key].Effectively)
                    {
                        dictionary.Value.UpdateParts(true, ItemIconSlot.Parts.FadeingRed);
                    }
                }
                else
                {
                    // An empty slot shows the blank icon chosen for its equip type.
                    dictionary.Value.SetData(new SlotIconInfo(IconIdData.FindBlankIconId(dictionary.Key)), ItemIconSlot.Parts.EnableClick,
                                                                                                           ItemIconSlot.Parts.EnableDrop);
                }
            }
        }


        private void IconClick(ItemInstanceSlot slot)
        {
            OnClickDressingIcon(slot);
        }

        private void IconDoubleClick(ItemInstanceSlot slot)
        {
            OnDoubleClickDressingIcon(slot);
        }

        private void IconDrop(ItemInstanceSlot dropped, ItemInstanceSlot dragging)
        {
            OnDropDressingIcon(dropped, dragging);
        }

        /// <summary>
        /// Returns the map's Values collection itself, not a copy.
        /// </summary>
        public IEnumerable<ItemInstanceSlot> GetAllIconSlot()
        {
            return dressingMap.Values;
        }

        /// <summary>
        /// Reverse lookup by reference. A slot that is not in the map gives the default pair, whose
        /// Value is null, so null comes back. The right-hand slot, for example, gives RHand.
        /// </summary>
        private e_EquipType? ConvertSlotToEquipType(ItemInstanceSlot slot)
        {
            var kvp = dressingMap.FirstOrDefault(x => x.Value == slot);
            if (kvp.Value == null)
            {
                return null;
            }
            return kvp.Key;
        }

        #region Equip
        /// <summary>
        /// Checks a drop onto one of this panel's slots. The right hand takes any weapon, the left
        /// hand only one-handed weapons or shields, and the other slots only items of the same
        /// EquipType. Anything else, and a drag with no item, returns without a request.
        /// </summary>
        public void EquipRequest(ItemInstanceSlot dropped, ItemInstanceSlot dragging)
        {
            if (dragging.Item == null) return;

            e_EquipType? slotType = ConvertSlotToEquipType(dropped);
            if (!slotType.HasValue) return;

            var item = dragging.Item;
            switch (slotType.Value)
            {
                case e_EquipType.RHand:
                    if (!item.SrcData.IsWeapon) return;
                    var other = dressingHolder.GetEquipment(e_EquipType.LHand);
                    // Dropping the item already held in the left hand onto the right hand sends a
                    // swap of both hands instead of an equip. The LHand case does the same in the
                    // other direction.
                    if (other != null && dragging.Item.UniqueId == other.Item.UniqueId)
                    {
                        SendEquipSwapRequest();
                        return;
                    }
                    break;
                case e_EquipType.LHand:
                    if (!item.SrcData.IsOneHandedWeapon && !item.SrcData.IsShield) return;
                    var other1 = dressingHolder.GetEquipment(e_EquipType.RHand);
                    if (other1 != null && dragging.Item.UniqueId == other1.Item.UniqueId)
                    {
                        SendEquipSwapRequest();
                        return;
                    }
                    break;
                case e_EquipType.Head:
                    if (item.EquipType != (int)e_EquipType.Head) return;
                    break;
                case e_EquipType.LBody:
                    if (item.EquipType != (int)e_EquipType.LBody) return;
                    break;
                case e_EquipType.UBody:
                    if (item.EquipType != (int)e_EquipType.UBody) return;
                    break;
                default:
                    OpenNotDressingEquippedMessageWindow();
                    return;
            }
            SendEquipRequest(item, slotType.Value);
        }

        /// <summary>
        /// Picks the target slot from the item's category. An item the holder already contains is
        /// ignored, and a category with no slot rule opens the notice dialog.
        /// </summary>
        public void EquipRequest(ItemInstance item)
        {
            if (dressingHolder.Exist(item.UniqueId)) return;

            var category = item.SrcData.Category;
            switch (category)
            {
                case e_ItemCategory.OneHandWeapon:
                    // The dialog is created under this panel's parent and placed at local position
                    // (0, 0, -30).
                    var dialog = dualWieldingDialog.InstantiateAsChildOf<DualWieldingConfirmDialog, Transform>(transform.parent);
                    dialog.transform.localPosition = Vector3.back * 30;
                    // Each callback captures the item, so the request is sent only once the player
                    // chooses a hand. Cancel sends nothing.
                    dialog.SetUp(() =>
                    {
                        SendEquipRequest(item, e_EquipType.LHand);
                    },
                    () =>
                    {
                        SendEquipRequest(item, e_EquipType.RHand);
                    });
                    break;
                case e_ItemCategory.TwoHandWeapon:
                    SendEquipRequest(item, e_EquipType.RHand);
                    break;
                case e_ItemCategory.Helm:
                case e_ItemCategory.Armor:
                case e_ItemCategory.Fold:
                    // Helm, armor and Fold items go to the slot given by their own EquipType
                    // value.
                    SendEquipRequest(item, (e_EquipType)item.EquipType);
                    break;
                default:
                    OpenNotDressingEquippedMessageWindow();
                    return;
            }
        }

        private void SendEquipRequest(ItemInstance item, e_EquipType type)
        {
            // The handler is subscribed before sending, so it is in place when the reply comes.
            // Each send adds one subscription and one darken push, and ResultToEquip removes and
            // pops exactly one of each.
            CGmClCli.Instance.OnRecvGmsvResultToEquipDressing += ResultToEquip;
            CGmClCli.Instance.sendGmsvRequestToEquipDressingBySlot(
                new GmsvRequestToEquipDressingBySlot { itemUID = item.UniqueId, type = type });
            darken.Push();
        }

        private void SendEquipSwapRequest()
        {
            CGmClCli.Instance.OnRecvGmsvResultToEquipDressing += ResultToEquip;
            // The swap request is sent with no fields set and shares ResultToEquip with ordinary
            // equips.
            CGmClCli.Instance.sendGmsvRequestToSwapBothHandDressings(new GmsvRequestToSwapBothHandDressings());
            darken.Push();
        }

        public void SendRemoveRequest(ItemInstance item)
        {
            // The remove flow mirrors the equip flow but is settled by ResultToRemove.
            CGmClCli.Instance.OnRecvGmsvResultToRemoveDressing += ResultToRemove;
            CGmClCli.Instance.sendGmsvRequestToRemoveDressing(new GmsvRequestToRemoveDressing { itemUID = item.UniqueId });
            darken.Push();
        }

        private void ResultToEquip(GmsvResultToEquipDressing param)
        {
            // Unsubscribing first limits the handler to one run per request. A filled result opens
            // the inventory-full notice, and the move sound plays in either case.
            CGmClCli.Instance.OnRecvGmsvResultToEquipDressing -= ResultToEquip;
            darken.Pop();
            if (param.isFilled)
            {
                OperationErrorWindowCreator.FilledInventoryByDressingChanged();
            }
            SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
        }

        private void ResultToRemove(GmsvResultToRemoveDressing param)
        {
            // Same one-shot pattern as ResultToEquip, here for removal replies.
            CGmClCli.Instance.OnRecvGmsvResultToRemoveDressing -= ResultToRemove;
            darken.Pop();
            if (param.isFilled)
            {
                OperationErrorWindowCreator.FilledInventoryByDressingChanged();
            }
            SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
        }

        private void OpenNotDressingEquippedMessageWindow()
        {
            // Builds a basic dialog from three strings of the SYS2 message sheet. It is reached
            // when EquipRequest finds no slot rule for the item's category.
            var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
            InventoryUtility.OpenBasicDialog(sheet.GetString(new MessageDataId(1, 0, 102)), sheet.GetString(new MessageDataId(5, 2, 5)),
                                             sheet.GetString(new MessageDataId(1, 0, 100)));

        }
        #endregion
    }
}
