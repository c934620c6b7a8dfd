/*
 * Builds the text shown after a class up from the server's result, and sets the class icon to
 * afterClass. The first line names the new class. Status, skill and skill-level captions follow.
 * The reset-skills caption is added only when resultToResetSkills is Success. All captions come
 * from the SHAP sheet.
 */
using SolteRex;
using UnityEngine;

public class ClassUpResultPanel : MonoBehaviour
{
	[SerializeField]
	private UISysFontLabel _labelText;
	[SerializeField]
	private ClassIcon _classIcon;

	private enum ClassUpResultCaptionType
	{
		ChangedClassName,
		RisingStatus,
		LearnSkill,
		SkillLevel,
		ResetLearnedSkills,
	}

	/// <summary>
	/// The message ids do not follow enum order. For example, RisingStatus reads (71, 1, 3), while
	/// LearnSkill reads (71, 1, 1).
	/// </summary>
	private static readonly System.Collections.Generic.Dictionary<ValueWrapper<ClassUpResultCaptionType>, MessageDataId> _Captions = new System.Collections.Generic.Dictionary<ValueWrapper<ClassUpResultCaptionType>, MessageDataId>
	{
		{ ClassUpResultCaptionType.ChangedClassName	, new MessageDataId(71, 1, 0) },
		{ ClassUpResultCaptionType.RisingStatus	    , new MessageDataId(71, 1, 3) },
		{ ClassUpResultCaptionType.LearnSkill	    , new MessageDataId(71, 1, 1) },
		{ ClassUpResultCaptionType.SkillLevel	    , new MessageDataId(71, 1, 2) },
		{ ClassUpResultCaptionType.ResetLearnedSkills, new MessageDataId(71, 1, 4) },
	};

	public void SetUp(GmsvResponseChangingToHigherClass result)
	{
		var afterClasss		= result.afterClass;
		// Any result other than Success leaves the reset caption out.
		var isResetSkills	= result.resultToResetSkills == ResultToResetSkills.Success;
		
		var sheet1 = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SHAP);
		var contents = new System.Collections.Generic.List<string>
		{
			sheet1.GetString(_Captions[ClassUpResultCaptionType.RisingStatus]),
			sheet1.GetString(_Captions[ClassUpResultCaptionType.LearnSkill]),
			sheet1.GetString(_Captions[ClassUpResultCaptionType.SkillLevel]),
		};

		if (isResetSkills)
		{
			contents.Add(sheet1.GetString(_Captions[ClassUpResultCaptionType.ResetLearnedSkills]));
		}

		// The caption is a format string that takes the display name as its single argument. The
		// newline separates it from the lines below.
		var item1 = string.Format(sheet1.GetString(_Captions[ClassUpResultCaptionType.ChangedClassName]), afterClasss.ToDisplayName()) + System.Environment.NewLine;

		// Gives five lines when skills were reset and four otherwise, with no trailing newline.
		_labelText.Text = item1 + string.Join(System.Environment.NewLine, contents.ToArray());

		_classIcon.ClassType = afterClasss;
	}
}
