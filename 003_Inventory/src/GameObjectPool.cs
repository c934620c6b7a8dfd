/*
 * Pool of Unity GameObjects built on ObjectPool: objects are handed out under a chosen parent, and
 * returned ones are moved under a shared "Pool" object before the base queues them.
 */
using System;
using UnityEngine;

public class GameObjectPool : ObjectPool<GameObject>
{
    public GameObjectPool() : this(() => new GameObject())
    {
    }
    public GameObjectPool(System.Action<GameObject> onDestruction) : this(() => new GameObject(), onDestruction)
    {
    }
    public GameObjectPool(System.Func<GameObject> creator, System.Action<GameObject> onDestruction = null) : base(creator, onDestruction)
    {
    }

    static GameObject _RootObject
    {
        get
        {
            return Utility.FindOrCreateGlobalGameObject("Pool");
        }
    }
    public GameObject Get(GameObject parent)
    {
        return Get(parent.transform);
    }
    public GameObject Get(Transform parent)
    {
        GameObject go = Get();
        go.transform.parent = parent;
        return go;
    }
    public GameObject AddChild(GameObject parent)
    {
        // Unlike Get(Transform), this also resets local position, rotation and scale and copies
        // the parent's layer; with a null parent the object is returned unparented.
        var go = base.Get();
        Utility.AddChild(parent, go);
        return go;
    }
    public override void Destruction(GameObject go)
    {
        // Reparenting under the shared root takes returned objects out of their old parent's
        // hierarchy while queued.
        go.transform.parent = _RootObject.transform;
        base.Destruction(go);
    }
}
