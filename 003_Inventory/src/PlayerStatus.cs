/*
 * Stores every stat as a double in one array indexed by the int value of e_CharStatus. Named
 * read-only properties read fixed slots. Set copies another instance slot by slot, and Add sums
 * another instance slot by slot. Every instance also builds its own AffectTable in the
 * constructor.
 */
using System;
using System.Linq;
using SolteRex;

/// <summary>
/// Full stat set indexed by e_CharStatus, one slot for every value up to the largest (past Num).
/// </summary>
public sealed class PlayerStatus
{
	/// <summary>
	/// The size comes from the largest enum value plus one, so gaps in the enum still get slots.
	/// Cast&lt;int&gt; needs the enum's underlying type to be int. The size is computed again for
	/// each instance.
	/// </summary>
	private double[] statuses = new double[Enum.GetValues(typeof(e_CharStatus)).Cast<int>().Max() + 1];

	/// <summary>
	/// Each PlayerStatus builds a fresh AffectTable, so the tables are rebuilt for every instance.
	/// </summary>
	public AffectTable affectTable;

	public double this[e_CharStatus eStatus]
	{
		get
		{
			// Any value cast outside the enum's range throws IndexOutOfRangeException.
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
			return this[e_CharStatus.MaxHP];
		}
	}

	public double MaxMP
	{
		get
		{
			return this[e_CharStatus.MaxMP];
		}
	}

	public double Str
	{
		get
		{
			return this[e_CharStatus.Str];
		}
	}

	public double Dex
	{
		get
		{
			return this[e_CharStatus.Dex];
		}
	}

	public double Int
	{
		get
		{
			return this[e_CharStatus.Int];
		}
	}

	public double LeftAttackMax
	{
		get
		{
			return this[e_CharStatus.AtkMaxLeft];
		}
	}

	public double LeftAttackMin
	{
		get
		{
			return this[e_CharStatus.AtkMinLeft];
		}
	}

	public double RightAttackMax
	{
		get
		{
			return this[e_CharStatus.AtkMaxRight];
		}
	}

	public double RightAttackMin
	{
		get
		{
			return this[e_CharStatus.AtkMinRight];
		}
	}

	public double LeftAttributeAttackMin
	{
		get
		{
			return this[e_CharStatus.AttrAtkMinLeft];
		}
	}

	public double LeftAttributeAttackMax
	{
		get
		{
			return this[e_CharStatus.AttrAtkMaxLeft];
		}
	}

	public double RightAttributeAttackMin
	{
		get
		{
			return this[e_CharStatus.AttrAtkMinRight];
		}
	}

	public double RightAttributeAttackMax
	{
		get
		{
			return this[e_CharStatus.AttrAtkMaxRight];
		}
	}

	public double LeftCritical
	{
		get
		{
			return this[e_CharStatus.CriticalLeft];
		}
	}

	public double RightCritical
	{
		get
		{
			return this[e_CharStatus.CriticalRight];
		}
	}

	public double Def
	{
		get
		{
			return this[e_CharStatus.Def];
		}
	}

	public double Weight
	{
		get
		{
			return this[e_CharStatus.Weight];
		}
	}

	public double BlockRate
	{
		get
		{
			return this[e_CharStatus.BlockRate];
		}
	}

	public double BlockDamageReduce
	{
		get
		{
			return this[e_CharStatus.BlockDamageReduce];
		}
	}

	public double AttrDefSum_Fire
	{
		get
		{
			return this[e_CharStatus.AttrDefSum_Fire];
		}
	}

	public double AttrDefSum_Wind
	{
		get
		{
			return this[e_CharStatus.AttrDefSum_Wind];
		}
	}

	public double AttrDefSum_Water
	{
		get
		{
			return this[e_CharStatus.AttrDefSum_Water];
		}
	}

	public double AttrDefSum_Earth
	{
		get
		{
			return this[e_CharStatus.AttrDefSum_Earth];
		}
	}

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
	/// Lengths always match, because the array size depends only on the enum. A null src throws.
	/// </summary>
	public void Set(PlayerStatus src)
	{
		for (int i = 0; i < statuses.Length; i++)
		{
			statuses[i] = src.statuses[i];
		}
	}

	/// <summary>
	/// Sums element-wise. For example, a Str of 10 plus a Str of 5 gives 15.
	/// </summary>
	public void Add(PlayerStatus src)
	{
		for (int i = 0; i < statuses.Length; i++)
		{
			statuses[i] += src.statuses[i];
		}
	}
}
