/*
 * Turns a server notice that entering a raid battle by warp failed into a warning dialog. The
 * failure reason picks a RAID-sheet text. ShowMessage then hands a one-button window to MainScene,
 * which either starts it or queues it by priority. The message classes below are thin wrappers
 * that look up strings by sheet and id on each access.
 */
using SolteRex;
using UnityEngine;

namespace Raid
{
    public static class EntryingFailure
    {
        public static void ReceiveEntryingRaidBattleFailureForWarp(GmsvEntryingRaidBattleFailureForWarp param)
        {
			// Only three reasons have a message; any other value falls through, and nothing is
			// shown.
			switch(param.reason)
			{
                case EntryingRaidBattleFailureReasonForWarp.AlreadyFinished:
                    ShowMessage(RaidMessage.AlreadyFinished);
                    break;
                case EntryingRaidBattleFailureReasonForWarp.MaxPlayerNum:
                    ShowMessage(RaidMessage.MaxPlayerNum);
                    break;
                case EntryingRaidBattleFailureReasonForWarp.Error:
                    ShowMessage(RaidMessage.Error);
                    break;
			}
        }

        static void ShowMessage(string message)
        {
            MainScene mainScene = MainScene.Instance;
            // Without a main scene there is nowhere to attach the dialog, so the failure is
            // dropped.
            if (mainScene == null) {
                return;
            }
            // The chain waits for other common windows to clear and then opens the warning under
            // the scene anchor, 100 units along negative z. It waits again until this window is
            // gone and ends with an empty task. MainScene.Instance is read again when the task
            // runs, not taken from the local variable.
            var window = mainScene.ContinueNextWindowTaskOrEmpty(TaskExtension.VoidTask()
                .WaitForOtherCommonWindow()
                .ContinueWithTask(() => CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam()
                {
                    parent = MainScene.Instance.Anchor.gameObject,
                    offsetZ = -100.0F,
                    title = SystemMessage.Warning,
                    mainText = message,
                    buttons = new System.Collections.Generic.List<CommonWindow.ButtonCreateParam>()
                    {
                        new CommonWindow.ButtonCreateParam()
                        {
                            // The only button, which closes the dialog together with its
                            // background.
                            text = SystemMessage.Confirmation,
                            onButtonClicked = w => w.CloseDestroyDialogBackground()
                        }
                    }
                }))
                .WaitForOtherCommonWindow()
                .ContinueWithTask(() => Aiming.IteratorTasks.Task.Empty()));
            // Either runs the window now or queues it under the EntryingRaidBattleFailure
            // priority.
            mainScene.StartOrEnqueue(new PriorityWindow(PriorityWindow.Priority.EntryingRaidBattleFailure, window));
        }
    }

    /// <summary>
    /// Namespace-level raid texts. The button class declares its own nested RaidMessage, which
    /// takes precedence inside that class.
    /// </summary>
    static class RaidMessage
    {
        static MessageDataId alreadyFinished = new MessageDataId (1, 1, 57);
        static MessageDataId maxPlayerNum = new MessageDataId (1, 1, 56);
        static MessageDataId error = new MessageDataId (1, 1, 52);

        static string GetMessage(MessageDataId id)
        {
            return MessageDataLoader.Instance.GetString(MessageDataSheetNames.RAID, id);
        }

        public static string AlreadyFinished
        {
            get {return GetMessage(alreadyFinished);}
        }

        public static string MaxPlayerNum
        {
            get {return GetMessage(maxPlayerNum);}
        }

        public static string Error
        {
            get {return GetMessage(error);}
        }
    }

    /// <summary>
    /// Generic dialog texts, read from the SYSM sheet instead of RAID.
    /// </summary>
    static class SystemMessage
    {
        static MessageDataId warning = new MessageDataId (1, 1, 1);
        static MessageDataId confirmation = new MessageDataId (1, 0, 10);

        static string GetMessage(MessageDataId id)
        {
            return MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, id);
        }

        public static string Warning
        {
            get {return GetMessage(warning);}
        }

        public static string Confirmation
        {
            get { return GetMessage(confirmation); }
        }
    }
}
