/*
 * Binds a magic-effect source definition to one rolled value per sub-effect and a unique id. It
 * exposes the pairs as read-only Effect objects, each of which formats its own display name from
 * the source and its value.
 */
using SolteRex;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;


public sealed class Effect
{
	public Effect(EffectSrc src, double value)
	{
		this.Src = src;
		this.Value = value;
	}

	public EffectSrc Src { get; private set; }
	public double Value { get; private set; }

	public string Name
	{
		get { return Src.Name + " " + Src.ValueString(Value); }
	}
}

public sealed class CMagicEffectOne
{
	public CMagicEffectOne(ulong uid, MagicEffectSrc me, double[] values)
	{
		Construct(uid, me, values);
	}

	public CMagicEffectOne(t_MagicEffect tME)
	{
		var me = MagicEffectLoader.Instance.Find(tME.m_id);
		Construct(tME.m_uid, me, tME.m_aValue);
	}

	private void Construct(ulong uid, MagicEffectSrc me, double[] values)
	{
		this.UId = uid;
		this.MagicEffect = me;
		this.Values = values;
		// Element i of Values is paired with element i of the source effect list; the Effect
		// objects are built before the length check runs.
		this.Effects = this.Values.ZipWith(this.MagicEffect.Effects, (v, e) => new Effect(e, v)).ToList().AsReadOnly();

		// A length mismatch is only logged, and construction still completes.
		if (me.Effects.Count != values.Length) {
			UnityEngine.Debug.LogError("size is illegal. me.size:" + me.Effects.Count + " != values.size:" + values.Length);
		}
	}

	/// <summary>
	/// ValueAt reads the values array, while EffectAt and TermAt read the source list; the same
	/// index pairs a value with its effect and term.
	/// </summary>
	public double ValueAt(int index)
	{
		return this.Values[index];
	}

	public e_MagicEffect EffectAt(int index)
	{
		return this.MagicEffect.Effects[index].Effect;
	}

	public e_MagicEffectTerm TermAt(int index)
	{
		return this.MagicEffect.Effects[index].Term;
	}

	public ulong UId { get; private set; }
	public double[] Values { get; private set; }
	public ReadOnlyCollection<Effect> Effects { get; private set; }
	public MagicEffectSrc MagicEffect { get; private set; }

	public MagicEffectId Id { get { return this.MagicEffect.Id; } }
	public string Name { get { return this.MagicEffect.Name; } }
	/// <summary>
	/// Counts the source's effects, not the entries in Values.
	/// </summary>
	public int Length { get { return this.MagicEffect.Effects.Count; } }
	public MulId IconId { get { return MagicEffect.IconId; } }
}
