/*
 * Handle returned to effect callers for one ParticleEffect. The constructor records the effect id
 * and play details, then starts playback with a stop callback that clears EffectObject before
 * forwarding to onStopped. After that callback, StopPlay does nothing, IsPlaying returns false,
 * and the interface view of EffectObject yields null instead of touching a GameObject the caller's
 * callback may destroy.
 */
using System;
using UnityEngine;
using SolteRex;

public partial class ParticleEffect
{
    /// <summary>
    /// ラップ用クラスを作る
    /// </summary>
    public class Wrapper : IEffectPlayer
    {
        public ParticleEffect EffectObject
        {
            get;
            private set;
        }

        public EffectId Id {
            get;
            private set;
        }

        public EffectPlayDetail PlayDetail {
            get;
            private set;
        }

        GameObject IEffectPlayer.EffectObject {
            get {
                return this.EffectObject != null ? this.EffectObject.gameObject : null;
            }
        }
        
        #region constructor
        
        /// <summary>
        /// 新しくラッパーを作る
        /// </summary>
        public Wrapper(ParticleEffect obj, Action<ParticleEffect> onStopped, ParticleEffectSrc src, CharShape bindShape, Transform bindTransform, Vector3 pos, EffectPlayDetail playDetail)
        {
            EffectObject = obj;
            Id = src.Id;
            PlayDetail = playDetail;
            // StartPlay is private to ParticleEffect but reachable from this nested class.
            obj.StartPlay(o =>
            {
                //ParticleEffectのnull参照を防ぐ
                this.EffectObject = null;
                onStopped(o);
            }, src, bindShape, bindTransform, pos, PlayDetail);
        }
        
        #endregion constructor
        
        public void StopPlay() {
            if(this.EffectObject != null){
                this.EffectObject.StopPlay();
            }
        }

        public bool IsPlaying() {
            return (this.EffectObject != null) && this.EffectObject.IsPlaying();
        }
    }
}
