/*
 * Generic pool that reuses returned items in first-in, first-out order and calls Creator only when
 * the queue is empty.
 */
using System;
using System.Collections.Generic;

public class ObjectPool<T>
{
    public Func<T> Creator { get; set; }
    public Action<T> OnDestruction { get; set; }

    protected Queue<T> m_Pool = new Queue<T>();

    public ObjectPool(System.Func<T> creator, System.Action<T> onDestruction = null)
    {
        Creator = creator;
        // The no-op default lets Destruction call the hook without a null check.
        OnDestruction = onDestruction ?? (_ => { });
    }

    public virtual T Get()
    {
        if (0 < m_Pool.Count)
        {
            return m_Pool.Dequeue();
        }
        else
        {
            return Creator();
        }
    }
    public virtual void Destruction(T t)
    {
        m_Pool.Enqueue(t);
        OnDestruction(t);
    }
}
