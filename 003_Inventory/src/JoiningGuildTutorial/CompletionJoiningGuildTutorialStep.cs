/*
 * Plays the closing tutorial message without fading the character in, and keeps the step until
 * that message completes. Then it reports the Completion stage and returns null, which ends the
 * executor's loop.
 */
using SolteRex;

namespace JoiningGuildTutorial
{
    internal class CompletionJoiningGuildTutorialStep : JoiningGuildTutorialStep
    {
        private static readonly MessageDataId completionJoiningGuildTutorialMessageId = new MessageDataId(1, 3, 200);

        private bool waiting;

        public CompletionJoiningGuildTutorialStep(JoiningGuildTutorialData data) : base(data)
        {
        }

        public override void Initialize()
        {
            waiting = true;
            Data.AdventureController.Reset().WithFadingInCharacter(false).OnComplete(_ => waiting = false).Run(completionJoiningGuildTutorialMessageId);
        }

        public override IJoiningGuildTutorialStep Update()
        {
            if (waiting)
                return this;
            // Reported only after the message callback has cleared waiting.
            JoiningGuildTutorialFlagSetting.SetTutorialFlag(JoiningGuildTutorialFlag.Completion);
            return null;
        }
    }
}
