/*
 * Records which sub slots are unlocked and which have already played their unlock animation, both
 * replaced wholesale from a server parameter.
 */
using System.Collections.Generic;
using System.Linq;
using SolteRex;

public class UnlockedSlotList
{
    private List<SubSlotPlace> unlockedSlots = new List<SubSlotPlace>();
    private List<SubSlotPlace> finishedAnimations = new List<SubSlotPlace>();

    public bool IsUnlocked(SubSlotPlace p)
    {
        return unlockedSlots.Any(x => x == p);
    }

    public bool IsFinishedAnimation(SubSlotPlace p)
    {
        return finishedAnimations.Any(x => x == p);
    }

    public void UpdateUnlockedSlots(GmsvUnlockedSlotList param)
    {
        unlockedSlots = param.unlockedList.ToList();
        finishedAnimations = param.alreadyAnimatingList.ToList();
    }

    /// <summary>
    /// This returns unlocked places that have not yet animated and marks them as finished, so a
    /// second call returns nothing until the lists are replaced. For example, unlocked {First,
    /// Second} and finished {First} return {Second}, and finished becomes {First, Second}.
    /// </summary>
    public IEnumerable<SubSlotPlace> GetAnimationSlotList()
    {
        var willFinishAnimations = unlockedSlots.Except(finishedAnimations).ToList();
        if (willFinishAnimations.Any())
        {
            finishedAnimations = finishedAnimations.Concat(willFinishAnimations).ToList();
        }

        return willFinishAnimations;
    }

    /// <summary>
    /// These return the live lists, not copies.
    /// </summary>
    public List<SubSlotPlace> UnlockedList => unlockedSlots;

    public List<SubSlotPlace> FinishedList => finishedAnimations;
}
