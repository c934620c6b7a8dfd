/*
 * Runs the client-side dialog flow that checks a chosen RaidPoint with the server before a raid
 * battle entry or re-entry. The caller-supplied window yields a RaidPoint, then
 * SendToCheckRaidPointToEntryRaidBattle sends a check request through the CGmClCli singleton and
 * subscribes to the possible confirmation replies. Whichever reply arrives first unsubscribes them
 * all and shows a dialog. On a shortage the user can pay with VL points, open the charge view, or
 * use an RP potion; each of these paths can end by re-sending the same check. The final dialog
 * invokes onEntry or onReEntry depending on the constructor used, and every server round trip is
 * wrapped in a darken Push/Pop pair that must stay balanced.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SolteRex;
using Aiming.IteratorTasks;

namespace Raid
{
    /// <summary>
    /// One instance serves one entry attempt. Its fields hold the selection and the mode between
    /// the asynchronous server replies and the dialog button callbacks.
    /// </summary>
    public class RPRecovery
    {
        /// <summary>
        /// Fixed by the constructor. It decides which of the two final confirmation events
        /// RegisterEventReceiver and UnregisterEventReceiver handle, so both methods always touch
        /// the same set.
        /// </summary>
        private readonly EntryMode mode;
        /// <summary>
        /// Sent in every check request. The re-entry constructor sets it to RaidUID(0) and never
        /// changes it.
        /// </summary>
        private RaidUID raidUID;
        /// <summary>
        /// The field initialisers are no-op delegates, so the callback that the chosen constructor
        /// does not assign can still be invoked without a null check.
        /// </summary>
        private Action<RaidUID, RaidPoint> onEntry = (uid, point) => { };
        private Action<RaidPoint> onReEntry = rp => { };
        /// <summary>
        /// Opens the RP selection UI and is given OnSelectRP as the callback to run with the chosen
        /// RaidPoint.
        /// </summary>
        private Action<Action<RaidPoint>> showSelectingRPWindow = onClose => { };
        /// <summary>
        /// Pushed before each server request and popped in the handler for that request's reply. An
        /// unmatched Push or Pop leaves the darkening out of step.
        /// </summary>
        private DarkenStack darken;
        /// <summary>
        /// The RaidPoint offered to the server. It is cleared when the selection window opens, and
        /// while it is null, checks are skipped.
        /// </summary>
        private RaidPoint usingRP;
        /// <summary>
        /// Gate checked at the start of ShowSelectingRPWindow and
        /// SendToCheckRaidPointToEntryRaidBattle. Once it is false, no new check is sent, including
        /// the retries after payment, charge or potion use.
        /// </summary>
        private bool isRaidEntry = true;

        /// <summary>
        /// First-entry mode. The raid id is sent with each check, and onEntry runs when the user
        /// accepts the final confirmation.
        /// </summary>
        public RPRecovery(RaidUID raidUID, Action<RaidUID, RaidPoint> onEntry, Action<Action<RaidPoint>> showSelectingRPWindow, DarkenStack darken)
        {
            mode = EntryMode.FirstEntry;
            this.onEntry = onEntry;
            this.raidUID = raidUID;
            this.darken = darken;
            this.showSelectingRPWindow = showSelectingRPWindow;
            isRaidEntry = true;
        }

        /// <summary>
        /// Re-entry mode. No raid id is supplied, so RaidUID(0) is sent, and onReEntry receives the
        /// locally selected RaidPoint.
        /// </summary>
        public RPRecovery(Action<RaidPoint> onReEntry, Action<Action<RaidPoint>> showSelectingRPWindow, DarkenStack darken)
        {
            mode = EntryMode.ReEntry;
            this.onReEntry = onReEntry;
            this.raidUID = new RaidUID(0);
            this.darken = darken;
            this.showSelectingRPWindow = showSelectingRPWindow;
            isRaidEntry = true;
        }

        /// <summary>
        /// Only blocks future windows and checks. Event handlers already subscribed and dialogs
        /// already open are left as they are.
        /// </summary>
        public void StopRaidEntry()
        {
            isRaidEntry = false;
        }

        public void ShowSelectingRPWindow()
        {
            if (!isRaidEntry)
            {
                return;
            }
            // Cleared first so that no earlier selection is sent if the window closes without a
            // new choice reaching OnSelectRP.
            usingRP = null;
            showSelectingRPWindow(OnSelectRP);
        }

        /// <summary>
        /// Runs as the window's close callback. A null rp is stored as is, and the check below then
        /// returns without sending anything.
        /// </summary>
        private void OnSelectRP(RaidPoint rp)
        {
            usingRP = rp;
            SendToCheckRaidPointToEntryRaidBattle();
        }


        /// <summary>
        /// Starts one server round trip. It is also re-entered after a successful payment, after
        /// the charge view closes, and after either potion reply. If the client singleton is
        /// missing, nothing is pushed or sent.
        /// </summary>
        public void SendToCheckRaidPointToEntryRaidBattle()
        {
            if (!isRaidEntry || usingRP == null)
            {
                return;
            }
            CGmClCli client = CGmClCli.Instance;
            if (client != null)
            {
                // Pushed before sending. The matching Pop happens in whichever confirmation
                // handler receives the reply.
                darken.Push();
                client.sendGmsvCheckRaidPointToEntryRaidBattle(new GmsvCheckRaidPointToEntryRaidBattle()
                {
                    raidUID = raidUID,
                    usingRP = usingRP
                });
                // Subscribes the pay, potion and mode-specific entry handlers. Each of them calls
                // UnregisterEventReceiver first, so only the first reply of a round trip is
                // handled and repeated checks do not stack handlers.
                RegisterEventReceiver();
            }
        }

        /// <summary>
        /// Server reply meaning the selected RaidPoint needs more than is available and can be paid
        /// for with VL points. The text shows the required RP, the VL cost and the current VL
        /// balance.
        /// </summary>
        private void ConfirmToPayForRaidPoint(GmsvConfirmationToPayForRaidPoint param)
        {
            // Removes all confirmation handlers, including this one, before the user answers.
            // Choosing No therefore ends the flow with nothing left subscribed.
            UnregisterEventReceiver();
            string confirmationTitle = RaidMessage.ConfirmationTitle;
            string mainText = string.Format(RaidMessage.ConfirmationRPShortage, param.requirementPoint) + Environment.NewLine
                + string.Format(RaidMessage.ConfirmationToPay, param.requirementVLPoint.Value) + Environment.NewLine
                + string.Format(RaidMessage.CurrentVC, param.currentVLPoint);
            SysFont.Alignment alignment = SysFont.Alignment.Center;
            List<CommonWindow.ButtonCreateParam> buttons = new List<CommonWindow.ButtonCreateParam>();
            buttons.Add(new CommonWindow.ButtonCreateParam
            {
                text = SystemMessage.Yes,
                onButtonClicked = (CommonWindow w) =>
                {
                    // For example, a requirement of 5 against a balance of 3 fails this test and
                    // leads to the offer to buy VL points, while 5 against 8 sends the payment
                    // request.
                    if(param.requirementVLPoint <= param.currentVLPoint)
                    {
                        SendToPayForRaidPoint();
                    }
                    else
                    {
                        ConfirmToShortageVLPoint();
                    }
                    w.CloseDestroyDialogBackground();
                }
            });
            buttons.Add(new CommonWindow.ButtonCreateParam
            {
                text = SystemMessage.No,
                onButtonClicked = (CommonWindow w) =>
                {
                    w.CloseDestroyDialogBackground();
                }
            });
            CreateDialog(confirmationTitle, mainText, alignment, buttons);
            // Balances the Push from the check request. The dialog itself is still being created
            // asynchronously at this point.
            darken.Pop();
        }

        //不足確認のレスポンス画面表示ロジック
        private void ConfirmToShortageVLPoint()
        {
            string confirmationTitle = RaidMessage.ConfirmationTitle;
            string mainText = SystemMessage.ConfirmationToBuyVLPoint;
            SysFont.Alignment alignment = SysFont.Alignment.Center;
            List<CommonWindow.ButtonCreateParam> buttons = new List<CommonWindow.ButtonCreateParam>();
            // Yes closes this dialog and opens the VL point charge view. Once that view closes,
            // the check is sent again.
            buttons.Add(new CommonWindow.ButtonCreateParam
            {
                text = SystemMessage.Yes,
                onButtonClicked = OnConfirmVPCharge
            });
            buttons.Add(new CommonWindow.ButtonCreateParam
            {
                text = SystemMessage.No,
                onButtonClicked = (CommonWindow w) =>
                {
                    w.CloseDestroyDialogBackground();
                }
            });
            CreateDialog(confirmationTitle, mainText, alignment, buttons);
        }


        /// <summary>
        /// No darken is pushed here, because the retry in OnClose goes through
        /// SendToCheckRaidPointToEntryRaidBattle, which pushes its own.
        /// </summary>
        private void OnConfirmVPCharge(CommonWindow window)
        {
            window.CloseDestroyDialogBackground();
            ChargeVLPointController controller = MainScene.Instance.InstantiateChargeVLPointView(MainScene.Instance.Anchor);
            // Moves the charge view -100 on its local z axis, in the same direction as the
            // negative offsetZ given to the dialogs.
            controller.transform.localPosition += Vector3.back * 100;
            controller.OnClose += () =>
            {
                // Retries with the same usingRP whether or not a purchase was made. If
                // StopRaidEntry was called in the meantime, this does nothing.
                SendToCheckRaidPointToEntryRaidBattle();
            };
        }


        /// <summary>
        /// Sends the payment request with a null payload, so the server works from its own state of
        /// this check. The reply handler unsubscribes itself.
        /// </summary>
        private void SendToPayForRaidPoint()
        {
            CGmClCli client = CGmClCli.Instance;
            if (client != null)
            {
                darken.Push();
                client.sendGmsvRaidPointPaymentRequest(null);
                client.OnRecvGmsvRaidPointPaymentRequestReply += ReceiveRaidPointPaymentResult;
            }
        }

        /// <summary>
        /// Unsubscribes before handling, so a later payment reply is not routed here twice. The
        /// darken Pop at the end runs for every result, matching the Push in SendToPayForRaidPoint.
        /// </summary>
        private void ReceiveRaidPointPaymentResult(GmsvRaidPointPaymentRequestReply param)
        {
            CGmClCli client = CGmClCli.Instance;
            if (client != null)
            {
                client.OnRecvGmsvRaidPointPaymentRequestReply -= ReceiveRaidPointPaymentResult;
            }
            switch (param.result)
            {
                // Shows the new VL balance. Pressing the confirmation button re-sends the RP check
                // so the server can now offer entry.
                case RaidPointPaymentResult.Success:
                    {
                        string dialogTitle = RaidMessage.ConfirmationTitle;
                        string resultText = RaidMessage.ResultToPay + Environment.NewLine
                            + string.Format(RaidMessage.CurrentVC, param.currentPoint);
                        SysFont.Alignment alignment = SysFont.Alignment.Center;
                        List<CommonWindow.ButtonCreateParam> buttons = new List<CommonWindow.ButtonCreateParam>();
                        buttons.Add(new CommonWindow.ButtonCreateParam
                        {
                            text = SystemMessage.Confirmation,
                            onButtonClicked = (CommonWindow w) =>
                            {
                                SendToCheckRaidPointToEntryRaidBattle();
                                w.CloseDestroyDialogBackground();
                            }
                        });
                        CreateDialog(dialogTitle, resultText, alignment, buttons);
                    }
                    break;
                // The payment is refused because the RP is already at maximum. Only a warning is
                // shown and no retry is made.
                case RaidPointPaymentResult.AlreadyFull:
                    {
                        string dialogTitle = SystemMessage.WarningTitle;
                        string resultText = RaidMessage.AlreadyMaxRP;
                        SysFont.Alignment alignment = SysFont.Alignment.Center;
                        List<CommonWindow.ButtonCreateParam> buttons = new List<CommonWindow.ButtonCreateParam>();
                        buttons.Add(new CommonWindow.ButtonCreateParam
                        {
                            text = SystemMessage.Confirmation,
                            onButtonClicked = (CommonWindow w) =>
                            {
                                w.CloseDestroyDialogBackground();
                            }
                        });
                        CreateDialog(dialogTitle, resultText, alignment, buttons);
                    }
                    break;
                // Only logged. No dialog appears and the flow stops here.
                case RaidPointPaymentResult.Error:
                    Debug.LogError("Error occured with RaidPointPayment");
                    break;
                default:
                    break;
            }
            darken.Pop();
        }

        /// <summary>
        /// Alternative server reply when an RP potion can cover the shortage. It shows the required
        /// RP and the number of potions held.
        /// </summary>
        private void ConfirmToUseRPPotion(GmsvConfirmationToUseRPPotion param)
        {
            UnregisterEventReceiver();
            string confirmationTitle = RaidMessage.ConfirmationTitle;
            string mainText = string.Format(RaidMessage.ConfirmationRPShortage, param.requirementPoint) + Environment.NewLine
                + RaidMessage.ConfirmationToUseRPPotion + Environment.NewLine
                + string.Format(RaidMessage.NumberOfRPPotion, param.potionNum);
            SysFont.Alignment alignment = SysFont.Alignment.Center;
            List<CommonWindow.ButtonCreateParam> buttons = new List<CommonWindow.ButtonCreateParam>();
            buttons.Add(new CommonWindow.ButtonCreateParam
            {
                text = SystemMessage.Yes,
                onButtonClicked = (CommonWindow w) =>
                {
                    // Sends the request first, then closes the dialog. The reply is handled by
                    // ReceiveRefreshRaidPointReply.
                    sendToUseRPPotion();
                    w.CloseDestroyDialogBackground();
                }
            });
            buttons.Add(new CommonWindow.ButtonCreateParam
            {
                text = SystemMessage.No,
                onButtonClicked = (CommonWindow w) =>
                {
                    w.CloseDestroyDialogBackground();
                }
            });
            CreateDialog(confirmationTitle, mainText, alignment, buttons);
            darken.Pop();
        }

        /// <summary>
        /// Pushes darken and subscribes the refresh reply handler after sending the request with a
        /// null payload.
        /// </summary>
        private void sendToUseRPPotion()
        {
            CGmClCli client = CGmClCli.Instance;
            if (client != null)
            {
                darken.Push();
                client.sendGmsvRefreshRaidPoint(null);
                client.OnRecvGmsvRefreshRaidPointReply += ReceiveRefreshRaidPointReply;
            }
        }

        /// <summary>
        /// Handles the reply once, unsubscribing first. Success shows the remaining potion count
        /// and retries the check on confirmation.
        /// </summary>
        private void ReceiveRefreshRaidPointReply(GmsvRefreshRaidPointReply param)
        {
            CGmClCli client = CGmClCli.Instance;
            if (client != null)
            {
                client.OnRecvGmsvRefreshRaidPointReply -= ReceiveRefreshRaidPointReply;
            }
            switch (param.result)
            {
                case RaidPointRefreshResult.Success:
                    {
                        string dialogTitle = RaidMessage.ConfirmationTitle;
                        string resultText = RaidMessage.ResultToUseRPPotion + Environment.NewLine
                            + string.Format(RaidMessage.NumberOfRPPotion, param.currentRPPotionNum);
                        SysFont.Alignment alignment = SysFont.Alignment.Center;
                        List<CommonWindow.ButtonCreateParam> buttons = new List<CommonWindow.ButtonCreateParam>();
                        buttons.Add(new CommonWindow.ButtonCreateParam
                        {
                            text = SystemMessage.Confirmation,
                            onButtonClicked = (CommonWindow w) =>
                            {
                                SendToCheckRaidPointToEntryRaidBattle();
                                w.CloseDestroyDialogBackground();
                            }
                        });
                        CreateDialog(dialogTitle, resultText, alignment, buttons);
                    }
                    break;
                case RaidPointRefreshResult.Failed:
                    // On failure the check is re-sent immediately without a dialog. Its Push comes
                    // before the Pop below, so the count stays balanced: one Push for the new
                    // request, one Pop for the potion request.
                    SendToCheckRaidPointToEntryRaidBattle();
                    break;
                default:
                    break;
            }
            darken.Pop();
        }

        /// <summary>
        /// First-entry mode only. The dialog shows the required RP and the current point total.
        /// </summary>
        private void ConfirmToEntryRaidBattle(GmsvConfirmationToEntryRaidBattle param)
        {
            UnregisterEventReceiver();
            string confirmationTitle = RaidMessage.ConfirmationTitle;
            string mainText = string.Format(RaidMessage.ConfirmationToEntry, param.requirementRaidPoint.Value) + Environment.NewLine
                + string.Format(RaidMessage.ConfirmationToEntrySub, param.currentPoint);
            SysFont.Alignment alignment = SysFont.Alignment.Center;
            List<CommonWindow.ButtonCreateParam> buttons = new List<CommonWindow.ButtonCreateParam>();
            buttons.Add(new CommonWindow.ButtonCreateParam
            {
                text = SystemMessage.Yes,
                onButtonClicked = (CommonWindow w) =>
                {
                    // Uses the raid id and RaidPoint from the server reply rather than the local
                    // raidUID and usingRP.
                    onEntry.Invoke(param.raidUID, param.requirementRaidPoint);
                    w.CloseDestroyDialogBackground();
                }
            });
            buttons.Add(new CommonWindow.ButtonCreateParam
            {
                text = SystemMessage.No,
                onButtonClicked = (CommonWindow w) =>
                {
                    w.CloseDestroyDialogBackground();
                }
            });
            CreateDialog(confirmationTitle, mainText, alignment, buttons);
            // Pops the darken for the check request even while this dialog is still waiting for
            // the user.
            darken.Pop();
        }

        /// <summary>
        /// Re-entry counterpart of ConfirmToEntryRaidBattle, with its own message for the first
        /// line.
        /// </summary>
        private void ConfirmToReEntryRaidBattle(GmsvConfirmationToReEntryRaidBattle param)
        {
            UnregisterEventReceiver();
            string confirmationTitle = RaidMessage.ConfirmationTitle;
            string mainText = string.Format(RaidMessage.ConfirmationToReEntry, param.requirementRaidPoint.Value) + Environment.NewLine
                + string.Format(RaidMessage.ConfirmationToEntrySub, param.currentPoint);
            SysFont.Alignment alignment = SysFont.Alignment.Center;
            List<CommonWindow.ButtonCreateParam> buttons = new List<CommonWindow.ButtonCreateParam>();
            buttons.Add(new CommonWindow.ButtonCreateParam
            {
                text = SystemMessage.Yes,
                onButtonClicked = (CommonWindow w) =>
                {
                    // Passes the locally selected usingRP, not a value from the reply.
                    onReEntry.Invoke(usingRP);
                    w.CloseDestroyDialogBackground();
                }
            });
            buttons.Add(new CommonWindow.ButtonCreateParam
            {
                text = SystemMessage.No,
                onButtonClicked = (CommonWindow w) =>
                {
                    w.CloseDestroyDialogBackground();
                }
            });
            CreateDialog(confirmationTitle, mainText, alignment, buttons);
            darken.Pop();
        }

        private enum EntryMode
        {
            FirstEntry,
            ReEntry
        }

        /// <summary>
        /// Starts an asynchronous dialog creation parented to the main scene anchor at z offset
        /// -500. It returns before the window exists.
        /// </summary>
        private static void CreateDialog(string title, string mainText, SysFont.Alignment textAlignment, List<CommonWindow.ButtonCreateParam> buttons)
        {
            UIAnchor anchor = MainScene.Instance.Anchor;
            Task<CommonWindow> task = CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam
            {
                parent = anchor.gameObject,
                offsetZ = -500,
                title = title,
                mainText = mainText,
                buttons = buttons,
                textAlign = textAlignment,
            });
            // The task is driven by a CoroutineRunner bound to the anchor, so the anchor has to be
            // alive while the dialog is built.
            task.Start(new CoroutineRunner(anchor));
        }


        /// <summary>
        /// The pay and potion handlers are subscribed in both modes. Only the entry or re-entry
        /// handler depends on mode.
        /// </summary>
        private void RegisterEventReceiver()
        {
            CGmClCli client = CGmClCli.Instance;
            if (client != null)
            {
                client.OnRecvGmsvConfirmationToPayForRaidPoint += ConfirmToPayForRaidPoint;
                client.OnRecvGmsvConfirmationToUseRPPotion += ConfirmToUseRPPotion;
                if (mode == EntryMode.FirstEntry)
                {
                    client.OnRecvGmsvConfirmationToEntryRaidBattle += ConfirmToEntryRaidBattle;
                }
                if (mode == EntryMode.ReEntry)
                {
                    client.OnRecvGmsvConfirmationToReEntryRaidBattle += ConfirmToReEntryRaidBattle;
                }
            }
        }

        /// <summary>
        /// Mirrors RegisterEventReceiver exactly. Because mode is readonly, the same handlers that
        /// were added are removed.
        /// </summary>
        private void UnregisterEventReceiver()
        {
            CGmClCli client = CGmClCli.Instance;
            if (client != null)
            {
                client.OnRecvGmsvConfirmationToPayForRaidPoint -= ConfirmToPayForRaidPoint;
                client.OnRecvGmsvConfirmationToUseRPPotion -= ConfirmToUseRPPotion;
                if (mode == EntryMode.FirstEntry)
                {
                    client.OnRecvGmsvConfirmationToEntryRaidBattle -= ConfirmToEntryRaidBattle;
                }
                if (mode == EntryMode.ReEntry)
                {
                    client.OnRecvGmsvConfirmationToReEntryRaidBattle -= ConfirmToReEntryRaidBattle;
                }
            }
        }

        /// <summary>
        /// Each property reads its text from the RAID message sheet through MessageDataLoader on
        /// every access. Nothing is cached, so the strings follow whatever that loader currently
        /// returns.
        /// </summary>
        private static class RaidMessage
        {
            private static MessageDataId confirmationTitle = new MessageDataId(1, 1, 38);
            private static MessageDataId confirmationToEntry = new MessageDataId(1, 1, 39);
            private static MessageDataId confirmationToEntrySub = new MessageDataId(1, 1, 40);
            private static MessageDataId confirmationRPShortage = new MessageDataId(1, 1, 41);
            private static MessageDataId confirmationToUseRPPotion = new MessageDataId(1, 1, 42);
            private static MessageDataId numberOfRPPotion = new MessageDataId(1, 1, 43);
            private static MessageDataId confirmationToPay = new MessageDataId(1, 1, 44);
            private static MessageDataId currentVC = new MessageDataId(1, 1, 45);
            private static MessageDataId resultToUseRPPotion = new MessageDataId(1, 1, 48);
            private static MessageDataId resultToPay = new MessageDataId(1, 1, 49);
            private static MessageDataId confirmationToReEntry = new MessageDataId(1, 4, 10);
            private static MessageDataId alreadyMaxRP = new MessageDataId(1, 0, 11);

            /// <summary>
            /// The same lookup is used by all properties here. The ids are passed to the loader as
            /// given.
            /// </summary>
            private static string GetMessage(MessageDataId id)
            {
                return MessageDataLoader.Instance.GetString(MessageDataSheetNames.RAID, id);
            }

            public static string ConfirmationTitle
            {
                get { return GetMessage(confirmationTitle); }
            }

            public static string ConfirmationToEntry
            {
                get { return GetMessage(confirmationToEntry); }
            }

            public static string ConfirmationToEntrySub
            {
                get { return GetMessage(confirmationToEntrySub); }
            }

            public static string ConfirmationToReEntry
            {
                get { return GetMessage(confirmationToReEntry); }
            }

            public static string ConfirmationRPShortage
            {
                get { return GetMessage(confirmationRPShortage); }
            }

            public static string ConfirmationToUseRPPotion
            {
                get { return GetMessage(confirmationToUseRPPotion); }
            }

            public static string NumberOfRPPotion
            {
                get { return GetMessage(numberOfRPPotion); }
            }

            public static string ConfirmationToPay
            {
                get { return GetMessage(confirmationToPay); }
            }

            public static string CurrentVC
            {
                get { return GetMessage(currentVC); }
            }

            public static string ResultToUseRPPotion
            {
                get { return GetMessage(resultToUseRPPotion); }
            }

            public static string ResultToPay
            {
                get { return GetMessage(resultToPay); }
            }

            public static string AlreadyMaxRP
            {
                get { return GetMessage(alreadyMaxRP); }
            }
        }

        /// <summary>
        /// Same pattern as RaidMessage, but lookups go to the SYSM sheet. It supplies the button
        /// labels, the warning title and the prompt to buy VL points.
        /// </summary>
        private static class SystemMessage
        {
            private static MessageDataId yes = new MessageDataId(1, 0, 0);
            private static MessageDataId no = new MessageDataId(1, 0, 1);
            private static MessageDataId confirmation = new MessageDataId(1, 0, 10);
            private static MessageDataId warningTitle = new MessageDataId(1, 1, 1);
            private static MessageDataId confirmationToBuyVLPoint = new MessageDataId(220, 0, 1);

            private static string GetMessage(MessageDataId id)
            {
                return MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, id);
            }

            public static string Yes
            {
                get { return GetMessage(yes); }
            }

            public static string No
            {
                get { return GetMessage(no); }
            }

            public static string Confirmation
            {
                get { return GetMessage(confirmation); }
            }

            public static string WarningTitle
            {
                get { return GetMessage(warningTitle); }
            }

            public static string ConfirmationToBuyVLPoint
            {
                get { return GetMessage(confirmationToBuyVLPoint); }
            }
        }
    }
}
