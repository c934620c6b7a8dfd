/*
 * Holds the reward master data for raids as MessagePack-serialisable classes, all gathered in
 * RaidRewardSourceTable. The tables refer to each other by id values rather than by nesting.
 * RaidRewardTable, RaidRewardTableData, RaidDamageRewardData and RaidContributionRewardData hold
 * RaidRewardGroupId, RaidDamageRewardId or RaidContributionRewardId values, which are the id types
 * that key RaidRewardGroup, RaidDamageReward and RaidContributionReward. Every class has the same
 * shape: its fields start as new instances, zeros or empty arrays, clear() resets each field, and
 * Pack and Unpack pass the object through its matching Boxers method around MsgPackEncoder and
 * MsgPackDecoder.
 */
namespace SolteRex {
/// レイド報酬データ本体
public class RaidRewardData {

/// 個数
public uint number;
/// 重み
public uint weight;
/// 配布内容
public t_Commodity[] commodities = new t_Commodity[0];



/// 値を初期化する
public void clear() {
// Zero here matches the implicit default of the uint fields, so a cleared entry has no count and
// no weight.
number = 0;
weight = 0;
// An empty array rather than null keeps the field non-null after clearing, as it is after
// construction.
commodities = new t_Commodity[0];
}

/// MsgPackEncode
public byte[] Pack() {
// Pack first converts this object through Boxers.Box_RaidRewardData, then encodes that result;
// Unpack runs the same two steps in reverse order.
return MsgPackEncoder.Encode(Boxers.Box_RaidRewardData(this));}

/// MsgPackDecode
static public RaidRewardData Unpack(byte[] bin) {RaidRewardData val;Boxers.Unbox_RaidRewardData(out val, MsgPackDecoder.Decode(bin));
// The returned object is whatever Boxers.Unbox_RaidRewardData assigned to the out parameter; the
// method does not check or change it.
return val;}
}

/// レイドポイント獲得報酬データ本体
public class RaidGuildPointRewardData {

/// 勝利時獲得ギルドポイント情報
public GuildPoint winPoint = new GuildPoint();
/// 敗北時獲得ギルドポイント情報
public GuildPoint losePoint = new GuildPoint();



/// 値を初期化する
public void clear() {
winPoint = new GuildPoint();
// The win and loss amounts are separate GuildPoint instances, so clearing replaces both of them.
losePoint = new GuildPoint();
}

/// MsgPackEncode
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_RaidGuildPointRewardData(this));}

/// MsgPackDecode
static public RaidGuildPointRewardData Unpack(byte[] bin) {RaidGuildPointRewardData val;Boxers.Unbox_RaidGuildPointRewardData(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// レイド報酬テーブル
public class RaidRewardGroup {

/// ID
public RaidRewardGroupId groupId = new RaidRewardGroupId();
/// <summary>
/// Each entry carries its own number, weight and commodities, and the list belongs to the groupId
/// above.
/// </summary>
public RaidRewardData[] rewards = new RaidRewardData[0];



/// 値を初期化する
public void clear() {
groupId = new RaidRewardGroupId();
rewards = new RaidRewardData[0];
}

/// MsgPackEncode
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_RaidRewardGroup(this));}

/// MsgPackDecode
static public RaidRewardGroup Unpack(byte[] bin) {RaidRewardGroup val;Boxers.Unbox_RaidRewardGroup(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// ダメージ報酬データ本体
public class RaidDamageRewardData {

/// ダメージ報酬取得条件となる基準値
public float damageBorder;
/// <summary>
/// Links this damage threshold to a RaidRewardGroup through an id of the same type, instead of
/// holding reward entries inline.
/// </summary>
public RaidRewardGroupId groupId = new RaidRewardGroupId();



/// 値を初期化する
public void clear() {
// A threshold of 0.0f after clearing is a plain float zero.
damageBorder =  0.0f;
groupId = new RaidRewardGroupId();
}

/// MsgPackEncode
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_RaidDamageRewardData(this));}

/// MsgPackDecode
static public RaidDamageRewardData Unpack(byte[] bin) {RaidDamageRewardData val;Boxers.Unbox_RaidDamageRewardData(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// レイドダメージ報酬テーブル
public class RaidDamageReward {

/// ID
public RaidDamageRewardId damageId = new RaidDamageRewardId();
/// ダメージ報酬設定
public RaidDamageRewardData[] damageRewards = new RaidDamageRewardData[0];



/// 値を初期化する
public void clear() {
damageId = new RaidDamageRewardId();
damageRewards = new RaidDamageRewardData[0];
}

/// MsgPackEncode
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_RaidDamageReward(this));}

/// MsgPackDecode
static public RaidDamageReward Unpack(byte[] bin) {RaidDamageReward val;Boxers.Unbox_RaidDamageReward(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// 貢献度報酬データ本体
public class RaidContributionRewardData {

/// 対象となる順位
public RaidContributionRank rank = new RaidContributionRank();
/// <summary>
/// Links this contribution rank to a RaidRewardGroup by id, in the same way as
/// RaidDamageRewardData.
/// </summary>
public RaidRewardGroupId groupId = new RaidRewardGroupId();



/// 値を初期化する
public void clear() {
rank = new RaidContributionRank();
groupId = new RaidRewardGroupId();
}

/// MsgPackEncode
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_RaidContributionRewardData(this));}

/// MsgPackDecode
static public RaidContributionRewardData Unpack(byte[] bin) {RaidContributionRewardData val;Boxers.Unbox_RaidContributionRewardData(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// レイド貢献度報酬テーブル
public class RaidContributionReward {

/// ID
public RaidContributionRewardId contributionId = new RaidContributionRewardId();
/// 貢献度報酬設定
public RaidContributionRewardData[] contributionRewards = new RaidContributionRewardData[0];



/// 値を初期化する
public void clear() {
contributionId = new RaidContributionRewardId();
contributionRewards = new RaidContributionRewardData[0];
}

/// MsgPackEncode
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_RaidContributionReward(this));}

/// MsgPackDecode
static public RaidContributionReward Unpack(byte[] bin) {RaidContributionReward val;Boxers.Unbox_RaidContributionReward(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// 獲得報酬データテーブル
public class RaidRewardTableData {

/// 報酬の発火条件
public e_RaidRewardKind rewardKind;
/// <summary>
/// Pairs this group id with the rewardKind above, so one RaidRewardTable can point to different
/// groups for different kinds.
/// </summary>
public RaidRewardGroupId groupId = new RaidRewardGroupId();



/// 値を初期化する
public void clear() {
// clear() sets rewardKind explicitly to e_RaidRewardKind.Success; the field has no initializer, so
// a newly constructed object holds the enum's default value instead.
rewardKind = e_RaidRewardKind.Success;
groupId = new RaidRewardGroupId();
}

/// MsgPackEncode
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_RaidRewardTableData(this));}

/// MsgPackDecode
static public RaidRewardTableData Unpack(byte[] bin) {RaidRewardTableData val;Boxers.Unbox_RaidRewardTableData(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// レイド報酬テーブル
public class RaidRewardTable {

/// ID
public RaidKeyId keyId = new RaidKeyId();
/// ギルドポイント設定
public RaidGuildPointRewardData guildPoints = new RaidGuildPointRewardData();
/// 敗北か勝利かであたえたり貢献度で与えたりする報酬設定
public RaidRewardTableData[] rewards = new RaidRewardTableData[0];
/// レイドダメージ報酬ID
public RaidDamageRewardId damageId = new RaidDamageRewardId();
/// 貢献度報酬テーブルID
public RaidContributionRewardId contributionId = new RaidContributionRewardId();



/// 値を初期化する
public void clear() {
keyId = new RaidKeyId();
guildPoints = new RaidGuildPointRewardData();
rewards = new RaidRewardTableData[0];
// damageId and contributionId are references by id, resolved against the damage and contribution
// arrays of RaidRewardSourceTable.
damageId = new RaidDamageRewardId();
contributionId = new RaidContributionRewardId();
}

/// MsgPackEncode
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_RaidRewardTable(this));}

/// MsgPackDecode
static public RaidRewardTable Unpack(byte[] bin) {RaidRewardTable val;Boxers.Unbox_RaidRewardTable(out val, MsgPackDecoder.Decode(bin));
return val;}
}

/// レイド報酬元テーブル
public class RaidRewardSourceTable {

/// レイド報酬テーブル
public RaidRewardTable[] rewardTableSources = new RaidRewardTable[0];
/// レイドダメージ報酬テーブル
public RaidDamageReward[] rewardDamageSources = new RaidDamageReward[0];
/// レイド貢献度報酬テーブル
public RaidContributionReward[] rewardContributionSources = new RaidContributionReward[0];
/// レイド報酬テーブル
public RaidRewardGroup[] rewardGroupSources = new RaidRewardGroup[0];



/// 値を初期化する
public void clear() {
// All four source arrays are replaced with empty ones, which drops every table this object held.
rewardTableSources = new RaidRewardTable[0];
rewardDamageSources = new RaidDamageReward[0];
rewardContributionSources = new RaidContributionReward[0];
rewardGroupSources = new RaidRewardGroup[0];
}

/// MsgPackEncode
public byte[] Pack() {
return MsgPackEncoder.Encode(Boxers.Box_RaidRewardSourceTable(this));}

/// MsgPackDecode
static public RaidRewardSourceTable Unpack(byte[] bin) {RaidRewardSourceTable val;Boxers.Unbox_RaidRewardSourceTable(out val, MsgPackDecoder.Decode(bin));
return val;}
}
}
