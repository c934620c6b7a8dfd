/*
 * Kinds of new token request, Rebind, Salvage and Create, valued 0 to 2.
 */
namespace SolteRex
{
    public enum NewTokenRequestTypeKind
    {
        Rebind,
        Salvage,
        Create,
    }
}
