/*
 * Runs a character search window: it collects an ID, a name, a level range and a class, sends them
 * as one search request through the shared client and shows the returned character UIDs in pages.
 * The server's reply arrives through the RecvGmsvSearchCharacterResult event, which is subscribed
 * only while the window is on top of the stack, and it stores the full UID list. Each page change
 * rebuilds the visible rows from that list; every row needs three chained async lookups (page
 * data, relations, guild cache) before it is added. A page generation counter lets lookups that
 * finish after the page has changed drop their row.
 */
using System.Collections.Generic;
using UnityEngine;
using Aiming.IteratorTasks;
using System.Linq;
using SolteRex;
using System;
using System.Text.RegularExpressions;
using System.Globalization;

public sealed class CharaSearchWindow : Window
{

    /// <summary>
    /// Format for each result row's GameObject name, filled with the row's index in the full result
    /// list.
    /// </summary>
    private const string itemNameFormatStr = "{0}_item";
    /// <summary>
    /// Matches one or more ASCII letters or digits. IdInputCheck applies it to one character at a
    /// time.
    /// </summary>
    private const string numAlphaStr = "^[a-zA-Z0-9]+$";

    [SerializeField]
    private GameObject searchResultItemPrefab;

    [SerializeField]
    private GameObject classSelectWindowPrefab;

    [SerializeField]
    private GameObject closeButton;

    [SerializeField]
    private GameObject searchButton;

    [SerializeField]
    private GameObject inputResetNameButton;

    [SerializeField]
    private GameObject inputResetIdButton;

    [SerializeField]
    private GameObject classSelectButton;

    [SerializeField]
    private UISysFontLabel classSelectButtonText;

    [SerializeField]
    private UISysFontLabel searchButtonText;

    [SerializeField]
    private UISysFontLabel nodataText;

    [SerializeField]
    private UISysFontLabel hitText;

    [SerializeField]
    private UISysFontLabel pageName;

    [SerializeField]
    private UISysFontLabel resultTitle;

    [SerializeField]
    private UISysFontLabel inputIdTitle;

    [SerializeField]
    private UISysFontLabel inputNameTitle;

    [SerializeField]
    private UISysFontLabel inputLevelTitle;

    [SerializeField]
    private UISysFontLabel inputClassTitle;

    [SerializeField]
    private UISysFontInput inputNameTextBox;

    [SerializeField]
    private UISysFontInput inputIdTextBox;

    [SerializeField]
    private UISysFontInput inputLevelStartTextBox;

    [SerializeField]
    private UISysFontInput inputLevelEndTextBox;

    [SerializeField]
    private UIPageScrollList pagescroll;

    [SerializeField]
    private UIDraggablePanel scrollList;

    [SerializeField]
    private UIGrid grid;

    /// <summary>
    /// Backing field for SelectedClass. Assign through the property so the class button label stays
    /// in step.
    /// </summary>
    private SolteRex.e_Class selectedClass;

    public static readonly MessageDataSheetName sheetGILD = MessageDataSheetNames.GILD;
    public static readonly MessageDataSheetName sheetSYSM = MessageDataSheetNames.SYSM;
    public static readonly MessageDataSheetName sheetSYS2 = MessageDataSheetNames.SYS2;
    /// <summary>
    /// Maps each MessageID to the sheet and message ID used to look up its text. InputClassTitle
    /// and ClassSelectWindowTitle share the same entry, so both show the same text.
    /// </summary>
    public readonly Dictionary<ValueWrapper<MessageID>, Tuple<MessageDataSheetName, MessageDataId>> messageIds = new Dictionary
        <ValueWrapper<MessageID>, Tuple<MessageDataSheetName, MessageDataId>>
        {
            { new ValueWrapper<MessageID>(MessageID.ButtonCharaSearch), Tuple.Create(sheetGILD, new MessageDataId(0, 4, 6)) },
            { new ValueWrapper<MessageID>(MessageID.NodataText), Tuple.Create(sheetSYS2, new MessageDataId(21, 1, 8)) },
            { new ValueWrapper<MessageID>(MessageID.HitMessage), Tuple.Create(sheetSYS2, new MessageDataId(21, 1, 6)) },
            { new ValueWrapper<MessageID>(MessageID.PageName), Tuple.Create(sheetSYS2, new MessageDataId(21, 1, 0)) },
            { new ValueWrapper<MessageID>(MessageID.ResultTitle), Tuple.Create(sheetSYS2, new MessageDataId(21, 1, 5)) },
            { new ValueWrapper<MessageID>(MessageID.InputIdTitle), Tuple.Create(sheetSYS2, new MessageDataId(21, 1, 1)) },
            { new ValueWrapper<MessageID>(MessageID.InputNameTitle), Tuple.Create(sheetSYS2, new MessageDataId(21, 1, 2)) },
            { new ValueWrapper<MessageID>(MessageID.InputLevelTitle), Tuple.Create(sheetSYS2, new MessageDataId(21, 1, 3)) },
            { new ValueWrapper<MessageID>(MessageID.InputClassTitle), Tuple.Create(sheetSYS2, new MessageDataId(21, 1, 4)) },
            { new ValueWrapper<MessageID>(MessageID.TextAffirmation), Tuple.Create(sheetSYSM, new MessageDataId(1, 1, 0)) },
            { new ValueWrapper<MessageID>(MessageID.TextDeleteInputName), Tuple.Create(sheetSYS2, new MessageDataId(21, 1, 9)) },
            { new ValueWrapper<MessageID>(MessageID.TextDeleteInputId), Tuple.Create(sheetSYS2, new MessageDataId(21, 1, 10)) },
            { new ValueWrapper<MessageID>(MessageID.ButtonTrue), Tuple.Create(sheetSYSM, new MessageDataId(1, 0, 0)) },
            { new ValueWrapper<MessageID>(MessageID.ButtonFalse), Tuple.Create(sheetSYSM, new MessageDataId(1, 0, 1)) },
            { new ValueWrapper<MessageID>(MessageID.SelectAllClass), Tuple.Create(sheetGILD, new MessageDataId(1, 5, 200)) },
            { new ValueWrapper<MessageID>(MessageID.ClassSelectWindowTitle), Tuple.Create(sheetSYS2, new MessageDataId(21, 1, 4)) },
        };
    /// <summary>
    /// A kind with no entry in messageIds makes the dictionary indexer throw KeyNotFoundException.
    /// </summary>
    public string GetMessage(MessageID kind)
    {
        return MessageDataLoader.Instance.GetString(messageIds[kind]);
    }

    private GuildCommonParameterByClient Common
    {
        get
        {
            return GuildCommonParameterByClient.Instance;
        }
    }

    /// <summary>
    /// Holds every UID from the last search result in server order. GetOnePageItems slices pages
    /// out of this list.
    /// </summary>
    private List<CharacterUID> uids = new List<CharacterUID>();
    /// <summary>
    /// Taken from the count of returned UIDs, not from the result's totalNum field, and used as the
    /// page scroll's MaxCount.
    /// </summary>
    private int totalNum;
    /// <summary>
    /// Raised on each page rebuild. SetUIs captures the value and discards async results if it has
    /// changed by the time they complete.
    /// </summary>
    private int pageGeneration;

    private readonly int charaNameCharacterLimit = 8;
    private readonly int charaIdCharacterLimit = 8;
    private readonly int charaLevelCharacterLimit = 3;

    /// <summary>
    /// Read from the common parameters on every access; it sets the upper bound for level searches
    /// and level clamping.
    /// </summary>
    private uint Levelcap
    {
        get
        {
            return CommonParameterLoader.Instance.getUintData(e_CommonParameter_Int.LEVEL_CAP);
        }
    }

    public SolteRex.e_Class SelectedClass
    {
        get
        {
            return selectedClass;
        }

        // Setting the value also rewrites the class button label: the All-classes message for
        // e_Class.All, otherwise the class display name.
        set
        {
            selectedClass = value;
            if (selectedClass == e_Class.All)
            {
                classSelectButtonText.Text = GetMessage(MessageID.SelectAllClass);
            }
            else
            {
                classSelectButtonText.Text = selectedClass.ToDisplayName();
            }
        }
    }

    /// <summary>
    /// Each serialized reference is only logged when missing, and setup carries on. A missing label
    /// or input will fail later, at its first use.
    /// </summary>
    private void Awake()
    {

        if (null == searchResultItemPrefab)
        {
            Debug.LogError("searchResultItemPrefab is null");
        }

        if (null == classSelectWindowPrefab)
        {
            Debug.LogError("classSelectWindowPrefab is null");
        }

        if (null == closeButton)
        {
            Debug.LogError("closeButton is null");
        }

        if (null == searchButton)
        {
            Debug.LogError("searchButton is null");
        }

        if (null == inputResetIdButton)
        {
            Debug.LogError("inputResetIdButton is null");
        }

        if (null == inputResetNameButton)
        {
            Debug.LogError("inputResetNameButton is null");
        }

        if (null == classSelectButton)
        {
            Debug.LogError("classSelectButton is null");
        }

        if (null == classSelectButtonText)
        {
            Debug.LogError("classSelectButtonText is null");
        }
        if (null == searchButtonText)
        {
            Debug.LogError("searchButtonText is null");
        }
        if (null == nodataText)
        {
            Debug.LogError("nodataText is null");
        }
        if (null == hitText)
        {
            Debug.LogError("hitText is null");
        }
        if (null == pageName)
        {
            Debug.LogError("pageName is null");
        }
        if (null == resultTitle)
        {
            Debug.LogError("resultTitle is null");
        }
        if (null == inputIdTitle)
        {
            Debug.LogError("inputIdTitle is null");
        }
        if (null == inputNameTitle)
        {
            Debug.LogError("inputNameTitle is null");
        }
        if (null == inputLevelTitle)
        {
            Debug.LogError("inputLevelTitle is null");
        }
        if (null == inputClassTitle)
        {
            Debug.LogError("inputClassTitle is null");
        }

        if (null == inputNameTextBox)
        {
            Debug.LogError("inputNameTextBox is null");
        }

        if (null == inputIdTextBox)
        {
            Debug.LogError("inputIdTextBox is null");
        }

        if (null == inputLevelStartTextBox)
        {
            Debug.LogError("inputLevelStartTextBox is null");
        }

        if (null == inputLevelEndTextBox)
        {
            Debug.LogError("inputLevelEndTextBox is null");
        }

        if (null == pagescroll)
        {
            Debug.LogError("pagescroll is null");
        }

        if (null == scrollList)
        {
            Debug.LogError("scrollList is null");
        }

        if (null == grid)
        {
            Debug.LogError("grid is null");
        }

        // Begins loading the guild cache now. SetUIs later calls Load(false) to read guild members
        // when colouring rows.
        GuildCache.Load(true).Start(new CoroutineRunner(this));

        searchButtonText.Text = GetMessage(MessageID.ButtonCharaSearch);
        nodataText.Text = GetMessage(MessageID.NodataText);
        pageName.Text = GetMessage(MessageID.PageName);
        resultTitle.Text = GetMessage(MessageID.ResultTitle);
        inputIdTitle.Text = GetMessage(MessageID.InputIdTitle);
        inputNameTitle.Text = GetMessage(MessageID.InputNameTitle);
        inputLevelTitle.Text = GetMessage(MessageID.InputLevelTitle);
        inputClassTitle.Text = GetMessage(MessageID.InputClassTitle);

        nodataText.enabled = false;

        // Goes through the property so the class button shows the All-classes text from the start.
        SelectedClass = e_Class.All;

        inputNameTextBox.validator += NameInputCheck;
        inputIdTextBox.validator += IdInputCheck;
        inputLevelStartTextBox.validator += LevelInputCheck;
        inputLevelEndTextBox.validator += LevelInputCheck;

        // Only the name box gets maxChars. The ID and level boxes are limited only by their
        // validators.
        inputNameTextBox.maxChars = charaNameCharacterLimit;

        UIMixedEventListener.Get(closeButton).SetClickOrAndroidback(_ =>
        {
            Close(null);
        });

        UIClickListener.Get(inputResetIdButton).onClick += x =>
        {
            InputReset(inputIdTextBox, false);
        };

        UIClickListener.Get(inputResetNameButton).onClick += x =>
        {
            InputReset(inputNameTextBox, true);
        };

        UIClickListener.Get(classSelectButton).onClick += x =>
        {
            OpenClassSelectWindow();
        };

        UIClickListener.Get(searchButton).onClick += x =>
        {
            // The request goes out first, then the pager jumps to page one. Rows are built later,
            // when the reply arrives.
            Search(true);
            pagescroll.ToFirstPage();
        };

        if (null != pagescroll)
        {
            // Page size comes from the guild common parameters, and GetOnePageItems uses the same
            // value to slice uids.
            pagescroll.MaxPerPage = Common.PageItemNum;
            pagescroll.OnChangedPage += x =>
            {
                GetOnePageItems();
            };
        }

        // The result handler must be attached before the first Search below, or that reply would
        // go unhandled.
        GmClCliAction(true);

        // The first search ignores the level boxes and uses the full range 1 to Levelcap, with
        // empty ID and name.
        Search(levelInit: false);

        Tutorial();
    }

    protected override void OnDestroy()
    {
        // Stops the coroutines started on this behaviour, which include pending SetUIs fetch
        // chains, so they do not touch destroyed UI.
        StopAllCoroutines();
        GmClCliAction(false);
        base.OnDestroy();
    }

    protected override void OnStack()
    {
        // When another window is stacked on top, this one stops listening for search results.
        // OnPop re-attaches.
        base.OnStack();
        GmClCliAction(false);
    }

    protected override void OnPop()
    {
        base.OnPop();
        GmClCliAction(true);
    }

    /// <summary>
    /// Always removes the handler first, so repeated attach calls never subscribe it twice. Passing
    /// false leaves it detached.
    /// </summary>
    private void GmClCliAction(bool isAttach)
    {
        if (CGmClCli.Instance != null)
        {
            CGmClCli.Instance.OnRecvGmsvSearchCharacterResult -= RecvGmsvSearchCharacterResult;

            if (isAttach == true)
            {
                CGmClCli.Instance.OnRecvGmsvSearchCharacterResult += RecvGmsvSearchCharacterResult;
            }
        }
    }

    protected override void Update()
    {
        // Runs every frame, so the search button's enabled state follows the inputs and class
        // without change events.
        SearchButtonCheck();
        base.Update();
    }

    private void Tutorial()
    {
        // The tutorial is created only when the TUTORIAL_FINISH player flag is set. That flag is
        // tested as shown, not inverted.
        if (TutorialFactory.IsPlayerFlag(PlayerFlag.TUTORIAL_FINISH))
        {
            TutorialFactory.Create(
                TutorialFactory.TutorialID.CHARACTER_SEARCH_WINDOW
            ).Start(coroutineRunner: new CoroutineRunner(this));
        }
    }

    /// <summary>
    /// With levelInit false the boxes' level text is ignored and 1 to Levelcap is sent. With true,
    /// InputLevelCheck normalises the range and writes it back into the boxes.
    /// </summary>
    private void Search(bool levelInit)
    {
        uint levelStart = 1;
        uint levelEnd = Levelcap;
        if (levelInit == true)
        {
            InputLevelCheck(out levelStart, out levelEnd);
        }

        GmsvSearchCharacterRequest param = new GmsvSearchCharacterRequest();
        param.searchCharacterID = new CharacterID(inputIdTextBox.text);
        param.searchCharacterName = inputNameTextBox.text;
        param.searchLevelStart = new CharacterLevel(levelStart);
        param.searchLevelEnd = new CharacterLevel(levelEnd);
        param.searchClassKind = SelectedClass;

        CGmClCli.Instance.sendGmsvSearchCharacterRequest(param);
        // Dims the screen until RecvGmsvSearchCharacterResult calls WaiterClear.
        Common.Waiter.Darken();
    }

    public void SearchButtonCheck()
    {
        // The button is enabled if any one criterion differs from its default: a specific class,
        // or text in any of the four boxes.
        if (SelectedClass != e_Class.All
        || inputNameTextBox.text != string.Empty
        || inputIdTextBox.text != string.Empty
        || inputLevelStartTextBox.text != string.Empty
        || inputLevelEndTextBox.text != string.Empty)
            searchButton.GetComponent<UILabelButton>().isEnabled = true;
        else
            searchButton.GetComponent<UILabelButton>().isEnabled = false;
    }

    /// <summary>
    /// Example, taking a level cap of 99: start "50", end "10" swap to 10–50. Start "150" with end
    /// empty gives end 99, then a swap to 99–150, then the end is clamped to 99, giving 99–99.
    /// Start "0" and end "5" give 1–5.
    /// </summary>
    private void InputLevelCheck(out uint levelStart, out uint levelEnd)
    {
        bool isCheckStart = uint.TryParse(inputLevelStartTextBox.text, out levelStart);
        bool isCheckEnd = uint.TryParse(inputLevelEndTextBox.text, out levelEnd);

        if (isCheckStart == false)
        {
            levelStart = 1;
        }

        if (isCheckEnd == false)
        {
            levelEnd = Levelcap;
        }

        // When neither box parses, the method returns 1 and Levelcap and leaves the boxes' text as
        // it was.
        if (isCheckStart == false && isCheckEnd == false)
        {
            return;
        }

        // Swapping before clamping means a reversed range is put in order first, and then both
        // ends are capped.
        if (levelStart > levelEnd)
        {
            uint tmp = levelEnd;
            levelEnd = levelStart;
            levelStart = tmp;
        }

        if (levelStart > Levelcap)
        {
            levelStart = Levelcap;
        }
        if (levelEnd > Levelcap)
        {
            levelEnd = Levelcap;
        }

        // Zero can only reach here from a parsed start of "0", because a failed parse already set
        // it to 1.
        if (levelStart == 0)
        {
            levelStart = 1;
        }

        // Writes the final range back so the boxes show exactly what was searched.
        inputLevelStartTextBox.text = levelStart.ToString();
        inputLevelEndTextBox.text = levelEnd.ToString();
    }

    private void RecvGmsvSearchCharacterResult(GmsvSearchCharacterResult param)
    {
        Common.WaiterClear();

        totalNum = param.uids.Count();
        // The "no data" label and the hit count use the server's totalNum, while paging uses the
        // number of UIDs returned.
        if (param.totalNum == 0)
        {
            nodataText.enabled = true;
        }
        else
        {
            nodataText.enabled = false;
        }
        hitText.Text = string.Format(GetMessage(MessageID.HitMessage), param.totalNum);
        // The list is replaced, not appended to, so each reply fully defines the result set before
        // the current page is rebuilt.
        uids.Clear();
        foreach (var uid in param.uids)
        {
            uids.Add(uid);
        }
        GetOnePageItems();
    }

    /// <summary>
    /// Each call invalidates any rows still loading for the previous page by raising pageGeneration
    /// before clearing the pager.
    /// </summary>
    private void GetOnePageItems()
    {
        pageGeneration++;
        pagescroll.Clear();
        pagescroll.MaxCount = totalNum;

        // Pages appear to be 1-based, with 0 treated like 1. Example with a page size of 10: page
        // 3 gives pageIndex 2 and rows 20–29, and pages 0 and 1 both give rows 0–9.
        int pageIndex = pagescroll.CurrentPage != 0 ? pagescroll.CurrentPage - 1 : pagescroll.CurrentPage;
        int index = pageIndex * Common.PageItemNum;
        for (int i = index; i < index + Common.PageItemNum; i++)
        {
            // Stops at the end of the list, so the last page may hold fewer rows than the page
            // size.
            if (i == uids.Count)
            {
                break;
            }

            SetUIs(uids[i], i);
        }
    }

    /// <summary>
    /// Takes a row's data from three async steps in turn: page data (name, level, comment, class),
    /// then relations, then the guild cache. A null result at either of the first two steps drops
    /// the row silently.
    /// </summary>
    private void SetUIs(CharacterUID characterUID, int index)
    {
        // Captured before any fetch starts; compared with the current pageGeneration just before
        // the row is added.
        int generation = pageGeneration;
        MyPageData.Instance.FetchMypageDataAsync(characterUID).OnComplete(mr =>
        {
            if (mr.Result == null)
            {
                return;
            }
            string name = mr.Result.m_name;
            CharacterLevel level = mr.Result.m_level;
            string message = mr.Result.m_comment;
            e_Class sClass = (e_Class)mr.Result.m_class;

            MyPageData.Instance.FetchRelationsAsync(characterUID).OnComplete(r =>
            {
                if (r.Result == null)
                {
                    return;
                }
                // The name colour defaults to white, becomes the friend colour for a friendship
                // relation, and is then overridden by the guild colour if the UID is in the guild
                // member list.
                Color color = Color.white;
                Color relationColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_Friend);
                Color guildColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_GuildMember);
                
                if (r.Result.GetOr(characterUID, Relation.notFriend) == Relation.friendship)
                {
                    color = relationColor;
                }

                GuildCache.Load(false).OnComplete(x =>
                {
                    foreach(t_GuildMemberInfo member in x.Result.guildData.getGuildMemberList())
                    { 
                        // The player's own guild entry is skipped, so searching for one's own
                        // character never gives it the guild colour.
                        if(member.characterUID == COwnPlayerData.Instance.Uid)
                        {
                            continue;
                        }

                        if(member.characterUID == characterUID)
                        {
                            color = guildColor;
                        }
                    }

                    // This stale check comes after all three fetches, so a page change during any
                    // of them discards the row here.
                    if (generation != pageGeneration)
                    {
                        return;
                    }
                    // Rows are added in the order their fetches finish, not necessarily by index.
                    // The index-based name set below records their list position.
                    UIDragPanelContents temp = pagescroll.AddChild<UIDragPanelContents>(searchResultItemPrefab);

                    if (temp == null)
                    {
                        return;
                    }

                    temp.name = string.Format(itemNameFormatStr, index);
                    temp.gameObject.RemovePanel();
                    // Passes Close so the row can close this window.
                    temp.gameObject.FindChildAs<CharaSearchResultItem>().SetUIs(characterUID, name, color, level, message, sClass, Close);

                    // Runs after every added row so the scroll position and grid layout include
                    // the new item.
                    scrollList.ResetPosition();
                    grid.Reposition();
                }).Start(new CoroutineRunner(this));
            }).Start(new CoroutineRunner(this));
        }).Start(new CoroutineRunner(this));
    }

    /// <summary>
    /// Rejects characters only once the current text is longer than charaNameCharacterLimit + 1,
    /// that is 9 characters. The name box's maxChars is set to 8 in Awake.
    /// </summary>
    private char NameInputCheck(string currentText, char nextChar)
    {
        // Returns '\0' instead of the typed character to refuse it.
        if (currentText.Length > charaNameCharacterLimit + 1)
        {
            return '\0';
        }
        return nextChar;
    }

    private char IdInputCheck(string currentText, char nextChar)
    {
        // Rejects once the text already holds 8 characters (charaIdCharacterLimit - 1 is 7), so
        // IDs top out at 8.
        if (currentText.Length > charaIdCharacterLimit - 1)
        {
            return '\0';
        }
        // Only single ASCII letters or digits give a non-empty match and are accepted.
        if (Regex.Match(nextChar.ToString(), numAlphaStr).Value != string.Empty)
        {
            return nextChar;
        }
        return '\0';
    }

    private char LevelInputCheck(string currentText, char nextChar)
    {
        // With a limit of 3, a fourth character is refused, so levels go up to three digits before
        // InputLevelCheck clamps them.
        if (currentText.Length > charaLevelCharacterLimit - 1)
        {
            return '\0';
        }
        uint num;
        // A single character parses as uint only if it is a digit. Signs, separators or spaces on
        // their own hold no digits and fail.
        if (uint.TryParse(nextChar.ToString(), NumberStyles.Any, null, out num) == true)
        {
            return nextChar;
        }
        return '\0';
    }

    /// <summary>
    /// Asks for confirmation before clearing. Only the confirm button empties the box, and either
    /// button closes the dialog.
    /// </summary>
    private void InputReset(UISysFontInput input, bool isName)
    {
        string str;
        if (isName == false)
        {
            str = GetMessage(MessageID.TextDeleteInputId);
        }
        else
        {
            str = GetMessage(MessageID.TextDeleteInputName);
        }

        var param = new CommonWindow.BasicDialogCreateParam
        {
            parent = MainScene.Instance.Anchor.gameObject,
            offsetZ = -300f,
            title = GetMessage(MessageID.TextAffirmation),
            mainText = str,
            buttons = new CommonWindow.ButtonCreateParam[]{
                new CommonWindow.ButtonCreateParam
                {
                    text = GetMessage(MessageID.ButtonTrue),
                    onButtonClicked = w =>
                    {
                        input.text = string.Empty;
                        w.CloseDestroyDialogBackground();
                    },
                },
                new CommonWindow.ButtonCreateParam
                {
                    text = GetMessage(MessageID.ButtonFalse),
                    onButtonClicked = w => w.CloseDestroyDialogBackground(),
                },
            }.ToList(),
        };

        CommonWindow.CreateAsync(param).Start(new CoroutineRunner(this));
    }

    /// <summary>
    /// Creates the class picker as a child of this window and moves it by this window's local z, so
    /// it sits in front, then seeds it with the current class.
    /// </summary>
    private void OpenClassSelectWindow()
    {
        GameObject go = classSelectWindowPrefab.InstantiateAsChildOf(gameObject);
        go.transform.localPosition += new Vector3(0, 0, transform.localPosition.z);
        var window = go.GetComponent<ClassSelectWindow>();
        window.CreateItems(SelectedClass, GetMessage(MessageID.ClassSelectWindowTitle));
    }

    /// <summary>
    /// Keys for messageIds. Each member needs an entry there before GetMessage can be called with
    /// it.
    /// </summary>
    public enum MessageID
    {
        ButtonCharaSearch,
        NodataText,
        HitMessage,
        PageName,
        ResultTitle,
        InputIdTitle,
        InputNameTitle,
        InputLevelTitle,
        InputClassTitle,
        TextAffirmation,
        TextDeleteInputName,
        TextDeleteInputId,
        ButtonTrue,
        ButtonFalse,
        SelectAllClass,
        ClassSelectWindowTitle,
    }
}
