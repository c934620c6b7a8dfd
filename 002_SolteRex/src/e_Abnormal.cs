/*
 * Abnormal states Abnormal_0 to Abnormal_6 span 1 to 7; Abnormal_Stun shares 4 with Abnormal_3.
 */
namespace SolteRex
{
    public enum e_Abnormal
    {
        None,
        Top,
        Abnormal_0 = 1,
        Abnormal_1,
        Abnormal_2,
        Abnormal_3,
        Abnormal_Stun = 4,
        Abnormal_4 = 5,
        Abnormal_5,
        Abnormal_6,
        Num = 8,
    }
}
