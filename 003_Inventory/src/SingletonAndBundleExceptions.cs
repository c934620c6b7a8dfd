/*
 * Two parameterless exception types with no fields, told apart only by their type.
 */
using System;
using UnityEngine;

public class DuplicatedSingletonInstanceException : Exception
{
    public DuplicatedSingletonInstanceException()
    {
    }
}
public class AssetBundleFormatException : Exception
{
    public AssetBundleFormatException() {
    }
}
