/*
 * Runs the tutorial as a chain of steps. The constructor builds the shared data with MainScene's
 * window factories and initializes CheckingJoinableGuildStep at once. JoinGuildTutorial returns a
 * task that calls Update repeatedly while it returns true.
 */
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

namespace JoiningGuildTutorial
{
    public class JoiningGuildTutorialExecutor
    {
        private IJoiningGuildTutorialStep state;

        public JoiningGuildTutorialExecutor(CharacterUID characterUID)
        {
            var data = new JoiningGuildTutorialData
            {
                CharacterUID = characterUID,
                OpenJoiningGuildTutorialListWindow = MainScene.Instance.ShowJoiningGuildTutorialListWindow,
                OpenJoiningGuildTutorialPlayingStyleWindow = MainScene.Instance.ShowJoiningGuildTutorialPlayingStyleWindow
            };
            this.state = new CheckingJoinableGuildStep(data);
            this.state.Initialize();
        }

        public Task JoinGuildTutorial()
        {
            return Task.Empty().WaitWhile(this.Update);
        }

        private bool Update()
        {
            if (this.state != null)
            {
                IJoiningGuildTutorialStep nextState = this.state.Update();
                // Returning the same instance means stay; any other instance, even a new one of
                // the same class, gets Initialize.
                if (nextState != this.state)
                {
                    this.state = nextState;
                    if (this.state != null)
                        this.state.Initialize();
                }
            }

            // Null ends the task.
            return this.state != null;
        }
    }
}
