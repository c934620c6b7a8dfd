/// <summary>
/// ボタン専用SE (None はアプリケーション任せ)
/// </summary>
public enum ButtonSoundSeKind
{
    None,
    Confirm,
    Close,
}
