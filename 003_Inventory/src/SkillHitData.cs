/*
 * Copies a raw client hit record into read-only properties. These hold the hit's timing, its side,
 * target type, damage type and attribute, the linked skill data, the magic and missile effect ids,
 * and a SkillHitBound built from the nested bound record.
 */
using SolteRex;
using UnityEngine;

public sealed class SkillHitData
{
    public SkillHitData(t_SkillHitDataCli src)
    {
        Timing = src.m_timing;
        Side = src.m_eSide;
        TargetType = src.m_eTargetType;
        DamageType = src.m_eDamageType;
        Attribute = src.m_eAttrKind;
        LinkSkillData = src.m_linkSkillData;
        MagicEffectId = src.m_magicEffectId;
        MissileEffectId = src.m_missileEffectId;
        // The nested bound record is converted on construction, so each SkillHitData holds its own
        // SkillHitBound.
        Bound = new SkillHitBound(src.m_tHitBound);
    }

    public double Timing { get; private set; }
    public e_Side Side { get; private set; }
    public e_TargetType TargetType { get; private set; }
    public e_DamageType DamageType { get; private set; }
    public e_AttributeKind Attribute { get; private set; }
    public t_LinkSkillData LinkSkillData { get; private set; }
    public MagicEffectId MagicEffectId { get; private set; }
    public EffectId MissileEffectId { get; private set; }
    public SkillHitBound Bound { get; private set; }
}
