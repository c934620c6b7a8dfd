using UnityEngine;

public class SettingWindow : MonoBehaviour
{
}
