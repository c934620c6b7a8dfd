/// <summary>
/// チャットメッセージの種類
/// </summary>
public enum ChatMessageType
{
	Player,
	Item,
	System,
}
