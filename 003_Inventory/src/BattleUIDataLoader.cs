/*
 * Loads the battle UI widget set and widget tables from one asset bundle on the first
 * before-level-load event, then answers lookups by set id and widget id. Loading is true from
 * startLoad until DoLoad ends, even if DoLoad throws.
 */
using Aiming.IteratorTasks;
using Garvoria;
using SolteRex;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[RequireComponent(typeof(AssetBundleLoader))]
public class BattleUIDataLoader : Loader
{
    public static BattleUIDataLoader Instance { get; private set; }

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
        // Unsubscribing makes the load happen only once.
        MainSystem.Instance.OnBeforeLoadLevel -= startLoad;
        this._loading = true;
        StartCoroutine(DoLoad());
    }

    public IEnumerable<BattleUIWidgetValueBind> GetBinds(BattleUIWidgetSetId setId)
    {
        // An unknown set id gives null rather than an empty sequence.
        BattleUIWidgetSet set = this.widgetSetData.GetOrDefault(setId);
        return set != null ? set.binds : null;
    }

    public BattleUIWidget GetWidgetSetting(BattleUIWidgetId widgetId)
    {
        return this.widgetData.GetOrDefault(widgetId);
    }

    private Dictionary<BattleUIWidgetSetId, BattleUIWidgetSet> widgetSetData;
    private Dictionary<BattleUIWidgetId , BattleUIWidget> widgetData;

    private bool _loading;

    public override bool Loading { get { return _loading; } }

    private IEnumerator DoLoad()
    {
        try
        {
            var t = AssetBundleLoader.Instance.LoadAsync(loadTaskKey);
            while (t.ThrowIfError().MoveNext()) yield return t.Current;
            var data = t.Result.LoadAllAssets<CSerializableScript>()
                .Select(bin => BattleUIData.Unpack(bin.m_buffer))
                .First();
            // Duplicate set ids or widget ids make ToDictionary throw; the finally block still
            // runs.
            this.widgetSetData = data.widgetSetData.ToDictionary(x => x.setId, x => x);
            this.widgetData = data.widgetData.ToDictionary(x => x.id, x => x);
        }
        finally
        {
            // Leaves the global load task whether the load succeeded or not, then clears Loading.
            AssetBundleLoader.Instance.LeaveGlobalLoadTask();
            this._loading = false;
        }
    }
}
