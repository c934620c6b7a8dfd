/*
 * Pools and hands out on-screen arrows that track characters, with separate pools for ordinary,
 * unique and boss enemies and one for players. AttachArrowEnemy and AttachArrowPlayer reuse a
 * parked arrow or create one as a child of this object, then bind it to the cameras and the
 * target. The matching Detach calls deactivate the arrow and return it to its pool. Each pooled
 * arrow's colour, scale and target are reset from the prefab on every attach, so nothing from its
 * previous use carries over.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterArrowController : MonoBehaviour
{
	/// <summary>
	/// Set only after all four prefabs pass the checks in Awake, so it stays null when the
	/// controller removes itself.
	/// </summary>
	public static CharacterArrowController Instance{ get; private set; }
	
	[SerializeField]
	private CharacterArrow				m_EnemyArrowPrefab				= null;
	[SerializeField]
	private CharacterArrow				m_UniqueEnemyArrowPrefab		= null;
	[SerializeField]
	private CharacterArrow				m_BossEnemyPrefab				= null;
	[SerializeField]
	private CharacterArrowPlayer		m_PlayerArrowPrefab			= null;
	
	[SerializeField]
	private Camera						m_MainCamera					= null;
	[SerializeField]
	private Camera						m_UICamera					= null;
	
	/// <summary>
	/// Arrows currently in use, by kind; DetachArrowEnemy looks an arrow up in these to find which
	/// pool it goes back to.
	/// </summary>
	private List<CharacterArrow>		m_EnemyArrowUsing				= new List<CharacterArrow>();
	private List<CharacterArrow>		m_UniqueEnemyArrowUsing		= new List<CharacterArrow>();
	private List<CharacterArrow>		m_BossEnemyArrowUsing			= new List<CharacterArrow>();
	/// <summary>
	/// Inactive arrows waiting to be reused, one list per kind.
	/// </summary>
	private List<CharacterArrow>		m_EnemyArrowUsed				= new List<CharacterArrow>();
	private List<CharacterArrow>		m_UniqueEnemyArrowUsed		= new List<CharacterArrow>();
	private List<CharacterArrow>		m_BossEnemyArrowUsed			= new List<CharacterArrow>();
	
	private List<CharacterArrowPlayer>	m_PlayerArrowUsed				= new List<CharacterArrowPlayer>();
	
	/// <summary>
	/// Each missing prefab logs an error and destroys this component before Instance is assigned.
	/// </summary>
	private void Awake()
	{
		if( null == m_EnemyArrowPrefab )
		{
			Debug.LogError( "null == m_EnemyArrowPrefab" );
			Destroy( this );
			return;
		}
		
		if( null == m_UniqueEnemyArrowPrefab )
		{
			Debug.LogError( "null == m_UniqueEnemyArrowPrefab" );
			Destroy( this );
			return;
		}
		
		if( null == m_BossEnemyPrefab )
		{
			Debug.LogError( "null == m_BossEnemyPrefab" );
			Destroy( this );
			return;
		}
		
		if( null == m_PlayerArrowPrefab )
		{
			Debug.LogError( "null == m_PlayerArrowPrefab" );
			Destroy( this );
			return;
		}

		CharacterArrowController.Instance = this;
	}

	/// <summary>
	/// Shared attach path for enemy arrows: takes an arrow from Used when that list has entries,
	/// otherwise instantiates Prefab. It then copies scale and DefaultColor from the prefab, so a
	/// recoloured summon arrow does not keep its team colour when reused.
	/// </summary>
	private CharacterArrow AttachArrow( CChar Target, CharacterArrow Prefab, List<CharacterArrow> Used )
	{
		CharacterArrow arrow = null;
		if( 0 < Used.Count )
		{
			arrow = Used.PopBack();
		}
		else
		{
			arrow = gameObject.AddChild( Prefab );
		}
		
		if( null == arrow )
		{
			Debug.LogError( "null == arrow" );
			return null;
		}
		
		arrow.transform.localScale			= Prefab.transform.localScale;
		
		arrow.DefaultColor = Prefab.DefaultColor;
		arrow.MainCamera = m_MainCamera;
		arrow.UICamera = m_UICamera;
		arrow.TargetChar = Target;
		arrow.gameObject.SetActive( true );
		
		return arrow;
	}
	
	/// <summary>
	/// Player variant of AttachArrow; unlike the enemy path it reuses the first pooled entry and
	/// resets position as well.
	/// </summary>
	private CharacterArrowPlayer AttachArrow_OverLoad( CChar Target, CharacterArrowPlayer Prefab, List<CharacterArrowPlayer> Used )
	{
		CharacterArrowPlayer arrow = null;
		if( 0 < Used.Count )
		{
			arrow = Used[0];
			Used.RemoveAt(0);
		}
		else
		{
			arrow = gameObject.AddChild( Prefab );
		}
		
		if( null == arrow )
		{
			Debug.LogError( "null == arrow" );
			return null;
		}
		
		// Starts the arrow far above its parent, so it stays out of view until its own update
		// positions it.
		arrow.transform.localPosition		= Vector3.up * 10000.0f;
		arrow.transform.localScale			= Prefab.transform.localScale;
		
		arrow.DefaultColor = Prefab.DefaultColor;
		arrow.MainCamera = m_MainCamera;
		arrow.UICamera = m_UICamera;
		arrow.TargetChar = Target;
		arrow.gameObject.SetActive( true );
		
		return arrow;
	}
	
	/// <summary>
	/// Null arrows are ignored; otherwise the arrow is hidden and queued for reuse.
	/// </summary>
	private void DetachArrow( CharacterArrow Arrow, List<CharacterArrow> Used )
	{
		if( null == Arrow )
		{
			return;
		}
		
		Arrow.gameObject.SetActive( false );
		Used.Add( Arrow );
	}
	
	private void DetachArrow_OverLoad( CharacterArrowPlayer Arrow, List<CharacterArrowPlayer> Used )
	{
		if( null == Arrow )
		{
			return;
		}
		
		Arrow.gameObject.SetActive( false );
		Used.Add( Arrow );
	}
	
	/// <summary>
	/// Kinds are checked in order boss, unique, summon, plain. An NPC that is both boss and unique
	/// therefore gets the boss arrow.
	/// </summary>
	public CharacterArrow AttachArrowEnemy( CNpc Enemy )
	{
		if( Enemy.IsBoss )
		{
			CharacterArrow b = AttachArrow( Enemy, m_BossEnemyPrefab,		m_BossEnemyArrowUsed );
			m_BossEnemyArrowUsing.Add(b);
			return b;
		}
		if( Enemy.IsUnique )
		{
			CharacterArrow u = AttachArrow( Enemy, m_UniqueEnemyArrowPrefab,	m_UniqueEnemyArrowUsed );
			m_UniqueEnemyArrowUsing.Add(u);
			return u;
		}
		if( Enemy.IsSummonNpc )
		{
			CharacterArrow e = AttachArrow( Enemy, m_EnemyArrowPrefab,		m_EnemyArrowUsed );
			// Summons use the ordinary enemy pool. In PvP they take their team colour; elsewhere
			// they use the enemy prefab's colour when hostile to the own player, or the player
			// prefab's colour otherwise.
			if( MainScene.IsPvPMap() )
			{
				e.DefaultColor = PvPController.GetTeamColor( Enemy.CharGroup );
			}
			else
			{
				e.DefaultColor = Enemy.IsEnemyForOwnPlayer() ?  m_EnemyArrowPrefab.DefaultColor : m_PlayerArrowPrefab.DefaultColor;
			}
			m_EnemyArrowUsing.Add(e);
			return e;
		}

		CharacterArrow a = AttachArrow(  Enemy, m_EnemyArrowPrefab, m_EnemyArrowUsed );
		m_EnemyArrowUsing.Add(a);
		return a;
	}

	/// <summary>
	/// The NPC argument is not used; the pool is chosen by which in-use list holds Arrow. An arrow
	/// found in none of them is left untouched.
	/// </summary>
	public void DetachArrowEnemy( CNpc a, CharacterArrow Arrow )
	{
		if( m_BossEnemyArrowUsing.Contains(Arrow)		){ m_BossEnemyArrowUsing.Remove(Arrow);			DetachArrow( Arrow,	m_BossEnemyArrowUsed );	}
		if( m_UniqueEnemyArrowUsing.Contains(Arrow)		){ m_UniqueEnemyArrowUsing.Remove(Arrow);		DetachArrow( Arrow,	m_UniqueEnemyArrowUsed );	}
		if( m_EnemyArrowUsing.Contains(Arrow)			){ m_EnemyArrowUsing.Remove(Arrow);				DetachArrow( Arrow,	m_EnemyArrowUsed );	}
	}
	
	public CharacterArrowPlayer AttachArrowPlayer( CPlayer Player )
	{
		// Outside PvP the arrow keeps the player prefab's colour set in AttachArrow_OverLoad.
		CharacterArrowPlayer arrow = AttachArrow_OverLoad( Player, m_PlayerArrowPrefab, m_PlayerArrowUsed );
		if( MainScene.IsPvPMap() )
		{
			arrow.DefaultColor = PvPController.GetTeamColor( Player.CharGroup );
		}
		return arrow;
	}
	
	public void DetachArrowPlayer( CharacterArrowPlayer Arrow )
	{
		DetachArrow_OverLoad( Arrow, m_PlayerArrowUsed );
	}
}
