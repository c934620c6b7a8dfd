/*
 * Holds one level step of a skill group: the skill it grants, the points needed to learn it, and a
 * comment text that is looked up on each read. Empty is a shared placeholder built by the private
 * constructor, and IsNullOrEmpty tests for null or that exact instance by reference.
 */
using SolteRex;
using UnityEngine;

/// <summary>
/// A class represents one step of skill. e.g. "Fire Storm Step 1"
/// </summary>
public sealed class SkillStep
{
    private readonly MessageDataId commentId = default;

    private SkillStep()
    {
        SkillId = new SkillId(0);
        RequiredPointsToLearn = new SkillPoint(0);
    }

    public SkillStep(SkillStepRaw raw)
    {
        SkillId = raw.skillId;
        RequiredPointsToLearn = raw.requiredPointsToLearn;
        commentId = raw.commentId;
    }

    public static readonly SkillStep Empty = new SkillStep();

    public static bool IsNullOrEmpty(SkillStep x)
    {
        return x == null || ReferenceEquals(x, Empty);
    }

    public SkillId SkillId { get; private set; }
    public SkillPoint RequiredPointsToLearn { get; private set; }
    public string Comment
    {
        get
        {
            // A null comment id gives an empty string without calling the loader. Any other id is
            // looked up in the SKIC sheet.
            return commentId == null
                ? string.Empty
                : MessageDataLoader.Instance
                    .GetString(MessageDataSheetNames.SKIC, commentId);
        }
    }
}
