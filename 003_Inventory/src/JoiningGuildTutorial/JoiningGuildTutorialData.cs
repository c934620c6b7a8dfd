/*
 * Mutable state that one instance carries through every tutorial step. It holds the chosen style,
 * the recommended guilds, the joined guild's name, the window factories and the adventure
 * controller shared across steps.
 */
using Adventure;
using SolteRex;
using System.Collections.Generic;
using System;

namespace JoiningGuildTutorial
{
    internal class JoiningGuildTutorialData
    {
        public CharacterUID CharacterUID { get; set; }

        public GmsvRequestJoinableGuildList PlayingStyle { get; set; }

        public List<JoinableGuild> JoinableGuildList { get; set; }

        public string JoiningGuildName { get; set; }


        public Func<JoiningGuildTutorialListWindow> OpenJoiningGuildTutorialListWindow { get; set; }
        public Func<JoiningGuildTutorialPlayingStyleWindow> OpenJoiningGuildTutorialPlayingStyleWindow { get; set; }

        public AdventureController AdventureController { get; set; }
    }
}
