using System.Linq;
using SolteRex;

public static partial class ShippedTables
{
	/// <summary>Quests 1 to 3 (the treasure tutorial's the last, TutorialConfig.treasureBoxQuest), normal ones, of ids (1, 1, no + 1), each
	/// named and commented by its id (QEST, QESC), with a condition of no briefing for each state it is in (accepted, cleared, ended).</summary>
	public static CQuestDataHeaderCli Quests()
	{
		return new CQuestDataHeaderCli { questData = Enumerable.Range(1, 3).Select(no => new CQuestDataCli { questId = new QuestId(1, 1, (uint)no + 1), questNo = new QuestNo((ushort)no),
			commentId = new MessageDataId(1, 1, (uint)no + 1), arrayConditionalData = Enumerable.Range(0, 3).Select(_ => new CQuestConditionalData()).ToArray() }).ToArray() };
	}
}
