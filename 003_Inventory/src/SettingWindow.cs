using UnityEngine;

/// <summary>
/// 設定画面(音量や表示の設定は中の部品が持つ)
/// </summary>
public class SettingWindow : MonoBehaviour
{
}
