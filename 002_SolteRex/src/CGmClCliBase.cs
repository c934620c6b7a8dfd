

namespace SolteRex
{
	public partial class CGmClCliBase : CTcpClientMgr
	{
		// <summary>
		// ジェム一覧
		// </summary>
		public DelegateTypeGmsvGems									OnRecvGmsvGems;
		// <summary>
		// ジェムを装着した結果
		// </summary>
		public DelegateTypeGmsvAttachGemResult						OnRecvGmsvAttachGemResult;
		// <summary>
		// ジェムを脱着した結果
		// </summary>
		public DelegateTypeGmsvDetachGemResult						OnRecvGmsvDetachGemResult;
		// <summary>
		// ジェムを分解した結果
		// </summary>
		public DelegateTypeGmsvSalvageGemResult						OnRecvGmsvSalvageGemResult;
		// <summary>
		// 分解確認の結果
		// </summary>
		public DelegateTypeGmsvInquireSalvageGemResult				OnRecvGmsvInquireSalvageGemResult;
		// <summary>
		// 所持アイテム一覧を返送
		// </summary>
		public DelegateTypeGmsvReplySyncHavingItems					OnRecvGmsvReplySyncHavingItems;
		// <summary>
		// 装備アイテム一覧を返送
		// </summary>
		public DelegateTypeGmsvReplySyncEquippingItems				OnRecvGmsvReplySyncEquippingItems;
		// <summary>
		// アイテムの安全ロック状態を設定完了
		// </summary>
		public DelegateTypeGmsvChangeItemLockStateResult			OnRecvGmsvChangeItemLockStateResult;
		// <summary>
		// 所持アイテム一覧取得のシーケンス終了
		// </summary>
		public DelegateTypeGmsvCompleteSyncSlotNo					OnRecvGmsvCompleteSyncSlotNo;
		// <summary>
		// インベントリ内装備の変更
		// </summary>
		public DelegateTypeGmsvModifyEquipmentsInInventory			OnRecvGmsvModifyEquipmentsInInventory;
		// <summary>
		// インベントリの拡張費用を問い合わせる
		// </summary>
		public DelegateTypeGmsvInquireCostToExpandBagResult			OnRecvGmsvInquireCostToExpandBagResult;
		// <summary>
		// インベントリの拡張結果
		// </summary>
		public DelegateTypeGmsvExpandBagCapacityResult				OnRecvGmsvExpandBagCapacityResult;
		// <summary>
		// 受託可能なクエスト一覧
		// </summary>
		public DelegateTypeGmsvAcceptableQuestListReply				OnRecvGmsvAcceptableQuestListReply;
		// <summary>
		// 受託可能なクエスト情報
		// </summary>
		public DelegateTypeGmsvAcceptableQuestListForCache			OnRecvGmsvAcceptableQuestListForCache;
		// <summary>
		// 受託済みのクエスト一覧
		// </summary>
		public DelegateTypeGmsvAcceptedQuestList					OnRecvGmsvAcceptedQuestList;
		// <summary>
		// 受託済みのクエスト情報
		// </summary>
		public DelegateTypeGmsvAcceptedQuestForCache				OnRecvGmsvAcceptedQuestForCache;
		// <summary>
		// 受託済みのクエスト一覧の取得が完了した
		// </summary>
		public DelegateTypeGmsvAcceptedQuestListForCache			OnRecvGmsvAcceptedQuestListForCache;
		// <summary>
		// クエスト受託完了を返送
		// </summary>
		public DelegateTypeGmsvAcceptQuestReply						OnRecvGmsvAcceptQuestReply;
		// <summary>
		// クエスト破棄完了を返送
		// </summary>
		public DelegateTypeGmsvAbandonQuestReply					OnRecvGmsvAbandonQuestReply;
		// <summary>
		// クエスト報酬受け取り完了を返送
		// </summary>
		public DelegateTypeGmsvReceiveQuestRewardReply				OnRecvGmsvReceiveQuestRewardReply;
		// <summary>
		// 状態を受託中に更新する
		// </summary>
		public DelegateTypeGmsvAcceptedQuest						OnRecvGmsvAcceptedQuest;
		// <summary>
		// GMsvからの自動受託コマンド
		// </summary>
		public DelegateTypeGmsvAutoAcceptedQuest					OnRecvGmsvAutoAcceptedQuest;
		// <summary>
		// GMsvからの自動受託コマンド(複数クエスト)
		// </summary>
		public DelegateTypeGmsvAutoAcceptedQuests					OnRecvGmsvAutoAcceptedQuests;
		// <summary>
		// クエストのクリア状態通知
		// </summary>
		public DelegateTypeGmsvQuestClearFlagNotify					OnRecvGmsvQuestClearFlagNotify;
		// <summary>
		// クエストのクリア状態をキャッシュデータとして扱う
		// </summary>
		public DelegateTypeGmsvQuestClearFlagForCache				OnRecvGmsvQuestClearFlagForCache;
		// <summary>
		// 受注済みクエストの補足情報を更新する
		// </summary>
		public DelegateTypeGmsvUpdateAcceptedQuestInfoNotify		OnRecvGmsvUpdateAcceptedQuestInfoNotify;
		// <summary>
		// クリア条件となっているクエストがクリアされた
		// </summary>
		public DelegateTypeGmsvClearedQuestConditionalNotify		OnRecvGmsvClearedQuestConditionalNotify;
		// <summary>
		// クリア可能となったクエストの通達
		// </summary>
		public DelegateTypeGmsvClearableQuestNotify					OnRecvGmsvClearableQuestNotify;
		// <summary>
		// オブジェクトまでの道案内
		// </summary>
		public DelegateTypeGmsvOrderNavi							OnRecvGmsvOrderNavi;
		// <summary>
		// ドロップした宝箱をエフェクトで表現
		// </summary>
		public DelegateTypeGmsvDroppedTreasureBoxEffect				OnRecvGmsvDroppedTreasureBoxEffect;
		// <summary>
		// 所持宝箱を同期
		// </summary>
		public DelegateTypeGmsvSyncHavingTreasureBoxes				OnRecvGmsvSyncHavingTreasureBoxes;
		// <summary>
		// ドロップした宝箱を同期
		// </summary>
		public DelegateTypeGmsvSyncDroppedTreasureBoxes				OnRecvGmsvSyncDroppedTreasureBoxes;
		// <summary>
		// 宝箱を取得した
		// </summary>
		public DelegateTypeGmsvGetTreasureBoxInItem					OnRecvGmsvGetTreasureBoxInItem;
		// <summary>
		// 一時格納エリアのチェック結果
		// </summary>
		public DelegateTypeGmsvCheckTemporaryTreasureStorageResult	OnRecvGmsvCheckTemporaryTreasureStorageResult;
		// <summary>
		// 一時格納エリアからアイテムを売却したか取得したか
		// </summary>
		public DelegateTypeGmsvSellOrGetTreasureResult				OnRecvGmsvSellOrGetTreasureResult;
		// <summary>
		// 宝箱から取得した装備の情報を取得
		// </summary>
		public DelegateTypeGmsvGetTreasureEquipmentDetailResult		OnRecvGmsvGetTreasureEquipmentDetailResult;
		// <summary>
		// 宝箱を取得した通知
		// </summary>
		public DelegateTypeGmsvGotTreasureBoxBroadcast				OnRecvGmsvGotTreasureBoxBroadcast;
		// <summary>
		// 自分の宝箱売買価格を取得した
		// </summary>
		public DelegateTypeGmsvCalculateTreasureBoxPriceResult		OnRecvGmsvCalculateTreasureBoxPriceResult;
		// <summary>
		// 自分の宝箱を売却した
		// </summary>
		public DelegateTypeGmsvSellTreasureBoxResult				OnRecvGmsvSellTreasureBoxResult;
		// <summary>
		// 自分の宝箱の中身を見た結果が返ってきた
		// </summary>
		public DelegateTypeGmsvTreasureBoxContentsResult			OnRecvGmsvTreasureBoxContentsResult;
		// <summary>
		// アイテムのドロップ
		// </summary>
		public DelegateTypeGmsvDropItem								OnRecvGmsvDropItem;
		// <summary>
		// アイテムのドロップ消滅
		// </summary>
		public DelegateTypeGmsvDropItemDelete						OnRecvGmsvDropItemDelete;
		// <summary>
		// サーバー間ワープ
		// </summary>
		public DelegateTypeGmsvInterserverWarp						OnRecvGmsvInterserverWarp;
		// <summary>
		// ワープ
		// </summary>
		public DelegateTypeGmsvWarp									OnRecvGmsvWarp;
		// <summary>
		// プリロード指示
		// </summary>
		public DelegateTypeGmsvPreloadData							OnRecvGmsvPreloadData;
		// <summary>
		// アイテム効果発生
		// </summary>
		public DelegateTypeGmsvOccur								OnRecvGmsvOccur;
		// <summary>
		// ギルドロビー一覧を受け取った
		// </summary>
		public DelegateTypeGmsvGuildLobbiesInfoReply				OnRecvGmsvGuildLobbiesInfoReply;
		// <summary>
		// ギルドロビーの入場に失敗した
		// </summary>
		public DelegateTypeGmsvGuildLobbyEntryFailure				OnRecvGmsvGuildLobbyEntryFailure;
		// <summary>
		// ギルドロビーの目的地を選択した
		// </summary>
		public DelegateTypeGmsvGuildLobbyDestinationSelectResult	OnRecvGmsvGuildLobbyDestinationSelectResult;
		// <summary>
		// ギルドロビーの目的地が決定
		// </summary>
		public DelegateTypeGmsvConfirmDestinationAtGuildLobby		OnRecvGmsvConfirmDestinationAtGuildLobby;
		// <summary>
		// ギルドロビーの目的地が決定(PvP)
		// </summary>
		public DelegateTypeGmsvConfirmDestinationAtGuildLobbyPvP	OnRecvGmsvConfirmDestinationAtGuildLobbyPvP;
		// <summary>
		// スタミナ不足でギルドロビーのリーダーが変わった
		// </summary>
		public DelegateTypeGmsvShortOfStaminaWhenPartyLeaderChange	OnRecvGmsvShortOfStaminaWhenPartyLeaderChange;
		// <summary>
		// ギルドロビーから強制退出された
		// </summary>
		public DelegateTypeGmsvGuildLobbyKicked						OnRecvGmsvGuildLobbyKicked;
		// <summary>
		// ロビーでの準備完了リクエスト結果
		// </summary>
		public DelegateTypeGmsvLobbyReadyRequestResult				OnRecvGmsvLobbyReadyRequestResult;
		// <summary>
		// ロビーでの準備完了リクエストに対して、準備不足
		// </summary>
		public DelegateTypeGmsvLobbyStartFailure					OnRecvGmsvLobbyStartFailure;
		// <summary>
		// ロビーでの開始待ち時間通知
		// </summary>
		public DelegateTypeGmsvLobbyPvPMatchTimeNotify				OnRecvGmsvLobbyPvPMatchTimeNotify;
		// <summary>
		// パーティメンバーの情報通知
		// </summary>
		public DelegateTypeGmsvLobbyMemberStatus					OnRecvGmsvLobbyMemberStatus;
		// <summary>
		// 他人の都合でロビー退出
		// </summary>
		public DelegateTypeGmsvKickingOutOfLobbyByAutomation		OnRecvGmsvKickingOutOfLobbyByAutomation;
		// <summary>
		// ロビーでのダンジョンワープ確認
		// </summary>
		public DelegateTypeGmsvConfirmWarpToDungeonLobby			OnRecvGmsvConfirmWarpToDungeonLobby;
		// <summary>
		// ダンジョン見学申請結果
		// </summary>
		public DelegateTypeGmsvJustLookingDungeonResult				OnRecvGmsvJustLookingDungeonResult;
		// <summary>
		// ダンジョン案内開始の結果
		// </summary>
		public DelegateTypeGmsvOpenNewDungeonGuideResult			OnRecvGmsvOpenNewDungeonGuideResult;
		// <summary>
		// ダンジョン一覧の取得
		// </summary>
		public DelegateTypeGmsvToShowDungeonList					OnRecvGmsvToShowDungeonList;
		// <summary>
		// ダンジョン攻略の結果
		// </summary>
		public DelegateTypeGmsvCompleteDungeon						OnRecvGmsvCompleteDungeon;
		// <summary>
		// ダンジョン報酬アイテム情報リクエストの返答
		// </summary>
		public DelegateTypeGmsvReplyDungeonRewardItemInfo			OnRecvGmsvReplyDungeonRewardItemInfo;
		// <summary>
		// 上位職転職を実行した結果
		// </summary>
		public DelegateTypeGmsvResponseChangingToHigherClass		OnRecvGmsvResponseChangingToHigherClass;
		// <summary>
		// 上位職転職が可能かを通知
		// </summary>
		public DelegateTypeGmsvTellPossibleToChangeToHigherClass	OnRecvGmsvTellPossibleToChangeToHigherClass;
		// <summary>
		// 変更可能な上位職のリストを受信
		// </summary>
		public DelegateTypeGmsvResponseChangeableHigherClasses		OnRecvGmsvResponseChangeableHigherClasses;
		// <summary>
		// 通常職転職を実行した結果
		// </summary>
		public DelegateTypeGmsvResponseChangingSameClass			OnRecvGmsvResponseChangingSameClass;
		// <summary>
		// 通常職転職が可能かを通知
		// </summary>
		public DelegateTypeGmsvTellPossibleToChangeClass			OnRecvGmsvTellPossibleToChangeClass;
		// <summary>
		// VL通常職転職を実行した結果
		// </summary>
		public DelegateTypeGmsvResponseSameClassChangeByVLPoint		OnRecvGmsvResponseSameClassChangeByVLPoint;
		// <summary>
		// 変更可能な通常職のリストを受信
		// </summary>
		public DelegateTypeGmsvResponseChangeableSameClasses		OnRecvGmsvResponseChangeableSameClasses;
		// <summary>
		// ショップのガチャ一覧を送る
		// </summary>
		public DelegateTypeGmsvGachaList							OnRecvGmsvGachaList;
		// <summary>
		// ガチャを回した結果を送る
		// </summary>
		public DelegateTypeGmsvGachaDrawResult						OnRecvGmsvGachaDrawResult;
		// <summary>
		// チュートリアルガチャを回した結果を送る
		// </summary>
		public DelegateTypeGmsvGachaTutorialDrawResult				OnRecvGmsvGachaTutorialDrawResult;
		// <summary>
		// ショップのガチャの支払い履歴を送る
		// </summary>
		public DelegateTypeGmsvGachaPaymentRecords					OnRecvGmsvGachaPaymentRecords;
		// <summary>
		// チュートリアルガチャ受け取り済みかの確認結果を受け取る
		// </summary>
		public DelegateTypeGmsvIsGachaTutorialCheckResult			OnRecvGmsvIsGachaTutorialCheckResult;
		// <summary>
		// ガチャの装備アイテム情報を取得
		// </summary>
		public DelegateTypeGmsvGachaEquipmentDetailResult			OnRecvGmsvGachaEquipmentDetailResult;
		// <summary>
		// 鍛錬結果
		// </summary>
		public DelegateTypeGmsvRunSynthesisResult					OnRecvGmsvRunSynthesisResult;
		// <summary>
		// 鍛錬依頼を破棄された
		// </summary>
		public DelegateTypeGmsvRunSynthesisRequestIsAborted			OnRecvGmsvRunSynthesisRequestIsAborted;
		// <summary>
		// プレゼントボックスを使用の応答
		// </summary>
		public DelegateTypeGmsvReplyUsePresentBox					OnRecvGmsvReplyUsePresentBox;
		// <summary>
		// プレゼントの受け取りに成功
		// </summary>
		public DelegateTypeGmsvReplyReceivePresent					OnRecvGmsvReplyReceivePresent;
		// <summary>
		// ページ内のプレゼントボックス満杯（プレゼントの受け取りに失敗）
		// </summary>
		public DelegateTypeGmsvReplyReceiveFullPresentInPage		OnRecvGmsvReplyReceiveFullPresentInPage;
		// <summary>
		// 新たなプレゼント確認結果
		// </summary>
		public DelegateTypeGmsvResultCheckNewPresent				OnRecvGmsvResultCheckNewPresent;
		// <summary>
		// VLポイント参照要求の応答（正常時）
		// </summary>
		public DelegateTypeGmsvReferenceVLPointReply				OnRecvGmsvReferenceVLPointReply;
		// <summary>
		// VLポイント参照要求の応答（異常時）
		// </summary>
		public DelegateTypeGmsvReferenceVLPointFailure				OnRecvGmsvReferenceVLPointFailure;
		// <summary>
		// チケット取得を知らせる通知
		// </summary>
		public DelegateTypeGmsvNoticeTicket							OnRecvGmsvNoticeTicket;
		// <summary>
		// チケット情報の同期
		// </summary>
		public DelegateTypeGmsvSynchronizeTickets					OnRecvGmsvSynchronizeTickets;
		// <summary>
		// 課金APポーションの使用確認
		// </summary>
		public DelegateTypeGmsvConfirmUseAPPotion					OnRecvGmsvConfirmUseAPPotion;
		// <summary>
		// 招待コード入力ウインドウオープンリクエストに対する返信
		// </summary>
		public DelegateTypeGmsvOpenInvitationCodeWindowResult		OnRecvGmsvOpenInvitationCodeWindowResult;
		// <summary>
		// 招待コードチェック結果
		// </summary>
		public DelegateTypeGmsvCheckInvitationCodeResult			OnRecvGmsvCheckInvitationCodeResult;
		// <summary>
		// 招待コード入力結果
		// </summary>
		public DelegateTypeGmsvInputInvitationCodeResult			OnRecvGmsvInputInvitationCodeResult;
		// <summary>
		// シリアルコード入力可能通知
		// </summary>
		public DelegateTypeGmsvEnabledToInputSerialCode				OnRecvGmsvEnabledToInputSerialCode;
		// <summary>
		// シリアルコード認証結果
		// </summary>
		public DelegateTypeGmsvResultToAuthenticateSerialCode		OnRecvGmsvResultToAuthenticateSerialCode;
		// <summary>
		// ログインボーナス受け取り条件
		// </summary>
		public DelegateTypeGmsvShowLoginBonusCondition				OnRecvGmsvShowLoginBonusCondition;
		// <summary>
		// [PvP]貢献ポイント確認の結果
		// </summary>
		public DelegateTypeGmsvPvPCurrentContestPoint				OnRecvGmsvPvPCurrentContestPoint;
		// <summary>
		// [PvP]競技中貢献ポイントランキング順番通知
		// </summary>
		public DelegateTypeGmsvPvPContestRankingRankers				OnRecvGmsvPvPContestRankingRankers;
		// <summary>
		// [PvP]ランクポイント取得
		// </summary>
		public DelegateTypeGmsvPvPRatingPoints						OnRecvGmsvPvPRatingPoints;
		// <summary>
		// [PvP]パーティの平均ランクを送る
		// </summary>
		public DelegateTypeGmsvAverageRankOfParty					OnRecvGmsvAverageRankOfParty;
		// <summary>
		// [PvP]ランキング戦のランクアイコンを表示しないように変更する
		// </summary>
		public DelegateTypeGmsvHideRankIcon							OnRecvGmsvHideRankIcon;
		// <summary>
		// アカウントフラグ情報
		// </summary>
		public DelegateTypeGmsvAccountFlagForReview					OnRecvGmsvAccountFlagForReview;
		// <summary>
		// メール一覧取得の応答
		// </summary>
		public DelegateTypeGmsvGetMailListResult					OnRecvGmsvGetMailListResult;
		// <summary>
		// メール詳細取得の応答
		// </summary>
		public DelegateTypeGmsvGetMailDetailResult					OnRecvGmsvGetMailDetailResult;
		// <summary>
		// メール削除の応答
		// </summary>
		public DelegateTypeGmsvDeleteMailResult						OnRecvGmsvDeleteMailResult;
		// <summary>
		// キャラの未読メール取得の結果
		// </summary>
		public DelegateTypeGmsvCheckHasAnyUnreadMailsResult			OnRecvGmsvCheckHasAnyUnreadMailsResult;
		// <summary>
		// 交流ポイント通知
		// </summary>
		public DelegateTypeGmsvGreetingPoint						OnRecvGmsvGreetingPoint;
		// <summary>
		// パーティロビー情報
		// </summary>
		public DelegateTypeGmsvPartyLobbyInfo						OnRecvGmsvPartyLobbyInfo;
		// <summary>
		// 招待候補ギルドメンバー情報一覧を受け取った
		// </summary>
		public DelegateTypeGmsvPossibleInvitedGuildMembers			OnRecvGmsvPossibleInvitedGuildMembers;
		// <summary>
		// 招待候補フリーメンバー情報一覧
		// </summary>
		public DelegateTypeGmsvPossibleInvitedFriendsWithoutGuildMembers OnRecvGmsvPossibleInvitedFriendsWithoutGuildMembers;
		// <summary>
		// パーティ募集結果
		// </summary>
		public DelegateTypeGmsvResultToInviteToParty				OnRecvGmsvResultToInviteToParty;
		// <summary>
		// 他キャラからのパーティ募集
		// </summary>
		public DelegateTypeGmsvInvitationToMe						OnRecvGmsvInvitationToMe;
		// <summary>
		// パーティ募集応答結果
		// </summary>
		public DelegateTypeGmsvAcceptInvitationResult				OnRecvGmsvAcceptInvitationResult;
		// <summary>
		// パーティロビーからのキック結果
		// </summary>
		public DelegateTypeGmsvResultToKickFromPartyLobby			OnRecvGmsvResultToKickFromPartyLobby;
		// <summary>
		// ロビー目的地選択
		// </summary>
		public DelegateTypeGmsvResultToSelectDestinationAtPartyLobby OnRecvGmsvResultToSelectDestinationAtPartyLobby;
		// <summary>
		// パーティロビーから強制退出
		// </summary>
		public DelegateTypeGmsvKickedFromPartyLobby					OnRecvGmsvKickedFromPartyLobby;
		// <summary>
		// パーティメンバーの状態を送る
		// </summary>
		public DelegateTypeGmsvpartyLobbyMemberStatus				OnRecvGmsvpartyLobbyMemberStatus;
		// <summary>
		// パーティロビーでの準備完了リクエスト結果
		// </summary>
		public DelegateTypeGmsvResultToReadyToStartFromPartyLobby	OnRecvGmsvResultToReadyToStartFromPartyLobby;
		// <summary>
		// パーティロビーからの開始結果
		// </summary>
		public DelegateTypeGmsvResultToStartFromPartyLobby			OnRecvGmsvResultToStartFromPartyLobby;
		// <summary>
		// ロビーPvP残り待ち時間を通知
		// </summary>
		public DelegateTypeGmsvPvPMatchTimeNotifyForPartyLobby		OnRecvGmsvPvPMatchTimeNotifyForPartyLobby;
		// <summary>
		// フレンドリクエスト送信確認の結果
		// </summary>
		public DelegateTypeGmsvSendFriendRequestResult				OnRecvGmsvSendFriendRequestResult;
		// <summary>
		// フレンドリクエスト拒否の結果
		// </summary>
		public DelegateTypeGmsvDeclineFriendRequestResult			OnRecvGmsvDeclineFriendRequestResult;
		// <summary>
		// フレンドに登録確認の結果
		// </summary>
		public DelegateTypeGmsvFriendRegistrationResult				OnRecvGmsvFriendRegistrationResult;
		// <summary>
		// フレンド解除確認の結果
		// </summary>
		public DelegateTypeGmsvRemoveFriendRequestResult			OnRecvGmsvRemoveFriendRequestResult;
		// <summary>
		// 相手とのフレンド関係を送る
		// </summary>
		public DelegateTypeGmsvSyncRelations						OnRecvGmsvSyncRelations;
		// <summary>
		// フレンドリクエストリストを受け取る
		// </summary>
		public DelegateTypeGmsvFriendRequestList					OnRecvGmsvFriendRequestList;
		// <summary>
		// フレンドリストを受け取る
		// </summary>
		public DelegateTypeGmsvFriendList							OnRecvGmsvFriendList;
		// <summary>
		// ユーザー招待コードで検索した結果
		// </summary>
		public DelegateTypeGmsvToBeFoundInvitationCodeResult		OnRecvGmsvToBeFoundInvitationCodeResult;
		// <summary>
		// キャラクター倉庫の装備リスト受信
		// </summary>
		public DelegateTypeGmsvCharacterStorageEquipments			OnRecvGmsvCharacterStorageEquipments;
		// <summary>
		// キャラクター倉庫の装備情報受信完了
		// </summary>
		public DelegateTypeGmsvCompleteSyncStorageEquipments		OnRecvGmsvCompleteSyncStorageEquipments;
		// <summary>
		// キャラクター倉庫の情報読込に失敗
		// </summary>
		public DelegateTypeGmsvFailToLoadCharacterStorage			OnRecvGmsvFailToLoadCharacterStorage;
		// <summary>
		// キャラクター倉庫の拡張費用を問い合わせる
		// </summary>
		public DelegateTypeGmsvInquireCostToExpandStorageResult		OnRecvGmsvInquireCostToExpandStorageResult;
		// <summary>
		// キャラクター倉庫の拡張結果
		// </summary>
		public DelegateTypeGmsvExpandStorageCapacityResult			OnRecvGmsvExpandStorageCapacityResult;
		// <summary>
		// 預かりアイテム売却結果
		// </summary>
		public DelegateTypeGmsvSellInStorageItemsResult				OnRecvGmsvSellInStorageItemsResult;
		// <summary>
		// 同じギルドのプレイヤーの結果
		// </summary>
		public DelegateTypeGmsvResultOfSameGuildPlayers				OnRecvGmsvResultOfSameGuildPlayers;
		// <summary>
		// PvPロビーに入場する前の失敗
		// </summary>
		public DelegateTypeGmsvFailToEnterToPvPLobby				OnRecvGmsvFailToEnterToPvPLobby;
		// <summary>
		// 時間指定おしらせ
		// </summary>
		public DelegateTypeGmsvAnnouncementSchedule					OnRecvGmsvAnnouncementSchedule;
		// <summary>
		// サブ装備の情報を同期する
		// </summary>
		public DelegateTypeGmsvSyncSubEquipments					OnRecvGmsvSyncSubEquipments;
		// <summary>
		// サブ装備の装備を完了
		// </summary>
		public DelegateTypeGmsvResultOfEquipSubEquipment			OnRecvGmsvResultOfEquipSubEquipment;
		// <summary>
		// サブ装備の入れ替えを完了
		// </summary>
		public DelegateTypeGmsvResultOfSwapSubEquipment				OnRecvGmsvResultOfSwapSubEquipment;
		// <summary>
		// サブ装備の装備解除を完了
		// </summary>
		public DelegateTypeGmsvResultOfRemoveSubEquipment			OnRecvGmsvResultOfRemoveSubEquipment;
		// <summary>
		// サブ装備のスロット開放情報
		// </summary>
		public DelegateTypeGmsvUnlockedSlotList						OnRecvGmsvUnlockedSlotList;
		// <summary>
		// ドレッシングの装着中情報を同期する
		// </summary>
		public DelegateTypeGmsvSyncDressingData						OnRecvGmsvSyncDressingData;
		// <summary>
		// ドレッシング装備の結果
		// </summary>
		public DelegateTypeGmsvResultToEquipDressing				OnRecvGmsvResultToEquipDressing;
		// <summary>
		// ドレッシング解除の結果
		// </summary>
		public DelegateTypeGmsvResultToRemoveDressing				OnRecvGmsvResultToRemoveDressing;
		// <summary>
		// ドレッシング情報同期
		// </summary>
		public DelegateTypeGmsvResultToSyncDressingData				OnRecvGmsvResultToSyncDressingData;
		// <summary>
		// マイページ情報の返答
		// </summary>
		public DelegateTypeGmsvReplyMypageData						OnRecvGmsvReplyMypageData;
		// <summary>
		// 交流するキャラの一覧
		// </summary>
		public DelegateTypeGmsvReplyEncounterData					OnRecvGmsvReplyEncounterData;
		// <summary>
		// 交流するボタン情報の返答
		// </summary>
		public DelegateTypeGmsvReplyGreetData						OnRecvGmsvReplyGreetData;
		// <summary>
		// 直近に交流した対象キャラクターの返答
		// </summary>
		public DelegateTypeGmsvReplyRecentlyGreetedTargets			OnRecvGmsvReplyRecentlyGreetedTargets;
		// <summary>
		// 交流を実行した結果の通知
		// </summary>
		public DelegateTypeGmsvGreetsReply							OnRecvGmsvGreetsReply;
		// <summary>
		// 自己紹介情報の更新結果
		// </summary>
		public DelegateTypeGmsvSetSelfIntroductionTextReply			OnRecvGmsvSetSelfIntroductionTextReply;
		// <summary>
		// 他キャラの装備情報の返答
		// </summary>
		public DelegateTypeGmsvReplyOtherPlayerEquipment			OnRecvGmsvReplyOtherPlayerEquipment;
		// <summary>
		// 他キャラのサブ装備情報の返答
		// </summary>
		public DelegateTypeGmsvReplyOtherPlayerSubEquipment			OnRecvGmsvReplyOtherPlayerSubEquipment;
		// <summary>
		// 他キャラのドレッシング装備情報の返答
		// </summary>
		public DelegateTypeGmsvReplyOtherPlayerDressingEquipment	OnRecvGmsvReplyOtherPlayerDressingEquipment;
		// <summary>
		// 他キャラのサブ装備スロットの開放情報の返答
		// </summary>
		public DelegateTypeGmsvReplyOtherPlayerSubEquipmentUnlockSlots OnRecvGmsvReplyOtherPlayerSubEquipmentUnlockSlots;
		// <summary>
		// 他キャラのスキル情報の返答
		// </summary>
		public DelegateTypeGmsvReplyOtherPlayerLearnedSkills		OnRecvGmsvReplyOtherPlayerLearnedSkills;
		// <summary>
		// 交換実行結果
		// </summary>
		public DelegateTypeGmsvTradePrizeResult						OnRecvGmsvTradePrizeResult;
		// <summary>
		// 交換可能景品情報通知
		// </summary>
		public DelegateTypeGmsvCoinShopListResult					OnRecvGmsvCoinShopListResult;
		// <summary>
		// 保持コイン数通知
		// </summary>
		public DelegateTypeGmsvCoinNumResult						OnRecvGmsvCoinNumResult;
		// <summary>
		// レイド戦闘記録
		// </summary>
		public DelegateTypeGmsvRaidBattleRecords					OnRecvGmsvRaidBattleRecords;
		// <summary>
		// レイド情報通知
		// </summary>
		public DelegateTypeGmsvRaidInfoResult						OnRecvGmsvRaidInfoResult;
		// <summary>
		// レイドアイコン新規存在情報通知
		// </summary>
		public DelegateTypeGmsvNewIconOfRaidMenu					OnRecvGmsvNewIconOfRaidMenu;
		// <summary>
		// レイド用クエスト受注可否応答
		// </summary>
		public DelegateTypeGmsvRaidOpenCheckResult					OnRecvGmsvRaidOpenCheckResult;
		// <summary>
		// レイドアイコン状態更新通知
		// </summary>
		public DelegateTypeGmsvRaidIconStatusNotify					OnRecvGmsvRaidIconStatusNotify;
		// <summary>
		// レイドRP更新通知
		// </summary>
		public DelegateTypeGmsvRaidPointNotify						OnRecvGmsvRaidPointNotify;
		// <summary>
		// レイドアイコン演出停止応答
		// </summary>
		public DelegateTypeGmsvStopRaidIconAnimationReply			OnRecvGmsvStopRaidIconAnimationReply;
		// <summary>
		// 参加報酬の受け取りタイミング通知
		// </summary>
		public DelegateTypeGmsvRaidDamageReachedNotification		OnRecvGmsvRaidDamageReachedNotification;
		// <summary>
		// 参加報酬の受け取り結果確認
		// </summary>
		public DelegateTypeGmsvRaidObtainDamageRewardNotification	OnRecvGmsvRaidObtainDamageRewardNotification;
		// <summary>
		// アイテムによるRP回復結果
		// </summary>
		public DelegateTypeGmsvUseRaidKeyResult						OnRecvGmsvUseRaidKeyResult;
		// <summary>
		// RP購入確認応答
		// </summary>
		public DelegateTypeGmsvConfirmationToPayForRaidPoint		OnRecvGmsvConfirmationToPayForRaidPoint;
		// <summary>
		// RP購入確認応答(課金ポーション)
		// </summary>
		public DelegateTypeGmsvConfirmationToUseRPPotion			OnRecvGmsvConfirmationToUseRPPotion;
		// <summary>
		// レイドマップ入場確認
		// </summary>
		public DelegateTypeGmsvConfirmationToEntryRaidBattle		OnRecvGmsvConfirmationToEntryRaidBattle;
		// <summary>
		// レイドマップ再入場確認
		// </summary>
		public DelegateTypeGmsvConfirmationToReEntryRaidBattle		OnRecvGmsvConfirmationToReEntryRaidBattle;
		// <summary>
		// レイド参加結果
		// </summary>
		public DelegateTypeGmsvEntryingRaidBattleResult				OnRecvGmsvEntryingRaidBattleResult;
		// <summary>
		// レイド参加のワープ失敗
		// </summary>
		public DelegateTypeGmsvEntryingRaidBattleFailureForWarp		OnRecvGmsvEntryingRaidBattleFailureForWarp;
		// <summary>
		// レイド再入場結果
		// </summary>
		public DelegateTypeGmsvRaidReEntryResult					OnRecvGmsvRaidReEntryResult;
		// <summary>
		// 参加可能なレイド
		// </summary>
		public DelegateTypeGmsvEntryableRaidBattleListForNoRandom	OnRecvGmsvEntryableRaidBattleListForNoRandom;
		// <summary>
		// 参加可能なランダムレイド
		// </summary>
		public DelegateTypeGmsvEntryableRaidBattleListForRandom		OnRecvGmsvEntryableRaidBattleListForRandom;
		// <summary>
		// タイムアウト報酬結果
		// </summary>
		public DelegateTypeGmsvRaidTimeoutResult						OnRecvGmsvRaidTimeoutResult;
		// <summary>
		// レイド最終結果
		// </summary>
		public DelegateTypeGmsvRaidFinalResult						OnRecvGmsvRaidFinalResult;
		// <summary>
		// レイド最終結果の処理失敗
		// </summary>
		public DelegateTypeGmsvNotifyRaidFinalResultError			OnRecvGmsvNotifyRaidFinalResultError;
		// <summary>
		// レイド報酬1件の受け取り結果
		// </summary>
		public DelegateTypeGmsvReceiveOneRaidRewardResult			OnRecvGmsvReceiveOneRaidRewardResult;
		// <summary>
		// 戦績からのレイド報酬受け取り結果
		// </summary>
		public DelegateTypeGmsvReceiveRaidRewardResultForBattleRecord OnRecvGmsvReceiveRaidRewardResultForBattleRecord;
		// <summary>
		// 全報酬結果
		// </summary>
		public DelegateTypeGmsvRaidRewardResults						OnRecvGmsvRaidRewardResults;
		// <summary>
		// 前回のレイドリザルト
		// </summary>
		public DelegateTypeGmsvRaidSeasonResults						OnRecvGmsvRaidSeasonResults;
		// <summary>
		// 成績報酬リスト
		// </summary>
		public DelegateTypeGmsvRaidAchievementRewards				OnRecvGmsvRaidAchievementRewards;
		// <summary>
		// 成績報酬結果
		// </summary>
		public DelegateTypeGmsvReceiveRaidAchievementRewardResult	OnRecvGmsvReceiveRaidAchievementRewardResult;
		// <summary>
		// レイドランキング順位
		// </summary>
		public DelegateTypeGmsvShowRaidRankingListResult			OnRecvGmsvShowRaidRankingListResult;
		// <summary>
		// レイドランキングページ
		// </summary>
		public DelegateTypeGmsvShowRaidRankingRanksResult			OnRecvGmsvShowRaidRankingRanksResult;
		// <summary>
		// レイドダメージランキングページ
		// </summary>
		public DelegateTypeGmsvShowRaidDamageRankingResult			OnRecvGmsvShowRaidDamageRankingResult;
		// <summary>
		// レイドダメージランキングの現在順位
		// </summary>
		public DelegateTypeGmsvRaidDamageRankingCurrentRank			OnRecvGmsvRaidDamageRankingCurrentRank;
		// <summary>
		// RP選択
		// </summary>
		public DelegateTypeGmsvRPSelection							OnRecvGmsvRPSelection;
		// <summary>
		// プレイヤー・パーティチャットログ
		// </summary>
		public DelegateTypeGmClPlayerChatResult						OnRecvGmClPlayerChatResult;
		// <summary>
		// アイテムリンク
		// </summary>
		public DelegateTypeGmClItemChatResult						OnRecvGmClItemChatResult;
		// <summary>
		// システム・エリアチャットログ
		// </summary>
		public DelegateTypeGmClSystemChatResult						OnRecvGmClSystemChatResult;
		// <summary>
		// チャットチャンネル変更
		// </summary>
		public DelegateTypeGmsvMoveChannelChatRoomResult			OnRecvGmsvMoveChannelChatRoomResult;
		// <summary>
		// チャットブロック登録結果
		// </summary>
		public DelegateTypeGmsvChatBlockRequestResult				OnRecvGmsvChatBlockRequestResult;
		// <summary>
		// チャットブロック解除結果
		// </summary>
		public DelegateTypeGmsvResetChatBlockingRequestResult		OnRecvGmsvResetChatBlockingRequestResult;
		// <summary>
		// ブロック情報を通知
		// </summary>
		public DelegateTypeGmsvConfirmationToChatBlockResult		OnRecvGmsvConfirmationToChatBlockResult;
		// <summary>
		// チャットブロックしているプレイヤー一覧
		// </summary>
		public DelegateTypeGmsvChatBlockedUserListRequestResult		OnRecvGmsvChatBlockedUserListRequestResult;
		// <summary>
		// システム：進化合成実行
		// </summary>
		public DelegateTypeGmsvReplyEvoFusionExecute				OnRecvGmsvReplyEvoFusionExecute;
		// <summary>
		// 装備情報詳細取得結果
		// </summary>
		public DelegateTypeGmsvEquipmentDetailResult				OnRecvGmsvEquipmentDetailResult;
		// <summary>
		// ダンジョンルームリストの返答
		// </summary>
		public DelegateTypeGmsvReplyDungeonRoomList					OnRecvGmsvReplyDungeonRoomList;
		// <summary>
		// ダンジョンルーム入室パスワードの返答
		// </summary>
		public DelegateTypeGmsvReplyDungeonRoomPassNumber			OnRecvGmsvReplyDungeonRoomPassNumber;
		// <summary>
		// 部屋を建てるによる返答
		// </summary>
		public DelegateTypeGmsvReplyCreateDungeonRoom				OnRecvGmsvReplyCreateDungeonRoom;
		// <summary>
		// ダンジョンルーム入室チェックの返答
		// </summary>
		public DelegateTypeGmsvReplyDungeonRoomEntryCheck			OnRecvGmsvReplyDungeonRoomEntryCheck;
		// <summary>
		// ダンジョンルームへ入室の準備完了報告受領
		// </summary>
		public DelegateTypeGmsvReplyDungeonRoomEntry				OnRecvGmsvReplyDungeonRoomEntry;
		// <summary>
		// ダンジョンルームの自動入室による返答
		// </summary>
		public DelegateTypeGmsvReplyDungeonRoomAutoSelectEntry		OnRecvGmsvReplyDungeonRoomAutoSelectEntry;
		// <summary>
		// ダンジョンルームの人数による返答
		// </summary>
		public DelegateTypeGmsvReplyDungeonRoomCount				OnRecvGmsvReplyDungeonRoomCount;
		// <summary>
		// 部屋を立てた時点の暗証番号による返答
		// </summary>
		public DelegateTypeGmsvCurrentDungeonRoomPassNumber			OnRecvGmsvCurrentDungeonRoomPassNumber;
		// <summary>
		// 結果画面を表示するよう要求
		// </summary>
		public DelegateTypeGmsvOpenResultWindowRequest				OnRecvGmsvOpenResultWindowRequest;
		// <summary>
		// リーダーの操作待機
		// </summary>
		public DelegateTypeGmsvWaitByLeaderInDungeon				OnRecvGmsvWaitByLeaderInDungeon;
		// <summary>
		// ダンジョン結果
		// </summary>
		public DelegateTypeGmsvResultInfo							OnRecvGmsvResultInfo;
		// <summary>
		// エリアマップを開いてくれとの要求
		// </summary>
		public DelegateTypeGmsvRequestOpenAreaMap					OnRecvGmsvRequestOpenAreaMap;
		// <summary>
		// アカウントのログイン要求の返信
		// </summary>
		public DelegateTypeGmsvAccountLoginOK						OnRecvGmsvAccountLoginOK;
		// <summary>
		// アカウントをフリーズ復帰できるときの返事
		// </summary>
		public DelegateTypeGmsvContinueLoginOK						OnRecvGmsvContinueLoginOK;
		// <summary>
		// ログイン失敗
		// </summary>
		public DelegateTypeGmsvLoginFailed							OnRecvGmsvLoginFailed;
		// <summary>
		// 別の接続によりセッションが切断された
		// </summary>
		public DelegateTypeGmsvKillSessionByOverridden				OnRecvGmsvKillSessionByOverridden;
		// <summary>
		// 経験値増加
		// </summary>
		public DelegateTypeGmsvAddExp								OnRecvGmsvAddExp;
		// <summary>
		// レベルアップ
		// </summary>
		public DelegateTypeGmsvLvUp									OnRecvGmsvLvUp;
		// <summary>
		// キャラクター一覧リクエストの返答
		// </summary>
		public DelegateTypeGmsvPlayerList							OnRecvGmsvPlayerList;
		// <summary>
		// キャラクター作成可能かの応答
		// </summary>
		public DelegateTypeGmsvCheckCharCreateRep					OnRecvGmsvCheckCharCreateRep;
		// <summary>
		// キャラクター作成結果
		// </summary>
		public DelegateTypeGmsvCharCreateRep						OnRecvGmsvCharCreateRep;
		// <summary>
		// 初期の情報を送る
		// </summary>
		public DelegateTypeGmsvBeginCharacterCreate					OnRecvGmsvBeginCharacterCreate;
		// <summary>
		// 消せるかどうかチェック結果
		// </summary>
		public DelegateTypeGmsvResultOfCheckingToAllowCharDelete	OnRecvGmsvResultOfCheckingToAllowCharDelete;
		// <summary>
		// キャラ削除の結果
		// </summary>
		public DelegateTypeGmsvCharDeleteRep						OnRecvGmsvCharDeleteRep;
		// <summary>
		// キャラログインの結果
		// </summary>
		public DelegateTypeGmsvCharLoginRep							OnRecvGmsvCharLoginRep;
		// <summary>
		// キャラログアウトの結果
		// </summary>
		public DelegateTypeGmsvCharLogoutRep						OnRecvGmsvCharLogoutRep;
		// <summary>
		// キャラクターが他端末で接続されたので切断通知
		// </summary>
		public DelegateTypeGmsvCharEjected							OnRecvGmsvCharEjected;
		// <summary>
		// Ping:GmClの応答
		// </summary>
		public DelegateTypeGmsvPingResponse							OnRecvGmsvPingResponse;
		// <summary>
		// 自キャラのフラグの変化
		// </summary>
		public DelegateTypeGmsvPlayerFlagNotify						OnRecvGmsvPlayerFlagNotify;
		// <summary>
		// 死亡者通知
		// </summary>
		public DelegateTypeGmsvSomeoneDiedNotify					OnRecvGmsvSomeoneDiedNotify;
		// <summary>
		// 蘇生ウィンドウ表示
		// </summary>
		public DelegateTypeGmsvOpenRevivalWindowOrAutoRevival		OnRecvGmsvOpenRevivalWindowOrAutoRevival;
		// <summary>
		// 蘇生処理結果
		// </summary>
		public DelegateTypeGmsvResponseRevival						OnRecvGmsvResponseRevival;
		// <summary>
		// レイド用蘇生ウィンドウ表示
		// </summary>
		public DelegateTypeGmsvRaidOpenRevivalWindow				OnRecvGmsvRaidOpenRevivalWindow;
		// <summary>
		// VLポイントによる蘇生処理結果
		// </summary>
		public DelegateTypeGmsvResponseReviveByVLPoint				OnRecvGmsvResponseReviveByVLPoint;
		// <summary>
		// 蘇生通知
		// </summary>
		public DelegateTypeGmsvSomeoneRevivalNotify					OnRecvGmsvSomeoneRevivalNotify;
		// <summary>
		// 情勢により強制帰還
		// </summary>
		public DelegateTypeGmsvReturnTownByCompulsionNotify			OnRecvGmsvReturnTownByCompulsionNotify;
		// <summary>
		// クリアしているクエストのフラグ一覧
		// </summary>
		public DelegateTypeGmsvTellClearedMissions					OnRecvGmsvTellClearedMissions;
		// <summary>
		// クリアしている内部ダンジョンのフラグ一覧
		// </summary>
		public DelegateTypeGmsvTellCompletedDungeons				OnRecvGmsvTellCompletedDungeons;
		// <summary>
		// 基本ステータスの変化を通知
		// </summary>
		public DelegateTypeGmsvBasicCharStatusChanged				OnRecvGmsvBasicCharStatusChanged;
		// <summary>
		// 敵キャラクターのステータス値の変化を通知
		// </summary>
		public DelegateTypeGmsvNpcStatusChanged						OnRecvGmsvNpcStatusChanged;
		// <summary>
		// 補正などのステータス値を通知
		// </summary>
		public DelegateTypeGmsvVolatileCharStatusChanged			OnRecvGmsvVolatileCharStatusChanged;
		// <summary>
		// ステータス値の変化を通知
		// </summary>
		public DelegateTypeGmsvPlayerStatusChanged					OnRecvGmsvPlayerStatusChanged;
		// <summary>
		// 自キャラのスタイルの変化
		// </summary>
		public DelegateTypeGmsvPlayerStyleChanged					OnRecvGmsvPlayerStyleChanged;
		// <summary>
		// 自キャラのメイン装備（画面に見える物）の変化
		// </summary>
		public DelegateTypeGmsvPlayerMainEquipmentsChanged			OnRecvGmsvPlayerMainEquipmentsChanged;
		// <summary>
		// 自キャラのネットワーク状態変化
		// </summary>
		public DelegateTypeGmsvPlayerOnlineStateChanged				OnRecvGmsvPlayerOnlineStateChanged;
		// <summary>
		// キャラクターの所属グループの変化を通知
		// </summary>
		public DelegateTypeGmsvCharGroupChanged						OnRecvGmsvCharGroupChanged;
		// <summary>
		// NPCに狙われた変化
		// </summary>
		public DelegateTypeGmsvNpcHateChanged						OnRecvGmsvNpcHateChanged;
		// <summary>
		// スタミナ通知
		// </summary>
		public DelegateTypeGmsvStaminaNotify						OnRecvGmsvStaminaNotify;
		// <summary>
		// ミッション実行に必要なスタミナの支払い情報
		// </summary>
		public DelegateTypeGmsvStaminaPaymentInformation			OnRecvGmsvStaminaPaymentInformation;
		// <summary>
		// ミッション実行に必要なスタミナの支払い要求への応答
		// </summary>
		public DelegateTypeGmsvStaminaPaymentRequestReply			OnRecvGmsvStaminaPaymentRequestReply;
		// <summary>
		// レイドポイントの支払い要求への応答
		// </summary>
		public DelegateTypeGmsvRaidPointPaymentRequestReply			OnRecvGmsvRaidPointPaymentRequestReply;
		// <summary>
		// RP受け取り
		// </summary>
		public DelegateTypeGmsvRefreshRaidPointReply				OnRecvGmsvRefreshRaidPointReply;
		// <summary>
		// APc出現
		// </summary>
		public DelegateTypeGmsvPlayerAppear							OnRecvGmsvPlayerAppear;
		// <summary>
		// APn出現
		// </summary>
		public DelegateTypeGmsvNpcAppear							OnRecvGmsvNpcAppear;
		// <summary>
		// AP消滅
		// </summary>
		public DelegateTypeGmsvDisappear							OnRecvGmsvDisappear;
		// <summary>
		// ポップで出現させる属性のNpcを出現させる
		// </summary>
		public DelegateTypeGmsvPopAppearNpc							OnRecvGmsvPopAppearNpc;
		// <summary>
		// 移動情報通知
		// </summary>
		public DelegateTypeGmsvMove									OnRecvGmsvMove;
		// <summary>
		// 移動を停止
		// </summary>
		public DelegateTypeGmsvMoveLock								OnRecvGmsvMoveLock;
		// <summary>
		// スキルの発動
		// </summary>
		public DelegateTypeGmsvUseSkill								OnRecvGmsvUseSkill;
		// <summary>
		// 連携スキルの発動
		// </summary>
		public DelegateTypeGmsvLinkSkill							OnRecvGmsvLinkSkill;
		// <summary>
		// スキルカウンターの発動
		// </summary>
		public DelegateTypeGmsvCounterSkill							OnRecvGmsvCounterSkill;
		// <summary>
		// スキル結果
		// </summary>
		public DelegateTypeGmsvUseSkillResult						OnRecvGmsvUseSkillResult;
		// <summary>
		// クールタイムの設定
		// </summary>
		public DelegateTypeGmsvSetCoolTime							OnRecvGmsvSetCoolTime;
		// <summary>
		// 飛翔体を停止して後処理
		// </summary>
		public DelegateTypeGmsvCancelMissile						OnRecvGmsvCancelMissile;
		// <summary>
		// ダメージを与えた
		// </summary>
		public DelegateTypeGmsvDamage								OnRecvGmsvDamage;
		// <summary>
		// 反射ダメージを与えた
		// </summary>
		public DelegateTypeGmsvReflectionDamage						OnRecvGmsvReflectionDamage;
		// <summary>
		// HP/MP を回復
		// </summary>
		public DelegateTypeGmsvRecovery								OnRecvGmsvRecovery;
		// <summary>
		// 状態を付加
		// </summary>
		public DelegateTypeGmsvAddAbnormalState						OnRecvGmsvAddAbnormalState;
		// <summary>
		// 状態を解除
		// </summary>
		public DelegateTypeGmsvRemoveAbnormalState					OnRecvGmsvRemoveAbnormalState;
		// <summary>
		// エリアマップへのワープ確認
		// </summary>
		public DelegateTypeGmsvConfirmWarpToAreaMap					OnRecvGmsvConfirmWarpToAreaMap;
		// <summary>
		// ワープ要求への応答
		// </summary>
		public DelegateTypeGmsvResponseToRequestWarp				OnRecvGmsvResponseToRequestWarp;
		// <summary>
		// ワープ応答時の集合時間伝達
		// </summary>
		public DelegateTypeGmsvAppointmentTimeNotify				OnRecvGmsvAppointmentTimeNotify;
		// <summary>
		// ワープの取消に対する応答
		// </summary>
		public DelegateTypeGmsvWarpCancelResult						OnRecvGmsvWarpCancelResult;
		// <summary>
		// スタミナがオーバーした情報を受け取る
		// </summary>
		public DelegateTypeGmsvOverMaxStamina						OnRecvGmsvOverMaxStamina;
		// <summary>
		// スタミナ不足
		// </summary>
		public DelegateTypeGmsvNotEnoughStamina						OnRecvGmsvNotEnoughStamina;
		// <summary>
		// パーティ次の目的地選択
		// </summary>
		public DelegateTypeGmsvResultToSelectNextDestinationOfParty	OnRecvGmsvResultToSelectNextDestinationOfParty;
		// <summary>
		// コスト超過により装備ロック
		// </summary>
		public DelegateTypeGmsvEquipCostNotify						OnRecvGmsvEquipCostNotify;
		// <summary>
		// アイテムの装備
		// </summary>
		public DelegateTypeGmsvResponseEquipItemResult				OnRecvGmsvResponseEquipItemResult;
		// <summary>
		// 町帰還応答
		// </summary>
		public DelegateTypeGmsvReturnToTownRequestResponse			OnRecvGmsvReturnToTownRequestResponse;
		// <summary>
		// パーティ解散
		// </summary>
		public DelegateTypeGmsvBreakUpParty							OnRecvGmsvBreakUpParty;
		// <summary>
		// 町帰還成功
		// </summary>
		public DelegateTypeGmsvReturnToTown							OnRecvGmsvReturnToTown;
		// <summary>
		// ギルド最上階帰還成功
		// </summary>
		public DelegateTypeGmsvReturnToGuildTop						OnRecvGmsvReturnToGuildTop;
		// <summary>
		// メッセージ類
		// </summary>
		public DelegateTypeGmsvMessage								OnRecvGmsvMessage;
		// <summary>
		// スキル習得結果
		// </summary>
		public DelegateTypeGmsvLearnSkillResult						OnRecvGmsvLearnSkillResult;
		// <summary>
		// VLポイントによるスキルリセット
		// </summary>
		public DelegateTypeGmsvResponseSkillResetByVLPoint			OnRecvGmsvResponseSkillResetByVLPoint;
		// <summary>
		// スキルリセットの支払い要求への応答
		// </summary>
		public DelegateTypeGmsvSkillResetPaymentRequestReply		OnRecvGmsvSkillResetPaymentRequestReply;
		// <summary>
		// スキルリセットチケットの結果
		// </summary>
		public DelegateTypeGmsvSkillResetTicketResult				OnRecvGmsvSkillResetTicketResult;
		// <summary>
		// スキルスロット割り当て結果
		// </summary>
		public DelegateTypeGmsvAssignSkillSlotResult				OnRecvGmsvAssignSkillSlotResult;
		// <summary>
		// スキル取得状態を通知
		// </summary>
		public DelegateTypeGmsvTellCurrentSkillLearnStatus			OnRecvGmsvTellCurrentSkillLearnStatus;
		// <summary>
		// キャラクター検索の結果
		// </summary>
		public DelegateTypeGmsvSearchCharacterResult				OnRecvGmsvSearchCharacterResult;
		// <summary>
		// ギルドメンバーログイン通知
		// </summary>
		public DelegateTypeGmsvGuildMemberLogin						OnRecvGmsvGuildMemberLogin;
		// <summary>
		// ギルドメンバーログアウト通知
		// </summary>
		public DelegateTypeGmsvGuildMemberLogout					OnRecvGmsvGuildMemberLogout;
		// <summary>
		// ギルド情報検索の結果
		// </summary>
		public DelegateTypeGmsvGuildInfoResult						OnRecvGmsvGuildInfoResult;
		// <summary>
		// ギルド名変更の結果
		// </summary>
		public DelegateTypeGmsvChangeGuildNameResult				OnRecvGmsvChangeGuildNameResult;
		// <summary>
		// ギルド名変更によりギルド名更新リクエスト
		// </summary>
		public DelegateTypeGmsvGuildNameUpdateRequest				OnRecvGmsvGuildNameUpdateRequest;
		// <summary>
		// ギルド紹介文変更の結果
		// </summary>
		public DelegateTypeGmsvChangeGuildIntroductionResult		OnRecvGmsvChangeGuildIntroductionResult;
		// <summary>
		// ギルド名検索の結果
		// </summary>
		public DelegateTypeGmsvSearchGuildResult					OnRecvGmsvSearchGuildResult;
		// <summary>
		// ギルド所属辞め結果
		// </summary>
		public DelegateTypeGmsvLeaveGuildResult						OnRecvGmsvLeaveGuildResult;
		// <summary>
		// ギルド所属申請結果
		// </summary>
		public DelegateTypeGmsvApplyGuildResult						OnRecvGmsvApplyGuildResult;
		// <summary>
		// 自動承認結果
		// </summary>
		public DelegateTypeGmsvResultAssentingApplicationAutomatically OnRecvGmsvResultAssentingApplicationAutomatically;
		// <summary>
		// ギルド詳細情報取得結果(ギルドメンバー用)
		// </summary>
		public DelegateTypeGmsvGuildDetailedInfoResultForMember		OnRecvGmsvGuildDetailedInfoResultForMember;
		// <summary>
		// ギルド詳細情報取得結果(非ギルドメンバー用)
		// </summary>
		public DelegateTypeGmsvGuildDetailedInfoResultForNonMember	OnRecvGmsvGuildDetailedInfoResultForNonMember;
		// <summary>
		// ギルドメンバーリスト取得結果
		// </summary>
		public DelegateTypeGmsvGuildMemberListResult				OnRecvGmsvGuildMemberListResult;
		// <summary>
		// ギルド申請有無取得結果
		// </summary>
		public DelegateTypeGmsvInquiryApplyResult					OnRecvGmsvInquiryApplyResult;
		// <summary>
		// ギルド招待有無取得結果
		// </summary>
		public DelegateTypeGmsvInquiryInvitationResult				OnRecvGmsvInquiryInvitationResult;
		// <summary>
		// 役職変更者有無取得結果
		// </summary>
		public DelegateTypeGmsvInquiryVariationResult				OnRecvGmsvInquiryVariationResult;
		// <summary>
		// ギルドメンバー役職変更お知らせ
		// </summary>
		public DelegateTypeGmsvVariationNotice						OnRecvGmsvVariationNotice;
		// <summary>
		// 申請者リスト取得
		// </summary>
		public DelegateTypeGmsvApplyListResult						OnRecvGmsvApplyListResult;
		// <summary>
		// 申請承認結果
		// </summary>
		public DelegateTypeGmsvApplyAssentResult					OnRecvGmsvApplyAssentResult;
		// <summary>
		// 申請拒否結果
		// </summary>
		public DelegateTypeGmsvApplyRejectResult					OnRecvGmsvApplyRejectResult;
		// <summary>
		// 自分の申請情報取得結果
		// </summary>
		public DelegateTypeGmsvMyApplyInfoResult					OnRecvGmsvMyApplyInfoResult;
		// <summary>
		// ギルド申請キャンセル結果
		// </summary>
		public DelegateTypeGmsvCancelApplyGuildResult				OnRecvGmsvCancelApplyGuildResult;
		// <summary>
		// ギルド行動履歴リスト取得結果
		// </summary>
		public DelegateTypeGmsvActionHistoryListResult				OnRecvGmsvActionHistoryListResult;
		// <summary>
		// 通知結果
		// </summary>
		public DelegateTypeGmsvNotifyResult							OnRecvGmsvNotifyResult;
		// <summary>
		// ギルドマスター譲渡/辞任結果
		// </summary>
		public DelegateTypeGmsvChangeGuildMasterResult				OnRecvGmsvChangeGuildMasterResult;
		// <summary>
		// ギルド情報更新通知
		// </summary>
		public DelegateTypeGmsvGuildDataReFreshNotify				OnRecvGmsvGuildDataReFreshNotify;
		// <summary>
		// ログイン後初回経験値ボーナス付与結果
		// </summary>
		public DelegateTypeGmsvAddExpTimeByFirstLoginResult			OnRecvGmsvAddExpTimeByFirstLoginResult;
		// <summary>
		// ギルド追放結果
		// </summary>
		public DelegateTypeGmsvBanishGuildMemberResult				OnRecvGmsvBanishGuildMemberResult;
		// <summary>
		// ギルドのタグ設定取得結果
		// </summary>
		public DelegateTypeGmsvGuildSettingTagResult				OnRecvGmsvGuildSettingTagResult;
		// <summary>
		// ギルドの検索可否設定保存結果
		// </summary>
		public DelegateTypeGmsvGuildSettingSearchFlagSaveResult		OnRecvGmsvGuildSettingSearchFlagSaveResult;
		// <summary>
		// ギルドの所属申請受付設定保存結果
		// </summary>
		public DelegateTypeGmsvGuildSettingJoinableSaveResult		OnRecvGmsvGuildSettingJoinableSaveResult;
		// <summary>
		// ギルドのタグ設定保存結果
		// </summary>
		public DelegateTypeGmsvGuildSettingTagSaveResult			OnRecvGmsvGuildSettingTagSaveResult;
		// <summary>
		// ギルド招待結果
		// </summary>
		public DelegateTypeGmsvGuildInvitationResult				OnRecvGmsvGuildInvitationResult;
		// <summary>
		// ギルド招待の履歴リスト取得結果
		// </summary>
		public DelegateTypeGmsvGuildInvitationListResult			OnRecvGmsvGuildInvitationListResult;
		// <summary>
		// ギルド招待キャンセル結果
		// </summary>
		public DelegateTypeGmsvGuildInvitationCancelResult			OnRecvGmsvGuildInvitationCancelResult;
		// <summary>
		// 自分の招待されているギルドメッセージ情報一覧を受け取った
		// </summary>
		public DelegateTypeGmsvGuildInvitationMessageListResult		OnRecvGmsvGuildInvitationMessageListResult;
		// <summary>
		// ギルド招待承諾結果
		// </summary>
		public DelegateTypeGmsvInvitationAssentResult				OnRecvGmsvInvitationAssentResult;
		// <summary>
		// ギルド招待拒否結果
		// </summary>
		public DelegateTypeGmsvInvitationRejectResult				OnRecvGmsvInvitationRejectResult;
		// <summary>
		// ステータスボーナス結果
		// </summary>
		public DelegateTypeGmsvBonusListResult						OnRecvGmsvBonusListResult;
		// <summary>
		// ギルド現期間ギルドランキング情報リストを取得
		// </summary>
		public DelegateTypeGmsvCurrentGuildRankings					OnRecvGmsvCurrentGuildRankings;
		// <summary>
		// ギルド個人ランキング情報を取得
		// </summary>
		public DelegateTypeGmsvPersonalGuildRankings				OnRecvGmsvPersonalGuildRankings;
		// <summary>
		// ギルド前期間ギルドランキング情報リストを取得
		// </summary>
		public DelegateTypeGmsvPastGuildRankings					OnRecvGmsvPastGuildRankings;
		// <summary>
		// ギルドランキング順番通知
		// </summary>
		public DelegateTypeGmsvGuildRankingRankers					OnRecvGmsvGuildRankingRankers;
		// <summary>
		// 個人ギルドランキング順番通知
		// </summary>
		public DelegateTypeGmsvPersonalGuildRankingRankers			OnRecvGmsvPersonalGuildRankingRankers;
		// <summary>
		// ギルドランクポイント取得
		// </summary>
		public DelegateTypeGmsvGuildRankingPoints					OnRecvGmsvGuildRankingPoints;
		// <summary>
		// 特定の人物から取得したギルドランクポイント取得
		// </summary>
		public DelegateTypeGmsvGuildRankingPointsFromCharacterUID	OnRecvGmsvGuildRankingPointsFromCharacterUID;
		// <summary>
		// ギルドランキング情報お知らせ
		// </summary>
		public DelegateTypeGmsvGuildRankingGuideNotification		OnRecvGmsvGuildRankingGuideNotification;
		// <summary>
		// ギルド伝言板ストーリー情報リスト取得応答
		// </summary>
		public DelegateTypeGmsvReplyGuildMessageBoardStories		OnRecvGmsvReplyGuildMessageBoardStories;
		// <summary>
		// ギルド伝言板ストーリー投稿結果
		// </summary>
		public DelegateTypeGmsvReplyPostedGuildMessageBoardStoryResult	OnRecvGmsvReplyPostedGuildMessageBoardStoryResult;
		// <summary>
		// ギルド伝言板ストーリー更新結果
		// </summary>
		public DelegateTypeGmsvReplyModifyGuildMessageBoardStoryResult	OnRecvGmsvReplyModifyGuildMessageBoardStoryResult;
		// <summary>
		// ギルド伝言板ストーリー削除結果
		// </summary>
		public DelegateTypeGmsvReplyRemoveGuildMessageBoardStoryResult	OnRecvGmsvReplyRemoveGuildMessageBoardStoryResult;
		// <summary>
		// ギルド伝言版ストーリー情報お知らせ
		// </summary>
		public DelegateTypeGmsvGuildMessageBoardGuideNotification	OnRecvGmsvGuildMessageBoardGuideNotification;
		// <summary>
		// ギルド所属お試しで入れるギルド情報グループ受け取り
		// </summary>
		public DelegateTypeGmsvJoinableGuildList					OnRecvGmsvJoinableGuildList;
		// <summary>
		// ギルド所属お試しでお試し中か判定
		// </summary>
		public DelegateTypeGmsvResultToCheckJoiningGuildTutorial	OnRecvGmsvResultToCheckJoiningGuildTutorial;
		// <summary>
		// ギルド所属お試し失敗
		// </summary>
		public DelegateTypeGmsvFailedToJoinGuildForTutorial			OnRecvGmsvFailedToJoinGuildForTutorial;
		// <summary>
		// ギルド所属お試し成功
		// </summary>
		public DelegateTypeGmsvSuccessToJoinGuildForTutorial		OnRecvGmsvSuccessToJoinGuildForTutorial;
		// <summary>
		// デバッグコマンド受信
		// </summary>
		public DelegateTypeGmsvRecvDebugCommand						OnRecvGmsvRecvDebugCommand;
		// <summary>
		// 定型文の修正を反映する
		// </summary>
		public DelegateTypeGmsvCorrectFixedPhraseResult				OnRecvGmsvCorrectFixedPhraseResult;
		// <summary>
		// ワープ追跡用の情報通知
		// </summary>
		public DelegateTypeGmsvChaseWarpState						OnRecvGmsvChaseWarpState;
		// <summary>
		// サーバーコマンド一覧取得応答
		// </summary>
		public DelegateTypeGmsvServerCommandListResult				OnRecvGmsvServerCommandListResult;
		// <summary>
		// [PvP]貢献度ゲームのゲーム開始
		// </summary>
		public DelegateTypeGmsvPvPBeginGame							OnRecvGmsvPvPBeginGame;
		// <summary>
		// [PvP]貢献度ゲームの終了
		// </summary>
		public DelegateTypeGmsvPvPConclusion						OnRecvGmsvPvPConclusion;
		// <summary>
		// [PvP]情報更新
		// </summary>
		public DelegateTypeGmsvPvPUpdateInfo						OnRecvGmsvPvPUpdateInfo;
		// <summary>
		// [PvP]蘇生ウィンドウ表示
		// </summary>
		public DelegateTypeGmsvPvPOpenRevivalWindow					OnRecvGmsvPvPOpenRevivalWindow;
		// <summary>
		// [PvP]マッチング開始
		// </summary>
		public DelegateTypeGmsvPvPMatchingStart						OnRecvGmsvPvPMatchingStart;
		// <summary>
		// [PvP]マッチングをキャンセル
		// </summary>
		public DelegateTypeGmsvPvPMatchingCancel					OnRecvGmsvPvPMatchingCancel;
		// <summary>
		// [PvP]リスポーン
		// </summary>
		public DelegateTypeGmsvPvPResponseRevival					OnRecvGmsvPvPResponseRevival;
		// <summary>
		// [PvP]スケジュール情報
		// </summary>
		public DelegateTypeGmsvPvPSchedule							OnRecvGmsvPvPSchedule;
		// <summary>
		// サーバークロック取得結果
		// </summary>
		public DelegateTypeGmsvServerClockResult					OnRecvGmsvServerClockResult;
		// <summary>
		// キャラクター名重複確認結果
		// </summary>
		public DelegateTypeGmsvCheckCharacterName					OnRecvGmsvCheckCharacterName;
		// <summary>
		// ○○が進入した旨を表示する
		// </summary>
		public DelegateTypeGmsvEntryPlayerMessage					OnRecvGmsvEntryPlayerMessage;
		// <summary>
		// ○○が離脱した旨を表示
		// </summary>
		public DelegateTypeGmsvLeavePlayerMessage					OnRecvGmsvLeavePlayerMessage;
		// <summary>
		// クリア済みのフロアへの進入に失敗
		// </summary>
		public DelegateTypeGmsvFailToEnterFloorAfterCleared			OnRecvGmsvFailToEnterFloorAfterCleared;
		// <summary>
		// 誕生日確認の結果
		// </summary>
		public DelegateTypeGmsvCheckBirthdayRequestResult			OnRecvGmsvCheckBirthdayRequestResult;
		// <summary>
		// 誕生日登録のエラー
		// </summary>
		public DelegateTypeGmsvRegisterUserBirthdayError			OnRecvGmsvRegisterUserBirthdayError;
		// <summary>
		// 瀕死イベント通知
		// </summary>
		public DelegateTypeGmsvNotifyDyingDemonLordHuman			OnRecvGmsvNotifyDyingDemonLordHuman;
		// <summary>
		// テレポ演出開始
		// </summary>
		public DelegateTypeGmsvDisableToControllForTeleport			OnRecvGmsvDisableToControllForTeleport;
		// <summary>
		// テレポ演出終了
		// </summary>
		public DelegateTypeGmsvEnableToControllForTeleport			OnRecvGmsvEnableToControllForTeleport;
		// <summary>
		// 指定座標にカメラを向ける
		// </summary>
		public DelegateTypeGmsvFixedCameraPoint						OnRecvGmsvFixedCameraPoint;
		// <summary>
		// カメラ距離指定
		// </summary>
		public DelegateTypeGmsvSetCameraDistance					OnRecvGmsvSetCameraDistance;
		// <summary>
		// テレポ演出（フェードアウト）
		// </summary>
		public DelegateTypeGmsvFadeOutByTeleportGrid				OnRecvGmsvFadeOutByTeleportGrid;
		// <summary>
		// テレポ演出（フェードイン）
		// </summary>
		public DelegateTypeGmsvFadeInByTeleportGrid					OnRecvGmsvFadeInByTeleportGrid;
		// <summary>
		// 指定時刻にエフェクトを表示
		// </summary>
		public DelegateTypeGmsvShowEffectAtSpecifiedTime			OnRecvGmsvShowEffectAtSpecifiedTime;
		// <summary>
		// モーション演出
		// </summary>
		public DelegateTypeGmsvStartToMotion						OnRecvGmsvStartToMotion;
		// <summary>
		// 戦闘力計測結果
		// </summary>
		public DelegateTypeGmsvBattlePowerResult					OnRecvGmsvBattlePowerResult;
		// <summary>
		// 最新装備に変更時結果
		// </summary>
		public DelegateTypeGmsvTryEquipBattlePowerResult			OnRecvGmsvTryEquipBattlePowerResult;
		// <summary>
		// フロア情報通知
		// </summary>
		public DelegateTypeGmsvPvPFloorInSession					OnRecvGmsvPvPFloorInSession;
		// <summary>
		// PvP観戦状況
		// </summary>
		public DelegateTypeGmsvPvPWatchResult						OnRecvGmsvPvPWatchResult;
		// <summary>
		// PvP対戦時の視聴のワープ失敗
		// </summary>
		public DelegateTypeGmsvPvPWatchWarpFailure					OnRecvGmsvPvPWatchWarpFailure;
		// <summary>
		// 戦闘UI用の値を送る
		// </summary>
		public DelegateTypeGmsvBattleUIValue						OnRecvGmsvBattleUIValue;
		// <summary>
		// 危機管理ミッション開始準備
		// </summary>
		public DelegateTypeGmsvAnarchyStart							OnRecvGmsvAnarchyStart;
		// <summary>
		// 危機管理ミッション終了
		// </summary>
		public DelegateTypeGmsvAnarchyEnd							OnRecvGmsvAnarchyEnd;
		// <summary>
		// ミッション開始
		// </summary>
		public DelegateTypeGmsvMissionStart							OnRecvGmsvMissionStart;
		// <summary>
		// カウントダウン開始
		// </summary>
		public DelegateTypeGmsvStartCountdown						OnRecvGmsvStartCountdown;
		// <summary>
		// 内部ダンジョンウェーブ数バナー表示
		// </summary>
		public DelegateTypeGmsvShowDungeonWaveBanner				OnRecvGmsvShowDungeonWaveBanner;
		// <summary>
		// ウェーブダンジョン用のゲームオーバーウィンドウを表示
		// </summary>
		public DelegateTypeGmsvShowWaveDungeonGameOverWindow		OnRecvGmsvShowWaveDungeonGameOverWindow;
		// <summary>
		// ウェーブダンジョン用の蘇生ウィンドウを表示
		// </summary>
		public DelegateTypeGmsvOpenWaveDungeonResurrectionWindow	OnRecvGmsvOpenWaveDungeonResurrectionWindow;
		// <summary>
		// ウェーブダンジョン用の蘇生ウィンドウに対するレスポンス
		// </summary>
		public DelegateTypeGmsvWaveDungeonResurrectionResponse		OnRecvGmsvWaveDungeonResurrectionResponse;
	}
}
