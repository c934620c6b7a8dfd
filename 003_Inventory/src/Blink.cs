using UnityEngine;

public class Blink : MonoBehaviour
{
}
