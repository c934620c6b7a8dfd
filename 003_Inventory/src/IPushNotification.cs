using Aiming.IteratorTasks;

/// <summary>
/// プッシュ通知: 端末のトークンを取得する
/// </summary>
public interface IPushNotification
{
	Task<string> LoadAsync();
}
