/*
 * Accumulates magic-effect modifiers per effect kind and applies them to base values. Each One
 * holds four terms combined by Calced. Every Add overload ends in AddTerm or One.Add. AddTerm
 * sends GroupDamage through GroupHaveDamage into per-NPC-group dictionaries and every other effect
 * into the flat buffers array. Calc and the CalcGroup methods read the totals back against a base
 * value.
 */
using System.Collections.Generic;
using System.Linq;
using SolteRex;

public sealed partial class CMagicEffectBuffer
{
	public class One
	{
		public double k0;
		public double f0;
		public double k1;
		public double f1;

		public One(double k0_ = 0.0, double f0_ = 0.0, double k1_ = 0.0, double f1_ = 0.0)
		{
			this.k0 = k0_;
			this.f0 = f0_;
			this.k1 = k1_;
			this.f1 = f1_;
		}

		/// <summary>
		/// Shared static instance handed out by GetByMastery, so adding into the returned object
		/// would change it for every later reader.
		/// </summary>
		public readonly static One Zero = new CMagicEffectBuffer.One(0, 0, 0, 0);

		public void Add(One other)
		{
			this.k0 += other.k0;
			this.f0 += other.f0;
			this.k1 += other.k1;
			this.f1 += other.f1;
		}

		/// <summary>
		/// A term outside the four cases leaves every field unchanged; SubTerm behaves the same
		/// way.
		/// </summary>
		public void AddTerm(e_MagicEffectTerm term, double value)
		{
			switch (term) {
				case e_MagicEffectTerm.K0: this.k0 += value; break;
				case e_MagicEffectTerm.F0: this.f0 += value; break;
				case e_MagicEffectTerm.K1: this.k1 += value; break;
				case e_MagicEffectTerm.F1: this.f1 += value; break;
			}
		}

		public void Sub(One other)
		{
			this.k0 -= other.k0;
			this.f0 -= other.f0;
			this.k1 -= other.k1;
			this.f1 -= other.f1;
		}

		public void SubTerm(e_MagicEffectTerm term, double value)
		{
			switch (term) {
				case e_MagicEffectTerm.K0: this.k0 -= value; break;
				case e_MagicEffectTerm.F0: this.f0 -= value; break;
				case e_MagicEffectTerm.K1: this.k1 -= value; break;
				case e_MagicEffectTerm.F1: this.f1 -= value; break;
			}
		}

		/// <summary>
		/// k0 scales the base, f0 adds to that, k1 scales the sum, and f1 adds last. For example,
		/// base 100 with k0 0.1, f0 5, k1 0.2 and f1 3 gives (100*1.1+5)*1.2+3 = 141. All zeros
		/// return the base unchanged.
		/// </summary>
		public float Calced(double fBase)
		{
			return (float)(((fBase * (k0 + 1) + f0) * (k1 + 1) + f1));
		}

		public void Clear()
		{
			k0 = f0 = k1 = f1 = 0;
		}
	}

	/// <summary>
	/// Indexed by the e_MagicEffect value: one slot for every value, the ones past Num included.
	/// </summary>
	private One[] buffers = new One[System.Enum.GetValues(typeof(e_MagicEffect)).Cast<int>().Max() + 1];

	/// <summary>
	/// One map per effect from GroupDamage to GroupHaveDamage, keyed
	/// by the NPC target group; these effects never touch buffers.
	/// </summary>
	private Dictionary<NpcTargetGroupId, One>[] groupBuffers = new Dictionary<NpcTargetGroupId, One>[2];
	// ↓エフェクト末尾のid
	// 229, 230

	public CMagicEffectBuffer()
	{
		for (int i = 0; i < this.buffers.Length; i++) {
			this.buffers[i] = new One();
		}
		for (int i = 0; i < this.groupBuffers.Length; i++) {
			this.groupBuffers[i] = new Dictionary<NpcTargetGroupId, One>();
		}
	}

	public void Clear()
	{
		for (int i = 0; i < this.buffers.Length; i++) {
			this.buffers[i].Clear();
		}
		for (int i = 0; i < this.groupBuffers.Length; i++) {
			this.groupBuffers[i].Clear();
		}
	}

	/// <summary>
	/// Returns the stored instance itself, not a copy, so changes made through it land in this
	/// buffer.
	/// </summary>
	public One Get(e_MagicEffect eEffect)
	{
		return buffers[(int)eEffect];
	}

	public One GetByMastery(e_MasteryType eMastery, bool bDualWeapon)
	{
		var eEffect = eMastery.ToMagicEffectWithDual(bDualWeapon);
		// A zero effect means the mastery has no mapped effect; One.Zero then makes Calced return
		// the base unchanged.
		if (eEffect == 0) { return One.Zero; }

		return Get(eEffect);
	}

	/// <summary>
	/// Stores the caller's instance directly, so a later Clear or Add on this buffer also changes
	/// the caller's object.
	/// </summary>
	public void Set(e_MagicEffect eEffect, One one)
	{
		buffers[(int)eEffect] = one;
	}

	public int Add(CMagicEffectOne me)
	{
		return this.Add(me.MagicEffect, me.Values);
	}

	public int Add(t_MagicEffect tME)
	{
		var me = MagicEffectLoader.Instance.Find(tME.m_id);
		return this.Add(me, tME.m_aValue);
	}

	/// <summary>
	/// Value i goes to the term of effect i. On a count mismatch nothing is added and -2 is
	/// returned; otherwise the result is 0.
	/// </summary>
	public int Add(MagicEffectSrc me, double[] values)
	{
		if (me.Effects.Count != values.Length) {
			UnityEngine.Debug.LogError("length error:" + values.Length);
			return -2;
		}

		for (int i = 0; i < me.Effects.Count; i++) {
			this.AddTerm(me.Effects[i].Effect, me.Effects[i].NpcTargetGroupId, me.Effects[i].Term, values[i]);
		}

		return 0;
	}


	public int Add(e_MagicEffect eEffect, One one)
	{
		buffers[(int)eEffect].Add(one);
		return 0;
	}

	public int AddTerm(e_MagicEffect eEffect, NpcTargetGroupId targetGroupId, e_MagicEffectTerm eTerm, double value)
	{
		// 229, 230
		if (eEffect >= e_MagicEffect.GroupDamage && eEffect <= e_MagicEffect.GroupHaveDamage) {
			// 効果終端のidからindexを取得
			var index = eEffect - e_MagicEffect.GroupDamage;
			// GroupDamage maps to slot 0, and each next effect in the range maps to the next slot.
			var groupBufferOne = this.groupBuffers[index];
			// Group entries are created on first use, so only groups that received a term have an
			// entry.
			if (!groupBufferOne.ContainsKey(targetGroupId)) {
				groupBufferOne.Add(targetGroupId, new One());
			}
			groupBufferOne[targetGroupId].AddTerm(eTerm, value);
		}
		else {
			buffers[(int)eEffect].AddTerm(eTerm, value);
		}

		return 0;
	}



	/// <summary>
	/// Merges another buffer into this one slot by slot; both arrays have the same length because
	/// their size comes from the same enum.
	/// </summary>
	public int Add(CMagicEffectBuffer buffer)
	{
		for (int i = 0; i < this.buffers.Length; i++) {
			this.buffers[i].Add(buffer.buffers[i]);
		}
		// 229, 230
		for (int i = 0; i < this.groupBuffers.Length; i++) {
			foreach (var other in buffer.groupBuffers[i]) {
				var groubBufferEffect = this.groupBuffers[i];
				if (!groubBufferEffect.ContainsKey(other.Key)) {
					// A copy of the other buffer's One, so later Adds to either buffer leave the other as it is.
					groubBufferEffect.Add(other.Key, new One(other.Value.k0, other.Value.f0, other.Value.k1, other.Value.f1));
				}
				else {
					groubBufferEffect[other.Key].Add(other.Value);
				}
			}
		}
		return 0;
	}

	public double Calc(double fBase, e_MagicEffect eEffect)
	{
		return Get(eEffect).Calced(fBase);
	}

	private double CalcGroupInternal(double fBase, e_MagicEffect eEffect, NpcTargetGroupId groupId)
	{
		// Outside the group range the result is 0, not fBase.
		if (eEffect < e_MagicEffect.GroupDamage || eEffect > e_MagicEffect.GroupHaveDamage) {
			return 0;
		}
		var one = this.groupBuffers[eEffect - e_MagicEffect.GroupDamage];
		// A group with no recorded terms also yields 0 rather than the unmodified base.
		if (!one.ContainsKey(groupId)) {
			return 0;
		}
		return one[groupId].Calced(fBase);
	}

	public double CalcGroupDamage(double fBase, NpcTargetGroupId groupId)
	{

		return this.CalcGroupInternal(fBase, e_MagicEffect.GroupDamage, groupId);
	}

	public double CalcGroupHaveDamage(double fBase, NpcTargetGroupId groupId)
	{
		return this.CalcGroupInternal(fBase, e_MagicEffect.GroupHaveDamage, groupId);
	}

	public int Length
	{
		get { return this.buffers.Length; }
	}
}
