/*
 * Maps a time fraction to a distance in direct proportion, so a time rate of 0.5 with a final
 * distance of 4 gives 2.
 */
using SolteRex;

public class SkillPositionLinearMoving : ISkillPositionMoving
{
    private float finalDistance;

    public SkillPositionLinearMoving(float finalDistance)
    {
        this.finalDistance = finalDistance;
    }

    public float GetMovingRate(float timeRate)
    {
        return timeRate * finalDistance;
    }
}
