/*
 * Holds global load progress as loaded and total counts on one cached global game object.
 * StartLoad sets the total and begins loading, Increment advances the loaded count up to the
 * total, and EndLoad stops reporting. Value turns the ratio into the integer percentage that
 * LoadProgress displays.
 */
using UnityEngine;

public sealed class LoadProgressCounter : MonoBehaviour
{
    static LoadProgressCounter ObjectCache;

    public static LoadProgressCounter FindObject()
    {
        if (ObjectCache == null)
        {
            ObjectCache = UnityExtensions.FindOrCreateGlobalGameObject(ObjectCache, "LoadProgressCounter");
        }
        return ObjectCache;
    }

    public bool loading { get; private set; }

    int totalNum;
    int loadedNum;

    public int Value
    {
        get
        {
            // A total of 0, as set by Active, reports 0 even while loading.
            if (!loading || totalNum == 0) return 0;

            var val = (double)loadedNum / totalNum;
            if (val > 1 || double.IsNaN(val)) return 100;

            // Truncates toward zero: 2 of 3 loaded gives 0.666… and then 66.
            return (int)(val * 100);
        }
    }

    public static void Active()
    {
        StartLoad(0);
    }

    public static void StartLoad(int totalNum)
    {
        var counter = FindObject();
        counter.totalNum = totalNum;
        counter.loadedNum = 0;
        counter.loading = true;
    }

    public static void Increment()
    {
        var counter = FindObject();
        // Increments past the total are ignored, so the ratio stays at or below 1.
        if (counter.totalNum > counter.loadedNum) counter.loadedNum++;
    }

    public void EndLoad()
    {
        this.loading = false;
    }
}
