/*
 * Plays the message that explains choosing a guild, then moves to ChoosingGuildState. The
 * controller is kept alive by WithDestroying(false), and its completion callback clears waiting
 * and deactivates the object it was given.
 */
using SolteRex;
using UnityEngine;

namespace JoiningGuildTutorial
{
    internal class ExplainingGuildChoiceStep : JoiningGuildTutorialStep
    {
        private static readonly MessageDataId explainingGuildChoiceMessageId = new MessageDataId(1, 3, 100);

        private bool waiting;

        public ExplainingGuildChoiceStep(JoiningGuildTutorialData data) : base(data)
        {
        }

        public override void Initialize()
        {
            waiting = true;
            Data.AdventureController.Reset().WithDestroying(false).OnComplete(
                (go) =>
                {
                    this.waiting = false;
                    // The object is deactivated, not destroyed; ChoosingGuildState.ResetGuildList
                    // activates the controller again.
                    go.gameObject.SetActive(false);
                }
                ).Run(explainingGuildChoiceMessageId);
        }

        public override IJoiningGuildTutorialStep Update()
        {
            if (waiting)
                return this;

            return new ChoosingGuildState(Data);
        }
    }
}
