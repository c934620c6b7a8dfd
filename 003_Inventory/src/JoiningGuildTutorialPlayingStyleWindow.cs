/*
 * Lets the player choose a play style and a timing tag during the guild-joining tutorial. Awake
 * finds the two labels and wires the buttons. Start resets both values to the noSetting
 * placeholder. Each button opens a GuildSettingTagWindow child; the chosen id comes back as a
 * string and is parsed into the Style or Timing setter. Each setter updates its label and
 * re-enables OK only when both values differ from the placeholder. OK passes both ids to OnOK.
 */
using SolteRex;
using System;
using UnityEngine;

/// <summary>
/// ギルド加入チュートリアルの遊び方設定用ウィンドウ.
/// </summary>
public class JoiningGuildTutorialPlayingStyleWindow : MonoBehaviour
{
	[SerializeField]
	private GuildSettingTagWindow settingWindowPrefab;
	[SerializeField]
	private UILabelButton okButton;
	[SerializeField]
	private GameObject styleButton;
	[SerializeField]
	private GameObject timingButton;

	/// <summary>
	/// Found in Awake under each button's "Label" child; the Style and Timing setters write to
	/// them, so they must not be assigned before Awake.
	/// </summary>
	UISysFontLabel styleLabel;
	UISysFontLabel timingLabel;

	/// <summary>
	/// Starts as an empty lambda, so calling it without subscribers does not throw.
	/// </summary>
	public Action<MessageDataId, MessageDataId> OnOK = (styleId, timingId) => { };

	/// <summary>
	/// Placeholder meaning "not chosen"; CheckSettings compares both values against it.
	/// </summary>
	private static readonly MessageDataId noSetting = MessageDataId.Parse("001_005_00200");
	private static readonly Vector3 settingWindowPosition = new Vector3(0, 0, -10);
	private static readonly MessageDataId tagStyleTitleId = new MessageDataId(1, 12, 27);

	MessageDataId style;
	MessageDataId timing;

	public MessageDataId Style
	{
		get
		{
			return style;
		}

		private set
		{
			style = value;
			styleLabel.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, style);
			// OK is re-evaluated on every assignment, so picking the second value is what enables
			// it.
			okButton.isEnabled = CheckSettings();
		}
	}

	public MessageDataId Timing
	{
		get
		{
			return timing;
		}

		private set
		{
			timing = value;
			timingLabel.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, timing);
			okButton.isEnabled = CheckSettings();
		}
	}

	/// <summary>
	/// ギルド加入チュートリアル画面を閉じる.
	/// </summary>
	public void Close()
	{
		Destroy(gameObject);
	}

	private void Awake()
	{
		// These checks only log; execution continues, and a null reference would then fail at the
		// lookups below.
		if (okButton == null)
		{
			Debug.LogError("okButton == null");
		}

		if (styleButton == null)
		{
			Debug.LogError("styleButton == null");
		}

		if (timingButton == null)
		{
			Debug.LogError("timingButton == null");
		}

		styleLabel = styleButton.FindChildAs<UISysFontLabel>("Label");
		timingLabel = timingButton.FindChildAs<UISysFontLabel>("Label");

		UIClickListener.Get(okButton.gameObject).onClick += ClickOKButton;
		UIClickListener.Get(styleButton).onClick += ClickStyleButton;
		UIClickListener.Get(timingButton).onClick += ClickTimingButton;
	}

	// Use this for initialization
	private void Start()
	{
		// Assigning through the setters shows the placeholder text and leaves OK disabled until
		// both values are picked.
		Style = noSetting;
		Timing = noSetting;
	}
	
	private void ClickOKButton(GameObject go)
	{
		// Re-checked so OnOK fires only with both values chosen.
		if (CheckSettings())
		{
			OnOK(style, timing);
		}
	}

	private void ClickTagButton(e_GuildSettingKind kind)
	{
		var param = GuildCommonParameterByClient.Instance;

		var settingWindow = settingWindowPrefab.InstantiateAsChildOf(gameObject);
		// The offset is added to the local position the window has after instantiation.
		settingWindow.transform.localPosition += settingWindowPosition;
		settingWindow.IsFading = true;

		if (kind == e_GuildSettingKind.Style)
		{
			// The current id is passed in its ToString form; the chosen id comes back as a string
			// that ClickSettingStyle parses with MessageDataId.Parse.
			settingWindow.Set(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, tagStyleTitleId), e_GuildSettingKind.Style, Style.ToString(), ClickSettingStyle, false);
		}
		else if (kind == e_GuildSettingKind.Timing)
		{
			// Unlike the style title, the timing title comes from the guild common parameters.
			settingWindow.Set(param.GetMessage(GuildUseMessageId.MessageID.TagTiming), e_GuildSettingKind.Timing, Timing.ToString(), ClickSettingTiming, false);
		}
	}

	private void ClickStyleButton(GameObject go)
	{
		ClickTagButton(e_GuildSettingKind.Style);
	}

	private void ClickTimingButton(GameObject go)
	{
		ClickTagButton(e_GuildSettingKind.Timing);
	}

	private void ClickSettingStyle(string messageId, e_GuildSettingKind kind)
	{
		Style = MessageDataId.Parse(messageId);
	}

	private void ClickSettingTiming(string messageId, e_GuildSettingKind kind)
	{
		Timing = MessageDataId.Parse(messageId);
	}

	private bool CheckSettings()
	{
		// Example: style chosen but timing still noSetting gives false, keeping OK disabled.
		if (style == noSetting)
		{
			return false;
		}

		if (timing == noSetting)
		{
			return false;
		}

		return true;
	}
}
