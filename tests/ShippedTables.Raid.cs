using System;
using System.Linq;
using SolteRex;

public static partial class ShippedTables
{
	/// <summary>The raid the game server stand-in opens, its season's boss name (RAID 2-0-1), its keys (a normal and a hard one,
	/// named by RAID 2-1-key) and their boss's icon.</summary>
	public static readonly RaidId Raid = new RaidId(1);
	public static readonly RaidKeyId NormalRaidKey = new RaidKeyId(1), HardRaidKey = new RaidKeyId(2);
	public static readonly MulId RaidBossIcon = new MulId(8, 1, 1);

	/// <summary>The raid's season: open from 2020 to the end of 2037 (a server time is an int of seconds, which ends in January 2038), its
	/// rewards receivable till then; no banner.</summary>
	public static RaidSeasonDataTable RaidSeasons()
	{
		return new RaidSeasonDataTable { seasons = new[] { new RaidSeasonData { raidId = Raid, startTime = Time(2020, 1, 1), endTime = Time(2037, 12, 1), rewardReceivableTimeLimit = Time(2037, 12, 31),
			commonBossNameId = new MessageDataId(2, 0, 1) } } };
	}

	static ServerTime Time(int year, int month, int day)
	{
		return new ServerTime((int)new DateTimeOffset(year, month, day, 0, 0, 0, TimeSpan.Zero).ToUnixTimeSeconds());
	}

	/// <summary>The raid's keys on the raid map.</summary>
	public static RaidKeySourceTable RaidKeys()
	{
		return new RaidKeySourceTable { raidKeySources = new[] { (NormalRaidKey, e_RaidDifficulty.NORMAL), (HardRaidKey, e_RaidDifficulty.HARD) }.Select(k => new RaidKeyData { keyId = k.Item1,
			bossIconId = new RaidBossIconId(RaidBossIcon.Value), nameId = new MessageDataId(2, 1, k.Item1.Value), raidId = Raid, mapId = new MapId(RaidMapId), difficulty = k.Item2 }).ToArray() };
	}

	/// <summary>The joinable list's length and a battle's entrants at most.</summary>
	public static RaidSettingValues RaidSettings()
	{
		return new RaidSettingValues { integerValues = new[] { new RaidSettingIntegerValue { kind = RaidSettingIntegerValueKind.EntryableListMaxNum, value = 20 },
			new RaidSettingIntegerValue { kind = RaidSettingIntegerValueKind.RaidMaxPlayerNum, value = 30 } } };
	}

	/// <summary>The raid's achievements: reward 1 at 5 kills (1000 gold), reward 2 at 20 (5000 gold), each to every class (999).</summary>
	public static RaidAchievementSourceTable RaidAchievements()
	{
		var achievements = new[] { (1u, 5u, 1000), (2u, 20u, 5000) };
		return new RaidAchievementSourceTable
		{
			achievementSources = new[] { new RaidAchievementSource { raidId = Raid, achievements = achievements.Select(a => new RaidAchievementData { rewardId = new RaidAchievementRewardId(a.Item1), killCount = a.Item2 }).ToArray() } },
			achievementRewardSources = achievements.Select(a => new RaidAchievementRewardSource { rewardId = new RaidAchievementRewardId(a.Item1),
				rewards = new[] { new RaidAchievementRewardData { targetClass = (e_Class)999, commodities = new[] { new t_Commodity { category = e_CommodityCategory.Money, num = a.Item3 } } } } }).ToArray(),
		};
	}
}
