using UnityEngine;

public class InfomationPanel : MonoBehaviour
{
}
