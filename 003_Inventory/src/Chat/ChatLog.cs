/*
 * Holds one stored chat message's type, group and server send time; the constructor sets all
 * three, and they are read-only outside the class.
 */
using SolteRex;

namespace Chat
{
    /// <summary>
    /// 保存するチャットのメッセージ
    /// </summary>
    public class ChatLog
    {
        public ChatLog(ChatMessageType type, ChatGroup group, ServerTime time)
        {
            MessageType = type;
            Group = group;
            SendTime = time;
        }
        public ChatGroup Group { get; private set; }
        public ChatMessageType MessageType { get; private set; }
        public ServerTime SendTime { get; private set; }
    }
}
