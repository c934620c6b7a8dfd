/*
 * Instantiates the assigned prefab in Awake and attaches the copy under this object, keeping it
 * for GetGameObject. With _CopyLayerRecursively set, only the copy's direct children take this
 * object's layer; the copy itself and deeper descendants do not.
 */
using UnityEngine;

/// <summary>
/// 子にprefabをインスタンス化して配置する
/// </summary>
public sealed class UIPrefabEstablisher : MonoBehaviour {
    [SerializeField] GameObject _Prefab;

    private GameObject childObject;

    [SerializeField] bool _CopyLayerRecursively;
    [SerializeField] bool drawSpriteGizmos;
    [SerializeField] bool drawColliderGizmos = true;

    public GameObject GetGameObject() {
        // Null until Awake has run, and stays null when no prefab is assigned.
        return this.childObject;
    }

    void Awake() {
        if( _Prefab == null ) {
            Debug.LogError("_Prefab is null");
            return ;
        }

        childObject = _Prefab.Instantiate();
        if( _CopyLayerRecursively ) {
            foreach(Transform child in childObject.transform) {
                 child.gameObject.layer =  gameObject.layer;
            }
        }
        Utility.AddChild(gameObject, childObject);
    }
}
