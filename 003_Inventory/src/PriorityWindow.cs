/*
 * Pairs a window task with a priority and a creation number. A priority queue can then order
 * windows by priority, and by creation order when priorities are equal.
 */
using System;
using Aiming.IteratorTasks;

/// <summary>
/// 順番に出すウィンドウ(優先度の高いものから出す)。Task が出してから閉じるまで。
/// </summary>
public sealed class PriorityWindow : IComparable<PriorityWindow>
{
	/// <summary>
	/// 小さいほど先に出す
	/// </summary>
	public enum Priority
	{
		EntryingRaidBattleFailure,
		RaidResultException,
		EnteringAfterMissionCleared,
		FinishedContestPvPLobby,
		Guild,
		Navigated,
		GameReview,
	}

	/// <summary>
	/// A static counter shared by all instances; each constructor takes the next value, starting
	/// from 0.
	/// </summary>
	private static long sequence;
	private readonly long order;

	public PriorityWindow(Priority priority, Task task)
	{
		WindowPriority = priority;
		Task = task;
		order = sequence++;
	}

	public Priority WindowPriority { get; private set; }

	public Task Task { get; private set; }

	/// <summary>
	/// 優先度、同じなら入れた順
	/// </summary>
	public int CompareTo(PriorityWindow other)
	{
		var c = WindowPriority.CompareTo(other.WindowPriority);
		// Equal priorities fall back to order, so two Guild windows come out in the order they
		// were created.
		return c != 0 ? c : order.CompareTo(other.order);
	}
}
