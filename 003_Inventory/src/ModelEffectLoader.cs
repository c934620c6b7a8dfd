/*
 * Turns one effect table row plus its prefab into a read-only ModelEffectSrc, and runs a singleton
 * component that starts loading once, before the first level load. The row's packed mesh/animation
 * id is split into a mesh id and a five-digit animation name. One flag word is decoded into loop,
 * bind and render modes. Offset, rotation, scales and color become Unity types. Awake publishes
 * the loader in Instance, OnDestroy clears it, and Start waits on MainSystem's OnBeforeLoadLevel
 * to launch DoLoad as a background coroutine.
 */
using UnityEngine;

using Aiming.IteratorTasks;
using SolteRex;

public sealed class ModelEffectSrc {
    public ModelEffectSrc(t_ModelEffect src, GameObject prefab) {
        Id = src.m_mId;
        // MulId keeps upper in bits 24–31, middle in 16–23 and lower in 0–15; for 0x01020003 this
        // gives MeshId 001_002_00000 (lower cleared) and AnimationName "00003".
        var mob = new MulId(src.m_mMeshAnimationId);
        MeshId = new MulId(mob.Upper, mob.Middle, 0);
        AnimationName = mob.Lower.ToString("00000");
        Bone = (e_CharBone)src.m_eBone;
        // Flag bits 0–1 pick the loop mode, and bit 2 wins over bit 1, so flag 3 gives Endless
        // while neither bit gives Rewind.
        LoopType = ((int)src.m_flag & 2) != 0 ? AnimationLoopType.Endless
                 : ((int)src.m_flag & 1) != 0 ? AnimationLoopType.PingPong : AnimationLoopType.Rewind;
        // Bits 16 and 32 pick the binding, and 32 wins, so flag 48 gives Rotate while neither
        // gives Exceptional.
        BindType = ((int)src.m_flag & 32) != 0 ? HierarchyBindType.Rotate
                 : ((int)src.m_flag & 16) != 0 ? HierarchyBindType.Bind : HierarchyBindType.Exceptional;
        // Bits 64 and 128 pick blending, and 128 wins, so flag 192 gives Additive while neither
        // gives Opaque.
        RenderType = ((int)src.m_flag & 128) != 0 ? EffectRenderType.Additive
                   : ((int)src.m_flag & 64) != 0 ? EffectRenderType.Blend : EffectRenderType.Opaque;
        Offset = new Vector3(src.m_offset.x, src.m_offset.y, src.m_offset.z);
        // The stored values are Euler angles in degrees.
        Rotate = Quaternion.Euler(src.m_rotate.x, src.m_rotate.y, src.m_rotate.z);
        Scale = new Vector3(src.m_scale.x, src.m_scale.y, src.m_scale.z);
        MinScale = new Vector3(src.m_minScale.x, src.m_minScale.y, src.m_minScale.z);
        MaxScale = new Vector3(src.m_maxScale.x, src.m_maxScale.y, src.m_maxScale.z);
        Color = new Color(src.m_color.r, src.m_color.g, src.m_color.b, src.m_color.a);
        SoundEffectId = src.m_soundEffectId;
        Prefab = prefab;
        QualitySetting = src.qualitySetting;
    }

    public EffectId Id {
        get;
        private set;
    }

    public MulId MeshId {
        get;
        private set;
    }

    public string AnimationName {
        get;
        private set;
    }

    public e_CharBone Bone {
        get;
        private set;
    }

    public AnimationLoopType LoopType {
        get;
        private set;
    }

    public HierarchyBindType BindType {
        get;
        private set;
    }

    public EffectRenderType RenderType {
        get;
        private set;
    }

    public Vector3 Offset {
        get;
        private set;
    }

    public Quaternion Rotate {
        get;
        private set;
    }

    public Vector3 Scale {
        get;
        private set;
    }

    public Vector3 MinScale {
        get;
        private set;
    }

    public Vector3 MaxScale {
        get;
        private set;
    }

    public Color Color {
        get;
        private set;
    }

    public EffectId SoundEffectId {
        get;
        private set;
    }

    public GameObject Prefab {
        get;
        private set;
    }

    public EffectPlayQualitySetting QualitySetting {
        get;
        private set;
    }
}

[RequireComponent(typeof(AssetBundleLoader))]
public sealed partial class ModelEffectLoader : Loader {
    bool loading = false;

    public override bool Loading {
        get { return loading; }
    }

    public static ModelEffectLoader Instance {
        get;
        private set;
    }

    void Awake()
    {
        // A second loader throws here and leaves the first one registered.
        if(Instance != null) {
            throw new DuplicatedSingletonInstanceException();
        }
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    void Start()
    {
        MainSystem.Instance.OnBeforeLoadLevel += StartLoad;
    }

    void StartLoad(string a)
    {
        // Unsubscribing first makes the load start on only the first level load, even if the event
        // fires again.
        MainSystem.Instance.OnBeforeLoadLevel -= StartLoad;
        this.StartBackgroundCoroutine(DoLoad());
    }
}
