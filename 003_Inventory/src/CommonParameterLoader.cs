/*
 * Keeps shared game parameters in four dictionaries, one per value type: float, int, Color and
 * MulId. One scene instance registers itself as Instance, and a second instance throws. On the
 * first before-level-load event after Start, it unsubscribes and starts the DoLoad background
 * coroutine. The getters index the dictionaries directly with the enum, with no check.
 */
using Aiming.IteratorTasks;
using SolteRex;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(AssetBundleLoader))]
public sealed partial class CommonParameterLoader : Loader
{
    /// <summary>
    /// All maps start null and are keyed by the enum wrapped in ValueWrapper; the getters pass the
    /// raw enum as the key.
    /// </summary>
    Dictionary<ValueWrapper<e_CommonParameter_Float>, float> m_FloatParameters = null;
    Dictionary<ValueWrapper<e_CommonParameter_Int>, int> m_IntParameters = null;
    Dictionary<ValueWrapper<e_CommonParameter_Color>, Color> m_ColorParameters = null;
    Dictionary<ValueWrapper<e_CommonParameter_MulId>, MulId> m_MulIdParameters = null;

    private bool loading = false;
    public override bool Loading => this.loading;

    /// <summary>
    /// 実態。
    /// </summary>
    static public CommonParameterLoader Instance { get; private set; }

    void Awake()
    {
        if (Instance != null)
        {
            // Enforces a single instance so Instance always refers to the one live loader.
            throw new DuplicatedSingletonInstanceException();
        }

        Instance = this;
    }

    void OnDestroy()
    {
        // Clearing the reference lets a later instance register without tripping the duplicate
        // check.
        Instance = null;
    }
    void Start()
    {
        MainSystem.Instance.OnBeforeLoadLevel += StartLoad;
    }
    void StartLoad(string levelName)
    {
        // Unsubscribing first means the load runs only on the first level load.
        MainSystem.Instance.OnBeforeLoadLevel -= StartLoad;
        this.StartBackgroundCoroutine(DoLoad());
    }

    public float getData(e_CommonParameter_Float Index)
    {
        return this.getFloatData(Index);
    }
    public float getFloatData(e_CommonParameter_Float Index)
    {
        return this.m_FloatParameters[Index];
    }

    public int getData(e_CommonParameter_Int Index)
    {
        return this.getIntData(Index);
    }
    public int getIntData(e_CommonParameter_Int Index)
    {
        return this.m_IntParameters[Index];
    }
    public uint getUintData(e_CommonParameter_Int Index)
    {
        // Unchecked cast, so a negative stored value wraps, e.g. -1 becomes 4294967295.
        return (uint)this.getIntData(Index);
    }

    public Color getData(e_CommonParameter_Color Index)
    {
        return this.getColorData(Index);
    }
    public Color getColorData(e_CommonParameter_Color Index)
    {
        return this.m_ColorParameters[Index];
    }

    public MulId getMulIdData(e_CommonParameter_MulId Index)
    {
        return this.m_MulIdParameters[Index];
    }
}
