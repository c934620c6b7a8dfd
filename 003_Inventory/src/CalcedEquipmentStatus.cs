/*
 * Computes the final combat stats of one equipped item: attack, attribute attack, defense,
 * attribute defenses, block, critical rate and weight. Calc drives it: CalcBaseStatus fills the
 * Base* properties from the item's source data, weapon-slot and armor-slot bonus totals are capped
 * against remaining budgets and filed into per-status buffers, and mastery effects are filed into
 * a third buffer. CalcValue then merges the three buffers for each status to turn a base value
 * into a public result, and a last pass moves part of the attack into attribute attack. The budget
 * dictionaries are passed by ref and spent, so items computed in turn with the same dictionaries
 * share one budget.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using SolteRex;

public class CalcedEquipmentStatus
{
    public CalcedEquipmentStatus(
        ItemInstance equip,
        PassiveSkillEffectContainer skillEffectContainer,
        EquipEffectContainer equipEffectContainer,
        ref Dictionary<SubEquipBonusHelper.TotalEffectKey, double> remainEquipWeaponTotalEffects,
        ref Dictionary<SubEquipBonusHelper.TotalEffectKey, double> remainEquipArmorTotalEffects,
        List<Effect> equipMasteryEffects,
        bool bDualWeapon,
        EquipCostPenalty costPenalty,
        bool leftWeapon
    )
    {
        // Construct has to run before Calc, because CalcBaseStatus and the final attribute-defense
        // loop write into BaseAttrDefs and AttrDefs.
        Construct();
        Calc(
            equip,
            skillEffectContainer,
            equipEffectContainer,
            ref remainEquipWeaponTotalEffects,
            ref remainEquipArmorTotalEffects,
            equipMasteryEffects,
            bDualWeapon,
            costPenalty,
            leftWeapon
        );
    }

    /// <summary>
    /// Builds only the empty lists; every stat stays at zero until a derived class calls Calc
    /// itself.
    /// </summary>
    protected CalcedEquipmentStatus()
    {
        Construct();
    }

    private void Construct()
    {
        BaseAttrDefs = new BaseAttrDefList();
        AttrDefs = new AttrDefList();
    }

    /// <summary>
    /// One buffer per source (weapon-slot bonuses, armor-slot bonuses, mastery), keyed by character
    /// status; a status missing from a dictionary contributes Zero in CalcValue. The Add methods
    /// pass a plain e_CharStatus as the key, which relies on an implicit conversion to
    /// ValueWrapper.
    /// </summary>
    protected Dictionary<ValueWrapper<e_CharStatus>, CMagicEffectBuffer.One> affectBuffersForEquipWeapon = new Dictionary<ValueWrapper<e_CharStatus>, CMagicEffectBuffer.One>();
    protected Dictionary<ValueWrapper<e_CharStatus>, CMagicEffectBuffer.One> affectBuffersForEquipArmor = new Dictionary<ValueWrapper<e_CharStatus>, CMagicEffectBuffer.One>();
    protected Dictionary<ValueWrapper<e_CharStatus>, CMagicEffectBuffer.One> affectBuffersForMastery = new Dictionary<ValueWrapper<e_CharStatus>, CMagicEffectBuffer.One>();
    protected Dictionary<ValueWrapper<e_MagicEffect>, CMagicEffectBuffer.One> affectBuffersMagicEffectForMastery = new Dictionary<ValueWrapper<e_MagicEffect>, CMagicEffectBuffer.One>();
    /// <summary>
    /// Collects EquipAtkToAttrAtk bonuses. CalcValue never merges this buffer; only
    /// CalcAtkToAttrAtk reads it.
    /// </summary>
    protected CMagicEffectBuffer.One affectAtkToAttrAtk = new CMagicEffectBuffer.One(0, 0, 0, 0);
    
    /// <summary>
    /// Pre-effect values set by CalcBaseStatus; Calc uses them as the starting point for each
    /// public stat.
    /// </summary>
    protected double BaseAtkMax { get; set; }
    protected double BaseAtkMin { get; set; }
    protected double BaseAttrAtkMax { get; set; }
    protected double BaseAttrAtkMin { get; set; }
    protected double BaseCriticalRate { get; set; }
    protected double BaseDef { get; set; }
    protected BaseAttrDefList BaseAttrDefs { get; set; }
    protected double BaseBlockRate { get; set; }
    protected double BaseBlockDamageReduce { get; set; }
    protected double BaseWeight { get; set; }
    
    /// <summary>
    /// The array is indexed by the enum value, so kinds must fall below Num.
    /// </summary>
    protected class BaseAttrDefList
    {
        double[] values = new double[(int)e_AttributeKind.Num];
        public double this[e_AttributeKind kind]
        {
            get { return values[(int)kind]; }
            set { values[(int)kind] = value; }
        }
    }

    public double AtkMax { get; protected set; }
    public double AtkMin { get; protected set; }
    public double AttrAtkMax { get; protected set; }
    public double AttrAtkMin { get; protected set; }
    public double CriticalRate { get; protected set; }
    public double Def { get; protected set; }
    public e_AttributeKind EquipKind { get; protected set; }
    public AttrDefList AttrDefs { get; protected set; }
    public double BlockRate { get; protected set; }
    public double BlockDamageReduce { get; protected set; }
    public double Weight { get; protected set; }

    /// <summary>
    /// Public counterpart of BaseAttrDefList with the same enum-indexed array, so kinds must
    /// likewise stay below Num.
    /// </summary>
    public class AttrDefList
    {
        double[] values = new double[(int)e_AttributeKind.Num];
        public double this[e_AttributeKind kind]
        {
            get { return values[(int)kind]; }
            set { values[(int)kind] = value; }
        }
    }

    /// <summary>
    /// Virtual, so a derived type can supply base values another way. Calc calls it first, and
    /// everything after it reads the Base* properties. Attack, attribute attack and defense go
    /// through the cost penalty with the left-weapon flag, with growth added to attack and defense
    /// first. Critical rate, attribute defenses, block and weight are copied unpenalized.
    /// </summary>
    protected virtual void CalcBaseStatus(
        ItemInstance equip, EquipCostPenalty costPenalty, bool leftWeapon)
    {
        var itemSrc = equip.SrcData;
        
        // equip weapon(base)
        BaseAtkMax = costPenalty.ApplyPenalty(
            itemSrc.AtkMax + equip.GrowthValueOfAttack,
            leftWeapon);
        BaseAtkMin = costPenalty.ApplyPenalty(
            itemSrc.AtkMin + equip.GrowthValueOfAttack,
            leftWeapon);
        BaseAttrAtkMax = costPenalty.ApplyPenalty(itemSrc.AttributeAtkMax, leftWeapon);
        BaseAttrAtkMin = costPenalty.ApplyPenalty(itemSrc.AttributeAtkMin, leftWeapon);
        BaseDef = costPenalty.ApplyPenalty(
            itemSrc.Def + equip.GrowthValueOfDefense,
            leftWeapon);
        BaseCriticalRate = itemSrc.CriticalRate;
        // EquipKind later decides whether attribute attack is computed at all.
        EquipKind = itemSrc.AttributeAtkKind;
        
        // The range runs from Earth up to Num, the size of the backing array.
        for( int i = (int)e_AttributeKind.Earth ; i < (int)e_AttributeKind.Num ; ++i ) {
            e_AttributeKind kind = (e_AttributeKind)i;
            BaseAttrDefs[ kind ] = itemSrc.GetAttributeDef(kind);
        }
        
        // equip armor(base)
        BaseBlockRate = itemSrc.BlockRate;
        BaseBlockDamageReduce = itemSrc.BlockDamageReduce;
        
        BaseWeight = itemSrc.Weight;
    }
    
    /// <summary>
    /// Caps each bonus total by what is left in the shared budget and spends that budget. Keys are
    /// copied with ToList so values can be rewritten inside the loop. Example: budget 10 and total
    /// 15 give 10 - 15 = -5, so the budget becomes 0 and the total 15 + (-5) = 10. With budget 20
    /// the total stays 15 and 5 is left for the next item. Keys absent from the budget pass through
    /// uncapped, and a negative total raises the budget.
    /// </summary>
    void CalcRemain(
        ref Dictionary<SubEquipBonusHelper.TotalEffectKey,double> totalEquipEffects,
        ref Dictionary<SubEquipBonusHelper.TotalEffectKey,double> remainEquipTotalEffects )
    {
        foreach( var key in totalEquipEffects.Keys.ToList() )
        {
            // 装備品効果を計算する。下限値の補助によって合計値が減少する時、減少した分を返却する
            if( !remainEquipTotalEffects.ContainsKey( key ) ) continue;
            remainEquipTotalEffects[key] -= totalEquipEffects[key];
            if( remainEquipTotalEffects[key] < 0 )
            {
                var negate = remainEquipTotalEffects[key];
                remainEquipTotalEffects[key] = 0;
                totalEquipEffects[key] += negate;
            }
        }
    }

    /// <summary>
    /// Rebuilds an Effect from a summed total, copying term, magic effect, mastery target and NPC
    /// target group from the key, so the summed value keeps its routing data.
    /// </summary>
    Effect ToEffect( KeyValuePair< SubEquipBonusHelper.TotalEffectKey, double> kvp )
    {
        var src = new t_EffectSrc();
        src.m_term = kvp.Key.term;
        src.m_magicEffect = kvp.Key.effect;
        src.m_masteryTargetId = kvp.Key.masteryTargetId;
        src.m_npcTargetGroupId = kvp.Key.npcTargetGroupId;
        var effectSrc = new EffectSrc( src );
        var effect = new Effect( effectSrc, kvp.Value );
        return effect;
    }

    protected void Calc(
        ItemInstance equip,
        PassiveSkillEffectContainer skillEffectContainer,
        EquipEffectContainer equipEffectContainer,
        ref Dictionary<SubEquipBonusHelper.TotalEffectKey,double> remainEquipWeaponTotalEffects,
        ref Dictionary<SubEquipBonusHelper.TotalEffectKey,double> remainEquipArmorTotalEffects,
        List<Effect> equipMasteryEffects,
        bool bDualWeapon,
        EquipCostPenalty costPenalty,
        bool leftWeapon
    )
    {
        // Order matters: base values first, then the buffers are filled, then CalcValue reads
        // them, and the attack transfer runs last because it reads the finished AtkMax and
        // AttrAtkMax.
        CalcBaseStatus(equip, costPenalty, leftWeapon);
        
        // 装備品の効果を計算する
        // 武器に装備した時の効果と防具に装備した時の効果を、以下の2行で一時的に加工を行って効果を確定させる
        {
            // 武器に装備した時の効果を計算する
            var totalWeapons = SubEquipBonusHelper.CalcTotalEffectList(equipEffectContainer.EquipWeaponEffects);
            // Clamping runs before the budget check, so the budget is charged the clamped amount.
            SubEquipBonusHelper.ClampedTotalEffectList(ref totalWeapons);
            CalcRemain(ref totalWeapons, ref remainEquipWeaponTotalEffects);
            foreach( var e in totalWeapons.Select( kvp=>ToEffect(kvp) ) )
            {
                // Every weapon-slot bonus targets a Right status; the left-weapon flag affects
                // only base values, through the cost penalty. Combined bonuses feed both the Max
                // and Min status, and any effect not listed is logged and dropped.
                switch(e.Src.Effect)
                {
                    case e_MagicEffect.EquipAtk:
                        AddEffectToEquipWeapon( e_CharStatus.AtkMaxRight, e );
                        AddEffectToEquipWeapon( e_CharStatus.AtkMinRight, e );
                        break;
                    case e_MagicEffect.EquipAtkMax:
                        AddEffectToEquipWeapon( e_CharStatus.AtkMaxRight, e );
                        break;
                    case e_MagicEffect.EquipAtkMin:
                        AddEffectToEquipWeapon( e_CharStatus.AtkMinRight, e );
                        break;
                    case e_MagicEffect.EquipAtkToAttrAtk:
                        // Kept apart from the status buffers, so it changes no stat until
                        // CalcAtkToAttrAtk moves value between attack and attribute attack.
                        AddAtkToAttrAtk( e );
                        break;

                    case e_MagicEffect.EquipWeaponEarthAttrAtkBonus:
                        AddEffectToEquipWeapon( e_CharStatus.AttrAtkMaxRight_Earth, e );
                        AddEffectToEquipWeapon( e_CharStatus.AttrAtkMinRight_Earth, e );
                        break;
                    case e_MagicEffect.EquipWeaponWaterAttrAtkBonus:
                        AddEffectToEquipWeapon( e_CharStatus.AttrAtkMaxRight_Water, e );
                        AddEffectToEquipWeapon( e_CharStatus.AttrAtkMinRight_Water, e );
                        break;
                    case e_MagicEffect.EquipWeaponFireAttrAtkBonus:
                        AddEffectToEquipWeapon( e_CharStatus.AttrAtkMaxRight_Fire, e );
                        AddEffectToEquipWeapon( e_CharStatus.AttrAtkMinRight_Fire, e );
                        break;
                    case e_MagicEffect.EquipWeaponWindAttrAtkBonus:
                        AddEffectToEquipWeapon( e_CharStatus.AttrAtkMaxRight_Wind, e );
                        AddEffectToEquipWeapon( e_CharStatus.AttrAtkMinRight_Wind, e );
                        break;

                    case e_MagicEffect.EquipWeaponEarthAttrAtkMaxBonus:
                        AddEffectToEquipWeapon( e_CharStatus.AttrAtkMaxRight_Earth, e );
                        break;
                    case e_MagicEffect.EquipWeaponWaterAttrAtkMaxBounus:
                        AddEffectToEquipWeapon( e_CharStatus.AttrAtkMaxRight_Water, e );
                        break;
                    case e_MagicEffect.EquipWeaponFireAttrAtkMaxBonus:
                        AddEffectToEquipWeapon( e_CharStatus.AttrAtkMaxRight_Fire, e );
                        break;
                    case e_MagicEffect.EquipWeaponWindAttrAtkMaxBonus:
                        AddEffectToEquipWeapon( e_CharStatus.AttrAtkMaxRight_Wind, e );
                        break;

                    case e_MagicEffect.EquipWeaponEarthAttrAtkMinBonus:
                        AddEffectToEquipWeapon( e_CharStatus.AttrAtkMinRight_Earth, e );
                        break;
                    case e_MagicEffect.EquipWeaponWaterAttrAtkMinBonus:
                        AddEffectToEquipWeapon( e_CharStatus.AttrAtkMinRight_Water, e );
                        break;
                    case e_MagicEffect.EquipWeaponFireAttrAtkMinBonus:
                        AddEffectToEquipWeapon( e_CharStatus.AttrAtkMinRight_Fire, e );
                        break;
                    case e_MagicEffect.EquipWeaponWindAttrAtkMinBonus:
                        AddEffectToEquipWeapon( e_CharStatus.AttrAtkMinRight_Wind, e );
                        break;

                    default:
                        Debug.LogError("Equip Type is illegal:" + e.Src.Effect);
                        break;
                }
            }
        }
        {
            // 防具に装備した時の効果を計算する
            var totalArmors = SubEquipBonusHelper.CalcTotalEffectList(equipEffectContainer.EquipArmorEffects);
            // Same clamp-then-budget sequence as for the weapon slot, against the armor budget.
            SubEquipBonusHelper.ClampedTotalEffectList(ref totalArmors);
            CalcRemain(ref totalArmors, ref remainEquipArmorTotalEffects);
            foreach( var e in totalArmors.Select( kvp=>ToEffect(kvp) ) )
            {
                var effect = e.Src.Effect;
                // EquipDef is the only effect the armor slot accepts; anything else is logged and
                // dropped.
                switch( effect )
                {
                    case e_MagicEffect.EquipDef:
                        AddEffectToEquipArmor( e_CharStatus.Def, e );
                        break;
                    default:
                        Debug.LogError("Equip Type is illegal:" + e.Src.Effect);
                        break;
                }
            }
        }
        
        // 習得している武器スキルの効果を計算する. これと装備武器の効果は最後に一つのリストにまとめて計算する
        var equipmentMasteryType = equip.SrcData.MasteryType;
        // The dual-wield flag is folded into the mastery type by a round trip through the
        // magic-effect form, so the same item can match a different mastery when dual wielding.
        var thisUsedMasteryType = equipmentMasteryType.ToMagicEffectWithDual(bDualWeapon).ToMasteryType();
        // Masteries from passive skills and those passed in by the caller are handled the same
        // way.
        foreach( var e in skillEffectContainer.MasteryEffects.Concat(equipMasteryEffects) )
        {
            // このcls.Calcとは別に、装備可能武器のバリデーションが行われる箇所があるため
            // ここでのマスタリの有無判定は取り除く
            
            // ジョブ限定マスタリで、効果限定でない場合は、ジョブ状態でない場合はスキップする
            if( !e.Src.IsValidByMasteryType( thisUsedMasteryType ) ) continue;

            var targetMasteryTarget = e.Src.MasteryTarget;
            // A mastery without a target has nothing to apply to.
            if( targetMasteryTarget == null ) continue;
            
            // ステータス効果
            foreach( var status_ in targetMasteryTarget.TargetStatuses )
            {
                // Each target status receives the whole effect, so one mastery can raise several
                // stats.
                AddEffectToMastery( status_, e );
            }

            // e_MagicEffect効果
            foreach( var magicEffect in targetMasteryTarget.TargetMagicEffects)
            {
                // Magic-effect targets go into no buffer here; the mastery and equip-slot kinds
                // only log a warning.
                if( EffectContainerBase.IsMastery(magicEffect) )
                {
                    Debug.LogWarning("targetMagicEffects Mastery is skip");
                    continue;
                }
                else if( EffectContainerBase.IsEquipWeapon(magicEffect)  )
                {
                    Debug.LogWarning("targetMagicEffects EquipWeapon is skip");
                    continue;
                }
                else if( EffectContainerBase.IsEquipArmor(magicEffect)  )
                {
                    Debug.LogWarning("targetMagicEffects EquipArmor is skip");
                    continue;
                }
            }
        }
        
        AtkMax    = CalcValue( e_CharStatus.AtkMaxRight, BaseAtkMax );
        AtkMin    = CalcValue( e_CharStatus.AtkMinRight, BaseAtkMin );
        // With no attribute kind, AttrAtkMax and AttrAtkMin keep their default 0. Kind-specific
        // bonuses are first evaluated on a base of 0, and that result is added to the item base
        // before the generic AttrAtkMaxRight buffer is applied. Example: base 50 and an earth
        // bonus yielding 10 from 0 mean the generic buffer is applied to 60.
        if( EquipKind != e_AttributeKind.None )
        {
            var buffKindAtkMaxTotal
                = CalcValue(EquipKind.ToCharStatusAttrAtk(e_CharStatus.AttrAtkMaxRight_Top), 0);
            AttrAtkMax = CalcValue( e_CharStatus.AttrAtkMaxRight, BaseAttrAtkMax + buffKindAtkMaxTotal );
            var buffKindAtkMinTotal
                = CalcValue(EquipKind.ToCharStatusAttrAtk(e_CharStatus.AttrAtkMinRight_Top), 0);
            AttrAtkMin = CalcValue( e_CharStatus.AttrAtkMinRight, BaseAttrAtkMin + buffKindAtkMinTotal );
        }
        CriticalRate = CalcValue( e_CharStatus.CriticalRight, BaseCriticalRate );
        Def             = CalcValue( e_CharStatus.Def,             BaseDef );
        // Each attribute defense reads the sum status for its kind; kinds below Earth are left at
        // 0.
        for( int i = (int)e_AttributeKind.Earth ; i < (int)e_AttributeKind.Num ; ++i )
        {
            var kind = (e_AttributeKind)i;
            var charStatus = kind.ToCharStatusAttrDefSum();
            AttrDefs[ kind ] = CalcValue(
                charStatus,
                BaseAttrDefs[ kind ] );
        }
        BlockRate = CalcValue( e_CharStatus.BlockRate, BaseBlockRate );
        BlockDamageReduce = CalcValue( e_CharStatus.BlockDamageReduce, BaseBlockDamageReduce );
        // Weight ignores every effect.
        Weight = BaseWeight;
        
        // AtkからAtk属性に補正
        CalcAtkToAttrAtk();
    }

    /// <summary>
    /// Creates a zero buffer the first time a status is seen; later effects for that status go into
    /// the same buffer with their own term.
    /// </summary>
    protected void AddEffectToEquipWeapon(
        e_CharStatus status,
        Effect effect )
    {
        if( !this.affectBuffersForEquipWeapon.ContainsKey(status) )
        {
            affectBuffersForEquipWeapon[status] = new CMagicEffectBuffer.One(0,0,0,0);
        }
        affectBuffersForEquipWeapon[status].AddTerm( effect.Src.Term, effect.Value );
    }

    protected void AddEffectToEquipArmor(
        e_CharStatus status,
        Effect effect )
    {
        if( !this.affectBuffersForEquipArmor.ContainsKey(status) )
        {
            affectBuffersForEquipArmor[status] = new CMagicEffectBuffer.One(0,0,0,0);
        }
        affectBuffersForEquipArmor[status].AddTerm( effect.Src.Term, effect.Value );
    }

    protected void AddEffectToMastery(
        e_CharStatus status,
        Effect effect )
    {
        if( !this.affectBuffersForMastery.ContainsKey(status) )
        {
            affectBuffersForMastery[status] = new CMagicEffectBuffer.One(0,0,0,0);
        }
        affectBuffersForMastery[status].AddTerm( effect.Src.Term, effect.Value );
    }

    protected void AddAtkToAttrAtk( Effect effect )
    {
        affectAtkToAttrAtk.AddTerm( effect.Src.Term, effect.Value );
    }

    /// <summary>
    /// Merges the weapon, armor and mastery buffers for one status into a new buffer and applies it
    /// to value. GetOr's Zero default stands in for any source that never touched the status.
    /// </summary>
    protected double CalcValue( e_CharStatus status, double value )
    {
        var magicEffect = new CMagicEffectBuffer.One(0,0,0,0);
        magicEffect.Add(this.affectBuffersForEquipWeapon.GetOr(status,CMagicEffectBuffer.One.Zero));
        magicEffect.Add(this.affectBuffersForEquipArmor.GetOr(status,CMagicEffectBuffer.One.Zero));
        magicEffect.Add(this.affectBuffersForMastery.GetOr(status,CMagicEffectBuffer.One.Zero));
        return magicEffect.Calced(value);
    }

    /// <summary>
    /// Works on locals because properties cannot be passed by ref. Max and Min are handled
    /// independently with the same buffer.
    /// </summary>
    protected void CalcAtkToAttrAtk()
    {
        double atkMax = AtkMax;
        double attrAtkMax = AttrAtkMax;
        MoveAffectDiff( ref atkMax, ref attrAtkMax, affectAtkToAttrAtk );
        AtkMax = atkMax;
        AttrAtkMax = attrAtkMax;

        double atkMin = AtkMin;
        double attrAtkMin = AttrAtkMin;
        MoveAffectDiff( ref atkMin, ref attrAtkMin, affectAtkToAttrAtk );
        AtkMin = atkMin;
        AttrAtkMin = attrAtkMin;
    }

    /// <summary>
    /// beforeValue actually holds the value after the buffer is applied. Only the difference is
    /// moved, so from + to stays the same. Example: AtkMax 100 and a result of 120 give a
    /// difference of 20, so Atk becomes 80 and AttrAtk gains 20. A result of 90 gives -10, which
    /// moves up to 10 back from attribute attack.
    /// </summary>
    static void MoveAffectDiff( ref double from, ref double to, CMagicEffectBuffer.One one )
    {
        double beforeValue = one.Calced(from);
        if( beforeValue != from )
        {
            double value = beforeValue - from;
            ValueMove( ref from, ref to, value );
        }
    }
    
    static void ValueMove( ref double from, ref double to, double value )
    {
        if( value > 0 )// increase
        {
            ValueMoveFromTo( ref from, ref to, value );
        }
        else if( value < 0 )// decrease
        {
            ValueMoveToFrom( ref from, ref to, -value );
        }
    }

    static void ValueMoveFromTo( ref double from, ref double to, double value )
    {
        // The amount is capped by the source and floored at 0. Example: from 10 and value 30 move
        // only 10; a negative from moves nothing.
        double valueInRange = Math.Max( Math.Min(from,value), 0 );
        from -= valueInRange;
        to   += valueInRange;
    }

    static void ValueMoveToFrom( ref double from, ref double to, double value )
    {
        // Mirror of ValueMoveFromTo: capped by to and floored at 0, so to never drops below 0 when
        // it starts non-negative.
        double valueInRange = Math.Max( Math.Min(to,value), 0);
        to   -= valueInRange;
        from += valueInRange;
    }
}
