using UnityEngine;

/// <summary>
/// デバッグコマンドの一覧(子の "BackGround" の幅に合わせて並べる)
/// </summary>
public class DebugCommandListWindow : MonoBehaviour
{
}
