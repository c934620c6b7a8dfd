using UnityEngine;

/// <summary>
/// ラベルの色のグラデーション(無効にするとボタンの無効色がそのまま出る)
/// </summary>
public class LabelColor : MonoBehaviour
{
}
