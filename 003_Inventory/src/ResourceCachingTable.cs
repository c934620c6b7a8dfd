/*
 * Caches loaded values by key through weak references, and keeps a fixed number of recently used
 * values strongly referenced so the garbage collector cannot drop them. Load returns a finished
 * task on a live cache hit and shares the in-flight task when the same key is already loading.
 * Otherwise it starts loadAction, and OnLoadComplete then records the weak reference, marks the
 * value as recent and clears the in-flight entry.
 */
using System;
using System.Collections.Generic;
using Aiming.IteratorTasks;
using UnityEngine;

/// <summary>リソースのキャッシュテーブル。
/// 
/// ・Alive 直近で参照されたリソースは参照するかぎり、アプリケーション終了まで保持されます。
/// ・WeakReference リソースへの参照をもつWeakReferenceを保持します。
///   GCにより未参照になればリソースは破棄されますが 直近で参照されたリソースなら
///   Alive が優先され WeakReference のマネジメントにより保持します。
/// </summary>
public class ResourceCachingTable<Key, Value>
    where Value : class
{
    /// <summary>
    /// An extra test for cached values that are still reachable but no longer usable, where a false
    /// result forces a reload.
    /// </summary>
    public delegate bool CheckObjectAlive(Value value);

    public delegate Task<Value> LoadValueAction(Key key);

    private struct ValueTimePair
    {
        public Value Value;
        public float LastReferredTime;
    }

    /// <summary>
    /// Strong references to the most recently used values. Slots start with a null Value and time
    /// 0, and capacity must be at least 1 because slot 0 is always read.
    /// </summary>
    private ValueTimePair[] buffer;


    private LoadValueAction loadAction;

    private CheckObjectAlive checkObjectAlive;

    private Dictionary<Key, WeakReference> cacheTable;

    /// <summary>
    /// In-flight loads by key, so concurrent requests for one key share a single loadAction call.
    /// </summary>
    private Dictionary<Key, Task<Value>> loadings;

    public ResourceCachingTable(int capacity, LoadValueAction loadAction, CheckObjectAlive checkObjectAlive = null)
    {
        this.buffer = new ValueTimePair[capacity];
        this.loadAction = loadAction;
        this.checkObjectAlive = checkObjectAlive;
        cacheTable = new Dictionary<Key, WeakReference>();
        loadings = new Dictionary<Key, Task<Value>>();
    }
    /// <summary>
    /// 読み込み。
    /// キャッシュされているなら存在を確認、破棄されているなら再読込。
    /// キャッシュされていないなら読込。
    /// </summary>
    public Task<Value> Load(Key key)
    {
        var weakReference = cacheTable.GetOrDefault(key);

        var value = (weakReference == null) ? null : (Value)weakReference.Target;
        if (value != null)
        {
            if (checkObjectAlive == null || checkObjectAlive(value))
            {
                UpdateOrReplaceLastReferredInBuffer(value);
                return Task.Return(value);
            }
        }

        Task<Value> loadTask;
        if (loadings.TryGetValue(key, out loadTask))
        {
            // A second caller waits for the existing task and then continues with it, without
            // starting another load.
            return Task.Empty().WaitUntil(() => loadTask.IsDone).ContinueWithTask(() => loadTask);
        }

        // LoadActionを呼び出してタスクを作る
        var task = loadAction(key).OnComplete(completed => OnLoadComplete(key, completed.Result));

        loadings.Add(key, task);

        return task;
    }

    private void UpdateOrReplaceLastReferredInBuffer(Value value)
    {
        var minReferIndex = 0;
        // The search is seeded with slot 0, and the strict comparison below means that on ties the
        // lowest index is evicted.
        var minTimeLast = buffer[0].LastReferredTime;


        var currentTime = UnityEngine.Time.time;
        for (var i = 0; i < buffer.Length; ++i)
        {
            // バッファの中にあるなら普通に時間更新
            if (ReferenceEquals(value, buffer[i].Value))
            {
                buffer[i].LastReferredTime = currentTime;
                return;
            }

            var timeLast = buffer[i].LastReferredTime;
            // For example, with times 5, 2 and 9 and the value absent, slot 1 is the one replaced.
            if (minTimeLast > timeLast)
            {
                minReferIndex = i;
                minTimeLast = timeLast;
            }
        }

        // バッファの中になかったら一番参有してない奴を追い出す
        buffer[minReferIndex] = new ValueTimePair
        {
            Value = value,
            LastReferredTime = currentTime,
        };
    }

    private void OnLoadComplete(Key key, Value value)
    {
        UpdateOrReplaceLastReferredInBuffer(value);

        // とりあえず参照是否
        cacheTable[key] = new WeakReference(value);
        loadings.Remove(key);
    }
}
