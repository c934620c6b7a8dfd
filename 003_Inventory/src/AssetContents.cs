/*
 * ScriptableObject asset holding one array of strings as Unity data.
 */
using UnityEngine;

public sealed class AssetContents : ScriptableObject
{
    public string[] contents;
}
