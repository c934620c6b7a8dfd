/*
 * Loads skill source data and the per-class skill trees from two asset bundles once, at the first
 * level load, and serves them by skill id or by class. StartLoad unsubscribes itself, sets the
 * busy flag and starts DoLoad as a background coroutine. DoLoad first builds the skill table, then
 * reads the list of classes that have trees. It loads one tree asset per class tier and indexes
 * the trees by the class each tree names. Each table stays null until its step completes, and the
 * finally block leaves the global load task and clears the flag.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SolteRex;

[RequireComponent(typeof(AssetBundleLoader))]
public sealed class SkillSrcDataLoader : Loader
{
    public static SkillSrcDataLoader Instance { get; private set; }

    public SkillSrc Find (SkillId id)
    {
        // A missing id returns null; the warning is logged only when the id is neither MulId.Zero
        // nor MulId.Invalid.
        if (!this.skillTable.ContainsKey (id)) {
            if (id.Value != MulId.Zero.Value && id.Value != MulId.Invalid.Value)
                Debug.LogWarning ("can't find SkillSrc:" + id);
            return null;
        }

        return this.skillTable [id];
    }
    private Dictionary<SkillId, SkillSrc> skillTable;

    public SkillTree GetTree (e_Class c)
    {
        // A missing class logs a warning and returns GetOrDefault's default.
        return this.skillTrees.GetOrDefault (c, ()=>{
            Debug.LogWarning ("can't find tree:" + c);
        });
    }
    /// <summary>
    /// Keyed by the targetClass each loaded tree declares, not by the list entry that caused the
    /// load.
    /// </summary>
    private Dictionary<ValueWrapper<e_Class>, SkillTree> skillTrees;

    private bool loading;

    public override bool Loading { get { return loading; } }

    void Awake ()
    {
        if (Instance != null)
            throw new DuplicatedSingletonInstanceException ();
        Instance = this;
    }

    void OnDestroy ()
    {
        Instance = null;
    }

    void Start ()
    {
        MainSystem.Instance.OnBeforeLoadLevel += this.StartLoad;
    }

    void StartLoad (string a)
    {
        MainSystem.Instance.OnBeforeLoadLevel -= this.StartLoad;

        this.loading = true;
        this.StartBackgroundCoroutine (this.DoLoad ());
    }

    IEnumerator DoLoad ()
    {
        var skillBundle = AssetBundleLoader.Instance.LoadAsync ("AssetBundle/SkillSrcData.unity3d");

        try {
            var h = new t_SkillSrcDataCliHeader ();
            yield return AssetBundleLoader.Instance.LoadAssetSingleAsync<t_SkillSrcDataCliHeader, byte[]>(
                skillBundle
                , h
                , t_SkillSrcDataCliHeader.Unpack
                , "SkillSrcDataTable"
                );
            // Each raw row is wrapped in a SkillSrc keyed by its id; a repeated id makes
            // ToDictionary throw.
            this.skillTable = h.m_aData.ToDictionary(x=>x.m_id, x=>new SkillSrc (x) );

            var centerBundle = AssetBundleLoader.Instance.LoadAsync ("AssetBundle/SkillTreeTables.unity3d");


            // The list of classes that have a tree is one packed array of class values.
            var classListTask = AssetBundleLoader.Instance.LoadAsset<CSerializableScript> (centerBundle, "ListOfClasses");
            // The load's error is rethrown here, so a failed list load still passes through the
            // finally block.
            yield return classListTask.Wait ();
            if (classListTask.Error != null)
                throw classListTask.Error;
            e_Class[] classTrees;
            // The MsgPack buffer is decoded and unboxed into the array of classes.
            Boxers.Unbox_e_Class (out classTrees, MsgPackDecoder.Decode (classListTask.Result.m_buffer));

            var resultedTrees = new List<SkillTreeRaw> ();
            var readTags = new HashSet<string> ();
            foreach (var t in classTrees) {
                var tag = string.Empty;
                var oneTree = new SkillTreeRaw ();
                // Each class tier reads its tree asset under its own tag, once: the other classes of
                // that tier share it. A class outside these nine aborts the whole load.
                switch (t) {
                case e_Class.Fighter: case e_Class.Rogue: case e_Class.Mage:
                    tag = "VanilaClassTable"; break;
                case e_Class.Berserk: case e_Class.Hunter: case e_Class.Archmage:
                    tag = "AdvanceClassTable"; break;
                case e_Class.Knight: case e_Class.Assassin: case e_Class.Summoner:
                    tag = "SuperClassTable"; break;
                default:
                    throw new Exception ("unhandled class type : " + t);
                }
                // For example, with Fighter, Rogue and Mage in the list, VanilaClassTable is
                // loaded on the Fighter pass and the Rogue and Mage passes continue.
                if (!readTags.Add (tag))
                    continue;

                yield return AssetBundleLoader.Instance.LoadAssetSingleAsync<SkillTreeRaw, byte[]>
                    ( centerBundle
                    , oneTree
                    , SkillTreeRaw.Unpack
                    , tag
                    );

                resultedTrees.Add (oneTree);
            }

            // Two trees naming the same targetClass would make ToDictionary throw.
            this.skillTrees = resultedTrees
                .ToDictionary (t=>t.targetClass.AsReferenceType(), t=>new SkillTree (t));
        } finally {
            AssetBundleLoader.Instance.LeaveGlobalLoadTask ();

            this.loading = false;
        }
    }
}
