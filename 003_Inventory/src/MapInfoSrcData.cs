/*
 * Read-only view over one area map record: most properties return its fields directly, a few
 * derive ids or scale stamina by a shared coefficient, and Name and Description are looked up by
 * map id in message sheets on every read.
 */
using SolteRex;
using UnityEngine;

public sealed class MapInfoSrcData
{
	private readonly t_AreaMapData data;

	public MapInfoSrcData(t_AreaMapData d)
	{
		data = d;
	}

	public MapId		Id					{ get { return data.id; } }
	public MulId		ParentAreaId		{ get { return new MulId(data.area_id); } }
	public MulId		IconId				{ get { return new MulId(data.icon_id); } }
	/// <summary>
	/// Icon ids are laid out as base, background at +1 and grayed-out at +2, e.g. icon_id 500 gives
	/// 501 and 502.
	/// </summary>
	public MulId		GrayedOutIconId		{ get { return new MulId(data.icon_id + 2); } }
	public MulId		BackgroundIconId	{ get { return new MulId(data.icon_id + 1); } }
	public MapDataId	MapDataId			{ get { return data.data_id; } }
	/// <summary>
	/// Scaled by the mission stamina coefficient on every read and rounded up, e.g. stamina 10 with
	/// coefficient 0.75 gives 7.5, returned as 8.
	/// </summary>
	public uint			Stamina				{ get { return (uint)Mathf.Ceil(data.stamina * CommonParameterLoader.Instance.getFloatData(e_CommonParameter_Float.STAMINA_COEFFICIENT_MISSION)); } }
	public EffectId		BgmId				{ get { return data.bgm_id; } }
	public uint			NpcBaseLevel		{ get { return data.npc_base_level; } }
	public int			NpcMaxRare			{ get { return data.npc_max_rare; } }
	public string		MapType				{ get { return data.map_type; } }
	public uint			MaxPlayers			{ get { return data.max_player; } }
	public MulId		OpenAreaId			{ get { return new MulId(data.open_area); } }
	public MapId		NextMapId			{ get { return data.next_map; } }
	public bool			BossMap				{ get { return data.boss_map; } }
	public bool			TownMap				{ get { return data.town_map; } }
	public bool			LobbyMap			{ get { return data.lobby_map; } }
	public bool			PvPMap				{ get { return data.pvp_map; } }
	public bool			AlwaysEnterable		{ get { return data.always_enterable; } }
	/// <summary>
	/// Uses the same AREA sheet as the area name, keyed by this map's id.
	/// </summary>
	public string		Name				{ get { return MessageDataLoader.Instance.GetString(MessageDataSheetNames.AREA, new MessageDataId(Id.Value)); } }
	public string		Description			{ get { return MessageDataLoader.Instance.GetString(MessageDataSheetNames.AR_D, new MessageDataId(Id.Value)); } }
	public BattleUIWidgetSetId BattleUISetId
	{
		get { return data.battle_ui_setid; }
	}
	public e_PvPRuleKind PvPRule
	{
		get { return data.rule; }
	}
	public uint RecommendedLevel
	{
		get { return data.recommended_level; }
	}
}
