/*
 * Plays the guild introduction message, keeping the character, the background and the controller
 * in place for the following steps. After completion, Update turns off text fade-in and the tap
 * mark, reports the Introducing stage and moves on to SettingPlayingStyleStep.
 */
using SolteRex;

namespace JoiningGuildTutorial
{
    internal class IntroducingGuildStep : JoiningGuildTutorialStep
    {
        private static readonly MessageDataId introducingGuildMessageId = new MessageDataId(1, 3, 0);

        private bool waiting;

        public IntroducingGuildStep(JoiningGuildTutorialData data) : base(data)
        {
        }

        public override void Initialize()
        {
            waiting = true;
            Data.AdventureController.Reset().OnComplete(_ => this.waiting = false).WithFadingOutCharacter(false).WithFadingOutBackground(false).WithDestroying(false).Run(introducingGuildMessageId);
        }

        public  override IJoiningGuildTutorialStep Update()
        {
            if (waiting)
                return this;

            Data.AdventureController.WithFadingInText(false).TapMarkEnabled(false);
            JoiningGuildTutorialFlagSetting.SetTutorialFlag(JoiningGuildTutorialFlag.Introducing);
            return new SettingPlayingStyleStep(Data, true);
        }
    }
}
