/*
 * Plans skill-level changes on top of a SkillCache without changing the cache. For each skill
 * group it keeps the planned instance, the points the plan would spend, and the points spent in
 * each unlock tier. The constructor calls ResetAllSkillLevel, which seeds the plan from the cache.
 * IncrementSkillLevel and DecrementSkillLevel then move one group a level at a time and keep every
 * point total in step. Lowering a level can leave a higher tier below its unlock threshold, so
 * DecrementSkillLevel also refunds and resets every tier from the first one that becomes locked.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using SolteRex;

public class SkillTreeExpectedToLearn
{
	private readonly SkillCache OriginSkillCache;

	private SkillPoint UsedSkillPointsOrigin;

	/// <summary>
	/// Planned instance for each skill group; it starts as the cache's instance and goes back to it
	/// when the group's tier locks.
	/// </summary>
	private Dictionary<SkillGroupId, LearnedSkillInstance> ExpectedLearnedSkills;

	/// <summary>
	/// Keyed by a tier's RequiredPointsToUnlock and valued by the points the plan has assigned to
	/// skills in that tier; a tier appears only after its first increment.
	/// </summary>
	private Dictionary<SkillPoint, SkillPoint> unlockPointAndAssignedPointMap;

	public SkillPoint UsableSkillPointsOrigin { get; private set; }

	public SkillPoint CurrentUsableSkillPoints => UsableSkillPointsOrigin - SkillPointsExpectedToBeUsed;

	public SkillPoint CurrentUsedSkillPoints => UsedSkillPointsOrigin + SkillPointsExpectedToBeUsed;

	public SkillPoint SkillPointsExpectedToBeUsed { get; private set; }

	public List<LearnedSkillInstance> CurrentLearnedSkills => ExpectedLearnedSkills.Values.ToList();

	/// <summary>
	/// Becomes true once any tier holds planned points, and false again when every tier is back to
	/// zero.
	/// </summary>
	public bool AreThereAnyDifferencesFromOriginalSkillCache => unlockPointAndAssignedPointMap.Values.Any((SkillPoint x) => x > 0);

	public bool AreThereAnySkillsAlreadyLeanred => OriginSkillCache.LearnedSkills.Any();

	public SkillTreeExpectedToLearn(SkillCache cache)
	{
		this.OriginSkillCache = cache;
		ResetAllSkillLevel();
	}

	private LearnedSkillInstance GetNextLevelSkillInstance(LearnedSkillInstance currentInstance)
	{
		if (currentInstance == null)
		{
			return null;
		}
		// Gives null at the base maximum level, or when the next step costs more than the points
		// the plan has left.
		if (currentInstance.MaxLevelWithoutBonus <= currentInstance.CurrentLevelWithoutBonus)
		{
			return null;
		}
		if (currentInstance.RequiredPointsToLearnOrLevelUp > CurrentUsableSkillPoints)
		{
			return null;
		}
		return currentInstance.GetNextSkillInstance(OriginSkillCache.Tree);
	}

	private LearnedSkillInstance GetPrevLevelSkillInstance(LearnedSkillInstance currentInstance)
	{
		if (currentInstance == null)
		{
			return null;
		}
		if (!currentInstance.IsLearned)
		{
			return null;
		}
		return currentInstance.GetPreviousSkillInstance(OriginSkillCache.Tree);
	}

	private LearnedSkillInstance GetCurrentLevelSkillInstance(SkillGroupId groupId)
	{
		return ExpectedLearnedSkills.GetOrDefault(groupId);
	}

	public bool CanImproveSkillLevel(SkillGroupId groupId)
	{
		return GetNextLevelSkillInstance(GetCurrentLevelSkillInstance(groupId)) != null;
	}

	public void IncrementSkillLevel(SkillGroupId groupId)
	{
		LearnedSkillInstance currentLevelSkillInstance = GetCurrentLevelSkillInstance(groupId);
		if (currentLevelSkillInstance == null)
		{
			return;
		}
		LearnedSkillInstance nextLevelSkillInstance = GetNextLevelSkillInstance(currentLevelSkillInstance);
		if (nextLevelSkillInstance != null)
		{
			ExpectedLearnedSkills[groupId] = nextLevelSkillInstance;
			// The charge is the current instance's level-up cost, which DecrementSkillLevel later
			// refunds as the previous instance's cost.
			SkillPointsExpectedToBeUsed += currentLevelSkillInstance.RequiredPointsToLearnOrLevelUp;
			SkillPoint orCreate = unlockPointAndAssignedPointMap.GetOrCreate(currentLevelSkillInstance.RequiredPointsToUnlock, () => new SkillPoint(0));
			orCreate += currentLevelSkillInstance.RequiredPointsToLearnOrLevelUp;
			unlockPointAndAssignedPointMap[currentLevelSkillInstance.RequiredPointsToUnlock] = orCreate;
		}
	}

	public void DecrementSkillLevel(SkillGroupId groupId)
	{
		LearnedSkillInstance currentLevelSkillInstance = GetCurrentLevelSkillInstance(groupId);
		if (currentLevelSkillInstance == null)
		{
			return;
		}
		LearnedSkillInstance prevLevelSkillInstance = GetPrevLevelSkillInstance(currentLevelSkillInstance);
		// Levels at or below the cached level cannot be lowered, so only planned levels are ever
		// refunded.
		if (prevLevelSkillInstance == null || currentLevelSkillInstance.CurrentLevelWithoutBonus <= GetOriginLearnedSkillInstance(groupId).CurrentLevelWithoutBonus)
		{
			return;
		}
		ExpectedLearnedSkills[groupId] = prevLevelSkillInstance;
		SkillPointsExpectedToBeUsed -= prevLevelSkillInstance.RequiredPointsToLearnOrLevelUp;
		unlockPointAndAssignedPointMap[currentLevelSkillInstance.RequiredPointsToUnlock] -= prevLevelSkillInstance.RequiredPointsToLearnOrLevelUp;
		// Sorting by unlock threshold puts tiers in ascending order, so each running total is the
		// origin points plus the points planned in every lower tier.
		KeyValuePair<SkillPoint, SkillPoint>[] pairs = new SortedDictionary<SkillPoint, SkillPoint>(unlockPointAndAssignedPointMap).ToArray();
		SkillPoint[] accumulatedPoints = pairs.Scanl(UsedSkillPointsOrigin, (SkillPoint c, KeyValuePair<SkillPoint, SkillPoint> x) => c + x.Value).ToArray();
		// The lowest tier is never checked; each later tier is locked when its threshold exceeds
		// the total before it. Example: with origin 10, tier 0 holding 4 and tier 15 holding 3,
		// the totals are 10, 14 and 17, and 15 > 14 locks tier 15.
		var firstLocked = pairs.Skip(1).Select((KeyValuePair<SkillPoint, SkillPoint> x) => x.Key).Zip(accumulatedPoints.Skip(1).ToArray()).FirstOrDefault((p) => p.Item1 > p.Item2);
		// Null means every tier is still reachable, so nothing more is undone.
		if ((object)firstLocked == null)
		{
			return;
		}
		SkillPoint minimumLockedSkillPoint = firstLocked.Item1;
		// Every tier from the first locked one upward loses all its planned points, because higher
		// tiers depend on the same running total.
		foreach (SkillPoint item in pairs.Where((KeyValuePair<SkillPoint, SkillPoint> p) => p.Key >= minimumLockedSkillPoint).Select((KeyValuePair<SkillPoint, SkillPoint> p) => p.Key).ToArray())
		{
			SkillPointsExpectedToBeUsed -= unlockPointAndAssignedPointMap[item];
			unlockPointAndAssignedPointMap[item] = new SkillPoint(0);
		}
		// Skills in those tiers go back to their cached instances, to match the zeroed tier
		// totals.
		SkillGroupId[] array2 = ((IEnumerable<LearnedSkillInstance>)OriginSkillCache.AllLearnableSkills).Where((LearnedSkillInstance x) => x.Group.RequiredPointsToUnlock >= minimumLockedSkillPoint).Select((LearnedSkillInstance x) => x.Group.Id).ToArray();
		foreach (SkillGroupId k in array2)
		{
			ExpectedLearnedSkills[k] = GetOriginLearnedSkillInstance(k);
		}
	}

	public void ResetAllSkillLevel()
	{
		ExpectedLearnedSkills = OriginSkillCache.AllLearnableSkills.ToDictionary((LearnedSkillInstance x) => x.Group.Id);
		unlockPointAndAssignedPointMap = new Dictionary<SkillPoint, SkillPoint>();
		UsedSkillPointsOrigin = OriginSkillCache.AssignedSkillPoint;
		UsableSkillPointsOrigin = OriginSkillCache.CurrentSkillPoint;
		SkillPointsExpectedToBeUsed = new SkillPoint(0);
	}

	public LearnedSkillInstance GetExpectedLearnedSkillInstance(SkillGroupId id)
	{
		// Throws KeyNotFoundException for an id that is not among the learnable skills.
		return ExpectedLearnedSkills[id];
	}

	public LearnedSkillInstance GetOriginLearnedSkillInstance(SkillGroupId id)
	{
		// Throws InvalidOperationException when no learnable skill has this id.
		return ((IEnumerable<LearnedSkillInstance>)OriginSkillCache.AllLearnableSkills).First((LearnedSkillInstance x) => x.Group.Id == id);
	}

	public SkillLevel SkillLevelDifferenceFromOrigin(SkillGroupId id)
	{
		// Positive when the plan raises the skill above its cached level.
		return GetExpectedLearnedSkillInstance(id).CurrentLevelWithoutBonus - GetOriginLearnedSkillInstance(id).CurrentLevelWithoutBonus;
	}
}
