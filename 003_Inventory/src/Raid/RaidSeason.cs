/*
 * Wraps one raid season record and answers whether the current server time falls inside its play
 * window or its reward windows. Each window check reads the time from MainSystem's clock
 * synchronizer and compares it against the record's bounds. When RaidSeasonLoader's debug flag is
 * set, every check returns true. RaidSeasonLoader builds one instance per record after its table
 * loads.
 */
using SolteRex;
using System;

namespace Raid
{
    public class RaidSeason
    {
        RaidSeasonData seasonData;

        public RaidSeason(RaidSeasonData seasonData)
        {
            this.seasonData = seasonData;
            // Built once here from the record's two banner URLs, so the property keeps the values
            // the record held at construction.
            BannerUrl = new Banner.Url(seasonData.bannerImageUrl, seasonData.bannerInfoUrl);
        }

        public RaidId RaidId { get { return seasonData.raidId; } }

        public ServerTime RewardReceivableTimeLimit { get { return seasonData.rewardReceivableTimeLimit; } }

        public Banner.Url BannerUrl { get; private set; }

        public String RPBoostHelpUrl { get { return seasonData.rpBoostHelpUrl; } }

        public bool IsWithinSeason() {
            ServerTime serverTime = MainSystem.Instance.ClockSynchronizer.GetServerTime(MainSystem.Instance.ClockSynchronizer.ServerClock);

            // The debug override wins over the clock, so the window bounds are ignored entirely.
            if (RaidSeasonLoader.Instance.isDebugOpenRaid) {
                return true;
			}

            // Both bounds are inclusive. For example, with start 100 and end 200, server times 100
            // and 200 both count as inside.
            return seasonData.startTime <= serverTime && serverTime <= seasonData.endTime;

        }

        public bool IsWithinRewardReceivableSeason()
        {
            ServerTime serverTime = MainSystem.Instance.ClockSynchronizer.GetServerTime(MainSystem.Instance.ClockSynchronizer.ServerClock);

            if (RaidSeasonLoader.Instance.isDebugOpenRaid)
            {
                return true;
            }

            // This window runs from the season start to the reward limit, so it also covers the
            // whole play period when the limit is at or after endTime.
            return seasonData.startTime <= serverTime && serverTime <= seasonData.rewardReceivableTimeLimit;
        }

        public bool IsWithinRewardReceivableSeasonFromEndTime()
        {
            ServerTime serverTime = MainSystem.Instance.ClockSynchronizer.GetServerTime(MainSystem.Instance.ClockSynchronizer.ServerClock);

            if (RaidSeasonLoader.Instance.isDebugOpenRaid)
            {
                return true;
            }

            // This window covers only the stretch after play ends. If the reward limit is earlier
            // than endTime, no server time satisfies both comparisons.
            return seasonData.endTime <= serverTime && serverTime <= seasonData.rewardReceivableTimeLimit;
        }

        public string GetCommonBossName()
        {
            // The boss name is looked up by id in the RAID message sheet.
            return MessageDataLoader.Instance.GetString(MessageDataSheetNames.RAID, seasonData.commonBossNameId);
        }
    }
}
