using UnityEngine;

public class LabelColor : MonoBehaviour
{
}
