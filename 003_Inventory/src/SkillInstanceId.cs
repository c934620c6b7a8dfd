/*
 * Identifies skill and missile instances for the missile lookup table. A SkillInstanceId holds
 * either a solid id or, with no solid id, a temporary index. MissileInstanceId copies these values
 * together with a hit index and compares all three by value, so ids built separately for the same
 * skill and hit find the same table entry.
 */
using System;

public sealed class SkillInstanceId
{
	private SkillInstanceId(uint? solidId, uint temporaryIndex)
	{
		SolidId = solidId;
		TemporaryIndex = temporaryIndex;
	}
	
	#region interface
	
	public static SkillInstanceId CreateSolid(uint id)
	{
		return new SkillInstanceId(id, 0);
	}
	
	public static SkillInstanceId CreateTemporary(uint index)
	{
		return new SkillInstanceId(null, index);
	}
	
	public uint? SolidId { get; private set; }
	public uint TemporaryIndex { get; private set; }
	
	#endregion
}

public sealed class MissileInstanceId : IEquatable<MissileInstanceId>
{
	private uint? skillInstanceId;
	private uint temporaryIndex;
	private uint hitIndex;
	
	/// <summary>
	/// This builder is reused and cleared at the start of every ToString call, so each
	/// call returns only its own text.
	/// </summary>
	private Aiming.Mirrorz.StringBuilder text = new Aiming.Mirrorz.StringBuilder(16384);
	
	public MissileInstanceId(SkillInstanceId instanceId, uint index)
	{
		skillInstanceId = instanceId.SolidId;
		temporaryIndex = instanceId.TemporaryIndex;
		hitIndex = index;
	}
	
	public override bool Equals(object o)
	{
		return Equals(o as MissileInstanceId);
	}
	
	public override int GetHashCode()
	{
		// The hash uses the solid id when there is one and the temporary index otherwise, XORed
		// with the hit index; for example, solid 5 with hit 3 hashes from 5 ^ 3 = 6.
		return (skillInstanceId ?? temporaryIndex).GetHashCode() ^ hitIndex.GetHashCode();
	}
	
	public override string ToString()
	{
		text.Clear();
		text.Append((skillInstanceId ?? temporaryIndex).ToString());
		text.Append("[");
		text.Append(hitIndex.ToString());
		text.Append("]");
		
		return text.ToString();
	}
	
	#region IEquatable<MissileInstanceId>
	
	public bool Equals(MissileInstanceId o)
	{
		return
			!ReferenceEquals(o, null) &&
			skillInstanceId == o.skillInstanceId &&
			temporaryIndex == o.temporaryIndex &&
			hitIndex == o.hitIndex;
	}
	
	public static bool operator ==(MissileInstanceId x, MissileInstanceId y)
	{
		// A null left side equals only a null right side.
		return !ReferenceEquals(x, null) ? x.Equals(y) : ReferenceEquals(y, null);
	}
	
	public static bool operator !=(MissileInstanceId x, MissileInstanceId y)
	{
		return !ReferenceEquals(x, null) ? !x.Equals(y) : !ReferenceEquals(y, null);
	}
	
	#endregion
}
