/*
 * Maps a generic effect id plus an attack attribute to a concrete effect id, then plays that
 * concrete effect through the global generator. AttributeEffectKey is the value-equal dictionary
 * key for that pair. AttributeEffectGenerator holds the mapping and forwards a play call only when
 * the pair has an entry.
 */
using System;
using System.Collections.Generic;

using SolteRex;

[Serializable]
public sealed class AttributeEffectKey : IEquatable<AttributeEffectKey>
{
	public EffectId Id { get; private set; }
	public e_AttributeKind Attribute { get; private set; }
	
	public AttributeEffectKey(EffectId id, e_AttributeKind attribute)
	{
		Id = id;
		Attribute = attribute;
	}
	
	/// <summary>
	/// XOR of both parts, so keys that are equal under Equals hash alike.
	/// </summary>
	public override int GetHashCode()
	{
		return Id.GetHashCode() ^ Attribute.GetHashCode();
	}
	
	public override bool Equals(object o)
	{
		// The exact-type check keeps Equals symmetric. Objects of any other type never compare
		// equal.
		if (o == null || GetType() != o.GetType())
		{
			return false;
		}
		return Equals((AttributeEffectKey)(o));
	}
	
	#region IEquatable<AttributeEffectKey>
	public bool Equals(AttributeEffectKey o)
	{
		return !ReferenceEquals(o, null) && Id == o.Id && Attribute == o.Attribute;
	}
	#endregion
}

public sealed class AttributeEffectGenerator : IEffectGenerator
{
	/// <summary>
	/// Keyed by (source id, attribute). The value is the effect actually played.
	/// </summary>
	public Dictionary<AttributeEffectKey, EffectId> _effects;
	
	#region IEffectGenerator
	/// @brief EffectId を再生するために必要な最低 PlayLevel を取得する。
	/// AttributeEffect は常に同等のEffectを再生するため、このメソッドは常に Always を返す。
	e_EffectPlayLevel IEffectGenerator.GetEffectPlayLevelLowerBound(EffectId id, EffectPlayDetail playDetail)
	{
		return e_EffectPlayLevel.Always;
	}
	
	public IEffectPlayer Play(EffectId id, EffectPlayPosition position, EffectPlayDetail playDetail)
	{
		// In the debug mode that hides effects at generator level, nothing plays and no player is
		// returned.
		if (CDebugCommandMgr.InvisibleEffect == CDebugCommandMgr.InvisibleEffectLevel.Generator)
		{
			return null;
		}
		// Attribute comes from the play detail. The lookup falls back to null when the pair has no
		// mapping, so unmapped pairs play nothing.
		var attributedId = _effects.GetOr(new AttributeEffectKey(id, playDetail.AttributeKind), null);
		if (attributedId == null)
		{
			return null;
		}
		
		// The mapped id is played through the global generator, which picks the generator that
		// handles it.
		return EffectGenerator.Instance.Play(attributedId, position, playDetail);
	}
	#endregion
}
