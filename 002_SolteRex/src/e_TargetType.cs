/*
 * Targets numbered 0 to 17, with Num as 18; the values run in sequence and are not bit flags, so
 * combining them with | does not build a set.
 */
namespace SolteRex
{
    public enum e_TargetType
    {
        Self,
        Friend,
        Enemy,
        All,
        Target,
        Allied,
        NotSelf,
        /// <summary>
        /// The Hide, Summon and NotObject groups each run Enemy, Friend, All, at 7-9, 10-12 and
        /// 15-17.
        /// </summary>
        HideEnemy,
        HideFriend,
        HideAll,
        SummonEnemy,
        SummonFriend,
        SummonAll,
        SummonMine,
        HitChar,
        NotObjectEnemy,
        NotObjectFriend,
        NotObjectAll,
        Num
    }
}
