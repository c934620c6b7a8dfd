/*
 * Builds a menu window for codes with three actions: entering a serial code, showing the player's
 * own invitation code, and entering someone else's invitation code. It also has a close action.
 * Awake fills every label from message sheets, all from CODE except the close caption from SYSM,
 * and then binds the click handlers. Each action button creates a new window under MainScene's
 * anchor on every click. The close handler also reacts to the Android back key. It runs the
 * close-and-destroy task on MainScene's coroutine runner instead of on this component.
 */
using SolteRex;
using Aiming.IteratorTasks;
using UnityEngine;

public class CodeWindow : MonoBehaviour {
	[SerializeField] private UISysFontLabel title;

	[SerializeField] private UIButtonColor serialCodeInputButton;
	[SerializeField] private UISysFontLabel serialCodeInputButtonLabel;
	[SerializeField] private UISysFontLabel serialCodeInputLabel;

	[SerializeField] private UIButtonColor invitationCodeInputButton;
	[SerializeField] private UISysFontLabel invitationCodeInputButtonLabel;
	[SerializeField] private UISysFontLabel invitationCodeInputLabel;

	[SerializeField] private UIButtonColor invitationCodeShowingButton;
	[SerializeField] private UISysFontLabel invitationCodeShowingButtonLabel;
	[SerializeField] private UISysFontLabel invitationCodeShowingLabel;
	[SerializeField] private UIButtonColor closeButton;
	[SerializeField] private UISysFontLabel closeButtonLabel;

	[SerializeField]
	private InvitationCodeWindow invitationCodeWindowPrefab;

	/// <summary>
	/// Text IDs for this window all sit in CODE under 60, 1, items 0 to 6. The close caption is the
	/// only one taken from SYSM.
	/// </summary>
	private static readonly MessageDataSheetName sheetCODE = MessageDataSheetNames.CODE;
	private static readonly MessageDataId codeWindowTitleId = new MessageDataId (60, 1, 0);
	private static readonly MessageDataId serialCodeInputButtonId = new MessageDataId (60, 1, 1);
	private static readonly MessageDataId serialCodeInputLabelId = new MessageDataId (60, 1, 2);
	private static readonly MessageDataId invitationCodeShowingButtonId = new MessageDataId (60, 1, 3); 
	private static readonly MessageDataId invitationCodeShowingLabelId = new MessageDataId (60, 1, 4);
	private static readonly MessageDataId invitationCodeInputButtonId = new MessageDataId (60, 1, 5);	
	private static readonly MessageDataId invitationCodeInputLabelId = new MessageDataId (60, 1, 6);

	private static readonly MessageDataSheetName sheetSYSM = MessageDataSheetNames.SYSM;
	private static readonly MessageDataId closeButtonId = new MessageDataId (1, 0, 8);
	
	void Awake() {
		title.Text = MessageDataLoader.Instance.GetString (sheetCODE, codeWindowTitleId);
		serialCodeInputButtonLabel.Text = MessageDataLoader.Instance.GetString (sheetCODE, serialCodeInputButtonId);
		serialCodeInputLabel.Text = MessageDataLoader.Instance.GetString (sheetCODE, serialCodeInputLabelId);
		invitationCodeShowingButtonLabel.Text = MessageDataLoader.Instance.GetString (sheetCODE, invitationCodeShowingButtonId);
		invitationCodeShowingLabel.Text = MessageDataLoader.Instance.GetString (sheetCODE, invitationCodeShowingLabelId);
		invitationCodeInputButtonLabel.Text = MessageDataLoader.Instance.GetString (sheetCODE, invitationCodeInputButtonId);
		invitationCodeInputLabel.Text = MessageDataLoader.Instance.GetString (sheetCODE, invitationCodeInputLabelId);
		closeButtonLabel.Text = MessageDataLoader.Instance.GetString (sheetSYSM, closeButtonId);

        UIClickListener.Get(serialCodeInputButton.gameObject).onClick = (x) =>
        {
            // SerialCodeWindow is a plain object whose Open receives the anchor, unlike the
            // invitation window below, which is cloned from a prefab.
            var serialCodeWindow = new SerialCodeWindow();
            serialCodeWindow.Open(MainScene.Instance.Anchor);
        };

		UIClickListener.Get(invitationCodeShowingButton.gameObject).onClick = (x) => {
			// The prefab is cloned as a child of the anchor, then moved to z -30 so it sits apart
			// from this window's layer.
			var invitationWindow = this.invitationCodeWindowPrefab.InstantiateAsChildOf<InvitationCodeWindow, UIAnchor>(MainScene.Instance.Anchor);
			invitationWindow.transform.localPosition = new Vector3( 0, 0, -30 );

		};

		UIClickListener.Get(invitationCodeInputButton.gameObject).onClick = (x) => {
			var invitationWindow = new InvitationWindow();
			// This click creates a fresh InvitationWindow and opens it on MainScene.
			invitationWindow.Open(MainScene.Instance, false, null);
		};

		// SetClickOrAndroidback binds the same handler to a click and to the Android back key.
		UIMixedEventListener.Get(closeButton.gameObject).SetClickOrAndroidback(x => {
			this.CloseDestroyDialogAsync ().Start (new CoroutineRunner (MainScene.Instance));
		});
	}
}
