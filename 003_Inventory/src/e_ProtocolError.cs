/// <summary>
/// 受信処理の戻り値(0 は正常)
/// </summary>
public enum e_ProtocolError
{
	Error = 1,
}
