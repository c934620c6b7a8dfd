namespace SolteRex {
/// <summary>
/// クライアントへの数の報酬情報取得応答
/// </summary>
public class GmsvRaidInfoResult {

/// <summary>
/// 返す数のステータス
/// </summary>
public RaidSeasonStatus status;
/// <summary>
/// 荒野に存在するレイドが全て討伐できたなら真
/// </summary>
public bool isClearedWilderness;
/// <summary>
/// 挑戦権の通知
/// </summary>
public RaidPointNotification raidPointNotification = new RaidPointNotification();
/// <summary>
/// 挑戦権
/// </summary>
public SendToClientRaidKeyData[] raidKeys = new SendToClientRaidKeyData[0];



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// A cleared result reads as a Close season with the wilderness not cleared, no raid keys and a
// fresh notification.
status = RaidSeasonStatus.Close;
isClearedWilderness = false;
raidPointNotification = new RaidPointNotification();
// raidKeys becomes an empty array, never null.
raidKeys = new SendToClientRaidKeyData[0];
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_GmsvRaidInfoResult(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvRaidInfoResult Unpack(byte[] bin) {GmsvRaidInfoResult val;Boxers.Unbox_GmsvRaidInfoResult(out val, MsgPackDecoder.Decode(bin));
return val;}
}
}
