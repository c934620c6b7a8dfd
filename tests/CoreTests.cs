using System;
using System.IO;
using System.Linq;
using System.Threading;
using Aiming.IteratorTasks;
using Servers;
using SolteRex;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine stand-in keeps one world per process, so every test that drives it runs in this collection, one at a time.
[CollectionDefinition("Engine", DisableParallelization = true)]
public class EngineCollection { }

// Master data, caches, calculators and local storage (and the title's login) through the game's own code: master-data loaders on the
// MainSystem object read the shipped tables; a calculator on made-up items; the login through the auth and game
// server stand-ins, then a cache filled from the game server; local settings, the login token and the clipboard.
// Each with the error path the code checks.
[Collection("Engine")]
public class CoreTests : EngineTest
{
	// The message loader reads the shipped message table when the first scene load begins.
	[Fact]
	public void MessageLoaderReadsShippedTable()
	{
		var bundles = StartMainSystem("AssetBundles");
		Assert.Equal("通信がタイムアウトしました。タイトルに戻ります。",
			MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(5, 1, 15)));
		Assert.Equal("はじまりの街", MessageDataLoader.Instance.GetString(MessageDataSheetNames.AREA, new MessageDataId(ShippedTables.TownMapId)));
		Assert.Equal(60u, CommonParameterLoader.Instance.getUintData(e_CommonParameter_Int.RECONNECT_LIMIT_SECONDS));
		Assert.False(bundles.HasError);
	}

	// Error path: with no bundle the loader ends, the bundle loader reports the error, and lookups give the empty text.
	[Fact]
	public void MissingTableEndsTheLoadWithTheError()
	{
		var bundles = StartMainSystem(Path.Combine(dir, "no-bundles"));
		Assert.True(bundles.HasError);
		Assert.False(MessageDataLoader.Instance.Loading);
		Assert.Equal("該当するメッセージがありません。",
			MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(5, 1, 15)));
	}

	// The synthesis price rule (level + 1) * required level * coefficient * (1 - guild bonus), rounded up,
	// times the number of materials, on made-up items and parameters; no base item costs nothing.
	[Fact]
	public void SynthesisPrice()
	{
		var bundles = Path.Combine(dir, "bundles");
		var common = ShippedTables.CommonParameters();
		common.FloatParameters[(int)e_CommonParameter_Float.SYNTHESIS_STRENGTHENING_COST_COEFFICIENT] = 2;
		WriteTable(bundles, "CommonParameterLoader/CommonParameter", common.Pack());
		WriteTable(bundles, "item_data/item_data", new t_ItemSrcDataHeader
		{
			m_aISD = new[]
			{
				new t_ItemSrcData { m_id = new ItemSrcId(1), m_sell = 510, m_constraintLv = 10 },
				new t_ItemSrcData { m_id = new ItemSrcId(2), m_sell = 60, m_constraintLv = 1 },
			},
		}.Pack());
		StartMainSystem(bundles, typeof(ItemSrcDataLoader));

		var sword = new ItemInstance(new t_ItemData { m_uid = 100, m_srcId = new ItemSrcId(1), m_level = 4 });
		var stone = new ItemInstance(new t_ItemData { m_uid = 101, m_srcId = new ItemSrcId(2) });
		// ceil((4 + 1) * 10 * 2 * (1 - 0.1)) = 90, for 3 materials
		Assert.Equal(270u, RequiredPriceCalculator.CalcSynthesisPrice(sword, 3, 0.1f));
		// ceil((0 + 1) * 1 * 2 * 1) = 2
		Assert.Equal(2u, RequiredPriceCalculator.CalcSynthesisPrice(stone, 1, 0f));
		Assert.Equal(0u, RequiredPriceCalculator.CalcSynthesisPrice(null, 3, 0f));
	}

	static void WriteTable(string bundles, string asset, byte[] data)
	{
		var file = Path.Combine(bundles, asset + ".CSerializableScript");
		Directory.CreateDirectory(Path.GetDirectoryName(file));
		File.WriteAllBytes(file, data);
	}

	// The title's login goes through the auth stand-in to the game stand-in and keeps the new token;
	// then the my-page cache is filled from the game server's reply.
	[Fact]
	public void LoginThenMypageCacheFromServer()
	{
		LogIn();
		Assert.False(string.IsNullOrEmpty(LoginToken.Read()));
		var created = CreateCharacter("Hero");

		var fetch = MyPageData.Instance.FetchMypageDataAsync(created.m_uid);
		fetch.Start(new CoroutineRunner(MainSystem.Instance));
		Frames(() => fetch.IsDone);
		Assert.Equal("Hero", fetch.Result.m_name);
		Assert.Equal(e_Class.Fighter, (e_Class)fetch.Result.m_class);
	}

	// Login error path: with no auth server the login tries as often as it is told, then gives up.
	[Fact]
	public void LoginGivesUpWithoutServer()
	{
		StartMainSystem("AssetBundles");
		var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
		listener.Start();
		var port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		var gaveUp = false;
		TitleScene.DoLogin(0.5f, Address(port), null, new object[2].GetEnumerator(), () => gaveUp = true);
		Frames(() => gaveUp);
		Assert.Null(CGmClCli.Instance);
	}

	// First setup.def, then setup.local.def over it; comments and lines without one '=' are skipped; missing keys give the default.
	[Fact]
	public void ConfigReaderReadsSetupFiles()
	{
		Directory.SetCurrentDirectory(dir);
		Assert.Equal("fallback", new ClientConfigReader().Get("IP", "fallback"));
		File.WriteAllLines(Path.Combine(dir, "setup.def"), new[] { "# auth server", "IP = 10.0.0.1", "PORT=40001", "WORLD=a=b", "" });
		File.WriteAllLines(Path.Combine(dir, "setup.local.def"), new[] { "PORT = 40009" });
		var config = new ClientConfigReader();
		Assert.Equal("10.0.0.1", config.Get("IP", "fallback"));
		Assert.Equal("40009", config.Get("PORT", "0"));
		Assert.Equal("1", config.Get("WORLD", "1"));
		Assert.Equal("fallback", config.Get("# auth server", "fallback"));
	}

	// The login token is written to, read from and deleted from the device's storage plug-in.
	[Fact]
	public void LoginTokenWritesReadsDeletes()
	{
		Assert.Equal(string.Empty, LoginToken.Read() ?? string.Empty);
		LoginToken.Write("persistent-token");
		Assert.Equal("persistent-token", LoginToken.Read());
		Assert.True(File.Exists(Path.Combine(EngineHost.DataPath, "external", "valiantlegion.dat")));
		LoginToken.Delete();
		Assert.Equal(string.Empty, LoginToken.Read() ?? string.Empty);
	}

	// The clipboard goes through the Android clipboard plug-in.
	[Fact]
	public void ClipboardThroughAndroidPlugin()
	{
		Clipboard.text = "ABCD-1234";
		Assert.Equal("ABCD-1234", Clipboard.text);
		Assert.Equal("ABCD-1234", AndroidClipboard.GetText());
	}
}

/// <summary>A fader that changes the screen at once.</summary>
public sealed class TestFader : MonoBehaviour, IScreenFader
{
	public bool IsFading { get { return false; } }
	public bool IsBlackedOut { get; private set; }
	public void StartFadeIn(float time) { IsBlackedOut = false; }
	public void StartFadeOut(float time) { IsBlackedOut = true; }
}
