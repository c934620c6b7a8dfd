/*
 * Builds and drives one character model on a Unity object: setShape loads a skeleton plus face,
 * body and weapon meshes through ModelCache, and BuildModel assembles them and records bone
 * transforms, shadow and effect markers, renderers and per-model material copies. Animation
 * requests (SetPredefinedAnimation, SetAnimation, SetSpecialDeadAnimation) run as coroutines that
 * only write the wanted type, clip id and speeds into fields. Update then calls UpdateAnimation,
 * which plays or cross-fades a clip once those fields differ from the pair it last applied. The
 * same Update pushes blob shadows, enables renderers, moves them to the Hidden layer when alpha is
 * zero or below, and keeps the equipment effect running. Shape and animation requests wait while a
 * load is in progress, and each load rebuilds the replacement table and per-model lists, so
 * per-model settings must be made after it.
 */
using Aiming.IteratorTasks;
using SolteRex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public sealed partial class CharShape: MonoBehaviour
{
	/// <summary>
	/// Wraps one renderer so it can be hidden by moving its object to the "Hidden" layer and shown
	/// again by restoring the layer it had when wrapped; Update sets Hidden every frame from the
	/// current alpha.
	/// </summary>
	private class RendererWithHidden
	{
		private static readonly int hiddenLayer = LayerMask.NameToLayer("Hidden");

		/// <summary>
		/// Layer read at construction; it is put back when Hidden goes false.
		/// </summary>
		private int initializeLayer;

		private bool _Hidden;

		public Renderer Renderer { get; private set; }

		public RendererWithHidden(Renderer r)
		{
			Renderer = r;
			initializeLayer = r.gameObject.layer;
			// _Hidden starts false, so a renderer already on the Hidden layer passes through the
			// setter and ends up marked hidden without any layer change.
			Hidden = r.gameObject.layer == hiddenLayer;
		}

		public bool Hidden
		{
			get
			{
				return _Hidden;
			}
			set
			{
				int num;
				// Only a real change touches the layer, so setting the same value every frame does
				// nothing.
				if (_Hidden != value)
				{
					num = ((!value) ? initializeLayer : hiddenLayer);
					Renderer.gameObject.layer = num;
					_Hidden = value;
				}
			}
		}
	}

	/// <summary>
	/// Parameters for a direct clip request passed to SetAnimation; a negative CrossFadeSpeed makes
	/// UpdateAnimation use the clip's default fade from CharAnim.
	/// </summary>
	public class AnimationSetting
	{
		public readonly FourCC AnimationId = FourCC.Zero;
		public readonly float MotionSpeed;
		public float CrossFadeSpeed = -1f;
		public bool ForceAnimate;
		public e_AttributeKind Attribute;
		public e_EffectOccuredBy AnimationOccuredBy = e_EffectOccuredBy.Environment;

		public AnimationSetting(FourCC animationId, float motionSpeed)
		{
			AnimationId = animationId;
			MotionSpeed = motionSpeed;
		}
	}

	private const string shadowString = "sdw0";

	private const string warningFormat = "{0}'s animation {1} is not found";
	/// <summary>
	/// Effects started by SetEffects and AddEffects, one player per id; the marker effects played
	/// in BuildModel are not kept here.
	/// </summary>
	private Dictionary<EffectId, IEffectPlayer> effects = new Dictionary<EffectId, IEffectPlayer>();
	private IEffectPlayer evoEquipmentEffectPlayer;
	/// <summary>
	/// Id zero means no equipment effect; StartEvoEquipmentEffect then stops any running one.
	/// </summary>
	private EffectId evoEquipmentEffectId = new EffectId(0u);
	private e_EffectOccuredBy evoEffectOccuredBy = e_EffectOccuredBy.Enemy;
	/// <summary>
	/// Set while setShape runs; shape and animation coroutines spin until it clears.
	/// </summary>
	private bool loading;
	/// <summary>
	/// materials, normalShaders and alphaShaders are kept in the same order so that SetAlpha can
	/// pair them with Zip.
	/// </summary>
	private List<Material> materials;
	private List<Shader> normalShaders;
	private List<Shader> alphaShaders;
	private List<RendererWithHidden> renderers;
	private List<Transform> centeringShadows;
	private List<Transform> forwardingShadows;
	private Transform[] transforms;
	private GameObject root;
	private GameObject leftAttached;
	private GameObject rightAttached;
	private t_CharShape shape;
	/// <summary>
	/// -1 is a sentinel that no real type matches; writing it into oldAnimationType makes the next
	/// UpdateAnimation replay the current clip.
	/// </summary>
	private e_Animation animationType = (e_Animation)(-1);
	/// <summary>
	/// oldAnimationType and oldAnimationId hold the last pair UpdateAnimation applied; a new clip
	/// starts only when they differ from AnimationType and animationId.
	/// </summary>
	private e_Animation oldAnimationType = (e_Animation)(-1);
	private FourCC oldAnimationId = FourCC.Zero;
	private FourCC animationId = FourCC.Zero;
	private float animationMotionSpeed = 1f;
	/// <summary>
	/// Maps a requested clip id to the one actually played; edited by ReplacementAnimation and
	/// recreated empty by each BuildModel.
	/// </summary>
	private Dictionary<FourCC, FourCC> animationReplacementTable;
	private float animationCrossFadeSpeed;
	/// <summary>
	/// Time a seek moved into the clip; added to Time.time when testing animationEndTime, so a
	/// seeked clip ends sooner.
	/// </summary>
	private float animationSeekTime;
	/// <summary>
	/// Time.time at which a clamped clip ends; zero means no end is pending.
	/// </summary>
	private float animationEndTime;
	private bool isPlayingSpecialDeadAnimation;
	private bool restoreIdleAnimation = true;
	private ShadowRenderer _shadowRenderer;
	/// <summary>
	/// rgb is the last undarkened ambient colour; w is unused, since alpha comes from lastAlpha.
	/// </summary>
	private Vector4 lastAmbientColor = new Vector4(1f, 1f, 1f, 0f);
	private float lastAlpha = 1f;

	/// <summary>
	/// Model transform names mapped to bone slots for BuildTransforms; a name must match exactly,
	/// including case.
	/// </summary>
	private static readonly Dictionary<string, e_CharBone> boneTypes = new Dictionary<string, e_CharBone>
	{
		{
			"Root_T",
			e_CharBone.ROOT_T
		},
		{
			"Root_S",
			e_CharBone.ROOT_S
		},
		{
			"Hip",
			e_CharBone.HIP
		},
		{
			"Wast",
			e_CharBone.WAST
		},
		{
			"Chst",
			e_CharBone.CHST
		},
		{
			"Neck",
			e_CharBone.NECK
		},
		{
			"Head",
			e_CharBone.HEAD
		},
		{
			"L_Shol",
			e_CharBone.L_SHOL
		},
		{
			"L_Uarm",
			e_CharBone.L_UARM
		},
		{
			"L_Darm",
			e_CharBone.L_DARM
		},
		{
			"L_Hand",
			e_CharBone.L_HAND
		},
		{
			"L_Wep",
			e_CharBone.L_WEP
		},
		{
			"R_Shol",
			e_CharBone.R_SHOL
		},
		{
			"R_Uarm",
			e_CharBone.R_UARM
		},
		{
			"R_Darm",
			e_CharBone.R_DARM
		},
		{
			"R_Hand",
			e_CharBone.R_HAND
		},
		{
			"R_Wep",
			e_CharBone.R_WEP
		},
		{
			"L_Uleg",
			e_CharBone.L_ULEG
		},
		{
			"L_Dleg",
			e_CharBone.L_DLEG
		},
		{
			"L_Foot",
			e_CharBone.L_FOOT
		},
		{
			"R_Uleg",
			e_CharBone.R_ULEG
		},
		{
			"R_Dleg",
			e_CharBone.R_DLEG
		},
		{
			"R_Foot",
			e_CharBone.R_FOOT
		}
	};

	/// <summary>
	/// Attribute of the last request that changed the type; a special death resets it to None.
	/// </summary>
	public e_AttributeKind CurrentAttackAttribute { get; private set; }

	/// <summary>
	/// Set only by direct requests; predefined requests leave it unchanged.
	/// </summary>
	public e_EffectOccuredBy AnimationOccuredCharacter { get; private set; }

	public e_Animation AnimationType
	{
		get
		{
			return animationType;
		}
		set
		{
			// Any type change ends the special-death state, so DoSetSpecialDeadAnimation must set
			// the type before raising its flag.
			isPlayingSpecialDeadAnimation = false;
			animationType = value;
		}
	}

	public FourCC AnimationId
	{
		get
		{
			return animationId;
		}
	}

	public bool RestoreIdleAnimation
	{
		get
		{
			return restoreIdleAnimation;
		}
		set
		{
			restoreIdleAnimation = value;
		}
	}

	public bool RenderShadow { get; set; }

	public SolteRex.t_CharShape RawShape
	{
		get
		{
			return shape;
		}
	}

	public bool Loading
	{
		get
		{
			return loading;
		}
	}

	public bool Visible { get; private set; }

	public bool RendererEnabled { get; set; }

	public bool ShadowEnabled { get; set; }

	public bool Darkened { get; set; }

	public bool AlwaysAnimate { get; set; }

	public float CameraHeightOffset
	{
		get
		{
			return 1f;
		}
	}

	public float ModelHeight
	{
		get
		{
			// Zero while no shape is set.
			return (!(shape == null)) ? shape.m_heightScale : 0f;
		}
	}

	public e_WeaponType WeaponType
	{
		get
		{
			int weaponType;
			if (shape == null)
			{
				// With no shape the weapon type is the enum's zero value.
				weaponType = 0;
			}
			else
			{
				weaponType = shape.m_weaponType;
			}
			return (e_WeaponType)weaponType;
		}
	}

	public bool IsMoveAnimation
	{
		get
		{
			return AnimationType == e_Animation.Run || AnimationType == e_Animation.Walk;
		}
	}

	public bool IsDeadAnimation
	{
		get
		{
			return AnimationType == e_Animation.Dead || AnimationType == e_Animation.Dead1;
		}
	}

	/// <summary>
	/// State of the clip for the current type: the CharAnim name for predefined types, the
	/// animationId text for DirectId; null while there is no model, while loading, or when the type
	/// has no entry for this shape.
	/// </summary>
	public AnimationState CurrentAnimationState
	{
		get
		{
			if (root == null || loading || root.GetComponent<Animation>() == null)
			{
				return null;
			}
			CharAnim.Info info = CharAnim.Get(AnimationType, shape);
			if (info == null)
			{
				return null;
			}
			return root.GetComponent<Animation>()[(AnimationType != e_Animation.DirectId) ? info.name : animationId.ToString()];
		}
	}

	public bool IsPlaying
	{
		get
		{
			AnimationState currentAnimationState = CurrentAnimationState;
			// True while time is below the clip length; a null state counts as not playing.
			return currentAnimationState != null && currentAnimationState.time < currentAnimationState.length;
		}
	}

	public GameObject Root
	{
		get
		{
			return root;
		}
	}

	public CAnimationEvent AnimationEvent { get; private set; }

	/// <summary>
	/// Per-frame driver: applies any pending animation, pushes shadows, then refreshes renderer
	/// state and the equipment effect.
	/// </summary>
	private void Update()
	{
		UpdateAnimation();
		UpdateShadow();
		if (renderers == null || renderers.Count == 0)
		{
			Visible = false;
		}
		else
		{
			bool flag = true;
			for (int i = 0; i < renderers.Count; i++)
			{
				// Renderers follow RendererEnabled every frame, so toggling a renderer directly is
				// undone on the next Update.
				renderers[i].Renderer.enabled = RendererEnabled;
				// Alpha of zero or below moves every renderer to the Hidden layer rather than
				// disabling it.
				renderers[i].Hidden = lastAlpha <= 0f;
				// Visible holds only if each renderer is enabled and seen by some camera;
				// UpdateAnimation uses it to choose between cross-fade and instant play.
				flag &= renderers[i].Renderer.enabled && renderers[i].Renderer.isVisible;
			}
			Visible = flag;
		}
		// The equipment effect runs only while the model is drawn with positive alpha; otherwise
		// its player is stopped and restarted later.
		if (RendererEnabled && lastAlpha > 0f)
		{
			StartEvoEquipmentEffect();
		}
		else
		{
			StopEvoEquipmentEffect();
		}
	}

	/// <summary>
	/// Replaces the whole effect set: ids that remain reuse their player, new ids start one, and
	/// dropped ids are stopped. Distinct keeps ToDictionary from failing on repeated ids.
	/// </summary>
	public void SetEffects(IEnumerable<EffectId> effectIds, e_EffectOccuredBy occuredBy)
	{
		Dictionary<EffectId, IEffectPlayer> dictionary = effects;
		if (CDebugCommandMgr.InvisibleEffect != CDebugCommandMgr.InvisibleEffectLevel.User)
		{
			// ToDictionary runs before the assignment, so effects inside the lambda still refers
			// to the previous dictionary.
			effects = effectIds.Distinct().ToDictionary((EffectId id) => id, (EffectId id) => (effects.GetOrDefault(id) ?? EffectGenerator.Instance.Play(id, this, new EffectPlayDetail(e_AttributeKind.None, occuredBy, e_EffectOccuredBy.Environment))));
		}
		else
		{
			// With effects hidden at User level the new set is empty, so the loop below stops
			// every current effect.
			effects = new Dictionary<EffectId, IEffectPlayer>();
		}
		foreach (KeyValuePair<EffectId, IEffectPlayer> item in from x in dictionary
			where !effects.ContainsKey(x.Key)
			select x)
		{
			if (item.Value != null)
			{
				item.Value.StopPlay();
			}
		}
	}

	/// <summary>
	/// Adds to the current set without stopping anything; an id already held keeps its player.
	/// </summary>
	public void AddEffects(IEnumerable<EffectId> effectIds, e_EffectOccuredBy occuredBy)
	{
		if (CDebugCommandMgr.InvisibleEffect == CDebugCommandMgr.InvisibleEffectLevel.User)
		{
			return;
		}
		effectIds.Distinct().ForEach(delegate(EffectId id)
		{
			effects[id] = effects.GetOrDefault(id) ?? EffectGenerator.Instance.Play(id, this, new EffectPlayDetail(e_AttributeKind.None, occuredBy, e_EffectOccuredBy.Environment));
		});
	}

	/// <summary>
	/// Only records the effect; Update starts it on the next frame the model is shown.
	/// </summary>
	public void SetEvoEquipmentEffect(EffectId effectId, e_EffectOccuredBy occuredBy)
	{
		evoEquipmentEffectId = effectId;
		evoEffectOccuredBy = occuredBy;
	}

	public void StartEvoEquipmentEffect()
	{
		if (CDebugCommandMgr.InvisibleEffect == CDebugCommandMgr.InvisibleEffectLevel.User)
		{
			return;
		}
		if (evoEquipmentEffectId == 0u)
		{
			StopEvoEquipmentEffect();
			return;
		}
		// A player for the same id that is still playing is left alone, so calling this every
		// frame does not restart it.
		if (evoEquipmentEffectId.Value != 0u && evoEquipmentEffectPlayer != null && evoEquipmentEffectId.Value == evoEquipmentEffectPlayer.Id && evoEquipmentEffectPlayer.IsPlaying())
		{
			return;
		}
		// Otherwise the old player is stopped and a new one started, for example after the id
		// changed or the effect finished.
		StopEvoEquipmentEffect();
		evoEquipmentEffectPlayer = EffectGenerator.Instance.Play(evoEquipmentEffectId, this, new EffectPlayDetail(e_AttributeKind.None, evoEffectOccuredBy, e_EffectOccuredBy.Environment));
	}

	public void StopEvoEquipmentEffect()
	{
		if (evoEquipmentEffectPlayer == null)
		{
			return;
		}
		// The player is stopped but kept, so StartEvoEquipmentEffect sees it as not playing and
		// starts a fresh one.
		evoEquipmentEffectPlayer.StopPlay();
	}

	public void StopEffects(IEnumerable<EffectId> effectIds)
	{
		// Ids that are absent, or mapped to a null player, are skipped and stay in the dictionary.
		effectIds.ForEach(delegate(EffectId e)
		{
			if (effects.ContainsKey(e) && effects[e] != null)
			{
				effects[e].StopPlay();
				effects.Remove(e);
			}
		});
	}

	/// <summary>
	/// Task form of setShape for callers that wait on the task instead of a callback.
	/// </summary>
	public Task SetShapeAsync(t_CharShape shape)
	{
		t_CharShape chr = shape;
		return new Task(setShape(chr, delegate
		{
		}));
	}

	/// <summary>
	/// Coroutine form; onLoadComplete runs after the model is built, and not when the load throws.
	/// </summary>
	public void BeginSetShape(t_CharShape shape, Action onLoadComplete)
	{
		StartCoroutine(setShape(shape, onLoadComplete));
	}

	/// <summary>
	/// Builds the model for shape: the skeleton (m_hierarchyId) under this object, face, upper and
	/// lower body under the skeleton, weapons on the hand bones. Null only removes the current
	/// model. A request made while another is loading waits for it.
	/// </summary>
	private IEnumerator setShape(t_CharShape shape, Action onLoadComplete)
	{
		while (loading)
		{
			yield return null;
		}
		loading = true;
		try
		{
			// Parts load in parallel; a zero id gives a null resource.
			var tasks = (shape == null ? new uint[0] : new[] { shape.m_hierarchyId, shape.m_miFace.m_id, shape.m_miUpper.m_id, shape.m_miLower.m_id, shape.m_miLeft.m_id, shape.m_miRight.m_id })
				.Select(id => ModelCache.Instance.LoadAsync(new MulId(id))).ToArray();
			// Each task is stepped frame by frame until it finishes, and only then is the model
			// built.
			foreach (var t in tasks)
			{
				while (t.ThrowIfError().MoveNext())
				{
					yield return null;
				}
			}
			BuildModel(shape, tasks.Select(t => t.Result).ToArray());
		}
		finally
		{
			// Cleared even when loading or building throws, so later requests do not wait forever.
			loading = false;
		}
		if (onLoadComplete != null)
		{
			onLoadComplete();
		}
	}

	/// <summary>
	/// parts follow setShape's order: skeleton, face, upper, lower, left weapon, right weapon; an
	/// empty array only clears the model.
	/// </summary>
	private void BuildModel(t_CharShape shape, MeshResource[] parts)
	{
		// Unity destroys the old root at the end of the frame, but every reference to it is
		// dropped here at once.
		if (root != null)
		{
			Destroy(root);
		}
		root = leftAttached = rightAttached = null;
		transforms = null;
		renderers = null;
		materials = null;
		centeringShadows = forwardingShadows = null;
		animationReplacementTable = new Dictionary<FourCC, FourCC>();
		this.shape = shape;
		// A null shape or a missing skeleton leaves no root, and the method stops after the model
		// references are cleared.
		root = parts.Length == 0 ? null : Attach(parts[0], transform);
		if (root == null)
		{
			return;
		}
		// The whole model scales uniformly by m_heightScale, so 1.2 makes it 20% larger.
		root.transform.localScale = Vector3.one * shape.m_heightScale;
		// Bones are read from the skeleton alone, before the other parts are attached.
		transforms = BuildTransforms(root.GetComponentsInChildren<Transform>());
		foreach (var part in parts.Skip(1).Take(3))
		{
			Attach(part, root.transform);
		}
		// Weapons sit at the weapon bones; a missing bone or part leaves that hand empty.
		leftAttached = Attach(parts[4], transforms[(int)e_CharBone.L_WEP]);
		rightAttached = Attach(parts[5], transforms[(int)e_CharBone.R_WEP]);
		// Built after all parts are attached, so shadow and effect markers inside the face, body
		// and weapons are found too.
		var lookup = root.GetComponentsInChildren<Transform>().ToLookup(x => x.name);
		centeringShadows = FindCenteringShadows(lookup);
		forwardingShadows = FindForwardingShadows(lookup);
		foreach (var e in FindEffects(lookup))
		{
			EffectGenerator.Instance.Play(e.Value, e.Key);
		}
		// Reading Renderer.materials gives this model its own material copies, so the colours set
		// later change no other model.
		renderers = root.GetComponentsInChildren<Renderer>().Select(r => new RendererWithHidden(r)).ToList();
		materials = renderers.SelectMany(r => r.Renderer.materials).ToList();
		// The data names no alpha variants, so both lists hold the model's own shaders and alpha
		// goes through _Color.
		normalShaders = materials.Select(m => m.shader).ToList();
		alphaShaders = normalShaders.ToList();
		// The event component is told its owner so that clip events can reach this object.
		AnimationEvent = root.GetOrAddComponent<CAnimationEvent>();
		AnimationEvent.charShape = this;
		// The current animation restarts on the new model.
		oldAnimationType = (e_Animation)(-1);
		// Re-applies the last colour and alpha to the new materials.
		SetAmbientColor(lastAmbientColor);
	}

	/// <summary>
	/// Places a copy of the part at parent's origin; null when there is no part or no parent.
	/// </summary>
	private static GameObject Attach(MeshResource part, Transform parent)
	{
		if (part == null || part.GameObject == null || parent == null)
		{
			return null;
		}
		var g = part.Instantiate();
		g.transform.parent = parent;
		g.transform.localPosition = Vector3.zero;
		g.transform.localRotation = Quaternion.identity;
		g.transform.localScale = Vector3.one;
		return g;
	}

	/// <summary>
	/// Null before a model is built; a bone slot with no matching transform also gives null.
	/// </summary>
	public Transform GetTransform(e_CharBone bone)
	{
		if (transform == null || transforms == null)
		{
			return null;
		}
		// Past the bone slots the names are attach points, found by name in the model.
		if ((int)bone >= transforms.Length)
		{
			// Walks the whole hierarchy on each call and returns the first transform whose name
			// equals the enum name.
			return root.GetComponentsInChildren<Transform>().FirstOrDefault(x => x.name == bone.ToString());
		}
		return transforms[(int)bone];
	}

	/// <summary>
	/// Fills a fixed 24-slot table indexed by bone value; a repeated name overwrites the earlier
	/// transform, and unknown names are ignored.
	/// </summary>
	private Transform[] BuildTransforms(IEnumerable<Transform> transforms)
	{
		Transform[] array = new Transform[24];
		foreach (Transform transform in transforms)
		{
			e_CharBone value;
			if (boneTypes.TryGetValue(transform.name, out value))
			{
				array[(int)value] = transform;
			}
			else if (transform.name.Contains("_gage"))
			{
				// Slot 23 takes any transform whose name contains "_gage"; when there are several,
				// the last one visited wins.
				array[23] = transform;
			}
		}
		return array;
	}

	/// <summary>
	/// Marker transforms mapped to the effect id parsed from their names; BuildModel plays each
	/// effect on its marker.
	/// </summary>
	private Dictionary<Transform, EffectId> FindEffects(ILookup<string, Transform> transforms)
	{
		return (from x in transforms
			where x.Key.StartsWith("E")
			select x).SelectMany((IGrouping<string, Transform> x) => x)
			.Select(delegate(Transform t)
			{
				EffectId result;
				// Effect markers are named "E" followed by a 13-character id; a shorter name
				// is skipped.
				if (t.name.Length >= 14 && EffectId.TryParse(t.name.Substring(1, 13), out result))
				{
					return new Tuple<Transform, EffectId>(t, result);
				}
				return null;
			})
			.DropNull()
			.ToDictionary((Tuple<Transform, EffectId> x) => x.Item1, (Tuple<Transform, EffectId> x) => x.Item2);
	}

	/// <summary>
	/// Every transform whose name contains "_Csdw"; each gets a shadow centred on its position.
	/// </summary>
	private List<Transform> FindCenteringShadows(ILookup<string, Transform> transforms)
	{
		return (from x in transforms
			where x.Key.Contains("_Csdw")
			select x).SelectMany((IGrouping<string, Transform> x) => x).ToList();
	}

	/// <summary>
	/// Every transform whose name contains "_Fsdw"; each gets a shadow with a forward origin.
	/// </summary>
	private List<Transform> FindForwardingShadows(ILookup<string, Transform> transforms)
	{
		return (from x in transforms
			where x.Key.Contains("_Fsdw")
			select x).SelectMany((IGrouping<string, Transform> x) => x).ToList();
	}

	private void UpdateShadow()
	{
		// Nothing is pushed without RenderShadow, ShadowEnabled, RendererEnabled, a shape and a
		// built model.
		if (!RenderShadow || RawShape == null || centeringShadows == null || forwardingShadows == null || !RendererEnabled || !ShadowEnabled)
		{
			return;
		}
		// The shadow renderer is found or created once and then cached.
		_shadowRenderer = _shadowRenderer ?? _shadowRenderer.FindOrCreateGlobalGameObject("Shadow", () => ShadowRenderer.BeginCreate(Resources.Load("Prefab/ShadowAtlas", typeof(UIAtlas)) as UIAtlas));
		// Shadows follow each marker in x and z but sit 0.02 above this object's own height.
		float y = base.transform.position.y + 0.02f;
		Vector2 size = new Vector2(RawShape.m_shadowH, RawShape.m_shadowV);
		for (int i = 0; i < centeringShadows.Count; i++)
		{
			Vector3 position = centeringShadows[i].position;
			position.y = y;
			// Shadow alpha follows the model's, so fading the model fades its shadows.
			_shadowRenderer.Push("sdw0", e_BillboardOrigin.Center, position, size, lastAlpha);
		}
		for (int j = 0; j < forwardingShadows.Count; j++)
		{
			Vector3 position2 = forwardingShadows[j].position;
			position2.y = y;
			_shadowRenderer.Push("sdw0", e_BillboardOrigin.Forward, position2, size, lastAlpha);
		}
	}

	/// <summary>
	/// Model id of the right-hand placeholder weapon for a weapon type; the types in each paired
	/// case share one model, and unlisted types get the zero id.
	/// </summary>
	public static MulId RightHandDummyWeaponModelId(e_WeaponType weaponType)
	{
		switch (weaponType)
		{
		case e_WeaponType.Sword:
		case e_WeaponType.Unarmed:
			return CommonParameterLoader.Instance.getMulIdData(e_CommonParameter_MulId.DUMMY_MODEL_SWORD);
		case e_WeaponType.Katana:
		case e_WeaponType.Fists:
			return CommonParameterLoader.Instance.getMulIdData(e_CommonParameter_MulId.WeaponAtWhoKnowKatana);
		case e_WeaponType.Lance:
		case e_WeaponType.Nunchaku:
			return CommonParameterLoader.Instance.getMulIdData(e_CommonParameter_MulId.DUMMY_MODEL_SPEAR);
		case e_WeaponType.Axe:
		case e_WeaponType.Sticks:
			return CommonParameterLoader.Instance.getMulIdData(e_CommonParameter_MulId.DUMMY_MODEL_AXE);
		case e_WeaponType.Scythe:
		case e_WeaponType.Bow:
			return CommonParameterLoader.Instance.getMulIdData(e_CommonParameter_MulId.WeaponAtWhoKnowScythe);
		case e_WeaponType.StaffLight:
			return CommonParameterLoader.Instance.getMulIdData(e_CommonParameter_MulId.DUMMY_MODEL_STAFF);
		case e_WeaponType.MagicBookLight:
			return CommonParameterLoader.Instance.getMulIdData(e_CommonParameter_MulId.WeaponAtWhoKnowMagicBookLight);
		case e_WeaponType.MagicCircleLight:
			return CommonParameterLoader.Instance.getMulIdData(e_CommonParameter_MulId.WeaponAtWhoKnowMagicCircleLight);
		case e_WeaponType.Gun:
			return CommonParameterLoader.Instance.getMulIdData(e_CommonParameter_MulId.WeaponAtWhoKnowGun);
		default:
			return new MulId(0u, 0u, 0u);
		}
	}

	/// <summary>
	/// Left-hand counterpart; only the listed types carry a left-hand placeholder, and all others
	/// get the zero id.
	/// </summary>
	public static MulId LeftHandDummyWeaponModelId(e_WeaponType weaponType)
	{
		switch (weaponType)
		{
		case e_WeaponType.Daggers:
			return CommonParameterLoader.Instance.getMulIdData(e_CommonParameter_MulId.DUMMY_MODEL_DAGGER);
		case e_WeaponType.ShortSwords:
			return CommonParameterLoader.Instance.getMulIdData(e_CommonParameter_MulId.WeaponAtWhoKnowShortSwords);
		case e_WeaponType.Unarmed:
			return CommonParameterLoader.Instance.getMulIdData(e_CommonParameter_MulId.DUMMY_MODEL_SWORD);
		case e_WeaponType.Fists:
			return CommonParameterLoader.Instance.getMulIdData(e_CommonParameter_MulId.WeaponAtWhoKnowKatana);
		case e_WeaponType.Nunchaku:
			return CommonParameterLoader.Instance.getMulIdData(e_CommonParameter_MulId.DUMMY_MODEL_SPEAR);
		case e_WeaponType.Sticks:
			return CommonParameterLoader.Instance.getMulIdData(e_CommonParameter_MulId.DUMMY_MODEL_AXE);
		case e_WeaponType.Bow:
			return CommonParameterLoader.Instance.getMulIdData(e_CommonParameter_MulId.WeaponAtWhoKnowScythe);
		default:
			return new MulId(0u, 0u, 0u);
		}
	}

	/// <summary>
	/// Applies the pending request: ends finished clamped clips, then starts the clip named by
	/// AnimationType and animationId once that pair differs from the last one applied.
	/// </summary>
	private void UpdateAnimation()
	{
		if (root == null || loading)
		{
			return;
		}
		// Example: a 1.5 s clamped clip started at Time.time 10 ends once Time.time passes 11.5,
		// or 11.0 after a seek to 0.5.
		if (animationEndTime != 0f && animationEndTime < animationSeekTime + Time.time)
		{
			animationEndTime = 0f;
			animationSeekTime = 0f;
			if (restoreIdleAnimation)
			{
				// StartCoroutine runs the request up to its first yield at once, so with no load
				// or death pending, Idle is set before the check below.
				SetPredefinedAnimation(e_Animation.Idle, animationMotionSpeed);
			}
		}
		// Same type and id as last applied: the clip keeps playing untouched.
		if (oldAnimationType == AnimationType && oldAnimationId == animationId)
		{
			return;
		}
		if (root.GetComponent<Animation>() == null)
		{
			return;
		}
		CharAnim.Info info = CharAnim.Get(AnimationType, shape);
		if (info == null)
		{
			return;
		}
		string text = ((AnimationType != e_Animation.DirectId) ? info.name : animationId.ToString());
		AnimationState animationState = root.GetComponent<Animation>()[text];
		if (animationState == null)
		{
			// The missing pair is still recorded as applied, so the warning is logged once and not
			// every frame.
			Debug.LogWarning(string.Format(warningFormat, base.gameObject.name, text));
			oldAnimationType = AnimationType;
			oldAnimationId = animationId;
			return;
		}
		// A negative fade means the CharAnim default, e.g. -1 with crossFadeSpd 0.2 gives 0.2.
		float fadeLength = ((!(animationCrossFadeSpeed < 0f)) ? animationCrossFadeSpeed : info.crossFadeSpd);
		// The clip always restarts from its beginning, including when replayed after a forced or
		// speed change.
		animationState.time = 0f;
		animationState.speed = animationMotionSpeed;
		if (AlwaysAnimate)
		{
			root.GetComponent<Animation>().cullingType = AnimationCullingType.AlwaysAnimate;
			// The component is switched off and on again after the culling type is set.
			root.GetComponent<Animation>().enabled = false;
			root.GetComponent<Animation>().enabled = true;
		}
		// Off-screen models switch clips instantly; visible ones blend.
		if (Visible)
		{
			root.GetComponent<Animation>().CrossFade(text, fadeLength);
		}
		else
		{
			root.GetComponent<Animation>().Play(text);
		}
		if ((bool)AnimationEvent)
		{
			AnimationEvent.PlayAnimationNotify(text);
		}
		// Only clamped clips outside the Dead layer get an end time; loops and death poses stay
		// until replaced.
		if (info.eLayer != e_CharAnimLayer.Dead && animationState.wrapMode == WrapMode.ClampForever)
		{
			animationEndTime = Time.time + animationState.length;
		}
		else
		{
			animationEndTime = 0f;
		}
		oldAnimationType = AnimationType;
		oldAnimationId = animationId;
	}

	/// <summary>
	/// Task form of the predefined request; the visible change itself happens in the next
	/// UpdateAnimation.
	/// </summary>
	public Task SetPredefinedAnimationAsync(e_Animation type, float motionSpeed = 1f, float crossFadeSpeed = -1f, bool forced = false, e_AttributeKind attribute = e_AttributeKind.None)
	{
		return new Task(DoSetPredefinedAnimation(type, motionSpeed, crossFadeSpeed, forced, attribute));
	}

	public void SetPredefinedAnimation(e_Animation type, float motionSpeed = 1f, float crossFadeSpeed = -1f, bool forced = false, e_AttributeKind attribute = e_AttributeKind.None)
	{
		StartCoroutine(DoSetPredefinedAnimation(type, motionSpeed, crossFadeSpeed, forced, attribute));
	}

	public void SetSpecialDeadAnimation(FourCC name, float motionSpeed, float crossFadeSpeed, bool forced)
	{
		StartCoroutine(DoSetSpecialDeadAnimation(name, motionSpeed, crossFadeSpeed, forced));
	}

	/// <summary>
	/// A special death counts until something writes AnimationType.
	/// </summary>
	private bool IsPlayingDeadAnimation()
	{
		return AnimationType == e_Animation.Dead || AnimationType == e_Animation.Dead1 || isPlayingSpecialDeadAnimation;
	}

	/// <summary>
	/// Turns a predefined type into field changes for UpdateAnimation, handling death, damage and
	/// replaced clips first.
	/// </summary>
	private IEnumerator DoSetPredefinedAnimation(e_Animation type, float motionSpeed, float crossFadeSpeed, bool forced, e_AttributeKind attribute)
	{
		while (loading)
		{
			yield return null;
		}
		if (shape == null)
		{
			yield break;
		}
		// A second death request during a death is dropped, not queued.
		if (IsPlayingDeadAnimation() && (type == e_Animation.Dead || type == e_Animation.Dead1))
		{
			yield break;
		}
		// Any other request waits until the death animation ends, except Revive, which may
		// interrupt it.
		while (IsPlayingDeadAnimation() && type != e_Animation.Revive)
		{
			yield return null;
		}
		CharAnim.Info info = CharAnim.Get(type, shape);
		FourCC key = new FourCC(info.name);
		// Damage leaves the current type alone; it blends its clip, passed through the replacement
		// table, over the running one at full weight from the start.
		if (type == e_Animation.Damage)
		{
			if (root.GetComponent<Animation>() != null)
			{
				FourCC fourCC = animationReplacementTable.GetOr(key, key);
				string text = fourCC.ToString();
				AnimationState animationState = root.GetComponent<Animation>()[text];
				if (animationState != null)
				{
					animationState.weight = 1f;
					animationState.time = 0f;
					root.GetComponent<Animation>().Blend(text, 0f);
				}
			}
			yield break;
		}
		// A replaced clip is played as a direct id through SetAnimationInternal, which maps it
		// through the table; the steps below are skipped.
		if (animationReplacementTable.ContainsKey(key))
		{
			AnimationSetting animSetting = new AnimationSetting(key, motionSpeed);
			animSetting.CrossFadeSpeed = crossFadeSpeed;
			animSetting.ForceAnimate = forced;
			animSetting.Attribute = attribute;
			IEnumerator routine = SetAnimationInternal(animSetting);
			// Runs SetAnimationInternal inline, passing on anything it yields.
			while (routine.MoveNext())
			{
				yield return routine.Current;
			}
			yield break;
		}
		// Speed is stored even for the DirectId layer, where nothing else changes.
		animationMotionSpeed = motionSpeed;
		switch (info.eLayer)
		{
		case e_CharAnimLayer.Normal:
		case e_CharAnimLayer.Dead:
			// Zero seek and end times cancel any pending end of a previous clamped clip.
			CurrentAttackAttribute = attribute;
			AnimationType = type;
			animationId = key;
			animationCrossFadeSpeed = crossFadeSpeed;
			animationSeekTime = 0f;
			animationEndTime = 0f;
			break;
		case e_CharAnimLayer.DirectId:
			Debug.LogError("animaiton layer is direct but animation id is not defined.");
			break;
		}
		yield break;
	}

	/// <summary>
	/// Starts a death clip given directly by id; the special flag then holds back other predefined
	/// requests until a Revive or a direct SetAnimation.
	/// </summary>
	public IEnumerator DoSetSpecialDeadAnimation(FourCC name, float motionSpeed, float crossFadeSpeed, bool forced)
	{
		while (loading)
		{
			yield return null;
		}
		if (shape == null)
		{
			yield break;
		}
		// An id that has a replacement entry is ignored entirely.
		if (!animationReplacementTable.ContainsKey(name))
		{
			CurrentAttackAttribute = e_AttributeKind.None;
			AnimationType = e_Animation.DirectId;
			// Set after AnimationType because that property's setter clears it.
			isPlayingSpecialDeadAnimation = true;
			animationId = name;
			animationMotionSpeed = motionSpeed;
			animationCrossFadeSpeed = crossFadeSpeed;
			animationSeekTime = 0f;
			animationEndTime = 0f;
			// Forcing replays the clip even if it is already current.
			if (forced)
			{
				oldAnimationType = (e_Animation)(-1);
			}
		}
	}

	public Task SetAnimationAsync(AnimationSetting setting)
	{
		return new Task(SetAnimationInternal(setting));
	}

	public void SetAnimation(AnimationSetting setting)
	{
		StartCoroutine(SetAnimationInternal(setting));
	}

	/// <summary>
	/// Applies a direct clip request; unlike predefined requests it does not wait for a death to
	/// end, and it ends a special death at once.
	/// </summary>
	private IEnumerator SetAnimationInternal(AnimationSetting setting)
	{
		while (loading)
		{
			yield return null;
		}
		if (shape == null)
		{
			yield break;
		}
		// A shape with no DirectId entry in CharAnim cannot play direct clips, so the request is
		// dropped.
		CharAnim.Info info = CharAnim.Get(e_Animation.DirectId, shape);
		if (info == null)
		{
			yield break;
		}
		CurrentAttackAttribute = setting.Attribute;
		AnimationOccuredCharacter = setting.AnimationOccuredBy;
		AnimationType = e_Animation.DirectId;
		// Ids with a replacement entry play their mapped clip instead.
		animationId = animationReplacementTable.GetOr(setting.AnimationId, setting.AnimationId);
		animationMotionSpeed = setting.MotionSpeed;
		animationCrossFadeSpeed = setting.CrossFadeSpeed;
		animationSeekTime = 0f;
		animationEndTime = 0f;
		if (setting.ForceAnimate)
		{
			oldAnimationType = (e_Animation)(-1);
		}
	}

	/// <summary>
	/// Parses "from=to" into the replacement table; text with no '=' or more than one is logged and
	/// ignored. Mapping an id to itself removes its entry, so "X=X" clears X. Every BuildModel
	/// empties the table.
	/// </summary>
	public void ReplacementAnimation(string command)
	{
		string[] array = command.Split('=');
		if (array.Count() != 2)
		{
			Debug.LogError("ReplacementAnimation command error: " + command);
			return;
		}
		FourCC fourCC = new FourCC(array[0]);
		FourCC fourCC2 = new FourCC(array[1]);
		if (fourCC != fourCC2)
		{
			animationReplacementTable[fourCC] = fourCC2;
		}
		else
		{
			animationReplacementTable.Remove(fourCC);
		}
	}

	/// <summary>
	/// Stores the new speed; only a current run or walk is replayed, from its start, to pick it up.
	/// </summary>
	public void SetRunAnimationSpeed(float speed)
	{
		animationMotionSpeed = speed;
		if (IsMoveAnimation)
		{
			oldAnimationType = (e_Animation)(-1);
		}
	}

	/// <summary>
	/// Writes the colour to _Color on every model material with alpha from lastAlpha; Darkened
	/// halves rgb, so (0.8, 0.6, 0.4) becomes (0.4, 0.3, 0.2). A change of Darkened shows only at
	/// the next call here or in SetAlpha.
	/// </summary>
	public void SetAmbientColor(Vector4 color)
	{
		Vector4 vector = ((!Darkened) ? new Vector4(color.x, color.y, color.z, lastAlpha) : new Vector4(color.x / 2f, color.y / 2f, color.z / 2f, lastAlpha));
		// The stored colour is the unhalved one, so SetAlpha re-applying it while Darkened
		// halves it only once.
		lastAmbientColor = new Vector4(color.x, color.y, color.z, 0f);
		if (materials != null)
		{
			Material material;
			foreach (Material material2 in materials)
			{
				material = material2;
				material.SetVector("_Color", vector);
			}
		}
	}

	public void SetAlpha(float alpha)
	{
		// Shaders are swapped only when alpha crosses 1: going from 1 to 0.5 swaps, going from 0.5
		// to 0.3 does not.
		if ((lastAlpha == 1f) != (alpha == 1f))
		{
			List<Shader> list = ((!(alpha != 1f)) ? normalShaders : alphaShaders);
			foreach (Tuple<Material, Shader> item in materials.Zip(list))
			{
				item.Item1.shader = item.Item2;
			}
		}
		// Stored before the colour is re-applied so that the new alpha reaches _Color.
		lastAlpha = alpha;
		SetAmbientColor(lastAmbientColor);
	}

	public void SeekForCurrentAnimationStateByTime(float time)
	{
		AnimationState currentAnimationState = CurrentAnimationState;
		if (currentAnimationState == null)
		{
			return;
		}
		currentAnimationState.time = time;
		// Recorded so that UpdateAnimation's end test moves by the same amount.
		animationSeekTime = time;
	}

	public void SeekForCurrentAnimationStateByNormalizedTime(float normalizedTime)
	{
		AnimationState currentAnimationState = CurrentAnimationState;
		if (currentAnimationState == null)
		{
			return;
		}
		currentAnimationState.normalizedTime = normalizedTime;
		// The resulting time is recorded, e.g. 0.25 on a 2 s clip stores 0.5.
		animationSeekTime = currentAnimationState.time;
	}
}
