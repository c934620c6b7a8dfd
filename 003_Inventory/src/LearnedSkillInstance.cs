/*
 * Pairs one skill group from a skill tree with a player's raw learned record, and derives levels,
 * the chosen step and its skill data from the two. The raw record holds a base level and a bonus
 * level. The effective level adds the bonus and is capped by the group's step count, and the step
 * for a level sits at index level minus one. Next and previous instances are built as new objects
 * from a new raw record, leaving this one unchanged.
 */
using SolteRex;
using System;
using System.Linq;

/// <summary>
/// A class represents a skill and learned level from players.
/// The player can learn skills as much as learned points.
/// </summary>
public sealed class LearnedSkillInstance
{
    /// <summary>
    /// Takes the source's Group and raw record references rather than copying them, so both
    /// instances read the same level values.
    /// </summary>
    public LearnedSkillInstance(LearnedSkillInstance source)
    {
        Group = source.Group;
        Raw = source.Raw;
    }

    /// <summary>
    /// Resolves the group from the tree by the raw record's group id and keeps the raw record as
    /// given.
    /// </summary>
    public LearnedSkillInstance(SkillTree tree, LearnedSkillInstanceRaw raw)
    {
        Group = tree.FindGroup(raw.skillGroupId);
        Raw = raw;
    }

    public LearnedSkillInstance(SkillGroup gr, SkillLevel lv)
    {
        // A null group returns early, leaving Group and Raw unassigned.
        if (gr == null)
        {
            return;
        }

        Group = gr;
        Raw = new LearnedSkillInstanceRaw();
        // Group is set first because MaxLevelWithoutBonus reads it. With a group maximum of 5, a
        // level of 7 is stored as 5 and a negative level is stored as 0.
        Raw.level = lv < 0
            ? new SkillLevel(0)
            : MaxLevelWithoutBonus <= lv
                ? MaxLevelWithoutBonus
                : lv;
    }

    private LearnedSkillInstance()
    {
    }

    public SkillGroupId Id
    {
        get
        {
            return Group.Id;
        }
    }

    /// <summary>
    /// Maps a level to a step index. Levels 1 to MaxLevel use level minus one, larger levels use
    /// the last allowed step, and level 0 uses index 0, the same as level 1. With MaxLevel 5, level
    /// 3 gives index 2 and level 8 gives index 4.
    /// </summary>
    private SkillStep GetStep(SkillLevel level)
    {
        int step = level > 0
            ? level <= MaxLevel
                ? (int)level.Value - 1
                : (int)MaxLevel.Value - 1
            : 0;
        return Group.Steps[step];
    }

    /// <summary>
    /// Adds the bonus to the base maximum and caps the sum at the step count, so base 5, bonus 2
    /// and 6 steps give 6.
    /// </summary>
    public SkillLevel MaxLevel
    {
        get
        {
            return new SkillLevel(Math.Min((MaxLevelWithoutBonus + BonusLevel).Value, (uint)Group.Steps.Count));
        }
    }

    public SkillLevel MaxLevelWithoutBonus
    {
        get
        {
            return Group.MaxLevel;
        }
    }

    public SkillPoint RequiredPointsToUnlock
    {
        get
        {
            return Group.RequiredPointsToUnlock;
        }
    }

    public e_SkillType Type
    {
        get
        {
            return Group.SkillType;
        }
    }

    public e_Class Class
    {
        get
        {
            return Group.TargetClass;
        }
    }

    public SkillGroup Group { get; private set; }

    /// <summary>
    /// Only the base level counts, so a bonus alone does not make a skill learned.
    /// </summary>
    public bool IsLearned
    {
        get
        {
            return CurrentLevelWithoutBonus > 0;
        }
    }

    /// <summary>
    /// Adds the bonus to the base level and caps the sum at MaxLevel, so base 4, bonus 2 and
    /// MaxLevel 5 give 5.
    /// </summary>
    public SkillLevel CurrentLevel
    {
        get
        {
            return new SkillLevel(Math.Min((CurrentLevelWithoutBonus + BonusLevel).Value, MaxLevel.Value));
        }
    }

    LearnedSkillInstanceRaw Raw { get; set; }

    public SkillLevel CurrentLevelWithoutBonus
    {
        get
        {
            return Raw.level;
        }
    }
    public SkillLevel BonusLevel
    {
        get
        {
            return Raw.bonusLevel;
        }
    }

    /// <summary>
    /// Only this getter adds the raw record's MP and cool-time effects, and it applies them to a
    /// clone of the loaded skill.
    /// </summary>
    public SkillSrc CurrentSkill
    {
        get
        {
            return SkillSrcDataLoader.Instance.Find(GetStep(CurrentLevel).SkillId)
                .applyBonuses(Raw);
        }
    }

    public SkillSrc CurrentSkillWithoutBonus
    {
        get
        {
            return SkillSrcDataLoader.Instance.Find(GetStep(CurrentLevelWithoutBonus).SkillId);
        }
    }

    /// <summary>
    /// Uses the bonus-inclusive level but leaves out the MP and cool-time effects.
    /// </summary>
    public SkillSrc CurrentSkillWithOnlyLvUpBonus
    {
        get
        {
            return SkillSrcDataLoader.Instance.Find(GetStep(CurrentLevel).SkillId);
        }
    }

    /// <summary>
    /// GetStep caps the level, so at MaxLevel this returns the last allowed step's skill again.
    /// </summary>
    public SkillSrc NextSkill
    {
        get
        {
            return SkillSrcDataLoader.Instance.Find(GetStep(CurrentLevel + 1).SkillId);
        }
    }

    public LearnedSkillInstance GetNextSkillInstance(SkillTree tree)
    {
        // Compares against the base level, since the result raises only the base level by one.
        if (MaxLevelWithoutBonus <= CurrentLevelWithoutBonus)
        {
            return null;
        }

        // Carries the bonus, effect and group id fields over, and builds through the tree so the
        // group is looked up again by id.
        var nextRaw = new LearnedSkillInstanceRaw
        {
            bonusLevel = Raw.bonusLevel,
            coolTimeAppliedEffect = Raw.coolTimeAppliedEffect,
            mpAppliedEffect = Raw.mpAppliedEffect,
            skillGroupId = Raw.skillGroupId,
            level = new SkillLevel(Raw.level.Value + 1),
        };
        return new LearnedSkillInstance(tree, nextRaw);
    }

    public LearnedSkillInstance GetPreviousSkillInstance(SkillTree tree)
    {
        // A base level of 1 steps back to 0, which gives an unlearned instance.
        if (!IsLearned)
        {
            return null;
        }

        var prevRaw = new LearnedSkillInstanceRaw
        {
            bonusLevel = Raw.bonusLevel,
            coolTimeAppliedEffect = Raw.coolTimeAppliedEffect,
            mpAppliedEffect = Raw.mpAppliedEffect,
            skillGroupId = Raw.skillGroupId,
            level = new SkillLevel(Raw.level.Value - 1),
        };
        return new LearnedSkillInstance(tree, prevRaw);
    }

    public string Comment
    {
        get
        {
            // With no steps, ElementAtOrDefault yields null and the SkillStep.Empty placeholder is
            // used instead.
            return (Group.Steps.ElementAtOrDefault(0) ?? SkillStep.Empty).Comment;
        }
    }

    public string LevelUpComment
    {
        get
        {
            // Takes the step after the bonus-inclusive level, which GetStep caps at the last
            // allowed step.
            return GetStep(CurrentLevel + 1).Comment;
        }
    }

    public SkillPoint RequiredPointsToLearnOrLevelUp
    {
        get
        {
            // Uses the base level, so an unlearned skill at level 0 reads index 0, which is the
            // cost to learn it, and level 2 reads index 2.
            return GetStep(CurrentLevelWithoutBonus + 1).RequiredPointsToLearn;
        }
    }
}
