/*
 * Adds a bonus to per-hand attack when the right and left items match a combination attack found
 * by CombinationAttackLoader, scaling it by the player's current Str, Dex and Int; with no match
 * the status is left untouched.
 */
using SolteRex;

internal static class CombinationAttackApplier
{
    public static void AffectCombinationAttack(this PlayerStatus status,
        ItemInstance rightWeapon, ItemInstance leftWeapon, ItemInstance SelectedWeapon = null)
    {
        var foundAttack = CombinationAttackLoader.Instance.FindByWeapon(rightWeapon, leftWeapon);
        if (foundAttack == null)
            return;

        // K is the weighted stat sum; for example, StrK 0.5 with Str 20, plus DexK 1 with Dex 10,
        // plus IntK 0, gives K = 20, which is added equally to min and max.
        var K = foundAttack.StrK * status[e_CharStatus.Str] + foundAttack.DexK * status[e_CharStatus.Dex] + foundAttack.IntK * status[e_CharStatus.Int];

        var bRightWeapon = (rightWeapon != null && rightWeapon.SrcData.IsWeapon);
        if (bRightWeapon)
        {
            status[e_CharStatus.AtkMinRight] += K;
            status[e_CharStatus.AtkMaxRight] += K;
        }

        var bLeftWeapon = (leftWeapon != null && leftWeapon.SrcData.IsWeapon);
        if (bLeftWeapon)
        {
            if (SelectedWeapon != null && SelectedWeapon.SrcData.IsWeapon)
            {
                // Both left slots at zero means nothing has filled them yet, so they are seeded
                // from the selected weapon's base attack plus K.
                if (status[e_CharStatus.AtkMinLeft] == 0 && status[e_CharStatus.AtkMaxLeft] == 0)
                {
                    status[e_CharStatus.AtkMinLeft] = SelectedWeapon.SrcData.AtkMin + K;
                    status[e_CharStatus.AtkMaxLeft] = SelectedWeapon.SrcData.AtkMax + K;
                }
                else
                {
                    status[e_CharStatus.AtkMinLeft] += K;
                    status[e_CharStatus.AtkMaxLeft] += K;
                }               
            }
            else
            {
                status[e_CharStatus.AtkMinLeft] += K;
                status[e_CharStatus.AtkMaxLeft] += K;
            }
        }
    }
}
