/*
 * Turns one raw skill group into a read-only object holding its id, type, unlock cost, display
 * order, class, level cap and ordered steps. Empty is a single shared placeholder, and
 * IsNullOrEmpty matches it by reference, not by content.
 */
using SolteRex;
using System.Collections.ObjectModel;
using System.Linq;

/// <summary>
/// A class represents a skill and the chain of skill levels (e.g. "Fire Storm Step 1 - 2 - 3").
/// </summary>
public sealed class SkillGroup
{
    private SkillGroup()
    {
        Id = new SkillGroupId(0);
        SkillType = e_SkillType.Active;
        RequiredPointsToUnlock = new SkillPoint(0);
        DisplayOrder = 0;
        Steps = new SkillStep[0].ToList().AsReadOnly();
        MaxLevel = new SkillLevel();
        TargetClass = e_Class.Unknown;
    }

    public SkillGroup(SkillGroupRaw raw, e_Class targetClass)
    {
        Id = raw.id;
        SkillType = raw.type;
        RequiredPointsToUnlock = raw.requiredPointsToUnlock;
        DisplayOrder = (int)raw.order;
        // Steps keep the raw list's order, and LearnedSkillInstance reads the step for level n at
        // index n minus one.
        Steps = raw.steps.Select(x => new SkillStep(x)).ToList().AsReadOnly();
        // The level cap comes from the raw data, separate from the step count that
        // LearnedSkillInstance uses to cap bonus levels.
        MaxLevel = raw.maxLevel;
        TargetClass = targetClass;
    }

    public static readonly SkillGroup Empty = new SkillGroup();

    public static bool IsNullOrEmpty(SkillGroup x)
    {
        return x == null || ReferenceEquals(x, Empty);
    }

    public SkillGroupId Id { get; private set; }
    public e_SkillType SkillType { get; private set; }
    public SkillPoint RequiredPointsToUnlock { get; private set; }
    public int DisplayOrder { get; private set; }
    public ReadOnlyCollection<SkillStep> Steps { get; private set; }
    public SkillLevel MaxLevel { get; private set; }
    public e_Class TargetClass { get; private set; }
}
