/*
 * Animation ids start with Stand at 0; None is -1, and KnockUpStand, at 12, follows Num.
 */
namespace SolteRex
{
    public enum e_Animation
    {
        None = -1,
        Stand,
        Idle,
        Walk,
        Run,
        Damage,
        KnockBack,
        Stun,
        Dead,
        Dead1,
        Revive,
        DirectId,
        Num,
        KnockUpStand,
    }
}
