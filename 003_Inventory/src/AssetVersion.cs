/*
 * ScriptableObject asset that stores a single integer export date.
 */
using UnityEngine;

public sealed class AssetVersion : ScriptableObject
{
    public int exportDate;
}
