/*
 * Shows the playing-style window and waits for OK. ClickOK stores the chosen style and timing in
 * Data.PlayingStyle and clears waiting. Update then closes the window, records the PlayingStyle
 * flag and hands over to ReceivingRecommendedGuildsStep, which sends Data.PlayingStyle as its
 * request.
 */
namespace JoiningGuildTutorial
{
    using SolteRex;

    /// <summary>
    /// Setting playing style step.
    /// </summary>
    internal class SettingPlayingStyleStep : JoiningGuildTutorialStep
    {
        private bool waiting;
        /// <summary>
        /// Passed through unchanged to ReceivingRecommendedGuildsStep; it is true unless the caller
        /// passes false.
        /// </summary>
        private bool explaining;
        private GmsvRequestJoinableGuildList requesting;
        private JoiningGuildTutorialPlayingStyleWindow window;

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingPlayingStyleStep"/> class.
        /// </summary>
        /// <param name="data">Data argument.</param>
        /// <param name="explaining">Explaining argument.</param>
        public SettingPlayingStyleStep(JoiningGuildTutorialData data, bool explaining = true)
            : base(data)
        {
            this.explaining = explaining;
        }

        /// <summary>
        /// Initialize.
        /// </summary>
        public override void Initialize()
        {
            this.waiting = true;
            this.window = this.Data.OpenJoiningGuildTutorialPlayingStyleWindow();
            this.window.OnOK += this.ClickOK;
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

            // The window is closed only after a choice has been stored.
            this.window.Close();

            JoiningGuildTutorialFlagSetting.SetTutorialFlag(JoiningGuildTutorialFlag.PlayingStyle);

            return new ReceivingRecommendedGuildsStep(this.Data, this.explaining);
        }

        private void ClickOK(MessageDataId style, MessageDataId timing)
        {
            // ReceivingRecommendedGuildsStep sends this object as is and resends it after a failed
            // join.
            this.Data.PlayingStyle = new GmsvRequestJoinableGuildList()
            {
                style = style,
                timing = timing
            };
            this.waiting = false;
        }
    }
}
