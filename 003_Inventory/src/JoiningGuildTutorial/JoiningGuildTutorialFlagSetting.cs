/*
 * Maps each tutorial stage flag to a completion report and sends it through TutorialFactory.
 * SetTutorialFlag logs an error and sends nothing when a flag has no mapping.
 * SetAllTutorialFlagsWithSkipping sends all six mapped reports, Skip included, in the dictionary's
 * enumeration order. That path is used when the tutorial is treated as already done.
 */
using SolteRex;
using System.Collections.Generic;
using System.Linq;

namespace JoiningGuildTutorial
{
    internal static class JoiningGuildTutorialFlagSetting
    {
        private static readonly Dictionary<JoiningGuildTutorialFlag, TutorialCompletionReport> tutorialCompletionReportDictionary = new Dictionary<JoiningGuildTutorialFlag, TutorialCompletionReport>
        {
            { JoiningGuildTutorialFlag.Introducing, TutorialCompletionReport.JOINING_GUILD_01 },
            { JoiningGuildTutorialFlag.PlayingStyle, TutorialCompletionReport.JOINING_GUILD_02 },
            { JoiningGuildTutorialFlag.Joining, TutorialCompletionReport.JOINING_GUILD_03 },
            { JoiningGuildTutorialFlag.ShowingToJoin, TutorialCompletionReport.JOINING_GUILD_04 },
            { JoiningGuildTutorialFlag.Completion, TutorialCompletionReport.JOINING_GUILD_05 },
            { JoiningGuildTutorialFlag.Skip, TutorialCompletionReport.JOINING_GUILD_SKIP }
        };

        public static void SetTutorialFlag(JoiningGuildTutorialFlag flag)
        {
            if(!tutorialCompletionReportDictionary.ContainsKey(flag))
            {
                UnityEngine.Debug.LogError($"JoiningGuildTutorialFlag.{flag.ToString()} is undefined in tutorialCompletionReportDictionary.");
                return;
            }
            TutorialFactory.sendGmsvTutorialCompletionReport(tutorialCompletionReportDictionary[flag]);
        }

        public static void SetAllTutorialFlagsWithSkipping()
        {
            // The keys are copied to a list first, and each one is then sent through
            // SetTutorialFlag.
            var flags = tutorialCompletionReportDictionary.Keys.ToList();
            for(int i=0; i<flags.Count; i++)
            {
                JoiningGuildTutorialFlagSetting.SetTutorialFlag(flags[i]);
            }
        }
    }
}
