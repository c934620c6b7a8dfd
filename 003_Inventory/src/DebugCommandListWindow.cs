using UnityEngine;

public class DebugCommandListWindow : MonoBehaviour
{
}
