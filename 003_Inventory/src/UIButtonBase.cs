using UnityEngine;

public class UIButtonBase : MonoBehaviour
{
}
