using UnityEngine;

public class BackTownDialog : MonoBehaviour
{
}
