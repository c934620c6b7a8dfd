/// <summary>
/// 画面の部品を探すときの名前
/// </summary>
public static class GameObjectName
{
	/// <summary>
	/// Each value equals its identifier and must match the GameObject name exactly, so renaming an
	/// object in a scene or prefab means updating the string here.
	/// </summary>
	public const string Back = "Back";
	public const string Button = "Button";
	public const string ConnectionWaiter = "ConnectionWaiter";
	public const string EditButton = "EditButton";
	public const string GuildPageBase = "GuildPageBase";
	public const string Label = "Label";
	public const string ScrollList = "ScrollList";
	public const string Table = "Table";
	public const string TagSetting = "TagSetting";
	public const string Time = "Time";
	public const string Title = "Title";
}
