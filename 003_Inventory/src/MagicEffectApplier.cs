/*
 * Applies magic-effect modifiers to player stats and lists which effects touch a given stat. Both
 * methods read the same affect tables: the shared Pair map always, plus PairRight and PairLeft
 * only for the hands that apply, each mapping a stat to the magic effects that modify it.
 */
using SolteRex;
using System.Collections.Generic;

internal static class MagicEffectApplier
{
    public static void AffectMagicEffect(this PlayerStatus status, CMagicEffectBuffer buffer, ItemInstance rightWeapon, ItemInstance leftWeapon)
    {
        List<MultiMap<ValueWrapper<e_CharStatus>, e_MagicEffect>> calcMaps = new List<MultiMap<ValueWrapper<e_CharStatus>, e_MagicEffect>>();
        calcMaps.Add(status.affectTable.Pair);

        // A hand counts as present only when its item is non-null; otherwise PairRight or PairLeft
        // is skipped.
        bool bRightWeapon = (rightWeapon != null);
        bool bLeftWeapon = (leftWeapon != null);

        if (bRightWeapon)
        {
            calcMaps.Add(status.affectTable.PairRight);
        }
        if (bLeftWeapon)
        {
            calcMaps.Add(status.affectTable.PairLeft);
        }

        // Dual here means a right item that is not two-handed and a left item that is not a
        // shield; when true, every mapped stat is modified, including the left-hand ones.
        var bDualWeapon = rightWeapon != null && !rightWeapon.SrcData.IsTwoHandedWeapon && leftWeapon != null && !leftWeapon.SrcData.IsShield;

        foreach (var pairMap in calcMaps)
        {
            foreach (var key in pairMap.Keys)
            {
                // Effects mapped to one stat are summed from the buffer into a zeroed accumulator,
                // then Calced applies the total to the stat's current value.
                var found = new CMagicEffectBuffer.One(0, 0, 0, 0);
                foreach (var valueField in pairMap[key])
                {
                    found.Add(buffer.Get(valueField));
                }

                var charStatus = (e_CharStatus)key;
                if (bDualWeapon)
                {
                    status[charStatus] = found.Calced(status[charStatus]);                    
                    continue;    
                                    
                }
                // Without dual wielding, left-hand stats (attack, attribute attack AttrAtkMaxLeft
                // to AttrAtkMinLeft+4, and critical) are left unchanged by magic effects.
                if (charStatus != e_CharStatus.AtkMaxLeft &&
                    charStatus != e_CharStatus.AtkMinLeft &&
                    (charStatus < e_CharStatus.AttrAtkMaxLeft || charStatus > e_CharStatus.AttrAtkMinLeft + 4) &&
                    charStatus != e_CharStatus.CriticalLeft)
                {
                    status[charStatus] = found.Calced(status[charStatus]);
                }                
            }
        }
    }

    /// <summary>
    /// 해당 스테이터스에 영향을 미치는 매직이펙트를 리턴한다.
    /// </summary>
    /// <param name="status"></param>
    /// <param name="magics"></param>
    /// <param name="eChar"></param>
    /// <param name="bAffectRight"></param>
    /// <param name="bAffectLeft"></param>
    public static void GetAffectedMagicEffect(this PlayerStatus status, List<e_MagicEffect> magics, e_CharStatus eChar, bool bAffectRight, bool bAffectLeft)
    {
        List<MultiMap<ValueWrapper<e_CharStatus>, e_MagicEffect>> calcMaps = new List<MultiMap<ValueWrapper<e_CharStatus>, e_MagicEffect>>();
        calcMaps.Add(status.affectTable.Pair);
        if (bAffectRight)
        {
            calcMaps.Add(status.affectTable.PairRight);
        }
        if (bAffectLeft)
        {
            calcMaps.Add(status.affectTable.PairLeft);
        }
        foreach (var pairMap in calcMaps)
        {
            List<e_MagicEffect> list;
            // Matching effects are appended without clearing magics or removing duplicates, so an
            // effect mapped in several tables appears once per table; a stat missing from a table
            // adds nothing.
            if (pairMap.TryGetValue((ValueWrapper<e_CharStatus>)eChar, out list))
            {
                magics.AddRange(list);
            }
        }
    }
}
