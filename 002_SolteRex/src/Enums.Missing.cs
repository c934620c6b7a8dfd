// Enums that the Boxers and the messages use and no file declared. Each travels as an int
// ((int)x / (E)o.UnboxInt()); the members are those the code names.
namespace SolteRex
{
	public enum AcceptQuestResult
	{
		Accepted,
	}

	public enum AbandonQuestResult
	{
		Accepted,
	}

	public enum ReceiveQuestRewardResult
	{
		Accepted,
	}

	public enum TutorialCompletionReport
	{
		TUTORIAL_COMPLETION_REPORT_ST,
	}

	public enum QuestConditionalCategory
	{
	}

	[System.Flags]
	public enum PlayerFlag
	{
	}

	public enum CheckingToAllowCharDeleteResult
	{
		Success,
	}

	public enum GachaWindowTabKind
	{
		Normal,
	}

	public enum e_BattleUIWidgetType
	{
		ANCHOR,
		BAR,
		COUNT_DOWN,
		ICON,
		ITEM,
		SKILL,
		TEXT,
		TIMER,
	}

	public enum SelectAccountErrorCode
	{
		NoSuchToken,
	}

	public enum e_AiMode
	{
		NO_TARGET,
		BOX_OBJECT,
	}

	[System.Flags]
	public enum DayOfWeekMask
	{
	}
}
