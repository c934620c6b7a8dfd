/// <summary>
/// スキル使用中の移動の進み方 (経過時間の割合 0..1 から移動距離の割合を返す)
/// </summary>
public interface ISkillPositionMoving
{
    float GetMovingRate(float timeRate);
}
