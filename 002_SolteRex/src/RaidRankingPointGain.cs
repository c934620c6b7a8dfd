namespace SolteRex {
/// <summary>
/// ランキングポイントの獲得テーブルの元データ
///
/// </summary>
public class RaidRankingPointGain {

/// <summary>
/// この獲得テーブルが適用されるレイドの挑戦結果
/// </summary>
public RaidBattleFinalResult result;
/// <summary>
/// この獲得テーブルが適用されるレイドの難易度
/// </summary>
public e_RaidDifficulty difficulty;
/// <summary>
/// 獲得するレイドランキングポイント
/// </summary>
public RaidRankingPoint point = new RaidRankingPoint();



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// A cleared gain entry reads as a Win on NORMAL difficulty, so it is not neutral if left in gains.
result = RaidBattleFinalResult.Win;
difficulty = e_RaidDifficulty.NORMAL;
point = new RaidRankingPoint();
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
// Pack and Unpack must stay paired through Box_RaidRankingPointGain and Unbox_RaidRankingPointGain
// for data to survive the round trip.
return MsgPackEncoder.Encode(Boxers.Box_RaidRankingPointGain(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public RaidRankingPointGain Unpack(byte[] bin) {RaidRankingPointGain val;Boxers.Unbox_RaidRankingPointGain(out val, MsgPackDecoder.Decode(bin));
// Unpack is static and returns the instance the unboxer writes into val.
return val;}
}

/// <summary>
/// レイドランキングポイントの追加獲得テーブルの元データ
///
/// レイドランキングポイントを付加的に獲得するテーブルのデータを取り扱います
/// あらかじめ指定したランキング以上のユーザーが挑戦結果に基づくレイドランキングポイントを獲得する時、
/// 加算して追加のポイントを付与します
/// 
/// </summary>
public class RaidRankingPointBonusGain {

/// <summary>
/// この獲得テーブルが適用されるランキング順位
/// 
/// 指定した順位が適用されます
/// デフォルト: 1位
/// </summary>
public ulong rankLowerBound;
/// <summary>
/// この獲得テーブルが適用されるレイドの難易度
/// </summary>
public e_RaidDifficulty difficulty;
/// <summary>
/// 獲得するレイドランキングポイント
/// </summary>
public RaidRankingPoint point = new RaidRankingPoint();



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
rankLowerBound = 0;
// difficulty resets to NORMAL, matching RaidRankingPointGain.clear.
difficulty = e_RaidDifficulty.NORMAL;
point = new RaidRankingPoint();
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_RaidRankingPointBonusGain(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public RaidRankingPointBonusGain Unpack(byte[] bin) {RaidRankingPointBonusGain val;Boxers.Unbox_RaidRankingPointBonusGain(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// レイドランキングデータのスケジュールの元データ
///
/// レイドのランク毎の、期間ごとのランキングを取得するために必要な情報
/// 
/// </summary>
public class RaidRankingSchedule {

/// <summary>
/// 日時(開始)
/// </summary>
public ServerTime startTime = new ServerTime();
/// <summary>
/// 日時(終了)
/// </summary>
public ServerTime endTime = new ServerTime();



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// Start and end get separate ServerTime instances, so changing one never moves the other.
startTime = new ServerTime();
endTime = new ServerTime();
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
// Encodes both times through Box_RaidRankingSchedule; RaidRankingScheduleForClient embeds this
// type in its time field.
return MsgPackEncoder.Encode(Boxers.Box_RaidRankingSchedule(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public RaidRankingSchedule Unpack(byte[] bin) {RaidRankingSchedule val;Boxers.Unbox_RaidRankingSchedule(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// レイドランキングデータ構築のための元データ
///
/// マスタデータに配置されるデータとしてサーバー管理者が合わせて管理します。
/// ランキングポイントの獲得テーブルや追加獲得テーブルのデータ、スケジュール情報を保持します。
/// 
/// </summary>
public class RaidRankingSettingData {

/// <summary>
/// ランキングポイントの獲得テーブル郡
/// 
/// ランキングポイントの獲得テーブルはここに複数設定してください。
/// </summary>
public RaidRankingPointGain[] gains = new RaidRankingPointGain[0];
/// <summary>
/// ランキングポイントの追加獲得テーブル郡
/// 
/// ランキングポイントの追加獲得テーブルはここに複数設定してください。
/// </summary>
public RaidRankingPointBonusGain[] bonusGains = new RaidRankingPointBonusGain[0];
/// <summary>
/// ランキングの期間情報
/// 
/// スケジュールであわせてランキングの集計期間を定義してください。
/// </summary>
public RaidRankingSchedule[] schedules = new RaidRankingSchedule[0];



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// All three tables become empty arrays, never null.
gains = new RaidRankingPointGain[0];
bonusGains = new RaidRankingPointBonusGain[0];
schedules = new RaidRankingSchedule[0];
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_RaidRankingSettingData(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public RaidRankingSettingData Unpack(byte[] bin) {RaidRankingSettingData val;Boxers.Unbox_RaidRankingSettingData(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// クライアントで取り扱いやすくしたランキングのスケジュールデータ
/// </summary>
public class RaidRankingScheduleForClient {

/// <summary>
/// レイドランキングデータのスケジュールの元データ
/// </summary>
public RaidRankingSchedule time = new RaidRankingSchedule();
/// <summary>
/// ランキングの名称: message.xlsx のキーを指定してください
/// </summary>
public MessageDataId rankingName = new MessageDataId();
/// <summary>
/// ランキングの遷移先URL
/// </summary>
public string url = "";



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// time holds a full RaidRankingSchedule, so clear gives it fresh start and end times as well.
time = new RaidRankingSchedule();
rankingName = new MessageDataId();
// url resets to an empty string, not null, so string operations on it after clear do not throw.
url = "";
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_RaidRankingScheduleForClient(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public RaidRankingScheduleForClient Unpack(byte[] bin) {RaidRankingScheduleForClient val;Boxers.Unbox_RaidRankingScheduleForClient(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// 抽選情報ランキング基準値
/// </summary>
public class RaidRankingLuckyRanks {

/// <summary>
/// ランキング
/// </summary>
public ulong[] rank = new ulong[0];



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// rank resets to an empty ulong array; its entries cannot be negative.
rank = new ulong[0];
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_RaidRankingLuckyRanks(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public RaidRankingLuckyRanks Unpack(byte[] bin) {RaidRankingLuckyRanks val;Boxers.Unbox_RaidRankingLuckyRanks(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// <summary>
/// レイドランキングに基づくスケジュールとクライアント用のデータ等を同梱した合体データ構造
/// </summary>
public class RaidRankingSettingDataForClient {

/// <summary>
/// スケジュール
/// </summary>
public RaidRankingScheduleForClient[] schedules = new RaidRankingScheduleForClient[0];
/// <summary>
/// 抽選情報ランキング基準値
/// </summary>
public RaidRankingLuckyRanks luckyRanks = new RaidRankingLuckyRanks();



/// <summary>
/// 値を初期化する
/// </summary>
public void clear() {
// luckyRanks is replaced, so an array held from the old object keeps its entries.
schedules = new RaidRankingScheduleForClient[0];
luckyRanks = new RaidRankingLuckyRanks();
}

/// <summary>
/// MsgPackEncode
/// </summary>
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_RaidRankingSettingDataForClient(this));}

/// <summary>
/// MsgPackDecode
/// </summary>
static public RaidRankingSettingDataForClient Unpack(byte[] bin) {RaidRankingSettingDataForClient val;Boxers.Unbox_RaidRankingSettingDataForClient(out val, MsgPackDecoder.Decode(bin));
return val;}
}
}
