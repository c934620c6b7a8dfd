/*
 * Runs the sub-equipment table panel: a three-page pager chooses which equipment type is drawn,
 * and item drops, equip commands and remove commands become requests to the game client. Every
 * send registers a result handler, raises OnUpdateBattlePower and pushes the darken stack; the
 * matching handler plays a sound, unregisters itself and pops the stack. Both equip paths first
 * pass through showIneffectiveEffectsIfExisits, which asks for confirmation when some effects
 * would not apply. The panel redraws from the player's sub-equipment when the pager moves or that
 * sub-equipment changes, but only while it is enabled.
 */
using System.Linq;
using System.Text;
using SolteRex;
using UnityEngine;

namespace Inventory
{
    public class SubEquipmentTable : SubEquipmentTableBase
    {
        [SerializeField] private Pager pager;
        [SerializeField] private GameObject openDetailStatusButton;

        [SerializeField] private DetailStatusWindow detailStatusWindowPrefab;

        public System.Action OnUpdateBattlePower = () => { };

        private DarkenStack darken;

        private void Start()
        {
            // darken is set only here, and every send pushes to it, so requests depend on Start
            // having run.
            darken = MainScene.Instance.Darken;
            pager.Max = 3;
            // Without a prefab, the button gets no click handler.
            if (detailStatusWindowPrefab == null)
                return;

            UIClickListener.Get(openDetailStatusButton).onClick = _ =>
            {
                var window = detailStatusWindowPrefab.InstantiateAsChildOf(MainScene.Instance.Anchor);
                // Vector3.back * 150 places the new window at z = -150 in its parent's space.
                window.transform.localPosition = Vector3.back * 150;
                window.SetUpBonusEffectMode();
            };
        }

        /// <summary>
        /// Subscriptions last from OnEnable to OnDisable, so a hidden panel does not redraw.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            pager.OnMoveNext += Refresh;
            pager.OnMoveBack += Refresh;
            COwnPlayerData.Instance.OnChangedSubEquipments += Refresh;
        }

        private void OnDisable()
        {
            pager.OnMoveNext -= Refresh;
            pager.OnMoveBack -= Refresh;
            COwnPlayerData.Instance.OnChangedSubEquipments -= Refresh;
        }

        protected override void OnDropIcon(ItemInstanceSlot dropped, ItemInstanceSlot dragging)
        {
            if (dragging.Item == null) return;
            // If the dragged item is already sub-equipped, the drop becomes a swap between two
            // slots; an item from anywhere else goes to the inherited drop handling.
            var draggingEquip = subEquipments.FindEquipment(dragging.Item);
            if (draggingEquip != null)
            {
                SendSwapRequest(dropped, draggingEquip);
            }
            else
            {
                base.OnDropIcon(dropped, dragging);
            }
        }

        public void JumpPage(int page)
        {
            // On the current page it redraws directly; otherwise it only jumps, and any redraw is
            // left to the pager's move events.
            if (pager.Now == page)
                Refresh(page);
            else
                pager.Jump(page);
        }

        public void RefreshCurrentPage()
        {
            JumpPage(pager.Now);
        }

        private void Refresh()
        {
            // Reloads the inherited subEquipments from the player's data before drawing the
            // current page.
            subEquipments = CharManager.Instance.OwnPlayer.SubEquipments;
            Refresh(pager.Now);
        }

        public void Equip(ItemInstance item, e_EquipRequestType requestType)
        {
            // Request types other than Equip and Remove are ignored.
            switch (requestType)
            {
                case e_EquipRequestType.Equip:
                    SendEquipRequest(item);
                    break;
                case e_EquipRequestType.Remove:
                    SendRemoveRequest(item);
                    break;
            }
        }

        public void EquipRequest(ItemInstanceSlot dropped, ItemInstanceSlot dragging)
        {
            if (dragging.Item == null) return;
            // Materials and shields cannot be sub-equipped, so a message dialog is shown instead.
            if (dragging.Item.SrcData.IsMaterial || dragging.Item.SrcData.IsShield)
            {
                OpenNotSubEquippedMessageWindow();
                return;
            }

            var typeFromViewPage = GetEquipTypeToSlot(pager.Now, dropped);
            var place = GetSlotPlace(dropped);
            if (place == null) return;

            // Weapons map to RHand whatever their EquipType; the drop is ignored unless the
            // item's type matches the page of the target slot.
            var typeFromMaterial = dragging.Item.SrcData.IsWeapon
                ? e_EquipType.RHand
                : (e_EquipType) dragging.Item.EquipType;
            // For example, a weapon whose EquipType is not RHand still passes on the RHand page,
            // yet the SubEquipment built below carries its raw EquipType.
            if (typeFromMaterial != typeFromViewPage) return;

            // The request that follows targets the exact place the item was dropped on.
            showIneffectiveEffectsIfExisits(
                new SubEquipment(dragging.Item, place.Value, (e_EquipType) dragging.Item.EquipType),
                () => { SendEquipRequest(dragging.Item, place.Value); });
        }

        private void SendEquipRequest(ItemInstance item)
        {
            if (item.SrcData.IsMaterial || item.SrcData.IsShield)
            {
                OpenNotSubEquippedMessageWindow();
                return;
            }

            // Shows the page for the item's type before any check, so the page changes even when
            // the request is refused.
            pager.Jump(GetPageNo((e_EquipType) item.EquipType));
            var unlockedPlaceList = CharManager.Instance.OwnPlayer.UnlockedSlotList.UnlockedList;
            if (!unlockedPlaceList.Any())
            {
                OperationErrorWindowCreator.LockedAllSlots(transform.parent.gameObject, this);
                return;
            }

            SubSlotPlace? place = SubEquipments.GetEmpty((e_EquipType) item.EquipType);
            // Reports that the slots are full when there is no empty place of this type, or when
            // the empty place found is not unlocked.
            if (place == null || !unlockedPlaceList.Contains((SubSlotPlace) place))
            {
                OperationErrorWindowCreator.FilledSubEquipment();
            }
            else
            {
                // The preview uses the empty place found here, but the auto-equip request sends
                // only the item's unique id.
                showIneffectiveEffectsIfExisits(
                    new SubEquipment(item, (SubSlotPlace) place, (e_EquipType) item.EquipType),
                    () => { SendAutoEquipRequest(item); });
            }
        }

        private void showIneffectiveEffectsIfExisits(SubEquipment subEquipment,
            System.Action nextAction)
        {
            var effectContainer = new SubEquipEffectContainer();
            effectContainer.TakeFromSubEquip(subEquipment);
            // Only effects listed in IneffectiveEffects trigger the confirmation dialog.
            if (effectContainer.IneffectiveEffects.Any())
            {
                var messages =
                    new StringBuilder(
                        MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(5, 5, 1)));
                // The message body is the header text, a blank line, and then one ineffective
                // effect name per line.
                messages.AppendLine().AppendLine();
                foreach (var ineffectiveEffect in effectContainer.IneffectiveEffects)
                {
                    messages.AppendLine(ineffectiveEffect.Src.Name);
                }

                var dialog = BasicDialog.Instantiate(300);
                dialog.Setup(
                    MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(5, 5, 0)),
                    messages.ToString(),
                    MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 0, 10)),
                    _ =>
                    {
                        // nextAction runs only from this dialog callback, and the dialog is closed
                        // afterwards; when no effect is ineffective, nextAction runs at once.
                        nextAction();
                        dialog.Close();
                    });
            }
            else
            {
                nextAction();
            }
        }

        private void SendEquipRequest(ItemInstance item, SubSlotPlace place)
        {
            var client = CGmClCli.Instance;
            // The handler is added before sending and removes itself on the first equip result, so
            // each request adds exactly one handler. Until a result arrives, both the handler and
            // the darken push stay in place.
            client.OnRecvGmsvResultOfEquipSubEquipment += ReceiveResultOfEquipSubEquipment;
            client.sendGmsvEquipSubEquipment(new GmsvEquipSubEquipment
            {
                itemUID = item.UniqueId,
                place = place,
            });
            // Raised at send time, before any result arrives.
            OnUpdateBattlePower();
            darken.Push();
        }

        private void SendAutoEquipRequest(ItemInstance item)
        {
            var client = CGmClCli.Instance;
            // Auto-equip uses the same result event and handler as a direct equip.
            client.OnRecvGmsvResultOfEquipSubEquipment += ReceiveResultOfEquipSubEquipment;
            client.sendGmsvAutomaticallyEquipSubEquipment(new GmsvAutomaticallyEquipSubEquipment
            {
                itemUID = item.UniqueId,
            });
            OnUpdateBattlePower();
            darken.Push();
        }

        private void SendSwapRequest(ItemInstanceSlot dropped, SubEquipment draggingItem)
        {
            // Swaps only when the target slot holds an equipped item of the same type as the
            // dragged one; otherwise it returns without sending anything.
            var droppedEquip = dropped.Item != null ? subEquipments.FindEquipment(dropped.Item) : null;
            if (droppedEquip == null) return;
            if (droppedEquip.Type != draggingItem.Type) return;

            var client = CGmClCli.Instance;
            client.OnRecvGmsvResultOfSwapSubEquipment += ReceiveResultOfSwapSubEquipment;
            client.sendGmsvSwapSubEquipment(new GmsvSwapSubEquipment()
            {
                placeA = droppedEquip.Place,
                placeB = draggingItem.Place,
                type = droppedEquip.Type
            });
            OnUpdateBattlePower();
            darken.Push();
        }

        private void SendRemoveRequest(ItemInstance item)
        {
            // The request is filled from the item's equipped record: its type, its place and its
            // unique id.
            var equipment = subEquipments.FindEquipment(item);

            var client = CGmClCli.Instance;
            client.OnRecvGmsvResultOfRemoveSubEquipment += ReceiveResultOfRemoveSubEquipment;
            client.sendGmsvRemoveSubEquipment(new GmsvRemoveSubEquipment()
            {
                type = equipment.Type,
                place = equipment.Place,
                itemUID = equipment.Item.UniqueId
            });
            OnUpdateBattlePower();
            darken.Push();
        }

        private void ReceiveResultOfEquipSubEquipment(GmsvResultOfEquipSubEquipment param)
        {
            // The result contents are not read; each result handler only plays the sound,
            // unsubscribes and pops the darken push made by the send.
            SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
            var client = CGmClCli.Instance;
            client.OnRecvGmsvResultOfEquipSubEquipment -= ReceiveResultOfEquipSubEquipment;
            darken.Pop();
        }

        private void ReceiveResultOfRemoveSubEquipment(GmsvResultOfRemoveSubEquipment param)
        {
            SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
            var client = CGmClCli.Instance;
            client.OnRecvGmsvResultOfRemoveSubEquipment -= ReceiveResultOfRemoveSubEquipment;
            darken.Pop();
        }

        private void ReceiveResultOfSwapSubEquipment(GmsvResultOfSwapSubEquipment param)
        {
            SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
            var client = CGmClCli.Instance;
            client.OnRecvGmsvResultOfSwapSubEquipment -= ReceiveResultOfSwapSubEquipment;
            darken.Pop();
        }

        private void OpenNotSubEquippedMessageWindow()
        {
            // Shown when a material or a shield is offered for sub-equipment.
            var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
            InventoryUtility.OpenBasicDialog(
                sheet.GetString(new MessageDataId(1, 0, 102)),
                sheet.GetString(new MessageDataId(5, 1, 11)),
                sheet.GetString(new MessageDataId(1, 0, 100)));
        }
    }
}
