/*
 * Gives each subclass T one shared instance, resolved on first read: Instance looks for T objects
 * already in the scene, keeps the only one found, creates a new named GameObject holding T if
 * there is none, and returns null if there are several.
 */
using UnityEngine;

public class SingletonMonoBehaviour<T> : MonoBehaviour 
	where T : SingletonMonoBehaviour<T> {

    private static T _instance;

    public static T Instance {
        get {
            if (_instance == null) {
                var results = Object.FindObjectsOfType(typeof(T)) as T[];

                //there can only be one!
                if (results.Length > 1) {
                    Debug.LogErrorFormat("Multiple instances of {0}", typeof(T));
                    // Nothing is cached on this path, so every later read searches the scene again
                    // and returns null while duplicates remain.
                    return null;
                }

                if (results.Length == 1) {
                    _instance = results[0];
                }

                if (_instance == null) {
                    GameObject singleton = new GameObject();
                    _instance = singleton.AddComponent<T>();
                    _instance.name = typeof(T).Name;
                }
            }

            return _instance;
        }
    }

    public void OnApplicationQuit() {
        // Clearing the cached reference makes the next Instance read search the scene again
        // instead of returning the stored object.
        _instance = null;
    }
}
