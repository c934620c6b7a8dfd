/*
 * Shows the adventure scene together with a window that names the guild joined for the tutorial,
 * then waits for the player to close the window. Closing only clears waiting. The next Update call
 * records the ShowingToJoin flag and moves to the completion step.
 */
namespace JoiningGuildTutorial
{
    using System.Collections;
    using SolteRex;

    /// <summary>
    /// Showing to join guild step.
    /// </summary>
    internal class ShowingToJoinGuildStep : JoiningGuildTutorialStep
    {
        /// <summary>
        /// One shared instance is passed to the adventure controller's Run.
        /// </summary>
        private static readonly MessageDataId zeroId = new MessageDataId(0);
        private bool waiting;
        private JoiningGuildTutorialJoiningWindow window;
        private IEnumerator coroutine;

        /// <summary>
        /// Initializes a new instance of the <see cref="ShowingToJoinGuildStep"/> class.
        /// </summary>
        /// <param name="data">Data argument.</param>
        public ShowingToJoinGuildStep(JoiningGuildTutorialData data)
            : base(data)
        {
        }

        /// <summary>
        /// Initialize.
        /// </summary>
        public override void Initialize()
        {
            this.waiting = true;

            // ReceivingRecommendedGuildsStep deactivates the controller before some of its
            // transitions, so it is switched back on before Run.
            this.Data.AdventureController.gameObject.SetActive(true);

            // Reset clears earlier settings, and fading and destroying are turned off before the
            // run starts.
            this.Data.AdventureController.Reset()
                .WithFadingInText(false)
                .WithFadingOutCharacter(false)
                .WithFadingOutBackground(false)
                .WithDestroying(false)
                .Run(ShowingToJoinGuildStep.zeroId);

            this.window = MainScene.Instance.ShowJoiningGuildTutorialJoiningWindow();
            this.window.OnClose += this.ClosedWindow;
            // The name comes from the join-success reply stored by ReceivingRecommendedGuildsStep.
            this.window.GuildName = this.Data.JoiningGuildName;
        }

        /// <summary>
        /// Update this instance.
        /// </summary>
        /// <returns>Updated step.</returns>
        public override IJoiningGuildTutorialStep Update()
        {
            if (this.waiting)
            {
                return this;
            }

            JoiningGuildTutorialFlagSetting.SetTutorialFlag(JoiningGuildTutorialFlag.ShowingToJoin);

            return new CompletionJoiningGuildTutorialStep(this.Data);
        }

        private void ClosedWindow()
        {
            // The handler only clears the flag; the step changes on the next Update call.
            this.waiting = false;
        }
    }
}
