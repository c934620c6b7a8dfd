/*
 * Loads the display rows for commodity icons from an asset bundle on the first level-load event
 * and serves them by category and icon type. Get falls back to the category's default row, and
 * GetDefault returns null for four categories.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

/// <summary>
///     アイコンの情報のLoader
/// </summary>
[RequireComponent(typeof (AssetBundleLoader))]
internal class CommodityDisplayDataLoader : Loader
{
    #region Fields

    private bool loading;

    /// <summary>
    /// Keyed by the pair of category and icon type; null until doLoad assigns it.
    /// </summary>
    private Dictionary<KeyValuePair<e_CommodityCategory, CommodityIconType>, t_CommodityDisplayData> table;

    #endregion

    #region Properties

    public static CommodityDisplayDataLoader Instance { get; private set; }

    public override bool Loading
    {
        get { return loading; }
    }

    #endregion

    #region Methods

    private void Awake()
    {
        if (Instance != null) throw new DuplicatedSingletonInstanceException();

        Instance = this;
    }

    private void OnDestroy()
    {
        Instance = null;
    }

    private void Start()
    {
        MainSystem.Instance.OnBeforeLoadLevel += startLoad;
    }

    private void startLoad(string a)
    {
        // The handler removes itself first, which limits loading to one run.
        MainSystem.Instance.OnBeforeLoadLevel -= startLoad;
        StartCoroutine(doLoad());
    }

    private IEnumerator doLoad()
    {
        loading = true;
        var task = AssetBundleLoader.Instance.EnterGlobalLoadTask(AssetBundleNames.CommodityIcon);
        try
        {
            yield return task;
            // Unpacks the single header asset; FirstOrDefault only takes that one result.
            t_CommodityDisplayDataHeader header =
                new[] { task.Result.LoadAsset<CSerializableScript>("CommodityIconHeader") }.Select(
                    bin => t_CommodityDisplayDataHeader.Unpack(bin.m_buffer)).FirstOrDefault();

            // The header holds every display row. A repeated category/icon type pair makes
            // ToDictionary throw, and the finally block still marks loading as done.
            table = header.m_aCDSD
                .ToDictionary(t => new KeyValuePair<e_CommodityCategory, CommodityIconType>(t.m_category, t.m_iconType));
        }
        finally
        {
            AssetBundleLoader.Instance.LeaveGlobalLoadTask();

            loading = false;
        }
    }

    public t_CommodityDisplayData Get(t_Commodity commodity)
    {
        return Get(commodity.category, commodity.iconType);
    }

    public t_CommodityDisplayData Get(e_CommodityCategory category, CommodityIconType kind)
    {
        // GetDefault(category) is evaluated as an argument before the lookup, so it runs, and may
        // log, even when the exact pair exists.
        return
            table.GetOr(new KeyValuePair<e_CommodityCategory, CommodityIconType>(category, kind), GetDefault(category));
    }

    public t_CommodityDisplayData GetDefault(e_CommodityCategory category)
    {
        // These four categories have no default row here, and callers get null.
        if (category == e_CommodityCategory.Gem ||
            category == e_CommodityCategory.Equip ||
            category == e_CommodityCategory.TreasureBox ||
            category == e_CommodityCategory.Ticket)
        {
            Debug.Log(string.Format("{0} does not have default displaydata.", category));
            return null;
        }

        // Every other category defaults to its row with icon type 0.
        return
            table.GetOr(
                new KeyValuePair<e_CommodityCategory, CommodityIconType>(category, new CommodityIconType(0)), null);
    }

    #endregion
}
