/// <summary>
/// 通信処理のエラー通知。errorType は <see cref="PurchaseMediator.TIMEOUT"/> などの種類、
/// targetScene はエラー後に遷移するシーン(無ければ null)
/// </summary>
public delegate void RpcoderErrorHandler(string errorType, string message, string targetScene);
