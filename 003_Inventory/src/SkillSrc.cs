/*
 * Wraps one client skill record and exposes its fields as typed values, most of them read from the
 * record on each access. MP and cool time are copied into settable properties at construction.
 * This lets applyBonuses return a shallow clone with those two values adjusted and the original
 * untouched. Hit data is converted once into SkillHitData objects.
 */
using SolteRex;
using System.Collections.ObjectModel;
using System.Linq;

/// <summary>
/// A class represents skill information when the skill is called.
/// </summary>
public sealed class SkillSrc
{
    private readonly t_SkillSrcDataCli src;

    public SkillSrc(t_SkillSrcDataCli src)
    {
        this.src = src;

        Mp = src.m_mp;
        CoolTime = src.m_coolTime;

        HitData = src.m_aHitData.Select(x => new SkillHitData(x)).ToList().AsReadOnly();
    }

    /// <summary>
    /// MemberwiseClone is shallow, so the clone shares the record and the HitData list and differs
    /// only in Mp and CoolTime. For example, Mp 10 with an MP effect of -3 gives 7.
    /// </summary>
    public SkillSrc applyBonuses(LearnedSkillInstanceRaw raw)
    {
        var ret = (SkillSrc)this.MemberwiseClone();
        ret.Mp += raw.mpAppliedEffect;
        ret.CoolTime += raw.coolTimeAppliedEffect;
        return ret;
    }

    public SkillId Id
    {
        get
        {
            return src.m_id;
        }
    }

    public string Name
    {
        get
        {
            // Looks the name up in the SKIL message sheet by the record's comment id on every
            // read.
            return MessageDataLoader.Instance.GetString(MessageDataSheetNames.SKIL, src.m_commentId);
        }
    }

    public MessageDataId MessageID
    {
        get
        {
            return src.m_commentId;
        }
    }

    /// <summary>
    /// Wraps the raw id in a new value on each read, as the animation id getters below also do.
    /// </summary>
    public MulId IconId
    {
        get
        {
            return new MulId(src.m_iconId);
        }
    }

    /// <summary>
    /// Has a private setter so that applyBonuses can change it on a clone.
    /// </summary>
    public int Mp { get; private set; }

    public FourCC AnimationId
    {
        get
        {
            return new FourCC(src.m_mAnimId);
        }
    }

    public FourCC LeftAnimationId
    {
        get
        {
            return new FourCC(src.m_mAnimLeftId);
        }
    }

    public EffectId EffectId
    {
        get
        {
            return src.m_mEffectId;
        }
    }

    public double StiffTime
    {
        get
        {
            return src.m_length;
        }
    }

    public int CombinationPriority
    {
        get
        {
            return src.m_combinationPriority;
        }
    }

    public SkillId ContinuationSkillId
    {
        get
        {
            return src.m_continuationSkillID;
        }
    }

    public double CancelTiming
    {
        get
        {
            return src.m_cancel_timing;
        }
    }

    public float MoveLength
    {
        get
        {
            return src.m_moveLength;
        }
    }

    public int MoveAngle
    {
        get
        {
            return src.m_moveAngle;
        }
    }

    public double MoveTime
    {
        get
        {
            return src.m_moveTime;
        }
    }

    public double MoveDelay
    {
        get
        {
            return src.m_moveDelay;
        }
    }

    public double CoolTime { get; private set; }

    public uint SuitableEquipForUI
    {
        get
        {
            return src.m_suitableEquipForUI;
        }
    }

    public uint SuitableEquipDetail
    {
        get
        {
            return src.m_suitableEquipDetail;
        }
    }

    public bool RequireShield
    {
        get
        {
            return src.m_requireShield;
        }
    }

    public e_AttributeKind Attribute
    {
        get
        {
            // Returns None whatever the record holds.
            return e_AttributeKind.None;
        }
    }

    public e_Side AttributeReferenceSide
    {
        get
        {
            // Constant: always Right.
            return e_Side.Right;
        }
    }

    public ReadOnlyCollection<SkillHitData> HitData
    {
        get;
        private set;
    }
}
