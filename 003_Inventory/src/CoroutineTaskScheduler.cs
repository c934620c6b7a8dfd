/*
 * Runs iterator-based tasks as Unity coroutines through the StartCoroutine delegate passed to the
 * constructor. Each started task stays in a dictionary until its completion callback removes it.
 * Suspend and Resume flip a flag that each task's coroutine wrapper checks on every step, so the
 * task pauses without its coroutine stopping. Shutdown moves a three-state machine out of Running,
 * after which StartTask refuses new work. The queued callbacks fire when the last task is removed,
 * or when the owner calls CheckShutdownTimeout after the timeout has passed and the remaining
 * tasks are force-cancelled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Aiming.IteratorTasks;
using UnityEngine;

public class CoroutineTaskScheduler : ITaskScheduler
{
    public Func<IEnumerator, Coroutine> StartCoroutine { get; private set; }

    /// <summary>
    /// Counts start at 0 on the first AddTask. RemoveTask deletes the entry once the decremented
    /// count is 0 or less, so one RemoveTask removes a task that was added once.
    /// </summary>
    Dictionary<Task, int> runningTasks = new Dictionary<Task, int>();

    /// <summary>
    /// Defaults to 18 seconds. SetShutdownTimeout replaces it with a whole number of seconds.
    /// </summary>
    TimeSpan _shutdownTimeout = TimeSpan.FromSeconds(18);
    public TimeSpan ShutdownTimeout
    {
        get { return _shutdownTimeout; }
    }

    public CoroutineTaskScheduler(Func<IEnumerator, Coroutine> startCoroutine)
    {
        StartCoroutine = startCoroutine;
    }

    void ITaskScheduler.SetShutdownTimeout(int seconds)
    {
        _shutdownTimeout = TimeSpan.FromSeconds(seconds);
    }

    /// <summary>
    /// Returns null and starts nothing if shutdown has begun or the task has already started.
    /// Otherwise it returns the Coroutine from the injected delegate.
    /// </summary>
    object ITaskScheduler.StartTask(Task task)
    {
        if (state != TaskState.Running)
        {
            return null;
        }

        if (task.Status != TaskStatus.NotStarted)
        {
            return null;
        }

        AddTask(task);

        // Removal on completion is what lets a pending shutdown finish, because RemoveTask checks
        // for an empty set while ShuttingDown.
        task.OnComplete(t =>
        {
            RemoveTask(task);
        });

        return StartCoroutine(Suspendable(task));
    }

    void ITaskScheduler.CancelTask(Task task)
    {
        int c;
        // Only tracked tasks are force-cancelled. An unknown or already removed task is ignored.
        if (runningTasks.TryGetValue(task, out c))
        {
            task.ForceCancel();
            RemoveTask(task);
        }
    }

    void ITaskScheduler.Suspend()
    {
        _suspended = true;
    }

    void ITaskScheduler.Resume()
    {
        _suspended = false;
    }

    bool _suspended;

    bool ITaskScheduler.IsSuspend
    {
        get { return _suspended; }
    }

    IEnumerable<Task> ITaskScheduler.RunningTasks
    {
        get { return runningTasks.Keys; }
    }

    DateTime shutdownBiginingTime;
    enum TaskState
    {
        Running,
        ShuttingDown,
        ShutDown,
    }
    TaskState state = TaskState.Running;

    Action onShutdown;

    void ITaskScheduler.Shutdown(Action whenAll)
    {
        if (runningTasks.Count == 0)
        {
            state = TaskState.ShutDown;
            whenAll();
            return;
        }

        // Reached only while tasks are still tracked. Calling again while ShuttingDown queues
        // another callback and resets the start time, which restarts the timeout window.
        if (state == TaskState.ShutDown)
        {
            whenAll();
        }
        else
        {
            onShutdown += whenAll;
            state = TaskState.ShuttingDown;
            shutdownBiginingTime = DateTime.Now;
        }
    }

    bool ITaskScheduler.IsShuttingDown
    {
        get { return state == TaskState.ShuttingDown || state == TaskState.ShutDown; }
    }

    /// <summary>
    /// Must be called periodically by the owner; nothing here polls it. After the timeout it
    /// force-cancels every task, clears the set and completes the shutdown, invoking onShutdown.
    /// </summary>
    public void CheckShutdownTimeout()
    {
        if (state == TaskState.ShuttingDown)
        {
            var inTime = DateTime.Now;

            var elapsed = inTime - shutdownBiginingTime;

            if (elapsed > ShutdownTimeout)
            {
                // Enumerates a copy of the keys, so the loop is unaffected if cancelling a task
                // leads RemoveTask to change the dictionary.
                foreach(var x in new List<Task>(runningTasks.Keys))
                {
                    x.ForceCancel();
                }
                runningTasks.Clear();

                // Re-checked because RemoveTask, reached during cancellation, may already have
                // finished the shutdown and invoked onShutdown.
                if (state == TaskState.ShuttingDown)
                {
                    state = TaskState.ShutDown;

                    if (onShutdown != null)
                    {
                        onShutdown();
                    }
                }
            }
        }
    }

    void AddTask(Task t)
    {
        int c;
        if (runningTasks.TryGetValue(t, out c))
        {
            c++;
        }
        else
        {
            c = 0;
        }
        runningTasks[t] = c;
    }

    void RemoveTask(Task t)
    {
        int c;
        if (runningTasks.TryGetValue(t, out c))
        {
            c--;
            if (c <= 0)
            {
                runningTasks.Remove(t);
            }
            else
            {
                runningTasks[t] = c;
            }
        }

        if (state == TaskState.ShuttingDown && runningTasks.Count == 0)
        {
            state = TaskState.ShutDown;

            if (onShutdown != null)
            {
                onShutdown();
            }
        }
    }

    /// <summary>
    /// While suspended, yields null each frame without advancing the task. Otherwise advances the
    /// task once and yields its Current to Unity. When MoveNext returns false, IsDone is checked
    /// again without yielding.
    /// </summary>
    IEnumerator Suspendable(Task task)
    {
        while (!task.IsDone)
        {
            if (_suspended)
            {
                yield return null;
                continue;
            }

            if (task.MoveNext())
            {
                yield return task.Current;
            }
        }
    }
}
