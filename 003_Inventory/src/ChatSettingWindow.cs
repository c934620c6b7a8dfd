/*
 * Settings window for chat sort order and for choosing the channel room automatically or by
 * number, reading and writing ChatSettingDataManager. Awake sets the checkbox states and the room
 * label from the stored settings; Start wires the numeric input, the room-number tap area, the
 * keyboard closer and the input blocker. Each checkbox pair is kept exclusive by handlers that
 * uncheck the partner and swap colliders, so a checked box cannot be clicked off directly.
 * SaveAndClose saves, raises UpdateChatWindow when the sort order changed since opening, and asks
 * for a room move in manual mode.
 */
using System;
using UnityEngine;
using SolteRex;

public class ChatSettingWindow : Window
{
	[SerializeField]
	private GameObject closeButton;

	[SerializeField]
	private UISysFontInput inputField;

	[SerializeField]
	private UICheckbox upSortCheckBox;

	[SerializeField]
	private UICheckbox downSortCheckBox;

	[SerializeField]
	private UISysFontLabel decideChannelNoLabel;

	[SerializeField]
	private UICheckbox autoChannelCheckBox;

	[SerializeField]
	private UICheckbox manualChannelCheckBox;

	[SerializeField]
	private BoxCollider roomNoCollider;

	[SerializeField]
	private BoxCollider keyboardCloser;

	[SerializeField]
	private GameObject inputBlocker;

	public event Action UpdateChatWindow = delegate {};

	/// <summary>
	/// Sort setting as it was when the window opened, compared in SaveAndClose to detect a change.
	/// </summary>
	private bool sortUpper;

	private void Awake()
	{
		// Close
		UIMixedEventListener.Get(this.closeButton).SetClickOrAndroidback(SaveAndClose);
		// Up Sort Checkbox
		bool sortUpper = ChatSettingDataManager.Instance.ChatSortUpper;
		this.sortUpper = sortUpper;
		upSortCheckBox.startsChecked = sortUpper;
		downSortCheckBox.startsChecked = !sortUpper;
		upSortCheckBox.onStateChange = (value) => OnChangeUpSortCheckbox(value);
		downSortCheckBox.onStateChange = (value) => OnChangeDownSortCheckbox(value);
		// Manual Channel Select
		bool autoChannelSelect = ChatSettingDataManager.Instance.AutoChannelSelect;
		autoChannelCheckBox.startsChecked = autoChannelSelect;
		manualChannelCheckBox.startsChecked = !autoChannelSelect;
		autoChannelCheckBox.onStateChange = (value) => OnChangeAutoChannelCheckbox(value);
		manualChannelCheckBox.onStateChange = (value) => OnChangeManualChannelCheckbox(value);
		// A stored room of zero means no manual number, so the default text is shown.
		if (ChatSettingDataManager.Instance.ManualChannelChatRoomNo.Value != 0) 
		{
			decideChannelNoLabel.Text = ChatSettingDataManager.Instance.ManualChannelChatRoomNo.ToString();
		}else {
			decideChannelNoLabel.Text = Chat.ChatUseMessage.GetMessage(Chat.ChatUseMessage.MessageID.ChannelNoDefaultMessage);
		}
		// The room label is grayed while automatic selection is on.
		decideChannelNoLabel.color = autoChannelSelect ? Color.gray : Color.black;
	}

	private void Start()
	{
		// Nothing below is wired when WindowOpen() returns false.
		if (!WindowOpen())
			return;
		// チャネル番号入力設定
		this.inputField.validator += inputField.validator = delegate(string text, char next)
		{
			// A character is accepted while the current text is at most maxChars + 1 long;
			// returning '\0' rejects it.
			return (text.Length <= inputField.maxChars + 1) ? next : '\0';
		};

		UIEventListener.Get(inputField.gameObject).onSubmit += this.OnCommit;
		// Places the input far outside the visible area.
		inputField.transform.localPosition = new Vector3(10000f, 10000f, 0f);

		UIClickListener.Get(roomNoCollider.gameObject).onClick += (_) => 
		{
			ShowInputField(true);
		};

		// キーボードを閉じるためのコライダー
		UIClickListener.Get(keyboardCloser.gameObject).onPress += (_, __) => ForceCloseKeyboard();
		UIClickListener.Get(inputBlocker).onClick += SaveAndClose;
	}

	private void ForceCloseKeyboard() {
		// キーボードを閉じます
		ShowInputField(false);
		// Closing the keyboard with no manual number stored falls back to automatic selection.
		if (ChatSettingDataManager.Instance.ManualChannelChatRoomNo.Value == 0) {
			// 入力していない時、自動チャネルに変更
			ChatSettingDataManager.Instance.AutoChannelSelect = true;
			this.OnChangeAutoChannelCheckbox(true);
		}
	}

	private void ShowInputField(bool isVisible) 
	{
		if (isVisible) 
		{
			// 入力があれば表示、なければ空に
			string value = ChatSettingDataManager.Instance.ManualChannelChatRoomNo.Value != 0 ? ChatSettingDataManager.Instance.ManualChannelChatRoomNo.ToString() : string.Empty;
			inputField.gameObject.SetActive(isVisible);
			inputField.text = value;
			inputField.type = UISysFontInput.KeyboardType.NumberPad;
			inputField.selected = isVisible;
		}else {
			// クリア
			inputField.text = string.Empty;
			inputField.selected = isVisible;
			inputField.gameObject.SetActive(isVisible);
		}
		// The closer collider is only active while the input is shown, so presses elsewhere close
		// the keyboard.
		keyboardCloser.enabled = isVisible;
	}

	private void OnCommit(GameObject go) 
	{
		// An empty entry hides the input and shows the error dialog, whose confirm switches to
		// automatic mode.
		if (inputField.text == string.Empty) {
			ShowInputField(false);
			OpenRequestChannelMoveErrorDialog();
			return;
		}
		uint number;
		if (uint.TryParse(inputField.text, out number)) {
			// Only 1 to 999 is accepted: "12" updates the label and the stored room, "0" or "1000"
			// shows the error, and "-3" fails TryParse.
			if (number <= 0 || number > 999) { 
				OpenRequestChannelMoveErrorDialog();
			}else {
				// 入力OKなら決定ラベルを更新する
				decideChannelNoLabel.Text = number.ToString();
				decideChannelNoLabel.color = Color.black;
				ChatSettingDataManager.Instance.ManualChannelChatRoomNo = new SolteRex.ChannelChatRoomNo(number);
			}
		}else {
			OpenRequestChannelMoveErrorDialog();
		}
		ShowInputField(false);
	}

	private void OpenRequestChannelMoveErrorDialog() 
	{
		BasicDialog dialog = BasicDialog.Instantiate(300f);
		dialog.Setup(Chat.ChatUseMessage.GetMessage(Chat.ChatUseMessage.MessageID.RequestChannelMoveErrorTitle),
			Chat.ChatUseMessage.GetMessage(Chat.ChatUseMessage.MessageID.RequestChannelMoveErrorText),
			Chat.ChatUseMessage.GetMessage(Chat.ChatUseMessage.MessageID.RequestChannelMoveErrorConfirm), (_) => {
				// Confirming the error switches the window back to automatic selection.
				OnChangeAutoChannelCheckbox(true);
				dialog.Close();
			}, SysFont.Alignment.Center);
	}

	/// <summary>
	/// 昇順ソートボックス変更
	/// </summary>
	private void OnChangeUpSortCheckbox(bool isCheck) 
	{
		ChatSettingDataManager.Instance.ChatSortUpper = isCheck;
		downSortCheckBox.isChecked = !isCheck;
		// Disabling the checked box's collider keeps the pair from both being unchecked.
		upSortCheckBox.GetComponent<BoxCollider>().enabled = !isCheck;
		downSortCheckBox.GetComponent<BoxCollider>().enabled = isCheck;
	}

	/// <summary>
	/// 降順ソートボックス変更
	/// </summary>
	private void OnChangeDownSortCheckbox(bool isCheck) 
	{
		ChatSettingDataManager.Instance.ChatSortUpper = !isCheck;
		upSortCheckBox.isChecked = !isCheck;
		upSortCheckBox.GetComponent<BoxCollider>().enabled = isCheck;
		downSortCheckBox.GetComponent<BoxCollider>().enabled = !isCheck;
	}

	/// <summary>
	/// 自動チャンネル変更
	/// </summary>
	private void OnChangeAutoChannelCheckbox(bool isCheck) 
	{
		ChatSettingDataManager.Instance.AutoChannelSelect = isCheck;
		manualChannelCheckBox.isChecked = !isCheck;
		roomNoCollider.enabled = !isCheck;
		autoChannelCheckBox.GetComponent<BoxCollider>().enabled = !isCheck;
		manualChannelCheckBox.GetComponent<BoxCollider>().enabled = isCheck;
	}

	/// <summary>
	/// 手動チャンネル変更
	/// </summary>
	private void OnChangeManualChannelCheckbox(bool isCheck) 
	{
		// With no stored number, checking manual opens the input and unchecking closes it.
		if (ChatSettingDataManager.Instance.ManualChannelChatRoomNo.Value == 0) {
			ShowInputField(isCheck);
		}
		decideChannelNoLabel.color = isCheck ? Color.black : Color.gray;
		ChatSettingDataManager.Instance.AutoChannelSelect = !isCheck;
		autoChannelCheckBox.isChecked = !isCheck;
		roomNoCollider.enabled = isCheck;
		manualChannelCheckBox.GetComponent<BoxCollider>().enabled = !isCheck;
		autoChannelCheckBox.GetComponent<BoxCollider>().enabled = isCheck;
	}

	private void SaveAndClose(GameObject go) 
	{
		ChatSettingDataManager.Instance.Save();
		// Only a sort order that differs from the one at opening raises UpdateChatWindow.
		if (ChatSettingDataManager.Instance.ChatSortUpper != this.sortUpper) 
		{
			UpdateChatWindow();
		}
		if (!ChatSettingDataManager.Instance.AutoChannelSelect) 
		{
			// In manual mode the saved room is requested; the manager skips it when already in
			// that room.
			COwnPlayerData.Instance.ChatMessageManager.SendMoveChannelChatRoomRequest(ChatSettingDataManager.Instance.ManualChannelChatRoomNo);
		}
		Close(null);
	}
}
