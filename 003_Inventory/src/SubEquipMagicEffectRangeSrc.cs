/*
 * Read-only holder for one magic-effect range record: its effect, range value and priority.
 */
using SolteRex;

public sealed class SubEquipMagicEffectRangeSrc
{
	public static readonly SubEquipMagicEffectRangeSrc Empty;


	static SubEquipMagicEffectRangeSrc()
	{
		// Empty uses a default record with a newly created range value. Its Effect and Priority
		// keep their default values.
		t_SubEquipMagicEffectRangeCli empty = new t_SubEquipMagicEffectRangeCli();
		empty.rangeValue = new t_SubEquipMagicEffectRangeValue();
		Empty = new SubEquipMagicEffectRangeSrc(empty);
	}

	public SubEquipMagicEffectRangeSrc(t_SubEquipMagicEffectRangeCli src)
	{
		Effect = src.magicEffect;
		RangeValue = src.rangeValue;
		Priority = src.priority;
	}

	public e_MagicEffect Effect
	{
		get;
		private set;
	}

	public t_SubEquipMagicEffectRangeValue RangeValue
	{
		get;
		private set;
	}

	public ushort Priority
	{
		get;
		private set;
	}
}
