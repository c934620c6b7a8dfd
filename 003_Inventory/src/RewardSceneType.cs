/// <summary>
/// 報酬が出る場面
/// </summary>
public enum RewardSceneType
{
	Quest,
	PvP,
	Mission,
	DungeonMission,
}
