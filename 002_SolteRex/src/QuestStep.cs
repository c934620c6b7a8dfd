/*
 * Quest steps written in hex; Step1 is 0 and Step3 is 2.
 */
namespace SolteRex
{
    public enum QuestStep
    {
        Step1 = 0x0,
        Step2 = 0x1,
        Step3 = 0x2,
    }
}
