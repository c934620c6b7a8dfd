/*
 * Wraps magic-effect master data in read-only objects and builds the names and value strings shown
 * for them. MasteryTargetSrc, EffectSrc and MagicEffectSrc each copy or hold one source record,
 * and each has an Empty instance built from zero ids to return when a lookup misses. Names and
 * percentage checks are computed on each call through the MagicEffectLoader and MessageDataLoader
 * singletons, so both Instance properties must be set when those getters run. MagicEffectLoader
 * registers itself in Awake and starts DoLoad on the first OnBeforeLoadLevel. Its Find methods
 * then answer from its dictionaries. The extension methods read mastery bits and pick
 * sub-equipment ranges by term.
 */
using SolteRex;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Aiming.IteratorTasks;
using UnityEngine;

/// <summary>
/// マスタリ魔法対象
/// </summary>
public sealed class MasteryTargetSrc
{
    /// <summary>
    /// Fallback returned by FindMasteryTarget on a miss: id, message id and mastery bit are 0, and
    /// both target lists are empty.
    /// </summary>
    public static readonly MasteryTargetSrc Empty;

    public MasteryTargetSrc(t_MasteryTarget src)
    {
        Id = src.id;
        Percentage = src.percentage;
        MessageId = src.messageId;
        MasteryBit = src.masteryBit;

        // Each enum value is wrapped with AsReferenceType, and the list is exposed read-only. The
        // source arrays must be non-null, because foreach over a null array throws
        // NullReferenceException.
        var targetMagicEffectsList = new List<ValueWrapper<e_MagicEffect>>();
        foreach (var taget in src.targetMagicEffects)
        {
            targetMagicEffectsList.Add(taget.AsReferenceType());
        }
        TargetMagicEffects = targetMagicEffectsList.AsReadOnly();

        var targetStatusList = new List<ValueWrapper<e_CharStatus>>();
        foreach (var taget in src.targetStatuses)
        {
            targetStatusList.Add(taget.AsReferenceType());
        }
        TargetStatuses = targetStatusList.AsReadOnly();
    }

    /// <summary>
    /// Sets both arrays to empty rather than leaving them null so that the instance constructor's
    /// loops can run.
    /// </summary>
    static MasteryTargetSrc()
    {
        t_MasteryTarget src = new t_MasteryTarget();
        src.id = new MasteryTargetId(0);
        src.messageId = new MessageDataId(0);
        src.masteryBit = new MagicEffectMasteryBit(0);

        // With no elements, Empty's TargetMagicEffects and TargetStatuses both have Count 0.
        src.targetMagicEffects = new e_MagicEffect[0];
        src.targetStatuses = new e_CharStatus[0];
        Empty = new MasteryTargetSrc(src);
    }

    /// <summary>
    /// Id
    /// </summary>
    public MasteryTargetId Id { get; private set; }

    /// <summary>
    /// 表示設定
    /// </summary>
    public bool Percentage { get; private set; }

    /// <summary>
    /// マスタリビット
    /// </summary>
    public MagicEffectMasteryBit MasteryBit { get; private set; }

    /// <summary>
    /// スキル効果対象の魔法効果リスト
    /// </summary>
    public ReadOnlyCollection<ValueWrapper<e_MagicEffect>> TargetMagicEffects { get; private set; }

    /// <summary>
    /// ステイータス効果対象の値リスト
    /// </summary>
    public ReadOnlyCollection<ValueWrapper<e_CharStatus>> TargetStatuses { get; private set; }

    /// <summary>
    /// 名前
    /// </summary>
    public string Name
    {
        get
        {
            return MessageDataLoader.Instance.GetString(MessageDataSheetNames.MSTT, MessageId);
        }
    }

    /// <summary>
    /// Private and read only by Name, which resolves it against the MSTT sheet each time Name is
    /// read.
    /// </summary>
    private MessageDataId MessageId { get; set; }
}

/// <summary>
/// 状態異常
/// </summary>
public sealed class EffectSrc
{
    /// <summary>
    /// Fallback with zero mastery target, NPC group, react state and skill group ids. Effect, Term,
    /// Min and Max keep whatever a new t_EffectSrc holds.
    /// </summary>
    public static readonly EffectSrc Empty;

    public EffectSrc(t_EffectSrc src)
    {
        Effect = src.m_magicEffect;
        Term = src.m_term;
        MasteryTargetId = src.m_masteryTargetId;
        NpcTargetGroupId = src.m_npcTargetGroupId;
        ReactAbnormalStateId = src.m_reactAbnormalStateId;
        SkillGroupId = src.m_skillGroupId;
        Min = src.m_min;
        Max = src.m_max;
    }

    static EffectSrc()
    {
        t_EffectSrc src = new t_EffectSrc();
        src.m_masteryTargetId = new MasteryTargetId(0);
        src.m_npcTargetGroupId = new NpcTargetGroupId(0);
        src.m_reactAbnormalStateId = new MagicEffectId(0);
        src.m_skillGroupId = new SkillGroupId(0);
        Empty = new EffectSrc(src);
    }

    /// <summary>
    /// 効果
    /// </summary>
    public e_MagicEffect Effect { get; private set; }

    /// <summary>
    /// 効果値タイプ
    /// </summary>
    public e_MagicEffectTerm Term { get; private set; }

    /// <summary>
    /// マスタリ対象ID
    /// </summary>
    public MasteryTargetId MasteryTargetId { get; private set; }

    /// <summary>
    /// NPCターゲットグループID
    /// </summary>
    public NpcTargetGroupId NpcTargetGroupId { get; private set; }

    /// <summary>
    /// リアクトトリガー状態異常ID
    /// </summary>
    public MagicEffectId ReactAbnormalStateId { get; private set; }

    /// <summary>
    /// スキルグループID
    /// </summary>
    public SkillGroupId SkillGroupId { get; private set; }

    /// <summary>
    /// 効果値最小
    /// </summary>
    public double Min { get; private set; }

    /// <summary>
    /// 効果値最大
    /// </summary>
    public double Max { get; private set; }

    /// <summary>
    /// 名前
    /// </summary>
    public string Name
    {
        get
        {
            // Delegates to the static GetName so that callers with only raw ids get the same text.
            return GetName(Effect, MasteryTargetId, NpcTargetGroupId, ReactAbnormalStateId, SkillGroupId);
        }
    }

    /// <summary>
    /// マスタリ対象
    /// </summary>
    public MasteryTargetSrc MasteryTarget
    {
        // Looked up on every read rather than cached, so it reflects the loader's current table.
        get { return MagicEffectLoader.Instance.FindMasteryTarget(MasteryTargetId); }
    }

    /// <summary>
    /// 武器種別のマスタリ魔法かどうか
    /// </summary>
    public bool IsValidByMasteryType(e_MasteryType eMastery)
    {
        MasteryTargetSrc masteryTarget = MasteryTarget;

        if (masteryTarget == null)
        {
            return false;
        }
        
        // A Mastery effect covers whichever weapon types are set in its target's bit mask.
        // Any other effect matches only when it is exactly the mastery effect for that type.
        if ( Effect == e_MagicEffect.Mastery )
        {
            if ( masteryTarget.MasteryBit.GetState( eMastery ))
            {
                return true;
            }
        }
        else if (Effect == eMastery.ToMagicEffect())
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 効果値の文字列化
    /// </summary>
    public string ValueString(double value)
    {
        // The percent-or-plain decision depends on Effect, Term and the mastery target together,
        // so it goes through CheckPercentage via GetValueString.
        return GetValueString(value, Effect, Term, MasteryTargetId);
    }

    /// <summary>
    /// NPCターゲットグループ効果かどうか
    /// </summary>
    public static bool IsNpcTargetGroupEffect(e_MagicEffect effect)
    {
        return effect == e_MagicEffect.GroupDamage || effect == e_MagicEffect.GroupHaveDamage;
    }

    /// <summary>
    /// リアクトトリガー状態異常かどうか
    /// </summary>
    public static bool IsReactAbnormalState(e_MagicEffect effect)
    {
        return effect == e_MagicEffect.ReactAbnormalState;
    }

    /// <summary>
    /// スキルグループ効果かどうか
    /// </summary>
    public static bool IsSkillEffect(e_MagicEffect effect)
    {
        // The array is allocated on each call. The check is a linear Contains over these four
        // values.
        e_MagicEffect[] temps = {
            e_MagicEffect.Skill_Add,
            e_MagicEffect.LearnSkill_LvUp,
            e_MagicEffect.LearnSkillup_Mp,
            e_MagicEffect.LearnSkillup_CoolTime
        };
        return temps.Contains(effect);
    }

    public static bool CheckPercentage(e_MagicEffect effect, e_MagicEffectTerm term, MasteryTargetId id)
    {
        // Looked up for every effect, not only Mastery. The null check below guards the Mastery
        // case.
        MasteryTargetSrc masteryTarget = MagicEffectLoader.Instance.FindMasteryTarget(id);

        // Shown as a percentage if the effect is flagged in the show-percent table, the term is a
        // coefficient one (KEI_PER_LV or KEI_PER_GEM), or it is a Mastery whose target is
        // marked Percentage.
        return MagicEffectLoader.Instance.FindShowPercentByMagicEffect(effect) ||
            term == e_MagicEffectTerm.K0 ||
            term == e_MagicEffectTerm.K1 ||
            (effect == e_MagicEffect.Mastery &&
            masteryTarget != null &&
            masteryTarget.Percentage);
    }

    public static string GetValueString(double value, e_MagicEffect effect, e_MagicEffectTerm term, MasteryTargetId id)
    {
        // For example, a value of 5 with a plain term prints "+5", and 0.15 with a K1 term prints
        // "+15%".
        bool percentage = CheckPercentage(effect, term, id);

        // In .NET custom format strings the first section covers positives and zero and the second
        // covers negatives, so 0 prints "+0" or "+0%". The % specifier multiplies by 100, so
        // stored percentages are fractions.
        return value.ToString(!percentage ? "+0;-0" : "+#0%;-#0%");
    }

    public static string GetName(e_MagicEffect effect, MasteryTargetId masteryTargetId, NpcTargetGroupId npcTargetGroupId,
        MagicEffectId reactAbnormalStateId, SkillGroupId skillGroupId)
    {
        MasteryTargetSrc masteryTarget = MagicEffectLoader.Instance.FindMasteryTarget(masteryTargetId);
        // Mastery takes its name from the mastery target sheet. Every other effect reads
        // EFKI at index 100 plus the enum value, for example 100 + 7 = 107 for the effect whose
        // value is 7.
        var message =
            effect == e_MagicEffect.Mastery ? (masteryTarget == null ? string.Empty : masteryTarget.Name)
            : MessageDataLoader.Instance.GetString(MessageDataSheetNames.EFKI, new MessageDataId(0xff, 0xff, (uint)(100 + effect)));

        // Only one of these branches runs. Each substitutes one looked-up name into the {0} slot
        // of the EFKI template, so the template must contain exactly the placeholders that
        // string.Format is given.
        if (IsNpcTargetGroupEffect(effect))
        {
            message = string.Format(message.ToString(), MessageDataLoader.Instance.GetString(MessageDataSheetNames.ENGR, new MessageDataId(npcTargetGroupId.Value)));
        }
        else if (IsReactAbnormalState(effect))
        {
            message = string.Format(message.ToString(), MessageDataLoader.Instance.GetString(MessageDataSheetNames.ABNO, new MessageDataId(reactAbnormalStateId.Value)));
        }
        else if (IsSkillEffect(effect))
        {
            var tempList = new List<e_Class>();
            foreach (var val in Enum.GetValues(typeof(e_Class)))
            {
                tempList.Add((e_Class)val);
            }
            // Select is lazy, so First queries the class trees in enum order and stops at the
            // first one whose FindGroup returns non-null.
            var groupList = tempList.Select(cls => SkillSrcDataLoader.Instance.GetTree(cls).FindGroup(skillGroupId));
            // First throws InvalidOperationException when no class tree contains skillGroupId.
            var group = groupList.First(skill => skill != null);
            // Level 1 is used only to reach CurrentSkill, whose name fills the template.
            var skillInstance = new LearnedSkillInstance(group, new SkillLevel(1));
            {
                string effectName = skillInstance.CurrentSkill.Name;
                message = string.Format(message.ToString(), effectName);
            }
        }
        // An effect outside the three groups gets its template unformatted.
        return message;
    }
}

/// <summary>
/// 魔法効果
/// </summary>
public sealed class MagicEffectSrc
{
    /// <summary>
    /// Fallback returned by Find on a miss: id 0 and no effects.
    /// </summary>
    public static readonly MagicEffectSrc Empty;

    /// <summary>
    /// The source record is kept whole. Most properties below read straight from it on each call.
    /// </summary>
    private t_MagicEffectSrcCli tME;

    public MagicEffectSrc(t_MagicEffectSrcCli tME)
    {
        this.tME = tME;
        // Built once here with ToList, so Effects holds the same EffectSrc objects on every read.
        var effects = from x in tME.m_aEffect
                      select new EffectSrc(x);
        this.Effects = effects.ToList().AsReadOnly();
    }

    static MagicEffectSrc()
    {
        t_MagicEffectSrcCli src = new t_MagicEffectSrcCli();
        src.m_id = new MagicEffectId(0);
        src.m_aEffect = new t_EffectSrc[0];
        Empty = new MagicEffectSrc(src);
    }

    /// <summary>
    /// 魔法効果ID
    /// </summary>
    public MagicEffectId Id
    {
        get
        {
            return this.tME.m_id;
        }
    }

    /// <summary>
    /// 魔法効果名
    /// </summary>
    public string Name
    {
        get
        {
            // The display name comes from the SKIL sheet keyed by the effect id.
            return MessageDataLoader.Instance.GetString(MessageDataSheetNames.SKIL, new MessageDataId(Id.Value));
        }
    }

    /// <summary>
    /// 状態異常効果
    /// </summary>
    public ReadOnlyCollection<EffectSrc> Effects { get; private set; }

    /// <summary>
    /// 魔法効果開始条件レベル
    /// </summary>
    public ushort ConstraintLv
    {
        get
        {
            return this.tME.m_constraintLv;
        }
    }

    /// <summary>
    /// 売却率
    /// </summary>
    public double SellRate
    {
        get
        {
            return this.tME.m_sellRate;
        }
    }

    /// <summary>
    /// 獲得経験値修正値
    /// </summary>
    public double ExpCoefficient
    {
        get
        {
            return this.tME.m_expCoefficient;
        }
    }

    /// <summary>
    /// アイコンID
    /// </summary>
    public MulId IconId
    {
        get
        {
            // A new MulId is constructed on every read.
            return new MulId(this.tME.m_mIcon);
        }
    }

    /// <summary>
    /// アイコンを非表示にするかどうか
    /// </summary>
    public bool HideIcon
    {
        get
        {
            return this.tME.m_hideIcon;
        }
    }

    /// <summary>
    /// 効果枠を非表示にするかどうか
    /// </summary>
    public bool HideAbnormal
    {
        get
        {
            return this.tME.m_hideAbnormal;
        }
    }

    /// <summary>
    /// このアビリティによって無効化される効果を指定するかどうか
    /// </summary>
    public bool CounterAbnormal
    {
        get
        {
            return this.tME.m_counterAbnormal;
        }
    }
}

/// <summary>
/// 魔法効果情報読込
/// </summary>
[RequireComponent(typeof(AssetBundleLoader))]
public sealed partial class MagicEffectLoader : Loader
{
    /// <summary>
    /// Reports the private loading field.
    /// </summary>
    public override bool Loading
    {
        get
        {
            return loading;
        }
    }

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is null before the component awakes and after
    /// it is destroyed.
    /// </summary>
    public static MagicEffectLoader Instance { get; private set; }

    public MagicEffectSrc Find(MagicEffectId id)
    {
        // The Empty instance is the fallback. The warning is skipped for id 0, which is treated as
        // "no effect" rather than as a missing row.
        return table.GetOr(id, MagicEffectSrc.Empty, () =>
        {
            if (id != 0)
            {
                Debug.LogWarning("can't find MagicEffectSrc:" + id);
            }
        });
    }

    /// <summary>
    /// マスタリ対象を探す
    /// </summary>
    public MasteryTargetSrc FindMasteryTarget(MasteryTargetId id)
    {
        return masteryTargetTable.GetOr(id, MasteryTargetSrc.Empty, () =>
        {
            if (id != 0)
            {
                Debug.LogWarning("can't find MasteryTarget:" + id);
            }
        });
    }

    /// <summary>
    /// サブ装備毎の上限値を探す
    /// </summary>
    public SubEquipMagicEffectRangeSrc FindSubEquipMagicEffectRange(e_MagicEffect e)
    {
        // None plays the same role here as id 0 in the other lookups: it returns Empty without a
        // warning.
        return subEquipEffectRangeTable.GetOr(e, SubEquipMagicEffectRangeSrc.Empty, () =>
        {
            if (e != e_MagicEffect.None)
            {
                Debug.LogWarning("can't find SubEquipMagicEffectRangeSrc:" + e);
            }
        });
    }

    /// <summary>
    /// マスタリ魔法対象の値を探す
    /// </summary>
    public SubEquipMasteryTargetRangeSrc FindSubEquipMasteryTargetRange(MasteryTargetId id)
    {
        return subEquipMasteryTargetRangeTable.GetOr(id, SubEquipMasteryTargetRangeSrc.Empty, () =>
        {
            if (id != 0)
            {
                Debug.LogWarning("can't find SubEquipMasteryTargetRangeSrc:" + id);
            }
        });
    }

    /// <summary>
    /// スキルの魔法効果の値を探す
    /// </summary>
    public SolteRex.t_SkillTargetRangeCli FindSkillTargetRange(SkillGroupId id, e_MagicEffect e)
    {
        // Two-level lookup by skill group, then by wrapped effect. The result is null if either
        // level has no entry.
        var rangeDic = skillTargetRangeTable.GetOrDefault(id);
        if (rangeDic != null)
        {
            return rangeDic.GetOrDefault(e.AsReferenceType());
        }
        return null;
    }

    public bool FindShowPercentByMagicEffect(e_MagicEffect effect)
    {
        // A missing entry reads as "not a percentage" and always logs, even for None.
        return showPercentTable.GetOr(effect, false, () =>
        {
            Debug.LogWarning("can't find showPercent:" + effect);
        });
    }

    void Awake()
    {
        // A second loader in the scene throws instead of replacing the first.
        if (Instance != null)
        {
            throw new DuplicatedSingletonInstanceException();
        }
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    void Start()
    {
        // Subscribes only. Loading waits for the first level load that MainSystem announces.
        MainSystem.Instance.OnBeforeLoadLevel += StartLoad;
    }

    void StartLoad(string x)
    {
        // Unsubscribes before starting, so later level loads do not start DoLoad again. The level
        // name argument is not used.
        MainSystem.Instance.OnBeforeLoadLevel -= StartLoad;
        this.StartBackgroundCoroutine(DoLoad());
    }

    /// <summary>
    /// Lookup tables read by the Find methods above. Enum keys are wrapped in ValueWrapper to serve
    /// as dictionary keys.
    /// </summary>
    private Dictionary<MagicEffectId, MagicEffectSrc> table;
    private Dictionary<ValueWrapper<e_MagicEffect>, ValueWrapper<bool>> showPercentTable;
    private Dictionary<MasteryTargetId, MasteryTargetSrc> masteryTargetTable;
    private Dictionary<ValueWrapper<e_MagicEffect>, SubEquipMagicEffectRangeSrc> subEquipEffectRangeTable;
    private Dictionary<MasteryTargetId, SubEquipMasteryTargetRangeSrc> subEquipMasteryTargetRangeTable;
    private Dictionary<SkillGroupId, Dictionary<ValueWrapper<e_MagicEffect>, t_SkillTargetRangeCli>> skillTargetRangeTable;

    private bool loading;
}

/// <summary>
/// MagicEffectLoaderの拡張メソッド
/// </summary>
public static class MagicEffectLoaderExtensions
{
    /// <summary>
    /// マスタリビットの指定種別を見て状態を返す
    /// </summary>
    public static bool GetState(this MagicEffectMasteryBit bit, e_MasteryType e)
    {
        // Converts the mastery type with ToMagicEffect and reuses the bit test below.
        return bit.GetState(e.ToMagicEffect());
    }

    /// <summary>
    /// マスタリビットの指定魔法効果を見て状態を返す
    /// </summary>
    public static bool GetState(this MagicEffectMasteryBit bit, e_MagicEffect e)
    {
        // Only effects from Mastery_Top through Mastery_Last have a bit. Anything outside
        // that range reads as false instead of shifting out of range.
        if (e < e_MagicEffect.Mastery_Top || e > e_MagicEffect.Mastery_Last)
        {
            return false;
        }

        // The bit position is the offset from Mastery_Top: Mastery_Top itself is bit 0, the
        // next enum value is bit 1, and so on.
        var bitIndex = e - e_MagicEffect.Mastery_Top;
        // For example, for Mastery_Top + 3, bitIndex is 3 and the mask is 8. A Value of 10 (binary
        // 1010) has that bit set, so the result is true.
        return ((bit.Value & (1UL << bitIndex)) != 0 ? true : false);
    }

    /// <summary>
    /// Item1 is the lower bound and Item2 the upper bound of the range stored for that term. For
    /// example, F1 returns (lower_f1, upper_f1).
    /// </summary>
    public static Tuple<double, double> GetRangeTupleByTerm(this t_SubEquipMagicEffectRangeValue rv, e_MagicEffectTerm t)
    {
        Func<double, double, Tuple<double, double>> ret = (v1, v2) => new Tuple<double, double>(v1, v2);
        switch (t)
        {
            case e_MagicEffectTerm.K0: return ret(rv.lower_k0, rv.upper_k0);
            case e_MagicEffectTerm.F0: return ret(rv.lower_f0, rv.upper_f0);
            case e_MagicEffectTerm.K1: return ret(rv.lower_k1, rv.upper_k1);
            case e_MagicEffectTerm.F1: return ret(rv.lower_f1, rv.upper_f1);
            // Any other term logs an error and yields (0, 0) rather than throwing.
            default:
                {
                    Debug.LogError("term is illegal:" + t);
                    return ret(0, 0);
                }
        }
    }
}
