using UnityEngine;
using System;
using System.Collections;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;

public class Utility
{
    // 日本語Locale
    static CultureInfo _culture;
    /// <summary>
    /// Cached after the first read, so a later change of system language does not change the
    /// culture returned.
    /// </summary>
    public static CultureInfo CurrentCulture
    {
        get
        {
            if (_culture == null)
            {
                // Only Japanese gets a fixed culture; every other language falls back to the
                // thread's current culture.
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Japanese:
                        _culture = new CultureInfo("ja-JP");
                        break;
                    default:
                        _culture = CultureInfo.CurrentCulture;
                        break;
                }
            }
            return _culture;
        }
    }
    public static T[] FindObjectsOfType<T>()
    {
        // Cast through object so the Object[] result can be reinterpreted as T[]; if the array is
        // not a T[] the result is null.
        return (object)GameObject.FindObjectsOfType(typeof(T)) as T[];
    }

    /// <summary>
    /// Find a gameobject with name. If is not found, create a new gameobject with that name.
    /// </summary>
    public static GameObject FindOrCreateGlobalGameObject(string name)
    {
        // GameObject.Find only sees active objects, so an inactive object with this name leads to
        // a second one being created.
        var root = GameObject.Find(name);
        if (root != null)
        {
            return root;
        }
        return new GameObject(name);
    }

    /// <summary>
    /// Find a gameobject with name. If is not found, create a new gameobject with that name.
    /// </summary>
    public static GameObject FindOrCreateGlobalGameObject(string name, Func<string, GameObject> generator)
    {
        var root = GameObject.Find(name);
        if (root != null)
        {
            return root;
        }
        // The generator is called only when no object is found, and receives the same name.
        return generator(name);
    }

    public static IEnumerator WrapAsBackgroundRoutine(System.Action f)
    {
        // Yielding first defers the work to the next frame when run as a coroutine.
        yield return null;
        f();
        yield return null;
    }
    public static IEnumerator WrapAsBackgroundRoutine<T>(Func<T> f, Action<T> onComplete)
    {
        yield return null;
        // The result goes to onComplete in the same frame f runs.
        onComplete(f());
        yield return null;
    }

    /// <summary>
    /// Add a child to a transform with normalization (0 local position, rotation, scale).
    /// </summary>
    public static T AddChild<T>(GameObject parent, T prefab) where T : Component
    {
        GameObject go = GameObject.Instantiate(prefab.gameObject) as GameObject;
        AddChild(parent, go);
        return go.GetComponent<T>();
    }

    /// <summary>
    /// Add a child to a transform with normalization (0 local position, rotation, scale).
    /// </summary>
    public static bool AddChild(GameObject parent, GameObject child)
    {
        // Returns false without changes when either object is null.
        if (parent == null || child == null)
        {
            return false;
        }

        Transform t = child.transform;
        // Assigning parent keeps world position, so the local values are reset afterwards.
        t.parent = parent.transform;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        // Only the child's own layer is copied, not its descendants'.
        child.layer = parent.layer;
        return true;
    }
    public static void Swap<T>(ref T x, ref T y)
    {
        T t = x;
        x = y;
        y = t;
    }
    public static List<T> Fill<T>(List<T> seq, int len, T val = default(T))
    {
        // Pads up to len and never truncates; for Count 3 and len 5, two copies of val are added.
        seq.AddRange(Enumerable.Repeat(val, Math.Max(0, len - seq.Count)));
        return seq;
    }
    /// <summary>
    /// Parameters are by value, so the caller's variables are left unchanged.
    /// </summary>
    public static void Swap<T>(T lhs, T rhs)
    {
        T temp = lhs;
        lhs = rhs;
        rhs = temp;
    }

    // Like Mathf.Clamp
    public static T Clamp<T>(T value, T min, T max) where T : System.IComparable<T>
    {
        // Assumes min is not greater than max; otherwise min wins.
        if (value.CompareTo(min) < 0)
            return min;
        else if (value.CompareTo(max) > 0)
            return max;
        else
            return value;
    }

    // World_Sleipnir は水路 (TutorialConfig.MissionSleipnir) をクリア済みのときだけ立てる。未クリアなら PlayerFlag にない値 (どれにも当たらない)
    public static SolteRex.PlayerFlag SetsuzokuSleipnirFlag(ClearedMissionCache cache)
    {
        return cache.ClearedMaps.ContainsKey(TutorialConfig.MissionSleipnir) ? SolteRex.PlayerFlag.World_Sleipnir : (SolteRex.PlayerFlag)(-1);
    }
}
