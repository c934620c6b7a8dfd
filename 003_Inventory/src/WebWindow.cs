using UnityEngine;

public class WebWindow : MonoBehaviour
{
}
