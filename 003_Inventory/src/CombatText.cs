/*
 * Shows floating combat numbers and status labels over characters using pooled objects. CombatText
 * is the base class for the text pieces and holds the ObjectPool type plus shared helpers for
 * colour, scale and easing. CombatTextController builds the pools in Start. In ShowDamage it
 * places a pooled root above the target, fills it with block, resist, critical and damage texts,
 * and chains their animation tasks. When the chain completes, every piece goes back to its pool.
 * DamageChar is a single-glyph sprite pooled the same way.
 */
using SolteRex;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using Aiming.IteratorTasks;

public class CombatText : MonoBehaviour
{
	/// <summary>
	/// Pool of inactive instances of one CombatText prefab, kept under pivot. Entries are stored as
	/// GameObjects and fetched back with GetComponent, so each one must carry a T.
	/// </summary>
	public sealed class ObjectPool<T> where T : CombatText
	{
		private Transform pivot;
		private T prefab;
		private Queue<GameObject> _pool = new Queue<GameObject>();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="prefab">CombatText</param>
		/// <param name="pivot">親</param>
		public ObjectPool( T prefab, Transform pivot )
		{
			this.prefab = prefab;
			this.pivot = pivot;
		}

		private void Allocate( int num )
		{
			for( int spaceNo = 0; spaceNo < num; ++spaceNo ){
				T newObject = prefab.InstantiateAsChildOf( pivot );
				newObject.DisableObject();
				_pool.Enqueue( newObject.gameObject );
			}
		}

		public T GetObject( Transform parent )
		{
			// An empty pool is refilled in batches of allocateNum, 3 by default, so without
			// recycling the fourth request triggers the second batch. allocateNum must stay
			// positive, because Dequeue on an empty Queue throws.
			if( 0 >= _pool.Count ){
				Allocate( allocateNum );
			}

			GameObject go = _pool.Dequeue();
			T cbText = go.GetComponent<T>();
			// A null parent leaves the object under pivot.
			if( null != parent ){
				cbText.transform.parent = parent;
			}
			cbText.EnableObject();

			return cbText;
		}


		public void Recycle( T obj )
		{
			if( null == obj ){
				return;
			}

			obj.DisableObject();
			obj.transform.parent = pivot;
			_pool.Enqueue( obj.gameObject );
		}


		public int allocateNum = 3;

	}

	protected const char PlusSign = '+';

	protected static readonly float textMoveDistance = 32f;
	/// <summary>
	/// 持続。
	/// </summary>
	protected static readonly float textDuration = 1f;
	protected static readonly float ExpOne = Mathf.Exp( 1f );

	/// <summary>
	/// With textDuration at 1, this gives 0.2, and criticalShakeDuration gives 1.5.
	/// </summary>
	protected static readonly float criticalScaleAnimationDuration = textDuration / 5f;
	protected static readonly float criticalShakeTimeSpan = 0.05f;
	protected static readonly float criticalShakeDuration = textDuration + 0.5f;

	/// <summary>
	/// Computes k * e^(2k - 2). An input of 0 maps to 0, 1 maps to 1, and 0.5 gives about 0.18, so
	/// movement starts slowly and speeds up toward the end.
	/// </summary>
	protected static float MoveLerp( float k ){
		float exp_k = Mathf.Exp(k); 
		return exp_k * exp_k * k / ExpOne / ExpOne;
	}
	/// <summary>
	/// ダメージタイプで取得。
	/// </summary>
	/// <returns>The by damage type.</returns>
	/// <param name="type">Type.</param>
	protected static float GetRangeByDamageType( e_DamageType type )
	{
		switch( type )
		{
		case e_DamageType.HealPhysic:
		case e_DamageType.HealPhysic_Critical:
		case e_DamageType.HealMagic:
		case e_DamageType.HealMagic_Critical:
			return 0.0f;
		default:
			return 1;
		}
	}

	/// <summary>
	/// ダメージタイプでスケール。
	/// </summary>
	/// <returns>The by damage type.</returns>
	/// <param name="ch">Ch.</param>
	/// <param name="type">Type.</param>
	protected static float GetScaleByDamageType( CChar ch, e_DamageType type )
	{
		// Heals on enemies of the own player and damage on non-enemies are drawn at 0.75. Heals on
		// non-enemies and damage on enemies are drawn at full size.
		switch( type )
		{
		case e_DamageType.HealPhysic:
		case e_DamageType.HealPhysic_Critical:
		case e_DamageType.HealMagic:
		case e_DamageType.HealMagic_Critical:
			return ch.IsEnemyForOwnPlayer()? 0.75f : 1.0f;
		default:
			return ch.IsEnemyForOwnPlayer()? 1f : 0.75f;
		}
	}

	/// <summary>
	/// Gets the by damage type.
	/// </summary>
	/// <returns>The by damage type.</returns>
	/// <param name="ch">Ch.</param>
	/// <param name="type">Type.</param>
	protected static Color GetColorByDamageType( CChar ch, e_DamageType type )
	{
		// Heal colours depend on magic versus physical, and both death types share one colour. Any
		// other type uses one colour for enemies of the own player and another for everyone else.
		// All colours come from CommonParameterLoader.
		switch( type )
		{
		case e_DamageType.HealMagic:
		case e_DamageType.HealMagic_Critical:
			return CommonParameterLoader.Instance.getColorData( e_CommonParameter_Color.DANM_COLOR_HEAL_MAGIC );
		case e_DamageType.HealPhysic:
		case e_DamageType.HealPhysic_Critical:
			return CommonParameterLoader.Instance.getColorData( e_CommonParameter_Color.DANM_COLOR_HEAL_PHYS );
		case e_DamageType.Deathtouch:
		case e_DamageType.InstantDeath_Critical:
			return CommonParameterLoader.Instance.getColorData( e_CommonParameter_Color.DANM_COLOR_INSTANT_DEATH );
		default:
			return ch.IsEnemyForOwnPlayer()? CommonParameterLoader.Instance.getColorData( e_CommonParameter_Color.Damage_Number ):
				CommonParameterLoader.Instance.getColorData( e_CommonParameter_Color.Have_Damage_Number );
		}
	}

	protected static Color GetColorByAttr( e_AttributeKind attr )
	{
		switch( attr )
		{
		case e_AttributeKind.Fire:
			return new Color( 1f, 0.54f, 0f );
		case e_AttributeKind.Water:
			return new Color( 0f, 0.86f, 1f );
		case e_AttributeKind.Wind:
			return new Color( 0.98f, 1f, 0.54f );
		case e_AttributeKind.Dark:
			return new Color( 0.86f, 0.66f, 1f );
		default:
			return Color.white;
		}
	}

	protected static bool IsHealDamageType( e_DamageType type )
	{
		return type == e_DamageType.HealPhysic || type == e_DamageType.HealPhysic_Critical
			|| type == e_DamageType.HealMagic || type == e_DamageType.HealMagic_Critical;
	}

	/// <summary>
	/// The base returns an empty task. Subclasses supply the animation that ShowDamage chains and
	/// waits for before recycling.
	/// </summary>
	public virtual Task CreateAnimationTask(){
		return Task.Empty();
	}

	/// <summary>
	/// Hooks that the pool calls on get and on recycle. The base versions do nothing.
	/// </summary>
	protected virtual void EnableObject(){}
	protected virtual void DisableObject(){}

	protected void InitializeTranfrom(Transform t){
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale    = Vector3.one;
	}
}

public class CombatTextController : MonoBehaviour
{

	[SerializeField]
	StatusCombatText statusCombatTextPrefab;
	[SerializeField]
	DamageCombatText damageCombatTextPrefab;
	[SerializeField]
	DamageChar damageCharPrefab;

	[SerializeField]
	Transform rootObjectPool;
	[SerializeField]
	Transform statusCombatTextPool;
	[SerializeField]
	Transform damageCombatTextPool;
	[SerializeField]
	Transform damageCharPool;

	/// <summary>
	/// Pool of bare GameObjects used as per-hit parents for the texts. When the queue is empty, a
	/// new one is created on the controller's layer, so GetObject always has one to return.
	/// </summary>
	private sealed class RootObjectPool
	{
		private Queue<GameObject> _pool = new Queue<GameObject>();
		private Transform pivot;
		private LayerMask layer;

		public RootObjectPool( Transform pivot, LayerMask layer )
		{
			this.pivot = pivot;
			this.layer = layer;
		}


		public GameObject GetObject( Transform parent )
		{
			if( 0 >= _pool.Count ){
				var n = new GameObject();
				n.layer = (int)layer;
				_pool.Enqueue( n );
			}

			GameObject rootObject = _pool.Dequeue();
			Transform t = rootObject.transform;

			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale    = Vector3.one;

			if( null != parent ){
				t.parent = parent;
			}

			return rootObject;
		}

		public void Recycle( GameObject root )
		{
			root.transform.parent = pivot;
			_pool.Enqueue( root );
		}
	}

	RootObjectPool _rootPool;
	CombatText.ObjectPool< DamageCombatText > _damageCombatTextPool;
	CombatText.ObjectPool< StatusCombatText > _statusCombatTextPool;
	CombatText.ObjectPool< DamageChar > _damageCharPool;

	static readonly float spriteScale = 3.0f;

	static readonly Vector3 TextStartOffset = new Vector3( 0f, 100f, 0f );

	Transform myTransform;

	public CombatText.ObjectPool< DamageChar > DamageCharPool
	{
		get { return _damageCharPool; }
	}

	/// <summary>
	/// Each pool is built only once. The DamageChar pool grows twenty at a time instead of the
	/// default three.
	/// </summary>
	void Start()
	{
		if( null == myTransform ){
			myTransform = transform;
		}

		if( _rootPool == null ){
			_rootPool = new RootObjectPool( rootObjectPool, (LayerMask)gameObject.layer );
		}

		if( _damageCombatTextPool == null ){
			_damageCombatTextPool = new CombatText.ObjectPool< DamageCombatText >( damageCombatTextPrefab, damageCombatTextPool );
		}

		if( _statusCombatTextPool == null ){
			_statusCombatTextPool = new CombatText.ObjectPool< StatusCombatText >( statusCombatTextPrefab, statusCombatTextPool );
		}

		if( _damageCharPool == null ){
			_damageCharPool = new CombatText.ObjectPool< DamageChar >( damageCharPrefab, damageCharPool );
			_damageCharPool.allocateNum = 20;
		}
	}


	public void ShowDamage( CChar target, e_DamageType type, bool block, bool critical, bool resist, bool showDamageNumber, e_AttributeKind attr, int normalDamage, int attrDamage )
	{
		// Nothing is shown unless there is a block, a resist or a damage number to display. A
		// critical hit on its own does not count.
		if( !block && !resist && !showDamageNumber ) return;

		// Percent-victim damage and targets without an overhead panel get no text. The same
		// applies to a hit where both damage values are zero.
		if( type != e_DamageType.DamagePercentVictim && null != target.OverheadPanel )
		{
			//--- 親を変更して親子関係を作る
			if( normalDamage != 0 || attrDamage != 0 ){

				// When the panel already has children, a random jitter of up to 30 horizontally
				// and 10 vertically is added. Otherwise the text starts exactly at
				// TextStartOffset.
				Vector3 offsetVector = target.OverheadPanel.transform.childCount != 0 ?
					new Vector3( UnityEngine.Random.Range( -30.0f, 30.0f ), UnityEngine.Random.Range( -10.0f, 10.0f ), 0 ) : Vector3.zero;
				var root = _rootPool.GetObject( target.OverheadPanel.transform );
				var rootTransform = root.transform;

				rootTransform.localPosition = TextStartOffset + offsetVector;
				rootTransform.localScale    = Vector3.one * spriteScale;
				// Position and scale were set in the overhead panel's space. Assigning parent
				// keeps the world pose, so the text stays where it appeared instead of following
				// the target.
				rootTransform.parent = myTransform;
				rootTransform.LookAt( rootTransform.position + OverheadPanel.CachedDirection );

				// Animations run in order: block, then resist, then critical and damage together
				// when both exist, or damage alone otherwise.
				Task task = Task.Empty();

				StatusCombatText blockText = null;
				if( block ){
					blockText = _statusCombatTextPool.GetObject( rootTransform );
					blockText.Initialize();
					blockText.Setup( target, StatusCombatText.StatusType.Block, type );
					task = task.ContinueWith( () => blockText.CreateAnimationTask() );
				}
				StatusCombatText resistText = null;
				if( resist ){
					resistText = _statusCombatTextPool.GetObject( rootTransform );
					resistText.Initialize();
					resistText.Setup( target, StatusCombatText.StatusType.Resist, type );
					task = task.ContinueWith( () => resistText.CreateAnimationTask() );
				}
				DamageCombatText damageText = null;
				StatusCombatText criticalText = null;
				if( showDamageNumber ){

					damageText = _damageCombatTextPool.GetObject( rootTransform );
					damageText.Initialize();
					damageText.Setup( target, type, normalDamage, attr, attrDamage, critical );
					// A critical label is only created together with a damage number.
					if( critical ){
						criticalText = _statusCombatTextPool.GetObject( rootTransform );
						criticalText.Initialize();
						criticalText.Setup( target, StatusCombatText.StatusType.Critical, type );
					}
				}

				if( null != criticalText && null != damageText ){
					task = task.ContinueWithTask( () => Task.WhenAllTask(
						criticalText.CreateAnimationTask(),
						damageText.CreateAnimationTask() ) );
				}else if( null != damageText ){
					task = task.ContinueWith( () => damageText.CreateAnimationTask() );
				}

				// Recycling happens after the whole chain finishes and returns every piece created
				// above, and the root, to its pool.
				task.OnComplete( t=>{
					if( null != blockText    ){ _statusCombatTextPool.Recycle( blockText );    }
					if( null != resistText   ){ _statusCombatTextPool.Recycle( resistText );   }
					if( null != criticalText ){ _statusCombatTextPool.Recycle( criticalText ); }
					if( null != damageText   ){ _damageCombatTextPool.Recycle( damageText );   }
					if( null != root         ){ _rootPool.Recycle( root );                     }
				} ).RunInGlobalContext();
			}
		}
	}
}

[RequireComponent( typeof( UISprite ) )]
public sealed class DamageChar : CombatText
{
	UISprite sprite;
	Transform myTransform;

	/// <summary>
	/// Maps each character a damage number may contain to its sprite name. Calling Setup with any
	/// other character, such as '-', throws KeyNotFoundException.
	/// </summary>
	static readonly Dictionary< char, string > NumaricCharTable = new Dictionary< char, string >() {
		{ '+', "plus" },
		{ '0', "num0" },
		{ '1', "num1" },
		{ '2', "num2" },
		{ '3', "num3" },
		{ '4', "num4" },
		{ '5', "num5" },
		{ '6', "num6" },
		{ '7', "num7" },
		{ '8', "num8" },
		{ '9', "num9" }
	};

	public float Alpha
	{
		get { return sprite.alpha; }
		set { sprite.alpha = value; }
	}

	void Awake()
	{
		if( null == myTransform ){
			myTransform = transform;
		}
		if( null == sprite ){
			sprite = GetComponent< UISprite >();
		}
	}

	/// <summary>
	/// Turns both the sprite and this component on or off, so a pooled glyph is hidden and
	/// inactive.
	/// </summary>
	protected override void EnableObject()
	{
		sprite.enabled = true;
		enabled = true;
	}

	protected override void DisableObject()
	{
		sprite.enabled = false;
		enabled = false;
	}

	public void Initialize()
	{
		InitializeTranfrom( myTransform );
	}

	/// <summary>
	/// Switches the sprite to the glyph for damageChar and resizes it with MakePixelPerfect. It
	/// then applies the colour and draw depth and marks the sprite as changed.
	/// </summary>
	public void Setup( char damageChar, Color color, int depth )
	{
		sprite.spriteName = NumaricCharTable[ damageChar ];
		sprite.MakePixelPerfect();
		sprite.color = color;
		sprite.depth = depth;
		sprite.MarkAsChanged();
	}
}
