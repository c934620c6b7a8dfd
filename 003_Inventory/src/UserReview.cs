/*
 * Asks the server for the account's review flags and waits for the reply, then picks at most one
 * cleared-map case not yet shown. It tells the server that case is shown and opens a two-button
 * dialog, whose task finishes once either button closes it.
 */
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

/// <summary>
/// ストアのレビューのお願い(サーバのアカウントフラグで、決まったマップをクリアした後に一度ずつ出す)
/// </summary>
public sealed class UserReview
{
	/// <summary>
	/// サーバにフラグを問い合わせ、出すときは閉じるまで、出さないときは返事ですぐ終わるタスク
	/// </summary>
	public Task ShowingReviewWindowTask()
	{
		GmsvAccountFlagForReview flags = null;
		// The handler is added before the request is sent so the reply cannot be missed; a
		// non-null reply ends the wait below.
		CGmClCliBase.DelegateTypeGmsvAccountFlagForReview received = p => flags = p;
		CGmClCli.Instance.OnRecvGmsvAccountFlagForReview += received;
		CGmClCli.Instance.sendGmsvRequestAccountFlagForReview(new GmsvRequestAccountFlagForReview());
		return TaskExtension.WaitWhile(() => flags == null).ContinueWithTask(() =>
		{
			// Removed once the reply is in, so later replies to the singleton client no longer
			// write this call's variable.
			CGmClCli.Instance.OnRecvGmsvAccountFlagForReview -= received;
			var caseToShow = CaseToShow(flags);
			if (caseToShow == null || MainScene.Instance == null)
			{
				return Task.Empty();
			}
			// 出したことをサーバに知らせる(同じクリアでは二度と出さない)
			CGmClCli.Instance.sendGmsvShowReviewWindow(new GmsvShowReviewWindow { caseToShow = caseToShow.Value });
			return ShowWindowTask();
		});
	}

	/// <summary>
	/// レビュー済み、ガチャのチュートリアル前なら出さない。クリア済みでまだ出していない最初のもの
	/// </summary>
	private static CaseToShowReviewWindow? CaseToShow(GmsvAccountFlagForReview flags)
	{
		// Either flag blocks every case. Otherwise cases are checked in the order Forest3,
		// Forest5, Sleipnir: with all three cleared and Forest3 already shown, FinishedForest5 is
		// returned.
		if (flags.reviewed || !flags.clearedGachaTutorial)
		{
			return null;
		}
		if (flags.clearedForest3 && !flags.showingAfterForest3)
		{
			return CaseToShowReviewWindow.FinishedForest3;
		}
		if (flags.clearedForest5 && !flags.showingAfterForest5)
		{
			return CaseToShowReviewWindow.FinishedForest5;
		}
		if (flags.clearedSleipnir && !flags.showingAfterSleipnir)
		{
			return CaseToShowReviewWindow.FinishedSleipnir;
		}
		return null;
	}

	private static Task ShowWindowTask()
	{
		// Set by both buttons; the wait returned below ends once it turns true.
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
						CGmClCli.Instance.sendGmsvAcceptToReview(new GmsvAcceptToReview());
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
