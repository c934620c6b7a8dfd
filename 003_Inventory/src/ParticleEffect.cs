/*
 * Component that emits and animates billboard particles for one effect instance. StartPlay,
 * reached through the nested Wrapper, places or parents the object, picks the source data and a
 * renderer by layer, optionally fires a linked sound, and sets `playing`. Each Update then adds at
 * most one Grain when its spawn time arrives, advances every grain, pushes it to the renderer and
 * drops expired ones. When emission has ended and no grains remain, StopPlay clears `playing` and
 * calls OnStopped once.
 */
using UnityEngine;
using System.Collections.Generic;
using Aiming.IteratorTasks;
using SolteRex;

/// <summary>
/// ビルボードを射出する機能
/// </summary>
public partial class ParticleEffect : MonoBehaviour
{
    /// <summary>
    /// 再生を終了したときに呼ぶコールバック
    /// </summary>
    public System.Action<ParticleEffect> OnStopped
    {
        get;
        private set;
    }
    
    /// <summary>
    /// 粒に特化したビルボード描画機能
    /// </summary>
    public BillboardRenderer Renderer
    {
        get;
        private set;
    }
    
    /// <summary>
    /// ビルボードの見た目やアニメーション情報
    /// </summary>
    public BillboardAnimation AnimationSrc
    {
        get;
        private set;
    }

    public ParticleEffectSrc EffectSrc
    {
        get;
        private set;
    }

    /// <summary>
    /// 自分に関連するモデル
    /// </summary>
    public CharShape Shape
    {
        get;
        private set;
    }
    
    private float startedTime;
    private float nextGenerateTime;
    private int generatedCount;
    private FourCC currentAnimationId;
    private List<Grain> particles = new List<Grain>();
    private bool playing;

    private void Update() {
        if (!playing) {
            return;
        }

        // Play ends only when the emission quota is used up and every grain has disappeared, so
        // the last grains finish their lifetimes first.
        if (particles.Count == 0 && EffectSrc.GenerateCount <= generatedCount) {
            this.StopPlay();
            return;
        }

        //自分が持っている三次元モデルが呼ばれていなければ打ち止めにする
        if (Shape!=null && !Shape.gameObject.activeSelf
            || EffectSrc.LoopType == AnimationLoopType.LoopDuringAnimation && (Shape == null || Shape.AnimationId != currentAnimationId)) {
            // Maxing the count stops further spawning but keeps existing grains. This happens when
            // the bound model is hidden, or, for LoopDuringAnimation, when the model is missing or
            // its animation has changed since StartPlay.
            generatedCount = EffectSrc.GenerateCount;
        }

        float currentTime = Time.time - startedTime;
        
        //次の粒の発生時間になっていたら追加する
        if (nextGenerateTime < currentTime && generatedCount < EffectSrc.GenerateCount) {
            nextGenerateTime += EffectSrc.GenerateSpan;
            // A BindLocal grain gets no transform, so its position and direction are stored
            // relative to this object; the other modes store world values taken from this
            // transform at spawn time.
            particles.Add(new Grain(
                EffectSrc,
                AnimationSrc,
                EffectSrc.BindType == HierarchyBindType.BindLocal ? null : this.transform
                ));
            //常時出し続けている場合は発生カウンタが止まるので
            if(EffectSrc.LoopType == AnimationLoopType.NoLoop){
                ++generatedCount;
            }
        }
        
        for (int i=0;i<particles.Count;i++) {
            // The parent argument is the reverse of the one used at creation: only BindLocal
            // grains are drawn relative to this transform.
            particles[i].Animate(EffectSrc.BindType!=HierarchyBindType.BindLocal? null: this.transform,Renderer);
        }
        //消えた粒を削除
        particles.RemoveAll(p=>p.Disappeared);
    }

    private void StartPlay(System.Action<ParticleEffect> onStopped, ParticleEffectSrc src, CharShape shape, Transform tr, Vector3 pos, EffectPlayDetail playDetail) {

        this.Shape = shape;
        OnStopped = onStopped;
        if (shape != null) {
            // A bound model overrides tr with its bone transform.
            tr = shape.GetTransform(src.Bone);
            currentAnimationId = shape.AnimationId;
        }

        if (tr != null) {
            // DontBind copies the pose once; the other bind types parent to tr with a reset local
            // pose, so the effect follows it.
            if (src.BindType == HierarchyBindType.DontBind) {
                transform.position = tr.position;
                transform.rotation = tr.rotation;
            } else {
                transform.parent = tr;
                transform.localRotation = Quaternion.identity;
                transform.localPosition = Vector3.zero;
                transform.localScale = Vector3.one;
            }
        } else {
            transform.position = pos;
        }

        EffectSrc = src;
        AnimationSrc = BillboardEffectLoader.Instance.Animations.GetOrDefault(src.BillboardId);
        var gen = EffectGenerator.Instance.GetGenerator(src.BillboardId) as BillboardEffectGenerator;
        var factory = BillboardRendererFactory.Instance;
        // UI effects use the UI-layer renderer; otherwise the renderer matches the model's layer,
        // then the target's layer, and falls back to the generator's own renderer.
        this.Renderer
            = !src.IsUseUICamera ? (shape != null ? factory.FindOrCreate(shape.gameObject.layer, gen.Renderer) : tr != null ? factory.FindOrCreate(tr.gameObject.layer, gen.Renderer) : gen.Renderer)
            : factory.FindOrCreate(BillboardEffectGenerator.UI_LAYER, gen.Renderer);
        
        //初期化
        startedTime = Time.time;
        generatedCount = 0;

        // A sound plays along with the particles only when the sound id is non-zero.
        if(src.SoundEffectId.Value != MulId.Zero.Value){
            EffectGenerator.Instance.Play(src.SoundEffectId, this.transform, playDetail);
        }
        this.playing = true;
    }
    private void StopPlay() {
        // The flag keeps OnStopped from being called twice.
        if(this.playing){
            this.playing = false;
            OnStopped(this);
        }
    }
    private bool IsPlaying() {
        return this.playing;
    }

    /// <summary>
    /// 射出された一粒分の状態
    /// </summary>
    private class Grain
    {
        private ParticleEffectSrc particleSrc;
        private BillboardAnimation billboardSrc;
        private int angle;
        private int animationIndex;
        private float startedTime;
        private float frameStartedTime;
        private float durationTime;
        private Vector3 position;
        private Vector3 speed;

        /// <summary>
        /// 寿命が尽きたかどうか
        /// </summary>
        public bool Disappeared
        {
            get;
            private set;
        }

        /// <summary>
        /// tr is null for BindLocal, which gives a local offset from zero and forward as the base
        /// direction.
        /// </summary>
        public Grain(ParticleEffectSrc particleSrc, BillboardAnimation billboardSrc, Transform tr) {
            Disappeared = false;
            this.particleSrc = particleSrc;
            this.billboardSrc = billboardSrc;
            angle = 0;
            animationIndex = 0;
            startedTime = Time.time;
            frameStartedTime = 0f;
            // The jitter is symmetric; a jitter of 2 adds between -1 and 1.
            durationTime = particleSrc.DurationTime + RandRange(particleSrc.DurationTimeJitter);

            var basePosition = tr != null ? tr.position : Vector3.zero;
            position = basePosition + new Vector3(
                RandRange(particleSrc.GenerationPositionJitter),
                RandRange(particleSrc.GenerationPositionJitter),
                RandRange(particleSrc.GenerationPositionJitter));

            var direction = (!particleSrc.IgnoreAngle && tr != null) ? tr.forward : Vector3.forward;
            // The direction is tilted by a random pitch and yaw within the min and max angles,
            // then scaled by a random speed.
            speed = Quaternion.Euler(
                Random.Range(particleSrc.MinAngle.x, particleSrc.MaxAngle.x),
                Random.Range(particleSrc.MinAngle.y, particleSrc.MaxAngle.y),
                0f) * direction * Random.Range(particleSrc.MinSpeed, particleSrc.MaxSpeed);
        }

        private float RandRange(float range) {
            return Random.Range(-range * 0.5f, range * 0.5f);
        }

        public void Animate(Transform parent, BillboardRenderer renderer) {
            float deltaTime = Time.deltaTime;
            float elapsed = Time.time - startedTime;

            speed += particleSrc.Accel * deltaTime;
            // Damping removes the fraction SpeedDamping*deltaTime of the speed each frame; for
            // example, 2 at 0.016 s removes 3.2%.
            speed -= speed * (particleSrc.SpeedDamping * deltaTime);
            position += speed * deltaTime;
            // The rotation grows with age and is truncated to an integer.
            angle = (int)(billboardSrc.Rotate * elapsed);

            //コマ送り
            if (animationIndex >= 0 && billboardSrc.Frames[animationIndex].Time < elapsed - frameStartedTime) {
                animationIndex++;
                if (billboardSrc.Frames.Length <= animationIndex) {
                    animationIndex = billboardSrc.LoopType == AnimationLoopType.NoLoop ? -1 : 0;
                }
                frameStartedTime = elapsed;
            }

            if (animationIndex < 0 || durationTime < elapsed) {
                Disappeared = true;
                return;
            }

            var frame = billboardSrc.Frames[animationIndex];
            float rate = elapsed / durationTime;

            Color color = frame.Color;
            // Alpha stays at StartAlpha until StartFadeAlphaTime of the lifetime, then lerps
            // toward EndAlpha; with a fade time of 0.5 and a rate of 0.75, it is halfway.
            color.a *= particleSrc.StartFadeAlphaTime < rate
                ? Mathf.Lerp(particleSrc.StartAlpha, particleSrc.EndAlpha, (rate - particleSrc.StartFadeAlphaTime) / (1f - particleSrc.StartFadeAlphaTime))
                : particleSrc.StartAlpha;

            // This test is the same as comparing rate with StartFadeSizeTime; the billboard size
            // is scaled from StartSize toward EndSize.
            Vector2 size = billboardSrc.Size * (particleSrc.StartFadeSizeTime * durationTime < elapsed
                ? Mathf.Lerp(particleSrc.StartSize, particleSrc.EndSize, (rate - particleSrc.StartFadeSizeTime) / (1f - particleSrc.StartFadeSizeTime))
                : particleSrc.StartSize);

            // A null parent means the position is already in world space; IgnoreAngle adds only
            // the parent's position, otherwise the parent's rotation and scale also apply.
            Vector3 drawPosition = parent == null
                ? position
                : particleSrc.IgnoreAngle ? parent.position + position : parent.TransformPoint(position);

            renderer.Push(billboardSrc.Origin, drawPosition, color, frame.Uv, angle, size);
        }
    }
}
