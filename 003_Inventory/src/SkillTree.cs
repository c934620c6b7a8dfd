/*
 * Builds a class's skill groups from raw data, tags each group with the tree's class, and indexes
 * the groups by id for FindGroup, which LearnedSkillInstance uses to resolve its group.
 */
using SolteRex;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

/// <summary>
/// A class represents a skill tree of a class.
/// </summary>
public sealed class SkillTree
{
    private Dictionary<SkillGroupId, SkillGroup> dic;

    public SkillTree(SkillTreeRaw raw)
    {
        // Assigned first because the lambda that builds each group reads it.
        TargetClass = raw.targetClass;
        Groups = raw.groups.Select(x => new SkillGroup(x, TargetClass)).ToList().AsReadOnly();
        // ToDictionary throws an ArgumentException if two groups share an id.
        dic = Groups.ToDictionary(x => x.Id);
    }

    public SkillGroup FindGroup(SkillGroupId id)
    {
        return dic.GetOrDefault(id);
    }

    public e_Class TargetClass { get; private set; }
    public ReadOnlyCollection<SkillGroup> Groups { get; private set; }
}
