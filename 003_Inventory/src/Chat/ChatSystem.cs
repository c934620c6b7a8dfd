/*
 * Runs the chat UI of a scene: it shows or hides the chat buttons, opens and closes the chat
 * window, and pops up a short instant message for new chat while the window is closed. It also
 * places itself and the window in depth relative to any dungeon result, reward or revival window
 * that is open. Start does all wiring, and only when the WINDOW_OPENED player flag is set. While
 * the window is open, UpdateMessage is subscribed to the message manager and is removed when the
 * window closes. ChatUseMessage maps each MessageID to a sheet and id pair and returns the
 * localized string for it.
 */
using System;
using System.Collections.Generic;

using SolteRex;

using UnityEngine;

namespace Chat {


// チャット窓関連
public class ChatSystem : MonoBehaviour {
    /// <summary>
    /// Name passed to FindOrCreateGlobalGameObject in Start to get the shared message manager
    /// object.
    /// </summary>
    private const string CHAT_MESSAGE_MANAGER_STR = "ChatMessageManager";
    /// <summary>
    /// The ChatWindowButtonSprite setter picks the button scale by comparing against this name; any
    /// other value gets CHAT_BUTTON_DOWN_SCALE.
    /// </summary>
    private const string CHAT_BUTTON_UP_SPRITE = "chat_icon_up";
    private const string CHAT_BUTTON_DOWN_SPRITE = "chat_icon_down";
    /// <summary>
    /// Width and height of the button for the up sprite; the down sprite is 4 units narrower (44
    /// against 48).
    /// </summary>
    private static readonly Vector3 CHAT_BUTTON_UP_SCALE = new Vector3(48, 48);
    private static readonly Vector3 CHAT_BUTTON_DOWN_SCALE = new Vector3(44, 48);
    /// <summary>
    /// Its click toggles the chat window through OpenOrCloseChatWindow; it is hidden when the
    /// tutorial flag is unset.
    /// </summary>
    [SerializeField] private UIImageButton openChatWindowButton;
    /// <summary>
    /// Its click creates a fixed phrase window over the main anchor.
    /// </summary>
    [SerializeField] private UIImageButton openFiexdPhraseButton;
    [SerializeField] private ChatWindow chatWindowPrefab;
    [SerializeField] private InstantMessage instantMessagePrefab;
    [SerializeField] private SendFixedPhraseWindow fixedPhraseWindowPrefab;

    /// <summary>
    /// Assigned only in Start when WINDOW_OPENED is set; otherwise it stays null, which OnDestroy
    /// checks for.
    /// </summary>
    public ChatMessageManager MessageManager { get; protected set; }

    /// <summary>
    /// Start sets this to Channel in town and to Guild elsewhere.
    /// </summary>
    [NonSerialized]
    public ChatGroup CurrentChatGroup;

    // チャット窓の表示サイズを示すフラグ
    [NonSerialized]
    public ChatWindow.WindowSize CurrentWindowSize;

    /// <summary>
    /// Non-null only while the window is open; OnRecvChat reads it to suppress popups, and both
    /// position properties read it.
    /// </summary>
    private ChatWindow chatWindow;
    /// <summary>
    /// Holds at most one popup, because OnRecvChat destroys the previous one before creating
    /// another.
    /// </summary>
    private InstantMessage instantMessage;
    /// <summary>
    /// Base local position of this object, captured at the end of Start and again each time
    /// DisplayAdjuster raises OnAdjusted; ChatSystemPosition derives every result from it.
    /// </summary>
    private Vector3 originalPosition;

    // チャット窓の位置を取得
    public Vector3 ChatWindowPosition {
        // Looks up four overlay windows under the main anchor on each read, so the result follows
        // whatever is open at that moment.
        get {
            if (chatWindow != null) {
                var dungeonResultWindow = MainScene.Instance.Anchor.GetComponentInChildren<DungeonResultWindow.DungeonResultWindowBase>();
                var firstRewardWindow   = MainScene.Instance.Anchor.GetComponentInChildren<FirstRewardWindow>();
                var revivalWindow       = MainScene.Instance.Anchor.GetComponentInChildren<RevivalWindow>();
                var waveDungeonRevivalWindow = MainScene.Instance.Anchor.GetComponentInChildren<WaveDungeonResurrectionWindow>();

                // With no overlay, Normal sits at x -8 and y equal to this object's y plus the
                // button's y plus 158 (for example -300 + 20 + 158 = -122), at z 50; Large sits at
                // the origin with z -50.
                if (dungeonResultWindow == null && firstRewardWindow == null && revivalWindow == null && waveDungeonRevivalWindow == null) {
                    switch (CurrentWindowSize) {
                        case ChatWindow.WindowSize.Normal:
                            var yRate = transform.localPosition.y + openChatWindowButton.transform.localPosition.y;
                            return new Vector3(-8, yRate + 158, 50);
                        case ChatWindow.WindowSize.Large:
                            return new Vector3(0, 0, -50);
                    }
                }
                else {
                    // リザルト画面とチャット画面の前後関係を入れ替える処理
                    float z = 0;
                    // Only one overlay's z is used, in this order: dungeon result, wave dungeon
                    // revival, first reward, revival; the window then takes a z 50 below it
                    // (overlay z -200 gives -250).
                    if (dungeonResultWindow != null) {
                        z = dungeonResultWindow.transform.localPosition.z;
                    }
                    else if (waveDungeonRevivalWindow != null) {
                        z = waveDungeonRevivalWindow.transform.localPosition.z;
                    }
                    else if (firstRewardWindow != null) {
                        z = firstRewardWindow.transform.localPosition.z;
                    }
                    else {
                        z = revivalWindow.transform.localPosition.z;
                    }
                    switch (CurrentWindowSize) {
                        case ChatWindow.WindowSize.Normal:
                            var yRate = transform.localPosition.y + openChatWindowButton.transform.localPosition.y;
                            return new Vector3(-8, yRate + 158, z - 50);
                        case ChatWindow.WindowSize.Large:
                            return new Vector3(0, 0, z - 50);
                    }
                }
            }
            // Reached when no window is open, or when CurrentWindowSize matches neither case; the
            // result is (0, 0, -1).
            return Vector3.back;
        }
    }

    // チャットシステムのpositionを取得
    public Vector3 ChatSystemPosition {
        // Checks three overlay types: dungeon result, first reward and revival.
        get {
            var dungeonResultWindow = MainScene.Instance.Anchor.GetComponentInChildren<DungeonResultWindow.DungeonResultWindowBase>();
            var firstRewardWindow   = MainScene.Instance.Anchor.GetComponentInChildren<FirstRewardWindow>();
            var revivalWindow       = MainScene.Instance.Anchor.GetComponentInChildren<RevivalWindow>();

            if (dungeonResultWindow == null && firstRewardWindow == null && revivalWindow == null) {
                // Without an overlay, only an open Large window moves this object, to 50 below the
                // window's z; every other case falls through to originalPosition.
                if (chatWindow != null && CurrentWindowSize == ChatWindow.WindowSize.Large) {
                    var position = originalPosition;
                    position.z = chatWindow.transform.localPosition.z - 50;
                    return position;
                }
            }
            else {
                // With an overlay and an open window, z follows the window's current z, so
                // AdjustPositions must place the window first.
                if (chatWindow != null) {
                    var position = originalPosition;
                    position.z = chatWindow.transform.localPosition.z - 50;
                    return position;
                }
                else {
                    // リザルト画面とチャット画面の前後関係を入れ替える処理
                    float z = 0;
                    // Reached only when at least one overlay exists, so z always comes from one of
                    // the three branches; the first found in this order wins.
                    if(dungeonResultWindow != null) {
                        z = dungeonResultWindow.transform.localPosition.z;
                    }
                    else if(firstRewardWindow != null) {
                        z = firstRewardWindow.transform.localPosition.z;
                    }
                    else if(revivalWindow != null) {
                        z = revivalWindow.transform.localPosition.z;;
                    }
                    var position1 = originalPosition;
                    position1.z = z - 50;
                    return position1;
                }
            }

            // No overlay and no open Large window: the captured base position is used unchanged.
            return originalPosition;
        }
    }

    /// <summary>
    /// ウィンドウサイズ変更後のチャットシステムの位置を調整
    /// </summary>
    public void AdjustPositions() {
        // The window is moved first because ChatSystemPosition reads the window's z; the reverse
        // order would leave this object offset from the window's old depth.
        if (chatWindow != null) {
            chatWindow.transform.localPosition = ChatWindowPosition;
        }
        transform.localPosition = ChatSystemPosition;
    }

    // チャットUI用カメラズレ補正の取得
    private void Awake() {
        // Re-captures the base position after the display adjuster runs, so later repositioning
        // starts from the corrected position.
        GetComponent<DisplayAdjuster>().OnAdjusted += _ => {
            originalPosition = transform.localPosition;
        };
    }

    private void Start() {
        // Without the flag, both buttons are hidden and nothing else is set up, so MessageManager
        // stays null.
        if (!TutorialFactory.IsPlayerFlag(PlayerFlag.WINDOW_OPENED)) {
            SetButtonEnabled(false);
        }
        else {
            CurrentChatGroup = MainScene.IsTown() ? ChatGroup.Channel : ChatGroup.Guild;
            MessageManager = UnityExtensions.FindOrCreateGlobalGameObject(MessageManager, CHAT_MESSAGE_MANAGER_STR);
            // Removed again in OnDestroy so the manager holds no handler for a destroyed object.
            MessageManager.OnRecvChat += OnRecvChat;

            UIClickListener.Get(openChatWindowButton.gameObject).onClick += _ => OpenOrCloseChatWindow();
            UIClickListener.Get(openFiexdPhraseButton.gameObject).onClick += _ => {
                var window = fixedPhraseWindowPrefab.InstantiateAsChildOf(
                    MainScene.Instance.Anchor.gameObject
                );
                // Places the phrase window at z = -(125 + |own z|); with own z -50 that gives
                // -175, always deeper than this object on the negative side.
                window.transform.localPosition = Vector3.back * (125 + Math.Abs(transform.localPosition.z));
                window.ChatSystem = this;
                // After a phrase is sent, the Large window's back frame is turned on again,
                // undoing the hide made below.
                window.OnSelectItem += (ChatGroup group, String msg) => {
                    SendPlayerChat(group, msg);
                    if (chatWindow != null && CurrentWindowSize == ChatWindow.WindowSize.Large) {
                        chatWindow.SetBackFrameEnable(true);
                    }
                };

                // Over a Large window the back frame is hidden while the phrase window is open and
                // restored by its close event; a Normal window is left untouched.
                if (chatWindow != null) {
                    if (CurrentWindowSize == ChatWindow.WindowSize.Large) {
                        chatWindow.SetBackFrameEnable(false);
                        window.OnCloseWindow += (go) => {
                            chatWindow.SetBackFrameEnable(true);
                        };
                    }
                }
            };
            // Captured here as well as in the OnAdjusted handler, so a base exists even if no
            // adjustment event ever fires.
            originalPosition = transform.localPosition;
        }
    }

    private void OnDestroy() {
        if (MessageManager == null) {
            return;
        }
        MessageManager.OnRecvChat -= OnRecvChat;
    }

    /// <summary>
    /// Forwards to the manager, which is only set when Start found the flag set.
    /// </summary>
    public void SendPlayerChat(ChatGroup group, string text) => MessageManager.SendPlayerChat(group, text);

    /// <summary>
    /// Handler for every chat the manager receives; it decides whether to show an instant message
    /// popup.
    /// </summary>
    private void OnRecvChat(ChatLog message) {
        // チャットウィンドウが表示されている時には、新着チャットは表示しない。
        if (chatWindow) {
            return;
        }

        // Replaces any popup still visible, so only the newest message is shown.
        if (instantMessage) {
            Destroy(instantMessage.gameObject);
            instantMessage = null;
        }
        // Searches the whole scene on every message; while any LineupGachaWindow exists, no popup
        // is made.
        var list = FindObjectsOfType<LineupGachaWindow>();
        // 編成ガチャ中は新着チャットはそもそも流れないので、取ったデータが不整合している
        if (list.Length != 0) {
            return;
        }

        // The popup is created as a child of this object, so it moves with the chat system.
        instantMessage = instantMessagePrefab.InstantiateAsChildOf(gameObject);
        instantMessage.Initialize(message);
    }

    /// <summary>
    /// Subscribed only while the window is open; the coroutine runs on this component, not on the
    /// window.
    /// </summary>
    private void UpdateMessage(ChatLog message, ChatGroup dispGroup) {
        if (!chatWindow) {
            return;
        }
        StartCoroutine(chatWindow.AddChatMessage(message, dispGroup));
    }

    public void OpenOrCloseChatWindow() {
        // Opening or closing the window both remove any visible popup.
        if (instantMessage) {
            Destroy(instantMessage.gameObject);
        }

        if (chatWindow == null) {
            // Open path: create under the anchor, link back, reset, sync the channel room number
            // from the manager, switch the button to its down state, then subscribe to updates.
            chatWindow = chatWindowPrefab.InstantiateAsChildOf(MainScene.Instance.Anchor);
            chatWindow.ChatSystem = this;
            chatWindow.ResetWindow();
            chatWindow.ChangeChannelChatRoomNo(MessageManager.CurrentRoomNo);
            ChatWindowButtonSprite = CHAT_BUTTON_DOWN_SPRITE;
            MessageManager.UpdateMessage += UpdateMessage;
            // The unsubscribe is tied to the window's close event, so updates stop however the
            // window is closed.
            chatWindow.OnCloseWindow += () => MessageManager.UpdateMessage -= UpdateMessage;
            ShowChatTutorial();
        }
        else {
            // Close path; chatWindow is cleared before AdjustPositions so both position properties
            // take their no-window branches.
            chatWindow.Close();
            chatWindow = null;
            ChatWindowButtonSprite = CHAT_BUTTON_UP_SPRITE;
            // 大きいチャットウィンドウ表示時にマイページを閉じて再度開いたときに表示位置が正しくなるように調整
            AdjustPositions();
        }
    }

    /// <summary>
    /// Write-only: it sets the scale and the sprite name on the UISprite and on all three button
    /// states at once.
    /// </summary>
    private string ChatWindowButtonSprite {
        set {
            openChatWindowButton.transform.localScale =
                value.Equals (CHAT_BUTTON_UP_SPRITE)
                    ? CHAT_BUTTON_UP_SCALE
                    : CHAT_BUTTON_DOWN_SCALE;
            openChatWindowButton.GetComponent<UISprite>().spriteName = value;
            openChatWindowButton.normalSprite = value;
            openChatWindowButton.hoverSprite = value;
            openChatWindowButton.pressedSprite = value;
        }
    }

    /// <summary>
    /// Hides or shows both buttons together.
    /// </summary>
    public void SetButtonEnabled(bool enabled) {
        openChatWindowButton.gameObject.SetActive(enabled);
        openFiexdPhraseButton.gameObject.SetActive(enabled);
    }

    private void ShowChatTutorial() {
        // The chat tutorial runs only when the flag is set and the scene is not the lobby.
        if (
            TutorialFactory.IsPlayerFlag(PlayerFlag.WINDOW_OPENED) &&
            !MainScene.IsLobby()
        ) {
            TutorialFactory.Create(TutorialFactory.TutorialID.CHAT)
                .Start(new CoroutineRunner(this));
        }
    }

    // チャットUIのロック/アンロック
    public void IsActiveOpenWindowButton(bool isLock) {
        // Passing true enables both colliders, making the buttons clickable; false blocks clicks
        // while keeping them visible.
        openChatWindowButton.GetComponent<Collider>().enabled = isLock;
        openFiexdPhraseButton.GetComponent<Collider>().enabled = isLock;
    }
}

// マルチ言語対応・仮
public class ChatUseMessage {
    // マルチ言語対応
    public enum MessageID {
        PlayerChatMessageFormat = 0, // チャットの名前&メッセージ
        ItemChatMessageFormat = 1, // チャットの名前&メッセージ&アイテム表示
        AreaMoveMessage = 2, // マイページ、エリア名が変わったとき
        ChannelTabMessage = 3, // チャンネルタブがクリックされたとき
        ChannelNoDefaultMessage = 4, // チャンネル切り替え直後のheader
        ChannelMoveMessage = 5, // チャンネル移動成功したとき
        ChannelFilledMessage = 6, // チャンネルが満員だったとき
        ChannelMoveFaildMessage = 7, // チャンネル移動失敗したとき
        GuildLoginMemberNumMessage = 8, // ギルドチャンネルへ接続時
        GuildLeaveMessage = 9, // マイページ、ギルドチャンネルから退出時
        EquipmentNotExistTitle = 10, // 装備アイテム詳細ウィンドウ、存在しないプレイヤー
        EquipmentNotExistText = 11, // 装備アイテム詳細ウィンドウ、存在しないプレイヤー
        EquipmentNotExistConfirm = 12, // 装備アイテム詳細ウィンドウ、存在しないプレイヤー
        BlockUserNotExistTitle = 13, // ブロックウィンドウ、プロフィールカードのブロック
        BlockUserNotExistText = 14, // ブロックウィンドウ、プロフィールカードのブロック
        BlockUserNotExistConfirm = 15, // ブロックウィンドウ、プロフィールカードのブロック
        RequestChannelMoveErrorTitle = 16, // チャンネル変更に失敗したとき
        RequestChannelMoveErrorText = 17, // チャンネル変更に失敗したとき
        RequestChannelMoveErrorConfirm = 18, // チャンネル変更に失敗したとき
        MyPageBlockButton = 19, // マイページのブロックボタン
        MyPateUnBlockButton = 20, // マイページのブロック解除ボタン
        ChatBlockConfirmTitle = 21, // マイページ/播州一覧/ブロックボタン押下時のダイアログ
        ChatBlockConfirmText = 22, // マイページ/播州一覧/ブロックボタン押下時のダイアログ
        ChatBlockConfirmOK = 23, // マイページ/播州一覧/ブロックボタン押下時のダイアログ
        ChatBlockConfirmCancel = 24, // マイページ/播州一覧/ブロックボタン押下時のダイアログ
        ChatBlockFailedTitle = 25, // マイページ/ブロック失敗時のダイアログ
        ChatBlockFailedText = 26, // マイページ/ブロック失敗時のダイアログ
        ChatBlockFailedConfirm = 27, // マイページ/ブロック失敗時のダイアログ
        ChatBlockSuccessTitle = 28, // マイページ/ブロック成功時のダイアログ
        ChatBlockSuccessText = 29, // マイページ/ブロック成功時のダイアログ
        ChatBlockSuccessConfirm = 30, // マイページ/ブロック成功時のダイアログ
        ChatBlockResetTitle = 31, // マイページ/ブロック解除成功時のダイアログ
        ChatBlockResetText = 32, // マイページ/ブロック解除成功時のダイアログ
        ChatBlockResetConfirm = 33, // マイページ/ブロック解除成功時のダイアログ
    }
    /// <summary>
    /// The two sheets that every entry of messageIds points into.
    /// </summary>
    private static readonly MessageDataSheetName sheetFORM = MessageDataSheetNames.FORM;
    private static readonly MessageDataSheetName sheetSYS2 = MessageDataSheetNames.SYS2;

    /// <summary>
    /// Holds one entry for each of the 34 MessageID values (0 to 33), so any enum value finds a
    /// key; each entry pairs a sheet with a three-part data id.
    /// </summary>
    private static readonly Dictionary<ValueWrapper<MessageID>, Tuple<MessageDataSheetName, MessageDataId>> messageIds = new Dictionary<ValueWrapper<MessageID>, Tuple<MessageDataSheetName, MessageDataId>>() {
                { new ValueWrapper<MessageID>(MessageID.PlayerChatMessageFormat),          Tuple.Create(sheetFORM, new MessageDataId(200, 0, 22)) },
                { new ValueWrapper<MessageID>(MessageID.ItemChatMessageFormat),            Tuple.Create(sheetFORM, new MessageDataId(200, 0, 19)) },
                { new ValueWrapper<MessageID>(MessageID.AreaMoveMessage),                  Tuple.Create(sheetFORM, new MessageDataId(200, 0, 20)) },
                { new ValueWrapper<MessageID>(MessageID.ChannelTabMessage),                Tuple.Create(sheetSYS2, new MessageDataId(31, 1, 1)) },
                { new ValueWrapper<MessageID>(MessageID.ChannelNoDefaultMessage),          Tuple.Create(sheetSYS2, new MessageDataId(13, 4, 5)) },
                { new ValueWrapper<MessageID>(MessageID.ChannelMoveMessage),               Tuple.Create(sheetFORM, new MessageDataId(200, 0, 18)) },
                { new ValueWrapper<MessageID>(MessageID.ChannelFilledMessage),             Tuple.Create(sheetFORM, new MessageDataId(200, 0, 17)) },
                { new ValueWrapper<MessageID>(MessageID.ChannelMoveFaildMessage),          Tuple.Create(sheetFORM, new MessageDataId(200, 0, 24)) },
                { new ValueWrapper<MessageID>(MessageID.GuildLoginMemberNumMessage),       Tuple.Create(sheetFORM, new MessageDataId(200, 0, 23)) },
                { new ValueWrapper<MessageID>(MessageID.GuildLeaveMessage),                Tuple.Create(sheetFORM, new MessageDataId(200, 0, 21)) },
                { new ValueWrapper<MessageID>(MessageID.EquipmentNotExistTitle),           Tuple.Create(sheetSYS2, new MessageDataId(31,  2,  0)) },
                { new ValueWrapper<MessageID>(MessageID.EquipmentNotExistText),            Tuple.Create(sheetSYS2, new MessageDataId(31,  2,  1)) },
                { new ValueWrapper<MessageID>(MessageID.EquipmentNotExistConfirm),         Tuple.Create(sheetSYS2, new MessageDataId(31,  2,  2)) },
                { new ValueWrapper<MessageID>(MessageID.BlockUserNotExistTitle),           Tuple.Create(sheetSYS2, new MessageDataId(13, 7,  0)) },
                { new ValueWrapper<MessageID>(MessageID.BlockUserNotExistText),            Tuple.Create(sheetSYS2, new MessageDataId(13, 7,  1)) },
                { new ValueWrapper<MessageID>(MessageID.BlockUserNotExistConfirm),         Tuple.Create(sheetSYS2, new MessageDataId(13, 7,  2)) },
                { new ValueWrapper<MessageID>(MessageID.RequestChannelMoveErrorTitle),     Tuple.Create(sheetSYS2, new MessageDataId(13, 5,  0)) },
                { new ValueWrapper<MessageID>(MessageID.RequestChannelMoveErrorText),      Tuple.Create(sheetSYS2, new MessageDataId(13, 5,  1)) },
                { new ValueWrapper<MessageID>(MessageID.RequestChannelMoveErrorConfirm),   Tuple.Create(sheetSYS2, new MessageDataId(13, 5,  2)) },
                { new ValueWrapper<MessageID>(MessageID.MyPageBlockButton),                Tuple.Create(sheetSYS2, new MessageDataId(6, 0, 1)) },
                { new ValueWrapper<MessageID>(MessageID.MyPateUnBlockButton),              Tuple.Create(sheetSYS2, new MessageDataId(6, 0, 2)) },
                { new ValueWrapper<MessageID>(MessageID.ChatBlockConfirmTitle),            Tuple.Create(sheetSYS2, new MessageDataId(6, 1, 0)) },
                { new ValueWrapper<MessageID>(MessageID.ChatBlockConfirmText),             Tuple.Create(sheetSYS2, new MessageDataId(6, 1, 1)) },
                { new ValueWrapper<MessageID>(MessageID.ChatBlockConfirmOK),               Tuple.Create(sheetSYS2, new MessageDataId(6, 1, 2)) },
                { new ValueWrapper<MessageID>(MessageID.ChatBlockConfirmCancel),           Tuple.Create(sheetSYS2, new MessageDataId(6, 1, 3)) },
                { new ValueWrapper<MessageID>(MessageID.ChatBlockFailedTitle),             Tuple.Create(sheetSYS2, new MessageDataId(6, 2, 0)) },
                { new ValueWrapper<MessageID>(MessageID.ChatBlockFailedText),              Tuple.Create(sheetSYS2, new MessageDataId(6, 2, 1)) },
                { new ValueWrapper<MessageID>(MessageID.ChatBlockFailedConfirm),           Tuple.Create(sheetSYS2, new MessageDataId(6, 2, 2)) },
                { new ValueWrapper<MessageID>(MessageID.ChatBlockSuccessTitle),            Tuple.Create(sheetSYS2, new MessageDataId(6, 3, 0)) },
                { new ValueWrapper<MessageID>(MessageID.ChatBlockSuccessText),             Tuple.Create(sheetSYS2, new MessageDataId(6, 3, 1)) },
                { new ValueWrapper<MessageID>(MessageID.ChatBlockSuccessConfirm),          Tuple.Create(sheetSYS2, new MessageDataId(6, 3, 2)) },
                { new ValueWrapper<MessageID>(MessageID.ChatBlockResetTitle),              Tuple.Create(sheetSYS2, new MessageDataId(6, 4, 0)) },
                { new ValueWrapper<MessageID>(MessageID.ChatBlockResetText),               Tuple.Create(sheetSYS2, new MessageDataId(6, 4, 1)) },
                { new ValueWrapper<MessageID>(MessageID.ChatBlockResetConfirm),            Tuple.Create(sheetSYS2, new MessageDataId(6, 4, 2)) },
    };

    /// <summary>
    /// The MessageID is converted to the ValueWrapper key type for the indexer; a value that has no
    /// entry would throw KeyNotFoundException.
    /// </summary>
    public static string GetMessage(MessageID kind) {
        return MessageDataLoader.Instance.GetString(messageIds[kind]);
    }
}

}
