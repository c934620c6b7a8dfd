/*
 * Loads the raid achievement table and exposes it through a static instance. The load begins on
 * the first level-load event after Start. DoLoad runs as a coroutine: it waits for a bundle task,
 * unpacks the table, and builds a map from raid id to achievements, each paired with the reward
 * rows whose rewardId matches. Loading reports true from that event until the coroutine ends.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

namespace Raid
{
    /// <summary>
    /// レイドの達成度情報をロードするクラス
    /// </summary>
    [RequireComponent(typeof(AssetBundleLoader))]
    internal class RaidAchievementLoader : Loader
    {
        // ローダのインスタンス
        public static RaidAchievementLoader Instance { get; private set; }

        // ロード中判定
        private bool _loading;

        public override bool Loading
        {
            get { return _loading; }
        }

        //// レイドの達成度情報
        public Dictionary<RaidId, List<RaidAchievement>> Achievements { get; private set; }

        // RaidIdから達成度報酬情報を引く
        public List<RaidAchievement> FindAchievement(RaidId raidId)
        {
            List<RaidAchievement> result;
            // On a miss, TryGetValue leaves result null, and callers treat null as "no data for
            // this raid".
            Achievements.TryGetValue(raidId, out result);
            return result;
        }

        private void Awake()
        {
            if (Instance != null)
            {
                // A second loader is rejected rather than replacing the registered one.
                throw new DuplicatedSingletonInstanceException();
            }
            Instance = this;
        }

        private void OnDestroy()
        {
            Instance = null;
        }
        
        private void Start()
        {
            MainSystem.Instance.OnBeforeLoadLevel += startLoad;
        }
        
        private void startLoad(string _)
        {
            // Unsubscribes first so that later level loads do not start another load.
            MainSystem.Instance.OnBeforeLoadLevel -= startLoad;
            _loading = true;
            StartCoroutine(DoLoad());
        }

        private IEnumerator DoLoad()
        {
            try
            {
                var binTask = AssetBundleLoader.Instance.LoadSystemSeBundle();
                yield return binTask;

                var achievementSourceTable = RaidAchievementSourceTable.Unpack(binTask.Result.m_buffer);

                // ToDictionary throws on a repeated raidId; even then, the finally block releases
                // the global load task and clears the loading flag.
                Achievements = achievementSourceTable.achievementSources
                    .ToDictionary(x => x.raidId,
                                  x => x.achievements.Select(y =>
                                  {
                                      // Only the first reward source whose rewardId matches is
                                      // used.
                                      var rewards = achievementSourceTable.achievementRewardSources.FirstOrDefault(z => z.rewardId == y.rewardId);
                                      return new RaidAchievement(x.raidId, y, rewards.rewards);
                                  }).ToList());
            }
            finally
            {
                AssetBundleLoader.Instance.LeaveGlobalLoadTask();
                _loading = false;
            }
        }
    }
}
