/*
 * Fetches the guilds that the server recommends for the chosen playing style, then routes the
 * tutorial to its next step based on the reply. Initialize attaches three server callbacks, sends
 * the request and darkens the screen until a usable reply arrives. The callbacks only set the
 * waiting and joining flags, and Update reads those flags on each call. A guild list leads to
 * explanation or choosing, and a successful join leads to the automatic-join notice. A failed join
 * sends the request again and keeps waiting.
 */
namespace JoiningGuildTutorial
{
    using System.Linq;
    using SolteRex;

    /// <summary>
    /// Receiving recommended guild steps.
    /// </summary>
    internal class ReceivingRecommendedGuildsStep : JoiningGuildTutorialStep
    {
        /// <summary>
        /// True from the request until a guild list or a join success arrives; Update returns this
        /// step while it is set, and the darkening task also waits on it.
        /// </summary>
        private bool waiting;
        /// <summary>
        /// Set only by the join-success reply; it selects the automatic-join branch over the
        /// choosing branches.
        /// </summary>
        private bool joining;
        /// <summary>
        /// The initializer is always overwritten by the constructor.
        /// </summary>
        private bool explaining = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReceivingRecommendedGuildsStep"/> class.
        /// </summary>
        /// <param name="data">Data argument.</param>
        /// <param name="explaining">Explaining argument.</param>
        public ReceivingRecommendedGuildsStep(JoiningGuildTutorialData data, bool explaining)
            : base(data)
        {
            this.explaining = explaining;
        }

        /// <summary>
        /// Initialize.
        /// </summary>
        public override void Initialize()
        {
            CGmClCli.Instance.OnRecvGmsvJoinableGuildList += this.ReceiveJoinableGuildList;
            CGmClCli.Instance.OnRecvGmsvFailedToJoinGuildForTutorial += this.ReceiveFailedToJoinGuildForTutorial;
            CGmClCli.Instance.OnRecvGmsvSuccessToJoinGuildForTutorial += this.ReceiveSuccessToJoinGuildForTutorial;

            // The handlers are attached before the request is sent, so its reply finds them.
            CGmClCli.Instance.sendGmsvRequestJoinableGuildList(this.Data.PlayingStyle);
            this.waiting = true;
            this.joining = false;

            // The screen stays dark until waiting turns false; a failure reply sets waiting again,
            // so the screen stays dark through a retry.
            MainScene.Instance.DarkenWithTask(
                Aiming.IteratorTasks.Task.Empty()
                    .WaitWhile(() => this.waiting))
                .RunInGlobalContext();
        }

        /// <summary>
        /// Update this instance.
        /// </summary>
        /// <returns>Updated setp.</returns>
        public override IJoiningGuildTutorialStep Update()
        {
            if (this.waiting)
            {
                return this;
            }

            if (this.joining)
            {
                JoiningGuildTutorialFlagSetting.SetTutorialFlag(JoiningGuildTutorialFlag.Joining);
                this.Data.AdventureController.gameObject.SetActive(false);

                return new NotifyingAutomaticJoiningStep(this.Data);
            }
            else
            {
                if (this.explaining)
                {
                    return new ExplainingGuildChoiceStep(this.Data);
                }
                else
                {
                    // The adventure controller is hidden only on this direct-choice path; the
                    // explaining path leaves it active.
                    this.Data.AdventureController.gameObject.SetActive(false);

                    return new ChoosingGuildState(this.Data);
                }
            }
        }

        private void ReceiveJoinableGuildList(GmsvJoinableGuildList param)
        {
            this.waiting = false;
            this.joining = false;

            // The reply array is copied into a list so later steps can read it from Data.
            this.Data.JoinableGuildList = param.joinableGuilds.ToList();

            // The list and success handlers detach all three callbacks, so a late reply cannot
            // change the flags after the step has moved on.
            CGmClCli.Instance.OnRecvGmsvJoinableGuildList -= this.ReceiveJoinableGuildList;
            CGmClCli.Instance.OnRecvGmsvFailedToJoinGuildForTutorial -= this.ReceiveFailedToJoinGuildForTutorial;
            CGmClCli.Instance.OnRecvGmsvSuccessToJoinGuildForTutorial -= this.ReceiveSuccessToJoinGuildForTutorial;
        }

        private void ReceiveFailedToJoinGuildForTutorial(GmsvFailedToJoinGuildForTutorial param)
        {
            // The callbacks stay attached so the reply to the retry is handled; if PlayingStyle is
            // null, no retry is sent and the step keeps waiting.
            this.waiting = true;
            this.joining = false;

            if (this.Data.PlayingStyle != null)
            {
                CGmClCli.Instance.sendGmsvRequestJoinableGuildList(this.Data.PlayingStyle);
            }
        }

        private void ReceiveSuccessToJoinGuildForTutorial(GmsvSuccessToJoinGuildForTutorial param)
        {
            this.waiting = false;
            this.joining = true;
            // ShowingToJoinGuildStep later shows this name in its joining window.
            this.Data.JoiningGuildName = param.guildName;

            CGmClCli.Instance.OnRecvGmsvJoinableGuildList -= this.ReceiveJoinableGuildList;
            CGmClCli.Instance.OnRecvGmsvFailedToJoinGuildForTutorial -= this.ReceiveFailedToJoinGuildForTutorial;
            CGmClCli.Instance.OnRecvGmsvSuccessToJoinGuildForTutorial -= this.ReceiveSuccessToJoinGuildForTutorial;
        }
    }
}
