


/*
 * Declares plain data records for map, NPC group, dungeon, player appearance, warp and guild lobby
 * information, each made of public fields that can be turned into a byte array and back. Every
 * class has the same shape. Field initializers give non-null empty arrays, empty strings and fresh
 * id objects, and clear() puts values of the same kind back. Pack() passes the object to its
 * matching Boxers.Box_ method and returns what MsgPackEncoder.Encode makes of it. The static
 * Unpack() runs MsgPackDecoder.Decode and then the matching Boxers.Unbox_ method. Composite
 * records such as t_MapInfoConfigData and GmsvWarp hold the smaller ones as fields or arrays, and
 * no class has static fields.
 */
namespace SolteRex
{
	/// <summary>
	/// One entry of an NPC group: an NpcStatusId with a group id, two doubles and three ints.
	/// clear() restores exactly the values the field initializers give a new instance, so a cleared
	/// object and a new one carry the same data.
	/// </summary>
	public class t_NpcGroupDataOne
	{
		public NpcStatusId id = new NpcStatusId();
		public uint groupId;
		public double lottery;
		public double rareRate;
		public int correctLv;
		public int maxCount;

		/// <summary>
		/// Assigns a new NpcStatusId to the field instead of editing the current value in place;
		/// the numeric fields go back to zero.
		/// </summary>
		public void clear()
		{
			id = new NpcStatusId();
			groupId = 0;
			lottery = 0;
			rareRate = 0;
			correctLv = 0;
			maxCount = 0;
		}

		/// <summary>
		/// Serializes in two steps: Boxers.Box_t_NpcGroupDataOne turns this object into the form
		/// MsgPackEncoder.Encode takes, and the encoder's bytes are returned as they are. Each
		/// class below repeats this pattern with its own Box_ method.
		/// </summary>
		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_NpcGroupDataOne(this));
		}

		/// <summary>
		/// Reverses Pack. MsgPackDecoder.Decode parses the bytes first, then
		/// Boxers.Unbox_t_NpcGroupDataOne builds the object into tmp. Because tmp is an out
		/// argument, C# requires that method to assign it before returning normally. Any exception
		/// from decoding or unboxing reaches the caller unchanged, since there is no catch here.
		/// </summary>
		public static t_NpcGroupDataOne Unpack(byte[] bin)
		{
			t_NpcGroupDataOne tmp;
			Boxers.Unbox_t_NpcGroupDataOne(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// An NPC group: a uint id, its entries as an array of t_NpcGroupDataOne, and popMode as a
	/// byte, so it ranges from 0 to 255.
	/// </summary>
	public class t_NpcGroupData
	{
		public uint id;
		/// <summary>
		/// Starts as an empty array, not null, so a new or cleared group can be looped over and
		/// reports Length 0.
		/// </summary>
		public t_NpcGroupDataOne[] a_npc_data = new t_NpcGroupDataOne[0];
		public byte popMode;

		public void clear()
		{
			id = 0;
			// Assigns a new empty array instead of clearing elements, so an array taken earlier
			// from a_npc_data keeps its entries.
			a_npc_data = new t_NpcGroupDataOne[0];
			popMode = 0;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_NpcGroupData(this));
		}

		public static t_NpcGroupData Unpack(byte[] bin)
		{
			t_NpcGroupData tmp;
			Boxers.Unbox_t_NpcGroupData(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// Refers to NPC groups by bare uint ids rather than by holding t_NpcGroupData objects, so
	/// nothing in this class ties the two together.
	/// </summary>
	public class t_NpcGroupsetData
	{
		public uint id;
		public uint[] a_npc_group_id = new uint[0];

		public void clear()
		{
			id = 0;
			a_npc_group_id = new uint[0];
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_NpcGroupsetData(this));
		}

		public static t_NpcGroupsetData Unpack(byte[] bin)
		{
			t_NpcGroupsetData tmp;
			Boxers.Unbox_t_NpcGroupsetData(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// Pairs a uint stage number with a MapId; t_DungeonData keeps an array of these in
	/// fixed_stages.
	/// </summary>
	public class t_FixedStage
	{
		public uint stage;
		public MapId map_id = new MapId();

		public void clear()
		{
			stage = 0;
			map_id = new MapId();
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_FixedStage(this));
		}

		public static t_FixedStage Unpack(byte[] bin)
		{
			t_FixedStage tmp;
			Boxers.Unbox_t_FixedStage(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// Settings for one area map, mixing plain uints and bool flags with typed wrappers such as
	/// MapId, EffectId and ScriptId. Links to other records are held in two ways: area_id,
	/// needed_cleared_map_id and npc_groupset_id are bare uints, while next_map uses the MapId
	/// type.
	/// </summary>
	public class t_AreaMapData
	{
		public MapId id = new MapId();
		public uint area_id;
		public MapDataId data_id = new MapDataId();
		public uint needed_cleared_map_id;
		public uint stamina;
		public EffectId bgm_id = new EffectId();
		public uint place_no;
		public uint npc_groupset_id;
		public uint npc_base_level;
		public int npc_max_rare;
		/// <summary>
		/// Starts as an empty string rather than null, and clear() restores the same value.
		/// </summary>
		public string map_type = "";
		public uint max_player;
		public uint open_area;
		public MapId next_map = new MapId();
		public bool boss_map;
		public bool town_map;
		public bool lobby_map;
		public bool pvp_map;
		public bool always_enterable;
		public GuildPoint base_point = new GuildPoint();
		public MilliSeconds standard_time = new MilliSeconds();
		public uint icon_id;
		public ScriptId script_id = new ScriptId();
		public BattleUIWidgetSetId battle_ui_setid = new BattleUIWidgetSetId();
		/// <summary>
		/// A new instance holds the enum's zero value here, while clear() sets
		/// e_PvPRuleKind.NOT_PVP by name.
		/// </summary>
		public e_PvPRuleKind rule;
		public uint recommended_level;

		public void clear()
		{
			id = new MapId();
			area_id = 0;
			data_id = new MapDataId();
			needed_cleared_map_id = 0;
			stamina = 0;
			bgm_id = new EffectId();
			place_no = 0;
			npc_groupset_id = 0;
			npc_base_level = 0;
			npc_max_rare = 0;
			map_type = "";
			max_player = 0;
			open_area = 0;
			next_map = new MapId();
			boss_map = false;
			town_map = false;
			lobby_map = false;
			pvp_map = false;
			always_enterable = false;
			base_point = new GuildPoint();
			standard_time = new MilliSeconds();
			icon_id = 0;
			script_id = new ScriptId();
			battle_ui_setid = new BattleUIWidgetSetId();
			rule = e_PvPRuleKind.NOT_PVP;
			recommended_level = 0;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_AreaMapData(this));
		}

		public static t_AreaMapData Unpack(byte[] bin)
		{
			t_AreaMapData tmp;
			Boxers.Unbox_t_AreaMapData(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// A world map entry with an icon, a source area number and two position values. ui_position_x
	/// and ui_position_y are unsigned, so they cannot hold negative coordinates.
	/// </summary>
	public class t_WorldMapData
	{
		public uint id;
		public uint icon_id;
		public uint ui_position_x;
		public uint ui_position_y;
		public uint from_area_no;

		public void clear()
		{
			id = 0;
			icon_id = 0;
			ui_position_x = 0;
			ui_position_y = 0;
			from_area_no = 0;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_WorldMapData(this));
		}

		public static t_WorldMapData Unpack(byte[] bin)
		{
			t_WorldMapData tmp;
			Boxers.Unbox_t_WorldMapData(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// An id paired with a uint probability; t_DungeonData holds an array of these in
	/// treasure_box_groups.
	/// </summary>
	public class t_TreasureBoxGroupData
	{
		public uint id;
		public uint probability;

		public void clear()
		{
			id = 0;
			probability = 0;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_TreasureBoxGroupData(this));
		}

		public static t_TreasureBoxGroupData Unpack(byte[] bin)
		{
			t_TreasureBoxGroupData tmp;
			Boxers.Unbox_t_TreasureBoxGroupData(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// Dungeon definition combining typed ids, counts and doubles with three arrays: random_areas
	/// as strings, fixed_stages as t_FixedStage records and treasure_box_groups as
	/// t_TreasureBoxGroupData records. All three arrays start empty rather than null.
	/// </summary>
	public class t_DungeonData
	{
		public DungeonId id = new DungeonId();
		/// <summary>
		/// mode and difficulty are bytes, so each is limited to 0 to 255.
		/// </summary>
		public byte mode;
		public DungeonGroupId group_id = new DungeonGroupId();
		public MessageDataId name = new MessageDataId();
		public byte difficulty;
		public uint stamina;
		public bool clear_onetime;
		public bool supportable;
		public uint prerequisite_id;
		public uint prerequisite_id_stage;
		public ScriptId script_id = new ScriptId();
		public PickupRewardId pickupRewardId = new PickupRewardId();
		public uint stage_num;
		public uint npc_base_level;
		public double level_per_rank;
		public double level_per_map;
		public string[] random_areas = new string[0];
		public t_FixedStage[] fixed_stages = new t_FixedStage[0];
		public MapId last_map_id = new MapId();
		public t_TreasureBoxGroupData[] treasure_box_groups = new t_TreasureBoxGroupData[0];
		public bool allows_resurrection;
		public double resurrection_wait_time;
		public uint max_deaths;
		public uint wave_count;

		public void clear()
		{
			id = new DungeonId();
			mode = 0;
			group_id = new DungeonGroupId();
			name = new MessageDataId();
			difficulty = 0;
			stamina = 0;
			clear_onetime = false;
			supportable = false;
			prerequisite_id = 0;
			prerequisite_id_stage = 0;
			script_id = new ScriptId();
			pickupRewardId = new PickupRewardId();
			stage_num = 0;
			npc_base_level = 0;
			level_per_rank = 0;
			level_per_map = 0;
			// The three arrays are replaced with new empty ones. Elements of the old arrays, such
			// as t_FixedStage objects, are not cleared and stay as they were for anything still
			// holding them.
			random_areas = new string[0];
			fixed_stages = new t_FixedStage[0];
			last_map_id = new MapId();
			treasure_box_groups = new t_TreasureBoxGroupData[0];
			allows_resurrection = false;
			resurrection_wait_time = 0;
			max_deaths = 0;
			wave_count = 0;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_DungeonData(this));
		}

		public static t_DungeonData Unpack(byte[] bin)
		{
			t_DungeonData tmp;
			Boxers.Unbox_t_DungeonData(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// Data for a dungeon group: its id, a name as MessageDataId, a type enum and two strings that
	/// start empty.
	/// </summary>
	public class t_DungeonGroupData
	{
		public DungeonGroupId group_id = new DungeonGroupId();
		public MessageDataId name = new MessageDataId();
		public e_DungeonType type;
		public string image_url = "";
		public string info_url = "";

		public void clear()
		{
			group_id = new DungeonGroupId();
			name = new MessageDataId();
			// clear() names e_DungeonType.EVENT, whereas a new instance starts at the enum's zero
			// value.
			type = e_DungeonType.EVENT;
			image_url = "";
			info_url = "";
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_DungeonGroupData(this));
		}

		public static t_DungeonGroupData Unpack(byte[] bin)
		{
			t_DungeonGroupData tmp;
			Boxers.Unbox_t_DungeonGroupData(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// Time window for a dungeon group, with four OptionalServerTime values and one e_DayOfWeek.
	/// Each time field starts as a fresh OptionalServerTime rather than null.
	/// </summary>
	public class t_DungeonSchedule
	{
		public DungeonGroupId group_id = new DungeonGroupId();
		public OptionalServerTime startDay = new OptionalServerTime();
		public OptionalServerTime endDay = new OptionalServerTime();
		public e_DayOfWeek dayOfWeek;
		public OptionalServerTime startTime = new OptionalServerTime();
		public OptionalServerTime endTime = new OptionalServerTime();

		public void clear()
		{
			group_id = new DungeonGroupId();
			startDay = new OptionalServerTime();
			endDay = new OptionalServerTime();
			// Set to Sunday by name; the initializer leaves the zero value of e_DayOfWeek.
			dayOfWeek = e_DayOfWeek.Sunday;
			startTime = new OptionalServerTime();
			endTime = new OptionalServerTime();
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_DungeonSchedule(this));
		}

		public static t_DungeonSchedule Unpack(byte[] bin)
		{
			t_DungeonSchedule tmp;
			Boxers.Unbox_t_DungeonSchedule(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// Top-level container of map configuration: seven arrays, one per record kind, all starting
	/// empty. The arrays are independent of each other. Links between them, such as
	/// t_AreaMapData.npc_groupset_id and t_NpcGroupsetData.id, exist only as matching uint values.
	/// </summary>
	public class t_MapInfoConfigData
	{
		public t_AreaMapData[] areas = new t_AreaMapData[0];
		public t_NpcGroupsetData[] npc_group_sets = new t_NpcGroupsetData[0];
		public t_NpcGroupData[] npc_groups = new t_NpcGroupData[0];
		public t_WorldMapData[] worlds = new t_WorldMapData[0];
		public t_DungeonData[] dungeons = new t_DungeonData[0];
		public t_DungeonGroupData[] dungeon_groups = new t_DungeonGroupData[0];
		public t_DungeonSchedule[] dungeon_schedule = new t_DungeonSchedule[0];

		public void clear()
		{
			areas = new t_AreaMapData[0];
			npc_group_sets = new t_NpcGroupsetData[0];
			npc_groups = new t_NpcGroupData[0];
			worlds = new t_WorldMapData[0];
			dungeons = new t_DungeonData[0];
			dungeon_groups = new t_DungeonGroupData[0];
			dungeon_schedule = new t_DungeonSchedule[0];
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_MapInfoConfigData(this));
		}

		public static t_MapInfoConfigData Unpack(byte[] bin)
		{
			t_MapInfoConfigData tmp;
			Boxers.Unbox_t_MapInfoConfigData(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// Holds five of the seven arrays of t_MapInfoConfigData, leaving out npc_group_sets and
	/// npc_groups, and packs through its own Box_ and Unbox_ methods.
	/// </summary>
	public class t_MapInfoConfigDataCli
	{
		public t_AreaMapData[] areas = new t_AreaMapData[0];
		public t_WorldMapData[] worlds = new t_WorldMapData[0];
		public t_DungeonData[] dungeons = new t_DungeonData[0];
		public t_DungeonGroupData[] dungeon_groups = new t_DungeonGroupData[0];
		public t_DungeonSchedule[] dungeon_schedule = new t_DungeonSchedule[0];
		/// <summary>
		/// Returns the areas array of the argument, not of this instance. It hands back that same
		/// array, so changes made through the result show up in data.areas. A null argument throws
		/// NullReferenceException.
		/// </summary>
		public t_AreaMapData[] register_datas(t_MapInfoConfigDataCli data) { return data.areas; }

		public void clear()
		{
			areas = new t_AreaMapData[0];
			worlds = new t_WorldMapData[0];
			dungeons = new t_DungeonData[0];
			dungeon_groups = new t_DungeonGroupData[0];
			dungeon_schedule = new t_DungeonSchedule[0];
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_MapInfoConfigDataCli(this));
		}

		public static t_MapInfoConfigDataCli Unpack(byte[] bin)
		{
			t_MapInfoConfigDataCli tmp;
			Boxers.Unbox_t_MapInfoConfigDataCli(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// Appearance choices held as four bytes, each limited to 0 to 255.
	/// </summary>
	public class t_PlayerStyle
	{
		public byte m_sex;
		public byte m_hairStyleIndex;
		public byte m_hairColorIndex;
		public byte m_skinColorIndex;

		public void clear()
		{
			m_sex = 0;
			m_hairStyleIndex = 0;
			m_hairColorIndex = 0;
			m_skinColorIndex = 0;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_PlayerStyle(this));
		}

		public static t_PlayerStyle Unpack(byte[] bin)
		{
			t_PlayerStyle tmp;
			Boxers.Unbox_t_PlayerStyle(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// Five ItemSrcId slots, one per body part; t_PlayerShowingEquipment repeats these fields and
	/// adds an EffectId.
	/// </summary>
	public class t_PlayerMainEquipment
	{
		public ItemSrcId m_headItemSrcId = new ItemSrcId();
		public ItemSrcId m_upperBodyItemSrcId = new ItemSrcId();
		public ItemSrcId m_leftHandItemSrcId = new ItemSrcId();
		public ItemSrcId m_rightHandItemSrcId = new ItemSrcId();
		public ItemSrcId m_lowerBodyItemSrcId = new ItemSrcId();

		public void clear()
		{
			m_headItemSrcId = new ItemSrcId();
			m_upperBodyItemSrcId = new ItemSrcId();
			m_leftHandItemSrcId = new ItemSrcId();
			m_rightHandItemSrcId = new ItemSrcId();
			m_lowerBodyItemSrcId = new ItemSrcId();
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_PlayerMainEquipment(this));
		}

		public static t_PlayerMainEquipment Unpack(byte[] bin)
		{
			t_PlayerMainEquipment tmp;
			Boxers.Unbox_t_PlayerMainEquipment(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	public class t_PlayerShowingEquipment
	{
		public ItemSrcId m_headItemSrcId = new ItemSrcId();
		public ItemSrcId m_upperBodyItemSrcId = new ItemSrcId();
		public ItemSrcId m_leftHandItemSrcId = new ItemSrcId();
		public ItemSrcId m_rightHandItemSrcId = new ItemSrcId();
		public ItemSrcId m_lowerBodyItemSrcId = new ItemSrcId();
		/// <summary>
		/// The one field this class has beyond those of t_PlayerMainEquipment; clear() resets it
		/// along with the five item slots.
		/// </summary>
		public EffectId m_evoEquipmentEffectId = new EffectId();

		public void clear()
		{
			m_headItemSrcId = new ItemSrcId();
			m_upperBodyItemSrcId = new ItemSrcId();
			m_leftHandItemSrcId = new ItemSrcId();
			m_rightHandItemSrcId = new ItemSrcId();
			m_lowerBodyItemSrcId = new ItemSrcId();
			m_evoEquipmentEffectId = new EffectId();
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_PlayerShowingEquipment(this));
		}

		public static t_PlayerShowingEquipment Unpack(byte[] bin)
		{
			t_PlayerShowingEquipment tmp;
			Boxers.Unbox_t_PlayerShowingEquipment(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// Position data for a warp: two floor identifiers, a ServerTime, a GameNo, a short angle
	/// ranging from -32768 to 32767, and float x and y.
	/// </summary>
	public class t_CharWarp
	{
		public FloorUID m_floorUID = new FloorUID();
		public MapId m_floorId = new MapId();
		public ServerTime m_serverTime = new ServerTime();
		public GameNo m_gmsvNo = new GameNo();
		public short m_angle;
		public float m_x;
		public float m_y;

		public void clear()
		{
			m_floorUID = new FloorUID();
			m_floorId = new MapId();
			m_serverTime = new ServerTime();
			m_gmsvNo = new GameNo();
			m_angle = 0;
			m_x = 0;
			m_y = 0;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_CharWarp(this));
		}

		public static t_CharWarp Unpack(byte[] bin)
		{
			t_CharWarp tmp;
			Boxers.Unbox_t_CharWarp(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// Pairs a t_Barricade with a status stored as sbyte, so the status holds -128 to 127; clear()
	/// sets it to 0 and assigns a new t_Barricade.
	/// </summary>
	public class t_BarricadeInfo
	{
		public t_Barricade m_barricade = new t_Barricade();
		public sbyte m_eBarricadeStatus;

		public void clear()
		{
			m_barricade = new t_Barricade();
			m_eBarricadeStatus = 0;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_BarricadeInfo(this));
		}

		public static t_BarricadeInfo Unpack(byte[] bin)
		{
			t_BarricadeInfo tmp;
			Boxers.Unbox_t_BarricadeInfo(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// Names one character by CharacterUID; clear() assigns a fresh CharacterUID.
	/// </summary>
	public class GmsvInterserverWarp
	{
		public CharacterUID whom = new CharacterUID();

		public void clear()
		{
			whom = new CharacterUID();
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_GmsvInterserverWarp(this));
		}

		public static GmsvInterserverWarp Unpack(byte[] bin)
		{
			GmsvInterserverWarp tmp;
			Boxers.Unbox_GmsvInterserverWarp(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// Full warp record: one t_CharWarp, two arrays, dungeon ids and two flags. Both arrays start
	/// empty, and clear() replaces them with new empty arrays rather than emptying the old ones.
	/// </summary>
	public class GmsvWarp
	{
		/// <summary>
		/// Starts as a new t_CharWarp, so its fields can be read on a fresh GmsvWarp without a null
		/// check.
		/// </summary>
		public t_CharWarp m_charWarp = new t_CharWarp();
		public t_BarricadeInfo[] m_aBarricadeInfo = new t_BarricadeInfo[0];
		public t_TeamSpecificGrid[] m_aTeamSpecificGridInfo = new t_TeamSpecificGrid[0];
		public uint m_missionOccuredId;
		public DungeonId m_dungeonId = new DungeonId();
		public DungeonStage m_dungeonStage = new DungeonStage();
		public bool m_isWatchMap;
		public bool m_isGeneratedRaidBattle;

		public void clear()
		{
			m_charWarp = new t_CharWarp();
			m_aBarricadeInfo = new t_BarricadeInfo[0];
			m_aTeamSpecificGridInfo = new t_TeamSpecificGrid[0];
			m_missionOccuredId = 0;
			m_dungeonId = new DungeonId();
			m_dungeonStage = new DungeonStage();
			m_isWatchMap = false;
			m_isGeneratedRaidBattle = false;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_GmsvWarp(this));
		}

		public static GmsvWarp Unpack(byte[] bin)
		{
			GmsvWarp tmp;
			Boxers.Unbox_GmsvWarp(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// Carries one bool, which is false both after construction and after clear().
	/// </summary>
	public class GmsvFinishWarp
	{
		public bool m_success;

		public void clear()
		{
			m_success = false;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_GmsvFinishWarp(this));
		}

		public static GmsvFinishWarp Unpack(byte[] bin)
		{
			GmsvFinishWarp tmp;
			Boxers.Unbox_GmsvFinishWarp(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// A FloorUID plus a watching flag, both reset by clear().
	/// </summary>
	public class GmsvRequestPreloadData
	{
		public FloorUID m_floorUID = new FloorUID();
		public bool m_isWatching;

		public void clear()
		{
			m_floorUID = new FloorUID();
			m_isWatching = false;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestPreloadData(this));
		}

		public static GmsvRequestPreloadData Unpack(byte[] bin)
		{
			GmsvRequestPreloadData tmp;
			Boxers.Unbox_GmsvRequestPreloadData(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// Preload lists of item sources, uint model ids, NPC shape ids and weapon types, plus one
	/// e_Sex value. All four arrays start empty.
	/// </summary>
	public class GmsvPreloadData
	{
		public ItemSrcId[] m_itemSrcIds = new ItemSrcId[0];
		public e_Sex m_playersSex;
		public uint[] m_modelIds = new uint[0];
		public CharShapeId[] m_npcShapeIds = new CharShapeId[0];
		public e_WeaponType[] m_allWeaponTypes = new e_WeaponType[0];

		public void clear()
		{
			m_itemSrcIds = new ItemSrcId[0];
			// clear() picks e_Sex.Male by name; a new instance starts at the enum's zero value.
			m_playersSex = e_Sex.Male;
			m_modelIds = new uint[0];
			m_npcShapeIds = new CharShapeId[0];
			m_allWeaponTypes = new e_WeaponType[0];
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_GmsvPreloadData(this));
		}

		public static GmsvPreloadData Unpack(byte[] bin)
		{
			GmsvPreloadData tmp;
			Boxers.Unbox_GmsvPreloadData(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// Two uints, an occurrence id and a trigger state value, both zero after clear().
	/// </summary>
	public class GmsvOccur
	{
		public uint m_occuredId;
		public uint m_triggerStateFlag;

		public void clear()
		{
			m_occuredId = 0;
			m_triggerStateFlag = 0;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_GmsvOccur(this));
		}

		public static GmsvOccur Unpack(byte[] bin)
		{
			GmsvOccur tmp;
			Boxers.Unbox_GmsvOccur(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// Member count and limit as uints; nothing in this class keeps m_memberCount at or below
	/// m_limitCount.
	/// </summary>
	public class t_GuildLobbyInfo
	{
		public uint m_memberCount;
		public uint m_limitCount;

		public void clear()
		{
			m_memberCount = 0;
			m_limitCount = 0;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_GuildLobbyInfo(this));
		}

		public static t_GuildLobbyInfo Unpack(byte[] bin)
		{
			t_GuildLobbyInfo tmp;
			Boxers.Unbox_t_GuildLobbyInfo(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// One lobby member: a CharacterUID, a MapId, a status enum and a leader flag.
	/// </summary>
	public class t_LobbyMember
	{
		public CharacterUID m_cuid = new CharacterUID();
		public MapId m_bestArrivalMapId = new MapId();
		public e_LobbyMemberStatus m_status;
		public bool leader;

		public void clear()
		{
			m_cuid = new CharacterUID();
			m_bestArrivalMapId = new MapId();
			// Sets NotReady by name; construction leaves the enum's zero value.
			m_status = e_LobbyMemberStatus.NotReady;
			leader = false;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_LobbyMember(this));
		}

		public static t_LobbyMember Unpack(byte[] bin)
		{
			t_LobbyMember tmp;
			Boxers.Unbox_t_LobbyMember(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// A destination as a MapId and a DungeonId; several lobby records below hold one of these as a
	/// single field.
	/// </summary>
	public class t_LobbyDestination
	{
		public MapId m_mapId = new MapId();
		public DungeonId m_dungeonId = new DungeonId();

		public void clear()
		{
			m_mapId = new MapId();
			m_dungeonId = new DungeonId();
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_LobbyDestination(this));
		}

		public static t_LobbyDestination Unpack(byte[] bin)
		{
			t_LobbyDestination tmp;
			Boxers.Unbox_t_LobbyDestination(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// Has no fields, so it carries no data of its own, yet Pack still goes through
	/// Boxers.Box_GmsvGuildLobbiesInfoRequest like every other class.
	/// </summary>
	public class GmsvGuildLobbiesInfoRequest
	{
		/// <summary>
		/// Empty because there is nothing to reset.
		/// </summary>
		public void clear()
		{
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_GmsvGuildLobbiesInfoRequest(this));
		}

		public static GmsvGuildLobbiesInfoRequest Unpack(byte[] bin)
		{
			GmsvGuildLobbiesInfoRequest tmp;
			Boxers.Unbox_GmsvGuildLobbiesInfoRequest(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// A result enum plus an array of t_GuildLobbyInfo that starts empty.
	/// </summary>
	public class GmsvGuildLobbiesInfoReply
	{
		public e_GuildLobbiesInfoRequestResult m_result;
		public t_GuildLobbyInfo[] m_guildLobbiesInfo = new t_GuildLobbyInfo[0];

		public void clear()
		{
			// Reset to Success by name; a new instance starts at the enum's zero value.
			m_result = e_GuildLobbiesInfoRequestResult.Success;
			m_guildLobbiesInfo = new t_GuildLobbyInfo[0];
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_GmsvGuildLobbiesInfoReply(this));
		}

		public static GmsvGuildLobbiesInfoReply Unpack(byte[] bin)
		{
			GmsvGuildLobbiesInfoReply tmp;
			Boxers.Unbox_GmsvGuildLobbiesInfoReply(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	public class GmsvGuildLobbyEntryRequest
	{
		public uint m_lobbyIndex;

		public void clear()
		{
			m_lobbyIndex = 0;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_GmsvGuildLobbyEntryRequest(this));
		}

		public static GmsvGuildLobbyEntryRequest Unpack(byte[] bin)
		{
			GmsvGuildLobbyEntryRequest tmp;
			Boxers.Unbox_GmsvGuildLobbyEntryRequest(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// A reason enum, a ServerTime and a CharacterUID. clear() sets m_reason to
	/// e_MatchingResult.Success by name and assigns fresh objects to the other two fields.
	/// </summary>
	public class GmsvGuildLobbyEntryFailure
	{
		public e_MatchingResult m_reason;
		public ServerTime m_kickedRemainingTime = new ServerTime();
		public CharacterUID m_leaderCUID = new CharacterUID();

		public void clear()
		{
			m_reason = e_MatchingResult.Success;
			m_kickedRemainingTime = new ServerTime();
			m_leaderCUID = new CharacterUID();
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_GmsvGuildLobbyEntryFailure(this));
		}

		public static GmsvGuildLobbyEntryFailure Unpack(byte[] bin)
		{
			GmsvGuildLobbyEntryFailure tmp;
			Boxers.Unbox_GmsvGuildLobbyEntryFailure(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// Wraps a single t_LobbyDestination. GmsvGuildLobbyDestinationSelect has the same field, but
	/// each class packs through a different Boxers method.
	/// </summary>
	public class GmsvHaveNeedfulStaminaOfSelectedDestination
	{
		public t_LobbyDestination m_destination = new t_LobbyDestination();

		public void clear()
		{
			m_destination = new t_LobbyDestination();
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_GmsvHaveNeedfulStaminaOfSelectedDestination(this));
		}

		public static GmsvHaveNeedfulStaminaOfSelectedDestination Unpack(byte[] bin)
		{
			GmsvHaveNeedfulStaminaOfSelectedDestination tmp;
			Boxers.Unbox_GmsvHaveNeedfulStaminaOfSelectedDestination(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// Same three fields as GmsvGuildLobbyDestinationSelectPvP: a PvPContestUID, a PvPScheduleId
	/// and a MapId, each replaced with a new object by clear().
	/// </summary>
	public class GmsvHaveNeedfulStaminaOfSelectedDestinationPvP
	{
		public PvPContestUID m_uid = new PvPContestUID();
		public PvPScheduleId m_id = new PvPScheduleId();
		public MapId m_mapId = new MapId();

		public void clear()
		{
			m_uid = new PvPContestUID();
			m_id = new PvPScheduleId();
			m_mapId = new MapId();
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_GmsvHaveNeedfulStaminaOfSelectedDestinationPvP(this));
		}

		public static GmsvHaveNeedfulStaminaOfSelectedDestinationPvP Unpack(byte[] bin)
		{
			GmsvHaveNeedfulStaminaOfSelectedDestinationPvP tmp;
			Boxers.Unbox_GmsvHaveNeedfulStaminaOfSelectedDestinationPvP(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	public class GmsvGuildLobbyDestinationSelect
	{
		public t_LobbyDestination m_destination = new t_LobbyDestination();

		public void clear()
		{
			m_destination = new t_LobbyDestination();
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_GmsvGuildLobbyDestinationSelect(this));
		}

		public static GmsvGuildLobbyDestinationSelect Unpack(byte[] bin)
		{
			GmsvGuildLobbyDestinationSelect tmp;
			Boxers.Unbox_GmsvGuildLobbyDestinationSelect(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	public class GmsvGuildLobbyDestinationSelectPvP
	{
		public PvPContestUID m_uid = new PvPContestUID();
		public PvPScheduleId m_id = new PvPScheduleId();
		public MapId m_mapId = new MapId();

		public void clear()
		{
			m_uid = new PvPContestUID();
			m_id = new PvPScheduleId();
			m_mapId = new MapId();
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_GmsvGuildLobbyDestinationSelectPvP(this));
		}

		public static GmsvGuildLobbyDestinationSelectPvP Unpack(byte[] bin)
		{
			GmsvGuildLobbyDestinationSelectPvP tmp;
			Boxers.Unbox_GmsvGuildLobbyDestinationSelectPvP(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// A bool result paired with a t_LobbyDestination; clear() sets false and a new destination.
	/// </summary>
	public class GmsvGuildLobbyDestinationSelectResult
	{
		public bool m_result;
		public t_LobbyDestination m_destination = new t_LobbyDestination();

		public void clear()
		{
			m_result = false;
			m_destination = new t_LobbyDestination();
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_GmsvGuildLobbyDestinationSelectResult(this));
		}

		public static GmsvGuildLobbyDestinationSelectResult Unpack(byte[] bin)
		{
			GmsvGuildLobbyDestinationSelectResult tmp;
			Boxers.Unbox_GmsvGuildLobbyDestinationSelectResult(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
	/// <summary>
	/// A destination plus a caution flag; clear() assigns a new empty destination and false.
	/// </summary>
	public class GmsvConfirmDestinationAtGuildLobby
	{
		public t_LobbyDestination m_destination = new t_LobbyDestination();
		public bool showCautionDialog;

		public void clear()
		{
			m_destination = new t_LobbyDestination();
			showCautionDialog = false;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_GmsvConfirmDestinationAtGuildLobby(this));
		}

		/// <summary>
		/// Like every Unpack here, builds a new object from the bytes instead of filling an
		/// existing one, so a caller that wants to reuse an instance must replace it with the
		/// result.
		/// </summary>
		public static GmsvConfirmDestinationAtGuildLobby Unpack(byte[] bin)
		{
			GmsvConfirmDestinationAtGuildLobby tmp;
			Boxers.Unbox_GmsvConfirmDestinationAtGuildLobby(out tmp, MsgPackDecoder.Decode(bin));
			return tmp;
		}
	}
}
