/*
 * Displays a player's chat entry in its group colour, or in the team colour for PvP area chat, and
 * raises OpenOtherUserPage with the speaker's UID when any line is clicked.
 */
namespace Chat
{
    using System;
    using SolteRex;

    public class PlayerChatMessage : DisplayChatMessage
    {
        public event Action<CharacterUID> OpenOtherUserPage =
            (CharacterUID cuid) => { };

        public CharacterUID SpeakerUID { get; private set; }

        public override void SetMessageData(ChatLog log, float widthMax)
        {
            var playerLog = (PlayerChatLog)log;

            this.SpeakerUID = playerLog.SenderUID;

            // Later messages give smaller numbers, the same key the other chat entry types use.
            var id = (int.MaxValue - log.SendTime.Value).ToString();

            var chatGroupColor = MessageUtility.ColorToChatGroup(playerLog.Group);
            // Only area chat during PvP switches to team colours, and teams other than A and B
            // stay cyan.
            if (playerLog.isPvP && playerLog.Group == ChatGroup.Area)
            {
                chatGroupColor = MessageUtility.ColorToPvPGroup(playerLog.CharGroup);
            }

            this.Initialize(
                id,
                MessageUtility.GetPlayerChatText(playerLog),
                chatGroupColor,
                widthMax);

            // Done after Initialize so cloned lines also open the user page.
            this.labelList.ForEach(
                x =>
                {
                    UIEventListener.Get(x.gameObject).onClick +=
                        _ => this.OpenOtherUserPage(this.SpeakerUID);
                });
        }
    }
}
