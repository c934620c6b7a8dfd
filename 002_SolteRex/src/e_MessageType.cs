/*
 * Four message kinds numbered 0 to 3; Item is the default zero.
 */
namespace SolteRex
{
    public enum e_MessageType
    {
        Item,
        Skill,
        System,
        BattleLog
    }
}
