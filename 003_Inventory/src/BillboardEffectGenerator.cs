/*
 * Converts raw billboard animation records into read-only objects that use Unity types. Each
 * animation decodes its flag bits into loop, bind and UI-camera settings and builds its named
 * frames.
 */
using UnityEngine;
using System.Linq;
using Aiming.IteratorTasks;
using Garvoria;
using SolteRex;

public sealed class BillboardAnimationFrame
{
    public BillboardAnimationFrame(string name, t_BillboardAnimationFrame src)
    {
        this.Name = name;
        this.Time = src.m_time;
        // Copies the source color and UV into a Unity Color and a Vector4, component by component.
        this.Color = new Color(src.m_color.r, src.m_color.g, src.m_color.b, src.m_color.a);
        this.Uv = new Vector4(src.m_uv.x, src.m_uv.y, src.m_uv.z, src.m_uv.w);
    }

    public string Name { get; private set; }
    public float Time { get; private set; }
    public Color Color { get; private set; }
    public Vector4 Uv { get; private set; }
}

public sealed class BillboardAnimation
{
    public BillboardAnimation(MulId atlasId, t_BillboardAnimation src)
    {
        this.AtlasId = atlasId;
        this.Id = src.m_id;
        this.Bone = (e_CharBone)src.m_eBone;
        this.Origin = src.m_eOrigin;
        // Neither loop bit set gives None. ANIM_NO_LOOP alone gives Stop. ANIM_LOOP set, with or
        // without ANIM_NO_LOOP, gives Loop.
        this.LoopType = ((src.m_flag & (FLAG.ANIM_NO_LOOP | FLAG.ANIM_LOOP)) == 0 ? AnimationLoopType.None
            : (src.m_flag & FLAG.ANIM_LOOP) == 0 ? AnimationLoopType.Stop
            : AnimationLoopType.Loop);
        // Neither bit set gives None. ANIM_ORIGIN alone gives Parent. ANIM_BIND set gives Camera
        // whether or not ANIM_ORIGIN is also set.
        this.BindType = ((src.m_flag & (FLAG.ANIM_BIND | FLAG.ANIM_ORIGIN)) == 0 ? HierarchyBindType.None
            : (src.m_flag & FLAG.ANIM_BIND) == 0 ? HierarchyBindType.Parent
            : HierarchyBindType.Camera);
        this.YOffset = src.m_yoffset;
        this.Rotate = src.m_rotate;
        this.Size = new Vector2(src.m_width, src.m_height);
        this.SoundEffectId = src.m_soundEffectId;
        // Reads Id, so Id must be assigned before this line. Each frame is named after the id plus
        // a two-digit index: index 3 gives the suffix _03, and index 12 gives _12.
        this.Frames = src.m_aFrame.Select((f, i) => new BillboardAnimationFrame(string.Format("{0}_{1:00}", this.Id, i), f)).ToArray();
        this.IsUseUICamera = FLAG.ANIM_USE_UI_CAMERA == (src.m_flag & FLAG.ANIM_USE_UI_CAMERA);
        this.QualitySetting = src.qualitySetting;
    }

    public MulId AtlasId { get; private set; }
    public EffectId Id { get; private set; }
    public e_CharBone Bone { get; private set; }
    public e_BillboardOrigin Origin { get; private set; }
    public AnimationLoopType LoopType { get; private set; }
    public HierarchyBindType BindType { get; private set; }
    public float YOffset { get; private set; }
    public int Rotate { get; private set; }
    public Vector2 Size { get; private set; }
    public EffectId SoundEffectId { get; private set; }
    public BillboardAnimationFrame[] Frames { get; private set; }
    public bool IsUseUICamera { get; private set; }
    public EffectPlayQualitySetting QualitySetting { get; private set; }
}
