/*
 * Gives a distance for a time fraction in three phases: a linear rise to topDistance by topTime, a
 * hold for midDelayTime, then a linear move to finalDistance by a time rate of 1. With topTime
 * 0.2, delay 0.3, topDistance 1 and finalDistance 3, the rates 0.1, 0.4 and 0.75 give 0.5, 1 and
 * 2.
 */
using SolteRex;

public class SkillPositionStepMoving : ISkillPositionMoving
{
    private float topTime;
    private float midDelayTime;
    private float topDistance;
    private float finalDistance;

    public SkillPositionStepMoving(float topTime, float midDelayTime, float topDistance, float finalDistance)
    {
        this.topTime = topTime;
        this.midDelayTime = midDelayTime;
        this.topDistance = topDistance;
        this.finalDistance = finalDistance;
    }

    public float GetMovingRate(float timeRate)
    {
        if (timeRate <= topTime)
        {
            return timeRate / topTime * topDistance;
        }
        if (timeRate <= topTime + midDelayTime)
        {
            return topDistance;
        }
        // Scales the time left after the hold onto the remaining distance, so a rate of 1 lands on
        // finalDistance.
        return topDistance + (timeRate - topTime - midDelayTime) / (1f - topTime - midDelayTime) * (finalDistance - topDistance);
    }
}
