/*
 * Waits on the table bundle and unpacks the mission header. It then indexes map missions and
 * dungeon missions by id into two dictionaries. The global load task and the loading flag are
 * released in finally, even when unpacking throws.
 */
using System.Collections;
using System.Linq;
using SolteRex;

public sealed partial class MissionDataLoader
{
    /// <summary>
    /// マップのミッションとダンジョンのミッションの表を読む(同じ ID が二つあると例外)。
    /// </summary>
    IEnumerator DoLoad()
    {
        this.loading = true;
        var bundle = EnterTableBundle();
        try
        {
            yield return bundle.Wait();
            var header = ReadTable(bundle, t_MissionSrcDataHeader.Unpack);
            this.m_missionSrcDataOne = header.m_aMission.ToDictionary(x => x.m_id, x => x);
            this.m_dungeonMissionSrcDataOne = header.m_aDungeonMission.ToDictionary(x => x.m_id, x => x);
        }
        finally
        {
            AssetBundleLoader.Instance.LeaveGlobalLoadTask();
            this.loading = false;
        }
    }
}
