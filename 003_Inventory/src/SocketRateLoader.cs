/*
 * Loads the socket rate table once, at the first level load, and looks rates up by socket level.
 * StartLoad unsubscribes itself, enters the global load task and runs DoLoad in the background.
 * DoLoad fills Table, then in its finally block leaves the task and clears the busy flag.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SolteRex;

[RequireComponent(typeof(AssetBundleLoader))]
public sealed class SocketRateLoader : Loader
{
    public static SocketRateLoader Instance { get; private set; }

    public Dictionary<ValueWrapper<byte>, SocketRate> Table
    {
        get { return this.table; }
        private set { this.table = value; }
    }
    private Dictionary<ValueWrapper<byte>, SocketRate> table;

    public SocketRate Find (byte level)
    {
        // A missing level returns GetOrDefault's default. The warning fires only for levels
        // outside 1 to 7, so a missing level such as 3 gets no warning.
        return this.table.GetOrDefault (new ValueWrapper<byte> (level), ()=> {
            if (level < 1 || level > 7)
                Debug.LogWarning ("can't find SocketRate:" + level);
        });
    }

    private bool loading;
    public override bool Loading { get { return loading; } }


    void Awake ()
    {
        if (Instance != null)
            throw new DuplicatedSingletonInstanceException ();
        Instance = this;
    }

    void Start ()
    {
        MainSystem.Instance.OnBeforeLoadLevel += StartLoad;
    }

    void OnDestroy ()
    {
        Instance = null;
    }

    void StartLoad (string a)
    {
        MainSystem.Instance.OnBeforeLoadLevel -= StartLoad;

        this.loading = true;
        AssetBundleLoader.Instance.EnterGlobalLoadTask ();
        this.StartBackgroundCoroutine (this.DoLoad ());
    }

    IEnumerator DoLoad ()
    {
        var shaderBundle = AssetBundleLoader.Instance.LoadAsync ("AssetBundle/SocketRateTable.unity3d");

        try {
            var rw = new SocketRateTable ();
            yield return AssetBundleLoader.Instance.LoadAssetSingleAsync<SocketRateTable, byte[]> (
                shaderBundle
                , rw
                , SocketRateTable.Unpack
                , "SocketRateCliTable"
                );

            // Keyed by each row's level; a repeated level makes ToDictionary throw.
            this.Table = rw.rates.ToDictionary (x=>new ValueWrapper<byte> (x.level), x=>x);
        } finally {
            AssetBundleLoader.Instance.LeaveGlobalLoadTask ();

            this.loading = false;
        }
    }
}
