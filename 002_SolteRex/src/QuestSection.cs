/*
 * Quest sections Normal through Main, valued 0 to 4 in order.
 */
namespace SolteRex
{
    public enum QuestSection
    {
        Normal,
        Tutorial,
        Event,
        Daily,
        Main,
    }
}
