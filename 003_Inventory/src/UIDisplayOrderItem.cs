/*
 * Registers with UIDisplayOrder on Start and unregisters on destroy. Every frame it resets its
 * local z to the offset it was given, undoing any other change to z.
 */
using UnityEngine;

public class UIDisplayOrderItem : MonoBehaviour {

    void Start()
    {
        UIDisplayOrder.Instance.Push(this);
    }

    void OnDestroy()
    {
        UIDisplayOrder.Instance.Pop(this);
    }

    public void SetOffsetZ(float offset)
    {
        this.OffsetZ = offset;
    }

    public float OffsetZ { get; private set; }


    void Update()
    {
        if (transform.localPosition.z != OffsetZ)
        {
            Vector3 pos = transform.localPosition;
            transform.localPosition = new Vector3(pos.x, pos.y, OffsetZ);
        }
    }
}
