using System.Linq;
using Aiming.IteratorTasks;
using UnityEngine;

/// <summary>
/// ストアのレビューのお願い(決まった回数ログインしたら一度だけ出す)
/// </summary>
public sealed class UserReview
{
	private const string LoginCountKey = "review_login_count";
	private const string AskedKey = "review_asked";
	private const int LoginCountToAsk = 5;

	/// <summary>
	/// 出すときは閉じるまで、出さないときはすぐ終わるタスク
	/// </summary>
	public Task ShowingReviewWindowTask()
	{
		if (ClientSavedData.ReadString(AskedKey) != null)
		{
			return Task.Empty();
		}
		var count = (ClientSavedData.ReadInt32(LoginCountKey) ?? 0) + 1;
		ClientSavedData.WriteInt32(LoginCountKey, count);
		if (count < LoginCountToAsk || MainScene.Instance == null)
		{
			return Task.Empty();
		}
		ClientSavedData.WriteString(AskedKey, bool.TrueString);
		var closed = false;
		CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam
		{
			parent = MainScene.Instance.Anchor.gameObject,
			offsetZ = -300f,
			title = "レビューのお願い",
			mainText = "いつも遊んでいただきありがとうございます。\nよろしければレビューをお願いします。",
			buttons = new[]
			{
				new CommonWindow.ButtonCreateParam
				{
					text = "レビューする",
					onButtonClicked = w =>
					{
						Application.OpenURL(new URIResourceLoader().GetURI("ReviewURI", null));
						w.CloseDestroyDialogBackground();
						closed = true;
					},
				},
				new CommonWindow.ButtonCreateParam
				{
					text = "あとで",
					onButtonClicked = w =>
					{
						w.CloseDestroyDialogBackground();
						closed = true;
					},
				},
			}.ToList(),
		}).Start(new CoroutineRunner(MainScene.Instance));
		return TaskExtension.WaitWhile(() => !closed);
	}
}
