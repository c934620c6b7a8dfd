/*
 * Read-only view over a t_DungeonData record. Most properties return raw fields or cast them to
 * dungeon enums. Name, Description and Stamina query the message and common-parameter loaders on
 * each read, so those loaders must be ready first.
 */
using SolteRex;
using UnityEngine;

public sealed class DungeonInfoSrcData
{
    private readonly SolteRex.t_DungeonData data;

    public DungeonInfoSrcData(SolteRex.t_DungeonData d)
    {
        data = d;
    }

    public DungeonId Id
    {
        get { return this.data.id; }
    }

    public DungeonGroupId GroupId
    {
        get { return this.data.group_id; }
    }

    public uint StageNum
    {
        get { return this.data.stage_num; }
    }

    public uint Stamina
    {
        // Scales the raw stamina by the dungeon coefficient and rounds up: 10 × 0.75 = 7.5 gives
        // 8. RequiredStamina below returns the unscaled value.
        get { return (uint)Mathf.Ceil((float)this.data.stamina * CommonParameterLoader.Instance.getFloatData(SolteRex.e_CommonParameter_Float.STAMINA_COEFFICIENT_DUNGEON)); }
    }

    public string Name
    {
        get { return MessageDataLoader.Instance.GetString(MessageDataSheetNames.AREA, this.data.name); }
    }

    public string Description
    {
        // The description is keyed by the dungeon id in the AR_D sheet, not by the record's name
        // field.
        get { return MessageDataLoader.Instance.GetString(MessageDataSheetNames.AR_D, new SolteRex.MessageDataId(this.Id.Value)); }
    }

    public uint RequiredStamina
    {
        get { return this.data.stamina; }
    }

    public uint EnemyBaseLevel
    {
        get { return this.data.npc_base_level; }
    }

    public e_DungeonDifficulty Difficulty
    {
        // The cast has no range check, so an unknown raw value becomes an unnamed enum value.
        get { return (e_DungeonDifficulty)this.data.difficulty; }
    }

    public e_DungeonMode DungeonMode
    {
        get { return (e_DungeonMode)this.data.mode; }
    }

    public uint MaxWaveCount
    {
        get
        {
            return this.data.wave_count;
        }
    }

    public uint MaxDeaths
    {
        get { return this.data.max_deaths; }
    }
}
