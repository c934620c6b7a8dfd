/*
 * Reports whether a resource named after a CheckingResourceFile value exists. It loads each
 * value's resource once and caches the answer in a static table shared by all callers.
 */
using System.Collections.Generic;
using UnityEngine;

public sealed class ResourceFileExistenceChecker
{
    public ResourceFileExistenceChecker()
    {
        
    }
    private static Dictionary<CheckingResourceFile, ValueWrapper<bool>> observationResults =
        new Dictionary<CheckingResourceFile, ValueWrapper<bool>>();
    
    /// <summary>
    /// ResourceフォルダにViewControlerが存在するかどうか
    /// </summary>
    /// <param name="file">監視対象ファイル</param>
    /// <returns>監視対象ファイルがResourceフォルダに存在すればture</returns>
    public static bool Exists( CheckingResourceFile file )
    {
        if (!observationResults.ContainsKey(file))
        {
            var exist = Resources.Load(file.ToString()) != null;
            // Stores the bool as a ValueWrapper<bool> and reads it back as bool, relying on
            // conversions defined for that type.
            observationResults.Add(file, exist);
        }

        return observationResults[file];
    }
}
