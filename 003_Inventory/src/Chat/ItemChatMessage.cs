/*
 * Displays an item-link chat entry and raises OpenItemDetailWindow with the sender, item UID and
 * partition number when any of its lines is clicked.
 */
namespace Chat
{
    using System;

    using SolteRex;

    public class ItemChatMessage : DisplayChatMessage
    {
        private CharacterUID cuid;

        private ulong itemUID;

        private uint partitionNo;

        /// <summary>
        /// Starts as an empty handler, so raising it with no subscribers needs no null check.
        /// </summary>
        public event Action<CharacterUID, ulong, uint> OpenItemDetailWindow = (CharacterUID cuid, ulong itemUID, uint partitionNo) => { };

        public override void SetMessageData(ChatLog log, float widthMax)
        {
            var itemLog = (ItemChatLog)log;

            this.cuid = itemLog.SenderUID;
            this.itemUID = itemLog.ItemUID;
            this.partitionNo = itemLog.DBPartitionNo;

            // Ordering key from the send time: later messages get smaller numbers. Example: time
            // 100 gives "2147483547".
            name = (int.MaxValue - itemLog.SendTime.Value).ToString();

            this.Initialize(
                name,
                MessageUtility.GetItemChatText(itemLog),
                MessageUtility.ColorToChatMessage(itemLog.Group, ChatMessageType.Item),
                widthMax);

            // Handlers go on every label, cloned lines included, which only exist after
            // Initialize.
            this.labelList.ForEach(
                x =>
                {
                    UIEventListener.Get(x.gameObject).onClick +=
                        _ => this.OpenItemDetailWindow(this.cuid, this.itemUID, this.partitionNo);
                });
        }
    }
}
