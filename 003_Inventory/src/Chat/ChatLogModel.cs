/*
 * Turns server chat results into chat log records. Each subclass passes its message type, chat
 * group and send time to the ChatLog base, then copies the fields its display component needs.
 * Player logs also carry PvP state and team so colouring can change. System logs build their text
 * here, either taken straight from the first text or looked up from a message sheet and formatted
 * with the texts. A second system constructor lets client code post a line stamped with the
 * current server time.
 */
namespace Chat
{
    using System.Linq;

    using SolteRex;

    /// <summary>
    /// The PvP flag and team default to off and team A, so callers that pass only the result get
    /// ordinary chat colouring.
    /// </summary>
    public class PlayerChatLog : ChatLog
    {
        public PlayerChatLog(GmClPlayerChatResult result, bool isPvP = false, e_CharGroup group = e_CharGroup.PvP_Team_A)
            : base(
            ChatMessageType.Player,
            result.message.chatGroup,
            result.message.time)
        {
            SenderUID = result.message.cuid;
            SenderName = result.message.name;
            Text = result.message.text;
            this.isPvP = isPvP;
            CharGroup = group;
        }

        public CharacterUID SenderUID { get; private set; }

        public string SenderName { get; private set; }

        public string Text { get; private set; }

        public bool isPvP { get; private set; }

        /// <summary>
        /// This is the only property here with a public setter, so the team can be reassigned after
        /// the log is built.
        /// </summary>
        public e_CharGroup CharGroup { get; set; }
    }

    public class ItemChatLog : ChatLog
    {
        /// <summary>
        /// Keeps the sender, item UID and partition number needed to open the item detail window,
        /// plus the grade and source id used to build the displayed text.
        /// </summary>
        public ItemChatLog(GmClItemChatResult result)
            : base(
            ChatMessageType.Item,
            result.message.chatGroup,
            result.message.time)
        {
            ItemUID = result.message.itemUID;
            SenderName = result.message.name;
            SenderUID = result.message.cuid;
            Grade = result.message.grade;
            SrcId = result.message.srcId;
            DBPartitionNo = result.message.dbPartitionNo;
        }

        public ulong ItemUID { get; private set; }

        public string SenderName { get; private set; }

        public CharacterUID SenderUID { get; private set; }

        public e_ItemGrade Grade { get; private set; }

        public ItemSrcId SrcId { get; private set; }

        public uint DBPartitionNo { get; private set; }
    }

    public class SystemChatLog : ChatLog
    {
        public SystemChatLog(GmClSystemChatResult result)
            : base(
            ChatMessageType.System,
            result.message.chatGroup,
            result.message.time)
        {
            // A zero message id or an empty sheet name means the text arrives literal: only
            // texts[0] is used and any further texts are ignored, and no texts gives an empty
            // string.
            if (result.message.messageDataId.Value == 0u || result.message.sheetName == string.Empty)
            {
                MessageText = !result.message.texts.Any() ? string.Empty : result.message.texts[0];
            }
            else
            {
                // With a sheet id but no arguments, MessageText is set to an empty string here.
                if (!result.message.texts.Any())
                {
                    // The early return skips the null check below, which is harmless because the
                    // value is already an empty string.
                    MessageText = string.Empty;
                    return;
                }

                // The sheet string is looked up by sheet name and id, and its placeholders are
                // filled from the message's texts.
                var messageText = MessageDataLoader.Instance.GetString(
                    new MessageDataSheetName(result.message.sheetName),
                    result.message.messageDataId);
                MessageText = string.Format(messageText, result.message.texts);
            }

            // Ensures MessageText is never null for the paths that reach here, for example when
            // texts[0] is itself null.
            if (MessageText == null)
            {
                MessageText = string.Empty;
            }
        }

        /// <summary>
        /// For lines created on the client: the timestamp comes from the synchronised server clock,
        /// so it uses the same time base as logs received from the server.
        /// </summary>
        public SystemChatLog(ChatGroup group, string text)
            : base(
            ChatMessageType.System,
            group,
            MainSystem.Instance.ClockSynchronizer.GetServerTime(MainSystem.Instance.ClockSynchronizer.ServerClock))
        {
            // The text is stored as given, with no sheet lookup and no null substitution.
            MessageText = text;
        }

        public string MessageText { get; private set; }
    }
}
