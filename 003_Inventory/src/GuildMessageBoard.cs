/*
 * Drives a guild message board window that lists stories from the game server and lets the player
 * post, edit and delete them. Each server action follows the same loop: subscribe a one-shot reply
 * handler on the client singleton, send the request, push the darken stack, then in the reply
 * unsubscribe, pop, show a result dialog and reload the list. Reloads send the last update time so
 * the server can reply that nothing changed. Stories are cached in reverse of the server's order
 * and rebuilt into scroll list items. Guild ID and master status come from the guild cache before
 * the first load.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GuildMessageBoard : Window
{
    /// <summary>
    /// Message IDs for the localized strings this window shows, looked up through the message
    /// loader on the GILD or SYSM sheet.
    /// </summary>
    static readonly MessageDataId pageNameMessageId = new MessageDataId(1, 11, 5);
    static readonly MessageDataId deleteStoryTitleMessageId = new MessageDataId(1, 11, 19);
    static readonly MessageDataId deleteStoryCautionTextMessageId = new MessageDataId(1, 11, 20);
    static readonly MessageDataId decidedMessageId = new MessageDataId(1, 0, 3);
    static readonly MessageDataId cancelMessageId = new MessageDataId(1, 0, 2);
    static readonly MessageDataId inputWindowTitleMessageId = new MessageDataId(1, 11, 8);
    static readonly MessageDataId inputWindowTextMessageId = new MessageDataId(1, 11, 9);
    static readonly MessageDataId messageLengthCheckDialogMessageId = new MessageDataId(1, 11, 10);
    static readonly MessageDataId errorVisitorUserMessageId = new MessageDataId(1, 11, 13);
    static readonly MessageDataId errorOverMessageLengthMessageId = new MessageDataId(1, 11, 10);
    static readonly MessageDataId errorUsingInvalidCharactorsMessageId = new MessageDataId(1, 11, 11);
    static readonly MessageDataId successPostMessageId = new MessageDataId(1, 11, 18);
    static readonly MessageDataId outDatedStoryDeletedMessageId = new MessageDataId(1, 11, 17);
    static readonly MessageDataId outDatedStoryNotDeletedMessageId = new MessageDataId(1, 11, 16);
    static readonly MessageDataId overMessageLengthMessageId = new MessageDataId(1, 11, 10);
    static readonly MessageDataId unauthorizedOpearationDeletedMessageId = new MessageDataId(1, 11, 15);
    static readonly MessageDataId unauthorizedOpearationNotDeletedMessageId = new MessageDataId(1, 11, 14);
    static readonly MessageDataId usingInvalidCharactorsMessageId = new MessageDataId(1, 11, 12);
    static readonly MessageDataId successToEditDeletedMessageId = new MessageDataId(1, 11, 21);
    static readonly MessageDataId successToEditNotDeletedMessageId = new MessageDataId(1, 11, 18);
    static readonly MessageDataId errorDialogTitleMessageId = new MessageDataId(1, 1, 1);
    static readonly MessageDataId errorDialogButtonMessageId = new MessageDataId(1, 0, 8);

    [SerializeField]
    UIPageScrollList scrollList;
    [SerializeField]
    GuildMessageBoardItem listItemPrefab;
    [SerializeField]
    UISysFontLabel nodataLabel;
    [SerializeField]
    SuspendForLoadScreen waiter;
    [SerializeField]
    UIButton postButton;
    [SerializeField]
    UIButton toFirstButton;
    [SerializeField]
    UIButton toLastButton;
    [SerializeField]
    MypageWindow mypageWindowPrefab;
    [SerializeField]
    GuildPageBaseUI guildPageBase;

    /// <summary>
    /// Counts pending server requests; every Push here is matched by a Pop in a reply handler.
    /// </summary>
    DarkenStack darken;
    GuildID guildId;
    /// <summary>
    /// True when the player's UID equals the guild master ID; passed to each list item's Set call.
    /// </summary>
    bool isGuildMaster;
    /// <summary>
    /// Timestamp from the last stories reply, sent back on the next request; starts as a default
    /// ServerTime.
    /// </summary>
    ServerTime lastUpdatedTime = new ServerTime();
    /// <summary>
    /// Stories in display order, kept between reloads so a reply marked unchanged can be redrawn
    /// without new data.
    /// </summary>
    List<MessageBoardStoryParam> cachedStories = new List<MessageBoardStoryParam>();
    /// <summary>
    /// The draggable panel's GameObject; the first and last buttons move it with SpringPanel.
    /// </summary>
    GameObject scrollAnchor;
    /// <summary>
    /// Visible height of the scroll clip area and height of one item, both read in Awake and used
    /// by the last-page button.
    /// </summary>
    float clipHeight;
    float itemHeight;

    void Awake()
    {
        nodataLabel.enabled = false;
        darken = new DarkenStack(waiter);
        // The guild ID is only known after the guild cache loads, so the first story request is
        // sent from this completion callback, not directly from Awake.
        GuildCache.Load(true).OnComplete(r =>
        {
            guildId = r.Result.guildData.guildUID;
            // Master status is fixed at load and drives how each item is set up when the list is
            // rebuilt.
            isGuildMaster = r.Result.guildData.guildMasterID == COwnPlayerData.Instance.Uid;

            guildPageBase.setGuildName(r.Result.guildData.guildName);

            ReloadStories();

        }).Start(new CoroutineRunner(this));

        //ボタン登録
        UIEventListener.Get(postButton.gameObject).onClick += (_) => OnClickPostButton();
        UIEventListener.Get(toFirstButton.gameObject).onClick += (_) => OnClickToFirstButton();
        UIEventListener.Get(toLastButton.gameObject).onClick += (_) => OnClickToLastButton();

        // Closing the page destroys the whole window object.
        guildPageBase.onCloseButton += () =>
        {
            UnityEngine.Object.Destroy(this.gameObject);
        };

        guildPageBase.setPageName(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, pageNameMessageId));

        //スクロール設定
        var scrollView = scrollList.FindChildAs<UIDraggablePanel>("ScrollList");
        // The clip range's w component is taken as the clip height.
        this.clipHeight = scrollView.GetComponent<UIPanel>().clipRange.w;
        // Item height comes from the prefab's collider, so every row is assumed to have this
        // height.
        this.itemHeight = listItemPrefab.GetComponent<BoxCollider>().size.y;

        this.scrollAnchor = scrollView.gameObject;

    
        TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.GUILDMESSAGEBOARD_WINDOW);
    }

    // Use this for initialization
    void Start()
    {
        // If WindowOpen returns false, Start stops here.
        if (!WindowOpen())
        {
            return;
        }
    }

    /// <summary>
    /// Switches to another guild and reloads; lastUpdatedTime is not reset here.
    /// </summary>
    void Show(GuildID id)
    {
        guildId = id;
        ReloadStories();
    }

    void ReloadStories()
    {
        // Push before sending; OnRecvGmsvReplyGuildMessageBoardStories pops once the reply
        // arrives.
        darken.Push();
        RequestMessageBoardStories();
    }

    void RequestMessageBoardStories()
    {
        var cli = CGmClCli.Instance;
        // The handler is added per request and removed in the handler, so each reply is handled
        // once.
        cli .OnRecvGmsvReplyGuildMessageBoardStories += OnRecvGmsvReplyGuildMessageBoardStories;
        var param = new GmsvRequestGuildMessageBoardStories();
        param.lastUpdatedDateTime = lastUpdatedTime;
        param.guildId = guildId;
        CGmClCli.Instance.sendGmsvRequestGuildMessageBoardStories(param);
    }

    void UpdateStoryList()
    {
        // The empty label shows only when the cache holds no stories.
        nodataLabel.enabled = cachedStories.Count == 0;

        scrollList.Clear();

        // Items are rebuilt from scratch on every update; the scroll list is cleared first.
        cachedStories.ForEach(x =>
        {
            var item = scrollList.AddChild<GuildMessageBoardItem>(listItemPrefab.gameObject);
            item.Set(x, isGuildMaster);
            // Story and poster IDs are copied into locals so each item's handlers keep their own
            // story's values.
            var storyId = x.storyId;
            var posterId = x.posterId;
            item.OnClickDeleteButton += () => OnClickDeleteButton(storyId);
            item.OnClickEditButton += () => OnClickEditButton(storyId);
            item.OnClickNamePlate += () => OnClickNameButton(posterId);
        });
        // After each rebuild the list returns to the first page.
        scrollList.ToFirstPage();

        // With no stories, both jump buttons are disabled.
        bool isEmpty = cachedStories.Count == 0;
        toFirstButton.isEnabled = !isEmpty;
        toLastButton.isEnabled = !isEmpty;
    }

    void OnClickPostButton()
    {
        ShowMessageInputWindow(PostStory);
    }

    void OnClickToFirstButton()
    {
        // Y of 0 is the top of the list; SpringPanel animates the panel there at strength 10.
        var pos = scrollAnchor.transform.localPosition;
        pos.y = 0;
        SpringPanel.Begin(scrollAnchor, pos, 10f);
    }

    void OnClickToLastButton()
    {
        var pos = scrollAnchor.transform.localPosition;
        // Total content height, e.g. 10 items at 100 units give h = 1000.
        var h = scrollList.CurrentItemCount * itemHeight;
        // When all items fit inside the clip area there is nothing to scroll, so the panel stays
        // put.
        if (h < clipHeight)
        {
            return;
        }

        // Reduces to h - clipHeight: with h = 1000, clipHeight = 400, itemHeight = 100 this gives
        // 1000 - 300 - 100 = 600, putting the last item at the bottom edge.
        pos.y = h-(clipHeight-itemHeight)-itemHeight;
        SpringPanel.Begin(scrollAnchor, pos, 10f);
    }

    void OnClickEditButton(GuildMessageBoardStoryID storyId)
    {
        // The input dialog opens pre-filled with the story's current text from the cache; the
        // story ID is captured for the submit callback.
        ShowMessageInputWindow(w => EditStory(w, storyId), cachedStories.Find(s => s.storyId == storyId).message);
    }

    void OnClickDeleteButton(GuildMessageBoardStoryID storyId)
    {
        DeleteStory(storyId);
    }

    void OnClickNameButton(CharacterUID uid)
    {
        ShowMyPage(uid);
    }

    void PostStory(CommonWindow w)
    {
        var str = w.InputText;
        // On a failed check the input dialog stays open and no request or Push is made, so the
        // player can correct the text.
        if (!CheckMessageLength(str))
        {
            return;
        }
        var param = new GmsvRequestPostGuildMessageBoardStory();
        param.guildId = guildId;
        param.message = str;
        var cli = CGmClCli.Instance;
        cli.OnRecvGmsvReplyPostedGuildMessageBoardStoryResult += OnRecvGmsvReplyPostedGuildMessageBoardStoryResult;
        CGmClCli.Instance.sendGmsvRequestPostGuildMessageBoardStory(param);

        // The input dialog is closed only after the request has been sent.
        MirrorzExtensions.CloseDestroyDialogBackground(w);

        // Popped in OnRecvGmsvReplyPostedGuildMessageBoardStoryResult, which then starts a reload
        // with its own Push.
        darken.Push();
    }

    /// <summary>
    /// Same flow as PostStory but sends a modify request carrying the target story ID and the new
    /// text.
    /// </summary>
    void EditStory(CommonWindow w, GuildMessageBoardStoryID storyId)
    {
        var str = w.InputText;
        if (!CheckMessageLength(str))
        {
            return;
        }
        var param = new GmsvRequestModifyGuildMessageBoardStory();
        param.guildId = guildId;
        param.afterMessage = str;
        param.targetStoryId = storyId;
        var cli = CGmClCli.Instance;
        cli.OnRecvGmsvReplyModifyGuildMessageBoardStoryResult += OnRecvGmsvReplyModifyGuildMessageBoardStoryResult;
        CGmClCli.Instance.sendGmsvRequestModifyGuildMessageBoardStory(param);

        MirrorzExtensions.CloseDestroyDialogBackground(w);

        darken.Push();
    }

    /// <summary>
    /// Shows a confirmation dialog with the story's text; the remove request is only sent from the
    /// confirm button.
    /// </summary>
    void DeleteStory(GuildMessageBoardStoryID storyId)
    {
        // The story must still be in the cache; Find returns null otherwise and reading message
        // would then throw.
        var message = cachedStories.Find(s => s.storyId == storyId).message;
        var createParam = new CommonWindow.BasicDialogCreateParam()
        {
            parent = this.gameObject,
            offsetZ = -50f,
            title = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, deleteStoryTitleMessageId),
            cautionText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, deleteStoryCautionTextMessageId),
            mainText = message,
            buttonWidth = 180,
            buttons = new CommonWindow.ButtonCreateParam[]
            {
                new CommonWindow.ButtonCreateParam
                {
                    text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, decidedMessageId),
                    onButtonClicked = (w) =>
                    {
                        var param = new GmsvRequestRemoveGuildMessageBoardStory();
                        param.guildId = guildId;
                        param.targetStoryId = storyId;
                        var cli = CGmClCli.Instance;
                        // Subscribed only when the player confirms, so cancelling leaves no
                        // handler behind.
                        cli.OnRecvGmsvReplyRemoveGuildMessageBoardStoryResult += OnRecvGmsvReplyRemoveGuildMessageBoardStoryResult;
                        CGmClCli.Instance.sendGmsvRequestRemoveGuildMessageBoardStory(param);
                        // Popped in OnRecvGmsvReplyRemoveGuildMessageBoardStoryResult before that
                        // handler reloads.
                        darken.Push();
                        MirrorzExtensions.CloseDestroyDialogBackground(w);
                    }
                },
                new CommonWindow.ButtonCreateParam
                {
                    text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, cancelMessageId),
                    onButtonClicked = (w)=> { MirrorzExtensions.CloseDestroyDialogBackground(w); }
                }
            }.ToList()
        };

        CommonWindow.CreateAsync(createParam).Start(new CoroutineRunner(this));
    }

    void ShowMyPage(CharacterUID uid)
    {
        // The page is created as a sibling of this window, under the same parent.
        var mypageWindow = mypageWindowPrefab.InstantiateAsChildOf(transform.parent.gameObject);
        // Moved 100 units toward the camera so it sits in front of this window.
        mypageWindow.transform.localPosition += new Vector3(0, 0, -100);
        mypageWindow.StartCoroutine(mypageWindow.ShowPageAsync(uid));
        // Passes the new page to the base Window's Close.
        Close(mypageWindow);
    }

    void OnRecvGmsvReplyGuildMessageBoardStories(GmsvReplyGuildMessageBoardStories param)
    {
        // Unsubscribe first so a later reply is not delivered to this handler again.
        CGmClCli.Instance.OnRecvGmsvReplyGuildMessageBoardStories -= OnRecvGmsvReplyGuildMessageBoardStories;

        // When the server reports no change, the cached list is kept but is still redrawn.
        if (!param.noChange)
        {
            // Stories are stored in the reverse of the order the server sends them.
            cachedStories = param.stories.Reverse().ToList();
        }
        // Saved even when nothing changed, so the next request carries the server's latest time.
        lastUpdatedTime = param.lastUpdatedDateTime;

        UpdateStoryList();

        darken.Pop();
    }

    void OnRecvGmsvReplyPostedGuildMessageBoardStoryResult(GmsvReplyPostedGuildMessageBoardStoryResult param)
    {
        CGmClCli.Instance.OnRecvGmsvReplyPostedGuildMessageBoardStoryResult -= OnRecvGmsvReplyPostedGuildMessageBoardStoryResult;

        // Pop the post request's Push; ReloadStories below pushes again for the reload.
        darken.Pop();
        CreateDialog(param.result);

        // Reload whatever the result so the list matches the server.
        ReloadStories();
    }
    void OnRecvGmsvReplyModifyGuildMessageBoardStoryResult(GmsvReplyModifyGuildMessageBoardStoryResult param)
    {
        CGmClCli.Instance.OnRecvGmsvReplyModifyGuildMessageBoardStoryResult -= OnRecvGmsvReplyModifyGuildMessageBoardStoryResult;

        darken.Pop();
        // Modify results share the edit result type with delete; false selects the wording for an
        // edit.
        CreateDialog(param.result, false);

        ReloadStories();
    }

    void OnRecvGmsvReplyRemoveGuildMessageBoardStoryResult(GmsvReplyRemoveGuildMessageBoardStoryResult param)
    {
        CGmClCli.Instance.OnRecvGmsvReplyRemoveGuildMessageBoardStoryResult -= OnRecvGmsvReplyRemoveGuildMessageBoardStoryResult;

        darken.Pop();
        // true selects the wording for a deletion in the shared result dialog.
        CreateDialog(param.result, true);
        ReloadStories();
    }

    /// <summary>
    /// Opens a multi-line text input dialog; onSubmit receives the dialog and must close it itself,
    /// while cancel just closes it.
    /// </summary>
    void ShowMessageInputWindow(Action<CommonWindow> onSubmit, string defaultCaption = "")
    {
        // The box takes up to 120 characters on 5 lines; the server's length limit is checked
        // separately in CheckMessageLength.
        var createParam = new CommonWindow.TextInputDialogCreateParam()
        {
            parent = this.gameObject,
            offsetZ = -50f,
            title = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, inputWindowTitleMessageId),
            mainText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, inputWindowTextMessageId),
            maxChars = 120,
            textBoxWidth = 600f,
            textBoxHeight = 160f,
            multiLine = true,
            buttonWidth = 180,
            maxLine = 5,
            buttons = new CommonWindow.ButtonCreateParam[]
            {
                new CommonWindow.ButtonCreateParam
                {
                    text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, decidedMessageId),
                    onButtonClicked = onSubmit

                },
                new CommonWindow.ButtonCreateParam
                {
                    text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, cancelMessageId),
                    onButtonClicked = (w)=> { MirrorzExtensions.CloseDestroyDialogBackground(w); }
                }
            }.ToList()
        };

        CommonWindow.CreateAsync(createParam)
            .OnComplete(tw =>
            {
                var textBox = tw.Result.TextBox;
                // Empty for a new post, the old text for an edit; selecting the box gives it input
                // focus.
                textBox.text = defaultCaption;
                textBox.selected = true;
            })
            .Start(new CoroutineRunner(this));
    }

    bool CheckMessageLength(string message)
    {
        // An empty message is rejected without any dialog.
        if (message.Length == 0)
        {
            return false;
        }

        // The limit comes from common parameters; with a limit of 100, a 101-character message
        // shows the error dialog and returns false.
        if (message.Length > CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.GUILD_MESSAGEBOARD_MESSAGE_LEN_MAX))
        {
            CreateErrorDialog(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageLengthCheckDialogMessageId));
            return false;
        }

        return true;
    }

    /// <summary>
    /// Maps a post result to a dialog: success shows a self-closing dialog, Unknown only logs,
    /// listed errors show an error dialog.
    /// </summary>
    void CreateDialog(PostGuildMessageBoardResult result)
    {
        var text = string.Empty;
        switch (result)
        {
            case PostGuildMessageBoardResult.VisitorUser:
                text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, errorVisitorUserMessageId);
                break;
            case PostGuildMessageBoardResult.OverMessageLength:
                text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, errorOverMessageLengthMessageId);
                break;
            case PostGuildMessageBoardResult.UsingInvalidCharactors:
                text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, errorUsingInvalidCharactorsMessageId);
                break;
            // Unknown logs an error and shows no dialog.
            case PostGuildMessageBoardResult.Unknown:
                Debug.LogError("PostGuildMessageBoardResult [Unknown]");
                return;
            case PostGuildMessageBoardResult.Success:
                text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, successPostMessageId);
                CreateSuccessDialog(text);
                return;
        }

        // Reached by the error cases; a value with no case here leaves the text empty and still
        // shows an error dialog.
        CreateErrorDialog(text);
    }

    /// <summary>
    /// Handles both modify and remove replies; isDeleted picks between edit and delete wording for
    /// outdated, unauthorized and success results.
    /// </summary>
    void CreateDialog(EditGuildMessageBoardStoryResult result, bool isDeleted)
    {
        var text = string.Empty;
        switch (result)
        {
            case EditGuildMessageBoardStoryResult.OutdatedStory:
                if (isDeleted)
                {
                    text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, outDatedStoryDeletedMessageId);
                }
                else
                {
                    text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, outDatedStoryNotDeletedMessageId);
                }
                break;
            case EditGuildMessageBoardStoryResult.OverMessageLength:
                text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, overMessageLengthMessageId);
                break;
            case EditGuildMessageBoardStoryResult.UnAuthorizedOperation:
                if (isDeleted)
                {
                    text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, unauthorizedOpearationDeletedMessageId);
                }
                else
                {
                    text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, unauthorizedOpearationNotDeletedMessageId);
                }
                break;
            case EditGuildMessageBoardStoryResult.UsingInvalidCharactors:
                text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, usingInvalidCharactorsMessageId);
                break;
            case EditGuildMessageBoardStoryResult.Unknown:
                Debug.LogError("EditGuildMessageBoardStoryResult [Unknown]");
                return;
            case EditGuildMessageBoardStoryResult.Success:
                // For success the text depends on isDeleted and goes to the auto-closing dialog,
                // not the error one.
                if (isDeleted)
                {
                    text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, successToEditDeletedMessageId);
                }
                else
                {
                    text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, successToEditNotDeletedMessageId);
                }
                CreateSuccessDialog(text);
                return;
        }

        CreateErrorDialog(text);
    }

    /// <summary>
    /// Error dialog with a single close button; the body goes in the caution text.
    /// </summary>
    void CreateErrorDialog(string body)
    {
        var createParam = new CommonWindow.BasicDialogCreateParam()
        {
            parent = this.gameObject,
            offsetZ = -50f,
            title = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, errorDialogTitleMessageId),
            cautionText = body,
            buttons = new CommonWindow.ButtonCreateParam[]
            {
                new CommonWindow.ButtonCreateParam
                {
                    text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, errorDialogButtonMessageId),
                    onButtonClicked = (w)=> { MirrorzExtensions.CloseDestroyDialogBackground(w); }
                
                }
            }.ToList()
        };

        CommonWindow.CreateAsync(createParam).Start(new CoroutineRunner(this));
    }

    void CreateSuccessDialog(string body)
    {
        // No buttons are given; the dialog closes itself after the delay below.
        var createParam = new CommonWindow.BasicDialogCreateParam()
        {
            parent = this.gameObject,
            offsetZ = -50f,
            mainText = body,
        };

        // Waits 2 seconds, then closes and destroys the dialog, all on a coroutine run by this
        // window.
        CommonWindow.CreateAsync(createParam)
            .DelayTask(2f)
            .ContinueWithTask(x=> x.CloseDestroyDialogAsync())
            .Start(new CoroutineRunner(this));
    }
}
