using Aiming.IteratorTasks;

/// <summary>
/// タスク生成の補助
/// </summary>
public static class TaskHelper
{
	/// <summary>
	/// seconds 秒待つタスク
	/// </summary>
	public static Task CreateWaitTask(int seconds)
	{
		return Task.Empty().DelayTask(seconds);
	}
}
