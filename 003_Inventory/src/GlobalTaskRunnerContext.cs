/*
 * Runs Aiming.IteratorTasks tasks as Unity coroutines hosted by one lazily created GameObject,
 * which DontDestroyOnLoad keeps across scene loads. Each RunInGlobalContext call wraps that shared
 * component in a new CoroutineRunner.
 */
using UnityEngine;

using Aiming.IteratorTasks;

public sealed class GlobalTaskRunnerContext: MonoBehaviour {
  private static GlobalTaskRunnerContext _instance;
  public static GlobalTaskRunnerContext Instance {
    get {
      if (null == _instance) {
        _instance = new GameObject("TaskContext").AddComponent<GlobalTaskRunnerContext>();
        GameObject.DontDestroyOnLoad(_instance.gameObject);
      }
      return _instance;
    }
  }
}

public static class GlobalTaskRunnerContextExtensions {
  public static Coroutine RunInGlobalContext(this Task t) {
    var run = new CoroutineRunner(GlobalTaskRunnerContext.Instance);
    return run.Run(t);
  }
}
