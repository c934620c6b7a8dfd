/*
 * Singleton created on first use, when it reads the chat settings from ClientSavedData. Changes
 * made through the properties stay in memory until Save writes all three values back.
 */
using SolteRex;

/// <summary>
/// チャット設定 (チャンネル自動選択, 手動選択のチャンネル番号, 新着を上に表示) を端末に保存する
/// </summary>
public class ChatSettingDataManager
{
	private static ChatSettingDataManager instance;
	public static ChatSettingDataManager Instance { get { return instance ?? (instance = new ChatSettingDataManager()); } }

	private ChatSettingDataManager()
	{
		// Missing keys default to auto-select on, newest-last order and channel 0; a stored
		// integer counts as true when it is non-zero.
		AutoChannelSelect = (ClientSavedData.ReadInt32("chat_auto_channel") ?? 1) != 0;
		ChatSortUpper = (ClientSavedData.ReadInt32("chat_sort_upper") ?? 0) != 0;
		ManualChannelChatRoomNo = new ChannelChatRoomNo(ClientSavedData.ReadUInt32("chat_channel_no") ?? 0);
	}

	public bool AutoChannelSelect { get; set; }
	public bool ChatSortUpper { get; set; }
	/// <summary>0 は未選択</summary>
	public ChannelChatRoomNo ManualChannelChatRoomNo { get; set; }

	public void Save()
	{
		ClientSavedData.WriteInt32("chat_auto_channel", AutoChannelSelect ? 1 : 0);
		ClientSavedData.WriteInt32("chat_sort_upper", ChatSortUpper ? 1 : 0);
		ClientSavedData.WriteUInt32("chat_channel_no", ManualChannelChatRoomNo.Value);
	}
}
