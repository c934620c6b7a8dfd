/*
 * Portal codes numbered 0 to 5, where None is the default zero.
 */
namespace SolteRex
{
    public enum e_PortalCode
    {
        None,
        Twitter,
        Facebook,
        AimingSmartict,
        Google,
        EDEN,
    }
}
