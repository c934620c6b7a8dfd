using System.Linq;
using SolteRex;

public static partial class ShippedTables
{
	/// <summary>The coins: guild, raid and event, of ids 1 to 3 (their type's value plus one), each with its icon in the shop atlas.</summary>
	public static CoinSourceTable Coins()
	{
		return new CoinSourceTable { coinSources = new[] { e_CoinType.Guild, e_CoinType.Raid, e_CoinType.Event }
			.Select(t => new CoinSource { coinId = new CoinId((uint)t + 1), iconId = new CoinIconId(new MulId(7, 0, (uint)t + 1).Value), type = t }).ToArray() };
	}

	/// <summary>The shop icons: one atlas holding the coins' icons.</summary>
	public static string ShopIcons()
	{
		return "{\"m_texIcons\":[{\"width\":128,\"height\":32}],\"m_cIconData\":[" + string.Join(",", Coins().coinSources.Zip(new[] { "0", "0.25", "0.5" }, (c, x) =>
			"{\"iconId\":" + c.iconId.Value + ",\"uv\":{\"x\":" + x + ",\"y\":0,\"width\":0.25,\"height\":1},\"textureIndex\":0}")) + "]}";
	}

	/// <summary>The gachas' pages and images, at the web server of Resources/URI.</summary>
	public const string GachaWeb = "http://127.0.0.1:40080/gacha/";

	/// <summary>The game server's gachas, 1 (rare) and 2 (normal), each with its lineup page, the lineup's image and its row's banner.</summary>
	public static GachaUrlsList Gachas()
	{
		return new GachaUrlsList { urls = new uint[] { 1, 2 }.Select(i => new GachaUrls { id = new GachaId(i),
			lineupUrl = GachaWeb + i + "/lineup", lineupImageUrl = GachaWeb + i + "/lineup.png", gachaImageUrl = GachaWeb + i + "/banner.png" }).ToArray() };
	}

	/// <summary>The draw's one direction: stage 0, which every grade draws.</summary>
	public static t_GachaDirectionHeader GachaDirections()
	{
		return new t_GachaDirectionHeader { directions = new[] { new GachaDirection { lotteryValue = Enumerable.Repeat(1u, Count<e_ItemGrade>()).ToArray() } } };
	}
}
