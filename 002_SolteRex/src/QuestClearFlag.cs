/*
 * Quest clear flags; only Tutorial1, set explicitly to 0, is defined.
 */
namespace SolteRex
{
    public enum QuestClearFlag
    {
        Tutorial1 = 0,
    }
}
