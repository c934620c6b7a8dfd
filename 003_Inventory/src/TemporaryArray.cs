/*
 * Wraps a List<T> that is created with the given capacity. Add never refuses an item, so callers
 * check HasCapacity themselves. Clear and Dispose both only empty the list, which stays allocated.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 使い回す一時的な入れ物(毎回確保しないため)。容量は作るときに決め、超えたら広げる。
/// </summary>
public sealed class TemporaryArray<T> : IDisposable
{
	private readonly List<T> items;
	private readonly int capacity;

	public TemporaryArray(int capacity)
	{
		this.capacity = capacity;
		items = new List<T>(capacity);
	}

	public int Length
	{
		get { return items.Count; }
	}

	/// <summary>決めた容量にまだ入るか</summary>
	public bool HasCapacity
	{
		// With capacity 4, this is true for 0 to 3 items and false from the fourth item on.
		get { return items.Count < capacity; }
	}

	public T this[int index]
	{
		get { return items[index]; }
	}

	public void Add(T item)
	{
		items.Add(item);
	}

	public void Clear()
	{
		items.Clear();
	}

	public void Dispose()
	{
		items.Clear();
	}
}
