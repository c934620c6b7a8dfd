/*
 * Keeps one global component that caches the player's skill status sent by the game server. Load
 * finds or creates the instance and returns a task that waits while a request is outstanding. The
 * reply handler, subscribed in Awake, rebuilds the point totals, trees and skill lists and fills
 * seven active slots. It then calls UpdateSkillSlot and the own-player data, and clears loading so
 * waiting tasks finish.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;
using static SolteRex.CGmClCliBase;

public sealed class SkillCache : MonoBehaviour
{
    private static SkillCache _instance;

    public SkillPoint CurrentSkillPoint { get; private set; }
    /// <summary>
    /// Total minus unassigned points gives the points already assigned.
    /// </summary>
    public SkillPoint AssignedSkillPoint => AllSkillPoint - CurrentSkillPoint;
    public SkillPoint AllSkillPoint { get; private set; }
    public SkillTree Tree { get; private set; }
    public ReadOnlyCollection<LearnedSkillInstance> AllLearnableSkills { get; private set; }
    public ReadOnlyCollection<LearnedSkillInstance> LearnedSkills { get; private set; }
    public ReadOnlyCollection<LearnedSkillInstance> ActiveSkills { get; private set; }
    public SkillTree BonusEffectTree { get; private set; }
    public ReadOnlyCollection<LearnedSkillInstance> BonusEffectLearnedSkills { get; private set; }

    /// <summary>
    /// Starts as an empty delegate, so invoking it works with no subscriber.
    /// </summary>
    public Action<IList<LearnedSkillInstance>> UpdateSkillSlot = ActiveSkills => { };

    /// <summary>
    /// done marks a received reply, and loading marks a request in flight, so overlapping Load
    /// calls share one request.
    /// </summary>
    private bool done;
    private bool loading;

    public static Task<SkillCache> Load(bool forceInvalidate = false)
    {
        _instance = UnityExtensions.FindOrCreateGlobalGameObject(_instance, nameof(SkillCache));
        // Clearing done makes the next DoLoad send a fresh request, unless one is already loading.
        if (forceInvalidate)
        {
            _instance.done = false;
        }
        return new Task(_instance.DoLoad()).Select(() => _instance);
    }

    private void Awake()
    {
        var cGmClCli = CGmClCli.Instance;
        cGmClCli.OnRecvGmsvTellCurrentSkillLearnStatus += OnRecvReplyCurrentSkillStatus;
    }

    private void OnDestroy()
    {
        var cGmClCli = CGmClCli.Instance;
        cGmClCli.OnRecvGmsvTellCurrentSkillLearnStatus -= OnRecvReplyCurrentSkillStatus;
        _instance = null;
    }

    private IEnumerator DoLoad()
    {
        // When done is already set, the loop below exits at once and the task completes with
        // cached data.
        if (!done && !loading)
        {
            CGmClCli.Instance.sendGmsvRequestCurrentSkillLearnStatus(new GmsvRequestCurrentSkillLearnStatus());
            loading = true;
        }
        // Polls once per frame until the reply handler clears loading.
        while (loading)
        {
            yield return null;
        }
    }

    private void OnRecvReplyCurrentSkillStatus(GmsvTellCurrentSkillLearnStatus param)
    {
        CurrentSkillPoint = param.unassignedSkillPoints;
        AllSkillPoint = param.totalSkillPoints;
        Tree = SkillSrcDataLoader.Instance.GetTree(param.targetClass);
        BonusEffectTree = SkillSrcDataLoader.Instance.GetTree(e_Class.BonusEffectSkillAdd);

        var all = new List<LearnedSkillInstance>();
        var learned = new List<LearnedSkillInstance>();
        var bonusEffectLearned = new List<LearnedSkillInstance>();

        foreach (var learnedSkillRaw in param.learnts)
        {
            var learnedSkill = new LearnedSkillInstance(Tree, learnedSkillRaw);
            // A null Group means the entry is not in the class tree, so it is retried against the
            // bonus effect tree. Class entries go into all whether learned or not, but bonus
            // entries are kept only when learned.
            if (learnedSkill.Group != null)
            {
                if (learnedSkill.IsLearned)
                {
                    learned.Add(learnedSkill);
                }
                all.Add(learnedSkill);
            }
            else
            {
                learnedSkill = new LearnedSkillInstance(BonusEffectTree, learnedSkillRaw);
                if (learnedSkill.Group != null && learnedSkill.IsLearned)
                {
                    bonusEffectLearned.Add(learnedSkill);
                }
            }
        }

        LearnedSkills = learned.AsReadOnly();
        BonusEffectLearnedSkills = bonusEffectLearned.AsReadOnly();
        AllLearnableSkills = all.AsReadOnly();

        // Active skills are keyed by Id, and duplicates within each list are dropped.
        var actives = LearnedSkills.Where(l => l.Type == e_SkillType.Active).ToDictionaryIgnoringDuplicatedKey(l => l.Id);
        foreach (var k in BonusEffectLearnedSkills.Where(l => l.Type == e_SkillType.Active).ToDictionaryIgnoringDuplicatedKey(l => l.Id))
        {
            actives.Add(k.Key, k.Value);
        }

        // Always seven slots: slot i looks up the server's i-th id, or id 0 past the end. With
        // three ids sent, slots 3 to 6 look up id 0.
        ActiveSkills = Enumerable.Range(0, 7).Select(i => actives.GetOrDefault(param.skillSlot.ElementAtOrDefault(i) ?? new SkillGroupId(0u))).ToList().AsReadOnly();
        _UpdateSkillSlot();
        COwnPlayerData.Instance.OnRecvGmsvUseableSkillList(LearnedSkills);
        done = true;
        loading = false;
    }

    private void _UpdateSkillSlot()
    {
        UpdateSkillSlot(ActiveSkills);
    }
}
