/*
 * Trigger kinds 0 to 2, with Normal as the default.
 */
namespace SolteRex
{
    public enum e_SkillTriggerType
    {
        Normal,
        Link,
        Counter
    }
}
