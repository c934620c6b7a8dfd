namespace SolteRex {
/// <summary>
/// レイドポイントを確認
///
/// 参加可能なポイントが足りていれば所望のポイント分消費して参加する、
/// 所望が足りなければ不足分を有料アイテム等で支払う
/// 
/// </summary>
public class GmsvCheckRaidPointToEntryRaidBattle {

/// <summary>
/// 挑戦するレイド
/// </summary>
public RaidUID raidUID = new RaidUID();
/// <summary>
/// 所望のポイント
/// </summary>
public RaidPoint usingRP = new RaidPoint();



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// raidUID and usingRP each get a new instance, leaving no link to values a caller may still hold.
raidUID = new RaidUID();
usingRP = new RaidPoint();
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
// Pack and Unpack must stay paired through Box_ and Unbox_GmsvCheckRaidPointToEntryRaidBattle for
// the message to round trip.
return MsgPackEncoder.Encode(Boxers.Box_GmsvCheckRaidPointToEntryRaidBattle(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvCheckRaidPointToEntryRaidBattle Unpack(byte[] bin) {GmsvCheckRaidPointToEntryRaidBattle val;Boxers.Unbox_GmsvCheckRaidPointToEntryRaidBattle(out val, MsgPackDecoder.Decode(bin));
// Unpack is static and returns whatever the unboxer assigns to val.
return val;}
}

/// <summary>
/// RPを支払って参加に必要なため、最終確認
/// AP補給剤のように使用可能個数と不足に対しての支払い料なども表示
/// </summary>
public class GmsvConfirmationToPayForRaidPoint {

/// <summary>
/// 挑戦するレイド
/// </summary>
public RaidUID raidUID = new RaidUID();
/// <summary>
/// 必要RP
/// </summary>
public RaidPoint requirementPoint = new RaidPoint();
/// <summary>
/// 必要コイン
/// </summary>
public VLPoint requirementVLPoint = new VLPoint();
/// <summary>
/// 所持コイン
/// </summary>
public VLPoint currentVLPoint = new VLPoint();



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// The four fields are replaced independently; required and held coins are separate VLPoint
// instances, so changing one never touches the other.
raidUID = new RaidUID();
requirementPoint = new RaidPoint();
requirementVLPoint = new VLPoint();
currentVLPoint = new VLPoint();
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_GmsvConfirmationToPayForRaidPoint(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvConfirmationToPayForRaidPoint Unpack(byte[] bin) {GmsvConfirmationToPayForRaidPoint val;Boxers.Unbox_GmsvConfirmationToPayForRaidPoint(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// レイドポイント補給剤で補えるか最終確認
/// </summary>
public class GmsvConfirmationToUseRPPotion {

/// <summary>
/// 挑戦するレイド
/// </summary>
public RaidUID raidUID = new RaidUID();
/// <summary>
/// 必要分
/// </summary>
public RaidPoint requirementPoint = new RaidPoint();
/// <summary>
/// 使用可能なレイドポイント補給剤のの数
/// </summary>
public uint potionNum;



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
raidUID = new RaidUID();
requirementPoint = new RaidPoint();
// potionNum is a uint, so zero is its lowest value and it can never be negative.
potionNum = 0;
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_GmsvConfirmationToUseRPPotion(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvConfirmationToUseRPPotion Unpack(byte[] bin) {GmsvConfirmationToUseRPPotion val;Boxers.Unbox_GmsvConfirmationToUseRPPotion(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// レイド参加の際にRPが足りず、有料アイテム購入可能か詳細確認
/// </summary>
public class GmsvConfirmationToEntryRaidBattle {

/// <summary>
/// 挑戦するレイド
/// </summary>
public RaidUID raidUID = new RaidUID();
/// <summary>
/// 必要RP
/// </summary>
public RaidPoint requirementRaidPoint = new RaidPoint();
/// <summary>
/// 現在保持数
/// </summary>
public RaidPoint currentPoint = new RaidPoint();



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// Required and current RP are separate RaidPoint instances, so editing one never changes the
// other.
raidUID = new RaidUID();
requirementRaidPoint = new RaidPoint();
currentPoint = new RaidPoint();
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_GmsvConfirmationToEntryRaidBattle(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvConfirmationToEntryRaidBattle Unpack(byte[] bin) {GmsvConfirmationToEntryRaidBattle val;Boxers.Unbox_GmsvConfirmationToEntryRaidBattle(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// レイド戦を再参加する際の詳細確認
/// GmsvRaidReEntryRequest：レイド再参加要求を使う際の状態(所持チケット等)を返す
/// </summary>
public class GmsvConfirmationToReEntryRaidBattle {

/// <summary>
/// 必要RP
/// </summary>
public RaidPoint requirementRaidPoint = new RaidPoint();
/// <summary>
/// 現在保持数
/// </summary>
public RaidPoint currentPoint = new RaidPoint();



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// Unlike the first-entry check, this reply holds no raidUID; only the two RP amounts are reset.
requirementRaidPoint = new RaidPoint();
currentPoint = new RaidPoint();
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_GmsvConfirmationToReEntryRaidBattle(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvConfirmationToReEntryRaidBattle Unpack(byte[] bin) {GmsvConfirmationToReEntryRaidBattle val;Boxers.Unbox_GmsvConfirmationToReEntryRaidBattle(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// レイド戦への参加要求、データを書き込む
/// 押下対象となるレイドIDが送られる
/// </summary>
public class GmsvEntryRaidBattle {

/// <summary>
/// 挑戦するレイド
/// </summary>
public RaidUID raidUID = new RaidUID();
/// <summary>
/// 必要RP
/// </summary>
public RaidPoint usingRP = new RaidPoint();



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// Same two fields as GmsvCheckRaidPointToEntryRaidBattle, each reset to a new instance.
raidUID = new RaidUID();
usingRP = new RaidPoint();
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_GmsvEntryRaidBattle(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvEntryRaidBattle Unpack(byte[] bin) {GmsvEntryRaidBattle val;Boxers.Unbox_GmsvEntryRaidBattle(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// クライアントにレイド戦への参加結果を送信する
/// </summary>
public class GmsvEntryingRaidBattleResult {

/// <summary>
/// 参加処理の結果
/// </summary>
public EntryingRaidBattleResult result;



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// result resets to Success, so a cleared reply reads as a successful entry.
result = EntryingRaidBattleResult.Success;
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_GmsvEntryingRaidBattleResult(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvEntryingRaidBattleResult Unpack(byte[] bin) {GmsvEntryingRaidBattleResult val;Boxers.Unbox_GmsvEntryingRaidBattleResult(out val, MsgPackDecoder.Decode(bin));
// Decodes with MsgPackDecoder, then unboxes into val; as an out argument, val is always assigned
// before return.
return val;}
}

/// <summary>
/// Warpサーバから戦闘サーバへのレイドの入場可否チェックの失敗通知
/// </summary>
public class GmsvEntryingRaidBattleFailureForWarp {

/// <summary>
/// 入場失敗の理由
/// </summary>
public EntryingRaidBattleFailureReasonForWarp reason;



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// reason resets to MaxPlayerNum, so a cleared failure notice still names a concrete reason.
reason = EntryingRaidBattleFailureReasonForWarp.MaxPlayerNum;
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_GmsvEntryingRaidBattleFailureForWarp(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvEntryingRaidBattleFailureForWarp Unpack(byte[] bin) {GmsvEntryingRaidBattleFailureForWarp val;Boxers.Unbox_GmsvEntryingRaidBattleFailureForWarp(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// レイドボス戦の入場失敗時の再挑戦要求
/// レイドIDは前回入場した際の
/// </summary>
public class GmsvRaidReEntryRequest {

/// <summary>
/// 必要RP
/// </summary>
public RaidPoint usingRP = new RaidPoint();



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// The request holds only usingRP and no raidUID, unlike GmsvEntryRaidBattle.
usingRP = new RaidPoint();
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_GmsvRaidReEntryRequest(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvRaidReEntryRequest Unpack(byte[] bin) {GmsvRaidReEntryRequest val;Boxers.Unbox_GmsvRaidReEntryRequest(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// レイド再参加要求の結果
/// </summary>
public class GmsvRaidReEntryResult {

/// <summary>
/// レイド再参加要求の結果
/// </summary>
public RaidReEntryResult result;



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// result resets to Success, so a cleared reply reads as a successful re-entry.
result = RaidReEntryResult.Success;
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_GmsvRaidReEntryResult(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public GmsvRaidReEntryResult Unpack(byte[] bin) {GmsvRaidReEntryResult val;Boxers.Unbox_GmsvRaidReEntryResult(out val, MsgPackDecoder.Decode(bin));
return val;}
}
}
