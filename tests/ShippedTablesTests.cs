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
		{ ("SYS2", 18, 2, 6), "招待できるギルドメンバーがいません。" },
		{ ("SYSM", 90, 2, 3), "{0}をクリアしました！" },
		{ ("AREA", 0, 0, TownMapId), "はじまりの街" },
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
		// Another login took over the session (CGmClCli).
		{ ("SYSM", 180, 0, 4), "別の端末でログインされたため、接続を終了しました。" },
		// Character creation: the next button, sex, class names and descriptions (CharaCreateScene, MirrorzExtensions).
		{ ("SYSM", 30, 100, 5), "次へ" },
		{ ("SHAP", 0, 0, 1), "男性" },
		{ ("SHAP", 0, 2, 1), "ファイター" },
		{ ("SHAP", 0, 2, 2), "ローグ" },
		{ ("SHAP", 0, 2, 3), "メイジ" },
		{ ("SHAP", 0, 2, 10002), "Rogue" },
		{ ("SHAP", 0, 3, 1), "剣と盾で前に立ち、仲間を守る近接職です。" },
		{ ("SHAP", 0, 3, 2), "素早い身のこなしで敵を翻弄する技巧派です。" },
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
		// Main menu web views (MainScene).
		{ ("MENU", 10, 0, 0), "ヘルプ" },
		{ ("MENU", 10, 1, 0), "お問い合わせ" },
		// Greetings (SendGreetingDialog).
		{ ("SYSM", 110, 1, 4), "挨拶は30文字以内で入力してください。（{0}文字）" },
		{ ("SYSM", 110, 1, 6), "挨拶を送りました。" },
		// Presents and the login bonus's items (PresentBoxWindow, CommodityName: COMD is keyed by e_CommodityCategory).
		{ ("COMD", 0, 0, (uint)e_CommodityCategory.Money), "{0}ゴールド" },
		{ ("SYSM", 190, 1, 0), "{0}を受け取りました。" },
		// Items: detail, sort, bag and storage (ItemDetailList, ItemSlotTable, StatusInfo, Bag/StorageExpandConfirmDialog, EquipmentTableView).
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
		{ ("SYS2", 5, 0, 503), "バッグの容量を{0}拡張しますか？" },
		{ ("SYS2", 5, 0, 504), "バッグの容量が{0}になりました。" },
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
		// Gacha (NewGachaWindow, LineupGachaWindow, GachaResultWindow, ExGachaHack).
		{ ("GACH", 0, 0, 1), "スペシャルガチャ" },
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
		{ ("GILD", 1, 4, 1160), "ギルド「{0}」に加入しました。" },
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
		// Guild: introduction, apply and history (GuildIntroductionWindow, GuildApplyWindow, GuildHistoryTrend, GuildInviteListItem).
		{ ("GILD", 1, 4, 2), "{0}/{1}人" },
		{ ("GILD", 1, 4, 7), "紹介文が長すぎます。（{0}文字）" },
		{ ("GILD", 1, 4, 1116), "紹介文を保存しました。" },
		{ ("GILD", 1, 4, 1153), "ギルド「{0}」に加入申請しました。" },
		{ ("GILD", 1, 12, 26), "自分のギルドには申請できません。" },
		{ ("GILD", 1, 4, 401), "ギルド履歴" },
		// Guild: settings and tags (GuildSetting, GuildSettingTagItemBySetting).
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
		{ ("GILD", 1, 12, 0), "加入受付中" },
		{ ("GILD", 1, 12, 1), "加入受付停止中" },
		{ ("GILD", 1, 12, 2), "加入の受付を開始しました。" },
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
		// Guild: rankings (GuildRankingList*, PastGuildRankingListItem).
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
		// Guild: message board (GuildMessageBoard, GuildMessageBoardItem).
		{ ("GILD", 1, 11, 5), "ギルド掲示板" },
		{ ("GILD", 1, 11, 7), "このメッセージは削除されました。" },
		{ ("GILD", 1, 11, 8), "書き込み" },
		{ ("GILD", 1, 11, 9), "メッセージを入力してください。" },
		{ ("GILD", 1, 11, 18), "書き込みました。" },
		{ ("GILD", 1, 11, 19), "書き込みの削除" },
		{ ("GILD", 1, 11, 20), "この書き込みを削除しますか？" },
		{ ("GILD", 1, 11, 21), "書き込みを削除しました。" },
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
		yield return Text("PvPScheduleLoader/PvPSchedule.txt", Convert.ToBase64String(PvPSchedule().Pack()));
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
	/// reconnection time limit, the guild message board's length (its text box's 120), the level cap, the chat log's
	/// length and the PvP banner's sessions of a contest (one), colours white except the PvP teams' (A red, B blue), ids zero.
	/// </summary>
	public static t_CommonParameterCli CommonParameters()
	{
		var ints = new int[Count<e_CommonParameter_Int>()];
		ints[(int)e_CommonParameter_Int.RECONNECT_LIMIT_SECONDS] = 60;
		ints[(int)e_CommonParameter_Int.GUILD_MESSAGEBOARD_MESSAGE_LEN_MAX] = 120;
		// Experience is kept below the last level of the experience table.
		ints[(int)e_CommonParameter_Int.LEVEL_CAP] = 99;
		ints[(int)e_CommonParameter_Int.CHAT_ROOM_LOG_KEEP_NUMBER] = 100;
		ints[(int)e_CommonParameter_Int.PVP_BANNER_ONECONBENTION_MAX] = 1;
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

	/// <summary>The PvP map (the town's ground, the first rule) and the stamina it takes.</summary>
	public const uint PvPMapId = 800, PvPStamina = 30;

	/// <summary>Three areas: the town, a battle field and the PvP map; no dungeons.</summary>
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
				new t_AreaMapData { id = new MapId(PvPMapId), area_id = 3, data_id = new MapDataId(TownMapId), pvp_map = true, stamina = PvPStamina, max_player = 50, bgm_id = TownTheme },
			},
		};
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
