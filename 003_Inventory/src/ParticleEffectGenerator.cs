/*
 * Factory that spawns ParticleEffect instances for effect ids. Both the play-level lookup and
 * GenerateEffect read ParticleEffectLoader. GenerateEffect first replaces the id with one adjusted
 * to the model's scale, then creates a child ParticleEffect under the shared particle root, named
 * after that id. It wraps the effect with a stop callback that destroys its GameObject. Play
 * returns null and plays nothing when debug switches disable particles.
 */
using UnityEngine;
using System;

using Aiming.IteratorTasks;
using Garvoria;
using Garvoria.EffectX;
using SolteRex;

public class ParticleEffectGenerator : IEffectGenerator
{
    /// <summary>
    /// An ID with no loaded source is reported as EffectOff so callers can skip it.
    /// </summary>
    e_EffectPlayLevel IEffectGenerator.GetEffectPlayLevelLowerBound(EffectId id, EffectPlayDetail playDetail) {
        var src = ParticleEffectLoader.Instance.Get(id);
        if(src == null){
            return e_EffectPlayLevel.EffectOff;
        }
        return EffectQualitySetting.GetEffectPlayLevel(src.QualitySetting, playDetail);
    }

    /// <summary>
    /// エフェクトを生成する
    /// </summary>
    private ParticleEffect.Wrapper GenerateEffect(EffectId id, CharShape shape, Transform tr, Vector3 pos, EffectPlayDetail playDetail)
    {
        // The adjusted id is used both for the child object's name and for the source lookup.
        id = EffectGenerator.AdjustEffectIdByModelScale<ParticleEffectSrc>(ParticleEffectLoader.Instance.SrcTable, id, shape);

        return new ParticleEffect.Wrapper(
            EffectRootObject.ParticleEffect.AddChild<ParticleEffect>(id.ToString()),
            e=>UnityEngine.Object.Destroy(e.gameObject),
            ParticleEffectLoader.Instance.Get(id),
            shape,
            tr,
            pos,
            playDetail
        );
    }

    public IEffectPlayer Play(EffectId id, EffectPlayPosition position, EffectPlayDetail playDetail) {
        if(!CDebugCommandMgr.ParticleSwitch) {
            return null;
        }
        if(CDebugCommandMgr.InvisibleEffect == CDebugCommandMgr.InvisibleEffectLevel.Generator) {
            return null;
        }
        return this.GenerateEffect(id, position.CharShape, position.Transform, position.Vector3, playDetail);
    }
}
