/*
 * Holds a character's current and maximum HP and MP. UpdateStatus overloads apply values from
 * server messages, and OnUpdate adds regeneration each frame. The private setters keep the current
 * value at or below the maximum and the maximum at or above 1, logging a warning when they clamp.
 * Because current values clamp against the maximum, the maximum must be set before the current
 * value in each update. Otherwise a raised current value would be cut to the old maximum. Recover
 * accumulates frame time and applies regeneration in roughly one-second steps.
 */
using System;
using UnityEngine;
using SolteRex;

public sealed class CCharStatus
{
	private double _NowHP = 0.0;

	private double _NowMP = 0.0;

	private double _HPRecoverInterval = 0.0;

	private double _MPRecoverInterval = 0.0;

	private readonly string nowHpFormat = "value:{0} > _MaxHP:{1}";

	private readonly string maxHpFormat = "_NowHP:{0} > _MaxHP:{1}";

	/// <summary>
	/// Starting at 1 and never dropping below it keeps HPRate from dividing by zero.
	/// </summary>
	private double _MaxHP = 1.0;

	private readonly string nowMpFormat = "value:{0} > _MaxMP:{1}";

	private readonly string maxMpFormat = "_NowMP:{0} > _MaxMP:{1}";

	private double _MaxMP = 1.0;

	private double _HPUpdateTimer = 1.0;

	private double _HPElapsedTime = 1.0;

	private double _MPUpdateTimer = 1.0;

	private double _MPElapsedTime = 1.0;

	public double NowHP
	{
		get
		{
			return _NowHP;
		}
		private set
		{
			if (value > _MaxHP)
			{
				Debug.LogWarning(string.Format(nowHpFormat, value, _MaxHP));
			}
			// Clamped rather than rejected, so an over-max value from the server becomes exactly
			// MaxHP.
			_NowHP = Math.Min(value, _MaxHP);
		}
	}

	public double MaxHP
	{
		get
		{
			return _MaxHP;
		}
		private set
		{
			// For example, a value of 0 or less becomes 1.
			_MaxHP = Math.Max(1.0, value);
			if (_NowHP > _MaxHP)
			{
				Debug.LogWarning(string.Format(maxHpFormat, _NowHP, _MaxHP));
				// Lowering the maximum pulls the current value down with it.
				_NowHP = _MaxHP;
			}
		}
	}

	public double HPRate
	{
		get
		{
			return _NowHP / _MaxHP;
		}
	}

	public bool IsDead
	{
		get
		{
			// A fractional HP such as 0.5 already counts as dead.
			return NowHP < 1.0;
		}
	}

	public double NowMP
	{
		get
		{
			return _NowMP;
		}
		private set
		{
			if (value > _MaxMP)
			{
				Debug.LogWarning(string.Format(nowMpFormat, value, _MaxMP));
			}
			_NowMP = Math.Min(value, _MaxMP);
		}
	}

	public double MaxMP
	{
		get
		{
			return _MaxMP;
		}
		private set
		{
			_MaxMP = Math.Max(1.0, value);
			if (_NowMP > _MaxMP)
			{
				Debug.LogWarning(string.Format(maxMpFormat, _NowMP, _MaxMP));
				_NowMP = _MaxMP;
			}
		}
	}

	public double MPRate
	{
		get
		{
			return _NowMP / _MaxMP;
		}
	}

	public double HPRecoverySpeed { get; set; }

	public double MPRecoverySpeed { get; set; }

	public double HPRecoverInterval
	{
		get
		{
			return _HPRecoverInterval;
		}
		private set
		{
			// The setter only raises the interval. Only Recover lowers it, by writing the field
			// through ref.
			if (value > _HPRecoverInterval)
			{
				_HPRecoverInterval = value;
			}
		}
	}

	public double MPRecoverInterval
	{
		get
		{
			return _MPRecoverInterval;
		}
		private set
		{
			if (value > _MPRecoverInterval)
			{
				_MPRecoverInterval = value;
			}
		}
	}

	public CCharStatus()
	{
		Clear();
	}

	public void Clear()
	{
		// Current values are zeroed before the maximums are reset, so resetting the maximums to 1
		// triggers no clamp.
		NowHP = 0.0;
		NowMP = 0.0;
		MaxHP = 1.0;
		MaxMP = 1.0;
		HPRecoverySpeed = 0.0;
		HPRecoverInterval = 0.0;
		MPRecoverySpeed = 0.0;
		MPRecoverInterval = 0.0;
		_HPUpdateTimer = 1.0;
		_HPElapsedTime = 0.0;
		_MPUpdateTimer = 1.0;
		_MPElapsedTime = 0.0;
	}

	public void UpdateStatus(GmsvBasicCharStatusChanged basicStatus)
	{
		MaxHP = basicStatus.m_maxHp;
		MaxMP = basicStatus.m_maxMp;
	}

	public void UpdateStatus(GmsvVolatileCharStatusChanged volatileStatus)
	{
		// The maximums go first, so the new NowHP and NowMP are clamped against the new maximums.
		MaxHP = volatileStatus.m_maxHp;
		MaxMP = volatileStatus.m_maxMp;
		NowHP = volatileStatus.m_nowHp;
		NowMP = volatileStatus.m_nowMp;
		HPRecoverySpeed = volatileStatus.m_hpRecoverySpeed;
		MPRecoverySpeed = volatileStatus.m_mpRecoverySpeed;
	}

	public void UpdateStatus(GmsvDamage param)
	{
		switch (param.m_damageType)
		{
		case e_DamageType.MP:
		case e_DamageType.DAMAGE_TYPE_MP_ABSORB:
		case e_DamageType.DAMAGE_TYPE_INSTANT_MP:
		case e_DamageType.DAMAGE_TYPE_INSTANT_WITH_HEALING_MP:
			// For these MP damage types, the m_hp field is written into NowMP instead of NowHP.
			NowMP = param.m_hp;
			break;
		default:
			NowHP = param.m_hp;
			break;
		}
	}

	public void UpdateStatus(GmsvReflectionDamage param)
	{
		NowHP = param.m_hp;
	}

	public void UpdateStatus(GmsvRecovery param)
	{
		NowHP = param.m_hp;
		NowMP = param.m_mp;
	}

	public void UpdateStatus(GmsvLvUp param)
	{
		// A level up refills both pools to their new maximums.
		double value = param.m_maxHP;
		MaxHP = value;
		NowHP = value;
		value = param.m_maxMP;
		MaxMP = value;
		NowMP = value;
	}

	public void OnUpdate()
	{
		// A dead character does not regenerate. While alive, the HP floor of 1.0 passed to Recover
		// keeps regeneration from lowering HP below 1.
		if (!IsDead)
		{
			NowHP = Recover(ref _HPRecoverInterval, NowHP, 1.0, MaxHP, HPRecoverySpeed, ref _HPUpdateTimer, ref _HPElapsedTime);
			NowMP = Recover(ref _MPRecoverInterval, NowMP, 0.0, MaxMP, MPRecoverySpeed, ref _MPUpdateTimer, ref _MPElapsedTime);
		}
	}

	private double Recover(ref double rRecoverInterval, double fBase, double fMin, double fMax, double fRecoverSpeed, ref double rUpdateTimer, ref double rElapsedTime)
	{
		// A positive interval delays regeneration by counting down with frame time. The countdown
		// runs only while the speed is positive.
		if (fRecoverSpeed > 0.0 && rRecoverInterval > 0.0)
		{
			rRecoverInterval -= Time.deltaTime;
			if (rRecoverInterval > 0.0)
			{
				return fBase;
			}
			rRecoverInterval = 0.0;
		}
		double deltaTime = Time.deltaTime;
		// For example, at speed 2 with 0.4-second frames, the timer goes 1, 0.6, 0.2, -0.2.
		// Elapsed time reaches 1.2, so 2.4 is added, the timer becomes 0.8 and elapsed time resets
		// to 0.
		rUpdateTimer -= deltaTime;
		rElapsedTime += deltaTime;
		if (rUpdateTimer > 0.0)
		{
			return fBase;
		}
		fBase += fRecoverSpeed * rElapsedTime;
		rUpdateTimer += 1.0;
		rElapsedTime = 0.0;
		// The result is clamped to the maximum first, then to the minimum.
		if (fBase > fMax)
		{
			fBase = fMax;
		}
		if (fBase < fMin)
		{
			fBase = fMin;
		}
		return fBase;
	}
}
