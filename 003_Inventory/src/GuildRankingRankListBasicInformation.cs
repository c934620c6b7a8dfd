/// <summary>
/// ランキング一覧の件数情報
/// </summary>
public class GuildRankingRankListBasicInformation
{
    public int TopRankersCount { get; set; }
    public int AroundMineRankersCount { get; set; }
    /// <summary>自分の周辺ランキング内の位置 (見つからなければ -1)</summary>
    public int SelfIndexInAroundMineRanking { get; set; }
}
