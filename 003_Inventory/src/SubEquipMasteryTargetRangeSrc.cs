/*
 * Read-only holder for one mastery-target range record: its target id, range value and priority.
 */
using SolteRex;

public sealed class SubEquipMasteryTargetRangeSrc
{
	public static readonly SubEquipMasteryTargetRangeSrc Empty;


	static SubEquipMasteryTargetRangeSrc()
	{
		t_SubEquipMasteryTargetRangeCli empty = new t_SubEquipMasteryTargetRangeCli();
		// Empty has target id 0 and a newly created range value, and Priority keeps its default
		// value.
		empty.id = new MasteryTargetId(0);
		empty.rangeValue = new t_SubEquipMagicEffectRangeValue();
		Empty = new SubEquipMasteryTargetRangeSrc(empty);
	}

	public SubEquipMasteryTargetRangeSrc(t_SubEquipMasteryTargetRangeCli src)
	{
		Id = src.id;
		RangeValue = src.rangeValue;
		Priority = src.priority;
	}

	public MasteryTargetId Id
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
