/*
 * Builds the result text shown after a same-class change and points the class icon at the new
 * class. The first line is the ChangedClassName caption formatted with the class's display name.
 * The RisingStatus, LearnSkill, SkillLevel and ResetLearnedSkills captions follow, one per line,
 * all read from the SHAP message sheet through the _Captions table. The reset caption is always
 * listed here.
 */
using SolteRex;
using UnityEngine;

public class ClassChangeResultPanel : MonoBehaviour
{
	[SerializeField]
	private UIBaseAnimationEventHandler _effectHandler;
	[SerializeField]
	private UISysFontLabel _labelText;
	[SerializeField]
	private ClassIcon _classIcon;

	private enum ClassChangeResultCaptionType
	{
		ChangedClassName,
		RisingStatus,
		LearnSkill,
		SkillLevel,
		ResetLearnedSkills,
	}

	/// <summary>
	/// Each caption kind maps to one message id in the SHAP sheet. The enum values are written
	/// straight into a dictionary keyed by ValueWrapper, so they convert to the wrapper implicitly.
	/// </summary>
	private static readonly System.Collections.Generic.Dictionary<ValueWrapper<ClassChangeResultCaptionType>, MessageDataId> _Captions = new System.Collections.Generic.Dictionary<ValueWrapper<ClassChangeResultCaptionType>, MessageDataId>
	{
		{ ClassChangeResultCaptionType.ChangedClassName	, new MessageDataId(72, 0, 5) },
		{ ClassChangeResultCaptionType.RisingStatus	    , new MessageDataId(72, 0, 6) },
		{ ClassChangeResultCaptionType.LearnSkill	    , new MessageDataId(72, 0, 7) },
		{ ClassChangeResultCaptionType.SkillLevel	    , new MessageDataId(72, 0, 8) },
		{ ClassChangeResultCaptionType.ResetLearnedSkills, new MessageDataId(72, 0, 9) },
	};

	public void SetUp(e_Class afterClass)
	{
		var afterClasss = afterClass;

		var sheet1 = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SHAP);
		// These four captions always appear, in this order, with no condition on any of them.
		var contents = new System.Collections.Generic.List<string>
		{
			sheet1.GetString(_Captions[ClassChangeResultCaptionType.RisingStatus]),
			sheet1.GetString(_Captions[ClassChangeResultCaptionType.LearnSkill]),
			sheet1.GetString(_Captions[ClassChangeResultCaptionType.SkillLevel]),
			sheet1.GetString(_Captions[ClassChangeResultCaptionType.ResetLearnedSkills]),
		};

		// The caption text is a format string that takes the display name as its single argument.
		// The trailing newline separates this line from the joined captions.
		var item1 = string.Format(sheet1.GetString(_Captions[ClassChangeResultCaptionType.ChangedClassName]), afterClasss.ToDisplayName()) + System.Environment.NewLine;

		// The result is five lines: the class line, then four captions separated by NewLine, with
		// no newline after the last caption.
		_labelText.Text = item1 + string.Join(System.Environment.NewLine, contents.ToArray());

		_classIcon.ClassType = afterClasss;
	}
}
