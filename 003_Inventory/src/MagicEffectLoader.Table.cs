/*
 * Loads the magic effect table bundle and fills six lookup tables from its header, setting loading
 * around the work. The finally block releases the global load task and clears loading even when
 * reading throws or a duplicate key does, so the loader never stays busy.
 */
using System.Collections;
using System.Linq;
using SolteRex;

public sealed partial class MagicEffectLoader
{
    /// <summary>
    /// 魔法効果・熟練度の対象・サブ装備の効果の幅・スキルごとの効果の幅の表を読む
    /// (同じ ID が二つあると例外)。
    /// </summary>
    IEnumerator DoLoad()
    {
        this.loading = true;
        var bundle = EnterTableBundle();
        try
        {
            yield return bundle.Wait();
            var header = ReadTable(bundle, t_MagicEffectCliHeader.Unpack);
            this.table = header.m_aData.ToDictionary(x => x.m_id, x => new MagicEffectSrc(x));
            this.showPercentTable = header.m_aShowPercent.ToDictionary(x => x.m_magicEffect.AsReferenceType(), x => x.m_showPercent.AsReferenceType());
            this.masteryTargetTable = header.m_masteryTargets.ToDictionary(x => x.id, x => new MasteryTargetSrc(x));
            this.subEquipEffectRangeTable = header.m_subEquipMagicEffectRanges.ToDictionary(x => x.magicEffect.AsReferenceType(), x => new SubEquipMagicEffectRangeSrc(x));
            this.subEquipMasteryTargetRangeTable = header.m_subEquipMasteryTargetRanges.ToDictionary(x => x.id, x => new SubEquipMasteryTargetRangeSrc(x));
            // Grouped by id first, then keyed by magic effect. Two rows with id 5 and different
            // effects give one outer key 5 holding two entries. The same id with the same effect
            // twice throws.
            this.skillTargetRangeTable = header.m_skillTargetRanges
                .GroupBy(x => x.id)
                .ToDictionary(g => g.Key, g => g.ToDictionary(x => x.magicEffect.AsReferenceType(), x => x));
        }
        finally
        {
            AssetBundleLoader.Instance.LeaveGlobalLoadTask();
            this.loading = false;
        }
    }
}
