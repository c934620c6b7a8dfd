/*
 * Serializable asset records: a content set's name with each bundle's id and export date.
 */
using UnityEngine;

[System.Serializable]
public sealed class AssetFileInfo
{
    //バンドルID
    public int id;
    //exportDate
    public int exportDate;
}

[System.Serializable]
public sealed class AssetContentVersion : ScriptableObject
{
    public string contentName;
    public AssetFileInfo[] contents;
}
