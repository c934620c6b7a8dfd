/*
 * Queues actions and runs them one at a time from a coroutine on the given MonoBehaviour, waiting
 * a random delay of between intervalLower and intervalUpper seconds after each action. Request
 * starts a coroutine only when none is running. The running flag is set at DoUpdate's start and
 * cleared once the queue empties, which keeps a single loop draining the queue.
 */
using UnityEngine;
using System.Collections.Generic;

public sealed class IntervalExecutor {
  private float intervalLower;
  private float intervalUpper;

  private float nextExecuteTime;

  private Queue<System.Action> requests = new Queue<System.Action>();

  private bool running;

  private MonoBehaviour timerExecuteTarget;

  public IntervalExecutor(
      MonoBehaviour timerExecuteTarget,
      float intervalLower, float intervalUpper) {
    this.timerExecuteTarget = timerExecuteTarget;
    this.intervalLower = intervalLower;
    this.intervalUpper = intervalUpper;
  }

  public int Count { get { return this.requests.Count; } }

  public void Request(System.Action f) {
    this.requests.Enqueue(f);
    if (!this.running) {
      this.timerExecuteTarget.StartCoroutine(this.DoUpdate());
    }
  }

  private System.Collections.IEnumerator DoUpdate() {
    if (this.running) {
      yield break;
    }

    this.running = true;
    while (this.requests.Count > 0) {
      if (this.nextExecuteTime > Time.time) {
        yield return null;
      } else {
        var f = this.requests.Dequeue();
        f();
        this.nextExecuteTime = Time.time + Random.Range(this.intervalLower, this.intervalUpper);
      }
    }
    this.running = false;
  }
}
