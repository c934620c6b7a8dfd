/*
 * Reads the model effect table and builds a generator whose effects are keyed by id, each with no
 * mesh yet. It registers that generator with the shared EffectGenerator for every id. Generator
 * stays null until the read succeeds. The global load task and the loading flag are released in
 * finally.
 */
using System.Collections;
using System.Linq;
using SolteRex;

public sealed partial class ModelEffectLoader
{
    /// <summary>
    /// 読み込んだモデルエフェクトを出す生成器(読み込み前は null)
    /// </summary>
    public ModelEffectGenerator Generator { get; private set; }

    /// <summary>
    /// モデルエフェクトの表を読む(同じ ID が二つあると例外)。メッシュは再生するときに ModelCache から読む。
    /// </summary>
    IEnumerator DoLoad()
    {
        this.loading = true;
        var bundle = EnterTableBundle();
        try
        {
            yield return bundle.Wait();
            var header = ReadTable(bundle, t_ModelEffectHeader.Unpack);
            this.Generator = new ModelEffectGenerator
            {
                _effects = header.m_aModelEffect.ToDictionary(x => x.m_mId, x => new ModelEffectSrc(x, null)),
            };
            EffectGenerator.Instance.AddGenerator(this.Generator._effects.Keys, this.Generator);
        }
        finally
        {
            AssetBundleLoader.Instance.LeaveGlobalLoadTask();
            this.loading = false;
        }
    }
}
