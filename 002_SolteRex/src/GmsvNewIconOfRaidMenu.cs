namespace SolteRex {
/// <summary>
/// レイド系新着アイコン情報の取得応答
/// </summary>
public class GmsvNewIconOfRaidMenu {

/// <summary>
/// 挑戦可能なレイドが存在ならtrue
/// </summary>
public bool existCanSeeBattleRecords;
/// <summary>
/// 獲得可能な報酬が存在ならtrue
/// </summary>
public bool existReceivableAchievementRewards;
/// <summary>
/// 開催中でまだ閲覧した事のないランキングが存在ならtrue
/// </summary>
public bool existNewRaidRanking;



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// All three flags reset to false, so a cleared reply signals no new icon of any kind.
existCanSeeBattleRecords = false;
existReceivableAchievementRewards = false;
existNewRaidRanking = false;
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_GmsvNewIconOfRaidMenu(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvNewIconOfRaidMenu Unpack(byte[] bin) {GmsvNewIconOfRaidMenu val;Boxers.Unbox_GmsvNewIconOfRaidMenu(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// レイドオープン確認要求
/// </summary>
public class GmsvRaidOpenCheckRequest {



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
// Empty request: clear has nothing to reset, and Pack encodes only the boxer's output for an empty
// object.
return MsgPackEncoder.Encode(Boxers.Box_GmsvRaidOpenCheckRequest(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvRaidOpenCheckRequest Unpack(byte[] bin) {GmsvRaidOpenCheckRequest val;Boxers.Unbox_GmsvRaidOpenCheckRequest(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// レイドオープン確認結果
/// </summary>
public class GmsvRaidOpenCheckResult {

/// <summary>
/// レイドID
/// </summary>
public RaidId raidID = new RaidId();
/// <summary>
/// 応答を返す時のレイドシーズンの状態
/// </summary>
public RaidSeasonStatus status;
/// <summary>
/// レイドに関わる報酬のうち、取得可能かつ忘れているものがあるならtrue
/// </summary>
public bool blink;



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// Defaults describe a closed season with no blink, and a fresh RaidId.
raidID = new RaidId();
status = RaidSeasonStatus.Close;
blink = false;
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
// Pack boxes through Box_GmsvRaidOpenCheckResult; Unpack must use the matching unboxer for the
// round trip.
return MsgPackEncoder.Encode(Boxers.Box_GmsvRaidOpenCheckResult(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvRaidOpenCheckResult Unpack(byte[] bin) {GmsvRaidOpenCheckResult val;Boxers.Unbox_GmsvRaidOpenCheckResult(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// レイドのアイコンの状態を通知する GameMaster -> Client
/// </summary>
public class GmsvRaidIconStatusNotify {

/// <summary>
/// レイドアイコンの状態変更通知
/// </summary>
public RaidIconStatusData data = new RaidIconStatusData();



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// data is replaced with a new RaidIconStatusData instead of being reset in place.
data = new RaidIconStatusData();
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_GmsvRaidIconStatusNotify(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvRaidIconStatusNotify Unpack(byte[] bin) {GmsvRaidIconStatusNotify val;Boxers.Unbox_GmsvRaidIconStatusNotify(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// 挑戦権の情報取得要求
/// </summary>
public class GmsvRequestRaidPoint {



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
// No fields, so clear has nothing to reset.
return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestRaidPoint(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvRequestRaidPoint Unpack(byte[] bin) {GmsvRequestRaidPoint val;Boxers.Unbox_GmsvRequestRaidPoint(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// 挑戦権の情報通知
/// </summary>
public class GmsvRaidPointNotify {

/// <summary>
/// 挑戦権の通知情報
/// </summary>
public RaidPointNotification raidPointNotification = new RaidPointNotification();



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// The nested notification is replaced, so a reference to the old one keeps its RP values.
raidPointNotification = new RaidPointNotification();
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_GmsvRaidPointNotify(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvRaidPointNotify Unpack(byte[] bin) {GmsvRaidPointNotify val;Boxers.Unbox_GmsvRaidPointNotify(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// GM->C2
/// </summary>
public class GmsvStopRaidIconAnimation {

/// <summary>
/// レイドID
/// </summary>
public RaidId raidId = new RaidId();



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// raidId is the only field; clear gives it a new RaidId.
raidId = new RaidId();
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_GmsvStopRaidIconAnimation(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvStopRaidIconAnimation Unpack(byte[] bin) {GmsvStopRaidIconAnimation val;Boxers.Unbox_GmsvStopRaidIconAnimation(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// GM->C2
/// </summary>
public class GmsvStopRaidIconAnimationReply {

/// <summary>
/// 報酬受け取りがすべて終了しているかの状態
/// </summary>
public bool existAllRewards;



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// After clear the reply reports false, not that all rewards are done.
existAllRewards = false;
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_GmsvStopRaidIconAnimationReply(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvStopRaidIconAnimationReply Unpack(byte[] bin) {GmsvStopRaidIconAnimationReply val;Boxers.Unbox_GmsvStopRaidIconAnimationReply(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// GM->C
/// </summary>
public class GmsvRaidDamageReachedNotification {

/// <summary>
/// 到達点の総ダメージ値
/// </summary>
public double reachedTotalDamage;



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// reachedTotalDamage is a double while RaidDamageRewardData.damageBorder is a float; comparing
// them promotes the float to double.
reachedTotalDamage =  0.0;
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_GmsvRaidDamageReachedNotification(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvRaidDamageReachedNotification Unpack(byte[] bin) {GmsvRaidDamageReachedNotification val;Boxers.Unbox_GmsvRaidDamageReachedNotification(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// GM-> C
/// </summary>
public class GmsvRaidObtainDamageRewardNotification {



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
// Carries no fields; clear is empty and Pack encodes an empty object.
return MsgPackEncoder.Encode(Boxers.Box_GmsvRaidObtainDamageRewardNotification(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvRaidObtainDamageRewardNotification Unpack(byte[] bin) {GmsvRaidObtainDamageRewardNotification val;Boxers.Unbox_GmsvRaidObtainDamageRewardNotification(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// C2->GM
/// </summary>
public class GmsvUseRaidKeyRequest {

/// <summary>
///   挑戦権ID
/// </summary>
public RaidKeyId keyId = new RaidKeyId();



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// keyId uses the same RaidKeyId type as GmsvUseRaidKeyResult.keyId and RaidRewardTable.keyId.
keyId = new RaidKeyId();
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_GmsvUseRaidKeyRequest(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvUseRaidKeyRequest Unpack(byte[] bin) {GmsvUseRaidKeyRequest val;Boxers.Unbox_GmsvUseRaidKeyRequest(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// GM->C
/// </summary>
public class GmsvUseRaidKeyResult {

/// <summary>
/// 挑戦権使用の結果
/// </summary>
public UseRaidKeyResult ret;
/// <summary>
/// 挑戦権ID
/// </summary>
public RaidKeyId keyId = new RaidKeyId();



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// ret resets to Success, so a cleared result reads as a successful key use, not as an unknown
// outcome.
ret = UseRaidKeyResult.Success;
// keyId gets a fresh instance, separate from any request it answers.
keyId = new RaidKeyId();
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_GmsvUseRaidKeyResult(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvUseRaidKeyResult Unpack(byte[] bin) {GmsvUseRaidKeyResult val;Boxers.Unbox_GmsvUseRaidKeyResult(out val, MsgPackDecoder.Decode(bin));
return val;}
}
}
