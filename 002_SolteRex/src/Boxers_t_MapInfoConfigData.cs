/*
 * Converts map and dungeon configuration records between typed objects and positional decoded
 * arrays, in both directions. Each Unbox reads one array from the decoded value and assigns
 * element i to a fixed field through a per-type Unbox_ helper. Each Box builds an object[] with
 * the fields in that same order, so a field's index is the only link between the two directions.
 * Array overloads map element by element through the single-record methods. The named Unbox_/Box_
 * wrappers let record fields, and the two top-level config records that hold all the lists, decode
 * and encode recursively.
 */
using System.Linq;
namespace SolteRex
{
	public static partial class Boxers
	{
		/// <summary>
		/// Reads positions 0 through 25 only, so any elements after index 25 are ignored. Each
		/// position is bound to one field, for example d[13] is next_map and is decoded with the
		/// same MapId helper as d[0].
		/// </summary>
		public static void Unbox(out t_AreaMapData x, IDecoded o)
		{
			// The record is created first because every helper below writes straight into one of
			// its fields through an out argument.
			x = new t_AreaMapData();
			var d = o.UnboxArray();
			Unbox_MapId(out x.id, d[0]);
			Unbox_uint(out x.area_id, d[1]);
			Unbox_MapDataId(out x.data_id, d[2]);
			Unbox_uint(out x.needed_cleared_map_id, d[3]);
			Unbox_uint(out x.stamina, d[4]);
			Unbox_EffectId(out x.bgm_id, d[5]);
			Unbox_uint(out x.place_no, d[6]);
			Unbox_uint(out x.npc_groupset_id, d[7]);
			Unbox_uint(out x.npc_base_level, d[8]);
			// npc_max_rare is the only signed integer in this record, and Box writes it back with
			// Box_int, so a negative value survives a round trip.
			Unbox_int(out x.npc_max_rare, d[9]);
			Unbox_string(out x.map_type, d[10]);
			Unbox_uint(out x.max_player, d[11]);
			Unbox_uint(out x.open_area, d[12]);
			Unbox_MapId(out x.next_map, d[13]);
			Unbox_bool(out x.boss_map, d[14]);
			Unbox_bool(out x.town_map, d[15]);
			Unbox_bool(out x.lobby_map, d[16]);
			Unbox_bool(out x.pvp_map, d[17]);
			Unbox_bool(out x.always_enterable, d[18]);
			Unbox_GuildPoint(out x.base_point, d[19]);
			Unbox_MilliSeconds(out x.standard_time, d[20]);
			Unbox_uint(out x.icon_id, d[21]);
			Unbox_ScriptId(out x.script_id, d[22]);
			Unbox_BattleUIWidgetSetId(out x.battle_ui_setid, d[23]);
			Unbox_e_PvPRuleKind(out x.rule, d[24]);
			Unbox_uint(out x.recommended_level, d[25]);
		}

		/// <summary>
		/// The result has exactly as many records as the decoded array has elements, kept in the
		/// same order. An empty array gives an empty result.
		/// </summary>
		public static void Unbox(out t_AreaMapData[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new t_AreaMapData[d.Length];
			for (var i = 0; i < d.Length; i++)
				Unbox_t_AreaMapData(out x[i], d[i]);
		}

		/// <summary>
		/// Named wrapper so that a field-level call picks the single or array overload from the
		/// type of its out argument, as the config records do.
		/// </summary>
		public static void Unbox_t_AreaMapData(out t_AreaMapData x, IDecoded o)
			=> Unbox(out x, o);

		public static void Unbox_t_AreaMapData(out t_AreaMapData[] x, IDecoded o)
			=> Unbox(out x, o);

		public static object Box(t_AreaMapData x)
		{
			// The element order here must mirror the Unbox reads above. Swapping two entries of
			// the same type, such as two of the five bools for boss_map through always_enterable,
			// would not fail; decoding would simply fill the wrong fields.
			return new object[]{Box_MapId(x.id),Box_uint(x.area_id),Box_MapDataId(x.data_id),Box_uint(x.needed_cleared_map_id),Box_uint(x.stamina),Box_EffectId(x.bgm_id),Box_uint(x.place_no),Box_uint(x.npc_groupset_id),Box_uint(x.npc_base_level),Box_int(x.npc_max_rare),Box_string(x.map_type),Box_uint(x.max_player),Box_uint(x.open_area),Box_MapId(x.next_map),Box_bool(x.boss_map),Box_bool(x.town_map),Box_bool(x.lobby_map),Box_bool(x.pvp_map),Box_bool(x.always_enterable),Box_GuildPoint(x.base_point),Box_MilliSeconds(x.standard_time),Box_uint(x.icon_id),Box_ScriptId(x.script_id),Box_BattleUIWidgetSetId(x.battle_ui_setid),Box_e_PvPRuleKind(x.rule),Box_uint(x.recommended_level)};
		}
		public static object Box(t_AreaMapData[] x)
		{
			// Each record becomes its own object[], so the result is an array of arrays. A null
			// input makes Select throw ArgumentNullException, and an empty input gives an empty
			// array.
			return x.Select(y => Box_t_AreaMapData(y)).ToArray();
		}

		public static object Box_t_AreaMapData(t_AreaMapData x)
			=> Box(x);
		public static object Box_t_AreaMapData(t_AreaMapData[] x)
			=> Box(x);

		/// <summary>
		/// All five positions are decoded as uint, so a wrong order cannot be detected from the
		/// types. For example, ui_position_x and ui_position_y would silently trade places.
		/// </summary>
		public static void Unbox(out t_WorldMapData x, IDecoded o)
		{
			x = new t_WorldMapData();
			var d = o.UnboxArray();
			Unbox_uint(out x.id, d[0]);
			Unbox_uint(out x.icon_id, d[1]);
			Unbox_uint(out x.ui_position_x, d[2]);
			Unbox_uint(out x.ui_position_y, d[3]);
			Unbox_uint(out x.from_area_no, d[4]);
		}

		public static void Unbox(out t_WorldMapData[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new t_WorldMapData[d.Length];
			for (var i = 0; i < d.Length; i++)
				Unbox_t_WorldMapData(out x[i], d[i]);
		}

		public static void Unbox_t_WorldMapData(out t_WorldMapData x, IDecoded o)
			=> Unbox(out x, o);

		public static void Unbox_t_WorldMapData(out t_WorldMapData[] x, IDecoded o)
			=> Unbox(out x, o);

		public static object Box(t_WorldMapData x)
		{
			return new object[] { Box_uint(x.id), Box_uint(x.icon_id), Box_uint(x.ui_position_x), Box_uint(x.ui_position_y), Box_uint(x.from_area_no) };
		}

		public static object Box(t_WorldMapData[] x)
		{
			return x.Select(y => Box_t_WorldMapData(y)).ToArray();
		}

		public static object Box_t_WorldMapData(t_WorldMapData x)
			=> Box(x);

		public static object Box_t_WorldMapData(t_WorldMapData[] x)
			=> Box(x);

		/// <summary>
		/// A two-element record: id at position 0 and probability at position 1.
		/// </summary>
		public static void Unbox(out t_TreasureBoxGroupData x, IDecoded o)
		{
			x = new t_TreasureBoxGroupData();
			var d = o.UnboxArray();
			Unbox_uint(out x.id, d[0]);
			Unbox_uint(out x.probability, d[1]);
		}

		public static void Unbox(out t_TreasureBoxGroupData[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new t_TreasureBoxGroupData[d.Length];
			for (var i = 0; i < d.Length; i++)
				Unbox_t_TreasureBoxGroupData(out x[i], d[i]);
		}

		public static void Unbox_t_TreasureBoxGroupData(out t_TreasureBoxGroupData x, IDecoded o)
			=> Unbox(out x, o);
		public static void Unbox_t_TreasureBoxGroupData(out t_TreasureBoxGroupData[] x, IDecoded o)
			=> Unbox(out x, o);

		public static object Box(t_TreasureBoxGroupData x)
		{
			return new object[]{Box_uint(x.id),Box_uint(x.probability)};
		}
		public static object Box(t_TreasureBoxGroupData[] x)
		{
			return x.Select(y => Box_t_TreasureBoxGroupData(y)).ToArray();
		}

		public static object Box_t_TreasureBoxGroupData(t_TreasureBoxGroupData x)
			=> Box(x);
		public static object Box_t_TreasureBoxGroupData(t_TreasureBoxGroupData[] x)
			=> Box(x);

		/// <summary>
		/// Reads 24 positions, 0 through 23. Positions 17 and 19 hold nested values that their own
		/// helpers decode, so one dungeon element can carry further records inside it.
		/// </summary>
		public static void Unbox(out t_DungeonData x, IDecoded o)
		{
			x = new t_DungeonData();
			var d = o.UnboxArray();
			Unbox_DungeonId(out x.id, d[0]);
			Unbox_byte(out x.mode, d[1]);
			Unbox_DungeonGroupId(out x.group_id, d[2]);
			Unbox_MessageDataId(out x.name, d[3]);
			Unbox_byte(out x.difficulty, d[4]);
			Unbox_uint(out x.stamina, d[5]);
			Unbox_bool(out x.clear_onetime, d[6]);
			Unbox_bool(out x.supportable, d[7]);
			Unbox_uint(out x.prerequisite_id, d[8]);
			Unbox_uint(out x.prerequisite_id_stage, d[9]);
			Unbox_ScriptId(out x.script_id, d[10]);
			Unbox_PickupRewardId(out x.pickupRewardId, d[11]);
			Unbox_uint(out x.stage_num, d[12]);
			Unbox_uint(out x.npc_base_level, d[13]);
			Unbox_double(out x.level_per_rank, d[14]);
			Unbox_double(out x.level_per_map, d[15]);
			Unbox_string(out x.random_areas, d[16]);
			Unbox_t_FixedStage(out x.fixed_stages, d[17]);
			Unbox_MapId(out x.last_map_id, d[18]);
			// The overload is chosen from the declared type of treasure_box_groups. In the array
			// form, every element goes through the two-field decoder above.
			Unbox_t_TreasureBoxGroupData(out x.treasure_box_groups, d[19]);
			Unbox_bool(out x.allows_resurrection, d[20]);
			// resurrection_wait_time is decoded as a double, and Box writes it back with
			// Box_double, so fractional values are kept.
			Unbox_double(out x.resurrection_wait_time, d[21]);
			Unbox_uint(out x.max_deaths, d[22]);
			Unbox_uint(out x.wave_count, d[23]);
		}

		public static void Unbox(out t_DungeonData[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new t_DungeonData[d.Length];
			for (var i = 0; i < d.Length; i++)
				Unbox_t_DungeonData(out x[i], d[i]);
		}

		public static void Unbox_t_DungeonData(out t_DungeonData x, IDecoded o)
			=> Unbox(out x, o);

		public static void Unbox_t_DungeonData(out t_DungeonData[] x, IDecoded o)
			=> Unbox(out x, o);

		public static object Box(t_DungeonData x)
		{
			// Must follow the same 24-position order as the Unbox above. fixed_stages and
			// treasure_box_groups are encoded through their own Box_ helpers, so they appear as
			// nested values at positions 17 and 19.
			return new object[] { Box_DungeonId(x.id), Box_byte(x.mode), Box_DungeonGroupId(x.group_id), Box_MessageDataId(x.name), Box_byte(x.difficulty), Box_uint(x.stamina), Box_bool(x.clear_onetime), Box_bool(x.supportable), Box_uint(x.prerequisite_id), Box_uint(x.prerequisite_id_stage), Box_ScriptId(x.script_id), Box_PickupRewardId(x.pickupRewardId), Box_uint(x.stage_num), Box_uint(x.npc_base_level), Box_double(x.level_per_rank), Box_double(x.level_per_map), Box_string(x.random_areas), Box_t_FixedStage(x.fixed_stages), Box_MapId(x.last_map_id), Box_t_TreasureBoxGroupData(x.treasure_box_groups), Box_bool(x.allows_resurrection), Box_double(x.resurrection_wait_time), Box_uint(x.max_deaths), Box_uint(x.wave_count) };
		}

		public static object Box(t_DungeonData[] x)
		{
			return x.Select(y => Box_t_DungeonData(y)).ToArray();
		}

		public static object Box_t_DungeonData(t_DungeonData x)
			=> Box(x);

		public static object Box_t_DungeonData(t_DungeonData[] x)
			=> Box(x);

		/// <summary>
		/// image_url and info_url sit at positions 3 and 4 and are both decoded as strings, so
		/// swapping them would not raise an error.
		/// </summary>
		public static void Unbox(out t_DungeonGroupData x, IDecoded o)
		{
			x = new t_DungeonGroupData();
			var d = o.UnboxArray();
			Unbox_DungeonGroupId(out x.group_id, d[0]);
			Unbox_e_DungeonType(out x.type, d[1]);
			Unbox_MessageDataId(out x.name, d[2]);
			Unbox_string(out x.image_url, d[3]);
			Unbox_string(out x.info_url, d[4]);
		}

		public static void Unbox(out t_DungeonGroupData[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new t_DungeonGroupData[d.Length];
			for (var i = 0; i < d.Length; i++)
				Unbox_t_DungeonGroupData(out x[i], d[i]);
		}

		public static void Unbox_t_DungeonGroupData(out t_DungeonGroupData x, IDecoded o)
			=> Unbox(out x, o);

		public static void Unbox_t_DungeonGroupData(out t_DungeonGroupData[] x, IDecoded o)
			=> Unbox(out x, o);

		public static object Box(t_DungeonGroupData x)
		{
			return new object[] { Box_DungeonGroupId(x.group_id), Box_e_DungeonType(x.type), Box_MessageDataId(x.name), Box_string(x.image_url), Box_string(x.info_url) };
		}

		public static object Box(t_DungeonGroupData[] x)
		{
			return x.Select(y => Box_t_DungeonGroupData(y)).ToArray();
		}

		public static object Box_t_DungeonGroupData(t_DungeonGroupData x)
			=> Box(x);

		public static object Box_t_DungeonGroupData(t_DungeonGroupData[] x)
			=> Box(x);

		/// <summary>
		/// Four of the six positions use OptionalServerTime: start and end day at 1 and 2, start
		/// and end time at 4 and 5, with dayOfWeek at 3 between them. Only the positions tell these
		/// values apart.
		/// </summary>
		public static void Unbox(out t_DungeonSchedule x, IDecoded o)
		{
			x = new t_DungeonSchedule();
			var d = o.UnboxArray();
			Unbox_DungeonGroupId(out x.group_id, d[0]);
			Unbox_OptionalServerTime(out x.startDay, d[1]);
			Unbox_OptionalServerTime(out x.endDay, d[2]);
			Unbox_e_DayOfWeek(out x.dayOfWeek, d[3]);
			Unbox_OptionalServerTime(out x.startTime, d[4]);
			Unbox_OptionalServerTime(out x.endTime, d[5]);
		}

		public static void Unbox(out t_DungeonSchedule[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new t_DungeonSchedule[d.Length];
			for (var i = 0; i < d.Length; i++)
				Unbox_t_DungeonSchedule(out x[i], d[i]);
		}

		public static void Unbox_t_DungeonSchedule(out t_DungeonSchedule x, IDecoded o)
			=> Unbox(out x, o);
		public static void Unbox_t_DungeonSchedule(out t_DungeonSchedule[] x, IDecoded o)
			=> Unbox(out x, o);

		public static object Box(t_DungeonSchedule x)
		{
			// Writes the six values in the same order as the Unbox above, with dayOfWeek kept at
			// position 3.
			return new object[]{Box_DungeonGroupId(x.group_id),Box_OptionalServerTime(x.startDay),Box_OptionalServerTime(x.endDay),Box_e_DayOfWeek(x.dayOfWeek),Box_OptionalServerTime(x.startTime),Box_OptionalServerTime(x.endTime)};
		}
		public static object Box(t_DungeonSchedule[] x)
		{
			return x.Select(y => Box_t_DungeonSchedule(y)).ToArray();
		}

		public static object Box_t_DungeonSchedule(t_DungeonSchedule x)
			=> Box(x);
		public static object Box_t_DungeonSchedule(t_DungeonSchedule[] x)
			=> Box(x);

		/// <summary>
		/// Each of the seven positions holds a complete list, and each is passed to the named
		/// wrapper, which picks its overload from the field's type. Decoding one config therefore
		/// walks every nested record.
		/// </summary>
		public static void Unbox(out t_MapInfoConfigData x, IDecoded o)
		{
			x = new t_MapInfoConfigData();
			var d = o.UnboxArray();
			Unbox_t_AreaMapData(out x.areas, d[0]);
			Unbox_t_NpcGroupsetData(out x.npc_group_sets, d[1]);
			Unbox_t_NpcGroupData(out x.npc_groups, d[2]);
			Unbox_t_WorldMapData(out x.worlds, d[3]);
			Unbox_t_DungeonData(out x.dungeons, d[4]);
			Unbox_t_DungeonGroupData(out x.dungeon_groups, d[5]);
			Unbox_t_DungeonSchedule(out x.dungeon_schedule, d[6]);
		}

		public static void Unbox(out t_MapInfoConfigData[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new t_MapInfoConfigData[d.Length];
			for (var i = 0; i < d.Length; i++)
				Unbox_t_MapInfoConfigData(out x[i], d[i]);
		}

		public static void Unbox_t_MapInfoConfigData(out t_MapInfoConfigData x, IDecoded o)
			=> Unbox(out x, o);
		public static void Unbox_t_MapInfoConfigData(out t_MapInfoConfigData[] x, IDecoded o)
			=> Unbox(out x, o);

		public static object Box(t_MapInfoConfigData x)
		{
			// Mirrors the seven positions read above. Each entry delegates to the matching Box_
			// wrapper, so the result nests arrays several levels deep.
			return new object[]{Box_t_AreaMapData(x.areas),Box_t_NpcGroupsetData(x.npc_group_sets),Box_t_NpcGroupData(x.npc_groups),Box_t_WorldMapData(x.worlds),Box_t_DungeonData(x.dungeons),Box_t_DungeonGroupData(x.dungeon_groups),Box_t_DungeonSchedule(x.dungeon_schedule)};
		}
		public static object Box(t_MapInfoConfigData[] x)
		{
			return x.Select(y => Box_t_MapInfoConfigData(y)).ToArray();
		}

		public static object Box_t_MapInfoConfigData(t_MapInfoConfigData x)
			=> Box(x);
		public static object Box_t_MapInfoConfigData(t_MapInfoConfigData[] x)
			=> Box(x);

		/// <summary>
		/// A five-position subset that leaves out the two NPC lists. The positions shift as a
		/// result: worlds is at 1 here but at 3 in the full config, and dungeons is at 2 instead of
		/// 4. So a full config array cannot be decoded as this record, or the reverse.
		/// </summary>
		public static void Unbox(out t_MapInfoConfigDataCli x, IDecoded o)
		{
			x = new t_MapInfoConfigDataCli();
			var d = o.UnboxArray();
			Unbox_t_AreaMapData(out x.areas, d[0]);
			Unbox_t_WorldMapData(out x.worlds, d[1]);
			Unbox_t_DungeonData(out x.dungeons, d[2]);
			Unbox_t_DungeonGroupData(out x.dungeon_groups, d[3]);
			Unbox_t_DungeonSchedule(out x.dungeon_schedule, d[4]);
		}

		public static void Unbox(out t_MapInfoConfigDataCli[] x, IDecoded o)
		{
			var d = o.UnboxArray();
			x = new t_MapInfoConfigDataCli[d.Length];
			for (var i = 0; i < d.Length; i++)
				Unbox_t_MapInfoConfigDataCli(out x[i], d[i]);
		}

		public static void Unbox_t_MapInfoConfigDataCli(out t_MapInfoConfigDataCli x, IDecoded o)
			=> Unbox(out x, o);
		public static void Unbox_t_MapInfoConfigDataCli(out t_MapInfoConfigDataCli[] x, IDecoded o)
			=> Unbox(out x, o);

		public static object Box(t_MapInfoConfigDataCli x)
		{
			// Must use the same five-position layout as the Unbox directly above, not the
			// seven-position layout of the full config.
			return new object[]{Box_t_AreaMapData(x.areas),Box_t_WorldMapData(x.worlds),Box_t_DungeonData(x.dungeons),Box_t_DungeonGroupData(x.dungeon_groups),Box_t_DungeonSchedule(x.dungeon_schedule)};
		}
		public static object Box(t_MapInfoConfigDataCli[] x)
		{
			// As with the other array Box methods, each record is boxed separately into its own
			// object[].
			return x.Select(y => Box_t_MapInfoConfigDataCli(y)).ToArray();
		}

		/// <summary>
		/// Named wrapper, so that the array Box above can call it for each element.
		/// </summary>
		public static object Box_t_MapInfoConfigDataCli(t_MapInfoConfigDataCli x)
			=> Box(x);
	}
}
