/*
 * Loads combination (melee) attack rows and a right/left weapon combination table from an asset
 * bundle, then works out which attack a pair of equipped items uses. Start subscribes to the
 * level-load event, and DoLoad unpacks the header into a CombinationAttackSrc table keyed by id
 * and a CombinationSetData indexed by right set type, then left set type. GetCombinationAttackId
 * tries two-handed items first, then exact pair rows, then rows that use set type 0 as a wildcard.
 * CombinationAttackIdByWeaponType then picks a column by the right item's weapon type. The lookups
 * read fields that DoLoad assigns, and Loading is true while that load runs.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public sealed class CombinationAttackSrc
{
    /// <summary>
    /// Copies one raw row; ToList takes a snapshot of the skill id array, so SkillIds is a separate
    /// read-only list.
    /// </summary>
    public CombinationAttackSrc(t_CombinationAttack src)
    {
        Id = src.m_mId;
        StrK = src.m_str_k;
        DexK = src.m_dex_k;
        IntK = src.m_int_k;
        SkillIds = src.m_aCombination.ToList().AsReadOnly();
    }

    public CombinationAttackId Id { get; private set; }
    public double StrK { get; private set; }
    public double DexK { get; private set; }
    public double IntK { get; private set; }
    public ReadOnlyCollection<SkillId> SkillIds { get; private set; }
}

public sealed class CombinationSetSrc
{
    /// <summary>
    /// Holds the attack that each right-hand weapon type uses when the right item has set type
    /// RightId and the left item LeftId; GetCombinationAttackId treats set type 0 in either slot as
    /// a wildcard.
    /// </summary>
    public CombinationSetSrc(t_CombinationSet src)
    {
        RightId = src.right;
        LeftId = src.left;
        SwordCombinationAttackId = src.swordCombinationAttackId;
        AxeCombinationAttackId = src.axeCombinationAttackId;
        MaceCombinationAttackId = src.maceCombinationAttackId;
        DaggerCombinationAttackId = src.daggerCombinationAttackId;
        WandCombinationAttackId = src.wandCombinationAttackId;
    }

    public AttackSetTypeId RightId { get; private set; }
    public AttackSetTypeId LeftId { get; private set; }
    public CombinationAttackId SwordCombinationAttackId { get; private set; }
    public CombinationAttackId AxeCombinationAttackId { get; private set; }
    public CombinationAttackId MaceCombinationAttackId { get; private set; }
    public CombinationAttackId DaggerCombinationAttackId { get; private set; }
    public CombinationAttackId WandCombinationAttackId { get; private set; }
}

public sealed class CombinationSetData
{
    /// <summary>
    /// Two-level index from right-hand set type, then left-hand set type, to one set row.
    /// </summary>
    private Dictionary<AttackSetTypeId, Dictionary<AttackSetTypeId, CombinationSetSrc>> combinationSetTable = 
        new Dictionary<AttackSetTypeId, Dictionary<AttackSetTypeId, CombinationSetSrc>>();

    public CombinationSetData()
    {
    }

    /**
     * <summary>組み合わせを取得。なければdefaultValue</summary>
     **/
    public CombinationSetSrc GetOr(AttackSetTypeId right, AttackSetTypeId left, CombinationSetSrc defaultValue)
    {
        // A missing right-hand row returns defaultValue at once; otherwise the left key is looked
        // up in that row with the same fallback.
        var src = combinationSetTable.GetOr(right, null);
        if (src == null) return defaultValue;
        return src.GetOr(left, defaultValue);
    }

    /// <summary>
    /// AttackSetTypeIdペアの重複は先着順で無視する
    /// </summary>
    /// <param name="setSrc"></param>
    public void SetDataIgnoringDuplicateSetTypeId(CombinationSetSrc setSrc)
    {
        if (combinationSetTable == null) combinationSetTable = new Dictionary<AttackSetTypeId, Dictionary<AttackSetTypeId, CombinationSetSrc>>();
        // Only the first row for a given right/left pair is kept; a later row with the same pair
        // is dropped without notice.
        if (combinationSetTable.ContainsKey(setSrc.RightId))
        {
            var src = combinationSetTable.GetOr(setSrc.RightId, null);
            if (src == null) combinationSetTable.Add(setSrc.RightId, new Dictionary<AttackSetTypeId, CombinationSetSrc>());

            if (!combinationSetTable[setSrc.RightId].ContainsKey(setSrc.LeftId)) combinationSetTable[setSrc.RightId].Add(setSrc.LeftId, setSrc);
        }
        else
        {
            // A new right-hand key gets its own inner table, so its first left entry goes in
            // without a duplicate check.
            combinationSetTable.Add(setSrc.RightId, new Dictionary<AttackSetTypeId, CombinationSetSrc>());
            combinationSetTable[setSrc.RightId].Add(setSrc.LeftId, setSrc);
        }
    }
}

/// <summary>
///     CombinationAttack(格闘攻撃)のLoader
/// </summary>
[RequireComponent(typeof (AssetBundleLoader))]
public sealed class CombinationAttackLoader : Loader
{
    /// <summary>
    /// Keyed by attack id; null until DoLoad assigns it.
    /// </summary>
    private Dictionary<CombinationAttackId, CombinationAttackSrc> table;
    private CombinationSetData combinationSetData;
    /// <summary>
    /// Set while DoLoad runs; the finally block clears it even when loading throws.
    /// </summary>
    private bool loading;

    public static CombinationAttackLoader Instance { get; private set; }

    public override bool Loading
    {
        get { return loading; }
    }

    public CombinationAttackSrc Find(CombinationAttackId id)
    {
        // For a missing id, the callback logs a warning except for id 0 and MulId.Invalid, so the
        // id 0 from CombinationAttackIdByWeaponType's default branch is not reported.
        return table.GetOrDefault(
            id,
            () =>
            {
                if(id != new CombinationAttackId(0) && id != new CombinationAttackId(MulId.Invalid.Value))
                    Debug.LogWarning("can't find combinationAttackId:" + id);
            });
    }

    public CombinationAttackSrc FindByWeapon(ItemSrc right, ItemSrc left)
    {
        return Find(GetCombinationAttackId(right, left));
    }

    /**
     * <summary> 攻撃モーションIDをCombinationAttackLoaderから取得する </summary>
     **/
    CombinationAttackId GetCombinationAttackId(ItemSrc right, ItemSrc left)
    {
        // Returned when no (0, 0) row exists, when both hands are empty, and when the only item is
        // a left item that is not two-handed.
        var defaultId = new CombinationAttackId(0, 1, 1);
        // Row (0, 0) is the fallback combination; without it every call returns defaultId.
        var defaultSetType = combinationSetData.GetOr(new AttackSetTypeId(0), new AttackSetTypeId(0), null);
        if (defaultSetType == null)
        {
            UnityEngine.Debug.LogWarning("Default combination set is not set");
            // Source Errorだが、最低限動かせるように
            return defaultId;
        }

        if (right == null && left == null) return defaultId;

        // A right item alone uses its own attack, whether it is one-handed or two-handed.
        if (right != null && left == null) return right.AttackId;
        // A left item alone gives its own attack only if it is two-handed; otherwise control drops
        // to the final return of defaultId.
        if (right == null && left != null)
        {
            if (left.IsTwoHandedWeapon) return left.AttackId;
        }
        else
        {
            // With both hands filled, a two-handed item decides the attack, and the right item is
            // checked first.
            if (right.IsTwoHandedWeapon) return right.AttackId;
            if (left.IsTwoHandedWeapon) return left.AttackId;

            // Example: right set type R, left set type L. If row (R, L) exists, its column for the
            // right item's weapon type is used; every branch below also picks the column by
            // right.WeaponType.
            var setType = combinationSetData.GetOr(right.AttackSetTypeId, left.AttackSetTypeId, null);

            if (setType == null)
            {
                // No exact row: for a one-handed left item, row (R, 0) is tried next.
                if (left.IsOneHandedWeapon)
                {
                    setType = combinationSetData.GetOr(right.AttackSetTypeId, new AttackSetTypeId(0), null);
                    if (setType != null)
                        return CombinationAttackIdByWeaponType(setType, right.WeaponType);
                }

                // Next comes row (0, L). If it is also absent, a shield on the left keeps the
                // right item's own attack, and any other left item uses row (0, 0).
                setType = combinationSetData.GetOr(new AttackSetTypeId(0), left.AttackSetTypeId, null);
                if (setType == null)
                {
                    // Default combination
                    if (left.IsShield)
                        return right.AttackId;
                    else
                        return CombinationAttackIdByWeaponType(defaultSetType, right.WeaponType);
                }
                else
                    return CombinationAttackIdByWeaponType(setType, right.WeaponType);
            }
            else
            {
                return CombinationAttackIdByWeaponType(setType, right.WeaponType);
            }
        }
        return defaultId;
    }

    public CombinationAttackSrc FindByWeapon(ItemInstance right, ItemInstance left)
    {
        // Null instances become null sources, so empty hands follow the same rules as
        // GetCombinationAttackId.
        var rightItemSrc = right == null ? null : right.SrcData;
        var leftItemSrc = left == null ? null : left.SrcData;
        return FindByWeapon(rightItemSrc, leftItemSrc);
    }

    /**
     * <summary> 武器の種類からCombinationAttackIdを取得 </summary>
     **/
    CombinationAttackId CombinationAttackIdByWeaponType(CombinationSetSrc setSrc, e_WeaponType weaponType)
    {
        // Each weapon type shares one column with its LocalConquest variant; any other type yields
        // id 0, which Find returns without a warning.
        switch (weaponType)
        {
            case e_WeaponType.Sword:
            case e_WeaponType.LocalConquestSword:
                return setSrc.SwordCombinationAttackId;
            case e_WeaponType.Axe:
            case e_WeaponType.LocalConquestAxe:
                return setSrc.AxeCombinationAttackId;
            case e_WeaponType.Mace:
            case e_WeaponType.LocalConquestMace:
                return setSrc.MaceCombinationAttackId;
            case e_WeaponType.Dagger:
            case e_WeaponType.LocalConquestDagger:
                return setSrc.DaggerCombinationAttackId;
            case e_WeaponType.Wand:
            case e_WeaponType.LocalConquestWand:
                return setSrc.WandCombinationAttackId;
            default:
                return new CombinationAttackId(0);
        }
    }

    void Awake()
    {
        // Only one loader may exist; a second Awake throws before it can replace Instance.
        if (Instance != null) throw new DuplicatedSingletonInstanceException();

        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    void Start()
    {
        // Loading starts on the next level-load event, not at Start.
        MainSystem.Instance.OnBeforeLoadLevel += StartLoad;
    }

    void StartLoad(string a)
    {
        // The handler removes itself first, so the load runs only on the first event.
        MainSystem.Instance.OnBeforeLoadLevel -= StartLoad;
        this.StartBackgroundCoroutine(DoLoad());
    }

    public IEnumerable<SkillId> CombinationAttackSkillIds
    {
        // A deferred query that flattens every attack's skill ids and drops repeats each time it
        // is enumerated.
        get { return table.Values.SelectMany(c => c.SkillIds).Distinct(); }
    }

    IEnumerator DoLoad()
    {
        // LeaveGlobalLoadTask, the pair of the enter call below, sits in finally, so it runs even
        // if unpacking throws.
        loading = true;
        // 格闘攻撃データ読み込み
        var task = AssetBundleLoader.Instance.EnterGlobalLoadTask(AssetBundleNames.CombinationAttack);
        try
        {
            yield return task;

            // The asset named header is unpacked from its byte buffer; it yields all attack rows
            // and the combination set.
            var header = t_CombinationAttackHeader.Unpack(task.Result.LoadAsset<CSerializableScript>("header").m_buffer);
            // The header holds every combination attack and the combination set.
            var attacks = header.m_aData;
            // The header gives one combination set, wrapped in a one-element array; insertion
            // keeps the first row for each right/left pair.
            var sets = new[] { header.m_combinationSet };
            // ToDictionary throws on a repeated m_mId, and table then stays unassigned.
            table = attacks.ToDictionary(x => x.m_mId, x => new CombinationAttackSrc(x));

            combinationSetData = new CombinationSetData();
            sets.ToList().ForEach(x => combinationSetData.SetDataIgnoringDuplicateSetTypeId(new CombinationSetSrc(x)));
        }
        finally
        {
            AssetBundleLoader.Instance.LeaveGlobalLoadTask();

            loading = false;
        }
    }
}
