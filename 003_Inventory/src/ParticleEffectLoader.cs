/*
 * Decodes a particle effect table row into a read-only ParticleEffectSrc holding spawn count and
 * span, lifetime and jitter, acceleration, speed, angle, size and alpha ranges, and flag-derived
 * modes. ParticleEffectLoader is a scene singleton: Awake claims Instance or throws if one exists,
 * OnDestroy releases it, and Start hooks OnBeforeLoadLevel so the first level load unhooks it and
 * starts DoLoad in the background. Lookups go through Get or the raw SrcTable dictionary. A debug
 * method fetches a source and runs its quality setting through a debug settings object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Aiming.IteratorTasks;
using SolteRex;

public sealed class ParticleEffectSrc {
    public ParticleEffectSrc(t_ParticleEffect src) {
        Id = src.m_id;
        BillboardId = src.m_billboard_id;
        Bone = (e_CharBone)src.m_hierarchy;
        // The loop and bind bits mean the same as in ModelEffectSrc: bit 2 over bit 1 for looping,
        // and bit 32 over bit 16 for binding.
        LoopType = ((int)src.m_flag & 2) != 0 ? AnimationLoopType.Endless
                 : ((int)src.m_flag & 1) != 0 ? AnimationLoopType.PingPong : AnimationLoopType.Rewind;
        BindType = ((int)src.m_flag & 32) != 0 ? HierarchyBindType.Rotate
                 : ((int)src.m_flag & 16) != 0 ? HierarchyBindType.Bind : HierarchyBindType.Exceptional;
        // Bit 512 stands alone, so it combines with any loop or bind mode.
        IgnoreAngle = ((int)src.m_flag & 512) != 0;
        GenerateCount = src.m_num;
        GenerateSpan = src.m_span;
        DurationTime = src.m_lifeTime;
        DurationTimeJitter = src.m_lifeTimeRate;
        GenerationPositionJitter = src.m_generateRange;
        Accel = new Vector3(src.m_accelX, src.m_accelY, src.m_accelZ);
        SpeedDamping = src.m_damping;
        MinSpeed = src.m_minSpeed;
        MaxSpeed = src.m_maxSpeed;
        MinAngle = new Vector2(src.m_minAngleX, src.m_minAngleY);
        MaxAngle = new Vector2(src.m_maxAngleX, src.m_maxAngleY);
        StartSize = src.m_startSize;
        EndSize = src.m_endSize;
        StartFadeSizeTime = src.m_sizeFadeTime;
        StartAlpha = src.m_startAlpha;
        EndAlpha = src.m_endAlpha;
        StartFadeAlphaTime = src.m_alphaFadeTime;
        SoundEffectId = src.m_soundEffectId;
        // Bit 1024 is independent too; flag 1536 sets both it and IgnoreAngle while leaving loop
        // Rewind and bind Exceptional.
        IsUseUICamera = 0 != ((int)src.m_flag & 1024);
        QualitySetting = src.qualitySetting;
    }

    public EffectId Id {
        get;
        private set;
    }

    public EffectId BillboardId {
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

    public bool IgnoreAngle {
        get;
        private set;
    }

    public int GenerateCount {
        get;
        private set;
    }

    public float GenerateSpan {
        get;
        private set;
    }

    public float DurationTime {
        get;
        private set;
    }

    public float DurationTimeJitter {
        get;
        private set;
    }

    public float GenerationPositionJitter {
        get;
        private set;
    }

    public Vector3 Accel {
        get;
        private set;
    }

    public float SpeedDamping {
        get;
        private set;
    }

    public float MinSpeed {
        get;
        private set;
    }

    public float MaxSpeed {
        get;
        private set;
    }

    public Vector2 MinAngle {
        get;
        private set;
    }

    public Vector2 MaxAngle {
        get;
        private set;
    }

    public float StartSize {
        get;
        private set;
    }

    public float EndSize {
        get;
        private set;
    }

    public float StartFadeSizeTime {
        get;
        private set;
    }

    public float StartAlpha {
        get;
        private set;
    }

    public float EndAlpha {
        get;
        private set;
    }

    public float StartFadeAlphaTime {
        get;
        private set;
    }

    public EffectId SoundEffectId {
        get;
        private set;
    }

    public bool IsUseUICamera {
        get;
        private set;
    }
	public EffectPlayQualitySetting QualitySetting {
		get;
		private set;
	}
}

[RequireComponent(typeof(AssetBundleLoader))]
public sealed partial class ParticleEffectLoader : Loader {
    bool loading = false;

    public override bool Loading {
        get { return loading; }
    }

    public static ParticleEffectLoader Instance {
        get;
        private set;
    }

    void Awake()
    {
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
        MainSystem.Instance.OnBeforeLoadLevel -= StartLoad;
        this.StartBackgroundCoroutine(DoLoad());
    }

    Dictionary<EffectId, ParticleEffectSrc> table;

    /// <summary>
    /// Missing ids go through the callback, which warns unless the id is Zero or Invalid, so those
    /// two sentinel ids can be queried without log noise.
    /// </summary>
    public ParticleEffectSrc Get(EffectId id)
    {
        return table.GetOrDefault(id, () => {
            if(id.Value != MulId.Zero.Value && id.Value != MulId.Invalid.Value) {
                Debug.LogWarning("can't find ParticleEffectSrc:" + id);
            }
        });
    }

    /// <summary>
    /// This hands out the loader's own dictionary, so anything a caller adds or removes through it
    /// changes what Get returns.
    /// </summary>
    public IDictionary<EffectId, ParticleEffectSrc> SrcTable {
        get { return table; }
    }

	public void DebugChangeEffectPlayLevel( EffectId id, DebugEffectQualitySettingBitsData setting ) {
		// The lookup goes through the static Instance rather than this object, so it needs the
		// singleton to be registered.
		var effectsrc = ParticleEffectLoader.Instance.Get( id );
		if ( effectsrc == null ) {
			return; 
		}
		EffectPlayQualitySetting v_buffer = effectsrc.QualitySetting;
		v_buffer = setting.DebugReturnSettingEffectQuality( v_buffer );
	}
}
