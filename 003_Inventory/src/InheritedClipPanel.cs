using UnityEngine;

public class InheritedClipPanel : MonoBehaviour
{
}
