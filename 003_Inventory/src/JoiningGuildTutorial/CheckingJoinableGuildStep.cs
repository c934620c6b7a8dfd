/*
 * Asks the server whether the guild-joining tutorial should run, then picks the next tutorial step
 * from the replies. Initialize subscribes three server events, sends the check request and darkens
 * the scene for as long as waitingResult is set. Every handler funnels into PrepareNextStep, which
 * chooses nextStep and clears waitingResult, either directly or from an async callback. Update
 * returns this step until then, then detaches the handlers and hands back nextStep, where null
 * ends the tutorial. Once a join reply has arrived it wins over the check result, because
 * PrepareNextStep tests joining first.
 */
using Aiming.IteratorTasks;
using SolteRex;

namespace JoiningGuildTutorial
{
    internal class CheckingJoinableGuildStep : JoiningGuildTutorialStep
    {
        /// <summary>
        /// Gates both Update and the darkening task; only PrepareNextStep or its guild-name
        /// callback clears it.
        /// </summary>
        private bool waitingResult;
        /// <summary>
        /// Set by either join reply; once true, PrepareNextStep ignores result.
        /// </summary>
        private bool joining;
        private CheckingJoiningGuildTutorialResult result;
        private bool joiningResult;
        /// <summary>
        /// Null tells the executor to stop the tutorial.
        /// </summary>
        private IJoiningGuildTutorialStep nextStep;
        public CheckingJoinableGuildStep(JoiningGuildTutorialData data) : base(data)
        {
        }

        public override void Initialize()
        {
            // The handlers are attached before the request goes out, so a reply cannot arrive with
            // nobody listening.
            CGmClCli.Instance.OnRecvGmsvResultToCheckJoiningGuildTutorial += ReceiveToCheckJoiningGuildTutorial;
            CGmClCli.Instance.OnRecvGmsvFailedToJoinGuildForTutorial += ReceiveFailedToJoinGuildForTutorial;
            CGmClCli.Instance.OnRecvGmsvSuccessToJoinGuildForTutorial += ReceiveSuccessToJoinGuildForTutorial;
            CGmClCli.Instance.sendGmsvCheckJoiningGuildTutorial(null);
            waitingResult = true;
            // The darkening task lives exactly as long as waitingResult is true, so the screen
            // stays dark until a next step is chosen.
            MainScene.Instance.DarkenWithTask(Task.Empty().WaitWhile(() => waitingResult)).RunInGlobalContext();
        }

        public override IJoiningGuildTutorialStep Update()
        {
            if (waitingResult)
                return this;

            // Detaching matters because a failed join builds a fresh CheckingJoinableGuildStep
            // that subscribes its own handlers.
            CGmClCli.Instance.OnRecvGmsvResultToCheckJoiningGuildTutorial -= ReceiveToCheckJoiningGuildTutorial;
            CGmClCli.Instance.OnRecvGmsvFailedToJoinGuildForTutorial -= ReceiveFailedToJoinGuildForTutorial;
            CGmClCli.Instance.OnRecvGmsvSuccessToJoinGuildForTutorial -= ReceiveSuccessToJoinGuildForTutorial;
            return nextStep;
        }

        private void ReceiveToCheckJoiningGuildTutorial(GmsvResultToCheckJoiningGuildTutorial param)
        {
            this.result = param.result;
            PrepareNextStep();
        }

        private void ReceiveFailedToJoinGuildForTutorial(GmsvFailedToJoinGuildForTutorial param)
        {
            // A failure makes PrepareNextStep create a new instance of this step, which sends the
            // check again on Initialize.
            this.joining = true;
            this.joiningResult = false;
            PrepareNextStep();
        }

        private void ReceiveSuccessToJoinGuildForTutorial(GmsvSuccessToJoinGuildForTutorial param)
        {
            this.joining = true;
            this.joiningResult = true;
            // Later steps read the joined guild's name from Data.
            this.Data.JoiningGuildName = param.guildName;
            PrepareNextStep();
        }

        private void PrepareNextStep()
        {
            if (this.joining)
            {
                if(this.joiningResult)
                {
                    // After a successful join, every report, Skip included, is sent and the
                    // tutorial ends.
                    JoiningGuildTutorialFlagSetting.SetAllTutorialFlagsWithSkipping(); ;
                    this.nextStep = null;
                }
                else
                {
                    this.nextStep = new CheckingJoinableGuildStep(this.Data);
                }
                this.waitingResult = false;
            }
            else if (this.result == CheckingJoiningGuildTutorialResult.Starting)
            {
                // Only a warning; the tutorial still starts.
                if(TutorialFactory.IsPlayerFlag(PlayerFlag.TUTORIAL_SELECTING_GUILD))
                {
                    UnityEngine.Debug.LogWarning("Joined tutorial guild, but PlayerFlag.TUTORIAL_SELECTING_GUILD is true!");
                }
                // Later steps all play their messages through this shared controller placed at z
                // -300.
                this.Data.AdventureController = MainScene.Instance.AdventureFactory.Create(MainScene.Instance.Anchor.gameObject, new UnityEngine.Vector3(0, 0, -300));
                this.nextStep = new IntroducingGuildStep(this.Data);
                this.waitingResult = false;
            }
            else if (this.result == CheckingJoiningGuildTutorialResult.AlreadyJoining)
            {
                // An already-joining result without the local selecting flag means the tutorial is
                // treated as done and every stage is reported with skipping.
                if(!TutorialFactory.IsPlayerFlag(PlayerFlag.TUTORIAL_SELECTING_GUILD))
                {
                    JoiningGuildTutorialFlagSetting.SetAllTutorialFlagsWithSkipping(); ;
                    this.nextStep = null;
                    this.waitingResult = false;
                }
                else if(!TutorialFactory.IsPlayerFlag(PlayerFlag.TUTORIAL_END))
                {
                    // The name arrives asynchronously, so waitingResult stays true and Update
                    // keeps returning this step until the callback sets nextStep.
                    GuildNameCache.LoadAsync(COwnPlayerData.Instance.Uid, true).OnComplete(
                        (x) =>
                        {
                            this.Data.JoiningGuildName = x.Result.GuildName;
                            this.Data.AdventureController = MainScene.Instance.AdventureFactory.Create(MainScene.Instance.Anchor.gameObject, new UnityEngine.Vector3(0, 0, -300));
                            this.nextStep = new ShowingToJoinGuildStep(this.Data);
                            this.waitingResult = false;
                        }).RunInGlobalContext();
                }
                else
                {
                    // Reached when both the selecting and end flags are set.
                    UnityEngine.Debug.LogError("Unknown result of checking to start joining guild tutorial!");
                    this.nextStep = null;
                    this.waitingResult = false;
                }
            }
            else
            {
                // Any other check result ends the tutorial with an error log.
                UnityEngine.Debug.LogError("Unknown result of checking to start joining guild tutorial!");
                this.nextStep = null;
                this.waitingResult = false;
            }
        }
    }
}
