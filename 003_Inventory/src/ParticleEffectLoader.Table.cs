/*
 * Reads the particle effect table and indexes its entries by id. It registers one shared
 * ParticleEffectGenerator with EffectGenerator for all of those ids. The loading flag and the
 * global load task are released in finally.
 */
using System.Collections;
using System.Linq;
using SolteRex;

public sealed partial class ParticleEffectLoader
{
    /// <summary>
    /// パーティクルエフェクトの表を読む(同じ ID が二つあると例外)。
    /// </summary>
    IEnumerator DoLoad()
    {
        this.loading = true;
        var bundle = EnterTableBundle();
        try
        {
            yield return bundle.Wait();
            var header = ReadTable(bundle, t_ParticleEffectHeader.Unpack);
            this.table = header.m_aParticleEffect.ToDictionary(x => x.m_id, x => new ParticleEffectSrc(x));
            EffectGenerator.Instance.AddGenerator(this.table.Keys, new ParticleEffectGenerator());
        }
        finally
        {
            AssetBundleLoader.Instance.LeaveGlobalLoadTask();
            this.loading = false;
        }
    }
}
