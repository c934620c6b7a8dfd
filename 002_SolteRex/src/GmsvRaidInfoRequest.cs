namespace SolteRex {
/// <summary>
/// クライアントからの数の報酬情報取得要求
/// </summary>
public class GmsvRaidInfoRequest {



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
// No fields, so clear does nothing; Pack encodes whatever the boxer emits for an empty request.
return MsgPackEncoder.Encode(Boxers.Box_GmsvRaidInfoRequest(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvRaidInfoRequest Unpack(byte[] bin) {GmsvRaidInfoRequest val;Boxers.Unbox_GmsvRaidInfoRequest(out val, MsgPackDecoder.Decode(bin));
return val;}
}
}
