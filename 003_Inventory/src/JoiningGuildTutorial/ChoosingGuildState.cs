/*
 * Shows the player a list of joinable guilds and handles the server's join and list-refresh
 * replies. Initialize subscribes three server events, opens the list window through Data's factory
 * and wires its join, reset and update events to the methods below. Update holds the step while
 * waiting or waitingFailedWindow is set, then destroys the window, detaches the handlers and
 * returns nextStep. waitingToUpdate marks a pending list refresh. A successful join reply during a
 * refresh leads to NotifyingAutomaticJoiningStep. A failed reply during a refresh just sends the
 * refresh again. Outside a refresh, a failed reply shows a failure dialog.
 */
using SolteRex;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Aiming.IteratorTasks;

namespace JoiningGuildTutorial
{
    internal class ChoosingGuildState : JoiningGuildTutorialStep
    {
        /// <summary>
        /// Message id passed to the controller when the player goes back to choosing a playing
        /// style.
        /// </summary>
        private static readonly MessageDataId zeroId = new MessageDataId(0);

        /// <summary>
        /// True from Initialize until a join succeeds, a failure dialog opens or the player resets.
        /// </summary>
        private bool waiting;
        /// <summary>
        /// Holds Update while the failure dialog is shown; its button clears it.
        /// </summary>
        private bool waitingFailedWindow;
        /// <summary>
        /// Set by UpdateGuildList and cleared by a list reply or a successful join.
        /// </summary>
        private bool waitingToUpdate;
        private JoiningGuildTutorialListWindow window;
        private IJoiningGuildTutorialStep nextStep;

        public ChoosingGuildState(JoiningGuildTutorialData data) : base(data)
        {
        }

        public override void Initialize()
        {
            CGmClCli.Instance.OnRecvGmsvFailedToJoinGuildForTutorial += ReceiveFailedToJoinGuildForTutorial;
            CGmClCli.Instance.OnRecvGmsvSuccessToJoinGuildForTutorial += ReceiveSuccessToJoinGuildForTutorial;
            CGmClCli.Instance.OnRecvGmsvJoinableGuildList += ReceiveJoinableGuildList;

            window = Data.OpenJoiningGuildTutorialListWindow();
            window.SetJoinableGuilds(Data.JoinableGuildList);
            window.OnJoin += RequestToJoin;
            window.OnReset += ResetGuildList;
            window.OnUpdate += UpdateGuildList;

            waiting = true;
            waitingFailedWindow = false;
        }

        public override IJoiningGuildTutorialStep Update()
        {
            if (waiting)
                return this;

            if (waitingFailedWindow)
                return this;

            // The window exists only while this step is active and is destroyed on leaving.
            Object.Destroy(window.gameObject);
            CGmClCli.Instance.OnRecvGmsvFailedToJoinGuildForTutorial -= ReceiveFailedToJoinGuildForTutorial;
            CGmClCli.Instance.OnRecvGmsvSuccessToJoinGuildForTutorial -= ReceiveSuccessToJoinGuildForTutorial;
            CGmClCli.Instance.OnRecvGmsvJoinableGuildList -= ReceiveJoinableGuildList;
            return nextStep;
        }

        private void ReceiveFailedToJoinGuildForTutorial(GmsvFailedToJoinGuildForTutorial param)
        {
            // During a refresh, a failed join reply does not open a dialog; it sends the refresh
            // request again and leaves nextStep as it was.
            if(waitingToUpdate)
            {
                UpdateGuildList();
                return;
            }

            // Results not listed here open no dialog, so waiting stays true and Update keeps
            // holding.
            switch(param.result)
            {
                case ResultOfJoiningGuildForTutorial.RemovingGuild:
                    ShowFailure(Messages.RemovingGuild);
                    break;
                case ResultOfJoiningGuildForTutorial.NotAllowingToJoin:
                    ShowFailure(Messages.NotAllowing);
                    break;
                case ResultOfJoiningGuildForTutorial.MaxNumGuild:
                    ShowFailure(Messages.MaxMember);
                    break;
            }
            // Update only returns this once both waiting and waitingFailedWindow are false; the
            // dialog button sets waiting back to true.
            nextStep = new ReceivingRecommendedGuildsStep(Data, false);
        }

        private void ReceiveSuccessToJoinGuildForTutorial(GmsvSuccessToJoinGuildForTutorial param)
        {
            Data.JoiningGuildName = param.guildName;
            // A success that arrives while a refresh is pending means the player was joined
            // without choosing, so the player is told in a dialog.
            if (waitingToUpdate)
            {
                waitingToUpdate = false;
                waiting = false;
                nextStep = new NotifyingAutomaticJoiningStep(Data);
                return;
            }

            waiting = false;
            // A join the player chose reports the Joining stage.
            JoiningGuildTutorialFlagSetting.SetTutorialFlag(JoiningGuildTutorialFlag.Joining);
            nextStep = new ShowingToJoinGuildStep(Data);
        }

        private void RequestToJoin(GuildID guildID)
        {
            CGmClCli.Instance.sendGmsvRequestToJoinChosenGuildForTutorial(new GmsvRequestToJoinChosenGuildForTutorial
            {
                guildID = guildID
            });
            // Darkens the screen until a join reply clears waiting.
            MainScene.Instance.DarkenWithTask(Task.Empty().WaitWhile(() => waiting));
        }

        private void ReceiveJoinableGuildList(GmsvJoinableGuildList param)
        {
            // Cleared on any reply; a non-success result leaves both the list and the window
            // unchanged.
            waitingToUpdate = false;
            if (param.result == JoinableGuildListResult.Success)
            {
                // Kept in Data so the next refresh can send these guild ids as already shown.
                Data.JoinableGuildList = param.joinableGuilds.ToList();
                window.SetJoinableGuilds(Data.JoinableGuildList);
            }
        }

        private void ResetGuildList()
        {
            // Going back returns to the playing-style step with false, and the adventure
            // controller is made active again.
            waiting = false;
            nextStep = new SettingPlayingStyleStep(Data, false);
            Data.AdventureController.gameObject.SetActive(true);

            Data.AdventureController.Reset().WithFadingOutCharacter(false).WithFadingOutBackground(false).WithFadingInText(false).WithDestroying(false).Run(zeroId);
        }

        private void UpdateGuildList()
        {
            // The request carries the chosen style and timing plus the ids of the guilds on
            // screen.
            waitingToUpdate = true;
            var request = new GmsvRequestToUpdateJoinableGuildList
            {
                style = Data.PlayingStyle.style,
                timing = Data.PlayingStyle.timing,
                alreadyShowingGuilds = Data.JoinableGuildList.Select(x => x.guildID).ToArray()
            };
            CGmClCli.Instance.sendGmsvRequestToUpdateJoinableGuildList(request);
            // The screen stays dark until ReceiveJoinableGuildList or a success reply clears
            // waitingToUpdate.
            MainScene.Instance.DarkenWithTask(Task.Empty().WaitWhile(() => waitingToUpdate)).RunInGlobalContext();
        }

        private void ShowFailure(string message)
        {
            // waiting is cleared, but waitingFailedWindow keeps Update holding until the dialog is
            // dismissed.
            waiting = false;
            waitingFailedWindow = true;
            CommonWindow.BasicDialogCreateParam createParam = new CommonWindow.BasicDialogCreateParam
            {
                parent = MainScene.Instance.Anchor.gameObject,
                offsetZ = -300,
                title = Messages.ConfirmationTitle,
                mainText = message,
                buttons = new List<CommonWindow.ButtonCreateParam>
                {
                    new CommonWindow.ButtonCreateParam
                    {
                        text = Messages.ConfirmationButton,
                        onButtonClicked = (w) =>
                        {
                            // Dismissing the dialog keeps the player in this step: waiting is
                            // restored and a fresh list is requested.
                            w.CloseDestroyDialogBackground();
                            waitingFailedWindow = false;
                            waiting = true;
                            UpdateGuildList();
                        },
                    },
                },
            };
            // The dialog's creation coroutine runs on the list window's runner.
            CommonWindow.CreateAsync(createParam).Start(new CoroutineRunner(window));
        }

        /// <summary>
        /// Each property looks its text up from the message sheets on every access.
        /// </summary>
        private static class Messages
        {
            public static string ConfirmationTitle => MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, confirmationTitleId);
            public static string ConfirmationButton => MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, confirmationButtonId);
            public static string MaxMember => MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, maxMemberId);
            public static string RemovingGuild => MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, removingGuildId);
            public static string NotAllowing => MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, notAllowingId);

            private static readonly MessageDataId confirmationTitleId = new MessageDataId(1, 1, 0);
            private static readonly MessageDataId confirmationButtonId = new MessageDataId(1, 0, 10);

            private static readonly MessageDataId maxMemberId = new MessageDataId(1, 12, 17);
            private static readonly MessageDataId removingGuildId = new MessageDataId(1, 12, 18);
            private static readonly MessageDataId notAllowingId = new MessageDataId(1, 12, 19);
        }
    }
}
