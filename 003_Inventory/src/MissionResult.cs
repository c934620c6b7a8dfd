/*
 * Converts one server mission record into typed values. The clear time arrives in milliseconds.
 */
using SolteRex;
using System;

public class MissionResult {
    public MissionResult(t_MissionResult src) {
        Id = src.m_mapId;
        // Can be empty for an id the loader lacks, which is why ClearedMissionCache filters with
        // DropNull.
        Map = AreaMapDataLoader.Instance.Maps.GetOrDefault(Id);
        Time = TimeSpan.FromMilliseconds(src.m_clearTime.Value);
        Rank = src.m_clearRank;
        Point = src.m_clearPoint;
    }

    public MapId Id { get; private set; }
    public MapInfoSrcData Map { get; private set; }
    public TimeSpan Time { get; private set; }
    public e_MissionClearRank Rank { get; private set; }
    public GuildPoint Point { get; private set; }
}
