/*
 * Draws the player-arrow variant of CharacterArrow, colouring it each frame from the target's HP
 * ratio. At zero or below it shows the dead colour. At or under MORTALLY_HP_RATE_MAX it pulses
 * between the default and mortal colours, faster as HP falls. Above that it shows the default
 * colour.
 */
using UnityEngine;
using SolteRex;

[System.Serializable]
public class CharacterArrowPlayer : CharacterArrow
{
	[SerializeField]
	private Color	m_MortallyColor		= Color.white;
	[SerializeField]
	private Color	m_DeadColor			= Color.white;

	/// <summary>
	/// HP ratio bounds for the pulse. At MAX the pulse period is BLINK_INTERVAL_MAX seconds per
	/// half cycle, and at or below MIN it is BLINK_INTERVAL_MIN.
	/// </summary>
	public float 	MORTALLY_HP_RATE_MAX		= 0.3f;
	public float 	MORTALLY_BLINK_INTERVAL_MAX	= 0.4f;
	public float 	MORTALLY_HP_RATE_MIN		= 0.1f;
	public float 	MORTALLY_BLINK_INTERVAL_MIN	= 0.1f;

	private bool	m_MortallyBlinkSwitch = false;
	/// <summary>
	/// Phase of the current half cycle, counting down from 1 to 0.
	/// </summary>
	private float	m_MortallyBlinkInterval	= 0.0f;
	
	protected override void Awake()
	{
		base.Awake();
		VerticesColor	= m_DefaultColor;
	}
	
	public override void Update()
	{
		base.Update();
		
		if( null == TargetChar )
		{
			return;
		}
		
		CCharStatus status = TargetChar.Status;
		
		double HpRate = status.NowHP / status.MaxHP;
		
		
		bool mortally = false;
		
		if( HpRate <= 0 )
		{
			// Dead
			VerticesColor = m_DeadColor;
		}
		else if( HpRate <= MORTALLY_HP_RATE_MAX )
		{
			// Mortally
			mortally = true;
			UpdateMortally( HpRate );
		}
		else
		{
			// Normal
			VerticesColor = m_DefaultColor;
		}
		
		// Leaving the mortal range resets the phase, so the next pulse always starts from a full
		// half cycle with the switch off.
		if( false == mortally )
		{
			m_MortallyBlinkSwitch = false;
			m_MortallyBlinkInterval = 1.0f;
		}
	}
	
	private void UpdateMortally( double HpRate )
	{
		// Example: HpRate 0.2 gives interval 0.1 and rate 0.5, so time_interval = 0.3 * 0.5 + 0.1
		// = 0.25 s. HpRate 0.05 clamps to 0 and gives 0.1 s.
		float interval = Mathf.Max( (float)( HpRate - MORTALLY_HP_RATE_MIN ), 0.0f );
		float rate = interval / (MORTALLY_HP_RATE_MAX - MORTALLY_HP_RATE_MIN);
		
		float time_interval =  ( MORTALLY_BLINK_INTERVAL_MAX - MORTALLY_BLINK_INTERVAL_MIN ) * rate + MORTALLY_BLINK_INTERVAL_MIN; 
		
		// Drains the phase by one unit per time_interval seconds. The zero guard only matters if
		// both interval settings are zero.
		m_MortallyBlinkInterval -= Time.deltaTime / (time_interval == 0.0f ? 1.0f : time_interval );
		
		if( m_MortallyBlinkInterval < 0.0f )
		{
			m_MortallyBlinkSwitch = !m_MortallyBlinkSwitch;
			m_MortallyBlinkInterval += 1.0f;
		}
		
		Color newColor;
		// With the switch on, the colour eases from default toward mortal as the phase falls; with
		// it off, it eases back. Squaring makes each ramp start slowly.
		if( m_MortallyBlinkSwitch )
		{
			rate = 1.0f - m_MortallyBlinkInterval;
			rate *= rate;
			newColor = ColorLerp( m_DefaultColor, m_MortallyColor, rate );
		}
		else
		{
			rate = m_MortallyBlinkInterval;
			rate *= rate;
			newColor = ColorLerp( m_DefaultColor, m_MortallyColor, rate );
		}
		
		VerticesColor = newColor;
	}
	
	/// <summary>
	/// Unclamped per-channel lerp, alpha included.
	/// </summary>
	private Color ColorLerp( Color c1, Color c2, float r )
	{
		Color c;
		
		c.r = ( c2.r - c1.r ) * r + c1.r;
		c.g = ( c2.g - c1.g ) * r + c1.g;
		c.b = ( c2.b - c1.b ) * r + c1.b;
		c.a = ( c2.a - c1.a ) * r + c1.a;
		
		return c;
	}
}
