/*
 * Declares three int-backed enums for spawn sources, revival causes and trigger states; only the
 * trigger states form a combinable bit set.
 */
using System;

namespace SolteRex {
    /// <summary>
    /// Values run from 0 in declaration order, so reordering members changes any stored numbers.
    /// </summary>
    public enum e_OccurType : int {
        OccurObject, Navi, Quest, Log, SpawnTruck
    }
    public enum e_RevivalKind : int {
        RevivalTicket,
        AccountPoint,
        AutoRevivalTicket,
        AutoAccountPoint,
        Tutorial,
        PvPBP,
        PvPTime,
        PvPConclusion,
        NotDied,
        RaidRematch,
        Time,
        System
    }

    /// <summary>
    /// Each member is a distinct power of two, so states OR together; MapEnter | TimerElapsed is
    /// 129.
    /// </summary>
    [Flags]
    public enum e_TriggerStateFlag : int {
        MapEnter = 1,
        NpcGeneratorStart = 2,
        NpcGeneratorFinish = 4,
        BarricadeOpen = 8,
        ObjectDestroy = 16,
        MissionClear = 32,
        MapGimmick = 64,
        TimerElapsed = 128,
        BarricadeClose = 256,
        OccurGridEnter = 512,
        SpawnTruck = 1024,
        GameOver = 2048
    };
}
