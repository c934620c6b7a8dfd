/*
 * Declares the SolteRex namespace's enumerations for operation results, states, account flags,
 * progress steps, device kinds and numeric limits. Every member has an explicit integer, so
 * reordering members in the source leaves their numbers unchanged, but renumbering one changes
 * what a stored or compared value means. Most result enums give Success the value 0, so a
 * default-initialized value of those enums reads as success. FriendListSize and
 * FriendRequestMessageLength act as limits through a single Max member (30 friends, 20
 * characters), whose number is obtained by casting to int.
 */
namespace SolteRex
{
    /// <summary>受け入れ招待処理結果</summary>
    public enum AcceptingInvitationResult
    {
        /// <summary>Success</summary>
        Success = 0,

        /// <summary>满员</summary>
        FullMember = 1,

        /// <summary>无效ID</summary>
        Invalid = 2,
    }

    /// <summary>アカウントのフラグ定義。</summary>
    /// <seealso cref="AccountProgress"/>
    public enum AccountFlag
    {
        /// <summary>forest3クリア後のレビューウィンドウを示すフラグ。</summary>
        ReviewWindowAfterForest3 = 0,

        /// <summary>forest5クリア後のレビューウィンドウを示すフラグ。</summary>
        ReviewWindowAfterForest5 = 1,

        /// <summary>sleipnirクリア後のレビューウィンドウを示すフラグ。</summary>
        ReviewWindowAfterSleipnir = 2,

        /// <summary>クチコミ投稿済みを示すフラグ。</summary>
        UserReview = 3,

        /// <summary>最初のキャラクターの作成が完了している</summary>
        CreatedFirstCharacter = 4,

        /// <summary>宝石ガチャのオープン通知が表示済み</summary>
        UnlockGem = 5,

        /// <summary>進化・融合ガチャのオープン通知済み</summary>
        UnlockEvoFusion = 6,

        /// <summary>チュートリアルガチャ作成済み</summary>
        CreatedTutorialGacha = 7,
    }

    /// <summary>アカウント側で管理している進捗情報</summary>
    public enum AccountProgress
    {
        /// <summary>新規ユーザープロローグ用キャラクター作成済み</summary>
        NewUser_CreatedPrologueCharacter = 0,

        /// <summary>新規ユーザーがプロローグ前のムービーを開始した</summary>
        NewUser_StartMovieBeforePrologue = 1,

        /// <summary>新規ユーザーがプロローグを開始した</summary>
        NewUser_StartPrologue = 2,

        /// <summary>新規ユーザーがプロローグで敵を倒した</summary>
        NewUser_DefeatedEnemyInPrologue = 3,

        /// <summary>新規ユーザーのプロローグ終了</summary>
        NewUser_FinishedPrologue = 4,

        /// <summary>新規ユーザーがプロローグ後のムービーを開始した</summary>
        NewUser_StartMovieAfterPrologue = 5,

        /// <summary>新規ユーザーがキャラクターを作成した</summary>
        NewUser_CreatedCharacter = 6,

        /// <summary>新規ユーザーがチュートリアル戦闘で敵を倒した</summary>
        NewUser_DefeatedEnemyInTutorial = 7,

        /// <summary>新規ユーザーが戦闘で銅箱を入手した</summary>
        NewUser_GotBronzeBox = 8,

        /// <summary>新規ユーザーがレアスパイダーを倒した</summary>
        NewUser_DefeatedRareSpider = 9,

        /// <summary>新規ユーザーがレベルアップした</summary>
        NewUser_LevelUp = 10,

        /// <summary>新規ユーザーがスキルを覚えた</summary>
        NewUser_LearnedSkill = 11,

        /// <summary>新規ユーザーがハイゴブリンを倒した</summary>
        NewUser_DefeatedHighGoblin = 12,

        /// <summary>チュートリアルフォレストクリア</summary>
        NewUser_ClearedTutorialForest = 13,

        /// <summary>新規ユーザーが箱を開けた</summary>
        NewUser_OpenedBox = 14,

        /// <summary>新規ユーザーが防具を装備した</summary>
        NewUser_EquipedArmor = 15,

        /// <summary>チュートリアルクリア</summary>
        NewUser_FinishedTutorial = 16,

        /// <summary>新規ユーザーがフォレスト1に進入</summary>
        NewUser_EnteredForest1 = 17,

        /// <summary>新規ユーザーがフォレスト1でポイントを踏んだ</summary>
        NewUser_ReachedPointInForest1 = 18,

        /// <summary>新規ユーザーがフォレスト1をクリアした</summary>
        NewUser_ClearedForest1 = 19,

        /// <summary>初回のみ通知されるガチャチュートリアルのスタート</summary>
        NewUser_StartGachaTutorial = 20,

        /// <summary>初回のみ通知されるガチャチュートリアルのゴール</summary>
        NewUser_FinishedGachaTutorial = 21,

        /// <summary>新規ユーザーがフォレスト2をクリアした</summary>
        NewUser_ClearedForest2 = 22,

        /// <summary>新規ユーザーがフォレスト3をクリアした</summary>
        NewUser_ClearedForest3 = 23,

        /// <summary>新規ユーザーがフォレスト4をクリアした</summary>
        NewUser_ClearedForest4 = 24,

        /// <summary>新規ユーザーがフォレスト5をクリアした</summary>
        NewUser_ClearedForest5 = 25,

        /// <summary>new-user cleared wilderness1</summary>
        NewUser_ClearedWilderness1 = 26,

        /// <summary>new-user cleared wilderness2</summary>
        NewUser_ClearedWilderness2 = 27,

        /// <summary>new-user cleared wilderness3</summary>
        NewUser_ClearedWilderness3 = 28,

        /// <summary>new-user cleared wilderness4</summary>
        NewUser_ClearedWilderness4 = 29,

        /// <summary>new-user cleared wilderness5</summary>
        NewUser_ClearedWilderness5 = 30,

        /// <summary>new-user cleared sleipnir</summary>
        NewUser_ClearedSleipnir = 31,

        /// <summary>Review window after forest3.</summary>
        ReviewWindowAfterForest3 = 32,

        /// <summary>Review window after forest5.</summary>
        ReviewWindowAfterForest5 = 33,

        /// <summary>Review window after sleipnir.</summary>
        ReviewWindowAfterSleipnir = 34,

        /// <summary>Review has been done.</summary>
        UserReview = 35,

        /// <summary>初回のみ通知される、ギルドのアピール画面のスタート</summary>
        NewUser_IntroducingGuild = 36,

        /// <summary>初回のみ通知される、ギルドの活動スタイルを設定する画面のスタート</summary>
        NewUser_SettingPlayingStyle = 37,

        /// <summary>初回のみ通知される、ギルドを選択する画面のスタート</summary>
        NewUser_SelectingGuild = 38,

        /// <summary>初回のみ通知される、ギルドを案内する画面のスタート</summary>
        NewUser_ShowingToJoinGuild = 39,

        /// <summary>
        /// Highest AccountProgress value; it follows the guild tutorial screen entries 36 to 39 and
        /// has no summary of its own. Because the review and UserReview steps sit at 32 to 35,
        /// values 31 to 40 are not one unbroken run of new-user steps. A new step added after it
        /// with the next number leaves every existing value unchanged.
        /// </summary>
        NewUser_SkippingGuildTutorial = 40,
    }

    /// <summary>友達追加処理結果</summary>
    public enum AddFriendResult
    {
        /// <summary>成功</summary>
        Success = 0,

        /// <summary>想定外エラー</summary>
        LogicError = 1,

        /// <summary>プレイヤーが見つからない</summary>
        PlayerNotFound = 2,

        /// <summary>自分の友達リストの人数上限を超える</summary>
        LimitOnTheNumberOfMyFriendList = 3,

        /// <summary>相手の友達リストの人数上限を超える</summary>
        LimitOnTheNumberOfYourFriendList = 4,

        /// <summary>リクエストが見つからない</summary>
        RequestNotFound = 5,

        /// <summary>相手のフレンドリストに追加済み</summary>
        FriendYet = 6,
    }

    /// <summary>authenticationで利用するデバイス種別</summary>
    public enum AuthenticationDeviceKind
    {
        /// <summary>iOS</summary>
        iPhone = 0,

        /// <summary>Android</summary>
        Android = 1,

        /// <summary>その他</summary>
        Other = 2,
    }

    /// <summary>
    /// Lists the three review-window triggers with values 0 to 2, the same numbers as
    /// AccountFlag.ReviewWindowAfterForest3 to ReviewWindowAfterSleipnir. AccountProgress holds the
    /// same three cases at 32 to 34. So a cast of FinishedForest5 (1) gives
    /// AccountFlag.ReviewWindowAfterForest5, but reaching AccountProgress.ReviewWindowAfterForest5
    /// (33) needs an offset of 32.
    /// </summary>
    public enum CaseToShowReviewWindow
    {
        /// <summary>forest3クリア済み</summary>
        FinishedForest3 = 0,

        /// <summary>forest5クリア済み</summary>
        FinishedForest5 = 1,

        /// <summary>sleipnirクリア済み</summary>
        FinishedSleipnir = 2,
    }

    /// <summary>キャラクター名のバリデーション</summary>
    public enum CharacterNameValidation
    {
        /// <summary>成功</summary>
        Success = 0,

        /// <summary>文字数制限を超過</summary>
        OutOfLimitLength = 1,

        /// <summary>NGワードを含む</summary>
        ContainNGWord = 2,

        /// <summary>すべてホワイトスペース</summary>
        OnlyWhiteSpaces = 3,
    }

    /// <summary>チャットグループ</summary>
    public enum ChatGroup
    {
        /// <summary>チャンネル</summary>
        Channel = 0,

        /// <summary>エリア</summary>
        Area = 1,

        /// <summary>ギルド</summary>
        Guild = 2,
    }

    /// <summary>
    /// Outcome of a birthday check. Zero is success, and the two non-zero members separate a user
    /// who is under age (1) from one whose birthday has not been registered (2).
    /// </summary>
    public enum CheckBirthdayRequestResult
    {
        /// <summary>Success</summary>
        Success = 0,

        /// <summary>未成年</summary>
        Nonage = 1,

        /// <summary>ユーザーの生年月日が未登録</summary>
        NotRegisteredUserBirthday = 2,
    }

    /// <summary>
    /// Two-way result with no Success member. Its zero value is Starting, so a default-initialized
    /// result reads as the tutorial starting.
    /// </summary>
    public enum CheckingJoiningGuildTutorialResult
    {
        /// <summary>
        /// Result meaning the guild-joining tutorial begins.
        /// </summary>
        Starting = 0,

        /// <summary>
        /// Result for a player already marked as joining; it is the only non-zero member.
        /// </summary>
        AlreadyJoining = 1,
    }

    /// <summary>
    /// Separates refusing a received friend request (Decline, 0) from withdrawing one (Cancel, 1).
    /// </summary>
    public enum DeclineFriendRequestReason
    {
        /// <summary>辞退</summary>
        Decline = 0,

        /// <summary>取り消し</summary>
        Cancel = 1,
    }

    /// <summary>
    /// Numbers differ from AddFriendResult even where names match: PlayerNotFound is 1 here and 2
    /// there, and RequestNotFound is 2 here and 5 there. A raw code therefore has to be read with
    /// its own enum.
    /// </summary>
    public enum DeclineFriendRequestResult
    {
        /// <summary>成功</summary>
        Success = 0,

        /// <summary>プレイヤーが見つからない</summary>
        PlayerNotFound = 1,

        /// <summary>リクエストが見つからない</summary>
        RequestNotFound = 2,
    }

    /// <summary>ダンジョン状態</summary>
    public enum DungeonState
    {
        /// <summary>未挑戦</summary>
        NotEntered = 0,

        /// <summary>挑戦中</summary>
        Entered = 1,

        /// <summary>クリア</summary>
        Completed = 2,

        /// <summary>閲覧のみ</summary>
        JustLooking = 3,
    }

    /// <summary>
    /// Outcome of editing a guild message board story. None of its members carries a summary, so
    /// meanings follow only from the names.
    /// </summary>
    public enum EditGuildMessageBoardStoryResult
    {
        /// <summary>
        /// Zero is the only success value; every other member is a reason the edit was not applied.
        /// </summary>
        Success = 0,

        /// <summary>
        /// The submitted text is longer than the allowed length.
        /// </summary>
        OverMessageLength = 1,

        /// <summary>
        /// The submitted text contains characters that are not accepted; the member name is spelled
        /// as it stands.
        /// </summary>
        UsingInvalidCharactors = 2,

        /// <summary>
        /// The caller is not allowed to perform this edit.
        /// </summary>
        UnAuthorizedOperation = 3,

        /// <summary>
        /// The edit was made against a story that is no longer the current one.
        /// </summary>
        OutdatedStory = 4,

        /// <summary>
        /// Catch-all for failures outside the named cases; it has the highest value, 5.
        /// </summary>
        Unknown = 5,
    }

    /// <summary>入室プレイヤーメッセージ種別</summary>
    public enum EntryPlayerMessageType
    {
        /// <summary>既存メンバー入室</summary>
        Exist = 0,

        /// <summary>新規メンバー入室</summary>
        Newcomer = 1,
    }

    /// <summary>挑戦可能な難易度</summary>
    public enum EntryableRaidDifficulty
    {
        /// <summary>未指定</summary>
        Unspecified = 0,

        /// <summary>ノーマル</summary>
        Normal = 1,

        /// <summary>ハード</summary>
        Hard = 2,

        /// <summary>エピック</summary>
        Epic = 3,

        /// <summary>ヘル</summary>
        Hell = 4,
    }

    /// <summary>レイドバトルワープに失敗した理由</summary>
    public enum EntryingRaidBattleFailureReasonForWarp
    {
        /// <summary>最大人数以上</summary>
        MaxPlayerNum = 0,

        /// <summary>クリア済みのレイドバトル</summary>
        AlreadyFinished = 1,

        /// <summary>進行不可なエラー</summary>
        Error = 2,
    }

    /// <summary>レイドバトル挑戦結果</summary>
    public enum EntryingRaidBattleResult
    {
        /// <summary>成功</summary>
        Success = 0,

        /// <summary>足りないレイドポイント</summary>
        NotEnoughRaidPoint = 1,

        /// <summary>存在しないレイドバトル</summary>
        NotFoundRaidBattle = 2,

        /// <summary>原野クリア条件未達成</summary>
        NotClearedWilderness = 3,

        /// <summary>最大挑戦回数超過</summary>
        MaxEntryingCount = 4,

        /// <summary>終了した</summary>
        Finished = 5,
        /// <summary>
        /// First of two members with the Failure_ prefix, added after Finished (5); entry failed
        /// with a corrupted state.
        /// </summary>
        Failure_Corrupted = 6,
        /// <summary>
        /// Entry refused for going over the friendly raid entry limit, a separate case from
        /// MaxEntryingCount (4).
        /// </summary>
        Failure_OverFriendlyRaidEntryingLimit = 7,
    }

    /// <summary>常時発動効果種別</summary>
    public enum ExceptMagicEffectType
    {
        /// <summary>制限適用</summary>
        Constraint = 0,

        /// <summary>効果取得</summary>
        MagicEffect = 1,
    }

    /// <summary>バッグ容量拡張結果</summary>
    public enum ExpandBagCapacityState
    {
        /// <summary>
        /// Zero means the bag grew. Each failure member carries the Failure_ prefix, numbered 1 to
        /// 4.
        /// </summary>
        Success = 0,

        /// <summary>ポイントが足らなかった</summary>
        Failure_ShortagePoint = 1,

        /// <summary>増加量がＭＡＸを超えていた</summary>
        Failure_ReachedCapacityLimit = 2,

        /// <summary>持ち物データが見つからなかった</summary>
        Failure_LoadedBagDataNotFound = 3,

        /// <summary>想定外のエラーが起きた</summary>
        Failure_UnknownError = 4,
    }

    /// <summary>倉庫容量拡張結果</summary>
    public enum ExpandStorageCapacityState
    {
        /// <summary>
        /// Numbers match ExpandBagCapacityState one for one. Only value 3 differs, naming missing
        /// storage data instead of missing bag data, so the same number means the same kind of
        /// failure in both enums.
        /// </summary>
        Success = 0,

        /// <summary>ポイントが足らなかった</summary>
        Failure_ShortagePoint = 1,

        /// <summary>増加量がＭＡＸを超えていた</summary>
        Failure_ReachedCapacityLimit = 2,

        /// <summary>倉庫データが見つからなかった</summary>
        Failure_LoadedStorageDataNotFound = 3,

        /// <summary>想定外のエラーが起きた</summary>
        Failure_UnknownError = 4,
    }

    /// <summary>
    /// Has no success member: 0 is PortalLoginFailed. A default-initialized value, or an unset
    /// integer cast to this enum, therefore reads as a failed portal login rather than as no error.
    /// </summary>
    public enum ExternalAuthenticationErrorCode
    {
        /// <summary>ポータルのログインに失敗した</summary>
        PortalLoginFailed = 0,

        /// <summary>セッションがタイムアウトした</summary>
        SessionTimedout = 1,

        /// <summary>すでにアカウント紐付けが行われている</summary>
        AccountAlreadyBound = 2,

        /// <summary>アカウント紐付けが行われていない</summary>
        AccountNotBound = 3,

        /// <summary>旧クライアントを使用している場合</summary>
        OldClient = 4,

        /// <summary>リクエストの内容が実行不能</summary>
        LogicError = 5,
    }

    /// <summary>レイドバトル挑戦のためのレイドポイント確認に失敗した理由</summary>
    public enum FailureToCheckRaidPointToEntryRaidBattle
    {
        /// <summary>原野が未クリアユーザー</summary>
        NotClearedWilderness = 0,
    }

    /// <summary>登録可能な友達人数上限</summary>
    public enum FriendListSize
    {
        /// <summary>友達人数上限値</summary>
        Max = 30,
    }

    /// <summary>友達申請時に送信可能なメッセージの最大文字数</summary>
    public enum FriendRequestMessageLength
    {
        /// <summary>最大文字数</summary>
        Max = 20,
    }

    /// <summary>ガチャの抽選回数リセットのタイプ。</summary>
    public enum GachaDrawLimitResetType
    {
        /// <summary>リセット機能がないタイプ。</summary>
        None = 0,

        /// <summary>毎日リセットされるタイプ。</summary>
        Daily = 1,
    }

    /// <summary>ガチャの支払い種別</summary>
    public enum GachaPaymentType
    {
        /// <summary>あいさつポイントでの支払い</summary>
        GreetingPoint = 0,

        /// <summary>VLポイントでの支払い</summary>
        VLPoint = 1,

        /// <summary>ゴールドチケットでの支払い</summary>
        GoldTicket = 2,

        /// <summary>シルバーチケットでの支払い</summary>
        SilverTicket = 3,

        /// <summary>ブロンズチケットでの支払い</summary>
        BronzeTicket = 4,

        /// <summary>イベントチケットでの支払い</summary>
        EventTicket = 5,

        /// <summary>チュートリアル時の支払い</summary>
        Tutorial = 6,
    }

    /// <summary>ガチャの景品の排出確率種別</summary>
    public enum GachaRarityType
    {
        /// <summary>通常確率</summary>
        Normal = 0,

        /// <summary>スペシャル確率</summary>
        Special = 1,
    }

    /// <summary>ガチャのバリデーション</summary>
    public enum GachaValidation
    {
        /// <summary>成功</summary>
        Success = 0,

        /// <summary>チケットが足りない</summary>
        TicketShortage = 1,

        /// <summary>VLポイントが足りない</summary>
        VLPointShortage = 2,

        /// <summary>あいさつポイントが足りない</summary>
        GreetingPointShortage = 3,

        /// <summary>抽選中</summary>
        Drawing = 4,

        /// <summary>期間外のガチャ</summary>
        OutOfSeason = 5,

        /// <summary>無効なガチャ種別</summary>
        InvalidKind = 6,

        /// <summary>すでに更新済みの限定ガチャ</summary>
        UpdatedAmount = 7,

        /// <summary>商品情報が見つからなかった</summary>
        PriceNotFound = 8,

        /// <summary>抽選回数制限に達した</summary>
        DrawLimit = 9,

        /// <summary>原因不明</summary>
        UnknownError = 10,
        /// <summary>
        /// First of four lower-camel-case members numbered after UnknownError (10), so UnknownError
        /// is not the highest value; the draw is rejected because the inventory would overflow.
        /// </summary>
        inventoryOverflow = 11,
        /// <summary>
        /// Failure tied to the player's flags.
        /// </summary>
        playerFlagError = 12,
        /// <summary>
        /// A stock entry was not found; a separate case from PriceNotFound (8).
        /// </summary>
        stockNotFound = 13,
        /// <summary>
        /// Highest GachaValidation value, 14; the tutorial is already complete.
        /// </summary>
        tutorialComplete = 14,
    }

    /// <summary>
    /// Uses the same 0 to 2 numbering as AuthenticationDeviceKind, so a cast by number maps iPhone,
    /// Android and Other across the two enums. None at -1 has no counterpart there, and casting it
    /// gives an unnamed AuthenticationDeviceKind value.
    /// </summary>
    public enum GameDeviceKind
    {
        /// <summary>利用不可</summary>
        None = -1,

        /// <summary>iOS</summary>
        iPhone = 0,

        /// <summary>Android</summary>
        Android = 1,

        /// <summary>その他</summary>
        Other = 2,
    }
}
