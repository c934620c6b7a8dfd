// Stands in for the game server's master tables: the shipped ones beside the program (AssetBundles/, as the client's loaders
// read them): items by master id, evolution's stages, materials and costs, skills by id, the classes' skill trees, the players' status, the experience to each next level, magic effects, the gems, the common parameters, the raid achievements, the area maps (and the dungeons: GameServer.Dungeon), the treasure boxes' categories. A test may add to them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SolteRex;

namespace Servers
{
	public sealed partial class GameServer
	{
		public readonly Dictionary<uint, t_ItemSrcData> ItemTable = Table("item_data/item_data", t_ItemSrcDataHeader.Unpack)?.m_aISD.ToDictionary(x => x.m_id.Value) ?? new Dictionary<uint, t_ItemSrcData>();
		public readonly EvoFusionSourceData Evolutions = Table("EvoFusionSourceLoader/EvoFusionSource", EvoFusionSourceData.Unpack) ?? new EvoFusionSourceData();
		public readonly Dictionary<uint, t_SkillSrcDataCli> SkillTable = Table("AssetBundle/SkillSrcData.unity3d/SkillSrcDataTable", t_SkillSrcDataCliHeader.Unpack)?.m_aData.ToDictionary(x => x.m_id.Value) ?? new Dictionary<uint, t_SkillSrcDataCli>();
		public readonly Dictionary<e_Class, SkillTreeRaw> SkillTrees = new[] { "VanilaClassTable", "AdvanceClassTable", "SuperClassTable" }
			.Select(t => Table("AssetBundle/SkillTreeTables.unity3d/" + t, SkillTreeRaw.Unpack)).Where(t => t != null).ToDictionary(t => t.targetClass);
		/// <summary>The players' status sheets by their four letters (a class's sheet is its name's first four, as the client's loader pairs them).</summary>
		readonly Dictionary<int, t_PlayerStatusTable> playerStatus = Table("PlayerStatusLoader/PlayerStatus.bytes", t_PlayerStatusTableHeader.Unpack)?.m_aData.ToDictionary(x => x.m_type) ?? new Dictionary<int, t_PlayerStatusTable>();
		public readonly Dictionary<uint, t_MagicEffectSrcCli> MagicEffects = Table("MagicEffectLoader/MagicEffect", t_MagicEffectCliHeader.Unpack)?.m_aData.ToDictionary(x => x.m_id.Value) ?? new Dictionary<uint, t_MagicEffectSrcCli>();
		readonly Dictionary<uint, GemData> gems = Table("asset_gem/gem_source_table", GemSourceTable.Unpack)?.gemSources.ToDictionary(x => x.gem.gemId.Value, x => x.gem) ?? new Dictionary<uint, GemData>();
		readonly t_CommonParameterCli parameters = Table("CommonParameterLoader/CommonParameter", t_CommonParameterCli.Unpack) ?? new t_CommonParameterCli();
		readonly RaidAchievementSourceTable raidAchievements = Table("SystemSe/RaidAchievementSourceTable", RaidAchievementSourceTable.Unpack) ?? new RaidAchievementSourceTable();
		readonly Dictionary<uint, uint> nextLevelExp = Table("ExpTableLoader/ExpTable", t_ExpTableHeader.Unpack)?.m_aData.ToDictionary(x => x.m_lv.Value, x => x.m_exp) ?? new Dictionary<uint, uint>();
		public readonly Dictionary<uint, t_AreaMapData> AreaMaps = Table("AreaMapData/AreaMapDataCli", t_MapInfoConfigDataCli.Unpack)?.areas.ToDictionary(x => x.id.Value) ?? new Dictionary<uint, t_AreaMapData>();

		internal static T Table<T>(string asset, Func<byte[], T> unpack) where T : class
		{
			var f = Path.Combine(AppContext.BaseDirectory, "AssetBundles", Path.HasExtension(asset) ? asset : asset + ".CSerializableScript");
			return File.Exists(f) ? unpack(File.ReadAllBytes(f)) : null;
		}

		double Parameter(e_CommonParameter_Float f) { return (int)f < parameters.FloatParameters.Length ? parameters.FloatParameters[(int)f] : 0; }
		uint Parameter(e_CommonParameter_Int i) { return (int)i < parameters.IntParameters.Length ? (uint)parameters.IntParameters[(int)i] : 0; }

		/// <summary>c's status row: its class's at its level (none: all 0).</summary>
		t_PlayerStatusTableOne StatusOf(Chara c)
		{
			return playerStatus.GetValueOrDefault(BitConverter.ToInt32(Encoding.ASCII.GetBytes(c.Class.ToString().ToUpperInvariant()[..4])))?.m_aData.FirstOrDefault(x => x.m_lv.Value == c.Level) ?? new t_PlayerStatusTableOne();
		}

		/// <summary>What an item of a master id sells for: its master's price (nothing for an item the table does not hold).</summary>
		uint SellPrice(uint srcId) { return ItemTable.TryGetValue(srcId, out var s) ? s.m_sell : 0; }
	}
}
