/*
 * Movement states where Num equals 7; StepBack follows it as 8.
 */
namespace SolteRex
{
    public enum e_MoveType
    {
        Stop,
        Walk,
        Run,
        Lock,
        Knockback,
        Warp,
        Blow,
        Num,
        StepBack,
    }
}
