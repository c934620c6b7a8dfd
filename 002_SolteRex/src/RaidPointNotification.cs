namespace SolteRex {
/// <summary>
/// 挑戦権情報付加情報
/// 
/// </summary>
public class RPBoost {

/// <summary>
/// ポイントの割合
/// 有り得る範囲: 0.0 (0%) - 1.0 (100%)
/// </summary>
public RaidPoint rp = new RaidPoint();
/// <summary>
/// ギルドのメッセージ
/// </summary>
public MessageDataId messageId = new MessageDataId();
/// <summary>
/// 有効なバフ効果
/// </summary>
public AbnormalStateId[] abnormalStates = new AbnormalStateId[0];



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// rp is replaced with a new RaidPoint rather than reset in place.
rp = new RaidPoint();
messageId = new MessageDataId();
// abnormalStates becomes an empty array, not null.
abnormalStates = new AbnormalStateId[0];
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_RPBoost(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public RPBoost Unpack(byte[] bin) {RPBoost val;Boxers.Unbox_RPBoost(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// 挑戦権情報付加情報リスト
/// </summary>
public class RPBoostList {

/// <summary>
/// リスト
/// </summary>
public RPBoost[] list = new RPBoost[0];



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// An empty list means no boost entries; it is never null after clear.
list = new RPBoost[0];
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_RPBoostList(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public RPBoostList Unpack(byte[] bin) {RPBoostList val;Boxers.Unbox_RPBoostList(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// レイドポイントの通知
/// </summary>
public class RaidPointNotification {

/// <summary>
/// 参加に必要なポイント(RP)が回復するのにかかる秒数
/// </summary>
public int raidPointRecoveryDuration;
/// <summary>
/// 現在の参加可能ポイント
/// </summary>
public RaidPoint raidPointNow = new RaidPoint();
/// <summary>
/// 最大の参加可能ポイント
/// </summary>
public RaidPoint raidPointMax = new RaidPoint();
/// <summary>
/// 現在の参加可能ポイントを更新した最終時刻
/// </summary>
public ServerTime raidPointLastUpdateTime = new ServerTime();



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// The reset order differs from the field order; each assignment is independent, so the order has
// no effect.
raidPointNow = new RaidPoint();
raidPointMax = new RaidPoint();
// Zero seconds of recovery time after clear.
raidPointRecoveryDuration = 0;
raidPointLastUpdateTime = new ServerTime();
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_RaidPointNotification(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public RaidPointNotification Unpack(byte[] bin) {RaidPointNotification val;Boxers.Unbox_RaidPointNotification(out val, MsgPackDecoder.Decode(bin));
return val;}
}
}
