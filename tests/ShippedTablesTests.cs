using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using SolteRex;
using Xunit;

// Job M6: the master-data tables that ship in 003_Inventory/AssetBundles, in the form the loaders
// unpack (one folder a bundle, one file an asset: "<asset>.CSerializableScript" holds the packed
// table, ".bytes"/".txt"/".json" files are text assets). Most tables are empty; the start reads the
// messages, the common parameters, the experience table and the town map.
// The test checks the shipped files against these definitions; WRITE_TABLES=1 rewrites them.
public class ShippedTablesTests
{
	[Fact]
	public void M6_ShippedTablesAreTheseDefinitions()
	{
		var root = AssetBundlesFolder();
		var write = Environment.GetEnvironmentVariable("WRITE_TABLES") == "1";
		foreach (var (path, data) in ShippedTables.All())
		{
			var file = Path.Combine(root, path);
			if (write)
			{
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				File.WriteAllBytes(file, data);
			}
			Assert.True(File.Exists(file), "missing " + path);
			Assert.True(data.SequenceEqual(File.ReadAllBytes(file)), "differs from its definition: " + path);
		}
	}

	// The source folder (not the copy beside the test program), beside this source file's folder.
	static string AssetBundlesFolder([CallerFilePath] string source = "")
	{
		return Path.Combine(Path.GetDirectoryName(source), "..", "003_Inventory", "AssetBundles");
	}
}

public static class ShippedTables
{
	/// <summary>The town the game server stand-in warps a new character to.</summary>
	public const uint TownMapId = 1;

	public static readonly Dictionary<(string Sheet, uint Upper, uint Middle, uint Lower), string> Messages = new Dictionary<(string, uint, uint, uint), string>
	{
		{ ("SYSM", 1, 0, 10), "OK" },
		{ ("SYSM", 5, 1, 14), "通信がタイムアウトしました。" },
		{ ("SYSM", 5, 1, 15), "通信がタイムアウトしました。タイトルに戻ります。" },
		{ ("SYSM", 133, 0, 21), "通信エラーが発生しました。" },
		{ ("SYS2", 18, 2, 12), "通信エラーが発生しました。再度お試しください。" },
		{ ("AREA", 0, 0, TownMapId), "はじまりの街" },
		// The PvP contest ranking (PvPRankingRankList, PvPRankingRankListItem).
		{ ("PVP_", 4, 3, 0), "{0}位" },
		{ ("PVP_", 4, 3, 4), "自分の順位" },
		{ ("PVP_", 4, 3, 5), "トップ" },
		{ ("PVP_", 4, 3, 6), "{0}/{1}/{2}～{3}/{4}/{5}" },
		{ ("PVP_", 4, 3, 7), "圏外" },
		{ ("PVP_", 4, 3, 8), "不明なキャラクター" },
		{ ("GILD", 1, 8, 4), "{0}位" },
		// The battle field's HUD text (its TEXT widget's format).
		{ ("UI__", 1, 0, 1), "残り{0}体" },
	};

	public static IEnumerable<(string Path, byte[] Data)> All()
	{
		yield return Script("001_000_00001/MessageData", MessageData().Pack());
		yield return Script("CommonParameterLoader/CommonParameter", CommonParameters().Pack());
		yield return Script("ExpTableLoader/ExpTable", ExpTable().Pack());
		yield return Script("AreaMapData/AreaMapDataCli", AreaMap().Pack());
		// Read from Resources, beside the bundles.
		yield return ("../Resources/Source/Global/CharShapeSrcAggregate/CharShapeSrcAggregate.bytes", CharShapes().Pack());

		yield return Script("AudioLoader/SoundParam", Sounds().Pack());
		yield return Script("BattleUIDataLoader/BattleUIData", BattleUI().Pack());
		yield return Text("BillboardEffectLoader/README.txt", "No billboard effects: this bundle holds one packed t_BillboardEffectData per effect.");
		yield return Script("GlobalDataInbin/DungeonDocking", new t_CameraEffectDatas().Pack());
		yield return Script("GlobalDataInbin/ClassStatusSrcDatas", new t_ClassStatusSrcDataHeader().Pack());
		yield return Script("GlobalDataInbin/GlobalCoinDatas", new CoinSourceTable().Pack());
		yield return Script("CombinationAttack/header", Combinations().Pack());
		yield return Script("CommodityIcon/CommodityIconHeader", new t_CommodityDisplayDataHeader().Pack());
		yield return Script("EvoFusionSourceLoader/EvoFusionSource", new EvoFusionSourceData().Pack());
		yield return Script("GachaDataLoader/GachaUrls", new GachaUrlsList().Pack());
		yield return Script("asset_gacha/gacha_direction_header", new t_GachaDirectionHeader().Pack());
		yield return Script("asset_gem/gem_source_table", new GemSourceTable().Pack());
		yield return Script("asset_menu/guide_data_table", GuideData().Pack());
		yield return Script("asset_guild/guild_setting_tag_data_list", new t_GuildSettingTagDataList().Pack());
		// The base shape's skeleton: its bones and the name plate's point above the head, as the model's bundle holds them.
		yield return Text(Skeleton + "/" + Skeleton + ".bone.GameObject", string.Join("\n", new[] { "Root_T/Root_S/Hip/Wast/Chst/Neck/Head/Head_gage",
			"Root_T/Root_S/Hip/Wast/Chst/L_Shol/L_Uarm/L_Darm/L_Hand/L_Wep", "Root_T/Root_S/Hip/Wast/Chst/R_Shol/R_Uarm/R_Darm/R_Hand/R_Wep",
			"Root_T/Root_S/Hip/L_Uleg/L_Dleg/L_Foot", "Root_T/Root_S/Hip/R_Uleg/R_Dleg/R_Foot" }));
		yield return Text("icon_data/README.txt", "No icons: this bundle holds the CIconData atlases.");
		// The skill icons: one atlas holding the skill slot frames (normal, bonus) that the action buttons show.
		yield return Text("icon_data/Skill.CIconData", "{\"m_texIcons\":[{\"width\":128,\"height\":64}],\"m_cIconData\":[" + string.Join(",", new[] { "0", "0.5" }.Select((x, i) =>
			"{\"iconId\":" + new MulId(110, 0, (uint)i).Value + ",\"uv\":{\"x\":" + x + ",\"y\":0,\"width\":0.5,\"height\":1},\"textureIndex\":0}")) + "]}");
		// The item icons: one atlas, which the dropped items' billboards draw from (an item without an icon of its own takes its first place).
		yield return Text("icon_data/Item.CIconData", "{\"m_texIcons\":[{\"width\":64,\"height\":64}],\"m_cIconData\":[]}");
		yield return ("iconsize_data/iconsize.CIconData", new byte[0]);
		// The town's map: its size and grid (nothing set), no parts; the model every map preloads, without a mesh.
		yield return Text(new MapDataId(TownMapId) + "/map.CMapDataBase", "{\"m_mapDataId\":" + TownMapId + ",\"m_width\":64,\"m_height\":64,\"m_aGridInfo\":\"" + Convert.ToBase64String(new byte[64 * 64]) + "\"}");
		yield return Text(new MulId(1, 0, 10950) + "/README.txt", "No mesh: the model that every map preloads.");
		yield return Script("item_const_data/item_const_data", new t_ItemConstSrcDataHeader().Pack());
		yield return Script("item_data/item_data", Items().Pack());
		yield return Script("MagicEffectLoader/MagicEffect", new t_MagicEffectCliHeader().Pack());
		yield return Script("MissionDataLoader/MissionData", new t_MissionSrcDataHeader().Pack());
		yield return Script("ModelEffectLoader/ModelEffect", new t_ModelEffectHeader().Pack());
		yield return Script("NaviLoader/Navi", new t_NaviDataHeaderCli().Pack());
		yield return Script("ParticleEffectLoader/ParticleEffect", new t_ParticleEffectHeader().Pack());
		yield return ("PlayerStatusLoader/PlayerStatus.bytes", new t_PlayerStatusTableHeader().Pack());
		yield return Text("PvPScheduleLoader/PvPSchedule.txt", Convert.ToBase64String(new PvPScheduleDataCli().Pack()));
		yield return ("QuestDataLoader/QuestData.bytes", new CQuestDataHeaderCli().Pack());
		yield return Script("SystemSe/RaidAchievementSourceTable", new RaidAchievementSourceTable().Pack());
		yield return Script("001_000_00016/RaidKeySource", new RaidKeySourceTable().Pack());
		yield return Script("001_000_00017/RaidSeason", new RaidSeasonDataTable().Pack());
		yield return Script("001_000_00018/RaidSettings", new RaidSettingValues().Pack());
		yield return Script("AssetBundle/RewardData.unity3d/RewardDataCliTable", new t_RewardData().Pack());
		yield return Script("AssetBundle/SkillSrcData.unity3d/SkillSrcDataTable", Skills().Pack());
		yield return Script("AssetBundle/SkillTreeTables.unity3d/ListOfClasses", MsgPackEncoder.Encode(Boxers.Box_e_Class(new[] { e_Class.Fighter })));
		yield return Script("AssetBundle/SkillTreeTables.unity3d/VanilaClassTable", FighterTree().Pack());
		yield return Script("AssetBundle/SocketRateTable.unity3d/SocketRateCliTable", new SocketRateTable().Pack());
		yield return Script("AssetBundle/tipsdata.unity3d/TipsDataTable", new t_TipsDataHeaderCli().Pack());
		yield return Text("balanceTreasureBoxSetting/TreasureBoxSetting.json", "{}");
		yield return Text("balanceUITextureData/README.txt", "No UI textures: this bundle holds the CUITextureData sets.");
	}

	public static t_MessageDataHeader MessageData()
	{
		return new t_MessageDataHeader
		{
			m_aData = new[]
			{
				new t_MessageData
				{
					m_locale = "ja",
					m_aSheet = Messages.GroupBy(m => m.Key.Sheet).Select(g => new t_MessageDataSheet
					{
						m_type = new MessageDataSheetName(g.Key),
						m_aContents = g.Select(m => new t_MessageDataOne
						{
							m_id = new MessageDataId(m.Key.Upper, m.Key.Middle, m.Key.Lower),
							m_value = m.Value,
						}).ToArray(),
					}).ToArray(),
				},
			},
		};
	}

	/// <summary>
	/// Entry i of each list is parameter i of its kind: floats 1 (rates and scales), ints 0 except the
	/// reconnection time limit, the guild message board's length (its text box's 120), the level cap and the chat log's
	/// length, colours white, ids zero.
	/// </summary>
	public static t_CommonParameterCli CommonParameters()
	{
		var ints = new int[Count<e_CommonParameter_Int>()];
		ints[(int)e_CommonParameter_Int.RECONNECT_LIMIT_SECONDS] = 60;
		ints[(int)e_CommonParameter_Int.GUILD_MESSAGEBOARD_MESSAGE_LEN_MAX] = 120;
		// Experience is kept below the last level of the experience table.
		ints[(int)e_CommonParameter_Int.LEVEL_CAP] = 99;
		ints[(int)e_CommonParameter_Int.CHAT_ROOM_LOG_KEEP_NUMBER] = 100;
		return new t_CommonParameterCli
		{
			FloatParameters = Enumerable.Repeat(1.0, Count<e_CommonParameter_Float>()).ToArray(),
			IntParameters = ints,
			ColorParameters = Enumerable.Range(0, Count<e_CommonParameter_Color>()).Select(_ => new t_CommonParameterColor { r = 1, g = 1, b = 1, a = 1 }).ToArray(),
			MulIdParameters = new uint[Count<e_CommonParameter_MulId>()],
		};
	}

	/// <summary>Levels 1 to 99; the experience to the next level is 100 times the level.</summary>
	public static t_ExpTableHeader ExpTable()
	{
		return new t_ExpTableHeader
		{
			m_aData = Enumerable.Range(1, 99).Select(lv => new t_ExpTableOne { m_lv = new CharacterLevel((uint)lv), m_exp = (uint)(100 * lv) }).ToArray(),
		};
	}

	/// <summary>The skeleton model of the base shape.</summary>
	public static readonly MulId Skeleton = new MulId(2, 0, 1);

	/// <summary>One base shape (id 1, the skeleton above) for both sexes and every class; one hair style, hair colour and skin colour.</summary>
	public static CharShapeSrcAggregate CharShapes()
	{
		var id = new CharShapeId(1);
		return new CharShapeSrcAggregate
		{
			m_charShapeList = new[] { new CharShapeSrcItem { m_id = id, m_tCharShape = new t_CharShape { m_hierarchyId = Skeleton.Value, m_heightScale = 1 } } },
			// As many styles and colours as the creation screen's class looks pick (hair style 3, hair colour 10, skin 2).
			m_hairStyleMList = Enumerable.Range(0, 4).Select(_ => new HairStyle()).ToArray(),
			m_hairStyleFList = Enumerable.Range(0, 4).Select(_ => new HairStyle()).ToArray(),
			m_hairColorList = Enumerable.Range(0, 11).Select(_ => new HairColor()).ToArray(),
			m_skinColorList = Enumerable.Range(0, 3).Select(_ => new SkinColor()).ToArray(),
			m_sexMap = new[] { new DisplayingSexShape { m_val = 0, m_id = id }, new DisplayingSexShape { m_val = 1, m_id = id } },
			m_playerClassMap = Enumerable.Range(0, 5).Select(c => new DisplayingClassShape { m_val = (sbyte)c, m_id = id }).ToArray(),
		};
	}

	/// <summary>The town's theme, the one sound: resident, looping, its clip not shipped.</summary>
	public static readonly EffectId TownTheme = new EffectId(TownMapId);

	public static t_SoundParamHeader Sounds()
	{
		return new t_SoundParamHeader { soundParams = new[] { new t_SoundParam { id = TownTheme, sourceId = TownTheme, resident = true, loop = true, volume = 1, pitch = 1 },
			ResultSe(new EffectId(1, 7, 4)), ResultSe(new EffectId(1, 3, 1)) } };
	}

	// The sounds the result windows play as they open (AudioLoader: ShowResultWindow, ShowResultWindow_add).
	static t_SoundParam ResultSe(EffectId id)
	{
		return new t_SoundParam { id = id, sourceId = id, resident = true, volume = 1, pitch = 1 };
	}

	/// <summary>The guide's kinds, each its own priority (its order), so that several can be listed at once.</summary>
	public static t_GuideDataList GuideData()
	{
		return new t_GuideDataList { data = Enum.GetValues<e_GuideKind>().Select(k => new t_GuideData { kind = (int)k, priority = (int)k }).ToArray() };
	}

	/// <summary>The battle field's map, its battle UI set and the value its one widget (a TEXT) shows: the monsters left.</summary>
	public const uint BattleMapId = 2;
	public static readonly BattleUIWidgetSetId BattleUISet = new BattleUIWidgetSetId(1);
	public static readonly BattleUIValueId MonstersLeft = new BattleUIValueId(1);

	public static BattleUIData BattleUI()
	{
		var text = new BattleUIWidget { id = new BattleUIWidgetId(1), widgetType = e_BattleUIWidgetType.TEXT, anchorType = e_BattleUIAnchorType.Top, size = new t_Vector3 { x = 24 }, args = new[] { new MulId(1, 0, 1).ToString() } };
		return new BattleUIData { widgetData = new[] { text }, widgetSetData = new[] { new BattleUIWidgetSet { setId = BattleUISet, binds = new[] { new BattleUIWidgetValueBind { widgetId = text.id, values = new[] { MonstersLeft } } } } } };
	}

	/// <summary>Two areas: the town and a battle field; no dungeons.</summary>
	public static t_MapInfoConfigDataCli AreaMap()
	{
		return new t_MapInfoConfigDataCli
		{
			areas = new[]
			{
				new t_AreaMapData
				{
					id = new MapId(TownMapId),
					area_id = 1,
					data_id = new MapDataId(TownMapId),
					map_type = "Town",
					town_map = true,
					always_enterable = true,
					max_player = 50,
					bgm_id = TownTheme,
				},
				// The battle field: the town's ground, with its battle UI set.
				new t_AreaMapData { id = new MapId(BattleMapId), area_id = 2, data_id = new MapDataId(TownMapId), map_type = "Field", max_player = 50, bgm_id = TownTheme, battle_ui_setid = BattleUISet },
			},
		};
	}

	/// <summary>The one weapon, a one-handed sword, and its normal attack (a combination of one slash); the one skill, a
	/// thrust for swords (10 MP, a 5 s cool time).</summary>
	public static readonly ItemSrcId Sword = new ItemSrcId(new MulId(3, 1, 1).Value);
	public static readonly CombinationAttackId SwordAttack = new CombinationAttackId(0, 1, 2);
	public static readonly SkillId Slash = new SkillId(new MulId(5, 1, 1).Value), Thrust = new SkillId(new MulId(5, 1, 2).Value);

	public static t_ItemSrcDataHeader Items()
	{
		return new t_ItemSrcDataHeader { m_aISD = new[] { new t_ItemSrcData { m_id = Sword, m_category = (ushort)e_ItemCategory.OneHandWeapon, m_weaponType = (byte)e_WeaponType.Sword, m_attackid = SwordAttack, m_atkMin = 10, m_atkMax = 10 } } };
	}

	public static t_CombinationAttackHeader Combinations()
	{
		return new t_CombinationAttackHeader { m_aData = new[] { new t_CombinationAttack { m_mId = SwordAttack, m_aCombination = new[] { Slash } } } };
	}

	/// <summary>The fighter's skill tree: one active group, the thrust.</summary>
	public static readonly SkillGroupId ThrustGroup = new SkillGroupId(1);

	public static SkillTreeRaw FighterTree()
	{
		return new SkillTreeRaw { targetClass = e_Class.Fighter, groups = new[] { new SkillGroupRaw { id = ThrustGroup, type = e_SkillType.Active, maxLevel = new SkillLevel(1),
			steps = new[] { new SkillStepRaw { skillId = Thrust } } } } };
	}

	public static t_SkillSrcDataCliHeader Skills()
	{
		var sword = 1u << ((int)e_WeaponType.Sword - 1);
		return new t_SkillSrcDataCliHeader { m_aData = new[] {
			new t_SkillSrcDataCli { m_id = Slash, m_length = 0.5, m_cancel_timing = 0.3, m_suitableEquipDetail = sword },
			new t_SkillSrcDataCli { m_id = Thrust, m_mp = 10, m_coolTime = 5, m_length = 0.5, m_cancel_timing = 0.3, m_combinationPriority = 1, m_suitableEquipDetail = sword } } };
	}

	static int Count<T>() where T : struct, Enum
	{
		return Enum.GetValues(typeof(T)).Cast<T>().Select(v => Convert.ToInt32(v)).DefaultIfEmpty(-1).Max() + 1;
	}

	static (string, byte[]) Script(string path, byte[] data)
	{
		return (path + ".CSerializableScript", data);
	}

	static (string, byte[]) Text(string path, string text)
	{
		return (path, new UTF8Encoding(false).GetBytes(text));
	}
}
