// Stands in for Aiming.IteratorTasks: iterator tasks stepped frame by frame by a scheduler or a coroutine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

// The game's scheduler overrides QueueTask as protected internal, as if in the same assembly.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Inventory")]

namespace Aiming.IteratorTasks
{
	public enum TaskStatus { NotStarted, Running, RanToCompletion, Canceled, Faulted }

	public class AggregateException : Exception
	{
		public IEnumerable<Exception> Exceptions { get; private set; }
		public AggregateException(IEnumerable<Exception> exceptions)
			: base(string.Join("\n", exceptions.Select(e => e.Message)), exceptions.FirstOrDefault())
		{
			Exceptions = exceptions.ToList();
		}
	}

	public class CancellationTokenSource
	{
		internal bool canceled;
		public CancellationToken Token { get { return new CancellationToken(this); } }
	}

	public struct CancellationToken
	{
		readonly CancellationTokenSource source;
		internal CancellationToken(CancellationTokenSource source) { this.source = source; }
		public void ThrowIfCancellationRequested()
		{
			if (source != null && source.canceled) throw new OperationCanceledException();
		}
	}

	/// <summary>Runs queued tasks; Task.Start hands a task to it.</summary>
	public abstract class TaskScheduler
	{
		protected internal abstract void QueueTask(Task task);
	}

	public interface ITaskScheduler
	{
		object StartTask(Task task);
		void CancelTask(Task task);
		IEnumerable<Task> RunningTasks { get; }
		void Suspend();
		void Resume();
		bool IsSuspend { get; }
		void Shutdown(Action whenAll);
		bool IsShuttingDown { get; }
		void SetShutdownTimeout(int seconds);
	}

	/// <summary>
	/// One MoveNext is one frame of the routine. A yielded IEnumerator or task is run inside
	/// (a task already started elsewhere is waited for); anything else is passed out as Current.
	/// </summary>
	public class Task : IEnumerator
	{
		internal Func<IEnumerator> make;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		Action<Task> done;

		public TaskStatus Status { get; private set; }
		public AggregateException Error { get; private set; }
		public CancellationTokenSource Cancellation { get; set; }
		public object Current { get; private set; }
		public bool IsDone { get { return Status >= TaskStatus.RanToCompletion; } }
		public bool IsCompleted { get { return Status == TaskStatus.RanToCompletion; } }
		public bool IsCanceled { get { return Status == TaskStatus.Canceled; } }
		public bool IsFaulted { get { return Status == TaskStatus.Faulted; } }

		public Task(IEnumerator routine) { make = () => routine; }
		public Task(Func<IEnumerator> routine) { make = routine; }

		public bool MoveNext()
		{
			if (IsDone) return false;
			try
			{
				if (Status == TaskStatus.NotStarted)
				{
					Status = TaskStatus.Running;
					stack.Push(make());
				}
				while (stack.Count > 0)
				{
					var top = stack.Peek();
					if (!top.MoveNext()) { stack.Pop(); continue; }
					var c = top.Current;
					var t = c as Task;
					if (t != null && t.Status != TaskStatus.NotStarted)
					{
						if (t.IsDone) continue;
						c = WaitFor(t);
					}
					if (c is IEnumerator) { stack.Push((IEnumerator)c); continue; }
					Current = c;
					return true;
				}
			}
			catch (OperationCanceledException) { Finish(TaskStatus.Canceled, null); return false; }
			catch (Exception e) { Finish(TaskStatus.Faulted, e); return false; }
			Finish(TaskStatus.RanToCompletion, null);
			return false;
		}

		public void Reset() { throw new NotSupportedException(); }

		void Finish(TaskStatus status, Exception e)
		{
			if (IsDone) return;
			Status = status;
			Error = e == null ? null : e as AggregateException ?? new AggregateException(new[] { e });
			Current = null;
			foreach (var r in stack.OfType<IDisposable>()) r.Dispose(); // runs the routines' finally blocks
			stack.Clear();
			var d = done;
			done = null;
			if (d != null) d(this);
		}

		static IEnumerator WaitFor(Task t)
		{
			while (!t.IsDone) yield return null;
		}

		public void Start(TaskScheduler coroutineRunner) { coroutineRunner.QueueTask(this); }

		/// <summary>Ends the task as canceled; the error (if any) becomes Error.</summary>
		public void Cancel(Exception e)
		{
			if (IsDone) return;
			if (Cancellation != null) Cancellation.canceled = true;
			Finish(TaskStatus.Canceled, e);
		}

		public void ForceCancel() { Cancel(null); }

		/// <summary>Calls back when the task ends in any way (at once if it has ended).</summary>
		public Task OnComplete(Action<Task> callback)
		{
			if (IsDone) callback(this); else done += callback;
			return this;
		}

		/// <summary>Runs this, then next() if given, passing an error or cancel on; then end.</summary>
		internal IEnumerator Then(Func<IEnumerator> next, Action end)
		{
			yield return Await(this);
			if (next != null) yield return Await(next());
			if (end != null) end();
		}

		static IEnumerator Await(IEnumerator e)
		{
			yield return e;
			var t = e as Task;
			if (t != null && !t.IsCompleted) throw (Exception)t.Error ?? new OperationCanceledException();
		}

		public Task ContinueWith(Func<IEnumerator> next) { return new Task(Then(next, null)); }
		public Task ContinueWithTask(Func<Task> next) { return new Task(Then(next, null)); }

		public Task<U> ContinueWithTask<U>(Func<Task<U>> next)
		{
			Task<U> n = null;
			return new Task<U>(set => Then(() => n = next(), () => set(n.Result)));
		}

		public Task<U> Select<U>(Func<U> selector) { return new Task<U>(set => Then(null, () => set(selector()))); }

		static IEnumerator Nothing() { yield break; }

		public static Task Empty() { return new Task(Nothing()); }

		public static Task<T> Return<T>(T value) { return new Task<T>(set => { set(value); return Nothing(); }); }

		public static Task WhenAllTask(params Task[] tasks) { return new Task(All(tasks, int.MaxValue)); }

		public static Task WhenAllTaskWithMaxConcurrent(int max, params Task[] tasks) { return new Task(All(tasks, max)); }

		/// <summary>
		/// Steps each unstarted task it takes on once a frame, at most max at a time, waits for the ones
		/// started elsewhere, and fails with all their errors together.
		/// </summary>
		static IEnumerator All(Task[] tasks, int max)
		{
			var mine = new bool[tasks.Length];
			while (true)
			{
				object current = null;
				var waiting = false;
				var busy = tasks.Where((t, i) => mine[i] && !t.IsDone).Count();
				for (var i = 0; i < tasks.Length; i++)
				{
					var t = tasks[i];
					if (t.IsDone) continue;
					waiting = true;
					if (!mine[i])
					{
						if (t.Status != TaskStatus.NotStarted || busy >= max) continue;
						mine[i] = true;
						busy++;
					}
					if (t.MoveNext() && current == null) current = t.Current;
				}
				if (!waiting) break;
				yield return current;
			}
			var errors = tasks.Where(t => t.Error != null).SelectMany(t => t.Error.Exceptions).ToList();
			if (errors.Count > 0) throw new AggregateException(errors);
		}
	}

	public class Task<T> : Task
	{
		public T Result { get; private set; }

		/// <summary>The routine gets a callback that sets Result.</summary>
		public Task(Func<Action<T>, IEnumerator> routine) : base((IEnumerator)null)
		{
			make = () => routine(r => Result = r);
		}

		/// <summary>A task that ends at once with the default result.</summary>
		public static new Task<T> Empty { get { return Return(default(T)); } }

		public Task<T> OnComplete(Action<Task<T>> callback)
		{
			base.OnComplete(t => callback(this));
			return this;
		}

		public Task ContinueWith(Func<T, IEnumerator> next) { return ContinueWith(() => next(Result)); }
		public Task ContinueWithTask(Func<T, Task> next) { return ContinueWithTask(() => next(Result)); }
		public Task<U> ContinueWithTask<U>(Func<T, Task<U>> next) { return ContinueWithTask(() => next(Result)); }
	}
}
