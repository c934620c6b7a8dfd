/*
 * Creates an InputBlocker for this object at the serialized depth on Awake and disposes it on
 * destroy.
 */
using UnityEngine;

public class UIInputBlocker : MonoBehaviour
{
    [SerializeField]
    float _depth;
    InputBlocker _inputBlocker;

    void Awake()
    {
        _inputBlocker = new InputBlocker(gameObject, _depth);
    }

    void OnDestroy()
    {
        if (_inputBlocker != null)
        {
            _inputBlocker.Dispose();
            _inputBlocker = null;
        }
    }
}
