/*
 * Static registry of predicates that can hold back a warp. StopAny reports true while any
 * registered predicate returns true, unless a timeout set by SetTimeOutTime has passed.
 * WarpStopFrame registers a countdown that holds for a set number of checks.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public static class WarpStopper
{
    private static int _ID = 0;
    private static Dictionary<ID, Func<bool>> _warpStopperTable = new Dictionary<ID, Func<bool>>();
    private static DateTime? _timeOutTime = null;

    public static ID Add(Func<bool> checker)
    {
        var id = new ID {Value = _ID++};
        _warpStopperTable.Add(id, checker);
        return id;
    }

    public static bool Remove(ID id)
    {
        return _warpStopperTable.Remove(id);
    }

    public static void SetTimeOutTime()
    {
        SetTimeOutTime(TimeSpan.FromSeconds(3));
    }

    public static void SetTimeOutTime(TimeSpan ts)
    {
        _timeOutTime = DateTime.Now + ts;
    } 

    public static bool StopAny()
    {
        if (_timeOutTime.HasValue)
        {
            if (_timeOutTime <= DateTime.Now)
            {
                Debug.LogWarning("warpStopper timeout");
                return false;
            }
        }

        // Where and Count call every predicate on each check rather than stopping at the first
        // true one, so counting predicates like WarpStopFrame.Func advance on every call.
        return 0 < _warpStopperTable.Values.Where(f => f()).Count();
    }

    public static void Clear()
    {
        _warpStopperTable.Clear();
        // Clearing also drops the timeout, so StopAny consults the predicates again.
        _timeOutTime = default(DateTime?);
    }

    public sealed class ID : global::ID<ID>
    {}
}

public class WarpStopFrame
{
    private WarpStopper.ID _id;
    private int _frame;

    public WarpStopFrame(int frame)
    {
        _frame = frame;
    }

    /// <summary>
    /// Wake must run before Kill, because Kill removes by the id that Wake stored.
    /// </summary>
    public void Wake()
    {
        _id = WarpStopper.Add(Func);
    }

    public void Kill()
    {
        WarpStopper.Remove(_id);
    }

    private bool Func()
    {
        // With frame 2, this returns true, true, then false from the third check on, as _frame
        // goes 2, 1, 0, -1.
        return 0 < _frame--;
    }
}
