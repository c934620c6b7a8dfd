/// <summary>
/// レイドの達成報酬の受け取り状態
/// </summary>
public enum RaidAchievementRewardState
{
    DontReceive,
    Receivable,
    Received,
}
