using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using SolteRex;
using Xunit;

// The master-data tables that ship in 003_Inventory/AssetBundles, in the form the loaders
// unpack (one folder a bundle, one file an asset: "<asset>.CSerializableScript" holds the packed
// table, ".bytes"/".txt"/".json" files are text assets). Most tables are empty; the start reads the
// messages, the common parameters, the experience table and the town map.
// The test checks the shipped files against these definitions; WRITE_TABLES=1 rewrites them.
public class ShippedTablesTests
{
	[Fact]
	public void ShippedTablesAreTheseDefinitions()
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

public static partial class ShippedTables
{
	/// <summary>The town the game server stand-in warps a new character to.</summary>
	public const uint TownMapId = 1;

	public static readonly Dictionary<(string Sheet, uint Upper, uint Middle, uint Lower), string> Messages = new Dictionary<(string, uint, uint, uint), string>
	{
		// The revival window's texts (RevivalWindow, PvPRevivalWindow); its time-out notice reads SYSM.
		{ ("WNDW", 3, 1, 0), "戦闘不能（宝箱があります）" },
		{ ("WNDW", 3, 1, 101), "復活チケットを使って復活しますか？（所持：{0}枚）" },
		{ ("WNDW", 3, 1, 500), "復活できませんでした" },
		{ ("WNDW", 3, 1, 501), "再試行" },
		{ ("WNDW", 3, 1, 502), "復活チケットが足りません。" },
		{ ("WNDW", 3, 1, 503), "VCが足りません。" },
		{ ("WNDW", 3, 1, 504), "チュートリアルを終えるまで復活できません。" },
		{ ("WNDW", 3, 1, 505), "この方法では復活できません。" },
		{ ("WNDW", 3, 1, 600), "BPが足りません。" },
		{ ("WNDW", 3, 1, 700), "通信に失敗しました。もう一度復活を試しますか？" },
		{ ("WNDW", 3, 1, 701), "再試行" },
		{ ("WNDW", 3, 1, 702), "タイトルへ" },
		// The tutorials' stories, each from its first line on (AdventureMessage: one plain line an id, "\n" a line break; the
		// story ends at the first missing id). TutorialFactory's table by TutorialID (2400 the invitation's and the guild
		// info's, 2500 the charge skill's and the party lobby's, 2000 the revival's and the blood crypt's):
		{ ("WNDW", 1, 2, 1300), "シンセサイズで、装備を合成して強くできます。" },
		{ ("WNDW", 1, 2, 1700), "倉庫には、今使わないアイテムを預けておけます。" },
		{ ("WNDW", 1, 2, 1600), "いらないアイテムは、売却してお金にできます。" },
		{ ("WNDW", 1, 2, 1500), "売却画面では、いくつものアイテムをまとめて売却できます。" },
		{ ("WNDW", 1, 2, 1400), "属性のついた装備は、相手の属性によって効き目が変わります。" },
		{ ("WNDW", 1, 2, 1900), "届いたプレゼントは、受け取ると所持品に入ります。" },
		{ ("WNDW", 1, 2, 2000), "倒されても、その場で復活すれば戦いを続けられます。" },
		{ ("WNDW", 1, 2, 3600), "ギルドでは、メンバーと協力して冒険を進められます。" },
		{ ("WNDW", 1, 2, 2400), "ギルドの情報を共有して、ほかのプレイヤーを招待できます。" },
		{ ("WNDW", 1, 2, 2500), "パーティーロビーでは、仲間と集まって一緒に出発できます。" },
		{ ("WNDW", 1, 2, 2600), "行き先を選んで、フィールドへ出発しましょう。" },
		{ ("WNDW", 1, 2, 2700), "ダンジョン画面では、挑戦するダンジョンを選べます。" },
		{ ("WNDW", 1, 2, 400), "ギルドメニューから、ギルドの機能を使えます。" },
		{ ("WNDW", 1, 2, 1100), "シンセサイズ画面では、素材にする装備を選んで合成します。" },
		{ ("WNDW", 1, 2, 3400), "ガイドには、今できることが並びます。項目を押すと、その画面へ進みます。" },
		{ ("WNDW", 1, 2, 3100), "ギルド設定では、ギルドの方針や加入の条件を決められます。" },
		{ ("WNDW", 1, 2, 2900), "ギルド検索では、条件を決めてギルドを探せます。" },
		{ ("WNDW", 1, 2, 3000), "キャラクター検索で、ギルドに誘うプレイヤーを探せます。" },
		{ ("WNDW", 1, 2, 3900), "ドレスアップでは、見た目だけをほかの装備に変えられます。" },
		{ ("WNDW", 1, 2, 4200), "装備に宝石をはめると、能力を高められます。" },
		{ ("WNDW", 1, 2, 4300), "ガチャ画面では、引くガチャを選べます。" },
		{ ("WNDW", 1, 2, 4600), "サブ装備はロックして、外れないようにできます。" },
		{ ("WNDW", 1, 2, 6200), "この画面では、サブ装備を付け替えられます。" },
		{ ("WNDW", 1, 2, 4700), "サブ装備の2つ目の枠が使えるようになりました。" },
		{ ("WNDW", 1, 2, 4900), "サブ装備の3つ目の枠が使えるようになりました。" },
		{ ("WNDW", 1, 2, 5100), "サブ装備の4つ目の枠が使えるようになりました。" },
		{ ("WNDW", 1, 2, 3300), "ほかのプレイヤーのマイページでは、プロフィールや装備を見られます。" },
		{ ("WNDW", 1, 2, 3200), "ギルドランキングでは、ギルドの順位を確かめられます。" },
		// The opening's notices (TutorialSystemMessages: an id ending in 00 is the title, the lines follow) and their button.
		{ ("WNDW", 1, 2, 100), "移動" },
		{ ("WNDW", 1, 2, 101), "スティックを動かすと、キャラクターが移動します。" },
		{ ("WNDW", 1, 1, 100), "通常攻撃" },
		{ ("WNDW", 1, 1, 101), "攻撃ボタンを押すと、近くの敵を攻撃します。" },
		{ ("WNDW", 1, 1, 300), "スキル" },
		{ ("WNDW", 1, 1, 301), "スキルボタンを押すと、セットしたスキルを使えます。" },
		{ ("WNDW", 0, 0, 3), "OK" },
		// The other stories: the forest, the menus' (the world map, the equip, the gacha), the revival, the town's (the treasure box
		// quest, the first death and after its help page, PvP, the cleared maps, the guild search, the boss battle, the first),
		// the charge skill's field, the class up's, the forest's second clear, the first mission's result, the demon lord human's
		// death (MainSceneReception), the guild joining's (JoiningGuildTutorial).
		{ ("WNDW", 1, 2, 200), "ここは試練の森です。モンスターを倒しながら奥へ進みましょう。" },
		{ ("WNDW", 1, 1, 1300), "メニューのワールドから、ワールドマップを開けます。" },
		{ ("WNDW", 1, 2, 700), "準備ができたら、ワールドマップから最初のフィールドへ出かけましょう。" },
		{ ("WNDW", 1, 1, 1700), "所持品から装備を選んで、装備してみましょう。" },
		{ ("WNDW", 1, 2, 2200), "メニューのガチャから、新しい装備を手に入れられます。" },
		{ ("WNDW", 1, 2, 2300), "ガチャを引いて、装備を手に入れてみましょう。" },
		{ ("WNDW", 1, 2, 2100), "倒されてしまいました。今回はその場で復活できます。" },
		{ ("WNDW", 1, 2, 600), "町に着きました。まずは手に入れた宝箱を開けてみましょう。" },
		{ ("WNDW", 1, 2, 4100), "倒されたときにできることを確かめておきましょう。" },
		{ ("WNDW", 1, 2, 6500), "準備を整えて、もう一度挑戦しましょう。" },
		{ ("WNDW", 1, 2, 2800), "PvPで、ほかのプレイヤーと対戦できるようになりました。" },
		{ ("WNDW", 1, 2, 800), "試練の森を突破しました。次のフィールドへ進みましょう。" },
		{ ("WNDW", 1, 2, 4500), "魔王を倒しました。" },
		{ ("WNDW", 1, 2, 4800), "呪砂神殿を突破しました。" },
		{ ("WNDW", 1, 2, 5400), "魔王を倒したので、装備に宝石の力を加えられるようになりました。" },
		{ ("WNDW", 1, 2, 5200), "吸血鬼の地下墓を突破しました。" },
		{ ("WNDW", 1, 2, 5000), "火山のダンジョンを突破しました。" },
		{ ("WNDW", 1, 2, 6100), "ギルド検索から、自分に合ったギルドを探せます。" },
		{ ("WNDW", 1, 2, 6600), "ギルドの仲間と、ボスバトルに挑戦しましょう。" },
		{ ("WNDW", 1, 2, 1200), "町では、メニューからクエストや装備の準備ができます。" },
		{ ("WNDW", 1, 2, 3500), "ボタンを長押しして力をためると、チャージスキルを放てます。" },
		{ ("WNDW", 1, 2, 1000), "クラスアップができるようになりました。" },
		{ ("WNDW", 1, 4, 0), "クラスアップは、マイページから行えます。" },
		{ ("WNDW", 1, 4, 100), "プロフィールのクラスアップのアイコンを押してください。" },
		{ ("WNDW", 1, 4, 200), "クラスアップすると、新しいクラスのスキルを覚えられます。" },
		{ ("WNDW", 1, 2, 3700), "試練の森の2つ目のステージを突破しました。" },
		{ ("WNDW", 1, 2, 503), "ミッションクリアです。報酬を確かめましょう。" },
		{ ("WNDW", 1, 2, 4400), "魔王の人の姿が、力尽きようとしています。" },
		{ ("WNDW", 1, 3, 0), "ギルドに入ると、仲間と協力して冒険できます。" },
		{ ("WNDW", 1, 3, 100), "おすすめのギルドから、入りたいギルドを選んでください。" },
		{ ("WNDW", 1, 3, 200), "ギルドに入りました。仲間と冒険を楽しみましょう。" },
		{ ("SYSM", 1, 1, 2), "タイムアウト" },
		{ ("SYSM", 5, 1, 16), "通信がタイムアウトしました。再接続します。" },
		// Raid points bought when short (RPRecovery), the map warp's confirmation (MainScene.ConfirmWarpToAreaMap).
		{ ("SYSM", 220, 0, 1), "VCが足りません。購入しますか？" },
		{ ("SYSM", 120, 0, 16), "{0}へ移動しますか？\n（消費スタミナ：{1}）" },
		// The dungeon lobby's stamina notices (DungeonRoomMessageId).
		{ ("SYS2", 28, 0, 0), "スタミナが足りません。" },
		{ ("SYS2", 28, 1, 0), "このダンジョンには注意事項があります。入場しますか？" },
		// The inventory's notices (MainEquipmentTable, SubEquipmentTable, DressingEquipmentTable, EquipmentView, ItemSaleView).
		{ ("SYS2", 1, 0, 100), "OK" },
		{ ("SYS2", 1, 0, 102), "注意" },
		{ ("SYS2", 5, 0, 3), "所持品がいっぱいです" },
		{ ("SYS2", 5, 0, 6), "装備していないため外せません。" },
		{ ("SYS2", 5, 0, 21), "所持品がいっぱいのため外せません。" },
		{ ("SYS2", 5, 0, 22), "右手を空にすることはできません。" },
		{ ("SYS2", 5, 0, 23), "両手武器は盾と一緒に装備できません。" },
		{ ("SYS2", 5, 0, 24), "装備できません" },
		{ ("SYS2", 5, 0, 25), "二刀流中は両手武器を装備できません。" },
		{ ("SYS2", 5, 0, 27), "二刀流では同じ種類の武器を装備できません。" },
		{ ("SYS2", 5, 1, 11), "サブ装備をしていません。" },
		{ ("SYS2", 5, 2, 5), "着せ替え装備をしていません。" },
		{ ("SYS2", 5, 0, 410), "ロック中のアイテムは売却できません。" },
		{ ("SYS2", 5, 0, 412), "一度に売却できるのは50個までです。" },
		// The login bonus window's event and comeback texts (LoginBonusWindow).
		{ ("SYS2", 34, 1, 10), "イベントログインボーナス" },
		{ ("SYS2", 34, 1, 11), "本日の獲得" },
		{ ("SYS2", 34, 1, 12), "報酬はプレゼントボックスに送られます。" },
		{ ("SYS2", 34, 1, 13), "確認" },
		{ ("SYS2", 34, 1, 20), "おかえりなさいボーナス" },
		{ ("SYS2", 34, 1, 21), "本日の獲得" },
		{ ("SYS2", 34, 1, 22), "報酬はプレゼントボックスに送られます。" },
		{ ("SYS2", 34, 1, 23), "確認" },
		// The banner whose link cannot be opened (SmallBannerAnimation).
		{ ("SYS2", 1, 0, 10), "OK" },
		{ ("SYS2", 1, 0, 101), "お知らせ" },
		{ ("SYS2", 1, 0, 300), "現在は開けません。" },
		// Synthesis (SynthesisBaseItem, SynthesisView, SynthesisConfirmDialog, SynthesisLevelUpResultDialog).
		{ ("SYSM", 80, 0, 5), "Lv{0}" },
		{ ("SYSM", 80, 0, 6), "このアイテムは合成のベースにできません。" },
		{ ("SYSM", 80, 0, 9), "ベースを外すと素材の選択も解除されます。よろしいですか？" },
		{ ("SYSM", 80, 1, 2), "ベース：{0}" },
		{ ("SYSM", 80, 1, 3), "素材：{0}個" },
		{ ("SYSM", 80, 1, 10), "{0}ゴールド" },
		{ ("SYSM", 80, 1, 6), "合成成功" },
		{ ("SYSM", 80, 1, 8), "合成大成功！" },
		{ ("SYSM", 80, 1, 12), "攻撃力" },
		{ ("SYSM", 80, 1, 13), "防御力" },
		{ ("SYSM", 80, 1, 14), "防御力" },
		{ ("SYSM", 80, 1, 15), "防御力" },
		// The purchase resume result (PurchaseResumeResultWindow) and the birthday dialog (InputUserBirthdayDialog).
		{ ("SYSM", 133, 0, 22), "{0}VCを受け取りました。" },
		{ ("SYSM", 133, 0, 32), "{0}VC（無償{1}VC）を受け取りました。" },
		{ ("SYSM", 133, 0, 27), "購入の復元に失敗しました。" },
		{ ("SYSM", 133, 1, 4), "生年月日の確認" },
		{ ("SYSM", 133, 1, 5), "{0}年{1}月生まれでよろしいですか？" },
		{ ("SYSM", 133, 1, 8), "正しい年と月を入力してください。" },
		// The friend lists (FriendListWindow, FriendRequestListWindow, MypageWindow).
		{ ("SYSM", 70, 0, 5), "あいさつ" },
		{ ("SYSM", 70, 0, 14), "フレンド申請" },
		{ ("SYSM", 70, 0, 15), "フレンド解除" },
		{ ("SYSM", 70, 0, 16), "申請を断る" },
		{ ("SYSM", 110, 0, 6), "フレンドがいません。" },
		{ ("SYSM", 100, 1, 5), "最終ログイン" },
		{ ("SYSM", 100, 1, 6), "オンライン" },
		{ ("SYS2", 17, 0, 19), "フレンド {0}人" },
		{ ("SYS2", 17, 1, 2), "フレンド申請はありません。" },
		// Gacha validation (ExGachaHack.ToDisplayName) and equipping failures (EquippingSlotList).
		{ ("SYSM", 160, 0, 0), "ガチャを引けません" },
		{ ("SYSM", 160, 0, 1), "在庫がありません。" },
		{ ("SYSM", 160, 0, 2), "所持品がいっぱいか、VCが足りません。" },
		{ ("SYSM", 160, 0, 3), "引ける回数の上限に達しました。" },
		{ ("SYSM", 160, 0, 4), "価格が見つかりません。" },
		{ ("SYSM", 160, 0, 5), "開催期間外です。" },
		{ ("SYSM", 160, 0, 6), "このガチャは引けません。" },
		{ ("SYSM", 160, 0, 7), "このガチャはもう引けません。" },
		{ ("SYSM", 170, 0, 0), "装備できません" },
		{ ("SYSM", 170, 0, 1), "所持品に空きがないため外せません。" },
		{ ("SYSM", 170, 0, 2), "右手を空にすることはできません。" },
		{ ("SYSM", 170, 0, 3), "両手武器は盾と一緒に装備できません。" },
		{ ("SYSM", 170, 0, 4), "両手武器は左手の装備と一緒に装備できません。" },
		{ ("SYSM", 170, 0, 5), "この装備は見つかりません。" },
		{ ("SYSM", 170, 0, 6), "種類の違う武器は一緒に装備できません。" },
		// The area map (AreaMapView, MapDetailWindow), the status panel (ExpStatusInfoPanel), disconnection (MainScene, CGmClCli).
		{ ("SYSM", 130, 0, 2), "ボスエリア" },
		{ ("SYSM", 130, 0, 3), "ボスのいるエリアです。準備を整えて挑みましょう。" },
		{ ("SYSM", 130, 0, 4), "OK" },
		{ ("SYSM", 130, 0, 14), "推奨レベル：{0}" },
		// The party's warp from the world map: the members listed under it ({0} the map) (MapViewController.ShowNotArrivedMembers).
		{ ("SYSM", 130, 0, 12), "{0}に着いていないメンバーがいます。" },
		{ ("SYSM", 241, 0, 1), "現在の経験値" },
		{ ("SYSM", 180, 1, 0), "通信が切断されました。タイトルに戻ります。" },
		{ ("FORM", 200, 0, 6), "{0}が{1}を{2}個手に入れました。" },
		// The town's notices (MainScene, MainSceneReception, ListWindow, SendGreetingDialog).
		{ ("SYSM", 90, 2, 5), "待機中" },
		{ ("SYSM", 90, 3, 0), "ステージ {0}/{1}" },
		{ ("SYSM", 110, 1, 2), "よろしくお願いします！" },
		{ ("SYSM", 110, 1, 5), "あいさつを送れませんでした。" },
		{ ("SYSM", 110, 1, 7), "あいさつを送れる相手がいません。" },
		{ ("SYSM", 110, 1, 8), "一度にあいさつできる人数を超えています。" },
		{ ("SYSM", 110, 1, 9), "よろしくお願いします！" },
		{ ("SYSM", 120, 0, 21), "一定時間操作がなかったため、ロビーから退出しました。" },
		{ ("SYSM", 185, 0, 0), "相手を探しています…" },
		{ ("SYSM", 185, 0, 1), "相手が見つかりませんでした。" },
		{ ("SYSM", 185, 0, 2), "リーダーが見つかりませんでした。" },
		{ ("SYSM", 185, 0, 3), "見つかりました。移動します。" },
		{ ("SYSM", 130, 0, 13), "ルームが解散されました。" },
		{ ("SYS2", 1, 0, 0), "お知らせ" },
		{ ("SYS2", 1, 0, 1), "PvPの開催期間が終わったため、ロビーから退出しました。" },
		{ ("SYS2", 18, 3, 7), "{0}さんは今は参加できません。" },
		// Elapsed time (ClockSynchronizer), news and board names (GuildDetailNewsUI, MypageWindow), chat tabs (ChatWindow).
		{ ("SYSM", 100, 1, 1), "{0}分前" },
		{ ("SYSM", 100, 1, 2), "{0}時間前" },
		{ ("SYSM", 100, 1, 3), "{0}日前" },
		{ ("SYSM", 70, 0, 4), "自己紹介を登録しました。" },
		{ ("SYSM", 70, 0, 11), "削除されたキャラクター" },
		{ ("GILD", 1, 12, 4), "はじまりのギルド" },
		{ ("SYSM", 61, 0, 3), "エリア" },
		{ ("SYSM", 61, 0, 4), "ギルド" },
		// Skills (SkillInformationView, SkillPointResetDialog, SkillLevelUpConfirmDialog, SkillWindow: the reset's VC offer, {0} needed and {1} held, and its result).
		{ ("SYSM", 20, 0, 15), "{0}秒" },
		{ ("SYSM", 20, 100, 6), "あと{0}ポイント必要です" },
		{ ("SYSM", 20, 100, 21), "チケットを使ってスキルポイントを振り直します。" },
		{ ("SYSM", 20, 100, 22), "チケット1枚を使用（所持：{0}枚）" },
		{ ("SYSM", 20, 100, 23), "VCを使ってスキルポイントを振り直します。" },
		{ ("SYSM", 20, 100, 24), "{0}VC使用（所持：{1}VC）" },
		{ ("SYSM", 20, 100, 15), "VCが足りません" },
		{ ("SYSM", 20, 100, 26), "スキルポイントの振り直しに{0}VC必要です。（所持：{1}VC）\nVCを購入しますか？" },
		{ ("SYSM", 133, 0, 2), "VCを購入" },
		{ ("SYSM", 20, 100, 27), "スキルポイントを振り直しました。" },
		{ ("SYSM", 20, 100, 20), "スキルポイントを振り直せませんでした。" },
		{ ("SYSM", 20, 102, 0), "パッシブ" },
		{ ("SYSM", 20, 102, 1), "アクティブ" },
		{ ("SYSM", 20, 103, 5), "Lv" },
		{ ("SYSM", 20, 105, 0), "確認" },
		{ ("SYSM", 20, 105, 1), "スキルの変更が確定していません。変更を破棄しますか？" },
		// The fighter's skill steps' comments (SkillStep.Comment: the FighterTree steps' comment ids, group 0 level).
		{ ("SKIC", 1, 0, 1), "剣で前方の敵を突く。" },
		{ ("SKIC", 2, 0, 1), "剣で周りの敵を薙ぎ払う。" },
		// Their skills' names (SkillSrc.Name: the skill table's comment id, which is the skill's id).
		{ ("SKIL", 5, 1, 2), "突き" },
		{ ("SKIL", 5, 1, 3), "薙ぎ払い" },
		// Equipment captions (StatusMessageTypeExtensions.ToDisplayName, CGemSocketOne).
		{ ("SYSM", 40, 0, 14), "盾受け率" },
		{ ("SYSM", 40, 0, 16), "盾受け軽減" },
		{ ("SYSM", 40, 0, 25), "ジェム" },
		{ ("SYSM", 40, 0, 26), "攻撃力" },
		{ ("SYSM", 40, 0, 27), "属性攻撃力" },
		{ ("SYSM", 40, 0, 30), "装備可能Lv" },
		{ ("SYSM", 40, 0, 31), "魔法効果" },
		// Quests (QuestWindow).
		{ ("SYS2", 2, 2, 1), "受けられるクエストはありません。" },
		{ ("SYS2", 2, 2, 10000), "このクエストは破棄できません。" },
		{ ("SYS2", 2, 2, 10001), "クエストを受けられませんでした。" },
		// The quest window's dialogs (QuestMessage.GetQuestMessageBoxStr: 2-3-its QuestMessageBoxType: accept, abandon, the limit), {0} the quest's name.
		{ ("SYS2", 2, 3, 0), "「{0}」を受けますか？" },
		{ ("SYS2", 2, 3, 1), "「{0}」を破棄しますか？" },
		{ ("SYS2", 2, 3, 2), "受けられるクエストの数が上限に達したため、「{0}」を受けられません。" },
		{ ("SYSM", 10, 10, 10), "{0}の{1}" },
		{ ("SYSM", 10, 10, 11), "{0}" },
		// The shipped quests' names and comments (QuestDataLoader: QEST and QESC by the quest's id).
		{ ("QEST", 1, 1, 2), "スライム退治" },
		{ ("QESC", 1, 1, 2), "フィールドのスライムを倒そう。" },
		{ ("QEST", 1, 1, 3), "新人サポート" },
		{ ("QESC", 1, 1, 3), "新人冒険者への支援を受け取ろう。" },
		{ ("QEST", 1, 1, 4), "宝箱を開けよう" },
		{ ("QESC", 1, 1, 4), "手に入れた宝箱を開けてみよう。" },
		// PvP: moving to the party lobby (PVPMapSelect), watching failures (MainSceneReception).
		{ ("PVP_", 3, 2, 1), "パーティロビー" },
		{ ("PVP_", 3, 2, 2), "パーティロビーへ移動しますか？" },
		{ ("PVP_", 3, 2, 3), "移動する" },
		{ ("PVP_", 3, 2, 4), "やめる" },
		{ ("PVP_", 3, 3, 2), "観戦するフロアがありません。" },
		// Bag expansion (BagExpandConfirmDialog), sorting (ItemSortDialog), the status window (DetailStatusWindow), character select errors (CharSelect).
		{ ("SYS2", 5, 0, 500), "バッグの容量を{0}拡張しますか？" },
		{ ("SYS2", 5, 0, 501), "あと{0}回拡張できます" },
		{ ("SYS2", 1, 0, 200), "{0}VCを使用します（所持：{1}VC）" },
		{ ("SYS2", 5, 0, 305), "種類順" },
		{ ("SYS2", 5, 0, 306), "コスト順" },
		{ ("SYS2", 5, 0, 307), "レア度順" },
		{ ("SYS2", 5, 0, 308), "昇順" },
		{ ("SYS2", 5, 0, 309), "降順" },
		{ ("SYS2", 5, 0, 100), "ステータス" },
		{ ("SYS2", 5, 0, 250), "ボーナス" },
		{ ("SYS2", 4, 0, 0), "キャラクターにログインできませんでした。" },
		{ ("SYS2", 4, 1, 0), "キャラクターを作成できませんでした。" },
		// Inventory operation errors (OperationErrorWindowCreator); 5-2-3 also titles synthesis's and evolution's locked-item warnings.
		{ ("SYS2", 5, 1, 6), "操作できません" },
		{ ("SYS2", 5, 1, 1), "所持品がいっぱいです。" },
		{ ("SYS2", 5, 1, 0), "サブ装備がいっぱいです。" },
		{ ("SYS2", 5, 1, 2), "すべてのスロットがロックされています。" },
		{ ("SYS2", 5, 2, 4), "所持品がいっぱいです" },
		{ ("SYS2", 5, 2, 1), "所持品がいっぱいのため、着せ替えを外せません。" },
		{ ("SYS2", 5, 2, 3), "注意" },
		{ ("SYS2", 5, 0, 0), "着せ替え中のため、見た目は変わりません。" },
		{ ("SYS2", 5, 2, 0), "着せ替え装備の見た目に変わりました。" },
		// Dungeon lists and rooms (DungeonMessageId, DungeonRoomMessageId).
		{ ("SYS2", 23, 1, 3), "月曜日" },
		{ ("SYS2", 23, 1, 4), "火曜日" },
		{ ("SYS2", 23, 1, 5), "水曜日" },
		{ ("SYS2", 23, 1, 6), "木曜日" },
		{ ("SYS2", 23, 1, 7), "金曜日" },
		{ ("SYS2", 23, 1, 8), "土曜日" },
		{ ("SYS2", 23, 1, 9), "日曜日" },
		{ ("SYS2", 23, 1, 10), "残り{0}分" },
		{ ("SYS2", 23, 1, 11), "残り{0}時間" },
		{ ("SYS2", 23, 3, 1), "このダンジョンにはまだ入れません。" },
		{ ("SYS2", 23, 4, 1), "お知らせ" },
		{ ("SYS2", 33, 1, 5), "難易度：{0}" },
		{ ("SYS2", 33, 1, 15), "ルーム設定" },
		{ ("SYS2", 33, 1, 16), "パスワード" },
		{ ("SYS2", 33, 1, 17), "設定" },
		{ ("SYS2", 33, 1, 18), "参加制限" },
		{ ("SYS2", 33, 1, 19), "レベル" },
		{ ("SYS2", 33, 1, 20), "以上" },
		{ ("SYS2", 33, 1, 21), "戦闘力" },
		{ ("SYS2", 33, 1, 22), "以上" },
		{ ("SYS2", 33, 1, 23), "コメント" },
		{ ("SYS2", 33, 1, 24), "決定" },
		{ ("SYS2", 33, 1, 27), "ルームが満員です。" },
		{ ("SYS2", 33, 1, 28), "参加条件を満たしていません。" },
		{ ("SYS2", 33, 1, 29), "エラーが発生しました。" },
		{ ("SYS2", 33, 1, 30), "ルームが見つかりません。" },
		{ ("SYS2", 33, 1, 31), "使えない言葉が含まれています。" },
		{ ("SYS2", 33, 1, 51), "ハード" },
		{ ("SYS2", 33, 1, 52), "エピック" },
		{ ("SYS2", 33, 1, 53), "ヘル" },
		{ ("SYS2", 33, 1, 54), "ヘル+" },
		// Gacha (GachaUseMessage) and the coin shop (CoinShopUseMessage).
		{ ("SYSM", 240, 0, 0), "VCが足りません。" },
		{ ("SYS2", 19, 0, 0), "割引あと{0}回" },
		{ ("SYS2", 19, 1, 7), "ラインナップ" },
		{ ("SYS2", 19, 2, 0), "日付が変わりました" },
		{ ("SYS2", 19, 2, 1), "ガチャを読み込み直してください。" },
		{ ("SYS2", 19, 2, 2), "読み込み直す" },
		{ ("SYS2", 19, 3, 0), "上限まで引きました" },
		{ ("SYS2", 19, 3, 1), "{0}回引きました" },
		{ ("SYS2", 19, 3, 2), "あと{0}時間でリセット" },
		{ ("SYS2", 19, 3, 3), "あと{0}分でリセット" },
		{ ("SYS2", 19, 3, 4), "{0}回まで" },
		{ ("SYS2", 19, 3, 5), "1日{0}回まで" },
		{ ("SYS2", 26, 3, 2), "アカウントごとにあと{0}回交換できます" },
		{ ("SYS2", 26, 3, 3), "キャラクターごとにあと{0}回交換できます" },
		{ ("SYS2", 26, 3, 5), "{0}はこれ以上交換できません。" },
		{ ("SYS2", 26, 3, 6), "コインが足りないため{0}と交換できません。" },
		{ ("SYS2", 26, 3, 7), "{0}と交換できませんでした。" },
		{ ("SYS2", 26, 3, 8), "所持品がいっぱいのため{0}と交換できません。" },
		{ ("SYS2", 26, 3, 9), "{0}は在庫切れです。" },
		{ ("SYS2", 26, 3, 10), "{0}の交換期間は終わりました。" },
		{ ("SYS2", 26, 3, 11), "{0}は売り切れです。" },
		{ ("SYS2", 26, 3, 12), "エラーが発生しました。" },
		// Chat (ChatUseMessage: ChatWindow, ChatSettingWindow, ChatBlockedUserListWindow, MypageWindow).
		{ ("SYS2", 31, 1, 1), "ch" },
		{ ("SYS2", 13, 4, 5), "チャンネルを選択" },
		{ ("SYS2", 13, 5, 0), "エラー" },
		{ ("SYS2", 13, 5, 1), "チャンネルを移動できませんでした。" },
		{ ("SYS2", 13, 5, 2), "OK" },
		{ ("SYS2", 13, 7, 0), "エラー" },
		{ ("SYS2", 13, 7, 1), "このプレイヤーは存在しません。" },
		{ ("SYS2", 13, 7, 2), "OK" },
		{ ("SYS2", 6, 2, 0), "ブロック失敗" },
		{ ("SYS2", 6, 2, 1), "チャットをブロックできませんでした。" },
		{ ("SYS2", 6, 2, 2), "OK" },
		// Treasure boxes (TreasureBoxWindow, OpenTreasureBoxResultWindow, TreasureBoxDisplayData) and mail (MailListItem, MailDetail).
		{ ("SYS2", 27, 0, 1), "古い順" },
		{ ("SYS2", 27, 0, 2), "新しい順" },
		{ ("SYS2", 27, 0, 4), "×" },
		{ ("SYS2", 27, 8, 1), "宝箱" },
		{ ("SYS2", 27, 8, 2), "宝箱を開けました。装備品を受け取りました。" },
		{ ("SYS2", 27, 8, 3), "OK" },
		{ ("SYS2", 27, 8, 4), "宝箱を開けました。" },
		{ ("SYS2", 27, 3, 2), "宝箱から手に入れた装備品" },
		{ ("SYS2", 27, 3, 3), "すべて選択" },
		{ ("SYS2", 27, 3, 9), "閉じる" },
		{ ("SYS2", 29, 0, 1001), "差出人：" },
		{ ("SYS2", 29, 1, 1000), "本文をコピーしました。" },
		{ ("SYS2", 29, 1, 2000), "このメールを削除しますか？" },
		{ ("SYSM", 1, 0, 10), "OK" },
		{ ("SYSM", 5, 1, 14), "通信がタイムアウトしました。" },
		{ ("SYSM", 5, 1, 15), "通信がタイムアウトしました。タイトルに戻ります。" },
		{ ("SYSM", 133, 0, 21), "通信エラーが発生しました。" },
		{ ("SYS2", 18, 2, 12), "通信エラーが発生しました。再度お試しください。" },
		{ ("SYS2", 18, 2, 6), "招待できるギルドメンバーがいません。" },
		{ ("SYSM", 90, 2, 3), "{0}をクリアしました！" },
		{ ("AREA", 0, 0, TownMapId), "はじまりの街" },
		{ ("AREA", 0, 0, BattleMapId), "荒野" },
		// The battle field's monster's name (CNpc, its name plate).
		{ ("_NPC", 0, 0, FieldMonster), "スライム" },
		// The world map's first area (WorldMapView, AreaWindow); the dungeons, their groups and their map (DungeonList, DungeonLevelList, MainScene).
		{ ("AREA", 1, 1, 0), "はじまりの地" },
		{ ("AREA", 0, 1, WaveDungeon), "試練の塔 初級" },
		{ ("AREA", 0, 1, NormalDungeon), "古代遺跡 初級" },
		// The completed dungeon's prompt names it by its AREA row (0, 0, id) (CGmClCli.recvGmsvCompleteDungeon).
		{ ("AREA", 0, 0, WaveDungeon), "試練の塔 初級" },
		{ ("AREA", 0, 0, NormalDungeon), "古代遺跡 初級" },
		{ ("AREA", 0, 2, 1), "試練の塔" },
		{ ("AREA", 0, 2, 2), "古代遺跡" },
		{ ("AREA", 0, 0, DungeonMapId), "遺跡の奥" },
		// The PvP contest ranking (PvPRankingRankList, PvPRankingRankListItem).
		{ ("PVP_", 4, 3, 0), "{0}位" },
		{ ("PVP_", 4, 3, 4), "自分の順位" },
		{ ("PVP_", 4, 3, 5), "トップ" },
		{ ("PVP_", 4, 3, 6), "{0}/{1}/{2}～{3}/{4}/{5}" },
		{ ("PVP_", 4, 3, 7), "圏外" },
		{ ("PVP_", 4, 3, 8), "不明なキャラクター" },
		// The shipped contest's name and its map's (PvPSchedule).
		{ ("PVP_", 0, 0, ContestName), "バトルアリーナ" },
		{ ("AREA", 0, 0, PvPMapId), "闘技場" },
		// The raid map's name, its title on entering it (MainScene.DoMapTitleEffect).
		{ ("AREA", 0, 0, RaidMapId), "レイドエリア" },
		{ ("GILD", 1, 8, 4), "{0}位" },
		// The battle field's HUD text (its TEXT widget's format).
		{ ("UI__", 1, 0, 1), "残り{0}体" },
		// Common buttons and dialog captions.
		{ ("SYSM", 1, 0, 0), "はい" },
		{ ("SYSM", 1, 0, 1), "いいえ" },
		{ ("SYSM", 1, 0, 2), "キャンセル" },
		{ ("SYSM", 1, 0, 3), "決定" },
		{ ("SYSM", 1, 0, 4), "戻る" },
		{ ("SYSM", 1, 0, 8), "閉じる" },
		{ ("SYSM", 1, 0, 20), "購入" },
		{ ("SYSM", 1, 1, 0), "確認" },
		{ ("SYSM", 1, 1, 1), "注意" },
		// Elapsed time (ClockSynchronizer.ToDisplayStringTimeAgo).
		{ ("SYSM", 100, 1, 0), "1分以内" },
		{ ("SYSM", 100, 1, 4), "1ヶ月以上前" },
		// The connection is lost for good: back to the title (MainSystem.ReturnTitleByDisconnected, from MainScene and TryReconnectDialog).
		{ ("SYSM", 180, 0, 2), "サーバーとの接続が切断されました。タイトルに戻ります。" },
		// Another login took over the session (CGmClCli).
		{ ("SYSM", 180, 0, 4), "別の端末でログインされたため、接続を終了しました。" },
		// Character creation: the next button, sex, class names and descriptions (CharaCreateScene, MirrorzExtensions).
		{ ("SYSM", 30, 100, 5), "次へ" },
		{ ("SHAP", 0, 0, 1), "男性" },
		{ ("SHAP", 0, 0, 2), "女性" },
		{ ("SHAP", 0, 2, 1), "ファイター" },
		{ ("SHAP", 0, 2, 2), "ローグ" },
		{ ("SHAP", 0, 2, 3), "メイジ" },
		{ ("SHAP", 0, 2, 10001), "Fighter" },
		{ ("SHAP", 0, 2, 10002), "Rogue" },
		{ ("SHAP", 0, 2, 10003), "Mage" },
		{ ("SHAP", 0, 3, 1), "剣と盾で前に立ち、仲間を守る近接職です。" },
		{ ("SHAP", 0, 3, 2), "素早い身のこなしで敵を翻弄する技巧派です。" },
		{ ("SHAP", 0, 3, 3), "強力な魔法で敵をまとめて攻撃する後衛職です。" },
		// The higher classes (e_Class Berserk to Summoner, value + 1): names, English names and descriptions (MirrorzExtensions, ClassUpModelItem, ClassUpDetailView).
		{ ("SHAP", 0, 2, 11), "バーサーク" },
		{ ("SHAP", 0, 2, 12), "ハンター" },
		{ ("SHAP", 0, 2, 13), "アークメイジ" },
		{ ("SHAP", 0, 2, 14), "ナイト" },
		{ ("SHAP", 0, 2, 15), "アサシン" },
		{ ("SHAP", 0, 2, 16), "サモナー" },
		{ ("SHAP", 0, 2, 10011), "Berserk" },
		{ ("SHAP", 0, 2, 10012), "Hunter" },
		{ ("SHAP", 0, 2, 10013), "Archmage" },
		{ ("SHAP", 0, 2, 10014), "Knight" },
		{ ("SHAP", 0, 2, 10015), "Assassin" },
		{ ("SHAP", 0, 2, 10016), "Summoner" },
		{ ("SHAP", 0, 3, 11), "守りを捨て、強力な一撃で敵をなぎ倒す近接職です。" },
		{ ("SHAP", 0, 3, 12), "素早く動き、離れた敵を狙い撃つ狩人です。" },
		{ ("SHAP", 0, 3, 13), "より強力な魔法を操り、敵をまとめて焼き払う後衛職です。" },
		{ ("SHAP", 0, 3, 14), "重い鎧と盾で、仲間を最後まで守り抜く近接職です。" },
		{ ("SHAP", 0, 3, 15), "影に紛れ、急所を突いて敵を素早く倒す技巧派です。" },
		{ ("SHAP", 0, 3, 16), "モンスターを呼び出し、共に戦わせる後衛職です。" },
		// Class change (ClassUpModelItem, ClassChangeDetailView).
		{ ("SHAP", 71, 0, 2), "{0}を選ぶ" },
		{ ("SHAP", 72, 0, 1), "{0}にクラスチェンジしますか？" },
		{ ("SHAP", 72, 0, 10), "{0}VC使用（所持：{1}VC）" },
		{ ("SHAP", 72, 0, 11), "クラスチェンジチケット（所持：{0}枚）" },
		{ ("SHAP", 72, 0, 12), "VCが不足しています。（必要：{0}VC　所持：{1}VC）" },
		// Invitation code: input, success and wrong-code windows (InvitationWindow), the own code (InvitationCodeWindow).
		{ ("CODE", 10, 0, 0), "招待コード" },
		{ ("CODE", 10, 0, 1), "友達にあなたの招待コードを教えよう！" },
		{ ("CODE", 10, 0, 2), "あなたの招待コード" },
		{ ("CODE", 10, 0, 3), "コピー" },
		{ ("CODE", 10, 0, 6), "友達が招待コードを入力すると、お互いに報酬がもらえます。" },
		{ ("CODE", 10, 1, 0), "招待コード入力" },
		{ ("CODE", 10, 1, 1), "招待コードを入力してください。" },
		{ ("CODE", 10, 1, 2), "招待コードは後からメニューでも入力できます。" },
		{ ("CODE", 10, 1, 3), "8桁の英数字" },
		{ ("CODE", 10, 1, 4), "送信" },
		{ ("CODE", 10, 1, 5), "スキップ" },
		{ ("CODE", 10, 1, 6), "招待コードは半角英数字8文字です。" },
		{ ("CODE", 10, 2, 0), "入力完了" },
		{ ("CODE", 10, 2, 1), "招待コードを登録しました。" },
		{ ("CODE", 10, 3, 0), "入力エラー" },
		{ ("CODE", 10, 3, 1), "入力したコード" },
		{ ("CODE", 10, 3, 2), "招待コードが正しくありません。" },
		{ ("CODE", 10, 3, 3), "コードを確認して、もう一度入力してください。" },
		{ ("CODE", 10, 3, 4), "再入力" },
		// Serial code (SerialCodeWindow) and the code menu (CodeWindow).
		{ ("CODE", 40, 1, 0), "シリアルコード入力" },
		{ ("CODE", 40, 1, 1), "シリアルコードを入力してください。" },
		{ ("CODE", 40, 1, 3), "シリアルコード" },
		{ ("CODE", 40, 1, 4), "送信" },
		{ ("CODE", 40, 1, 5), "キャンセル" },
		{ ("CODE", 40, 2, 0), "入力完了" },
		{ ("CODE", 40, 2, 1), "シリアルコードの特典をプレゼントボックスに送りました。" },
		{ ("CODE", 40, 3, 0), "入力エラー" },
		{ ("CODE", 40, 3, 1), "入力したコード" },
		{ ("CODE", 40, 3, 2), "存在しないシリアルコードです。" },
		{ ("CODE", 40, 3, 3), "コードを確認して、もう一度入力してください。" },
		{ ("CODE", 40, 3, 4), "再入力" },
		{ ("CODE", 40, 3, 5), "キャンセル" },
		{ ("CODE", 60, 1, 0), "コード" },
		{ ("CODE", 60, 1, 1), "シリアルコード入力" },
		{ ("CODE", 60, 1, 2), "シリアルコードを入力して特典を受け取ります。" },
		{ ("CODE", 60, 1, 3), "招待コード確認" },
		{ ("CODE", 60, 1, 4), "あなたの招待コードを確認します。" },
		{ ("CODE", 60, 1, 5), "招待コード入力" },
		{ ("CODE", 60, 1, 6), "友達の招待コードを入力します。" },
		// The guide's scrolling notices (Guide).
		{ ("GUID", 2, 5, 1), "プレゼントが届いています。" },
		{ ("GUID", 2, 7, 1), "挨拶ポイントが上限に達しています。" },
		{ ("GUID", 2, 10, 1), "スタミナが最大まで回復しています。" },
		{ ("GUID", 2, 14, 1), "ギルドメンバーが誰もログインしていません。" },
		{ ("GUID", 2, 17, 1), "挨拶が届いています。" },
		{ ("GUID", 2, 18, 3), "イベントギルドランキングが開催中です。" },
		{ ("GUID", 2, 19, 1), "ギルド掲示板が更新されました。" },
		// The ping overlay (PingDraw).
		{ ("SYS2", 20, 1, 0), "通信良好" },
		// The login bonus (LoginBonusWindow).
		{ ("SYS2", 34, 1, 0), "ログインボーナス" },
		{ ("SYS2", 34, 1, 1), "本日の獲得" },
		{ ("SYS2", 34, 1, 2), "報酬はプレゼントボックスに送られます。" },
		{ ("SYS2", 34, 1, 3), "確認" },
		// Character search (CharaSearchWindow).
		{ ("SYS2", 21, 1, 0), "キャラクター検索" },
		{ ("SYS2", 21, 1, 1), "ID" },
		{ ("SYS2", 21, 1, 2), "名前" },
		{ ("SYS2", 21, 1, 3), "レベル" },
		{ ("SYS2", 21, 1, 4), "クラス" },
		{ ("SYS2", 21, 1, 5), "検索結果" },
		{ ("SYS2", 21, 1, 6), "{0}件ヒットしました" },
		{ ("SYS2", 21, 1, 8), "該当するキャラクターがいません。" },
		{ ("GILD", 0, 4, 6), "検索" },
		{ ("GILD", 1, 5, 200), "指定なし" },
		// My page: chat block (MypageWindow, ChatUseMessage) and the warning dialog.
		{ ("SYS2", 6, 0, 1), "ブロック" },
		{ ("SYS2", 6, 0, 2), "ブロック解除" },
		{ ("SYS2", 6, 1, 0), "ブロック確認" },
		{ ("SYS2", 6, 1, 1), "このプレイヤーのチャットをブロックしますか？" },
		{ ("SYS2", 6, 1, 2), "ブロック" },
		{ ("SYS2", 6, 1, 3), "キャンセル" },
		{ ("SYS2", 6, 3, 0), "ブロック完了" },
		{ ("SYS2", 6, 3, 1), "チャットをブロックしました。" },
		{ ("SYS2", 6, 3, 2), "OK" },
		{ ("SYS2", 6, 4, 0), "ブロック解除" },
		{ ("SYS2", 6, 4, 1), "チャットのブロックを解除しました。" },
		{ ("SYS2", 6, 4, 2), "OK" },
		{ ("SYSM", 70, 0, 2), "{0}文字以内で入力してください。" },
		// Chat (ChatWindow, ChatMessageManager).
		{ ("SYS2", 31, 2, 0), "エラー" },
		{ ("SYS2", 31, 2, 1), "このプレイヤーは存在しません。" },
		{ ("SYS2", 31, 2, 2), "OK" },
		{ ("FORM", 200, 0, 18), "チャンネル{0}に移動しました。" },
		{ ("FORM", 200, 0, 23), "ギルドメンバーが{0}人ログインしています。" },
		{ ("FORM", 200, 0, 24), "チャンネルを移動できませんでした。" },
		// The area chat's join and leave notices ({0} the player) and the guild chat's member notices ({0} the member; 13 and 14
		// about oneself) (ChatTypeExtensions, ChatMessageManager).
		{ ("FORM", 200, 0, 10), "{0}がエリアにいます。" },
		{ ("FORM", 200, 0, 0), "{0}がエリアに来ました。" },
		{ ("FORM", 200, 0, 3), "{0}は町に戻りました。" },
		{ ("FORM", 200, 0, 11), "{0}がエリアを離れました。" },
		{ ("FORM", 200, 0, 12), "{0}がギルドチャットに参加しました。" },
		{ ("FORM", 200, 0, 13), "ギルドチャットに参加しました。" },
		{ ("FORM", 200, 0, 14), "ギルドチャットに戻りました。" },
		// Main menu web views (MainScene).
		{ ("MENU", 10, 0, 0), "ヘルプ" },
		{ ("MENU", 10, 1, 0), "お問い合わせ" },
		// Greetings (SendGreetingDialog).
		{ ("SYSM", 110, 1, 4), "挨拶は30文字以内で入力してください。（{0}文字）" },
		{ ("SYSM", 110, 1, 6), "挨拶を送りました。" },
		// Presents and the login bonus's items (PresentBoxWindow, CommodityName: COMD is keyed by e_CommodityCategory; the count template
		// of each category not an item, gem, box, coin, raid key or series point, {0} the count).
		{ ("COMD", 0, 0, (uint)e_CommodityCategory.Money), "{0}ゴールド" },
		{ ("COMD", 0, 0, (uint)e_CommodityCategory.Ticket), "チケット{0}枚" },
		{ ("COMD", 0, 0, (uint)e_CommodityCategory.Point), "{0}ポイント" },
		{ ("COMD", 0, 0, (uint)e_CommodityCategory.PotionHP), "HP回復薬{0}個" },
		{ ("COMD", 0, 0, (uint)e_CommodityCategory.PotionMP), "MP回復薬{0}個" },
		{ ("COMD", 0, 0, (uint)e_CommodityCategory.GreetingPoint), "{0}挨拶ポイント" },
		{ ("COMD", 0, 0, (uint)e_CommodityCategory.GuildPoint), "{0}ギルドポイント" },
		{ ("COMD", 0, 0, (uint)e_CommodityCategory.SkillPoint), "{0}スキルポイント" },
		{ ("COMD", 0, 0, (uint)e_CommodityCategory.EquipCost), "装備コスト+{0}" },
		{ ("COMD", 0, 0, (uint)e_CommodityCategory.VLPoint), "{0}VC" },
		{ ("COMD", 0, 0, (uint)e_CommodityCategory.ResurrectionTicket), "復活チケット{0}枚" },
		{ ("COMD", 0, 0, (uint)e_CommodityCategory.GoldGachaTicket), "金ガチャチケット{0}枚" },
		{ ("COMD", 0, 0, (uint)e_CommodityCategory.SilverGachaTicket), "銀ガチャチケット{0}枚" },
		{ ("COMD", 0, 0, (uint)e_CommodityCategory.BronzeGachaTicket), "銅ガチャチケット{0}枚" },
		{ ("COMD", 0, 0, (uint)e_CommodityCategory.EventGachaTicket), "イベントガチャチケット{0}枚" },
		{ ("COMD", 0, 0, (uint)e_CommodityCategory.APPotion), "AP回復薬{0}個" },
		{ ("COMD", 0, 0, (uint)e_CommodityCategory.RPPotion), "RP回復薬{0}個" },
		{ ("COMD", 0, 0, (uint)e_CommodityCategory.SkillReset), "スキルリセットチケット{0}枚" },
		{ ("COMD", 0, 0, (uint)e_CommodityCategory.ClassChange), "クラスチェンジチケット{0}枚" },
		{ ("SYSM", 190, 1, 0), "{0}を受け取りました。" },
		// Item names (ItemSrc.Name, CommodityName: ITEM is keyed by the item's MulId): the shipped items.
		{ ("ITEM", 3, 1, 1), "ブロンズソード" },
		{ ("ITEM", 3, 2, 1), "ブロンズヘルム" },
		{ ("ITEM", 3, 3, 1), "ブロンズリング" },
		{ ("ITEM", 3, 1, 3), "ブロンズグレートソード" },
		{ ("ITEM", 3, 4, 1), "強化石" },
		{ ("ITEM", 3, 1, 4), "進化の剣" },
		{ ("ITEM", 3, 0, 1), "素手" },
		// The shipped items' category names (ITKI 1, 0, category) and mastery names (ITKI 2, 0, mastery) (ItemConstSrcDataLoader: the detail's type line).
		{ ("ITKI", 1, 0, (uint)e_ItemCategory.Helm), "兜" },
		{ ("ITKI", 1, 0, (uint)e_ItemCategory.Ring), "指輪" },
		{ ("ITKI", 1, 0, (uint)e_ItemCategory.SynthesisMaterial), "合成素材" },
		{ ("ITKI", 2, 0, (uint)e_MasteryType.Sword), "片手剣" },
		{ ("ITKI", 2, 0, (uint)e_MasteryType.TwoHandSword), "両手剣" },
		{ ("ITKI", 2, 0, (uint)e_MasteryType.Light), "軽装" },
		// Items: detail, sort, bag and storage (ItemDetailList, ItemSlotTable, StatusInfo, Bag/StorageExpandConfirmDialog, EquipmentTableView), the detail's button (InventoryViewBase).
		{ ("SYSM", 1, 0, 5), "特殊効果" },
		{ ("SYSM", 1, 0, 6), "アイテム情報" },
		{ ("SYSM", 40, 0, 3), "防御力" },
		{ ("SYSM", 40, 0, 28), "コスト" },
		{ ("SYSM", 40, 0, 29), "効果なし" },
		{ ("SYSM", 40, 0, 32), "重量" },
		{ ("SYS2", 5, 0, 104), "HP" },
		{ ("SYS2", 5, 0, 202), "進化合成" },
		{ ("SYS2", 5, 0, 205), "クリティカル" },
		{ ("SYS2", 5, 0, 212), "ソケット" },
		{ ("SYS2", 5, 0, 215), "不可" },
		{ ("SYS2", 5, 0, 304), "入手順" },
		{ ("SYS2", 5, 0, 310), "▲" },
		{ ("SYS2", 5, 0, 311), "▼" },
		{ ("SYS2", 5, 0, 503), "バッグがいっぱいです。容量を{0}拡張しますか？" },
		{ ("SYS2", 5, 0, 504), "バッグの容量が{0}になりました。" },
		{ ("SYS2", 5, 0, 253), "装備する" },
		{ ("SYS2", 5, 0, 254), "外す" },
		{ ("SYS2", 5, 0, 255), "選択" },
		{ ("SYS2", 5, 0, 256), "解除" },
		{ ("SYS2", 5, 0, 257), "移動" },
		{ ("SYS2", 9, 0, 100), "倉庫の容量を{0}拡張しますか？" },
		{ ("SYS2", 9, 0, 103), "倉庫の容量が{0}になりました。" },
		{ ("SYS2", 22, 1, 4), "メイン装備" },
		{ ("SYS2", 22, 1, 5), "サブ装備" },
		// Synthesis and evolution (SynthesisConfirmDialog, EvolutionBaseItem, EvolutionView).
		{ ("SYS2", 7, 0, 101), "ベース：" },
		{ ("SYS2", 30, 1, 9), "進化Lv{0}" },
		{ ("SYS2", 30, 18, 0), "エラー" },
		{ ("SYS2", 30, 18, 1), "進化できませんでした。" },
		{ ("SYS2", 30, 18, 2), "OK" },
		// Gems (GemMessageData).
		{ ("SYS2", 8, 0, 1), "{0} Lv{1}" },
		{ ("SYS2", 8, 1, 0), "OK" },
		{ ("SYS2", 8, 3, 0), "ジェムを外す" },
		{ ("SYS2", 8, 3, 1002), "失敗" },
		{ ("SYS2", 8, 3, 1003), "ゴールドが足りません。" },
		{ ("SYS2", 8, 3, 2001), "{0}VC使用します。（所持：{1}VC）" },
		{ ("SYS2", 8, 3, 5000), "ジェムを外しますか？" },
		{ ("GEM_", 0, 0, 1), "ルビー" },
		// Treasure boxes (TreasureBoxOperateWindow, OpenTreasureBoxResultWindow, TreasureBoxContentsList*).
		{ ("SYSM", 2, 0, 2), "レア" },
		{ ("SYS2", 27, 0, 3), "Lv" },
		{ ("SYS2", 27, 0, 5), "+" },
		{ ("SYS2", 27, 3, 1), "宝箱を開けました！" },
		{ ("SYS2", 27, 3, 4), "選択解除" },
		{ ("SYS2", 27, 3, 6), "{0}以下のアイテムを自動で選択しました。" },
		{ ("SYS2", 27, 3, 8), "売却して閉じる" },
		{ ("SYS2", 27, 6, 1), "{0}の中身" },
		{ ("SYS2", 27, 6, 5), "－" },
		{ ("SYS2", 27, 7, 3), "装備" },
		{ ("SYS2", 27, 7, 4), "ジェム" },
		{ ("SYS2", 27, 7, 5), "その他" },
		{ ("ITEM", 9, 1, 1), "木の宝箱" },
		{ ("ITEM", 9, 1, 2), "銀の宝箱" },
		// Gacha (NewGachaWindow, LineupGachaWindow, GachaResultWindow, ExGachaHack).
		{ ("GACH", 0, 0, 1), "スペシャルガチャ" },
		{ ("GACH", 0, 0, 2), "あいさつガチャ" },
		{ ("SYS2", 19, 0, 2), "特殊" },
		{ ("SYS2", 19, 0, 3), "チケット" },
		{ ("SYS2", 19, 0, 7), "通常" },
		{ ("SYS2", 19, 0, 10), "ラインナップ" },
		{ ("SYS2", 19, 1, 6), "{0}で{1}回引く" },
		{ ("SYS2", 23, 1, 12), "残り{0}日" },
		{ ("SYSM", 211, 0, 0), "ガチャ結果" },
		{ ("SYSM", 211, 0, 1), "{0}の結果" },
		{ ("SYSM", 160, 0, 20), "ガチャ確認" },
		{ ("SYSM", 160, 0, 30), "{0}を引きますか？" },
		{ ("SYSM", 160, 0, 40), "消費" },
		{ ("SYSM", 160, 0, 50), "所持" },
		{ ("SYSM", 160, 0, 60), "使用後" },
		// Coin shop (CoinShopConfirmDialog, CoinShopWindow).
		{ ("SYS2", 26, 3, 1), "{0}と交換しますか？" },
		{ ("SYS2", 26, 3, 4), "{0}と交換しました。" },
		// Party (LobbyCommand, PartyInvitationListWindow).
		{ ("SYS2", 18, 1, 1), "メンバー操作" },
		{ ("SYS2", 18, 1, 2), "操作を選んでください。" },
		{ ("SYS2", 18, 1, 3), "パーティから外す" },
		{ ("SYS2", 18, 1, 4), "リーダーを任せる" },
		{ ("SYS2", 18, 3, 2), "パーティへの招待はありません。" },
		{ ("SYS2", 18, 3, 3), "{0}のパーティに参加しました。" },
		{ ("SYS2", 18, 3, 5), "この招待は無効になりました。" },
		// Dungeons: list, level check, rooms, results and the wave dungeon's revival (Dungeon*, RoomCreateWindow, DungeonResultWindowBase, WaveDungeonResurrectionWindow).
		{ ("SYS2", 23, 0, 1), "イベント" },
		{ ("SYS2", 23, 0, 2), "通常" },
		{ ("SYS2", 23, 0, 3), "チャレンジ" },
		{ ("SYSM", 120, 0, 17), "{0}に挑戦しますか？\n（消費スタミナ：{1}）" },
		{ ("SYS2", 33, 1, 2), "自動参加" },
		{ ("SYS2", 33, 1, 3), "ルーム作成" },
		{ ("SYS2", 33, 1, 4), "詳細" },
		{ ("SYS2", 33, 1, 7), "更新" },
		{ ("SYS2", 33, 1, 11), "パスワードが違います。" },
		{ ("SYS2", 33, 1, 12), "すべて" },
		{ ("SYS2", 33, 1, 13), "このルームに参加しますか？" },
		{ ("SYS2", 33, 1, 14), "ルームが見つかりません。" },
		{ ("SYS2", 33, 1, 25), "よろしくお願いします！" },
		{ ("SYS2", 33, 1, 26), "ルーム設定" },
		{ ("SYS2", 33, 1, 50), "ノーマル" },
		{ ("SYSM", 50, 0, 5), "最大ダメージ" },
		{ ("SYSM", 50, 0, 6), "最多撃破" },
		{ ("SYS2", 35, 1, 1), "残り復活回数：{0}回" },
		{ ("SYS2", 35, 1, 5), "{0}VCで復活" },
		{ ("SYS2", 35, 2, 0), "ゲームオーバー" },
		{ ("SYS2", 35, 2, 1), "復活回数の上限（{0}回）に達しました。" },
		{ ("SYS2", 35, 2, 2), "結果へ" },
		// Revival after death (RevivalWindow).
		{ ("WNDW", 3, 1, 2), "町に戻る" },
		{ ("WNDW", 3, 1, 5), "戦闘不能" },
		{ ("WNDW", 3, 1, 6), "復活する" },
		{ ("WNDW", 3, 1, 7), "VCを購入" },
		{ ("WNDW", 3, 1, 102), "{0}VCを使用して復活しますか？（所持：{1}VC）" },
		{ ("WNDW", 3, 1, 103), "VCが足りません。購入しますか？" },
		// PvP: the watch refusal and leaving the watch (PVPMapSelect, WatchingMenu).
		{ ("PVP_", 3, 3, 4), "観戦できませんでした。" },
		{ ("PVP_", 3, 3, 3), "観戦できる試合がありません。" },
		{ ("PVP_", 5, 1, 1), "観戦を終了しますか？" },
		// Raid: menu, raid points and keys (RaidMenuWindow, RaidPointBar, RaidMenuWindowKeys).
		{ ("RAID", 1, 0, 0), "ノーマル" },
		{ ("RAID", 1, 0, 6), "/{0}" },
		{ ("SYSM", 130, 0, 7), "回復まで {0}:{1:00}" },
		{ ("RAID", 1, 1, 10), "所持しているレイドキーでレイドボスに挑戦できます。" },
		{ ("RAID", 1, 1, 17), "フィールドへ" },
		{ ("RAID", 1, 1, 18), "レイドキーを使うには、" },
		{ ("RAID", 1, 1, 19), "荒野をクリアしてください。" },
		// Raid: the season's boss and the keys' names (RaidSeason, CommodityName, RaidMenuWindowKeysItem).
		{ ("RAID", 2, 0, 1), "レイドボス" },
		{ ("RAID", 2, 1, 1), "銀のレイドキー" },
		{ ("RAID", 2, 1, 2), "金のレイドキー" },
		// Raid: joinable battles, their requester and entry (EntryableRaidBattle*, RPRecovery, SelectingRPItem).
		{ ("_NPC", 0, 0, 1), "レイドボス" },
		{ ("RAID", 1, 1, 30), "{0}（{1}）の討伐依頼" },
		{ ("RAID", 1, 1, 31), "残り {0}:{1:00}" },
		{ ("RAID", 1, 1, 32), "参加する" },
		{ ("RAID", 1, 1, 33), "再参加する" },
		{ ("RAID", 1, 1, 34), "難易度を選択" },
		{ ("RAID", 1, 1, 38), "確認" },
		{ ("RAID", 1, 1, 39), "RPを{0}消費してレイドバトルに参加しますか？" },
		{ ("RAID", 1, 1, 40), "（所持RP：{0}）" },
		{ ("RAID", 1, 1, 41), "RPが足りません。（必要RP：{0}）" },
		{ ("RAID", 1, 1, 44), "{0}VCを使用してRPを回復しますか？" },
		{ ("RAID", 1, 1, 45), "（所持VC：{0}）" },
		{ ("RAID", 1, 1, 42), "RP回復薬を使用しますか？" },
		{ ("RAID", 1, 1, 43), "（所持数：{0}個）" },
		{ ("RAID", 1, 1, 53), "Lv{0}" },
		{ ("RAID", 1, 9, 2), "RP {0}" },
		{ ("GILD", 1, 12, 10), "Lv{0}" },
		// Raid: battle records and their rewards (BattleRecordItem, BattleRecordPage).
		{ ("RAID", 1, 1, 70), "司令官" },
		{ ("RAID", 1, 1, 74), "日時：{0}" },
		{ ("RAID", 1, 1, 75), "参加人数：{0}" },
		{ ("RAID", 1, 1, 76), "詳細" },
		{ ("RAID", 1, 1, 79), "報酬内訳" },
		{ ("RAID", 1, 1, 80), "報酬はプレゼントボックスに送られます。" },
		{ ("RAID", 1, 1, 81), "{0}の討伐報酬" },
		{ ("RAID", 1, 1, 73), "報酬を受け取る" },
		// Raid: the final result (RaidFinalResultWindow, RaidBattleResultsContent, RaidBattleRewardItem).
		{ ("RAID", 1, 4, 3), "{0}人" },
		{ ("RAID", 1, 4, 9), "参加人数" },
		{ ("RAID", 1, 4, 15), "{0}分{1:00}秒" },
		{ ("RAID", 1, 4, 19), "最大貢献者" },
		{ ("RAID", 1, 4, 25), "参加報酬" },
		{ ("RAID", 1, 4, 27), "自分の与ダメージ" },
		// Raid: achievements (RaidAchievementMediator, RaidAchievementItem).
		{ ("RAID", 1, 1, 100), "受取期限：{0}" },
		{ ("RAID", 1, 1, 101), "討伐数：{0}/{1}" },
		{ ("RAID", 1, 1, 103), "{0}を{1}体討伐" },
		{ ("RAID", 1, 1, 106), "達成報酬" },
		{ ("RAID", 1, 1, 109), "報酬はプレゼントボックスに送られます。" },
		// Guild: common buttons and dialogs (GuildCommonParameterByClient, GuildUseMessageId).
		{ ("GILD", 0, 4, 1), "はい" },
		{ ("GILD", 0, 4, 2), "いいえ" },
		{ ("GILD", 0, 4, 5), "確認" },
		{ ("GILD", 1, 1, 2), "確認" },
		{ ("GILD", 1, 4, 8), "エラーが発生しました。" },
		{ ("GILD", 1, 4, 1160), "ギルド「{0}」から脱退しました。" },
		// Guild: members (GuildMemberWindow, ListWindow).
		{ ("GILD", 1, 4, 1), "Lv{0}" },
		{ ("GILD", 0, 4, 17), "除名" },
		{ ("GILD", 0, 4, 19), "マスター移譲" },
		{ ("GILD", 0, 4, 20), "全員に挨拶" },
		{ ("GILD", 1, 4, 1022), "{0}をギルドから除名しました。" },
		{ ("GILD", 1, 4, 1024), "{0}にギルドマスターを移譲しました。" },
		{ ("GILD", 1, 4, 1025), "本当にギルドマスターを移譲しますか？" },
		{ ("GILD", 1, 4, 1026), "本当にギルドから除名しますか？" },
		{ ("GILD", 1, 4, 1031), "ギルドマスターでないため除名できません。" },
		// Guild: motions to join (GuildMotionMessage, GuildMotionMessageOneUI).
		{ ("GILD", 0, 4, 15), "賛同" },
		{ ("GILD", 0, 4, 16), "拒否" },
		{ ("GILD", 1, 4, 1011), "加入申請" },
		{ ("GILD", 1, 4, 1012), "ギルドメンバーが上限に達しています。" },
		{ ("GILD", 1, 4, 1013), "加入申請日" },
		{ ("GILD", 1, 4, 1014), "加入申請はありません。" },
		{ ("GILD", 1, 4, 1152), "確認" },
		{ ("GILD", 1, 4, 1154), "{0}の加入に賛同しますか？" },
		{ ("GILD", 1, 4, 1155), "{0}の加入を拒否しますか？" },
		{ ("GILD", 1, 4, 1156), "{0}の加入に賛同しました。" },
		{ ("GILD", 1, 4, 1157), "{0}の加入を拒否しました。" },
		{ ("GILD", 1, 4, 1166), "この加入申請は取り下げられました。" },
		{ ("GILD", 1, 4, 1165), "ギルドメンバーが上限に達しているため、加入に賛同できません。" },
		// Guild: introduction, apply and history (GuildIntroductionWindow, GuildApplyWindow, GuildHistoryTrend, GuildInviteListItem).
		{ ("GILD", 1, 4, 2), "{0}/{1}人" },
		{ ("GILD", 1, 4, 7), "文字数が上限を超えています。（{0}文字）" },
		{ ("GILD", 1, 4, 1116), "紹介文を保存しました。" },
		{ ("GILD", 1, 4, 1153), "ギルド「{0}」に加入申請しました。" },
		{ ("GILD", 1, 12, 26), "自分のギルドには申請できません。" },
		{ ("GILD", 1, 4, 401), "ギルド履歴" },
		// Guild: settings and tags (GuildSetting, GuildSettingTagItemBySetting, GuildSettingTagWindow; the tags' names 1-5-2xx, see GuildTags).
		{ ("GILD", 0, 4, 7), "編集" },
		{ ("GILD", 1, 5, 5), "このギルドは検索に表示されません。" },
		{ ("GILD", 1, 5, 7), "タグを保存しました。" },
		{ ("GILD", 1, 5, 8), "ギルド設定" },
		{ ("GILD", 1, 5, 9), "ギルド紹介文" },
		{ ("GILD", 1, 5, 10), "検索表示：ON" },
		{ ("GILD", 1, 5, 11), "検索表示：OFF" },
		{ ("GILD", 1, 5, 12), "最終更新" },
		{ ("GILD", 1, 5, 13), "保存" },
		{ ("GILD", 1, 5, 20), "ギルドを検索に表示しないようにしました。" },
		{ ("GILD", 1, 5, 21), "検索表示の設定はギルドマスターのみ変更できます。" },
		{ ("GILD", 1, 5, 50), "タグ" },
		{ ("GILD", 1, 5, 51), "PvP" },
		{ ("GILD", 1, 5, 52), "活動時間" },
		{ ("GILD", 1, 5, 53), "プレイスタイル" },
		{ ("GILD", 1, 5, 54), "年齢層" },
		{ ("GILD", 1, 5, 211), "昼" },
		{ ("GILD", 1, 5, 212), "夜" },
		{ ("GILD", 1, 5, 221), "まったり" },
		{ ("GILD", 1, 5, 222), "がっつり" },
		{ ("GILD", 1, 5, 231), "PvP歓迎" },
		{ ("GILD", 1, 5, 232), "PvPしない" },
		{ ("GILD", 1, 5, 241), "学生中心" },
		{ ("GILD", 1, 5, 242), "社会人中心" },
		{ ("GILD", 1, 12, 0), "加入受付中" },
		{ ("GILD", 1, 12, 1), "加入受付停止中" },
		{ ("GILD", 1, 12, 2), "加入の受付を開始しました。" },
		{ ("GILD", 1, 12, 3), "加入の受付を停止しました。" },
		{ ("GILD", 1, 12, 24), "現在、加入を受け付けていません。" },
		{ ("GILD", 1, 12, 19), "このギルドは加入を受け付けていません。" },
		// Guild: invitations (GuildInvitationWindow, GuildInvitationListInviteView).
		{ ("GILD", 1, 6, 55), "{0}をギルドに招待しました。" },
		{ ("GILD", 1, 6, 59), "自分を招待することはできません。" },
		{ ("GILD", 1, 6, 80), "{0}のギルドへの招待を受けますか？" },
		{ ("GILD", 1, 6, 82), "ギルドマスターのため、現在のギルドは解散されます。" },
		{ ("GILD", 1, 6, 83), "{0}からの招待を辞退しますか？" },
		{ ("GILD", 1, 6, 86), "{0}からの招待を辞退しました。" },
		{ ("GILD", 1, 4, 1107), "{0}への招待を取り消しました。" },
		// Guild: rankings (GuildRankingList*, PastGuildRankingListItem); 1-8-100 names the game stand-in's starting ranking.
		{ ("GILD", 1, 8, 0), "開催中" },
		{ ("GILD", 1, 8, 2), "過去のランキング" },
		{ ("GILD", 1, 8, 3), "{0}pt" },
		{ ("GILD", 1, 8, 5), "残り{0}時間" },
		{ ("GILD", 1, 8, 8), "集計期間" },
		{ ("GILD", 1, 8, 9), "終了" },
		{ ("GILD", 1, 8, 10), "報酬を見る" },
		{ ("GILD", 1, 8, 13), "{0}～{1}" },
		{ ("GILD", 1, 8, 17), "ランキングはまだ公開されていません。" },
		{ ("GILD", 1, 8, 19), "過去のランキングはありません。" },
		{ ("GILD", 1, 8, 100), "ギルドイベントランキング" },
		// A guild's rank beyond 999999 (GuildRankingRankListItem).
		{ ("GILD", 1, 8, 21), "圏外" },
		// Guild: message board (GuildMessageBoard, GuildMessageBoardItem).
		{ ("GILD", 1, 11, 5), "ギルド掲示板" },
		{ ("GILD", 1, 11, 7), "このメッセージは削除されました。" },
		{ ("GILD", 1, 11, 8), "書き込み" },
		{ ("GILD", 1, 11, 9), "メッセージを入力してください。" },
		{ ("GILD", 1, 11, 18), "書き込みました。" },
		{ ("GILD", 1, 11, 19), "書き込みの削除" },
		{ ("GILD", 1, 11, 20), "この書き込みを削除しますか？" },
		{ ("GILD", 1, 11, 21), "書き込みを削除しました。" },
		// Guild detail: page, captions, buttons and the rename (GuildDetail, GuildDetailUI, GuildDetailNewsUI, GuildHistoryTrend).
		{ ("GILD", 1, 4, 201), "ギルド詳細" },
		{ ("GILD", 1, 4, 605), "ギルドレベル" },
		{ ("GILD", 1, 4, 202), "経験値" },
		{ ("GILD", 1, 4, 608), "メンバー" },
		{ ("GILD", 1, 4, 3), "マスター" },
		{ ("GILD", 0, 4, 8), "メンバー" },
		{ ("GILD", 0, 4, 22), "名前変更" },
		{ ("GILD", 0, 4, 11), "加入申請" },
		{ ("GILD", 0, 4, 12), "申請取消" },
		{ ("GILD", 1, 7, 0), "ボーナス" },
		{ ("GILD", 0, 4, 10), "もっと見る" },
		{ ("GILD", 1, 4, 204), "脱退したメンバー" },
		{ ("GILD", 1, 4, 406), "履歴はありません。" },
		{ ("GILD", 0, 4, 3), "決定" },
		{ ("GILD", 0, 4, 9), "キャンセル" },
		{ ("GILD", 1, 4, 1168), "ギルド名の変更" },
		{ ("GILD", 1, 4, 1136), "新しいギルド名を入力してください。" },
		{ ("GILD", 1, 4, 1169), "ギルド名を「{0}」に変更しました。" },
		{ ("GILD", 1, 4, 11), "空白は使用できません。" },
		{ ("GILD", 1, 4, 10), "空白は使用できません。" },
		{ ("GILD", 1, 4, 6), "使用できない言葉が含まれています。" },
		{ ("GILD", 1, 4, 1140), "すでに使われているため使用できません。" },
		{ ("GILD", 1, 4, 1171), "数字だけの文字列は使用できません。" },
		{ ("GILD", 1, 1, 1), "ギルドが見つかりません。" },
		// Guild: introduction, settings, search and applying (GuildIntroductionWindow, GuildSetting, GuildSearchWindow, GuildApplyWindow, GuildApplyList).
		{ ("GILD", 1, 4, 1112), "紹介文の編集" },
		{ ("GILD", 1, 4, 1113), "ギルドの紹介文を入力してください。" },
		{ ("GILD", 1, 5, 6), "設定の変更はギルドマスターのみ行えます。" },
		{ ("GILD", 1, 5, 15), "タグの変更はギルドマスターのみ行えます。" },
		{ ("GILD", 1, 5, 19), "ギルドを検索に表示するようにしました。" },
		{ ("GILD", 1, 5, 0), "ギルド検索" },
		{ ("GILD", 1, 5, 2), "申請リスト" },
		{ ("GILD", 1, 4, 1001), "ギルド名" },
		{ ("GILD", 1, 4, 1004), "検索結果" },
		{ ("GILD", 1, 4, 1006), "該当するギルドがありません。" },
		{ ("GILD", 1, 5, 3), "入力したギルド名を消去しますか？" },
		{ ("GILD", 1, 4, 1149), "加入申請" },
		{ ("GILD", 1, 4, 1150), "ギルドへのメッセージを入力してください。" },
		{ ("GILD", 1, 4, 1151), "よろしくお願いします！" },
		{ ("GILD", 1, 4, 1162), "ギルドメンバーが上限に達しているため申請できません。" },
		{ ("GILD", 1, 4, 1163), "すでに加入申請しています。" },
		{ ("GILD", 1, 4, 1164), "ギルドに所属しているため申請できません。" },
		{ ("GILD", 1, 4, 1147), "{0}への加入申請を取り消しますか？" },
		{ ("GILD", 1, 4, 1148), "加入申請を取り消しました。" },
		{ ("GILD", 1, 4, 1167), "この加入申請は取り消せません。" },
		{ ("GILD", 1, 5, 16), "申請中のギルド" },
		{ ("GILD", 1, 5, 17), "加入申請できるギルドは1つまでです。" },
		{ ("GILD", 1, 5, 18), "加入申請中のギルドはありません。" },
		{ ("GILD", 1, 12, 22), "ギルドメンバーが上限に達しているため加入できませんでした。" },
		{ ("GILD", 1, 12, 23), "ギルドが見つかりませんでした。" },
		{ ("GILD", 1, 12, 25), "ギルドに加入しました。" },
		// Guild: invitations (GuildInvitationWindow, GuildInvitationList, GuildInvitationMessageOneUI).
		{ ("GILD", 1, 6, 1), "{0}への招待" },
		{ ("GILD", 1, 6, 5), "{0}の招待一覧" },
		{ ("GILD", 1, 6, 51), "ギルドに招待" },
		{ ("GILD", 1, 6, 52), "招待メッセージを入力してください。" },
		{ ("GILD", 1, 6, 58), "一緒に遊びませんか？" },
		{ ("GILD", 1, 6, 50), "このプレイヤーはすでにギルドに所属しています。" },
		{ ("GILD", 1, 6, 54), "このプレイヤーはすでにギルド「{0}」のメンバーです。" },
		{ ("GILD", 1, 6, 53), "ギルドメンバーが上限に達しているため招待できません。" },
		{ ("GILD", 1, 6, 61), "このキャラクターは削除されています。" },
		{ ("GILD", 1, 4, 1106), "{0}への招待を取り消しますか？" },
		{ ("GILD", 1, 6, 81), "加入すると現在のギルドから脱退します。" },
		{ ("GILD", 1, 6, 85), "{0}の招待を受けて、ギルド「{1}」に加入しました。" },
		{ ("GILD", 1, 6, 84), "ギルドメンバーが上限に達しているため加入できません。" },
		{ ("GILD", 1, 6, 87), "この招待は見つかりませんでした。" },
		{ ("GILD", 1, 6, 62), "招待の処理中です。しばらくしてからお試しください。" },
		{ ("GILD", 1, 4, 802), "招待者" },
		{ ("GILD", 1, 4, 803), "招待日" },
		// Guild: members, leaving and notices (GuildMemberWindow, MainScene, MainSceneReception).
		{ ("GILD", 1, 4, 1021), "{0}をギルドから除名しますか？" },
		{ ("GILD", 1, 4, 1023), "{0}にギルドマスターを移譲しますか？" },
		{ ("GILD", 1, 4, 1033), "移譲すると元に戻せません。" },
		{ ("GILD", 1, 4, 1027), "ギルドが見つかりません。" },
		{ ("GILD", 1, 4, 1028), "ギルドマスターでないため移譲できません。" },
		{ ("GILD", 1, 4, 1029), "このプレイヤーはギルドメンバーではありません。" },
		{ ("GILD", 1, 4, 1030), "ギルドが見つかりません。" },
		{ ("GILD", 1, 4, 1032), "このプレイヤーはギルドメンバーではありません。" },
		{ ("GILD", 1, 4, 1158), "ギルドから脱退しますか？" },
		{ ("GILD", 1, 4, 1159), "本当に脱退してもよろしいですか？" },
		{ ("GILD", 1, 1, 4), "ギルドに所属していません。" },
		{ ("GILD", 1, 4, 1172), "お知らせ" },
		{ ("GILD", 1, 4, 1174), "ギルドから除名されました。" },
		{ ("GILD", 1, 4, 1173), "お知らせ" },
		{ ("GILD", 1, 4, 1175), "ギルドへの加入申請が拒否されました。" },
		{ ("GILD", 1, 4, 501), "{0}のロビーから外されたため、あと{1}分{2:00}秒は入れません。" },
		{ ("GILD", 1, 4, 502), "{0}はギルドに所属していないため入れません。" },
		{ ("GILD", 1, 4, 503), "{0}が見つかりませんでした。" },
		// Guild: bonuses, rankings, points and the joining tutorial (GuildBonusList*, GuildRanking*, GuildPointListWindow, JoiningGuildTutorial*).
		{ ("GILD", 1, 7, 1), "ギルドボーナス" },
		{ ("GILD", 1, 7, 2), "ギルドレベルを上げるとボーナスが開放されます。" },
		{ ("GILD", 1, 7, 3), "ボーナスはギルドメンバー全員に適用されます。" },
		{ ("GILD", 1, 7, 4), "開放レベルに達したボーナスが有効になります。" },
		{ ("GILD", 1, 7, 5), "ギルドレベル：{0}" },
		{ ("GILD", 1, 7, 6), "開放Lv" },
		{ ("GILD", 1, 7, 7), "ボーナスLv" },
		{ ("GILD", 1, 7, 8), "効果" },
		{ ("GILD", 1, 7, 20), "Lv{0}" },
		{ ("GILD", 1, 7, 35), "スタミナ回復速度{0}%アップ" },
		{ ("GILD", 1, 7, 50), "Lv{0}" },
		{ ("GILD", 1, 7, 65), "合成費用{0}%割引" },
		{ ("GILD", 1, 8, 1), "個人" },
		{ ("GILD", 1, 8, 6), "残り{0}日" },
		{ ("GILD", 1, 8, 7), "ギルドランキング" },
		{ ("GILD", 1, 8, 11), "自分のギルド" },
		{ ("GILD", 1, 8, 12), "トップ" },
		{ ("GILD", 1, 8, 18), "ランキングに参加していません。" },
		{ ("GILD", 1, 13, 2), "ギルドポイント" },
		{ ("GILD", 1, 13, 3), "メンバー獲得ポイント" },
		{ ("GILD", 1, 12, 17), "ギルドメンバーが上限に達しているため加入できませんでした。" },
		{ ("GILD", 1, 12, 18), "ギルドが解散したため加入できませんでした。" },
		{ ("GILD", 1, 12, 20), "おすすめのギルドに加入しました。" },
		{ ("GILD", 1, 12, 27), "プレイスタイル" },
		// Raid: difficulties, keys, entries and RP (EntryableRaidBattle*, RaidMenuWindowKeys, RaidKeyUseConfirmWindow, RaidBanner, RaidMenuWindow, RPRecovery, SelectingRPWindow, PresentBoxWindow).
		{ ("RAID", 1, 0, 1), "ハード" },
		{ ("RAID", 1, 0, 2), "エピック" },
		{ ("RAID", 1, 0, 3), "ヘル" },
		{ ("RAID", 1, 0, 9), "指定なし" },
		{ ("RAID", 1, 0, 13), "レイドの開催期間外です。" },
		{ ("RAID", 1, 1, 15), "エラー" },
		{ ("RAID", 1, 1, 16), "すでにレイドボスが出現しています。" },
		{ ("RAID", 1, 1, 20), "レイドキーを使う条件を満たしていません。" },
		{ ("RAID", 1, 1, 21), "レイドの開催期間は終了しました。報酬を受け取ってください。" },
		{ ("RAID", 1, 1, 23), "レイドバトルについて" },
		{ ("RAID", 1, 1, 12), "{0}を使ってレイドボスを呼び出しますか？{1}" },
		{ ("RAID", 1, 1, 37), "このレイドバトルはすでに終了しています。" },
		{ ("RAID", 1, 1, 52), "レイドバトルに参加できませんでした。" },
		{ ("RAID", 1, 1, 54), "参加中のレイドバトルが上限に達しています。" },
		{ ("RAID", 1, 4, 10), "RPを{0}消費してレイドバトルに再参加しますか？" },
		{ ("RAID", 1, 1, 48), "RP回復薬を使用しました。" },
		{ ("RAID", 1, 1, 49), "VCを使用してRPを回復しました。" },
		{ ("RAID", 1, 0, 11), "RPはすでに最大です。" },
		{ ("RAID", 1, 9, 3), "選択できるRPがありません。" },
		{ ("RAID", 1, 0, 7), "{0}はすでに所持しています。" },
		{ ("RAID", 1, 0, 10), "所持しているレイドキーは受け取れませんでした。" },
		// Raid: revival (RaidRevivalWindow).
		{ ("RAID", 1, 3, 2), "残り時間" },
		{ ("RAID", 1, 3, 3), "復活チケットを使用して復活しますか？" },
		{ ("RAID", 1, 3, 4), "（所持：{0}枚）" },
		{ ("RAID", 1, 3, 5), "復活する" },
		{ ("RAID", 1, 3, 6), "町に戻る" },
		{ ("RAID", 1, 3, 7), "VCを使用して復活しますか？" },
		{ ("RAID", 1, 3, 8), "{0}VC使用（所持：{1}VC）" },
		{ ("RAID", 1, 3, 11), "VCが足りません。購入しますか？" },
		{ ("RAID", 1, 3, 12), "まもなく復活の受付が終わります。" },
		{ ("RAID", 1, 3, 13), "VCを購入" },
		// Raid: results, records and achievements (RaidBattleResultsContent, RaidBattleRewardItem, RaidFinalResultWindowController, BattleRecord*, RaidAchievement*).
		{ ("RAID", 1, 4, 7), "とどめを刺したプレイヤー" },
		{ ("RAID", 1, 4, 18), "レイドの結果を取得できませんでした。" },
		{ ("RAID", 1, 4, 20), "貢献度報酬" },
		{ ("RAID", 1, 4, 21), "ダメージ報酬" },
		{ ("RAID", 1, 4, 22), "とどめ報酬" },
		{ ("RAID", 1, 4, 23), "討伐報酬" },
		{ ("RAID", 1, 4, 24), "司令官報酬" },
		{ ("RAID", 1, 1, 71), "参加者" },
		{ ("RAID", 1, 1, 111), "受け取り期間が終了しています。" },
		{ ("RAID", 1, 1, 104), "報酬：{0}" },
		{ ("RAID", 1, 1, 105), "報酬：{0}、{1}" },
		{ ("RAID", 1, 1, 108), "達成できる実績はありません。" },
		{ ("RAID", 1, 1, 112), "実績を取得できませんでした。" },
		// PvP: banners, schedule, map select, entry, revival and leaving (PVPBanner, PvPBannerController, PVPScheduleDateSign, PvPBannerInvitationWindow, PVPMapSelect, MainSceneReception, PvPRevivalWindow, MainScene), the matching cancel (PvPReacts: time-out, refused).
		{ ("PVP_", 1, 1, 2), "開催中" },
		{ ("PVP_", 1, 1, 3), "準備中" },
		{ ("PVP_", 1, 1, 4), "終了まで" },
		{ ("PVP_", 1, 1, 5), "開始まで" },
		{ ("PVP_", 1, 1, 6), "{0}時間{1}分" },
		{ ("PVP_", 1, 2, 1), "参加条件" },
		{ ("PVP_", 1, 2, 2), "PvPにはLv{0}から参加できます。" },
		{ ("PVP_", 3, 1, 8), "{0} - {1}" },
		{ ("PVP_", 3, 1, 9), "あと{0}時間{1}分" },
		{ ("PVP_", 3, 1, 10), "あと{0}分" },
		{ ("PVP_", 3, 1, 11), "時間外" },
		{ ("PVP_", 3, 1, 12), "開催予定なし" },
		{ ("PVP_", 1, 3, 2), "参加するとスタミナを{0}消費します。" },
		{ ("PVP_", 3, 1, 1), "PvPに参加" },
		{ ("PVP_", 3, 1, 2), "PvPマップ一覧" },
		{ ("PVP_", 1, 4, 0), "PvPロビーに入れませんでした。" },
		{ ("PVP_", 0, 4, 3), "{0}BPで復活" },
		{ ("PVP_", 200, 0, 0), "PvPをやめて町に戻りますか？" },
		{ ("PVP_", 0, 5, 0), "町に戻れませんでした。" },
		{ ("PVP_", 0, 3, 1), "対戦相手が見つかりませんでした。" },
		{ ("PVP_", 0, 3, 2), "マッチングが拒否されました。" },
		// Area chat notices and chat formats (CPlayer, COwnPlayer, ChatUseMessage, MessageUtility).
		{ ("FORM", 200, 0, 1), "{0}が倒れました。" },
		{ ("FORM", 200, 0, 2), "{0}が復活しました。" },
		{ ("FORM", 200, 0, 9), "{0}が自動で復活しました。" },
		{ ("FORM", 200, 0, 7), "{0}を{1}個手に入れました。" },
		{ ("FORM", 200, 0, 8), "{0}は町に戻されました。" },
		{ ("FORM", 200, 0, 22), "{0}：{1}" },
		{ ("FORM", 200, 0, 19), "{0}：【{1}】{2}" },
		{ ("FORM", 200, 0, 20), "エリアを移動しました。" },
		{ ("FORM", 200, 0, 17), "チャンネルが満員でした。" },
		{ ("FORM", 200, 0, 21), "ギルドから脱退しました。" },
		// Class up and class change (CharaCreateScene, ClassUpDetailView, ClassUpResultPanel, ClassChangeResultPanel).
		{ ("SHAP", 0, 1, 5), "使用できない名前です。" },
		{ ("SHAP", 0, 1, 6), "OK" },
		{ ("SHAP", 71, 0, 3), "{0}にクラスアップしますか？" },
		{ ("SHAP", 71, 1, 0), "{0}にクラスアップしました！" },
		{ ("SHAP", 71, 1, 1), "新しいスキルを習得しました。" },
		{ ("SHAP", 71, 1, 2), "スキルレベルが上がりました。" },
		{ ("SHAP", 71, 1, 3), "ステータスが上がりました。" },
		{ ("SHAP", 71, 1, 4), "習得済みのスキルがリセットされました。" },
		{ ("SHAP", 72, 0, 5), "{0}にクラスチェンジしました！" },
		{ ("SHAP", 72, 0, 6), "ステータスが変わりました。" },
		{ ("SHAP", 72, 0, 7), "新しいスキルを習得しました。" },
		{ ("SHAP", 72, 0, 8), "スキルレベルが変わりました。" },
		{ ("SHAP", 72, 0, 9), "習得済みのスキルがリセットされました。" },
		// The guide's blink, title and notices (Guide, GuideWindow).
		{ ("GUID", 1, 1, 1), "お知らせがあります" },
		{ ("GUID", 1, 1, 2), "新しいお知らせがあります" },
		{ ("GUID", 1, 2, 1), "ガイド" },
		{ ("GUID", 2, 1, 1), "ギルドへの加入申請が届いています。" },
		{ ("GUID", 2, 1, 2), "ギルドへの招待が届いています。" },
		{ ("GUID", 2, 16, 1), "ギルドに変化がありました。" },
		{ ("GUID", 2, 3, 1), "フレンド申請が届いています。" },
		{ ("GUID", 2, 4, 1), "クラスアップできます。" },
		{ ("GUID", 2, 6, 1), "あなたの招待コードが使われました。" },
		{ ("GUID", 2, 6, 2), "招待コードの特典が届いています。" },
		{ ("GUID", 2, 15, 1), "新しいエリア「{0}」に行けるようになりました。" },
		{ ("GUID", 2, 11, 1), "新しいダンジョンに挑戦できます。" },
		{ ("GUID", 2, 8, 1), "使っていないスキルポイントがあります。" },
		{ ("GUID", 2, 9, 1), "新しい宝箱を手に入れました。" },
		{ ("GUID", 2, 13, 1), "クリアしたクエストがあります。" },
		{ ("GUID", 2, 12, 1), "武器の所持数が上限です。" },
		{ ("GUID", 2, 12, 2), "防具の所持数が上限です。" },
		{ ("GUID", 2, 18, 1), "新しいギルドランキングが始まりました。" },
		// The gacha record's tutorial draw (ExGachaHack).
		{ ("GACH", 3, 1, 1), "チュートリアルガチャ" },
		// Rows these screens read from SYSM and SYS2 that no list names there (MypageWindow, LobbyCommand, CGmClCli, PresentBoxWindow, GemInformationPanel, GemAttachView).
		{ ("SYSM", 70, 0, 0), "自己紹介の編集" },
		{ ("SYSM", 70, 0, 1), "自己紹介を入力してください。" },
		{ ("SYSM", 70, 0, 3), "使用できない文字が含まれています。" },
		{ ("SYSM", 70, 0, 12), "まだ挨拶はありません。" },
		{ ("SYSM", 70, 0, 13), "プレイヤー情報を取得できませんでした。" },
		{ ("SYSM", 120, 0, 15), "{0}に挑戦しますか？\n（消費スタミナ：{1}）" },
		{ ("SYSM", 220, 0, 2), "スタミナが足りません。" },
		{ ("SYSM", 190, 1, 3), "所持品がいっぱいのため受け取れません。" },
		{ ("SYSM", 190, 1, 4), "ポイントが上限のため受け取れません。" },
		{ ("SYSM", 190, 1, 5), "チケットが上限のため受け取れません。" },
		{ ("SYSM", 190, 1, 6), "所持品がいっぱいのため、受け取れなかったプレゼントがあります。" },
		{ ("SYSM", 190, 1, 7), "ポイントが上限のため、受け取れなかったプレゼントがあります。" },
		{ ("SYSM", 190, 1, 8), "チケットが上限のため、受け取れなかったプレゼントがあります。" },
		{ ("SYS2", 8, 2, 100), "武器用ジェム" },
		{ ("SYS2", 8, 2, 101), "防具用ジェム" },
		{ ("SYS2", 8, 1, 10000), "コスト超過" },
		{ ("SYS2", 8, 1, 10001), "装備コストが上限を超えるため、ジェムを装着できません。" },
		{ ("SYS2", 8, 3, 11000), "コスト超過" },
		{ ("SYS2", 8, 3, 11001), "装備コストが上限を超えるため、ジェムを外せません。" },
		{ ("SYS2", 8, 3, 10000), "所持数超過" },
		{ ("SYS2", 8, 3, 10001), "所持数が上限を超えます。続けますか？" },
		// Status labels (StatusInfo, StatusStreamspecificInfoOneUI): 5-0-112 is the attribute row's title and, in StatusInfo, the fire attack's.
		{ ("SYS2", 5, 0, 101), "クラス" },
		{ ("SYS2", 5, 0, 102), "レベル" },
		{ ("SYS2", 5, 0, 103), "経験値" },
		{ ("SYS2", 5, 0, 105), "MP" },
		{ ("SYS2", 5, 0, 106), "防御力" },
		{ ("SYS2", 5, 0, 107), "STR" },
		{ ("SYS2", 5, 0, 108), "DEX" },
		{ ("SYS2", 5, 0, 109), "INT" },
		{ ("SYS2", 5, 0, 110), "右手攻撃力" },
		{ ("SYS2", 5, 0, 111), "左手攻撃力" },
		{ ("SYS2", 5, 0, 112), "属性攻撃力" },
		{ ("SYS2", 5, 0, 113), "水属性攻撃力" },
		{ ("SYS2", 5, 0, 114), "風属性攻撃力" },
		{ ("SYS2", 5, 0, 115), "土属性攻撃力" },
		{ ("SYS2", 5, 0, 116), "右手極撃率" },
		{ ("SYS2", 5, 0, 117), "左手極撃率" },
		{ ("SYS2", 5, 0, 118), "盾受け率" },
		{ ("SYS2", 5, 0, 119), "盾受け軽減" },
		{ ("SYS2", 5, 0, 120), "火耐性" },
		{ ("SYS2", 5, 0, 121), "水耐性" },
		{ ("SYS2", 5, 0, 122), "風耐性" },
		{ ("SYS2", 5, 0, 123), "土耐性" },
		{ ("SYS2", 5, 0, 124), "重量" },
		// Another player's status (OtherPlayerStatusInfoOneUI).
		{ ("SYSM", 40, 0, 1), "HP" },
		{ ("SYSM", 40, 0, 2), "MP" },
		{ ("SYSM", 40, 0, 4), "右手攻撃力" },
		{ ("SYSM", 40, 0, 5), "左手攻撃力" },
		{ ("SYSM", 40, 0, 8), "STR" },
		{ ("SYSM", 40, 0, 9), "DEX" },
		{ ("SYSM", 40, 0, 10), "INT" },
		{ ("SYSM", 40, 0, 11), "属性攻撃力" },
		{ ("SYSM", 40, 0, 12), "極撃率" },
		{ ("SYSM", 40, 0, 13), "防御力" },
		{ ("SYSM", 40, 0, 17), "重量" },
		{ ("SYSM", 40, 0, 18), "火耐性" },
		{ ("SYSM", 40, 0, 19), "水耐性" },
		{ ("SYSM", 40, 0, 20), "土耐性" },
		{ ("SYSM", 40, 0, 21), "風耐性" },
		// Evolution (EvoMessage, EvolutionView, EvolutionTrialView, EvolutionResultView): title 0, body 1, buttons 2 and 3.
		{ ("SYS2", 30, 1, 5), "指定レアリティのアイテム" },
		{ ("SYS2", 30, 3, 2), "最大Lv" },
		{ ("SYS2", 30, 3, 3), "ボーナス効果+1" },
		{ ("SYS2", 30, 3, 5), "ソケット+{0}" },
		{ ("SYS2", 30, 5, 0), "進化の確認" },
		{ ("SYS2", 30, 5, 1), "進化させますか？素材のアイテムはなくなります。" },
		{ ("SYS2", 30, 5, 2), "進化する" },
		{ ("SYS2", 30, 5, 3), "キャンセル" },
		{ ("SYS2", 30, 7, 0), "レベル不足" },
		{ ("SYS2", 30, 7, 1), "レベルが最大になっていないため進化できません。" },
		{ ("SYS2", 30, 7, 2), "OK" },
		{ ("SYS2", 30, 8, 0), "進化できません" },
		{ ("SYS2", 30, 8, 1), "このアイテムはこれ以上進化できません。" },
		{ ("SYS2", 30, 8, 2), "OK" },
		{ ("SYS2", 30, 9, 0), "確認" },
		{ ("SYS2", 30, 9, 1), "進化をやめますか？" },
		{ ("SYS2", 30, 9, 2), "はい" },
		{ ("SYS2", 30, 9, 3), "いいえ" },
		{ ("SYS2", 30, 10, 0), "素材にできません" },
		{ ("SYS2", 30, 10, 1), "このアイテムは素材にできません。" },
		{ ("SYS2", 30, 10, 2), "OK" },
		{ ("SYS2", 30, 11, 0), "ゴールド不足" },
		{ ("SYS2", 30, 11, 1), "ゴールドが足りません。" },
		{ ("SYS2", 30, 12, 0), "確認" },
		{ ("SYS2", 30, 12, 1), "ベースを外すと素材の選択も解除されます。よろしいですか？" },
		{ ("SYS2", 30, 12, 2), "はい" },
		{ ("SYS2", 30, 12, 3), "いいえ" },
		{ ("SYS2", 30, 13, 0), "確認" },
		{ ("SYS2", 30, 13, 1), "ベースのアイテムと必要な素材を確認してください。" },
		{ ("SYS2", 30, 14, 0), "進化できません" },
		{ ("SYS2", 30, 14, 1), "このアイテムは進化できません。" },
		{ ("SYS2", 30, 15, 0), "確認" },
		{ ("SYS2", 30, 15, 1), "装備中のアイテムは素材にできません。" },
		{ ("SYS2", 30, 16, 0), "確認" },
		{ ("SYS2", 30, 16, 1), "ベースのアイテムは素材にできません。" },
		{ ("SYS2", 30, 16, 2), "OK" },
		{ ("SYS2", 30, 17, 0), "注意" },
		{ ("SYS2", 30, 17, 1), "ジェムの付いた素材があります。ジェムもなくなりますが、進化させますか？" },
		{ ("SYS2", 7, 0, 600), "ロック中のアイテムは使えません。" },
		// Synthesis's guide line and level label (SynthesisView, SynthesisResultDialog).
		{ ("SYS2", 7, 0, 3), "合成するベースのアイテムを選んでください。" },
		{ ("SYS2", 7, 0, 4), "素材のアイテムを選んでください。" },
		{ ("SYS2", 7, 0, 204), "Lv" },
		// The storage (StorageItemTable, StorageExpandConfirmDialog, StorageView) and the bag it moves items into (HavingItemSlotTable; 9-0-0 is the title of both).
		{ ("SYS2", 9, 0, 0), "空きがありません" },
		{ ("SYS2", 9, 0, 3), "所持品がいっぱいです。容量を{0}拡張しますか？" },
		{ ("SYS2", 9, 0, 4), "所持品がいっぱいです。これ以上拡張できません。" },
		{ ("SYS2", 9, 0, 1), "倉庫がいっぱいです。容量を{0}拡張しますか？" },
		{ ("SYS2", 9, 0, 2), "倉庫がいっぱいです。これ以上拡張できません。" },
		{ ("SYS2", 9, 0, 6), "かんたん移動：ON" },
		{ ("SYS2", 9, 0, 7), "かんたん移動：OFF" },
		{ ("SYS2", 9, 0, 101), "あと{0}回拡張できます" },
		// Sub equipment's bonus notices and effects, the detail status window, the equipment cost notice and performance (SubEquipmentView, SubEquipmentBonusEffectDialog, DetailStatusWindow, EquipCostInfo, EquipCostPerformance).
		{ ("SYS2", 5, 4, 0), "ボーナス効果" },
		{ ("SYS2", 5, 4, 10), "ステータス" },
		{ ("SYS2", 5, 4, 4), "上限を超えたボーナス効果があります" },
		{ ("SYS2", 5, 4, 5), "効果のないボーナス効果があります" },
		{ ("SYS2", 5, 5, 0), "注意" },
		{ ("SYS2", 5, 5, 1), "次のボーナス効果は効果がありません。" },
		{ ("SYS2", 5, 0, 4), "装備コストが上限を超えています。ステータスが下がります。" },
		{ ("SYS2", 5, 0, 5), "コスト超過" },
		{ ("SYS2", 5, 1, 9), "発揮されない効果" },
		{ ("SYS2", 5, 4, 2), "右手" },
		{ ("SYS2", 5, 4, 3), "左手" },
		{ ("SYS2", 5, 0, 7), "装備性能" },
		{ ("SYS2", 5, 0, 8), "に低下中" },
		// Gems and the equipment modes (GemMessageData, InventoryWindow, EquippingView).
		{ ("SYS2", 5, 0, 1), "メイン装備" },
		{ ("SYS2", 5, 1, 3), "サブ装備" },
		{ ("SYS2", 8, 0, 2), "装備を選んでください" },
		{ ("SYS2", 8, 0, 10010), "ジェムを装着できません" },
		{ ("SYS2", 8, 0, 10011), "ソケットのある装備だけを選べます。" },
		{ ("SYS2", 8, 1, 1), "ジェムを装着しますか？" },
		{ ("SYS2", 8, 1, 2), "注意" },
		{ ("SYS2", 8, 1, 3), "同じ種類のジェムは装着できません。" },
		{ ("SYS2", 8, 2, 1), "武器用ジェムを持っていません。" },
		{ ("SYS2", 8, 2, 2), "防具用ジェムを持っていません。" },
		{ ("SYS2", 8, 3, 5001), "ジェムを回収しました。" },
		// The inventory window's sale and dressing mode captions (InventoryWindow).
		{ ("SYS2", 5, 3, 0), "売却" },
		{ ("SYS2", 5, 2, 2), "着せ替え" },
		// Character search, fixed phrases, the wave reward banner, the profile's ID copy (CharaSearchWindow, EditFixedPhraseWindow, WaveBanner, MypageWindow).
		{ ("SYS2", 21, 1, 9), "入力した名前を消去しますか？" },
		{ ("SYS2", 21, 1, 10), "入力したIDを消去しますか？" },
		{ ("SYS2", 13, 1, 100), "使用できない言葉が含まれています。" },
		{ ("SYS2", 35, 0, 1), "×{0}" },
		{ ("SYS2", 6, 0, 0), "IDをコピー" },
		{ ("SYS2", 6, 0, 3), "IDをコピーしました。" },
		// Serial code results the game server answers (SerialCodeWindow: invalid, third failure, already used, expired; {0} the expiry).
		{ ("CODE", 40, 4, 0), "入力エラー" },
		{ ("CODE", 40, 4, 1), "シリアルコードは半角英数字16文字です。" },
		{ ("CODE", 40, 5, 0), "入力制限" },
		{ ("CODE", 40, 5, 1), "入力を続けて間違えたため、しばらく入力できません。" },
		{ ("CODE", 40, 5, 2), "時間をおいてから、もう一度入力してください。" },
		{ ("CODE", 40, 6, 0), "入力エラー" },
		{ ("CODE", 40, 6, 1), "入力したコード" },
		{ ("CODE", 40, 6, 2), "このシリアルコードはすでに使用されています。" },
		{ ("CODE", 40, 6, 3), "再入力" },
		{ ("CODE", 40, 6, 4), "キャンセル" },
		{ ("CODE", 40, 7, 0), "入力エラー" },
		{ ("CODE", 40, 7, 1), "入力したコード" },
		{ ("CODE", 40, 7, 2), "このシリアルコードは有効期限が切れています。" },
		{ ("CODE", 40, 7, 3), "有効期限：{0}" },
		{ ("CODE", 40, 7, 4), "再入力" },
		{ ("CODE", 40, 7, 5), "キャンセル" },
		// Invitation codes: the copied text ({0} the code), its notice and the input results (InvitationCodeWindow, InvitationWindow).
		{ ("CODE", 10, 0, 4), "招待コード：{0}" },
		{ ("CODE", 10, 0, 5), "招待コードをコピーしました。" },
		{ ("CODE", 10, 3, 5), "スキップ" },
		{ ("CODE", 10, 4, 0), "入力エラー" },
		{ ("CODE", 10, 4, 1), "招待コードを正しく入力してください。" },
		{ ("CODE", 10, 5, 0), "入力できません" },
		{ ("CODE", 10, 5, 1), "招待コードを入力できる期間が終わりました。" },
		{ ("CODE", 10, 5, 2), "このままゲームを始められます。" },
		{ ("CODE", 10, 5, 3), "タイトルへ" },
		{ ("CODE", 10, 5, 4), "ゲームスタート" },
		{ ("CODE", 10, 6, 0), "登録済み" },
		{ ("CODE", 10, 6, 1), "招待コードはすでに登録されています。" },
		// The return-to-town buttons (MainScene.Awake for PvP, RevivalWindow), the result window's and the dungeon leader's notices, the name length (CharaCreateScene).
		{ ("WNDW", 0, 0, 4), "はい" },
		{ ("WNDW", 0, 0, 5), "いいえ" },
		{ ("SYSM", 50, 0, 13), "町に戻りますか？" },
		{ ("SYSM", 90, 2, 4), "リーダーが先に進むのを待っています。" },
		{ ("SYSM", 30, 100, 6), "名前が長すぎます。" },
		// Raid: the final result's close button and the entry failures (RaidFinalResultWindow, EntryingFailure).
		{ ("RAID", 1, 0, 8), "閉じる" },
		{ ("RAID", 1, 1, 56), "参加人数が上限に達しています。" },
		{ ("RAID", 1, 1, 57), "このレイドバトルはすでに終了しています。" },
		// The lobby's destination menu and start failures ({0} the map, or the member to remove) (LobbyCommand).
		{ ("SYSM", 120, 0, 3), "行き先" },
		{ ("SYSM", 120, 0, 6), "どこへ行きますか？" },
		{ ("SYSM", 120, 0, 8), "ワールドマップ" },
		{ ("SYSM", 120, 0, 9), "ダンジョン" },
		{ ("SYSM", 120, 0, 10), "PvP" },
		{ ("SYSM", 120, 0, 11), "{0}に着いていないメンバーがいます。" },
		{ ("SYSM", 120, 0, 12), "{0}をパーティから外しますか？" },
		{ ("SYSM", 120, 0, 18), "チュートリアルを終えていないメンバーがいます。" },
		{ ("SYSM", 120, 0, 19), "{0}に入れないメンバーがいます。" },
		// The lobby's leaving, a member gone while ready ({0}), the automatic invitations (their words: {0} the area, {1} the map; the result: {0} the
		// destination, {0}/{1} sent of all), the inviting list's message dialog (LobbyCommand, PartyInvitingListWindow).
		{ ("SYSM", 120, 0, 20), "ロビーから退出しますか？" },
		{ ("SYSM", 120, 0, 5), "{0}が抜けたため、出発の準備を解除しました。" },
		{ ("SYS2", 18, 1, 7), "行き先を変えると、自動招待で送った招待は削除されます。よろしいですか？" },
		{ ("SYS2", 18, 2, 15), "{0}の{1}に行きます。一緒に行きませんか？" },
		{ ("SYS2", 18, 2, 16), "{0}に行きます。一緒に行きませんか？" },
		{ ("SYS2", 18, 2, 17), "一緒に遊びませんか？" },
		{ ("SYS2", 18, 2, 21), "招待を送りました。" },
		{ ("SYS2", 18, 2, 8), "{0}への招待をギルドメンバーに送りました。" },
		{ ("SYS2", 18, 2, 10), "{0}/{1}人" },
		{ ("SYS2", 18, 2, 11), "招待できるプレイヤーがいません。" },
		{ ("SYS2", 18, 2, 13), "パーティに招待" },
		{ ("SYS2", 18, 2, 14), "招待メッセージを入力してください。" },
		// The area the automatic invitation names: the shipped maps' (0-0-x) (LobbyCommand.InvitationMessages.FindAreaName).
		{ ("AREA", 0, 0, 0), "はじまりの地" },
		// The lobby's refusals: a full lobby ({0} its inviter), the new leader short of stamina ({0} the destination), an NG word in
		// the invitation, the PvP contest closed, a PvP start refused (PartyInvitationListWindow, LobbyCommand).
		{ ("SYS2", 18, 3, 4), "{0}のパーティは満員のため参加できません。" },
		{ ("SYS2", 18, 1, 5), "新しいリーダーのスタミナが足りないため、行き先の{0}を解除します。" },
		{ ("SYS2", 18, 2, 19), "招待メッセージに使用できない言葉が含まれています。" },
		{ ("SYS2", 18, 1, 8), "PvPの開催期間は終了しました。" },
		{ ("PVP_", 1, 5, 0), "現在PvPには出発できません。" },
		// The dungeon list's level and stamina (DungeonSelectListItem), the latency label (PingDraw), the watch start (PVPMapSelect).
		{ ("SYSM", 90, 1, 3), "推奨Lv{0}" },
		{ ("SYSM", 90, 0, 2), "スタミナ{0}" },
		{ ("SYS2", 20, 1, 1), "通信やや不安定" },
		{ ("SYS2", 20, 1, 2), "通信不安定" },
		{ ("PVP_", 3, 3, 1), "観戦を開始します。" },
		// Class up's confirmation (ClassUpWindow), a summoned NPC's end (CNpc), the party invitation guide (Guide).
		{ ("SHAP", 71, 0, 5), "クラスアップすると、習得済みのスキルがリセットされます。よろしいですか？" },
		{ ("SHAP", 71, 0, 6), "クラスアップ" },
		{ ("SHAP", 71, 0, 7), "キャンセル" },
		{ ("FORM", 200, 0, 15), "召喚したモンスターが倒れました。" },
		{ ("GUID", 2, 2, 1), "パーティへの招待が届いています。" },
		// The guild message board's results and the guild invitations ({0} the inviter) (GuildMessageBoard, GuildInvitationMessage).
		{ ("GILD", 1, 11, 10), "メッセージが長すぎます。" },
		{ ("GILD", 1, 11, 11), "使用できない文字が含まれています。" },
		{ ("GILD", 1, 11, 12), "使用できない文字が含まれています。" },
		{ ("GILD", 1, 11, 13), "ギルドメンバーだけが書き込めます。" },
		{ ("GILD", 1, 11, 14), "このメッセージを編集する権限がありません。" },
		{ ("GILD", 1, 11, 15), "このメッセージを削除する権限がありません。" },
		{ ("GILD", 1, 11, 16), "このメッセージはすでに変更されています。" },
		{ ("GILD", 1, 11, 17), "このメッセージはすでに削除されています。" },
		{ ("GILD", 1, 4, 801), "ギルドへの招待" },
		{ ("GILD", 1, 4, 1108), "{0}の招待を受けますか？" },
		{ ("GILD", 1, 4, 1109), "{0}の招待を断りますか？" },
		// The help page's title after the first-death tutorial (TutorialFactory).
		{ ("WNDW", 5, 1, 1), "戦闘不能になったら" },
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
		yield return Script("GlobalDataInbin/ClassStatusSrcDatas", ClassStatuses().Pack());
		yield return Script("GlobalDataInbin/GlobalCoinDatas", Coins().Pack());
		yield return Text("icon_data/Shop.CIconData", ShopIcons());
		yield return Script("CombinationAttack/header", Combinations().Pack());
		// The default icons (icon type 0), Gold's placeholders, of each category whose count row ships (COMD) except the ticket (an item's icon), and of the mails' (MultiIcon); the other kinds name their icons in their own tables.
		yield return Script("CommodityIcon/CommodityIconHeader", new t_CommodityDisplayDataHeader { m_aCDSD = Messages.Keys.Where(k => k.Sheet == "COMD" && k.Lower != (uint)e_CommodityCategory.Ticket)
			.Select(k => (e_CommodityCategory)k.Lower).Append(e_CommodityCategory.e_CommodityCategory_MultiIcon)
			.Select(c => new t_CommodityDisplayData { m_category = c, m_largeIconId = new MulId(4, 0, 1).Value, m_smallIconId = new MulId(4, 1, 1).Value }).ToArray() }.Pack());
		yield return Script("EvoFusionSourceLoader/EvoFusionSource", Evolutions().Pack());
		yield return Script("GachaDataLoader/GachaUrls", Gachas().Pack());
		yield return Script("asset_gacha/gacha_direction_header", GachaDirections().Pack());
		yield return Script("asset_gem/gem_source_table", Gems().Pack());
		yield return Script("asset_menu/guide_data_table", GuideData().Pack());
		yield return Script("asset_guild/guild_setting_tag_data_list", GuildTags().Pack());
		// The base shape's skeleton: its bones and the name plate's point above the head, as the model's bundle holds them.
		yield return Text(Skeleton + "/" + Skeleton + ".bone.GameObject", string.Join("\n", new[] { "Root_T/Root_S/Hip/Wast/Chst/Neck/Head/Head_gage",
			"Root_T/Root_S/Hip/Wast/Chst/L_Shol/L_Uarm/L_Darm/L_Hand/L_Wep", "Root_T/Root_S/Hip/Wast/Chst/R_Shol/R_Uarm/R_Darm/R_Hand/R_Wep",
			"Root_T/Root_S/Hip/L_Uleg/L_Dleg/L_Foot", "Root_T/Root_S/Hip/R_Uleg/R_Dleg/R_Foot" }));
		// The raid opening's door: a model of one bone, as its bundle holds it.
		yield return Text(RaidDoor + "/" + RaidDoor + ".bone.GameObject", "Root_T");
		yield return Text("icon_data/README.txt", "No icons: this bundle holds the CIconData atlases.");
		// The skill icons: one atlas holding the skill slot frames (normal, bonus) that the action buttons show.
		yield return Text("icon_data/Skill.CIconData", "{\"m_texIcons\":[{\"width\":128,\"height\":64}],\"m_cIconData\":[" + string.Join(",", new[] { "0", "0.5" }.Select((x, i) =>
			"{\"iconId\":" + new MulId(110, 0, (uint)i).Value + ",\"uv\":{\"x\":" + x + ",\"y\":0,\"width\":0.5,\"height\":1},\"textureIndex\":0}")) + "]}");
		// The item icons: one atlas, which the dropped items' billboards draw from (an item without an icon of its own takes its first place).
		yield return Text("icon_data/Item.CIconData", "{\"m_texIcons\":[{\"width\":64,\"height\":64}],\"m_cIconData\":[]}");
		// The map icons: one atlas holding the first area's world map icon and its grayed-out one.
		yield return Text("icon_data/Map.CIconData", "{\"m_texIcons\":[{\"width\":128,\"height\":64}],\"m_cIconData\":[" + string.Join(",", new[] { "0", "0.5" }.Select((x, i) =>
			"{\"iconId\":" + (AreaIcon.Value + i) + ",\"uv\":{\"x\":" + x + ",\"y\":0,\"width\":0.5,\"height\":1},\"textureIndex\":0}")) + "]}");
		yield return ("iconsize_data/iconsize.CIconData", new byte[0]);
		// The town's map: its size and grid (nothing set), no parts; the model every map preloads, without a mesh.
		yield return Text(new MapDataId(TownMapId) + "/map.CMapDataBase", "{\"m_mapDataId\":" + TownMapId + ",\"m_width\":64,\"m_height\":64,\"m_aGridInfo\":\"" + Convert.ToBase64String(new byte[64 * 64]) + "\"}");
		yield return Text(new MulId(1, 0, 10950) + "/README.txt", "No mesh: the model that every map preloads.");
		yield return Script("item_const_data/item_const_data", ItemConsts().Pack());
		yield return Script("item_data/item_data", Items().Pack());
		yield return Script("MagicEffectLoader/MagicEffect", MagicEffects().Pack());
		// The normal dungeon's mission (its first reward: none), which its level list reads.
		yield return Script("MissionDataLoader/MissionData", new t_MissionSrcDataHeader { m_aDungeonMission = new[] { new t_DungeonMissionSrcDataOne { m_id = new DungeonId(NormalDungeon) } } }.Pack());
		yield return Script("ModelEffectLoader/ModelEffect", new t_ModelEffectHeader().Pack());
		yield return Script("NaviLoader/Navi", new t_NaviDataHeaderCli().Pack());
		yield return Script("ParticleEffectLoader/ParticleEffect", new t_ParticleEffectHeader().Pack());
		yield return ("PlayerStatusLoader/PlayerStatus.bytes", PlayerStatus().Pack());
		yield return Text("PvPScheduleLoader/PvPSchedule.txt", Convert.ToBase64String(PvPSchedule().Pack()));
		yield return ("QuestDataLoader/QuestData.bytes", Quests().Pack());
		yield return Script("SystemSe/RaidAchievementSourceTable", RaidAchievements().Pack());
		yield return Script("001_000_00016/RaidKeySource", RaidKeys().Pack());
		yield return Script("001_000_00017/RaidSeason", RaidSeasons().Pack());
		yield return Script("001_000_00018/RaidSettings", RaidSettings().Pack());
		// The raid keys' boss icon: one atlas holding it.
		yield return Text("icon_data/Boss.CIconData", "{\"m_texIcons\":[{\"width\":64,\"height\":64}],\"m_cIconData\":[{\"iconId\":" + RaidBossIcon.Value + ",\"uv\":{\"x\":0,\"y\":0,\"width\":1,\"height\":1},\"textureIndex\":0}]}");
		yield return Script("AssetBundle/RewardData.unity3d/RewardDataCliTable", new t_RewardData().Pack());
		yield return Script("AssetBundle/SkillSrcData.unity3d/SkillSrcDataTable", Skills().Pack());
		// The base classes share their tier's table, which holds the fighter's tree.
		yield return Script("AssetBundle/SkillTreeTables.unity3d/ListOfClasses", MsgPackEncoder.Encode(Boxers.Box_e_Class(new[] { e_Class.Fighter, e_Class.Rogue, e_Class.Mage })));
		yield return Script("AssetBundle/SkillTreeTables.unity3d/VanilaClassTable", FighterTree().Pack());
		yield return Script("AssetBundle/SocketRateTable.unity3d/SocketRateCliTable", new SocketRateTable().Pack());
		yield return Script("AssetBundle/tipsdata.unity3d/TipsDataTable", new t_TipsDataHeaderCli().Pack());
		yield return Text("balanceTreasureBoxSetting/TreasureBoxSetting.json", TreasureBoxes());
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
	/// reconnection time limit, the guild message board's length (its text box's 120), the level cap, the chat log's
	/// length, the bag's and storage's expansion (10 a step, up to 200) and the PvP banner's sessions of a contest (one),
	/// each grade's equipment level cap (10 at Common, 2 more a grade up, to the 30 the equipment's experience steps reach),
	/// colours white except the PvP teams' (A red, B blue), ids zero.
	/// </summary>
	public static t_CommonParameterCli CommonParameters()
	{
		var ints = new int[Count<e_CommonParameter_Int>()];
		ints[(int)e_CommonParameter_Int.RECONNECT_LIMIT_SECONDS] = 60;
		ints[(int)e_CommonParameter_Int.GUILD_MESSAGEBOARD_MESSAGE_LEN_MAX] = 120;
		// Experience is kept below the last level of the experience table.
		ints[(int)e_CommonParameter_Int.LEVEL_CAP] = 99;
		ints[(int)e_CommonParameter_Int.CHAT_ROOM_LOG_KEEP_NUMBER] = 100;
		ints[(int)e_CommonParameter_Int.EXPAND_BAG_CAPACITY_LIMIT] = ints[(int)e_CommonParameter_Int.EXPAND_STORAGE_CAPACITY_LIMIT] = 200;
		ints[(int)e_CommonParameter_Int.EXPAND_BAG_CAPACITY_STEP] = ints[(int)e_CommonParameter_Int.EXPAND_STORAGE_CAPACITY_STEP] = 10;
		ints[(int)e_CommonParameter_Int.PVP_BANNER_ONECONBENTION_MAX] = 1;
		for (var g = e_ItemGrade.Common; g <= e_ItemGrade.GodRarePlus; g++) ints[(int)e_CommonParameter_Int.EQUIPMENT_UPPER_LIMIT_LEVEL_COMMON + (int)g] = 10 + 2 * (int)g;
		var colors = Enumerable.Range(0, Count<e_CommonParameter_Color>()).Select(_ => new t_CommonParameterColor { r = 1, g = 1, b = 1, a = 1 }).ToArray();
		colors[(int)e_CommonParameter_Color.PvP_TeamA] = new t_CommonParameterColor { r = 1, a = 1 };
		colors[(int)e_CommonParameter_Color.PvP_TeamB] = new t_CommonParameterColor { b = 1, a = 1 };
		return new t_CommonParameterCli
		{
			FloatParameters = Enumerable.Repeat(1.0, Count<e_CommonParameter_Float>()).ToArray(),
			IntParameters = ints,
			ColorParameters = colors,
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

	/// <summary>The raid opening's door (StartingRaidAnimation): its shape and its model, of the same id.</summary>
	public static readonly MulId RaidDoor = new MulId(2, 30, 10);

	/// <summary>One base shape (id 1, the skeleton above) for both sexes and every class, and the raid's door; one hair style, hair colour and skin colour.</summary>
	public static CharShapeSrcAggregate CharShapes()
	{
		var id = new CharShapeId(1);
		return new CharShapeSrcAggregate
		{
			m_charShapeList = new[] { new CharShapeSrcItem { m_id = id, m_tCharShape = new t_CharShape { m_hierarchyId = Skeleton.Value, m_heightScale = 1 } },
				new CharShapeSrcItem { m_id = new CharShapeId(RaidDoor.Value), m_tCharShape = new t_CharShape { m_hierarchyId = RaidDoor.Value, m_heightScale = 1 } } },
			// As many styles and colours as the creation screen's class looks pick (hair style 3, hair colour 10, skin 2).
			m_hairStyleMList = Enumerable.Range(0, 4).Select(_ => new HairStyle()).ToArray(),
			m_hairStyleFList = Enumerable.Range(0, 4).Select(_ => new HairStyle()).ToArray(),
			m_hairColorList = Enumerable.Range(0, 11).Select(_ => new HairColor()).ToArray(),
			m_skinColorList = Enumerable.Range(0, 3).Select(_ => new SkinColor()).ToArray(),
			m_sexMap = new[] { new DisplayingSexShape { m_val = 0, m_id = id }, new DisplayingSexShape { m_val = 1, m_id = id } },
			m_playerClassMap = Enumerable.Range(0, 5).Select(c => new DisplayingClassShape { m_val = (sbyte)c, m_id = id }).ToArray(),
		};
	}

	/// <summary>The town's theme: resident, looping, its clip not shipped.</summary>
	public static readonly EffectId TownTheme = new EffectId(TownMapId);

	public static t_SoundParamHeader Sounds()
	{
		return new t_SoundParamHeader { soundParams = new[] { new t_SoundParam { id = TownTheme, sourceId = TownTheme, resident = true, loop = true, volume = 1, pitch = 1 } }
			.Concat(SoundEffects().Select(Se)).ToArray() };
	}

	// The sound effects the views play, each id once (AudioLoader's PlaySeTypeList; two types share an id).
	static IEnumerable<EffectId> SoundEffects()
	{
		var list = (System.Collections.IDictionary)typeof(AudioLoader).GetField("PlaySeTypeList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
		return list.Values.Cast<EffectId>().Distinct().OrderBy(id => id.Value);
	}

	// A sound effect: resident, its clip not shipped (as the theme's).
	static t_SoundParam Se(EffectId id)
	{
		return new t_SoundParam { id = id, sourceId = id, resident = true, volume = 1, pitch = 1 };
	}

	/// <summary>The guide's kinds, each its own priority (its order), so that several can be listed at once.</summary>
	public static t_GuideDataList GuideData()
	{
		return new t_GuideDataList { data = Enum.GetValues<e_GuideKind>().Select(k => new t_GuideData { kind = (int)k, priority = (int)k }).ToArray() };
	}

	/// <summary>The guild tags: two of each kind the settings offer (timing, style, PvP, age), named by GILD 1-5-(200 + 10 × kind + 1, 2).</summary>
	public static t_GuildSettingTagDataList GuildTags()
	{
		return new t_GuildSettingTagDataList { data = new[] { e_GuildSettingKind.Timing, e_GuildSettingKind.Style, e_GuildSettingKind.Pvp, e_GuildSettingKind.Age }
			.SelectMany(k => new uint[] { 1, 2 }.Select(i => new t_GuildSettingTagData { kind = (int)k, messageid = new MessageDataId(1, 5, 200 + 10 * (uint)k + i).ToString() })).ToArray() };
	}

	/// <summary>The battle field's map, its battle UI set and the value its one widget (a TEXT) shows: the monsters left.</summary>
	public const uint BattleMapId = 2;
	/// <summary>The NPC id of the monster on the battle field, whose name row ships.</summary>
	public const uint FieldMonster = 2;
	public static readonly BattleUIWidgetSetId BattleUISet = new BattleUIWidgetSetId(1);
	public static readonly BattleUIValueId MonstersLeft = new BattleUIValueId(1);

	public static BattleUIData BattleUI()
	{
		var text = new BattleUIWidget { id = new BattleUIWidgetId(1), widgetType = e_BattleUIWidgetType.TEXT, anchorType = e_BattleUIAnchorType.Top, size = new t_Vector3 { x = 24 }, args = new[] { new MulId(1, 0, 1).ToString() } };
		return new BattleUIData { widgetData = new[] { text }, widgetSetData = new[] { new BattleUIWidgetSet { setId = BattleUISet, binds = new[] { new BattleUIWidgetValueBind { widgetId = text.id, values = new[] { MonstersLeft } } } } } };
	}

	/// <summary>The PvP map (the town's ground, the first rule) and the stamina it takes.</summary>
	public const uint PvPMapId = 800, PvPStamina = 30;

	/// <summary>The raid battles' map, which the game server warps an entrant to.</summary>
	public const uint RaidMapId = 1000;

	/// <summary>The world map's first area (the one the tutorial points at), its icon (and the grayed-out one after it).</summary>
	public static readonly MulId FirstArea = new MulId(1, 1, 0), AreaIcon = new MulId(6, 1, 1);

	/// <summary>The dungeons: a wave dungeon (5 waves, 3 falls) in a normal group (1) and a normal one in a challenge
	/// group (2), each 10 stamina, open all day, each of one stage (stage 1; stage_num, which the title shows one higher, 0) on the
	/// dungeon map (the town's ground), where entering warps.</summary>
	public const uint WaveDungeon = 5, NormalDungeon = 6, DungeonMapId = 100;

	/// <summary>The areas: the first area (the town, from which the battle field follows: 10 stamina, open to all), the
	/// PvP map's, the raid map's and the dungeon map's; the first area on the world map; the two dungeons.</summary>
	public static t_MapInfoConfigDataCli AreaMap()
	{
		return new t_MapInfoConfigDataCli
		{
			worlds = new[] { new t_WorldMapData { id = FirstArea.Value, icon_id = AreaIcon.Value, ui_position_x = 240, ui_position_y = 200 } },
			dungeons = new[] { Dungeon(WaveDungeon, 1, e_DungeonMode.WAVE), Dungeon(NormalDungeon, 2, e_DungeonMode.NORMAL) },
			dungeon_groups = new[] { new t_DungeonGroupData { group_id = new DungeonGroupId(1), name = new MessageDataId(0, 2, 1), type = e_DungeonType.NORMAL },
				new t_DungeonGroupData { group_id = new DungeonGroupId(2), name = new MessageDataId(0, 2, 2), type = e_DungeonType.CHALLENGE } },
			dungeon_schedule = new[] { 1u, 2u }.Select(g => new t_DungeonSchedule { group_id = new DungeonGroupId(g), dayOfWeek = e_DayOfWeek.Allday }).ToArray(),
			areas = new[]
			{
				new t_AreaMapData { id = new MapId(DungeonMapId), area_id = DungeonMapId, data_id = new MapDataId(TownMapId), map_type = "Dungeon", max_player = 4, bgm_id = TownTheme },
				new t_AreaMapData
				{
					id = new MapId(TownMapId),
					area_id = FirstArea.Value,
					data_id = new MapDataId(TownMapId),
					next_map = new MapId(BattleMapId),
					map_type = "Town",
					town_map = true,
					always_enterable = true,
					max_player = 50,
					bgm_id = TownTheme,
				},
				// The battle field: the town's ground, with its battle UI set.
				new t_AreaMapData { id = new MapId(BattleMapId), area_id = FirstArea.Value, data_id = new MapDataId(TownMapId), map_type = "Field", stamina = 10, always_enterable = true, max_player = 50, bgm_id = TownTheme, battle_ui_setid = BattleUISet },
				new t_AreaMapData { id = new MapId(PvPMapId), area_id = 3, data_id = new MapDataId(TownMapId), pvp_map = true, stamina = PvPStamina, max_player = 50, bgm_id = TownTheme },
				// The raid battles' map (the kind "Raid", which the raid's opening and live ranking need): the town's ground.
				new t_AreaMapData { id = new MapId(RaidMapId), area_id = 4, data_id = new MapDataId(TownMapId), map_type = "Raid", bgm_id = TownTheme },
			},
		};
	}

	static t_DungeonData Dungeon(uint id, uint group, e_DungeonMode mode)
	{
		return new t_DungeonData { id = new DungeonId(id), group_id = new DungeonGroupId(group), name = new MessageDataId(0, 1, id), mode = (byte)mode, stamina = 10,
			fixed_stages = new[] { new t_FixedStage { stage = 1, map_id = new MapId(DungeonMapId) } }, last_map_id = new MapId(DungeonMapId),
			wave_count = mode == e_DungeonMode.WAVE ? 5u : 0, max_deaths = mode == e_DungeonMode.WAVE ? 3u : 0 };
	}

	/// <summary>The one contest (a usual one) and its name row.</summary>
	public static readonly PvPScheduleId Contest = new PvPScheduleId(1);
	public const uint ContestName = 1;

	/// <summary>The contest on the PvP map, at the stamina the area map table gives it, open to every rank (none too).</summary>
	public static PvPScheduleDataCli PvPSchedule()
	{
		return new PvPScheduleDataCli { Contests = new[] { new PvPScheduleContestCli { ID = Contest, NameID = new MessageDataId(ContestName),
			Maps = new[] { new PvPScheduleMapSetCli { MapID = new MapId(PvPMapId), Stamina = PvPStamina, RequiredRankMax = PvPRank.SRank, RequiredRankMin = PvPRank.NoneRank } } } } };
	}

	/// <summary>The sword, one-handed, and its normal attack (a combination of one slash, which the other one-hand swords share, and which suits
	/// a pair of swords too); the skills, a thrust for swords (10 MP, a 5 s cool time) and a sweep for swords (15 MP, an 8 s cool time).</summary>
	public static readonly ItemSrcId Sword = new ItemSrcId(new MulId(3, 1, 1).Value);
	public static readonly CombinationAttackId SwordAttack = new CombinationAttackId(0, 1, 2);
	public static readonly SkillId Slash = new SkillId(new MulId(5, 1, 1).Value), Thrust = new SkillId(new MulId(5, 1, 2).Value), Sweep = new SkillId(new MulId(5, 1, 3).Value);

	public static t_ItemSrcDataHeader Items()
	{
		return new t_ItemSrcDataHeader { m_aISD = new[] { new t_ItemSrcData { m_id = Sword, m_category = (ushort)e_ItemCategory.OneHandWeapon, m_mastery = (byte)e_MasteryType.Sword, m_weaponType = (byte)e_WeaponType.Sword, m_attackid = SwordAttack, m_atkMin = 10, m_atkMax = 10, m_attrDef = NoAttrDef },
			new t_ItemSrcData { m_id = Helm, m_category = (ushort)e_ItemCategory.Helm, m_mastery = (byte)e_MasteryType.Light, m_cost = 1, m_sell = 25, m_attrDef = NoAttrDef },
			new t_ItemSrcData { m_id = Ring, m_category = (ushort)e_ItemCategory.Ring, m_attrDef = NoAttrDef },
			new t_ItemSrcData { m_id = TwoHandSword, m_category = (ushort)e_ItemCategory.TwoHandWeapon, m_mastery = (byte)e_MasteryType.TwoHandSword, m_weaponType = (byte)e_WeaponType.TwoHandSword, m_attackid = TwoHandSwordAttack, m_atkMin = 15, m_atkMax = 15, m_attrDef = NoAttrDef },
			new t_ItemSrcData { m_id = Deputy, m_category = (ushort)e_ItemCategory.eITEM_CATEGORY_DEPUTY_WEAPON, m_attrDef = NoAttrDef },
			new t_ItemSrcData { m_id = Material, m_category = (ushort)e_ItemCategory.SynthesisMaterial, m_sell = 35, m_attrDef = NoAttrDef },
			new t_ItemSrcData { m_id = EvoSword, m_category = (ushort)e_ItemCategory.OneHandWeapon, m_mastery = (byte)e_MasteryType.Sword, m_weaponType = (byte)e_WeaponType.Sword, m_attackid = SwordAttack, m_atkMin = 10, m_atkMax = 10, m_constraintLv = 1, m_attrDef = NoAttrDef,
				m_evoStages = new[] { new EvoStageData { requirementId = EvoStage } } } } };
	}

	public static t_CombinationAttackHeader Combinations()
	{
		return new t_CombinationAttackHeader { m_aData = new[] { new t_CombinationAttack { m_mId = SwordAttack, m_aCombination = new[] { Slash } },
			new t_CombinationAttack { m_mId = UnarmedAttack, m_aCombination = new[] { Punch } }, new t_CombinationAttack { m_mId = TwoHandSwordAttack, m_aCombination = new[] { TwoHandSlash } } },
			// The default set (any right, any left): a sword beside the transparent weapon or a second sword slashes.
			m_combinationSet = new t_CombinationSet { swordCombinationAttackId = SwordAttack } };
	}

	/// <summary>The fighter's skill tree: two active groups, each learnt for a point, their steps' comments in SKIC (group, 0,
	/// level): the thrust, and the sweep, unlocked once a point is assigned.</summary>
	public static readonly SkillGroupId ThrustGroup = new SkillGroupId(1), SweepGroup = new SkillGroupId(2);

	public static SkillTreeRaw FighterTree()
	{
		return new SkillTreeRaw { targetClass = e_Class.Fighter, groups = new[] {
			new SkillGroupRaw { id = ThrustGroup, type = e_SkillType.Active, maxLevel = new SkillLevel(1),
				steps = new[] { new SkillStepRaw { skillId = Thrust, requiredPointsToLearn = new SkillPoint(1), commentId = new MessageDataId(ThrustGroup.Value, 0, 1) } } },
			new SkillGroupRaw { id = SweepGroup, type = e_SkillType.Active, requiredPointsToUnlock = new SkillPoint(1), order = 1, maxLevel = new SkillLevel(1),
				steps = new[] { new SkillStepRaw { skillId = Sweep, requiredPointsToLearn = new SkillPoint(1), commentId = new MessageDataId(SweepGroup.Value, 0, 1) } } } } };
	}

	public static t_SkillSrcDataCliHeader Skills()
	{
		var sword = 1u << ((int)e_WeaponType.Sword - 1);
		return new t_SkillSrcDataCliHeader { m_aData = new[] {
			new t_SkillSrcDataCli { m_id = Slash, m_length = 0.5, m_cancel_timing = 0.3, m_suitableEquipDetail = sword | 1u << ((int)e_WeaponType.BladeX - 1) },
			new t_SkillSrcDataCli { m_id = Punch, m_length = 0.5, m_cancel_timing = 0.3, m_suitableEquipDetail = uint.MaxValue },
			new t_SkillSrcDataCli { m_id = TwoHandSlash, m_length = 0.5, m_cancel_timing = 0.3, m_suitableEquipDetail = 1u << ((int)e_WeaponType.TwoHandSword - 1) },
			new t_SkillSrcDataCli { m_id = Thrust, m_commentId = new MessageDataId(Thrust.Value), m_mp = 10, m_coolTime = 5, m_length = 0.5, m_cancel_timing = 0.3, m_combinationPriority = 1, m_suitableEquipDetail = sword },
			new t_SkillSrcDataCli { m_id = Sweep, m_commentId = new MessageDataId(Sweep.Value), m_mp = 15, m_coolTime = 8, m_length = 0.5, m_cancel_timing = 0.3, m_combinationPriority = 1, m_suitableEquipDetail = sword } } };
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
