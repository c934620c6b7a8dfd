/*
 * Runs iterator tasks as Unity coroutines on a given MonoBehaviour, starting each queued task at
 * once and stepping it until it ends.
 */
using System.Collections;
using System.Collections.Generic;
using Aiming.IteratorTasks;
using UnityEngine;

public class CoroutineRunner : Aiming.IteratorTasks.TaskScheduler
{
	private readonly MonoBehaviour context;

	public CoroutineRunner(MonoBehaviour context)
	{
		this.context = context;
	}

	protected internal override void QueueTask(Task task)
	{
		this.Run(task);
	}

	public Coroutine Run(Task task)
	{
		return this.context.StartCoroutine(this.Runner(task));
	}

	IEnumerator Runner(Task task)
	{
		while (task.MoveNext())
		{
			yield return task.Current;
		}

		// A faulted task has each exception and its inner chain logged before the error is
		// rethrown inside the coroutine.
		if (task.IsFaulted)
		{
			foreach (var e in task.Error.Exceptions)
			{
				var ex = e;
				while (ex != null)
				{
					UnityEngine.Debug.LogError(ex.Message + "\n" + ex.StackTrace);
					ex = ex.InnerException;
				}
			}

			throw task.Error;
		}
	}
}
