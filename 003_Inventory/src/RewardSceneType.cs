/// <summary>
/// 報酬の表示場面
/// </summary>
public enum RewardSceneType
{
    Mission,
    DungeonMission,
}
