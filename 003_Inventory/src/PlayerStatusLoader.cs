/*
 * Loads per-class player status tables from an asset bundle once, on the first OnBeforeLoadLevel
 * event, and serves lookups by class and level. DoLoad unpacks a header whose entries each carry a
 * four-character sheet type and a set of rows. Each type is mapped to an e_Class through
 * sheetNameToClass, and its rows become a PlayerStatusTable sorted by level. FindStatus reads the
 * dictionary that DoLoad fills, so it depends on loading having finished.
 */
using UnityEngine;
using Linq = System.Linq.Enumerable;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Aiming.IteratorTasks;
using SolteRex;

public sealed class PlayerStatusTable
{
    /// <summary>
    /// Shared zero-row table that FindStatus falls back to when a class has no sheet.
    /// </summary>
    public static readonly PlayerStatusTable Empty
        = new PlayerStatusTable(new t_PlayerStatusTable { m_aData = new t_PlayerStatusTableOne[0] });

    private List<PlayerStatusSrc> list;

    public PlayerStatusTable(t_PlayerStatusTable table)
    {
        // Rows are sorted by m_lv and then addressed by position, so levels should run 1, 2, 3
        // without gaps: with m_lv values 1, 2, 4, level 4 would read index 3, past the three rows.
        list = table.m_aData
            .OrderBy(x => x.m_lv)
            .Select(x => new PlayerStatusSrc(x))
            .ToList();
    }

    public PlayerStatusSrc Find(uint lv)
    {
        // Level is one-based, so level 1 reads index 0.
        return list.AtOr((int)lv - 1, PlayerStatusSrc.Empty);
    }
}

[RequireComponent(typeof(AssetBundleLoader))]
public sealed class PlayerStatusLoader
    : Loader
{
    /// <summary>
    /// Every sheet type in the bundle must appear here, since the dictionary indexer in DoLoad
    /// throws KeyNotFoundException for any other type.
    /// </summary>
    private Dictionary<FourCC, ValueWrapper<SolteRex.e_Class>> sheetNameToClass
        = new Dictionary<FourCC, ValueWrapper<SolteRex.e_Class>>()
        {
            {new FourCC("FIGH"), (ValueWrapper<SolteRex.e_Class>)SolteRex.e_Class.Fighter},
            {new FourCC("ROGU"), (ValueWrapper<SolteRex.e_Class>)SolteRex.e_Class.Rogue},
            {new FourCC("MAGE"), (ValueWrapper<SolteRex.e_Class>)SolteRex.e_Class.Mage},
            {new FourCC("BERS"), (ValueWrapper<SolteRex.e_Class>)SolteRex.e_Class.Berserk},
            {new FourCC("HUNT"), (ValueWrapper<SolteRex.e_Class>)SolteRex.e_Class.Hunter},
            {new FourCC("ARCH"), (ValueWrapper<SolteRex.e_Class>)SolteRex.e_Class.Archmage},
            {new FourCC("KNIG"), (ValueWrapper<SolteRex.e_Class>)SolteRex.e_Class.Knight},
            {new FourCC("ASSA"), (ValueWrapper<SolteRex.e_Class>)SolteRex.e_Class.Assassin},
            {new FourCC("SUMM"), (ValueWrapper<SolteRex.e_Class>)SolteRex.e_Class.Summoner},
            {new FourCC("OPEN"), (ValueWrapper<SolteRex.e_Class>)SolteRex.e_Class.Opening},
        };

    /// <summary>
    /// Stays null until DoLoad finishes.
    /// </summary>
    private Dictionary<ValueWrapper<SolteRex.e_Class>, PlayerStatusTable>
        table = null;

    private bool loading = false;

    public override bool Loading { get { return loading; } }
    public static PlayerStatusLoader Instance { get; private set; }

    /// <summary>
    /// An unknown class logs a warning naming the class and level, and the lookup then runs against
    /// PlayerStatusTable.Empty.
    /// </summary>
    public PlayerStatusSrc FindStatus(SolteRex.e_Class eClass, uint lv)
    {
        return table
            .GetOr((ValueWrapper<SolteRex.e_Class>)eClass, PlayerStatusTable.Empty, () => Debug.LogWarning($"can't find {nameof(PlayerStatusSrc)}:Class:{eClass} lv:{lv}"))
            .Find(lv);
    }

    private void Awake()
    {
        // A second loader throws, so Instance keeps the first one that woke.
        if (Instance != null)
        {
            throw new DuplicatedSingletonInstanceException();
        }
        Instance = this;
    }

    private void OnDestroy()
    {
        Instance = null;
    }

    private void Start()
    {
        // Loading waits until the first level load is about to begin.
        MainSystem.Instance.OnBeforeLoadLevel += StartLoad;

    }

    private void StartLoad(string a)
    {
        // Unsubscribing first means the table is loaded only once, however many levels load later.
        MainSystem.Instance.OnBeforeLoadLevel -= StartLoad;
        this.StartBackgroundCoroutine(DoLoad());
    }

    private IEnumerator DoLoad()
    {
        // Enter and Leave bracket the whole load, and the finally block calls Leave even when
        // unpacking throws, so the global count stays paired.
        AssetBundleLoader.Instance.EnterGlobalLoadTask();
        lock (this)
        {
            this.loading = true;
        }

        try
        {
            Task<AssetBundle> bundleTask = null;


            // GetBundle returns true when the bundle is still loading, and the coroutine then
            // yields until that task finishes.
            if (AssetBundleLoader.Instance.GetBundle(loadTaskKey, out bundleTask, true))
            {
                yield return bundleTask;
            }
            AssetBundle bundle = bundleTask.Result;

            t_PlayerStatusTableHeader scriptHeader;

            {
                // The table is read from the bundle's first asset.
                TextAsset txt = (TextAsset)bundle.LoadAsset(bundleTask.Result.GetAllAssetNames()[0]);

                scriptHeader = t_PlayerStatusTableHeader.Unpack(txt.bytes);
            }

            lock (this)
            {
                // ToDictionary throws ArgumentException if two sheets map to the same class.
                this.table = scriptHeader.m_aData.ToDictionary(
                    x => sheetNameToClass[new FourCC(x.m_type)],
                    x => new PlayerStatusTable(x));
            }
        }
        finally
        {
            AssetBundleLoader.Instance.LeaveGlobalLoadTask();
            this.loading = false;
        }
    }
}
