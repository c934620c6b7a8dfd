/*
 * Represents one character in the scene as a CharShape model on its own GameObject, and turns
 * server messages into what that model shows. Init sets up the model, status and position. It
 * defers applying the status data and calling the load callback until an asynchronous shape load
 * finishes in DoSetShape and OnFinishedSetShape. Each frame OnUpdate runs ProcessMove, then turns
 * the body and ticks status and timed effects. ProcessMove gives a pending knockback priority,
 * then an anarchy move, then the regular interpolation between PositionFrom and PositionTo. Skill,
 * damage, death and revival messages write the same position and rotation state, and start
 * coroutines on the model.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SolteRex;

/// <summary>
/// Keeps three position values: PositionXZ is where the model is drawn, PositionTo is the current
/// target, and PositionFrom is the walked point. Every handler that teleports the character sets
/// all three, so that ProcessMove finds no leftover movement.
/// </summary>
public abstract class CChar 
{
    /// <summary>
    /// A rotation speed of 0.25, passed as secSpeed to SetBodyAngle by MoveTo and DoKnockbackMove.
    /// </summary>
    private const float RotationLerpSpeed = 1f / 4f;

    /// <summary>
    /// Set in Init to apply the creation statuses and call onLoadComplete. OnFinishedSetShape
    /// invokes it at the end of each pass, and DoSetShape sets it to null only after the last pass.
    /// With a dummy load it is still set on the second pass, so it runs once per pass.
    /// </summary>
    protected Action onSetShapeCompleted;
    /// <summary>
    /// The GameObject first made in Init. After a dummy load it is replaced by the object holding
    /// the real shape, and OnFinishedSetShape destroys the old one.
    /// </summary>
    GameObject characterObject;
    /// <summary>
    /// While this is non-null, ProcessMove hands all movement to it and RecvMoveTo only queues
    /// destinations into it. The processor sets it back to null when the knockback ends.
    /// </summary>
    protected KnockbackProcessor knockbackState;

    /// <summary>
    /// Created by OnRecvGmsvAnarchyStart and dropped on anarchy end or death. ProcessMove runs it
    /// each frame, except while a knockback is active.
    /// </summary>
    protected AnarchyProcessor anarcyState;

    /// <summary>
    /// Set by OnDead and cleared by OnRevival. While it is set, moves, skill motions, reflection
    /// damage, recovery, damage animations and status ticking are skipped.
    /// </summary>
    public bool IsDead { get; private set; }

    /// <summary>
    /// True while the death animation is still playing. WaitForDeadAnimationEnd polls it before
    /// tearing the character down.
    /// </summary>
    protected virtual bool TerminatePending 
    {
        get { return Model.IsDeadAnimation && Model.IsPlaying; }
    }
    
    // common
    protected CChar() { }
    /// <summary>
    /// The protected parameterless constructor skips this, so a derived type that uses it has to
    /// call Init itself.
    /// </summary>
    public CChar(Action<CChar> onLoadComplete, t_AppearCommon appear, GmsvBasicCharStatusChanged basicStatus, GmsvVolatileCharStatusChanged volatileStatus)
    {
        Init(onLoadComplete, appear, basicStatus, volatileStatus);
    }

    /// <summary>
    /// Effect ids played by ShowDamage, one per damage flag. Some come in pairs, chosen by whether
    /// this is an NPC or an enemy of the own player.
    /// </summary>
    private static readonly EffectId effectPlayerBlock = new EffectId(17, 1, 1);
    private static readonly EffectId effectNpcBlock = new EffectId(17, 2, 1);
    private static readonly EffectId effectPlayerInvalidBlock = new EffectId(17, 198, 1);
    private static readonly EffectId effectEnemyInvalidBlock = new EffectId(17, 198, 2);
    private static readonly EffectId effectPlayerInvalidCritical = new EffectId(17, 199, 1);
    private static readonly EffectId effectEnemyInvalidCritical = new EffectId(17, 200, 2);
    private static readonly EffectId effectInvalidAbnormal = new EffectId(17, 200, 1);
    private static readonly EffectId effectReactAbnormalState = new EffectId(17, 210, 1);
   
    /// <summary>
    /// Model must exist before PositionXZ and Name are touched, because both write to its
    /// GameObject and transform. That is why the model is created first and the status updates,
    /// which set Name, are deferred into onSetShapeCompleted.
    /// </summary>
    protected void Init(Action<CChar> onLoadComplete, t_AppearCommon appear, GmsvBasicCharStatusChanged basicStatus, GmsvVolatileCharStatusChanged volatileStatus)
    {
        // Init variables
        Terminated = false;
        Uid = appear.m_uid;
        CharType = (e_CharType)appear.m_eCharType;
        CharGroup = (e_CharGroup)basicStatus.m_charGroup;
        characterObject = new GameObject(Name);
        Model = characterObject.AddComponent<CharShape>();
        Status = new CCharStatus();
        MinimapIcon = default(e_MinimapIcon);
        VisibleMinimapIcon = true;
        _effectsAtSpecifiedTime = new EffectsAtSpecifiedTime();

        // Subscribe events
        onSetShapeCompleted += () => {
            UpdateBasicStatus(basicStatus);
            UpdateVolatileStatus(volatileStatus);
            onLoadComplete(this);
        };
        Model.RenderShadow = true;
        Model.gameObject.AddComponent<SphereCollider>();
        // The angle from the appear data goes through Angle.Ang2Deg and is applied at once, with
        // no lerp.
        SetBodyAngle(Quaternion.Euler(0f, Angle.Ang2Deg(appear.m_angle), 0f), false, 0f);
        // The appear y value maps to world z. All three positions start equal, so the first
        // ProcessMove has nothing to move. Only PositionXZ is ground-adjusted by its setter.
        PositionTo = new Vector3(appear.m_x, 0f, appear.m_y);
        PositionFrom = PositionTo;
        PositionXZ = PositionTo;
    }

    /// <summary>
    /// The coroutine runs on the model, so teardown waits for the death animation even when the
    /// disposal is requested at once.
    /// </summary>
    public virtual void SetDisposable(Action onDisposeCompleted) {
        Model.StartCoroutine(WaitForDeadAnimationEnd(onDisposeCompleted));
    }

    IEnumerator WaitForDeadAnimationEnd(Action onDisposeCompleted)
    {
        // Checked once per frame: the loop yields until IsDeadAnimation or IsPlaying turns false.
        while (TerminatePending)
        {
            // Wait for animation
            yield return null;
        } 
       
        // Calls OnTerminate directly, without setting Terminated; only Terminate sets that flag.
        OnTerminate();
        
        if (onDisposeCompleted != null) onDisposeCompleted();
        MainScene.Instance.DestroyOverheadPanel(OverheadPanel);
        // Destroys whatever Model holds at this point, which after a dummy swap is the object with
        // the real shape.
        UnityEngine.Object.Destroy(Model.gameObject);
    }

    /// <summary>
    /// Clearing knockbackState stops the knockback from moving a dead body. A running anarchy move
    /// is finished and its current position sent before it is dropped. The death motion is picked
    /// at random with an exclusive upper bound. For example, three server motions give an index of
    /// 0, 1 or 2. An empty list picks Dead or Dead1 instead.
    /// </summary>
    public virtual void OnDead(List<string> deathMotions)
    {
        IsDead = true;
        knockbackState = null;

        if (anarcyState != null)
        {
            anarcyState.Finish();
            anarcyState.SendRePosition();
        }
        
        anarcyState = null;

        var aniIds = new List<e_Animation>();
        if (deathMotions.Any() == false) 
        {
            aniIds = new List<e_Animation>() { e_Animation.Dead, e_Animation.Dead1 };
            Model.SetPredefinedAnimation(aniIds[UnityEngine.Random.Range(0, aniIds.Count)], 1f, 0f, true);
        }
        else 
        {
            // Each death motion name from the server is turned into a FourCC animation id.
            Model.SetSpecialDeadAnimation(new FourCC(deathMotions[UnityEngine.Random.Range(0, deathMotions.Count)]), 1f, 0f, true);
        }
    }

    /// <summary>
    /// The revival position is ground-adjusted and written to all three position values. Without
    /// that, ProcessMove would glide the body back from where it died.
    /// </summary>
    public virtual void OnRevival(GmsvSomeoneRevivalNotify param) {
        IsDead = false;

        var newPosition = new Vector3(param.m_x, 0, param.m_y).AdjustYPosByGroundHeight();
        PositionXZ = newPosition;
        PositionTo = newPosition;
        PositionFrom = newPosition;
    }

    /// <summary>
    /// The effect's start and end times are converted to server time through ClockSynchronizer. An
    /// effect whose end is not after the synced server clock is dropped. If MainSystem is missing,
    /// nothing happens. Accepted effects are stored, and OnUpdate hands this character to that
    /// store every frame.
    /// </summary>
    public virtual void OnRecvShowEffectAtSpecifiedTime(GmsvShowEffectAtSpecifiedTime param)
    {
        var mainSystem = MainSystem.Instance; 
        if(mainSystem == null) return;
        
        DateTime now = mainSystem.ClockSynchronizer.ServerClock;
        DateTime startAt = mainSystem.ClockSynchronizer.GetServerTime(param.startedTime);
        DateTime endAt = mainSystem.ClockSynchronizer.GetServerTime(param.endTime);
        if(endAt <= now) return;
        
        _effectsAtSpecifiedTime.SetEffects(param.effectId, startAt, endAt);
    }
    
    /// <summary>
    /// Adds the given effects to the model, tagged with this character's relation to the own
    /// player.
    /// </summary>
    public void ShowEffectsAtSpecifiedTime(IEnumerable<EffectId> effects)
    {
        Model.AddEffects(effects, GetRelationForOwnPlayer());
    }
    
    public void StopEffectsAtSpecifiedTime(IEnumerable<EffectId> effects)
    {
        Model.StopEffects(effects);
    }

    /// <summary>
    /// Plays the server-named animation at speed 1, with no special settings.
    /// </summary>
    public void OnRecvStartToMotion(GmsvStartToMotion param) {
        Model.SetAnimation(new CharShape.AnimationSetting(new FourCC(param.animationId), 1f));
    }

    public e_AttributeKind GetAttackAttributeBySkill(SkillSrc skill) {
        // An explicit attribute wins; otherwise a reference side other than Left picks the right
        // hand attribute and Left picks the left.
        return skill.Attribute != e_AttributeKind.None ? skill.Attribute
             : skill.AttributeReferenceSide != e_Side.Left
             ? RightAttackAttribute
             : LeftAttackAttribute;
    }

    /// <summary>
    /// Applies the same rule as GetAttackAttributeBySkill, but to a single hit's own Attribute and
    /// Side. Each missile can therefore carry its own attribute.
    /// </summary>
    public e_AttributeKind GetAttackAttributeByHitData(SkillHitData hit) {
        return hit.Attribute != e_AttributeKind.None ? hit.Attribute
             : hit.Side != e_Side.Left
             ? RightAttackAttribute
             : LeftAttackAttribute;
    }

    /// <summary>
    /// Dead characters ignore skill motions. The motion runs as a coroutine on the model, so
    /// destroying the model stops it.
    /// </summary>
    public void SkillMotion(SkillId skillId, SkillInstanceId instanceId, Vector3 posBegin, Vector3 posEnd, int angle, int moveAngle, DateTime motionStartTime, DateTime moveTimeBegin, DateTime moveTimeEnd, ISkillPositionMoving moving) {
        if (IsDead) return;
        Model.StartCoroutine(DoSkillMotion(skillId, instanceId, posBegin, posEnd, angle, moveAngle, motionStartTime, moveTimeBegin, moveTimeEnd, moving));
    }

    /// <summary>
    /// IsEnemyForOwnPlayer treats every character as an enemy when there is no own player, so this
    /// returns Enemy in that case, even for the player's own uid.
    /// </summary>
    protected e_EffectOccuredBy GetRelationForOwnPlayer() {
        var effectRange = e_EffectOccuredBy.PartyPlayer;
        // Enemies of the own player get Enemy, the own player OwnPlayer and the rest PartyPlayer.
        if(IsEnemyForOwnPlayer()) effectRange = e_EffectOccuredBy.Enemy;
        else if (COwnPlayerData.Instance.Uid == Uid) effectRange = e_EffectOccuredBy.OwnPlayer;
        return effectRange;
    }

    /// <summary>
    /// Snaps the body to the skill angle and stops at posBegin, then plays the animation and
    /// effects and moves along the skill path in step with the server clock. The left-hand
    /// animation is used only when the skill has one and UsesSkillOnLeftHand is true. A zero
    /// animation id plays no animation.
    /// </summary>
    IEnumerator<object> DoSkillMotion(SkillId skillId, SkillInstanceId instanceId, Vector3 posBegin, Vector3 posEnd, int angle, int moveAngle, DateTime motionStartTime, DateTime moveTimeBegin, DateTime moveTimeEnd, ISkillPositionMoving moving) 
    {
        var rot = Angle.LookRotation(angle);
        SetBodyAngle(rot, false, 0f);
        MoveTo(e_MoveType.Stop, posBegin, posBegin, rot);

        var skill = SkillSrcDataLoader.Instance.Find(skillId);
        var animationId = skill.LeftAnimationId != FourCC.Zero && UsesSkillOnLeftHand ? skill.LeftAnimationId : skill.AnimationId;
        e_AttributeKind attr = GetAttackAttributeBySkill(skill);
        
        if (animationId != FourCC.Zero) {
            Model.SetAnimation(new CharShape.AnimationSetting(animationId, AttackSpeed) { CrossFadeSpeed = 0f, ForceAnimate = true, Attribute = attr, AnimationOccuredBy = GetRelationForOwnPlayer() });
        }

        // The effect and missile coroutine is skipped when the debug invisibility level is User.
        if (CDebugCommandMgr.InvisibleEffect != CDebugCommandMgr.InvisibleEffectLevel.User) 
        {
            if (skill.EffectId.Value != MulId.Zero.Value)
                EffectGenerator.Instance.Play(skill.EffectId, Model, new EffectPlayDetail(attr, GetRelationForOwnPlayer(), e_EffectOccuredBy.Environment));
            Model.StartCoroutine(DoGenerateMissileEffects(skill.HitData, skillId, instanceId, animationId, Model.transform.position, Model.transform.rotation));
        }
        
        var syn = MainSystem.Instance.ClockSynchronizer;

        // Moves the server's offset between motion start and move start onto the local server
        // clock. For example, a move starting 200 ms after the motion gives a startTime 200 ms in
        // the future. elapsedTime is then negative and is clamped to 0 below.
        var startTime = syn.ServerClock + (moveTimeBegin - motionStartTime);
        var span = moveTimeEnd - moveTimeBegin;
        
        var fullSpan = span.TotalMilliseconds;
        var elapsedTime = 0.0;

        // The loop runs only while this skill's animation is still playing and no other move type
        // has started. It also needs either the stiff-time window or the move span, both divided
        // by AttackSpeed, to be still open.
        while (Model.AnimationId == animationId && CurrentMoveType == e_MoveType.Stop && (elapsedTime < skill.StiffTime / AttackSpeed || elapsedTime <= (fullSpan / AttackSpeed))) {
            // k is the fraction of the move span already covered, scaled by AttackSpeed. Example:
            // fullSpan 1000 ms, AttackSpeed 2, elapsed 250 ms gives k = 250*2/1000 = 0.5; elapsed
            // 500 ms gives 1. A zero span skips the division and keeps k
            // at 0.
            double k = fullSpan != 0f ? elapsedTime * AttackSpeed / fullSpan : 0.0;
            if (k < 0.0) k = 0.0;
            // Once k passes 1 the position snaps to posEnd. Before that, the moving strategy turns
            // k into a distance along moveAngle from posBegin.
            var pos = k > 1.0 ? posEnd : (posBegin + Angle.LookVector(moveAngle) * moving.GetMovingRate((float)k));
            PositionXZ = pos;
            PositionTo = pos;
            PositionFrom = pos;

            yield return null;

            elapsedTime = (syn.ServerClock - startTime).TotalMilliseconds;
        }

        // Lands exactly on posEnd, but only if the loop ended by time rather than by another
        // animation or move taking over.
        if (Model.AnimationId == animationId && CurrentMoveType == e_MoveType.Stop) 
        {
            PositionXZ = posEnd;
            PositionTo = posEnd;
            PositionFrom = posEnd;
        }
    }

    /// <summary>
    /// Plays a linked skill's effect and missiles at a ground-adjusted position, without moving or
    /// animating this character. FourCC.Zero lets the missile coroutine run without depending on
    /// this model's animation.
    /// </summary>
    public void LinkSkillMotion(SkillId skillId, SkillInstanceId instanceId, Vector3 pos, int angle) {
        var skill = SkillSrcDataLoader.Instance.Find(skillId);
        e_AttributeKind attr = GetAttackAttributeBySkill(skill);
        pos = pos.AdjustYPosByGroundHeight();

        if (CDebugCommandMgr.InvisibleEffect != CDebugCommandMgr.InvisibleEffectLevel.User) {
            if (skill.EffectId.Value != MulId.Zero.Value)
                EffectGenerator.Instance.Play(skill.EffectId, pos, new EffectPlayDetail(attr, GetRelationForOwnPlayer(), e_EffectOccuredBy.Environment));
            Model.StartCoroutine(DoGenerateMissileEffects(skill.HitData, skillId, instanceId, FourCC.Zero, pos, Angle.LookRotation(angle)));
        }
    }

    /// <summary>
    /// Cancels any skill the own player is using. When the own player is the counter's user, they
    /// are locked until the server clock plus the counter's StiffTime in seconds. The move uses a
    /// linear strategy over the distance from posBegin to posEnd.
    /// </summary>
    public void CounterSkillMotion(COwnPlayer OwnPlayer, CharacterUID userUid, SkillId skillId, SkillInstanceId instanceId, Vector3 posBegin, Vector3 posEnd, int angle, int moveAngle, DateTime motionStartTime, DateTime moveTimeBegin, DateTime moveTimeEnd) {
        if (IsDead) return;

        if (OwnPlayer.currentSkill != null)
            OwnPlayer.currentSkillCancel();

        var counter = SkillSrcDataLoader.Instance.Find(skillId);

        if (OwnPlayer.Uid == userUid) {
            OwnPlayer.counterStiffTime = MainSystem.Instance.ClockSynchronizer.ServerClock.AddSeconds(counter.StiffTime);
        }

        Model.StartCoroutine(DoSkillMotion(skillId, instanceId, posBegin, posEnd, angle, moveAngle, motionStartTime, moveTimeBegin, moveTimeEnd, new SkillPositionLinearMoving(Vector3.Distance(posBegin, posEnd))));
    }

    /// <summary>
    /// Fires each hit's missile once, as soon as its Timing in seconds has passed since the start,
    /// and then nulls that entry. For example, hits timed at 0 and 0.5 fire on the first frame and
    /// about half a second later, and the loop then ends with every entry null. When tied to an
    /// animation, the loop also stops if that animation changes or another move type starts.
    /// </summary>
    IEnumerator<object> DoGenerateMissileEffects(IEnumerable<SkillHitData> hitsSrc, SkillId skillId, SkillInstanceId instanceId, FourCC skillAnimationId, Vector3 basepos, Quaternion baserot) {
        // Under User debug invisibility the coroutine yields one frame and ends, without firing
        // anything.
        if(CDebugCommandMgr.InvisibleEffect == CDebugCommandMgr.InvisibleEffectLevel.User) {
            yield return null;
            yield break;
        }
        
        List<SkillHitData> hits = hitsSrc.ToList();
        var startTime = MainSystem.Instance.ClockSynchronizer.ServerClock;
        var currentTime = startTime;
        while ((skillAnimationId == FourCC.Zero || Model.AnimationId == skillAnimationId && CurrentMoveType == e_MoveType.Stop) && hits.Any(x => x != null)) {
            for (int i = 0; i < hits.Count(); ++i) {
                var hit = hits[i];
                // Already fired entries and hits whose time has not come yet are skipped. The
                // index i is passed to Shoot alongside the instance id.
                if (hit == null || currentTime < startTime.AddSeconds(hit.Timing)) continue;

                switch (hit.Bound.Type) {
                    // Self, around and cross hits spawn at the bound offset with speed 0 and
                    // length -1.
                    case e_HitBoundType.SelfHit:
                    case e_HitBoundType.AroundHit:
                    case e_HitBoundType.CrossHit:
                        if(hit.MissileEffectId.Value != MulId.Zero.Value)
                            MissileGenerator.Instance.Shoot(instanceId, i, hit.MissileEffectId, basepos, baserot, hit.Bound.Offset, 0f, Quaternion.identity, 0f, -1f, GetAttackAttributeByHitData(hit), GetRelationForOwnPlayer());
                        break;
                    default:
                        if (hit.MissileEffectId.Value != MulId.Zero.Value) {
                            // Params[0] is read as the speed, Params[1] as the maximum length and
                            // Params[3] as the y position of the missile.
                            var speed = hit.Bound.Params[0];
                            var maxlength = hit.Bound.Params[1];
                            var ypos = hit.Bound.Params[3];
                            var rot = Angle.LookRotation(hit.Bound.Angle);
                            // The far end point is the current position, plus the rotated bound
                            // offset, plus the maximum length along the character rotation
                            // combined with the bound angle.
                            var lastpos = PositionXZ
                                        + Rotation * (Vector3)hit.Bound.Offset
                                        + Rotation * rot * Vector3.forward * maxlength
                                        ;
                            // Keeps the leading run of grids toward the end point that allow
                            // entering or missile entering, and takes the last of them. If even
                            // the first grid blocks, the result is null and the length becomes 0.
                            // Otherwise the length is the distance from the current position to
                            // that grid's center.
                            var enterablelast = MapGeometry.ListPassingGrids(PositionXZ, lastpos)
                                .TakeWhile(g => {
                                    var info = MainScene.Instance.Geometry.GetGridAt(g.center);
                                    return (info & MapDataGridInfo.IsEnter) != 0 || (info & MapDataGridInfo.IsEnterMissile) != 0;
                                })
                                .LastOrDefault();
                            var length = enterablelast == null ? 0f : (PositionXZ - enterablelast.center).magnitude;
                            MissileGenerator.Instance.Shoot(instanceId, i, hit.MissileEffectId, basepos, baserot, hit.Bound.Offset, ypos, rot, speed, length, GetAttackAttributeByHitData(hit), GetRelationForOwnPlayer());
                        }
                        break;
                }
                hits[i] = null;
            }

            yield return null;
            currentTime = MainSystem.Instance.ClockSynchronizer.ServerClock;
        }
    }

    /// <summary>
    /// Derived types override this to make DoSkillMotion prefer a skill's LeftAnimationId.
    /// </summary>
    protected virtual bool UsesSkillOnLeftHand { get { return false; } }

    /// <summary>
    /// Without lerp, the body snaps to rotateTo, and RotationLerpK is set to 0 so that
    /// UpdateBodyAngle does nothing. With lerp, the turn starts from the current rotation.
    /// RotationMoveEnd also records the target, and ProcessMove reuses it when a walk ends.
    /// </summary>
    protected void SetBodyAngle(Quaternion rotateTo, bool lerp, float secSpeed) 
    {
        RotationTo = rotateTo;
        RotationMoveEnd = rotateTo;
        RotationSpeed = secSpeed;

        if (!lerp) {
            Rotation = RotationTo;
            RotationFrom = RotationTo;
            RotationLerpK = 0;
        }
        else {
            RotationFrom = Rotation;
            RotationLerpK = Angle.InitLerpFactor();
        }
    }

    /// <summary>
    /// A RotationLerpK of 0 means no turn is in progress. Angle.LerpFactor advances k by reference
    /// and returns the slerp fraction from RotationFrom to RotationTo.
    /// </summary>
    protected void UpdateBodyAngle() 
    {
        if (RotationLerpK == 0) return;

        var k = RotationLerpK;
        var f = Angle.LerpFactor(ref k, RotationSpeed);
        RotationLerpK = k;
        Rotation = Quaternion.Slerp(RotationFrom, RotationTo, f);
    }

    /// <summary>
    /// Records the move type first; ProcessMove acts on it each frame. The target's y is zeroed,
    /// and walks start from the current drawn position.
    /// </summary>
    protected void MoveTo(e_MoveType type, Vector3 positionFrom, Vector3 positionTo, Quaternion rotationTo)
    {
        if (IsDead) return;

        positionTo.y = 0;
        Vector3 toPos = PositionXZ;

        CurrentMoveType = type;
        switch (type)
        {
            // A warp moves the model at once and snaps the body to rotationTo.
            case e_MoveType.Warp:
            {
                PositionXZ = positionTo;
                SetBodyAngle(rotationTo, false, RotationLerpSpeed);
                break;
            }

            // Stop only sets the target; ProcessMove glides toward it. The body keeps turning
            // toward its existing RotationTo rather than rotationTo.
            case e_MoveType.Stop:
            {
                PositionTo = positionTo;
                SetBodyAngle(RotationTo, true, RotationLerpSpeed);
                                                           
                break;
            }

            // Walk plays the Walk animation, and every other type here plays Run. Both the
            // animation and the turn toward the move direction happen only for moves longer than
            // 0.01, so tiny corrections do not flip the animation or the facing.
            case e_MoveType.Walk:   
            case e_MoveType.Run:   
            case e_MoveType.Lock:
            default:
            {
                PositionFrom = toPos;
                PositionTo = positionTo;
                var moveVector = PositionTo - PositionFrom;
                
                if(moveVector.magnitude > 0.01f) {
                    Model.SetPredefinedAnimation(type == e_MoveType.Walk ? e_Animation.Walk : e_Animation.Run, MoveAnimationSpeed);
                    var moveRotation = Quaternion.LookRotation(moveVector);
                    SetBodyAngle(moveRotation, true, RotationLerpSpeed);
                }
                break;
            }
        }
    }

    /// <summary>
    /// During a knockback only the destination is kept through AttachMove, and the character runs
    /// there after the knockback ends.
    /// </summary>
    public virtual void RecvMoveTo(e_MoveType type, Vector3 positionFrom, Vector3 positionTo, Quaternion rotationTo)
    {
        if (knockbackState == null)
            MoveTo(type, positionFrom, positionTo, rotationTo);
        else
            knockbackState.AttachMove(type, positionFrom, positionTo, rotationTo);
    }

    /// <summary>
    /// Critical and invalid-critical count only for damage related to this character, as judged by
    /// IsRelation. Every set flag plays its own effect, and the combat text gets the block,
    /// critical and abnormal flags plus both damage amounts.
    /// </summary>
    protected virtual void ShowDamage(GmsvDamage param, e_DamageType type) {
        bool isRelatetedDamage = param.IsRelation(this);
        bool criticalFlag = isRelatetedDamage && (param.m_damageFlag & e_DamageFlag.Critical) != 0;
        bool blockFlag = (param.m_damageFlag & e_DamageFlag.Block) != 0;
        bool invalidBlockFlag = (param.m_damageFlag & e_DamageFlag.InvalidBlock) != 0;
        bool invalidCriticalFlag = isRelatetedDamage && (param.m_damageFlag & e_DamageFlag.InvalidCritical) != 0;
        bool invalidAbnormalFlag = (param.m_damageFlag & e_DamageFlag.InvalidAbnormal) != 0;
        bool reactAbnormalStateFlag = (param.m_damageFlag & e_DamageFlag.ReactAbnormalState) != 0;
        bool isEnemyForOwnPlayer = IsEnemyForOwnPlayer();
        bool isNpc = this is CNpc;
        
        // The attacker's relation decides who the effect counts as occurring by; the victim's
        // relation goes in the second slot.
        var attacker = CharManager.Instance.Find(param.m_attackerUID);
        // With the attacker not loaded, the effect counts as occurring by the environment.
        var effectRange = attacker == null ? e_EffectOccuredBy.Environment : attacker.GetRelationForOwnPlayer();
        var data = new EffectPlayDetail(e_AttributeKind.None, effectRange, GetRelationForOwnPlayer());
        
        if (blockFlag) {
            EffectGenerator.Instance.Play(isNpc ? effectNpcBlock : effectPlayerBlock, Model, data);
        }
        if (invalidBlockFlag) {
            EffectGenerator.Instance.Play(isEnemyForOwnPlayer ? effectEnemyInvalidBlock : effectPlayerInvalidBlock, Model, data);
        }
        if (invalidCriticalFlag) {
            EffectGenerator.Instance.Play(isEnemyForOwnPlayer ? effectEnemyInvalidCritical : effectPlayerInvalidCritical, Model, data);
        }
        if (invalidAbnormalFlag) {
            EffectGenerator.Instance.Play(effectInvalidAbnormal, Model, data);
        }
        if (reactAbnormalStateFlag) {
            EffectGenerator.Instance.Play(effectReactAbnormalState, Model, data);
        }
        
        MainScene.Instance.CombatTextController.ShowDamage(
            this, type, blockFlag, criticalFlag, invalidAbnormalFlag, isRelatetedDamage, (e_AttributeKind)param.m_eAttrKind, (int)param.m_normDamage, (int)param.m_attrDamage);
    }

    /// <summary>
    /// The status is updated before anything is shown, so the combat text and gauge see the new
    /// values. Dead characters still get the numbers and hit effect, but no damage animation or
    /// knockback.
    /// </summary>
    public void Damaged(GmsvDamage param) {
        Status.UpdateStatus(param);

        var damageType = param.m_damageType;

        ShowDamage(param, damageType);

        if (!IsDead) 
        {
            DamageAnimation(param, damageType);
            DoKnockbackMove(param, damageType);
        }

        // The hit effect is skipped under User debug invisibility or when the damage carries a
        // zero effect id.
        if(CDebugCommandMgr.InvisibleEffect != CDebugCommandMgr.InvisibleEffectLevel.User) {
            CChar attacker = CharManager.Instance.Find(param.m_attackerUID);
            e_EffectOccuredBy effectRange = attacker == null ? e_EffectOccuredBy.Environment : attacker.GetRelationForOwnPlayer();
            if (param.m_effectId.Value != MulId.Zero.Value) {
                EffectGenerator.Instance.Play(param.m_effectId, Model, new EffectPlayDetail((e_AttributeKind)param.m_eAttrKind, effectRange, GetRelationForOwnPlayer()));
            }
        }
    }

    /// <summary>
    /// Dead characters ignore reflection damage.
    /// </summary>
    public void ReflectionDamaged(GmsvReflectionDamage param) {
        if (IsDead) return;
        Status.UpdateStatus(param);
    }

    /// <summary>
    /// Dead characters ignore recovery.
    /// </summary>
    public void Recovery(GmsvRecovery param) {
        if (IsDead) return;
        Status.UpdateStatus(param);
    }

    /// <summary>
    /// Empty here; derived types override it.
    /// </summary>
    public virtual void OnLvUp(GmsvLvUp param) 
    {
    }

    /// <summary>
    /// Empty here; AnarchyProcessor calls this when it finds no enterable grid, and derived types
    /// override it.
    /// </summary>
    public virtual void SendGmsvAnarchyResetRandomPosition(GmsvAnarchyResetRandomPosition param)
    {
    }

    /// <summary>
    /// Empty here; AnarchyProcessor calls this to report its position, and derived types override
    /// it.
    /// </summary>
    public virtual void SendGmsvAnarchyRePosition(GmsvAnarchyRePosition param)
    {
    }

    /// <summary>
    /// Knockback maps to the Knockback move type, and the two sign-back types map to StepBack.
    /// Every other type returns without a knockback. The processor always starts at angle 0.
    /// </summary>
    protected virtual void DoKnockbackMove(GmsvDamage param, e_DamageType type) {
        switch (type) {
            case e_DamageType.Knockback:
                CurrentMoveType = e_MoveType.Knockback;
                break;
            case e_DamageType.KnockSignBackUndead:
            case e_DamageType.KnockSignBack:
                CurrentMoveType = e_MoveType.StepBack;
                break;
            default: return;
        }
        knockbackState = new KnockbackProcessor(this, param.m_kbX, param.m_kbY, param.m_kbSpeed, param.m_kbLimit, 0);

        // Only a knockback stronger than the common KNOCKBACK_TURN_POWERBORDER snaps the body to
        // face the damage angle.
        if (param.m_kbPower > CommonParameterLoader.Instance.getFloatData(e_CommonParameter_Float.KNOCKBACK_TURN_POWERBORDER))
            SetBodyAngle(Angle.LookRotation(param.m_angle), false, RotationLerpSpeed);
    }

    /// <summary>
    /// A value of -1 means that no damage animation is played. That covers Missed, the continuous
    /// types and PerfectCounter.
    /// </summary>
    e_Animation GetAnimationByDamageType(e_DamageType type) {
        switch (type) {
        case e_DamageType.Missed:
            return (e_Animation)(-1);

        case e_DamageType.Normal:
        case e_DamageType.CounterFromAttacker:
        case e_DamageType.FreeDamage:
        case e_DamageType.AllyAttack:
            return e_Animation.Damage;

        case e_DamageType.Continuous:
        case e_DamageType.ContinuousFromAttacker:
        case e_DamageType.ContinuousKnockBack:
        case e_DamageType.PerfectCounter:
            return (e_Animation)(-1);

        case e_DamageType.Critical:
            return e_Animation.Damage;

        case e_DamageType.CriticalWithOutMotion:
            return e_Animation.KnockUpStand;

        case e_DamageType.ExtraSkill:
            return e_Animation.Damage;

        case e_DamageType.Knockback:
        case e_DamageType.KnockSignBack:
            return e_Animation.KnockBack;

        case e_DamageType.KnockSignBackUndead:
            return e_Animation.Damage;
        default:
            return e_Animation.Damage;
        }
    }

    /// <summary>
    /// KnockBack and a timed KnockUpStand return to Idle after m_kbNoMove, but only if the same
    /// animation is still playing then. That way, a newer animation is not cut off.
    /// </summary>
    void DamageAnimation(GmsvDamage param, e_DamageType type) {
        e_Animation resultAnimation = GetAnimationByDamageType(type);

        switch (resultAnimation) {
        case e_Animation.KnockBack: {
            Model.SetPredefinedAnimation(e_Animation.KnockBack);
            Aiming.IteratorTasks.Task.Empty().DelayTask(param.m_kbNoMove)
                .OnComplete(_ => {
                    if (Model.AnimationType == e_Animation.KnockBack)
                        Model.SetPredefinedAnimation(e_Animation.Idle);
                }).Start(new CoroutineRunner(Model));
            return;
        }

        case e_Animation.KnockUpStand: {
            // With a positive no-move time, the body glides by a Stop move to the damage position
            // while knocked up. Without it, KnockUpStand falls back to the animation for Normal
            // damage.
            if (param.m_kbNoMove > 0f) {
                var endPos = new Vector3(param.m_dmgX, 0f, param.m_dmgY);
                MoveTo(e_MoveType.Stop, PositionXZ, endPos, Rotation);
                Aiming.IteratorTasks.Task.Empty().DelayTask(param.m_kbNoMove)
                    .OnComplete(_ => {
                        if (Model.AnimationType == e_Animation.KnockUpStand)
                            Model.SetPredefinedAnimation(e_Animation.Idle);
                    }).Start(new CoroutineRunner(Model));
            }
            else {
                resultAnimation = GetAnimationByDamageType(e_DamageType.Normal);
            }
            break;
        }
        }
        // Also plays KnockUpStand or its fallback, since that case only breaks out of the switch.
        if (resultAnimation != (e_Animation)(-1)) {
            Model.SetPredefinedAnimation(resultAnimation);
        }
    }

    #region AnarcyMove
    /// <summary>
    /// Hides the action button and virtual stick and releases the button before anything else. A
    /// knockback in progress blocks the anarchy move, but the UI stays hidden. A repeated start
    /// reuses the existing processor and only replaces its target.
    /// </summary>
    public void OnRecvGmsvAnarchyStart(COwnPlayer ownPlayer, GmsvAnarchyStart param)
    {
        if (MainScene.Instance) {
            NGUITools.SetActive(MainScene.Instance.ActionButton.gameObject, false);
            NGUITools.SetActive(MainScene.Instance.VirtualStick.gameObject, false);
        }
        MainScene.Instance.ActionButton.ForceRelease();

        if (knockbackState != null) return;

        if (anarcyState == null)
        {
            anarcyState = new AnarchyProcessor(this, ownPlayer);
        }
        anarcyState.Update(param.toPositionX, param.toPositionY);
    }

    /// <summary>
    /// Restores the action button and stick. A running anarchy move is stopped in place, and its
    /// position is reported before it is dropped.
    /// </summary>
    public void OnRecvGmsvAnarchyEnd(GmsvAnarchyEnd param)
    {
        if (MainScene.Instance)
        {
            NGUITools.SetActive(MainScene.Instance.ActionButton.gameObject, true);
            NGUITools.SetActive(MainScene.Instance.VirtualStick.gameObject, true);
        }

        if (anarcyState != null)
        {
            anarcyState.Finish();
            anarcyState.SendRePosition();
        }
        anarcyState = null;
    }

    /// <summary>
    /// Moves the character along a sine curve toward a server target, and clears the owner's
    /// knockbackState when the curve completes.
    /// </summary>
    protected class KnockbackProcessor {
        CChar parent;
        DateTime startTime;
        float speed;
        float limit;
        int startAngle;
        Vector3 virtualMoveDistance;
        Vector3 positionFrom;
        Vector3? afterMovePosition;

        /// <summary>
        /// The full offset to the target is stored, but PositionTo is set to only the limit
        /// fraction of it. For example, a start of (0,0,0), a target of (4,0,0) and a limit of 0.5
        /// end the knockback at (2,0,0).
        /// </summary>
        public KnockbackProcessor(CChar parent, float targetX, float targetY, float speed, float limit, int angle) {
            this.parent = parent;
            this.startTime = MainSystem.Instance.ClockSynchronizer.ServerClock;
            this.speed = speed;
            this.limit = limit;
            this.startAngle = angle;
            parent.PositionFrom = parent.PositionXZ;
            this.positionFrom = parent.PositionXZ;
            this.virtualMoveDistance = new Vector3(targetX, 0, targetY) - positionFrom;

            parent.PositionTo = positionFrom + virtualMoveDistance * limit;
        }

        /// <summary>
        /// The angle grows by 90 times speed degrees per second from startAngle. For example, a
        /// speed of 2 reaches 45 degrees after 0.25 s. The position follows the sine of that angle,
        /// capped at the limit.
        /// </summary>
        public void Process() {
            var elapsedTime = (float)(MainSystem.Instance.ClockSynchronizer.ServerClock - startTime).TotalSeconds;
            var currentDegAngle = startAngle + 90f * this.speed * elapsedTime;
            var angle = Angle.Deg2Ang(currentDegAngle);
                
            // When the angle reaches 16384 times limit, within 0.01, the knockback ends at the
            // limit point. The character then runs to a queued destination, or stops there if
            // nothing was queued.
            if (16384f * limit < angle + 0.01f) {
                parent.knockbackState = null;
                var hit = positionFrom + virtualMoveDistance * limit;
                if (afterMovePosition != null)
                    parent.MoveTo(e_MoveType.Run, hit, (Vector3)afterMovePosition, parent.Rotation);
                else
                    parent.MoveTo(e_MoveType.Stop, hit, hit, parent.Rotation);
            }
            else {
                parent.PositionXZ = positionFrom + virtualMoveDistance * Mathf.Min(Angle.Sin(angle), limit);
            }
        }

        /// <summary>
        /// A destination within 0.3 of the knockback end point is ignored. Otherwise only the
        /// latest destination is kept.
        /// </summary>
        public void AttachMove(e_MoveType type, Vector3 positionFrom, Vector3 positionTo, Quaternion rotationTo) {
            var limitPosition = this.positionFrom + virtualMoveDistance * limit;
            if ((limitPosition - positionTo).magnitude < 0.3f) return; // MAGIC NUMBER!
            afterMovePosition = positionTo;
        }
    }

    /// <summary>
    /// Drives a forced walk toward a server-given target and reports the reached position back
    /// through the owner's virtual send methods.
    /// </summary>
    protected class AnarchyProcessor
    {
        CChar parent;
        COwnPlayer ownPlayer;

        Vector3 toPosition;

        public AnarchyProcessor(CChar parent_, COwnPlayer ownPlayer_)
        {
            parent = parent_;
            ownPlayer = ownPlayer_;
        }

        public void Update(float toPositionX, float toPositionY)
        {
            // The target keeps the y value of PositionFrom, because only x and z come from the
            // server.
            toPosition = new Vector3(toPositionX, parent.PositionFrom.y, toPositionY);
        }

        /// <summary>
        /// Runs every frame from ProcessMove. It walks toward the farthest enterable grid on the
        /// way to the target and reports the position on every call, even when no grid was found.
        /// </summary>
        public void Process()
        {
            // A knockback on the own player ends the anarchy move and reports the current
            // position.
            if (ownPlayer.knockbackState != null)
            {
                Finish();
                SendRePosition();

                return;
            }

            var findGridPos = ownPlayer.FindFarthestEnterableGrid(parent.PositionFrom, toPosition);
            if (findGridPos == null)
            {
                // 이동 가능한 그리드를 찾지 못함
                toPosition = parent.PositionFrom;
                SendResetRandomPosition();
            }
            else
            {
                toPosition = (Vector3)findGridPos;
            }

            parent.MoveTo(e_MoveType.Walk, parent.PositionFrom, toPosition, parent.Rotation);
            SendRePosition();
        }

        /// <summary>
        /// Pulls the target back to the current walked point, so a later Process call does not move
        /// the character.
        /// </summary>
        public void Finish()
        {
            toPosition = parent.PositionFrom;
        }

        /// <summary>
        /// PositionFrom x and z are sent as the server's x and y.
        /// </summary>
        public void SendRePosition()
        {
            var param = new GmsvAnarchyRePosition();
            param.fromPositionX = parent.PositionFrom.x;
            param.fromPositionY = parent.PositionFrom.z;
            parent.SendGmsvAnarchyRePosition(param);
        }

        void SendResetRandomPosition()
        {
            var param = new GmsvAnarchyResetRandomPosition();
            param.fromPositionX = parent.PositionFrom.x;
            param.fromPositionY = parent.PositionFrom.z;
            parent.SendGmsvAnarchyResetRandomPosition(param);
        }
    }
    #endregion
    /// <summary>
    /// A knockback takes over all movement, and any move animation is switched to Idle. An anarchy
    /// move runs before the regular switch and may have just issued a Walk through MoveTo.
    /// </summary>
    protected virtual void ProcessMove() {
        if (knockbackState != null) {
            knockbackState.Process();
            if(Model.IsMoveAnimation)
                Model.SetPredefinedAnimation(e_Animation.Idle);
            return;
        }

        if (anarcyState != null)
        {
            anarcyState.Process();
        }

        switch (CurrentMoveType) {
        // Stop glides PositionXZ toward PositionTo at run speed. For example, a run speed of 5 and
        // a deltaTime of 0.02 give a step of 0.1. Less than 0.1 remaining snaps the character to
        // the target and shows Idle; otherwise it takes one step and shows Run.
        case e_MoveType.Stop:
            Vector3 lmoveVector = (PositionTo - PositionXZ);
            float lmoveDistance = GetMoveSpeed(e_MoveType.Run) * Time.deltaTime;

            if (lmoveVector.sqrMagnitude < lmoveDistance * lmoveDistance) 
            {
                PositionXZ = PositionTo;

                if(Model.IsMoveAnimation)
                    Model.SetPredefinedAnimation(e_Animation.Idle);
            }
            else 
            {
                PositionXZ = PositionXZ + lmoveVector.normalized * lmoveDistance;

                if(Model.IsMoveAnimation)
                    Model.SetPredefinedAnimation(e_Animation.Run, MoveAnimationSpeed);
            }
            
            break;
        // The knockback processor moves these types, so nothing happens here.
        case e_MoveType.Knockback:
        case e_MoveType.StepBack:
            break;
        case e_MoveType.Walk:
        case e_MoveType.Run:
        // Advances PositionFrom by one frame's step and copies it to the drawn position. Within
        // one step of the target, it snaps and switches to Stop with the rotation saved in
        // RotationMoveEnd.
        case e_MoveType.Lock: {
            if (IsDead) break;
            var moveDistance = GetMoveSpeed(CurrentMoveType) * Time.deltaTime;

            var moveVector = PositionTo - PositionFrom;
            if (moveVector.sqrMagnitude < moveDistance * moveDistance) {
                PositionFrom = PositionTo;
                MoveTo(e_MoveType.Stop, PositionTo, PositionTo, RotationMoveEnd);
                return;
            }

            PositionFrom = PositionFrom + moveVector.normalized * moveDistance;
            PositionXZ = PositionFrom;
            break;
        }
        }
    }

    /// <summary>
    /// Movement runs before the body turn, so a move that starts this frame begins turning at once.
    /// Status ticks only while alive.
    /// </summary>
    public virtual void OnUpdate() {
        ProcessMove();
        UpdateBodyAngle();
        if (!IsDead) Status.OnUpdate();
        _effectsAtSpecifiedTime.ShowEffects(this);
    }
    /// <summary>
    /// Tints the model with the map ambient color at its position after the frame's movement.
    /// </summary>
    public virtual void OnLateUpdate()
    {
        Model.SetAmbientColor(MainScene.Instance.Geometry.GetAmbientColorAt(PositionXZ));
    }

    /// <summary>
    /// Set only by Terminate; the disposal path runs OnTerminate without setting it.
    /// </summary>
    public bool Terminated { get; private set; }

    public void Terminate() {
        Terminated = true;
        OnTerminate();
    }

    public virtual void OnTerminate() {
    }

    // common info
    public CharacterUID Uid { get; private set; }
    public e_CharType CharType { get; private set; }
    public CharShape Model { get; private set; }
    /// <summary>
    /// The setter renames the current model's GameObject, so it needs Model to exist.
    /// </summary>
    public string Name
    {
        get { return _name; }
        protected set
        {
            _name = value;
            Model.gameObject.name = value;
        }
    }
    public Quaternion Rotation
    {
        get { return Model.transform.rotation; }
        private set { Model.transform.rotation = value; }
    }
    /// <summary>
    /// The getter drops height. The setter ground-adjusts y, but only when x or z changes or on the
    /// very first write, which always adjusts even if the position is unchanged.
    /// </summary>
    public Vector3 PositionXZ
    {
        get {
            var pos = Model.transform.position;
            return new Vector3(pos.x, 0, pos.z);
        }
        private set
        {
            bool setPosition = (Model.transform.position.x != value.x ||
                                Model.transform.position.z != value.z);

            if (setPosition || !firstAdjusted)
            {
                Model.transform.position = value.AdjustYPosByGroundHeight();
                firstAdjusted = true;
            }
        }
    }

    public e_MoveType CurrentMoveType { get; private set; }
    /// <summary>
    /// The server motion speed applies only while running or locked; other move types animate at 1.
    /// </summary>
    public float MoveAnimationSpeed
    {
        get { return (CurrentMoveType == e_MoveType.Run || CurrentMoveType == e_MoveType.Lock) ? _motionSpeed : 1; }
    }

    public float AttackSpeed { get; private set; }
    public CCharStatus Status { get; private set; }

    #region Moving variables
    /// <summary>
    /// Stop uses the default stop speed, and Walk, Run and Lock use the speeds from
    /// UpdateVolatileStatus. Any other type moves at 0.
    /// </summary>
    float GetMoveSpeed(e_MoveType type)
    {
        switch (type) {
        case e_MoveType.Stop:
            return DefaultMoveSpeed.Stop;
        case e_MoveType.Walk:
            return _walkSpeed;
        case e_MoveType.Run:
            return _runSpeed;
        case e_MoveType.Lock:
            return _lockSpeed;
        default:
            return 0;
        }
    }

    /// <summary>
    /// A null character returns errorResult, which is true by default. Only a matching CharGroup
    /// counts as not hostile.
    /// </summary>
    public bool IsEnemy(CChar character, bool errorResult = true) {
        if (character == null) return errorResult;
        if (CharGroup == character.CharGroup) return false;
        return true;
    }
    /// <summary>
    /// With no manager or no own player, every character counts as an enemy.
    /// </summary>
    public bool IsEnemyForOwnPlayer() {
        var manager = CharManager.Instance;
        var ownPlayer = manager != null ? manager.OwnPlayer : null;
        return ownPlayer == null || IsEnemy(ownPlayer);
    }

    /// <summary>
    /// PositionTo is the current destination, and PositionFrom is the walked point that Walk, Run
    /// and Lock advance each frame.
    /// </summary>
    public Vector3 PositionTo { get; private set; }
    public Vector3 PositionFrom { get; private set; }
    public Quaternion RotationTo { get; private set; }
    public Quaternion RotationFrom { get; private set; }
    public Quaternion RotationMoveEnd { get; private set; }

    #endregion

    #region Attributes
    private e_CharGroup _chargroup;
   
    private string _name;
    private float _walkSpeed = DefaultMoveSpeed.Walk;
    private float _runSpeed = DefaultMoveSpeed.Run;
    private float _lockSpeed = DefaultMoveSpeed.Lock;
    private float _motionSpeed = 1f;
#pragma warning disable 0169, 0414
    protected EffectId evoEquipmentEffectId = new EffectId(0);
#pragma warning restore 0169, 0414
    /// <summary>
    /// Set while DoSetShape runs, so that a later load waits for it to finish.
    /// </summary>
    private bool trueDataLoading;
    /// <summary>
    /// Makes the first PositionXZ write ground-adjust even when x and z are unchanged.
    /// </summary>
    private bool firstAdjusted;

    private EffectsAtSpecifiedTime _effectsAtSpecifiedTime;

    public int RotationLerpK { get; private set; }
    public float RotationSpeed { get; private set; }
    public e_AttributeKind LeftAttackAttribute { get; private set; }
    public e_AttributeKind RightAttackAttribute { get; private set; }
    public OverheadPanel OverheadPanel { get; private set; }
    public e_CharGroup CharGroup
    {
        get { return _chargroup; }
        private set { _chargroup = value; }
    }
    public e_MinimapIcon MinimapIcon { get; protected set; }

    public bool VisibleModel { get; protected set; }
    public bool VisibleGauge { get; protected set; }
    public bool VisibleNamePlate { get; protected set; }
    public bool VisibleCursor { get; protected set; }
    public bool VisibleLockon { get; protected set; }
    public bool HideAbnormal { get; private set; }
    public bool VisibleMinimapIcon { get; set; }
    public EffectId[] AbnormalEffectIds { get; private set; }
	
    /// <summary>
    /// Requires the cursor and minimap icon to be visible and the character not to be hidden from
    /// the own player.
    /// </summary>
    public bool VisibleCharacterArrow
    {
        get { return VisibleCursor && VisibleMinimapIcon && !CheckInvisibleForHide(); }
    }

    #endregion

    /// <summary>
    /// Hides the character by alpha, the overhead panel and the abnormal-state effects together.
    /// The panel is left alone on the first mission tutorial map.
    /// </summary>
    void FlipInvisible(bool invisible)
    {
        Model.SetAlpha(invisible ? 0 : 1);
        
        if (OverheadPanel != null && MainScene.Instance.CurrentMap.Id != TutorialConfig.MissionTutorial0)
            UpdateOverHeadPanel(invisible);

        Model.SetEffects(invisible ? new EffectId[0] : AbnormalEffectIds, GetRelationForOwnPlayer());
    }

    /// <summary>
    /// Hides a character only when it has HideAbnormal and an own player exists in a different
    /// group, so members of the own player's group still see it.
    /// </summary>
    public bool CheckInvisibleForHide()
    {
        if (!HideAbnormal) return false;

        var manager = CharManager.Instance;
        if (manager == null) return false;
        
        var ownPlayer = manager.OwnPlayer;
        if (ownPlayer == null) return false;
        
        if (CharGroup == ownPlayer.CharGroup) return false;

        return true;
    }

    /// <summary>
    /// Setting Name renames the model's GameObject, so this must run after the model exists.
    /// </summary>
    public virtual void UpdateBasicStatus(GmsvBasicCharStatusChanged param) {
        Name = param.m_name;
        CharGroup = (e_CharGroup)param.m_charGroup;

        LeftAttackAttribute = (e_AttributeKind)param.m_attackAttributeLeft;
        RightAttackAttribute = (e_AttributeKind)param.m_attackAttributeRight;

        Status.UpdateStatus(param);
    }

    /// <summary>
    /// Reads the server speeds and visibility flags first. FlipInvisible runs last because it
    /// depends on HideAbnormal and AbnormalEffectIds set above. The run animation speed follows the
    /// current move type through MoveAnimationSpeed.
    /// </summary>
    public virtual void UpdateVolatileStatus(GmsvVolatileCharStatusChanged param) {
        AttackSpeed = param.m_attackSpeed;

        _walkSpeed = param.m_moveSpeed.m_walkSpeed;
        _runSpeed = param.m_moveSpeed.m_runSpeed;
        _lockSpeed = param.m_moveSpeed.m_lockSpeed;
        _motionSpeed = param.m_moveSpeed.m_motionSpeed;

        VisibleModel = param.m_visibleModel;
        VisibleGauge = param.m_visibleGauge;
        VisibleNamePlate = param.m_visibleNamePlate;
        VisibleCursor = param.m_visibleCursor;
        VisibleLockon = param.m_visibleLockon;
        HideAbnormal = param.m_hideAbnormal;
        AbnormalEffectIds = param.m_effectIds;

        Model.RendererEnabled = VisibleModel;
        Model.SetRunAnimationSpeed(MoveAnimationSpeed);

        Status.UpdateStatus(param);
        FlipInvisible(CheckInvisibleForHide());
    }

    /// <summary>
    /// Only the group changes here; hiding, which depends on the group, is not re-evaluated in this
    /// method.
    /// </summary>
    public void CharGroupChanged(GmsvCharGroupChanged param) {
        CharGroup = param.m_group;
    }

    #region Set Shape Async
    /// <summary>
    /// The load runs as a coroutine on the current model.
    /// </summary>
    protected void SetShape(t_CharShape shape, bool usingDummyAtFirst) {
        Model.StartCoroutine(DoSetShape(shape, usingDummyAtFirst));
    }

    /// <summary>
    /// Waits for any earlier load, then loads a clone, so that dummy edits never touch the caller's
    /// shape. needInit is true only for a model with no shape yet. With a dummy, the body and
    /// weapons are first replaced by placeholder models. The real shape then loads into a second,
    /// hidden CharShape and is swapped in.
    /// </summary>
    IEnumerator DoSetShape(t_CharShape shape, bool usingDummyAtFirst) {
        while (trueDataLoading) yield return null;
        trueDataLoading = true;

        bool needInit = Model.RawShape == null;
        var cloneShape = ShapeExtensions.Clone(shape);

        if (usingDummyAtFirst) {
            // Set to dummy
            cloneShape.m_miFace.m_id = CommonParameterLoader.Instance.getMulIdData(e_CommonParameter_MulId.DUMMY_MODEL_BODY).Value;
            cloneShape.m_miUpper.m_id = 0;
            cloneShape.m_miLower.m_id = 0;
            cloneShape.m_miLeft.m_id = CharShape.LeftHandDummyWeaponModelId((e_WeaponType)shape.m_weaponType).Value;
            cloneShape.m_miRight.m_id = CharShape.RightHandDummyWeaponModelId((e_WeaponType)shape.m_weaponType).Value;
        }

        var currentModel = Model;
        var dummyShapeTask = currentModel.SetShapeAsync(cloneShape);
        while(dummyShapeTask.ThrowIfError().MoveNext()) yield return null;
        var onFinished = new Aiming.IteratorTasks.Task(OnFinishedSetShape(needInit, cloneShape, currentModel, false));
        while (onFinished.ThrowIfError().MoveNext()) yield return null;

        if (usingDummyAtFirst) {
            var newCharacterObject = new GameObject(Name);
            currentModel = newCharacterObject.AddComponent<CharShape>();
            currentModel.gameObject.AddComponent<SphereCollider>();
            currentModel.SetPredefinedAnimation(e_Animation.Idle, 1f, 0f, true);
            currentModel.RendererEnabled = false;
            currentModel.RenderShadow = true;

            // The real shape loads in the global context, outside this coroutine. If Model is gone
            // by the time it completes, the new object is destroyed instead of swapped in.
            currentModel.SetShapeAsync(shape).ThrowIfError()
            .OnComplete(_ => {
                if (Model == null) {
                    if (currentModel != null) UnityEngine.Object.Destroy(currentModel.gameObject);
                    return;
                }

                var onFinished2 = new Aiming.IteratorTasks.Task(OnFinishedSetShape(needInit, shape, currentModel, true));
                onFinished2.ThrowIfError()
                .OnComplete(__ => {
                    // The new GameObject becomes characterObject only after the swap. The loading
                    // flag is then cleared, letting a queued DoSetShape proceed.
                    characterObject = newCharacterObject;

                    onSetShapeCompleted = null;
                    trueDataLoading = false;
                }).RunInGlobalContext();
            }).RunInGlobalContext();
        }
        else {
            onSetShapeCompleted = null;
            trueDataLoading = false;
        }
    }

    /// <summary>
    /// Installs model as Model. On a swap, it first copies the old position and rotation, hides the
    /// old renderer and destroys the old GameObject. It then sizes the collider, waits a frame and
    /// attaches an overhead panel at the GAGE bone. Finally it fires onSetShapeCompleted. A missing
    /// Model at either check destroys the given model and stops.
    /// </summary>
    IEnumerator OnFinishedSetShape(bool needInit, SolteRex.t_CharShape shape, CharShape model, bool removingCharacterObject) {
        if (removingCharacterObject) {
            if (Model == null) {
                if (model != null) UnityEngine.Object.Destroy(model.gameObject);
                yield break;
            }

            model.transform.localPosition = PositionXZ;
            model.transform.localRotation = Rotation;

            if (Model != null) Model.RendererEnabled = false;
            if (characterObject != null) UnityEngine.Object.Destroy(characterObject);
        }

        Model = model;

        // Only a first load forces Idle and applies VisibleModel to the renderer.
        if (needInit) {
            Model.SetPredefinedAnimation(e_Animation.Idle, 1f, 0f, true);
            Model.RendererEnabled = VisibleModel;
        }

        Model.GetComponent<SphereCollider>().radius = shape.m_collisionSize;

        yield return null;

        if (Model == null) {
            if (model != null) UnityEngine.Object.Destroy(model.gameObject);
            yield break;
        }

        // A shape without a GAGE bone gets no new overhead panel.
        var tr = Model.GetTransform(e_CharBone.GAGE);
        if (tr != null) {
            var p = MainScene.Instance.GetPoolingOverheadPanel(tr);
            p.transform.localPosition = Vector3.zero;
            p.Target = this;
            p.GetComponent<UIPanelAlpha>().alpha = 1f;
            OverheadPanel = p;
        }

        if (OverheadPanel != null) UpdateOverHeadPanel(CheckInvisibleForHide());

        if (onSetShapeCompleted != null) onSetShapeCompleted();
    }
    #endregion

    /// <summary>
    /// The panel is shown only when the character is not hidden and PV mode is off. On the first
    /// tutorial map, NPC visibility in the panel is also turned off.
    /// </summary>
    void UpdateOverHeadPanel(bool invisible)
    {
        if (OverheadPanel == null)
        {
            return;
        }

        bool shouldNameplateVisible = !invisible && !CharManager.Instance.isPVMode;
        OverheadPanel.enabled = shouldNameplateVisible;
        OverheadPanel.gameObject.SetActive(shouldNameplateVisible);

        if (CharManager.Instance.existFirstTutorialMap)
        {
            OverheadPanel.SetTutorialModeNpcVisible(false);
        }
    }
}
