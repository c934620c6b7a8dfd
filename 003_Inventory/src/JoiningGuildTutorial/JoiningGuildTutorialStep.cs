/*
 * Base for every step: it holds the shared Data; Initialize runs once on entry and Update runs
 * each tick to return the next step.
 */
namespace JoiningGuildTutorial
{
    internal abstract class JoiningGuildTutorialStep : IJoiningGuildTutorialStep
    {
        protected JoiningGuildTutorialData Data { get; set; }

        public JoiningGuildTutorialStep(JoiningGuildTutorialData data)
        {
            this.Data = data;
        }

        public abstract void Initialize();
        public abstract IJoiningGuildTutorialStep Update();

    }
}
