using UnityEngine;

public sealed class UITimeEventNotifier : MonoBehaviour
{
}
