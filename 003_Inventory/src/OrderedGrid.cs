using UnityEngine;

public class OrderedGrid : MonoBehaviour
{
}
