using SolteRex;

/// <summary>
/// Full stat set indexed by e_CharStatus. The array size fixes how many enum values fit, and an
/// index outside it throws.
/// </summary>
public sealed class PlayerStatus
{
	private double[] statuses = new double[109];

	public AffectTable affectTable;

	public double this[e_CharStatus eStatus]
	{
		get
		{
			return statuses[(int)eStatus];
		}
		set
		{
			statuses[(int)eStatus] = value;
		}
	}

	public double MaxHP
	{
		get
		{
			return this[e_CharStatus.CSTAT_MAX_HP];
		}
	}

	public double MaxMP
	{
		get
		{
			return this[e_CharStatus.CSTAT_MAX_MP];
		}
	}

	public double Str
	{
		get
		{
			return this[e_CharStatus.CSTAT_STR];
		}
	}

	public double Dex
	{
		get
		{
			return this[e_CharStatus.CSTAT_DEX];
		}
	}

	public double Int
	{
		get
		{
			return this[e_CharStatus.CSTAT_INT];
		}
	}

	public double LeftAttackMax
	{
		get
		{
			return this[e_CharStatus.CSTAT_ATT_LEFT_MAX];
		}
	}

	public double LeftAttackMin
	{
		get
		{
			return this[e_CharStatus.CSTAT_ATT_LEFT_MIN];
		}
	}

	public double RightAttackMax
	{
		get
		{
			return this[e_CharStatus.CSTAT_ATT_RIGHT_MAX];
		}
	}

	public double RightAttackMin
	{
		get
		{
			return this[e_CharStatus.CSTAT_ATT_RIGHT_MIN];
		}
	}

	/// <summary>
	/// The left-hand attribute min and max read the wind and fire slots, matching the AffectTable
	/// mapping.
	/// </summary>
	public double LeftAttributeAttackMin
	{
		get
		{
			return this[e_CharStatus.CSTAT_ATT_LEFT_WIND];
		}
	}

	public double LeftAttributeAttackMax
	{
		get
		{
			return this[e_CharStatus.CSTAT_ATT_LEFT_FIRE];
		}
	}

	/// <summary>
	/// The right-hand attribute min and max read the earth and water slots, matching the
	/// AffectTable mapping.
	/// </summary>
	public double RightAttributeAttackMin
	{
		get
		{
			return this[e_CharStatus.CSTAT_ATT_RIGHT_EARTH];
		}
	}

	public double RightAttributeAttackMax
	{
		get
		{
			return this[e_CharStatus.CSTAT_ATT_RIGHT_WATER];
		}
	}

	public double LeftCritical
	{
		get
		{
			return this[e_CharStatus.CSTAT_ATT_LEFT_CRITICAL];
		}
	}

	public double RightCritical
	{
		get
		{
			return this[e_CharStatus.CSTAT_ATT_RIGHT_CRITICAL];
		}
	}

	public double Def
	{
		get
		{
			return this[e_CharStatus.CSTAT_ARMOR];
		}
	}

	public double Weight
	{
		get
		{
			return this[e_CharStatus.CSTAT_WEIGHT];
		}
	}

	public double BlockRate
	{
		get
		{
			return this[e_CharStatus.CSTAT_BLOCK_RATE];
		}
	}

	public double BlockDamageReduce
	{
		get
		{
			return this[e_CharStatus.CSTAT_BLOCK_DAMAGE_REDUCE];
		}
	}

	public double AttrDefSum_Fire
	{
		get
		{
			return this[e_CharStatus.CSTAT_DEF_FIRE];
		}
	}

	public double AttrDefSum_Wind
	{
		get
		{
			return this[e_CharStatus.CSTAT_DEF_WIND];
		}
	}

	public double AttrDefSum_Water
	{
		get
		{
			return this[e_CharStatus.CSTAT_DEF_WATER];
		}
	}

	public double AttrDefSum_Earth
	{
		get
		{
			return this[e_CharStatus.CSTAT_DEF_EARTH];
		}
	}

	/// <summary>
	/// Every instance builds its own AffectTable.
	/// </summary>
	public PlayerStatus()
	{
		Clear();
		affectTable = new AffectTable();
	}

	public void Clear()
	{
		for (int i = 0; i < statuses.Length; i++)
		{
			statuses[i] = 0.0;
		}
	}

	/// <summary>
	/// Copies values element by element, so this instance keeps its own array. src must be
	/// non-null.
	/// </summary>
	public void Set(PlayerStatus src)
	{
		for (int i = 0; i < statuses.Length; i++)
		{
			statuses[i] = src.statuses[i];
		}
	}

	/// <summary>
	/// Adds each stat of src into this one, for example to stack a bonus on top of a base.
	/// </summary>
	public void Add(PlayerStatus src)
	{
		for (int i = 0; i < statuses.Length; i++)
		{
			statuses[i] += src.statuses[i];
		}
	}
}
