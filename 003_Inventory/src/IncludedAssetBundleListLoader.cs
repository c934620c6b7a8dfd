/*
 * Reads the IncludedAssetBundleList text resource into a list of bundle names, one per trimmed
 * non-empty line; the list stays empty when the resource is absent.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// IncludedAssetBundleList.txtを読み取る
/// </summary>
internal class IncludedAssetBundleListLoader
{
    public IncludedAssetBundleListLoader()
    {
        IncludedAssetBundles = new List<string>();
        var asset = Resources.Load("IncludedAssetBundleList") as TextAsset;

        if (asset != null)
        {
            IncludedAssetBundles = asset.text.Split('\n').Select(s => s.Trim()).Where(s => !string.IsNullOrEmpty(s)).ToList();
        }
    }

    public List<string> IncludedAssetBundles { get; private set; }
}
