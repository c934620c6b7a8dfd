/*
 * Keeps items in a list sorted ascending. Enqueue binary-searches for the insert position, and
 * Dequeue takes index 0, which throws when the queue is empty.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 小さいものから取り出すキュー
/// </summary>
public sealed class PriorityQueue<T> where T : IComparable<T>
{
	private readonly List<T> items = new List<T>();

	public int Count
	{
		get { return items.Count; }
	}

	public void Enqueue(T item)
	{
		// A negative result is the complement of the insert point. Equal items may land at any
		// matching position.
		var index = items.BinarySearch(item);
		items.Insert(index < 0 ? ~index : index, item);
	}

	public T Dequeue()
	{
		var item = items[0];
		items.RemoveAt(0);
		return item;
	}

	public void Clear()
	{
		items.Clear();
	}
}
