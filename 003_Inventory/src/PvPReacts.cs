/*
 * Handles a matching-cancel message by showing a one-button dialog with the text for that cancel
 * kind. The button closes the dialog and turns off the lobby's PvP match-time panel. If there is
 * no main scene, or the kind is not in the table, no dialog is shown; 0 is returned in every case.
 */
using SolteRex;
using System.Collections.Generic;
using Aiming.IteratorTasks;

public static class PvPReacts
{
	/// <summary>
	/// Maps each cancel kind to its message id in the PVP_ sheet; only these two kinds produce a
	/// dialog.
	/// </summary>
	static Dictionary<ValueWrapper<e_PvPMatchCancelKind>, SolteRex.MessageDataId> MatchingCancelMessages = new Dictionary<ValueWrapper<e_PvPMatchCancelKind>, SolteRex.MessageDataId>()
	{
		{e_PvPMatchCancelKind.Timeout,    new SolteRex.MessageDataId(0, 3, 1)},
		{e_PvPMatchCancelKind.DenyCommandReq,  new SolteRex.MessageDataId(0, 3, 2)},
	};

	public static int recvGmsvPvPMatchingCancel(GmsvPvPMatchingCancel param)
	{
		if (null != MainScene.Instance && MatchingCancelMessages.ContainsKey(param.m_kind))
		{
			// マッチングタイムアウト
			UIAnchor Parent = MainScene.Instance.Anchor;

			var Message = MessageDataLoader.Instance.GetString(MessageDataSheetNames.PVP_, MatchingCancelMessages[param.m_kind]);
			var Param = new CommonWindow.BasicDialogCreateParam
			{
				parent = Parent.gameObject,
				offsetZ = -200f,
				mainText = Message,
				buttons = new List<CommonWindow.ButtonCreateParam>
				{
					new CommonWindow.ButtonCreateParam
					{
						// The button label comes from the SYSM sheet rather than the PVP_ sheet.
						text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new SolteRex.MessageDataId(1, 0, 0))
						, onButtonClicked = (w) => {
							w.CloseDestroyDialogBackground();
							MainScene.Instance.LobbyCommand.PanelPvPMatchTimeEnabled = false;
						}
					}
				}
			};
			CommonWindow.CreateAsync(Param).Start(new CoroutineRunner(MainScene.Instance));
		}
		return 0;
	}
}
