using UnityEngine;

public class Announcer : MonoBehaviour
{
}
