/*
 * Loads a named shader from its own asset bundle and hands it to a callback, either as a task
 * (LoadAsync) or as a background coroutine (BeginLoad). Both paths run the same Load iterator. It
 * waits for the asset, marks it DontDestroyOnLoad and then calls the callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SolteRex;
using Aiming.IteratorTasks;

[RequireComponent(typeof(MainSystem))]
public sealed class ShaderCache : Loader
{
    public static ShaderCache Instance { get; private set; }

    private bool loading;

    public override bool Loading { get { return loading; } }
    
    private Dictionary<string, Shader> table;

    void Awake ()
    {
        if (Instance != null)
            throw new DuplicatedSingletonInstanceException ();
        Instance = this;
    }

    void OnDestroy ()
    {
        Instance = null;
    }

    public Task<Shader> LoadAsync (string name)
    {
        return new Task<Shader> (a => this.Load (name, a));
    }

    public void BeginLoad (string name, System.Action<Shader> onLoadComplete)
    {
        this.StartBackgroundCoroutine (this.Load(name, onLoadComplete));
    }

    IEnumerator Load (string name, System.Action<Shader> onLoadComplete)
    {
        var shaderBundle = AssetBundleLoader.Instance.LoadAsync (AssetPath.Instance.GetShaderPath (name));

        try {
            var a = AssetBundleLoader.Instance.LoadAsset<Shader> (shaderBundle, name);
            yield return a;
            // Keeps the shader alive across scene loads, so the reference given to the callback
            // stays valid.
            UnityEngine.Object.DontDestroyOnLoad (a.Result);
            Debug.LogWarning ("shader loaded : " + name);

            // The callback runs before the global load task is left.
            onLoadComplete (a.Result);
            AssetBundleLoader.Instance.LeaveGlobalLoadTask ();
        } finally {
            this.loading = false;
        }
    }
}
