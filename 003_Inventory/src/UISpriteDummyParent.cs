/*
 * Creates a companion object beside a target and, when bound, copies the target's local position
 * and rotation onto it in each LateUpdate. Both objects share a parent, so the copied values
 * match. The companion destroys itself once the target is gone.
 */
using UnityEngine;

/// <summary>
/// UISpriteContainer のかわりに、dummyの親を作って任意の事象を行う
/// </summary>
public sealed class UISpriteDummyParent : MonoBehaviour
{
    public GameObject DummyParentGo { get; private set; }
    public bool Bind { get; private set; }  // DummyParentGo に従う

    void Update()
    {
        if (DummyParentGo == null) {
            Destroy(gameObject);
        }
    }

    void LateUpdate()
    {
        if (Bind && DummyParentGo != null) {
            transform.localPosition = DummyParentGo.transform.localPosition;
            transform.localRotation = DummyParentGo.transform.localRotation;
        }
    }

    public static UISpriteDummyParent Make(GameObject target, bool bind)
    {
        var dummy = new GameObject(target.name + " - DummyParent").AddComponent<UISpriteDummyParent>();
        dummy.transform.parent = target.transform.parent;
        // Starts with identity local scale, rotation and position. Scale is never copied from the
        // target.
        dummy.transform.localScale = Vector3.one;
        dummy.transform.localRotation = Quaternion.identity;
        dummy.transform.localPosition = Vector3.zero;
        dummy.DummyParentGo = target;
        dummy.Bind = bind;
        return dummy;
    }
}
