public static class SkillSrcExtensions
{
    /// <summary>
    /// Returns true if the object is either null or equivalent to
    /// <see cref="SkillStep.Empty"/>.
    /// </summary>
    public static bool IsNullOrEmpty(this SkillStep x)
    {
        // Empty is a shared sentinel compared by reference, not by value.
        return SkillStep.IsNullOrEmpty(x);
    }

    /// <summary>
    /// Returns true if the object is either null or equivalent to
    /// <see cref="SkillGroup.Empty"/>.
    /// </summary>
    public static bool IsNullOrEmpty(this SkillGroup x)
    {
        return SkillGroup.IsNullOrEmpty(x);
    }
}
