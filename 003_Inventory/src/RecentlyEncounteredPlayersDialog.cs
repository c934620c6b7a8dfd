/*
 * Shows a dialog listing up to ten players the character recently greeted or encountered, with
 * per-row buttons to open a player's page, greet them or send a friend request.
 * InstantiateShowAsync creates the dialog and loads greet, encounter and recently-greeted data
 * under a darkening overlay. It merges these into a newest-first player list and hands it to
 * SetItems. SetItems first waits for a same-guild check round-trip with the game server, then
 * fetches relations, and only then builds rows whose colors and enabled states depend on both
 * results. Clicks are forwarded through events, so what a greeting or request actually does is
 * left to subscribers.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public sealed class RecentlyEncounteredPlayersDialog : MonoBehaviour
{
    /// <summary>
    /// Handed to OnClickNameLabel subscribers; the handler wired in InstantiateShowAsync calls it
    /// with the newly shown window.
    /// </summary>
    public event System.Action<MypageWindow> BeforeOpenMypageWindow = x => { };
    /// <summary>
    /// Only InstantiateShowAsync subscribes, wiring it to ShowMyPage; the second argument is the
    /// callback to run on the opened window.
    /// </summary>
    event System.Action<t_MypageData, System.Action<MypageWindow>> OnClickNameLabel = (x, f) => { };
    public event System.Action<t_MypageData> OnClickGreetButton = _ => { };
    /// <summary>
    /// The Action argument disables this row's friend-request button, and subscribers may call it
    /// for that.
    /// </summary>
    public event System.Action<t_MypageData, System.Action> OnClickFriendRequestButton = (x, y) => { };
    public event System.Action<IEnumerable<t_MypageData>> OnClickGreetAllButton = _ => { };
    public event System.Action OnClose = () => { };

    /// <summary>
    /// list is enumerated several times (twice by ToList, once for relations), so it should yield
    /// the same items each time; hilights is only used for membership tests.
    /// </summary>
    public void SetItems(IEnumerable<t_MypageData> list, IEnumerable<CharacterUID> hilights)
    {
        // The same-guild check must finish before rows are built, because sameGuildPlayers is read
        // inside the row loop.
        var task = new Task(CheckSameGuildPlayers(list.ToList()));
        task.OnComplete(
                _ =>
                {
                    // Relations are fetched only after the guild check completes, and the loop
                    // below indexes t.Result by every listed id.
                    GlobalTaskRunnerContextExtensions.RunInGlobalContext(MyPageData.Instance.FetchRelationsAsync(list.Select(m => m.m_cuid)).OnComplete(
                            t =>
                            {
                                // Replaces items, which the GreetAllButton handler reads at click
                                // time.
                                items = list.ToList();
                                var set = hilights.ToDictionaryIgnoringDuplicatedKey(x => x);
                                var grid = this.FindChildAs<UIGrid>("PlayerView", "Scroll", "Grid");
                                foreach (var m in items)
                                {
                                    var same_guild = sameGuildPlayers.Any(cuid => cuid == m.m_cuid);
                                    var green_color = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.C_FORMAL_PALADIN);
                                    var orange_color = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.C_FONT_RED);
                                    var open_asking = t.Result[m.m_cuid] == SolteRex.Relation.sendingRequest;
                                    var open_asked = t.Result[m.m_cuid] == SolteRex.Relation.ASKED;
                                    var item = _encounteredPlayerItemPrefab.InstantiateAsChildOf(grid).RemovePanel();
                                    item.FindChildAs<UISysFontLabel>("PlayerNameButton", "Label").Text = m.m_name;
                                    // Same guild wins over a pending outgoing request, so a
                                    // guildmate with sendingRequest is still green; otherwise
                                    // sendingRequest gives orange and any other relation gives
                                    // white.
                                    var label_color = same_guild ? green_color : open_asking ? orange_color : Color.white;
                                    item.FindChildAs<UISysFontLabel>("PlayerNameButton", "Label").color = label_color;
                                    var name_button = item.FindChildAs<UILabelButton>("PlayerNameButton");
                                    name_button.labelDefaultColor = label_color;
                                    name_button.labelHoverColor = label_color;
                                    // Color times 0.7f scales all four channels, so pressed white
                                    // becomes (0.7, 0.7, 0.7, 0.7), both dimmer and slightly
                                    // transparent.
                                    name_button.labelPressedColor = label_color * 0.7f;
                                    item.FindChildAs<UISysFontLabel>("LevelLabel").Text = "Lv " + m.m_level;
                                    item.FindChildAs<UISysFontLabel>("ClassLabel").Text = ((e_Class) m.m_class).ToDisplayName();
                                    // m and item are per-iteration foreach variables, so each
                                    // closure refers to its own row.
                                    UIClickListener.Get(item.FindChildObject("PlayerNameButton")).onClick =
                                            _ => OnClickNameLabel(m, BeforeOpenMypageWindow);
                                    UIClickListener.Get(item.FindChildObject("DoGreetButton")).onClick =
                                            _ => OnClickGreetButton(m);
                                    var do_greet_button = item.FindChildAs<UILabelButton>("DoGreetButton");
                                    // Players in hilights get a red greet label; all others stay
                                    // white.
                                    Color greet_label_color = !set.ContainsKey(m.m_cuid) ? Color.white : Color.red;
                                    do_greet_button.label.GetComponent<UISysFontLabel>().color = greet_label_color;
                                    do_greet_button.labelDefaultColor = greet_label_color;
                                    do_greet_button.labelHoverColor = greet_label_color;
                                    do_greet_button.labelPressedColor = greet_label_color * 0.7f;
                                    UIClickListener.Get(item.FindChildObject("FriendRequestButton")).onClick =
                                            _ => OnClickFriendRequestButton(
                                                    m, () => item.FindChildAs<UILabelButton>("FriendRequestButton").isEnabled = false);
                                    // Disabled when a request is already pending in either
                                    // direction (sendingRequest or ASKED); any other relation
                                    // leaves the button clickable.
                                    item.FindChildAs<UILabelButton>("FriendRequestButton").isEnabled = open_asking || open_asked ? false : true;
                                    item.FindChildAs<ClassIcon>("ClassIcon").ClassType = (e_Class) m.m_class;
                                    // Called after each row is added, so the grid re-lays out all
                                    // rows added so far each time.
                                    grid.Reposition();
                                }

                                UIClickListener.Get(this.FindChildObject("GreetAllButton")).onClick =
                                        _ => OnClickGreetAllButton(items);
                                // Scrolls the view back to its start once the rows have changed.
                                this.FindChildAs<UIDraggablePanel>("PlayerView", "Scroll").ResetPosition();

                                //  項目数0ならラベル表示
                                if (items.Count == 0)
                                {
                                    this.FindChildAs<UISysFontLabel>("NoDataLabel").enabled = true;
                                    this.FindChildAs<UILabelButton>("GreetAllButton").isEnabled = false;
                                }
                                else
                                {
                                    // Re-enabled only when at least one row exists, undoing the
                                    // disabled state Awake set.
                                    this.FindChildAs<UILabelButton>("GreetAllButton").defaultColor = Color.white;
                                    this.FindChildAs<UILabelButton>("GreetAllButton").isEnabled = true;
                                }
                            }));
                });
        GlobalTaskRunnerContextExtensions.RunInGlobalContext(task);
    }

    /// <summary>
    /// Called on the prefab: d is the new copy, and the returned task completes with d once both
    /// its open animation and the list load have finished.
    /// </summary>
    public Task<RecentlyEncounteredPlayersDialog> InstantiateShowAsync(GameObject parent, CharacterUID target)
    {
        _cache = MyPageData.Instance;
        var d = this.InstantiateAsChildOf(parent);
        var load_greets = _cache.FetchGreetDataAsync(target);
        var load_encounters = _cache.FetchEncounterDataAsync(target);
        var load_recent_greeteds = _cache.FetchRecentlyGreetedTargetsAsync();
        // The overlay stays pushed until the list is loaded and handed to SetItems; if it times
        // out, the game returns to the title.
        d.darken = new DarkenStack(d.m_waiter);
        d.darken.OnTimeout += _ => MainSystem.Instance.ReturnTitleByTimeouted();
        d.darken.Push();
        // Greet and encounter entries are grouped per player id, each player keeps its newest
        // time, and players are then ordered newest first. Example: greet A at 5, encounter A at
        // 9, encounter B at 7 gives A(9), B(7).
        var load_list = Task.WhenAllTask(load_greets, load_encounters, load_recent_greeteds).ContinueWithTask(
                () => _cache.FetchMypageDataAsync(
                        load_greets.Result.Select(x => new
                        {
                            cuid = x.m_greeterCUID,
                            time = x.m_insertTime,
                        }).Concat(load_encounters.Result.Select(x => new
                        {
                            cuid = x.m_encounterCUID,
                            time = x.m_insertTime,
                        })).ToLookup(x => x.cuid).Select(x => x.OrderByDescending(a => a.time).First())
                                .OrderByDescending(x => x.time).Select(x => x.cuid))).OnComplete(
                t =>
                {
                    // Drops null entries, the target itself and level-0 entries, then keeps the
                    // first ten of Values; recently greeted ids become the red highlights.
                    d.SetItems(
                            t.Result.Values.Where(x => x != null && x.m_cuid != target && x.m_level != 0).Take(10),
                            load_recent_greeteds.Result);
                    d.OnClickNameLabel += (x, f) =>
                    {
                        // ShowMyPage returns null when no prefab is assigned, and the callback is
                        // then skipped.
                        var window = ShowMyPage(x.m_cuid);
                        if (window != null)
                        {
                            f(window);
                        }
                    };
                    d.darken.Pop();
                });
        return Task.WhenAllTask(
                d.OpenDialogAsync(MypageWindow.offsetZforChild),
                load_list).Select(() => d);
    }

    private MypageWindow ShowMyPage(CharacterUID uid)
    {
        if (null == mypageWindowPrefab)
        {
            return null;
        }
        var canvas = MainScene.Instance.Anchor.FindChildObject("Panel");
        var obj = mypageWindowPrefab.InstantiateAsChildOf(canvas);
        obj.transform.localPosition += new Vector3(0f, 0f, -255f);
        var window = obj.GetComponent<MypageWindow>();
        // The page loads in a coroutine on the window itself, so the window is returned before its
        // content is shown.
        window.StartCoroutine(window.ShowPageAsync(uid));
        return window;
    }

    /// <summary>
    /// Static, so it is shared by every dialog instance: whichever reply arrives clears it for all
    /// waiters.
    /// </summary>
    private static bool waitToCheckSameGuild = false;
    private List<CharacterUID> sameGuildPlayers;

    /// <summary>
    /// Yields null once per frame until ReceiveResultOfSameGuildPlayers clears the flag; it never
    /// yields a list, and the result arrives through sameGuildPlayers instead.
    /// </summary>
    private IEnumerator<List<t_MypageData>> CheckSameGuildPlayers(List<t_MypageData> list)
    {
        waitToCheckSameGuild = true;

        var gmcl = CGmClCli.Instance;
        // Subscribes before sending so the reply cannot arrive unheard; the handler removes itself
        // after its first reply.
        gmcl.OnRecvGmsvResultOfSameGuildPlayers += ReceiveResultOfSameGuildPlayers;
        CGmClCli.Instance.sendGmsvRequestToCheckSameGuildForPlayers(
                new GmsvRequestToCheckSameGuildForPlayers
                {
                    players = list.Select(x => x.m_cuid).ToArray()
                });
        while (waitToCheckSameGuild)
        {
            yield return null;
        }
    }

    private void ReceiveResultOfSameGuildPlayers(GmsvResultOfSameGuildPlayers param)
    {
        var gmcl = CGmClCli.Instance;
        gmcl.OnRecvGmsvResultOfSameGuildPlayers -= ReceiveResultOfSameGuildPlayers;
        // Set before the flag clears, because the waiting loop ends on its next frame and SetItems
        // then reads this list.
        sameGuildPlayers = param.players.ToList();
        waitToCheckSameGuild = false;
    }

    [SerializeField]
    private UnityEngine.GameObject _encounteredPlayerItemPrefab;

    [SerializeField]
    private UnityEngine.GameObject _closeButton;

    [SerializeField]
    private UnityEngine.GameObject mypageWindowPrefab;

    [SerializeField]
    private SuspendForLoadScreen m_waiter;

    DarkenStack darken;

    /// <summary>
    /// Hides the empty-state label and disables GreetAll until SetItems has data; the close button
    /// also responds to Android back.
    /// </summary>
    private void Awake()
    {
        UIMixedEventListener.Get(_closeButton).SetClickOrAndroidback(
                _ => Close());
        this.FindChildAs<UISysFontLabel>("NoDataLabel").enabled = false;
        this.FindChildAs<UILabelButton>("GreetAllButton").isEnabled = false;
    }

    public void Close()
    {
        // Listeners are notified before the close animation, and the object is destroyed only
        // after the animation completes.
        OnClose();
        StartCoroutine(this.CloseDialogAsync().OnComplete(
                _ => Destroy(this.gameObject)));
    }

    /// <summary>
    /// Rows currently shown, replaced on each SetItems call.
    /// </summary>
    private List<t_MypageData> items = new List<t_MypageData>();
    /// <summary>
    /// Set by InstantiateShowAsync on the instance it is called on, and used for that call's
    /// fetches.
    /// </summary>
    private MyPageData _cache;
}
