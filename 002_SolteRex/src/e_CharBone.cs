/*
 * Character bone indices run from 0 to 23; NUM, at 24, counts the bones before it.
 */
namespace SolteRex
{
    public enum e_CharBone
    {
        ROOT_T,
        ROOT_S,
        HIP,
        WAST,
        CHST,
        NECK,
        HEAD,
        L_SHOL,
        L_UARM,
        L_DARM,
        L_HAND,
        L_WEP,
        R_SHOL,
        R_UARM,
        R_DARM,
        R_HAND,
        R_WEP,
        L_ULEG,
        L_DLEG,
        L_FOOT,
        R_ULEG,
        R_DLEG,
        R_FOOT,
        GAGE,
        NUM,
        /// <summary>
        /// CENTER through upperbody take the values 25 to 29, beyond NUM.
        /// </summary>
        CENTER,
        CENTER_CENTER,
        NAME_3,
        burnParticlePoint,
        upperbody,
    }
}
