using SolteRex;
using UnityEngine;

/// <summary>
/// ギルド名ボタン (表示しているギルドのIDを持つ)
/// </summary>
public class UIGuildButton : MonoBehaviour
{
    public GuildID GuildUID { get; set; }
}
