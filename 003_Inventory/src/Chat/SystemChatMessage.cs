/*
 * Displays a system chat entry from the log's prepared text in the system colour, named by the
 * same reversed send-time key.
 */
namespace Chat
{
    public class SystemChatMessage : DisplayChatMessage
    {
        public override void SetMessageData(ChatLog log, float widthMax)
        {
            var systemLog = (SystemChatLog)log;

            name = (int.MaxValue - systemLog.SendTime.Value).ToString();
            this.Initialize(name, systemLog.MessageText, MessageUtility.ColorToChatMessage(systemLog.Group,
                ChatMessageType.System), widthMax);
        }
    }
}
