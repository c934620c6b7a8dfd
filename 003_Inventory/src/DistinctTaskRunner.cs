/*
 * Hands every caller the same running task and creates a new one only when none exists or the last
 * was cancelled or faulted; completion clears it.
 */
using System;
using Aiming.IteratorTasks;

class DistinctTaskRunner
{
	private Task _task;
	private Func<Task> _taskCreater;

	public DistinctTaskRunner(Func<Task> taskCreater)
	{
		this._taskCreater = taskCreater;
	}

	public Task Task
	{
		get
		{
			if (this._task == null || this._task.IsCanceled || this._task.IsFaulted)
			{
				this._task = this._taskCreater();
				this._task.OnComplete((t) => { this._task = null; });
			}

			return this._task;
		}
	}
}
