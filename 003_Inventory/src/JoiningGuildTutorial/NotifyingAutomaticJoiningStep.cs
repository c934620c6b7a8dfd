/*
 * Tells the player through a one-button dialog that they were joined to a guild automatically,
 * then moves on to ShowingToJoinGuildStep. Initialize opens the dialog and sets waiting. The
 * dialog's button closes it and clears waiting, so Update holds this step until the player
 * confirms. The dialog runs in the global context rather than on a window's runner, since this
 * step owns no window.
 */
using SolteRex;
using System.Collections.Generic;
using UnityEngine;

namespace JoiningGuildTutorial
{
    internal class NotifyingAutomaticJoiningStep : JoiningGuildTutorialStep
    {
        private bool waiting;

        public NotifyingAutomaticJoiningStep(JoiningGuildTutorialData data) : base(data)
        {
        }

        public override void Initialize()
        {
            ShowToJoinAutomatically(Messages.AutomaticallyJoining);
        }

        public override IJoiningGuildTutorialStep Update()
        {
            if (waiting)
                return this;
            return new ShowingToJoinGuildStep(Data);
        }

        private void ShowToJoinAutomatically(string message)
        {
            // Set before the dialog is created, so Update holds the step even while the dialog is
            // still loading.
            this.waiting = true;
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
                            // Closing the dialog and clearing waiting let the next Update move on.
                            w.CloseDestroyDialogBackground();
                            waiting = false;
                        },
                    },
                },
            };
            CommonWindow.CreateAsync(createParam).RunInGlobalContext();

        }

        /// <summary>
        /// Texts are looked up from the message sheets on each access; the title and button ids
        /// match those used in ChoosingGuildState.
        /// </summary>
        private static class Messages
        {
            public static string ConfirmationTitle => MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, confirmationTitleId);
            public static string ConfirmationButton => MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, confirmationButtonId);
            public static string AutomaticallyJoining => MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, automaticallyJoiningId);

            private static readonly MessageDataId confirmationTitleId = new MessageDataId(1, 1, 0);
            private static readonly MessageDataId confirmationButtonId = new MessageDataId(1, 0, 10);
            private static readonly MessageDataId automaticallyJoiningId = new MessageDataId(1, 12, 20);
        }
    }
}
