/*
 * Confirms a return to town. Yes sends the return request to the game server, darkens the main
 * scene and closes; No only closes.
 */
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

/// <summary>
/// 拾った宝箱があるときに街へ戻るかを確かめる(戻ると宝箱は失われる)
/// 子の "YesButton" で戻る要求を送り、"NoButton" で閉じる。
/// </summary>
public class BackTownDialog : MonoBehaviour
{
	/// <summary>
	/// parent の子に出して開く
	/// </summary>
	public Task<BackTownDialog> InstantiateShowAsync(GameObject parent)
	{
		var dialog = this.InstantiateAsChildOf(parent);
		return dialog.OpenDialogAsync(-300f);
	}

	private void Awake()
	{
		// Either child button may be absent, and a missing one simply gets no handler.
		var yes = gameObject.FindChildObject("YesButton");
		if (yes != null)
		{
			UIClickListener.Get(yes).onClick += _ =>
			{
				// The request goes out before the dialog closes. The darkening pushed here is not
				// popped by this class.
				CGmClCli.Instance.sendGmsvReturnToTownRequest(new GmsvReturnToTownRequest());
				MainScene.Instance.Darken.Push();
				this.CloseDestroyDialogBackground();
			};
		}
		var no = gameObject.FindChildObject("NoButton");
		if (no != null)
		{
			UIClickListener.Get(no).onClick += _ => this.CloseDestroyDialogBackground();
		}
	}
}
