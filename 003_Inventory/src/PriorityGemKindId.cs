/*
 * Pairs a gem kind with a priority. Sorting orders by Priority, ascending, while equality and
 * hashing use only KindId. Two entries of the same kind with different priorities are therefore
 * equal but still sort apart.
 */
using System;
using SolteRex;

public class PriorityGemKindId : IComparable<PriorityGemKindId>, IEquatable<PriorityGemKindId>
{
	public PriorityGemKindId(GemKindId kindId, ulong priority)
	{
		this.KindId = kindId;
		this.Priority = priority;
	}

	public GemKindId KindId { get; private set; }

	public ulong Priority { get; private set; }

	public int CompareTo(PriorityGemKindId other)
	{
		return this.Priority.CompareTo(other.Priority);
	}

	public bool Equals(PriorityGemKindId other)
	{
		return this.KindId == other.KindId;
	}

	public override int GetHashCode()
	{
		return this.KindId.GetHashCode();
	}
}
