/*
 * Wraps one raid achievement together with its reward rows, one row per target class. GetReward
 * picks the row whose targetClass equals the given class. When no row matches, it falls back to
 * the row tagged with class 999, and if neither exists it yields the FirstOrDefault default.
 */
using System.Linq;
using Aiming.IteratorTasks;
using Garvoria;
using System;
using SolteRex;
using Garvoria.UI;
using UnityEngine;

namespace Raid
{
    // レイド報酬を表すクラス
    public class RaidAchievement
    {
        // 共通の報酬情報を表すクラス
        private const e_Class CommonRewardClass = (e_Class)999;

        public RaidId Id { get; private set; }
        public RaidAchievementData Achievement { get; private set; }
        /// <summary>
        /// Reads through to the stored achievement data on every call rather than caching the id.
        /// </summary>
        public RaidAchievementRewardId RewardId { get { return Achievement.rewardId; } }

        private RaidAchievementRewardData[] rewards;

        public RaidAchievement(RaidId raidId, RaidAchievementData achievement, RaidAchievementRewardData[] rewards)
        {
            Id = raidId;
            Achievement = achievement;
            this.rewards = rewards;
        }

        // 自分のクラスの報酬情報を取得する
        public RaidAchievementRewardData GetReward(e_Class c)
        {
            // 自分のクラスの報酬情報がない場合は共通の報酬情報(999)を返す
            var result = rewards.FirstOrDefault(x => x.targetClass == c);
            return (result != null) ? result : rewards.FirstOrDefault(x => x.targetClass == CommonRewardClass);
        }
    }
}
