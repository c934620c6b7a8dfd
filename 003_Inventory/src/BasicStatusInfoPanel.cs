using UnityEngine;

public class BasicStatusInfoPanel : MonoBehaviour
{
}
