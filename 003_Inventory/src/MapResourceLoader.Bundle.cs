/*
 * Loads the map's asset bundle, named by the id's string form, and waits for it to arrive. It
 * takes the first CMapDataBase in the bundle and sorts the GameObjects with fixed names into a
 * MapResource; every other GameObject becomes a map object. The built geometry is then passed to
 * the callback. loadCount stays raised while the load runs. The finally block soft-unloads the
 * bundle whether the load succeeds or throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public sealed partial class MapResourceLoader
{
    /// <summary>
    /// マップのバンドル(名前は MapDataId)を読み、マップを組み立てて onLoadComplete に渡す。
    /// バンドルには CMapDataBase が一つと、名前で役割の決まる部品(Mesh, BaseCollision, WallCollision,
    /// Water, WaterRefract, WaterReflect、それ以外はマップに置く物)がある。
    /// バンドルかマップデータが無ければ例外になり、onLoadComplete は呼ばれない。
    /// </summary>
    private IEnumerator DoLoad(MapDataId id, Action<MapGeometry> onLoadComplete)
    {
        // loadCount counts loads in flight. The finally block lowers it again, even when an
        // exception ends the coroutine.
        this.loadCount++;
        var bundleName = id.ToString();
        var bundle = AssetBundleLoader.Instance.LoadAssetBundle(bundleName);
        try
        {
            yield return bundle.Wait();
            if (bundle.Error != null)
            {
                throw bundle.Error;
            }
            var assets = bundle.Result;
            var data = assets.LoadAllAssets<CMapDataBase>().FirstOrDefault();
            if (data == null)
            {
                throw new KeyNotFoundException("no map data in " + bundleName);
            }
            // ToDictionary throws if two GameObjects in the bundle share a name.
            var parts = assets.LoadAllAssets<GameObject>().ToDictionary(g => g.name, g => g.transform);
            // take removes each part it finds from parts, so whatever is left afterwards has no
            // fixed role. A name that is not in the bundle gives null.
            Func<string, Transform> take = name =>
            {
                Transform t;
                if (parts.TryGetValue(name, out t))
                {
                    parts.Remove(name);
                }
                return t;
            };
            var resource = new MapResource
            {
                Data = data,
                Mesh = take("Mesh"),
                BaseCollision = take("BaseCollision"),
                WallCollision = take("WallCollision"),
                Water = take("Water"),
                WaterRefract = take("WaterRefract"),
                WaterReflect = take("WaterReflect"),
            };
            resource.Objects = parts.Values.ToList();
            // The callback runs inside the try, so the bundle is soft-unloaded only after the map
            // has been instantiated.
            onLoadComplete(resource.Instantiate());
        }
        finally
        {
            AssetBundleLoader.Instance.SoftUnload(new MulId(id.Value));
            this.loadCount--;
        }
    }
}
