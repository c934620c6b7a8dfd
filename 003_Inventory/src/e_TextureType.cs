/// <summary>
/// UIテクスチャの種類
/// </summary>
public enum e_TextureType
{
    BattleUI,
    TextureType_MAX,
}
