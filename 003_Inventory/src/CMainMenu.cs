/*
 * Runs a slide-in main menu of ten item groups: it decides per scene and player flag which items
 * are usable, shows or hides the panel with a tween, and turns item clicks into events. Usability
 * travels as AllFlags, one GroupFlags per group in Group order, and is pushed into the group list
 * CreateItems builds in Awake, so that list must follow the Group numbers. Start picks town, lobby
 * or main mode and subscribes to server replies; OnDestroy drops those handlers. A raid icon
 * slides in, blinks and slides out from server replies and a per-frame season check in town.
 */
using UnityEngine;
using SolteRex;
using System.Linq;
using Aiming.IteratorTasks;


/// <summary>
/// Needs a BoxCollider and a TweenPosition on its own object, the child hierarchy that SetGuild
/// walks, and an ancestor carrying UICameraAspectRatioAdjuster.
/// </summary>
public class CMainMenu : MonoBehaviour
{
    /// <summary>
    /// Ten fixed instances act as group keys; the private constructor means no other values exist,
    /// and the explicit int cast yields 0 to 9, used as an index into m_Groups and AllFlags.
    /// </summary>
    public class Group
    {
        private Group(int i) { this.i = i; }
        public static readonly Group Guild = new Group(0);
        public static readonly Group World = new Group(1);
        public static readonly Group Search = new Group(2);
        public static readonly Group Character = new Group(3);
        public static readonly Group Item = new Group(4);
        public static readonly Group Quest = new Group(5);
        public static readonly Group Gacha = new Group(6);
        public static readonly Group Setting = new Group(7);
        public static readonly Group Account = new Group(8);
        public static readonly Group Lobby = new Group(9);

        /// <summary>
        /// The cast is explicit, so callers write (int)Group.World; it is the only way to reach the
        /// stored number.
        /// </summary>
        public static explicit operator int(Group g) { return g.i; }
        private int i;
    }

    /// <summary>
    /// Item values restart at 0 for each group, so a value names a slot only within its group: Map,
    /// GuildSearch, Mypage and Detail all equal 0. Each _Count member is one past the group's last
    /// slot and gives the group size, e.g. World_Count is 4 for Map, Dungeon, PartyLobby and Town.
    /// </summary>
    public enum Item
    {
        Guild = 0,
        /// <summary>
        /// Guild_Count is 1 and so equals Dungeon, CharaSearch, Skill, Synthesis, Quest_Count,
        /// Gacha_Count, Help, Present and Lobby2; any of these addresses slot 1 of whichever group
        /// it is used with.
        /// </summary>
        Guild_Count,

        Map = 0,
        Dungeon,
        PartyLobby,
        Town,
        World_Count,
        GuildSearch = 0,
        CharaSearch,
        Search_Count,
        Mypage = 0,
        Skill,
        Character_Count,
        Detail = 0,
        Synthesis,
        Gem,
        Storage,
        CoinShop,
        Item_Count,
        Quest = 0,
        Quest_Count,
        Gacha = 0,
        Gacha_Count,
        Setting = 0,
        Help,
        Inquiry,
        Setting_Count,
        Shop = 0,
        Present,
        MailPost,
        Code,
        Logout,
        Account_Count,

        /// <summary>
        /// Lobby1 to Lobby3 (0 to 2) match the room numbers that OnClickLobbyRoom1 to 3 pass to
        /// OnClickLobby.
        /// </summary>
        Lobby1 = 0,
        Lobby2,
        Lobby3,
        Lobby_Count,
    }

    /// <summary>
    /// One bool per item slot of a single group, in slot order; CMainMenuGroup.SetUsable takes it
    /// and GetUsable returns it, as UpdateUsable shows.
    /// </summary>
    public class GroupFlags : System.Collections.Generic.IEnumerable<bool>
    {
        public GroupFlags(int Count, bool b = true)
        {
            // Range(1, Count) yields exactly Count elements, each replaced by b; Count 4 gives
            // four copies of b, and Count 0 gives an empty list.
            m_List = Enumerable.ToList(Enumerable.Select(Enumerable.Range(1, Count), _ => b));
        }

        public GroupFlags(System.Collections.Generic.List<CMainMenuItem> Items)
        {
            // Reads each item's usable state in list order, so the flags line up with the item
            // slots as that list orders them.
            m_List = Enumerable.ToList(Enumerable.Select(Items, i => i.GetUsable()));
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_List.GetEnumerator();
        }

        /// <summary>
        /// Only the numeric value of the Item is used, so World_Count (4) reads the fifth slot of
        /// any group; a value at or past Count throws from the List indexer.
        /// </summary>
        public bool this[Item index]
        {
            get { return m_List[(int)index]; }
            set { m_List[(int)index] = value; }
        }

        public int Count
        {
            get
            {
                return m_List.Count;
            }
        }

        public System.Collections.Generic.IEnumerator<bool> GetEnumerator()
        {
            return m_List.GetEnumerator();
        }

        private System.Collections.Generic.List<bool> m_List;
    }

    /// <summary>
    /// Holds one GroupFlags per menu group, ordered by the Group numbers 0 to 9, which is the order
    /// SetUsable and SetNew pair them with m_Groups.
    /// </summary>
    public class AllFlags : System.Collections.Generic.IEnumerable<GroupFlags>
    {
        public AllFlags(bool b = true)
        {
            // Sizes each group from its _Count member and fills every slot with b, so new
            // AllFlags() starts all usable and new AllFlags(false) starts all locked; the mode
            // methods then flip single slots.
            m_List = new System.Collections.Generic.List<GroupFlags>{
                new GroupFlags((int)Item.Guild_Count, b),
                new GroupFlags((int)Item.World_Count, b),
                new GroupFlags((int)Item.Search_Count, b),
                new GroupFlags((int)Item.Character_Count, b),
                new GroupFlags((int)Item.Item_Count, b),
                new GroupFlags((int)Item.Quest_Count, b),
                new GroupFlags((int)Item.Gacha_Count, b),
                new GroupFlags((int)Item.Setting_Count, b),
                new GroupFlags((int)Item.Account_Count, b),
                new GroupFlags((int)Item.Lobby_Count, b),
            };
        }

        public AllFlags(System.Collections.Generic.List<CMainMenuGroup> Groups, System.Func<CMainMenuGroup, GroupFlags> Func)
        {
            // Calls Func on each group in order, so the length equals Groups.Count.
            m_List = Enumerable.ToList(Enumerable.Select(Groups, i => Func(i)));
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_List.GetEnumerator();
        }

        public GroupFlags this[Group index]
        {
            get { return m_List[(int)index]; }
            // Assigning a whole entry, as the mode methods do with new GroupFlags(..., false),
            // swaps in a new list rather than editing the old one.
            set { m_List[(int)index] = value; }
        }

        public int Count
        {
            get
            {
                return m_List.Count;
            }
        }

        public System.Collections.Generic.IEnumerator<GroupFlags> GetEnumerator()
        {
            return m_List.GetEnumerator();
        }

        private System.Collections.Generic.List<GroupFlags> m_List;
    }

    /// <summary>
    /// Each event starts with an empty handler, so the Internal click methods and Hide can raise
    /// them without a null check even when nobody subscribed.
    /// </summary>
    public event System.Action OnMainmenuOpenSub = () => { };
    public event System.Action OnMainmenuClose = () => { };
    public event System.Action OnMainmenuDrag = () => { };
    public event System.Action OnClickMap = () => { };
    public event System.Action OnClickDungeon = () => { };
    public event System.Action OnClickPartyLobby = () => { };
    public event System.Action OnClickTown = () => { };
    public event System.Action OnClickMypage = () => { };
    public event System.Action CloseGuildMenu = () => { };
    public event System.Action OnClickGuildMenu = () => { };
    public event System.Action OnClickCharaSearch = () => { };
    public event System.Action OnClickDetail = () => { };
    public event System.Action OnClickGuildSetting = () => { };
    public event System.Action OnClickRanking = () => { };
    public event System.Action OnClickMission = () => { };
    public event System.Action OnClickMember = () => { };
    public event System.Action OnClickInvitationList = () => { };
    public event System.Action OnClickGuildSearch = () => { };
    public event System.Action OnClickDropout = () => { };
    public event System.Action OnClickGuildMessageBoard = () => { };

    /// <summary>
    /// Receives the zero-based room number 0, 1 or 2 from the lobby room handlers.
    /// </summary>
    public event System.Action<uint> OnClickLobby = (uint roomNo) => { };

    public event System.Action OnClickEquip = () => { };
    public event System.Action OnClickSkill = () => { };
    public event System.Action OnClickGem = () => { };
    public event System.Action OnClickSynthesis = () => { };
    public event System.Action OnClickStorage = () => { };
    public event System.Action OnClickShop = () => { };
    public event System.Action OnClickCoinShop = () => { };
    public event System.Action OnClickGacha = () => { };
    public event System.Action OnClickPresent = () => { };
    public event System.Action OnClickSetting = () => { };
    public event System.Action OnClickHelp = () => { };
    public event System.Action OnClickInquiry = () => { };
    public event System.Action OnClickPost = () => { };
    public event System.Action OnClickLogout = () => { };
    public event System.Action OnClickTreasureBox = () => { };
    public event System.Action OnClickQuest = () => { };
    public event System.Action OnClickCode = () => { };

    /// <summary>
    /// Vertical offset between the two tween end points set in Awake; the inspector value replaces
    /// the 112 default.
    /// </summary>
    [SerializeField]
    int slideDistance = 112;

    public CTreasureOpenButton TreasureOpenButton { get { return m_treasure; } }

    public Guide GetGuide()
    {
        // Guide sits on the parent of the guide button; ColliderTimeCheck reaches it by the same
        // path.
        return m_guideButton.transform.parent.gameObject.GetComponent<Guide>();
    }

    public CMainMenuGroup GetGroup(Group GroupID)
    {
        // Indexes m_Groups by the Group number, so it depends on CreateItems having run; it
        // returns null if that serialized slot was left empty.
        return m_Groups[(int)GroupID];
    }

    public CMainMenuItem GetItem(Group GroupID, Item ItemID)
    {
        // The item id only counts within the group looked up first.
        return GetGroup(GroupID).GetItem(ItemID);
    }

    public GameObject MenuButton { get { return m_MenuButton; } }
    /// <summary>
    /// True whenever the tween direction is not Reverse; Show plays in reverse and Hide plays
    /// forward, so this reads true after Hide and false after Show.
    /// </summary>
    public bool Folding { get { return AnimationOrTween.Direction.Reverse != m_TweenFrame.direction; } }
    /// <summary>
    /// Reads the tween's enabled flag, which is on while the slide runs.
    /// </summary>
    public bool AnimationNow { get { return m_TweenFrame.enabled; } }

    //-------- animation

    [SerializeField] private ClassIcon classIcon = null;
    [SerializeField] private UISysFontLabel level = null;
    /// <summary>
    /// Its RaidIconAnimation child drives slide and blink; its Background child holds the state
    /// sprite.
    /// </summary>
    [SerializeField] private GameObject raidIcon = null;
    [SerializeField] private GameObject raidMenuWindowPrefab = null;

    /// <summary>
    /// Drives the show/hide slide; its direction is the open state that OnClickMenuButton,
    /// MenuCloseOrApplicationQuit and Folding test.
    /// </summary>
    [SerializeField] private TweenPosition m_TweenFrame = null;
    [SerializeField] private GameObject m_MenuButton = null;
    [SerializeField] private CMainMenuGroup m_ItemGuild = null;
    [SerializeField] private CMainMenuGroup m_ItemWorld = null;
    [SerializeField] private CMainMenuGroup m_ItemSearch = null;
    [SerializeField] private CMainMenuGroup m_ItemCharacter = null;
    [SerializeField] private CMainMenuGroup m_ItemItem = null;
    [SerializeField] private CMainMenuGroupQuest m_ItemQuest = null;
    [SerializeField] private CMainMenuGroupGacha m_ItemGacha = null;
    [SerializeField] private CMainMenuGroup m_ItemSetting = null;
    [SerializeField] private CMainMenuGroup m_ItemAccount = null;
    /// <summary>
    /// Start gives it this menu and hooks its clicks; the mode methods switch its visibility.
    /// </summary>
    [SerializeField] private CTreasureOpenButton m_treasure;
    [SerializeField] private OpenGuildMotionWindow m_guildMotionWindow;
    [SerializeField] private GameObject m_guildMotionPrefab;
    [SerializeField] private GameObject m_guildInvitationPrefab;
    [SerializeField] private GameObject m_guildTrendPrefab;
    [SerializeField] private GameObject m_guildMessageBoardPrefab;
    [SerializeField] private GameObject m_guideButton;
    [SerializeField] private GameObject bannerWindowPrefab;
    [SerializeField] private CMainMenuGroup m_ItemLobby = null;
    [SerializeField] PingDraw _ping = null;
    [SerializeField] private CMainMenuNewsIcon newsIcon = null;
    [SerializeField] private SmallBannerWindow banner = null;

    /// <summary>
    /// Group components in Group order, filled once by CreateItems in Awake.
    /// </summary>
    private System.Collections.Generic.List<CMainMenuGroup> m_Groups;
    /// <summary>
    /// Gate for every Internal click handler: true after Show or an opening toggle, false after
    /// Hide or a closing toggle, so clicks while closed do nothing.
    /// </summary>
    private bool allowOpenWindow = true;
    /// <summary>
    /// Becomes true in Update once the main fader is idle; ColliderTimeCheck waits on it.
    /// </summary>
    private bool isFinishedFade = false;
    /// <summary>
    /// Raid currently shown by the icon; RaidId(0) means none, which Start sets and RaidCloseCheck
    /// restores.
    /// </summary>
    private SolteRex.RaidId OpenRaidID { get; set; }

    // Use this for initialization
    private void Awake()
    {
        // Hooks drag on every child collider so a drag anywhere on the menu raises OnMainmenuDrag.
        gameObject.GetComponentsInChildren<Collider>().ForEach(
            c => UIEventListener.Get(c.gameObject).onDrag += (_, __) => OnMainmenuDrag());

        {
            // First with a predicate throws if no ancestor carries the adjuster, so the menu must
            // sit under one.
            UICameraAspectRatioAdjuster a = UnityExtensions.EnumParents(transform).Select(t => t.GetComponent<UICameraAspectRatioAdjuster>()).First(x => x != null);
            TweenPosition tw = GetComponent<TweenPosition>();

            a.OnAdjusted += delegate (UICameraAspectRatioAdjuster _)
            {
                // Half the display height beyond the logical height; e.g. a display height of 1136
                // against a logical 960 gives h = 88, so the tween runs between y 88 and 88 + 112
                // = 200 with the default slideDistance. Recomputed on every adjustment.
                float h = (a.DisplayResolution.y - UICameraAspectRatioAdjuster.LogicalResolution.y) / 2;
                tw.from = new Vector3(0, h, 0);
                tw.to = new Vector3(0, h + slideDistance, 0);
            };
        }

        // Must run before anything calls GetGroup, which Start and the mode methods do.
        CreateItems();

        // Keeps the level label and class icon in step with later changes; Start applies the
        // current values once.
        COwnPlayerData.Instance.OnChangedLv += OnChangedNowLevel;
        COwnPlayerData.Instance.OnChangedClass += OnChangedNowClass;

        var guide = GetGuide();
        UIClickListener.Get(m_guideButton).onClick += (_) =>
        {
            guide.OnGuideButton();
        };

        UIClickListener.Get(m_MenuButton).onClick += _ =>
        {
            OnClickMenuButton();
        };

        // Android back: with no chat window it closes the menu or asks to quit; with a chat window
        // of Normal size it toggles the chat instead; any other chat size leaves the press without
        // effect.
        UIAndroidInputListener.Get(m_MenuButton).onBack += _ =>
        {
            Chat.ChatWindow chatWindow = MainScene.Instance.Anchor.gameObject.GetComponentInChildren<Chat.ChatWindow>();

            if (chatWindow == null)
            {
                MenuCloseOrApplicationQuit();
            }
            else if (chatWindow.CurrentWindowSize == Chat.ChatWindow.WindowSize.Normal)
            {
                MainScene.Instance.Anchor.gameObject.GetComponentInChildren<Chat.ChatSystem>().OpenOrCloseChatWindow();
            }
        };
    }

    // Use this for initialization
    private void Start()
    {
        // ColliderTimeCheck, started below in town, waits until Update turns this true.
        isFinishedFade = false;

        if (MainScene.IsTown())
        {
            // In town the menu's BoxCollider is switched on until ColliderTimeCheck turns it off,
            // after the fade plus three seconds.
            mainMenuCollider = true;
            StartCoroutine(ColliderTimeCheck());
            Show();
            SetTownMode();
        }
        else if (MainScene.IsLobby() || MainScene.IsPartyLobby())
        {
            Show();
            SetLobbyMode();
        }
        else
        {
            // Outside town and lobbies the menu starts hidden and limited to the main-mode items.
            Hide();
            SetMainMode();
        }

        // News icon only in town; small banner only in town and once the mission flag is set.
        newsIcon.gameObject.SetActive(MainScene.IsTown());
        banner.gameObject.SetActive(MainScene.IsTown() && TutorialFactory.IsPlayerFlag(PlayerFlag.Mission));

        // ちょっと rnak == ギルド所属 と同義は気になる
        if (GetGroup(Group.Guild).RootItem.GetUsable())
            SetGuild();

        // Applies the current flags, class and level once; the handlers hooked in Awake cover
        // later changes.
        if (COwnPlayerData.Instance != null)
        {
            UpdateUsable(COwnPlayerData.Instance.PlayerFlagMemorizer);
            OnChangedNowClass(COwnPlayerData.Instance.PlayerClass);
            OnChangedNowLevel(COwnPlayerData.Instance.Lv);
        }

        // Returning here skips every server subscription, request, raid hookup and icon check
        // below, not just the treasure wiring.
        if (m_treasure == null)
        {
            Debug.LogError("m_treasure : null");
            return;
        }

        m_treasure.Menu = this;
        m_treasure.OnClickTreasure += OnClickTreasureBox;

        CGmClCli.Instance.OnRecvGmsvPlayerFlagNotify += OnRecvGmsvPlayerFlagNotify;
        CGmClCli.Instance.OnRecvGmsvCheckHasAnyUnreadMailsResult += OnRecvGmsvCheckHasAnyUnreadMailsResult;
        // The reply lands in OnRecvGmsvCheckHasAnyUnreadMailsResult, which sets a new icon in the
        // account group.
        CGmClCli.Instance.sendGmsvCheckHasAnyUnreadMailsRequest(new GmsvCheckHasAnyUnreadMailsRequest());

        // Replies feed room fullness through OnRecvGmsvGuildLobbiesInfoReply.
        CGmClCli.Instance.sendGmsvGuildLobbiesInfoRequest(new GmsvGuildLobbiesInfoRequest());
        CGmClCli.Instance.OnRecvGmsvGuildLobbiesInfoReply += OnRecvGmsvGuildLobbiesInfoReply;

        if (null != m_guildMotionWindow)
        {
            m_guildMotionWindow.Menu = this;
            // Motion clicks open the guild motion prefab through OnClickGuildMotionIcon; the
            // window's button starts disabled.
            m_guildMotionWindow.OnClickMotion += () => OnClickGuildMotionIcon();
            m_guildMotionWindow.ButtonEnable = false;
        }

        if (null != _ping)
        {
            // タウン以外でのみタイマーを開始させる
            if (false == MainScene.IsTown())
            {
                // The ping timer runs only outside town, and its position depends on being in a
                // lobby.
                _ping.PingStart();
                // ロビーかどうかで位置を調整する
                _ping.SetPosition(MainScene.IsLobby());
            }
        }

        // Once the cleared-mission cache loads, the stored player flags are replayed through the
        // flag handler with World_Sleipnir swapped for the value Utility.SetsuzokuSleipnirFlag
        // derives from the load result. The task is driven by a CoroutineRunner over this
        // component.
        ClearedMissionCache.Load(false).OnComplete(task =>
        {
            OnRecvGmsvPlayerFlagNotify(new GmsvPlayerFlagNotify
            {
                m_flags = COwnPlayerData.Instance.PlayerFlagMemorizer.getFlags()
                            .Select(f => f == PlayerFlag.World_Sleipnir ? Utility.SetsuzokuSleipnirFlag(task.Result) : f).ToArray()
            });
        }).Start(new CoroutineRunner(this));

        // Sets each group's root new icon from the group's own check.
        CheckNewIcon();

        // レイドが開催中なら画面下部にレイドアイコンを表示する
        OpenRaidID = new RaidId(0);
        // Raid handlers are added only when the client exists; OpenRaidID was just set to 0,
        // meaning no raid shown.
        if (CGmClCli.Instance != null)
        {
            CGmClCli.Instance.OnRecvGmsvRaidOpenCheckResult += OnRecvGmsvRaidOpenCheckResult;
            CGmClCli.Instance.OnRecvGmsvRaidIconStatusNotify += OnRecvGmsvRaidIconStatusNotify;
        }

        // Assignment replaces any earlier click handler on the icon. Without the raid flag the
        // click is ignored; otherwise the menu hides and the raid menu window is created under the
        // scene anchor at z -10 and handed the callback that stops the icon animation.
        UIClickListener.Get(raidIcon).onClick = (_) => 
        {
            if (false == TutorialFactory.IsPlayerFlag(PlayerFlag.Raid)) return;

            Hide();

            var raidMenu = UnityExtensions.InstantiateAsChildOf(raidMenuWindowPrefab, MainScene.Instance.Anchor);
            raidMenu.transform.localPosition = new Vector3(0, 0, -10);
            
            var window = raidMenu.GetComponent<RaidMenuWindow>();
            window.RaidIconStopAnimation = RaidIconStopAnimation;
        };
    }

    /// <summary>
    /// Adds the reply handler just before sending, and the handler removes itself, so each request
    /// handles one reply.
    /// </summary>
    private void RaidIconStopAnimation()
    {
        var NetLib = CGmClCli.Instance;
        if(NetLib != null)
        {
            NetLib.OnRecvGmsvStopRaidIconAnimationReply += OnRecvGmsvStopRaidIconAnimationReply;
            NetLib.sendGmsvStopRaidIconAnimation(new GmsvStopRaidIconAnimation());
        }
    }

    /// <summary>
    /// Unsubscribes first so later replies do not reach this handler; when existAllRewards is true
    /// the blink keeps running, otherwise it stops.
    /// </summary>
    private void OnRecvGmsvStopRaidIconAnimationReply(GmsvStopRaidIconAnimationReply param)
    {
        var NetLib = CGmClCli.Instance;
        if (NetLib != null)
        {
            NetLib.OnRecvGmsvStopRaidIconAnimationReply -= OnRecvGmsvStopRaidIconAnimationReply;
        }
        if (param.existAllRewards == true) return;

        var animation = raidIcon.GetComponent<RaidIconAnimation>();
        animation.AnimationBlinkStop();
    }

    /// <summary>
    /// Enable shows sprite state 0 and GoForReward state 1; any other status leaves the current
    /// sprite.
    /// </summary>
    private void SwitchRaidIconStateSprite(RaidSeasonStatus status)
    {
        var bg = UnityExtensions.FindChildObject(raidIcon, "Background").GetComponent<UIStateSprite>();
        switch (status)
        {
            case RaidSeasonStatus.Enable:
                bg.State = 0;
                break;
            case RaidSeasonStatus.GoForReward:
                bg.State = 1;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Handles the reply to the request sent from ColliderTimeCheck. The icon appears only in town,
    /// with the raid flag, for a status other than Close, and for GoForReward only when blink is
    /// set; the raid id is then recorded here and on MainScene so RaidCloseCheck can track it.
    /// </summary>
    private void OnRecvGmsvRaidOpenCheckResult(GmsvRaidOpenCheckResult param)
    {
        if (false == MainScene.IsTown()) return;
        if (false == TutorialFactory.IsPlayerFlag(PlayerFlag.Raid)) return;
        if (param.status == RaidSeasonStatus.Close) return;
        if (param.status == RaidSeasonStatus.GoForReward && false == param.blink) return;

        SwitchRaidIconStateSprite(param.status);
        OpenRaidID = param.raidID;
        MainScene.Instance.OpenRaidId = param.raidID;

        var animation = raidIcon.GetComponentInChildren<RaidIconAnimation>();
        animation.AnimationSlideInStart();

        // Slide-in runs for every reply past the filters; blinking is added only when blink is
        // set.
        if (false == param.blink) return;
        animation.AnimationBlinkStart();
    }

    /// <summary>
    /// Unlike the open-check reply, this records the raid id before deciding anything, even for
    /// Close.
    /// </summary>
    private void OnRecvGmsvRaidIconStatusNotify(GmsvRaidIconStatusNotify param)
    {
        if (false == MainScene.IsTown()) return;
        if (false == TutorialFactory.IsPlayerFlag(PlayerFlag.Raid)) return;

        SwitchRaidIconStateSprite(param.data.status);
        OpenRaidID = param.data.raidID;
        MainScene.Instance.OpenRaidId = param.data.raidID;

        var animation = raidIcon.GetComponentInChildren<RaidIconAnimation>();

        // Close, or GoForReward with noReward, slides the icon out; any other status slides in and
        // blinks only when blink is set, and does nothing when it is not.
        if(param.data.status == RaidSeasonStatus.Close || ( param.data.status== RaidSeasonStatus.GoForReward && param.data.noReward))
        {
            animation.AnimationSlideOutStart();
        }
        else
        {
            if (param.data.blink == false) return;
            animation.AnimationSlideInStart();
            animation.AnimationBlinkStart();
        }
    }

    /// <summary>
    /// Called every frame in town. With a raid recorded and its season found, once
    /// IsWithinRewardReceivableSeason turns false the icon slides out and both ids reset to 0, so
    /// the slide-out fires once per raid.
    /// </summary>
    private void RaidCloseCheck()
    {
        RaidId noOpenRaidId = new RaidId(0);
        if (OpenRaidID == noOpenRaidId) return;

        var season = Raid.RaidSeasonLoader.Instance.FindSeason(OpenRaidID);
        if (season == null) return;

        if (!season.IsWithinRewardReceivableSeason())
        {
            var ranim = raidIcon.GetComponentInChildren<RaidIconAnimation>();
            ranim.AnimationSlideOutStart();
            OpenRaidID = noOpenRaidId;
            MainScene.Instance.OpenRaidId = noOpenRaidId;
            // Logs the season's reward time limit, seconds since the Unix epoch, as local time.
            Debug.Log(ClockSynchronizer.UnixEpoch.AddSeconds(season.RewardReceivableTimeLimit.Value).ToLocalTime());
        }
    }

	// Update is called once per frame
	private void Update()
    {
        // フェード演出の終了を先に確認する
        if (isFinishedFade == false)
        {
            // メインシステムのフェード演出がある場合は演出終了待ち
            if (MainSystem.Instance != null && !MainSystem.Instance.Fader.IsFading && !MainSystem.Instance.Fader.IsBlackedOut)
            {
                // Needs MainSystem to exist and its fader to be neither fading nor blacked out;
                // once true it stays true, as only Start resets it.
                isFinishedFade = true;
            }
            else
            {
                isFinishedFade = false;
            }
        }

        // タウンにいるとき
        if (MainScene.IsTown())
        {
            // レイドが終了したなら画面下部のレイドアイコンを消す
            RaidCloseCheck();
        }
    }

    public Task OpenBannerWindowTask()
    {
        // Returns a task that opens the banner if its conditions hold and then finishes once the
        // banner window is gone plus half a second.
        return TaskExtension.VoidTask()
            .ContinueWithTask(() =>
            {
                OpenBannerWindow();
                return new Task(waitAfterCloseBannerWiondow());
            });
    }

    private System.Collections.IEnumerator waitAfterCloseBannerWiondow()
    {
        // Finds the banner by its clone name once; Unity's null comparison turns true when that
        // object is destroyed, which ends the wait.
        GameObject window = MainScene.Instance.Anchor.gameObject.FindChildObject("BannerWindow(Clone)");
        while (null != window) yield return null;
        yield return new WaitForSeconds(0.5f);
    }

    public void OpenBannerWindow()
    {
        // Shows the post-login banner only on the first login, in town, with the mission flag;
        // clearing IsFirstLogin first keeps it to one showing. The window takes the prefab's x and
        // y with z -600.
        if (MainSystem.Instance.IsFirstLogin && MainScene.IsTown() && TutorialFactory.IsPlayerFlag(PlayerFlag.Mission))
        {
            MainSystem.Instance.IsFirstLogin = false;
            var bannerWindow = UnityExtensions.InstantiateAsChildOf(bannerWindowPrefab, MainScene.Instance.Anchor.gameObject);
            bannerWindow.transform.localPosition = new Vector3(bannerWindowPrefab.transform.localPosition.x,bannerWindowPrefab.transform.localPosition.y, -600);

            bannerWindow.GetComponent<BannerWindow>().onClose += () => {};
            bannerWindow.GetComponent<BannerWindow>().ShowBannerWindow(Banner.bannerKind.after_login);
        }
    }

    #region コライダー要求機能
    public bool mainMenuCollider
    {
        get
        {
            // Reads and writes the enabled state of this object's BoxCollider; only this class can
            // set it.
            return gameObject.GetComponent<BoxCollider>().enabled;
        }
        private set
        {
            gameObject.GetComponent<BoxCollider>().enabled = value;
        }
    }

    /// <summary>
    /// Waits for Update to report the fade finished, then three seconds, then runs the guide check
    /// for all guide kinds, drops the menu collider and, in town, asks the server whether a raid is
    /// open.
    /// </summary>
    private System.Collections.IEnumerator ColliderTimeCheck()
    {
        while(isFinishedFade == false)
        {
            yield return null;
        }

        yield return new WaitForSeconds(3.0f);
        var guide = m_guideButton.transform.parent.gameObject.GetComponent<Guide>();
        guide.GuideCheck(e_GuideKind.All, true);

        mainMenuCollider = false;

        if (MainScene.IsTown())
        {
            CGmClCli.Instance.sendGmsvRaidOpenCheckRequest(new GmsvRaidOpenCheckRequest());
        }
    }
    #endregion

    private void OnDestroy()
    {
        // Detaches the handlers added in Awake and Start; the raid ones only while the client
        // exists.
        if (m_treasure != null)
            m_treasure.OnClickTreasure -= OnClickTreasureBox;

        CGmClCli.Instance.OnRecvGmsvPlayerFlagNotify -= OnRecvGmsvPlayerFlagNotify;
        CGmClCli.Instance.OnRecvGmsvGuildLobbiesInfoReply -= OnRecvGmsvGuildLobbiesInfoReply;
        CGmClCli.Instance.OnRecvGmsvCheckHasAnyUnreadMailsResult -= OnRecvGmsvCheckHasAnyUnreadMailsResult;
        COwnPlayerData.Instance.OnChangedLv -= OnChangedNowLevel;
        COwnPlayerData.Instance.OnChangedClass -= OnChangedNowClass;

        if(CGmClCli.Instance != null)
        {
            CGmClCli.Instance.OnRecvGmsvRaidOpenCheckResult -= OnRecvGmsvRaidOpenCheckResult;
            CGmClCli.Instance.OnRecvGmsvRaidIconStatusNotify -= OnRecvGmsvRaidIconStatusNotify;
        }
    }

    #region 各メインメニューへのアクセス登録
    /// <summary>
    /// These attach menu actions to buttons owned by other windows; each call adds one more
    /// handler. SetPresemtButtonClick and OpenMyPage raise the events directly, without the
    /// allowOpenWindow gate.
    /// </summary>
    public void SetPresemtButtonClick(GameObject button)
    {
        UIClickListener.Get(button).onClick += (_) => OnClickPresent();
    }

    public void OpenMyPage(GameObject button)
    {
        UIClickListener.Get(button).onClick += (_) => OnClickMypage();
    }

    public void SetGuildMotionButtonClick(GameObject button)
    {
        // The guild icon setters open their windows through the OnClick...Icon methods, which
        // return the created Window.
        UIClickListener.Get(button).onClick += (_) => { OnClickGuildMotionIcon(); };
    }

    public void SetGuildInvitationButtonClick(GameObject button)
    {
        UIClickListener.Get(button).onClick += (_) => { OnClickGuildInvitationIcon(); };
    }

    public void SetGuildVariationButtonClick(GameObject button)
    {
        UIClickListener.Get(button).onClick += (_) => { OnClickGuildVariationIcon(); };
    }

    public void SetGuildMessageBoardButtonClick(GameObject button)
    {
        UIClickListener.Get(button).onClick += (_) => { OnClickGuildMessageBoardIcon(); };
    }
    #endregion

    private void OnRecvGmsvCheckHasAnyUnreadMailsResult(SolteRex.GmsvCheckHasAnyUnreadMailsResult param)
    {
        // Item.PartyLobby has value 2, so this sets the new icon on the third item of the account
        // group, MailPost.
        SetNewIcon(Group.Account, Item.PartyLobby, param.hasAnyUnreadMails);
    }

    private void OnRecvGmsvPlayerFlagNotify(GmsvPlayerFlagNotify param)
    {
        // Wraps the raw flags in a PlayerFlagMemorizer and reapplies usability.
        UpdateUsable(new PlayerFlagMemorizer(param));
    }

    private void OnRecvGmsvGuildLobbiesInfoReply(GmsvGuildLobbiesInfoReply param)
    {
        LobbyState state = m_ItemLobby.GetComponent<LobbyState>();

        // On failure only a warning is logged and room states stay as they were.
        if (param.m_result != e_GuildLobbiesInfoRequestResult.Success)
        {
            Debug.LogWarning("OnRecvGmsvGuildLobbiesInfoReply -> " + param.m_result.ToString());
            return;
        }

        // Rooms are numbered from 1 in reply order; a room is full when members reach the limit,
        // e.g. limit 30 with 30 members marks it full.
        int no = 1;

        foreach (t_GuildLobbyInfo info in param.m_guildLobbiesInfo)
        {
            bool isMax = false;

            if (info.m_limitCount <= info.m_memberCount)
            {
                isMax = true;
            }

            state.SetState(no, isMax);
            no++;
        }
    }

    public void UpdateUsable(PlayerFlagMemorizer flags)
    {
        // In town and lobbies the item group gets slots 1 and 2 from the guild flags; quest slot 0
        // follows the guild flag in every scene. Each group's flags are read, edited and written
        // back, so other slots keep their values.
        if (MainScene.IsTown() || MainScene.IsPartyLobby() || MainScene.IsLobby())
        {
            var Item = GetGroup(Group.Item);
            var Usable = Item.GetUsable();
            // The indexer uses only the number: Item.Guild_Count (1) and Item.PartyLobby (2)
            // address the second and third item of this group, Synthesis and Gem.
            Usable[CMainMenu.Item.Guild_Count] = flags.getState(PlayerFlag.Guild);
            // This slot needs both the guild-pay and the guild flag.
            Usable[CMainMenu.Item.PartyLobby] = flags.getState(PlayerFlag.GuildPay) && flags.getState(PlayerFlag.Guild);
            Item.SetUsable(Usable);
        }

        {
            var Quest = GetGroup(Group.Quest);
            var Usable = Quest.GetUsable();
            Usable[CMainMenu.Item.Guild] = flags.getState(PlayerFlag.Guild);
            Quest.SetUsable(Usable);
        }
    }

    private void CreateItems()
    {
        // List order must follow the Group numbers 0 to 9 because GetGroup, SetUsable and SetNew
        // index or pair by position. Empty inspector slots are only logged and stay in the list as
        // null.
        m_Groups = new System.Collections.Generic.List<CMainMenuGroup>
        {
            m_ItemGuild,
            m_ItemWorld,
            m_ItemSearch,
            m_ItemCharacter,
            m_ItemItem,
            m_ItemQuest,
            m_ItemGacha,
            m_ItemSetting,
            m_ItemAccount,
            m_ItemLobby,
        };

        if (m_Groups.FindAll(item => (null == item)).Count != 0)
        {
            Debug.LogError("Find empty item:" + name);
        }
    }

    public void SetNewIcon(Group _group, Item _item, bool flag)
    {
        GetItem(_group, _item).SetNewIcon(flag);
    }

    public void SetNewIcon(Group _group, bool flag)
    {
        GetGroup(_group).RootItem.SetNewIcon(flag);
    }

    public void CheckNewIcon()
    {
        // Clears the root new icon wherever the group's own check fails, so stale icons go away.
        foreach (var item in m_Groups)
        {
            if (item.CheckNewIconEnabled())
            {
                item.RootItem.SetNewIcon(true);
            }
            else
            {
                item.RootItem.SetNewIcon(false);
            }
        }
    }

    public void SetTownMode()
    {
        // Starts from all usable and locks single slots by number: world slots 1 and 3, item slots
        // 1 and 2, and account slot 3 when MainSystem's review-mode flag is set. World slot 1 is
        // revisited once the cleared-mission cache loads.
        var usable = new AllFlags();
        usable[Group.World][CMainMenu.Item.Guild_Count] = false;
        usable[Group.World][CMainMenu.Item.Town] = false;

        usable[Group.Item][CMainMenu.Item.Guild_Count] = false;
        usable[Group.Item][CMainMenu.Item.PartyLobby] = false;
        usable[Group.Item][CMainMenu.Item.Town] = true;
        usable[Group.Item][CMainMenu.Item.World_Count] = true;

        usable[Group.Gacha][CMainMenu.Item.Guild] = true;

        usable[Group.Setting][CMainMenu.Item.Guild] = true;
        usable[Group.Account][CMainMenu.Item.Town] = MainSystem.Instance.IsAppleReviewMode == false;
        usable[Group.Account][CMainMenu.Item.PartyLobby] = true;

        SetUsable(usable);

        m_treasure.Visible = true;

        // The callback edits the same AllFlags captured above, setting world slot 1 from whether
        // the Sleipnir mission is cleared, and reapplies only the world group, so other groups
        // changed meanwhile are not overwritten.
        ClearedMissionCache.Load(false).OnComplete(task =>
        {
            usable[Group.World][CMainMenu.Item.Guild_Count] =
                task.Result.ClearedMaps.ContainsKey(TutorialConfig.MissionSleipnir);

            GetGroup(Group.World).SetUsable(usable[Group.World]);
        }).Start(new CoroutineRunner(this));
    }

    public void SetLobbyMode()
    {
        // Guild, search and gacha groups are locked whole; world keeps only slot 3, item locks
        // slots 1 and 2, account locks slots 0 and 1 and opens slot 3 unless in review mode. The
        // lobby group is untouched and stays all usable.
        var usable = new AllFlags();
        usable[Group.Guild] = new GroupFlags((int)Item.Guild_Count, false);

        usable[Group.World][CMainMenu.Item.Guild] = false;
        usable[Group.World][CMainMenu.Item.Guild_Count] = false;
        usable[Group.World][CMainMenu.Item.PartyLobby] = false;
        usable[Group.World][CMainMenu.Item.Town] = true;

        usable[Group.Search] = new GroupFlags((int)Item.Search_Count, false);

        usable[Group.Character][CMainMenu.Item.Guild] = true;

        usable[Group.Item][CMainMenu.Item.Guild_Count] = false;
        usable[Group.Item][CMainMenu.Item.PartyLobby] = false;
        usable[Group.Item][CMainMenu.Item.Town] = true;
        usable[Group.Item][CMainMenu.Item.World_Count] = true;

        usable[Group.Gacha] = new GroupFlags((int)Item.Gacha_Count, false);

        usable[Group.Setting][CMainMenu.Item.Guild] = true;

        usable[Group.Account][CMainMenu.Item.Guild] = false;
        usable[Group.Account][CMainMenu.Item.Guild_Count] = false;
        usable[Group.Account][CMainMenu.Item.Town] = MainSystem.Instance.IsAppleReviewMode == false;
        usable[Group.Account][CMainMenu.Item.PartyLobby] = true;

        SetUsable(usable);

        m_treasure.Visible = true;
    }

    public void SetPVPBpmMapMode()
    {
        // Like lobby mode, but the item and gacha groups are locked whole, character slot 0 is
        // locked, account slots 0 to 3 are locked leaving only slot 4, and the treasure button is
        // hidden.
        var usable = new AllFlags();
        usable[Group.Guild] = new GroupFlags((int)Item.Guild_Count, false);

        usable[Group.World][CMainMenu.Item.Guild] = false;
        usable[Group.World][CMainMenu.Item.Guild_Count] = false;
        usable[Group.World][CMainMenu.Item.PartyLobby] = false;
        usable[Group.World][CMainMenu.Item.Town] = true;

        usable[Group.Search] = new GroupFlags((int)Item.Search_Count, false);

        usable[Group.Character][CMainMenu.Item.Guild] = false;

        usable[Group.Item] = new GroupFlags((int)Item.Item_Count, false);
        usable[Group.Gacha] = new GroupFlags((int)Item.Gacha_Count, false);

        usable[Group.Setting][CMainMenu.Item.Guild] = true;

        usable[Group.Account][CMainMenu.Item.Guild] = false;
        usable[Group.Account][CMainMenu.Item.Guild_Count] = false;
        usable[Group.Account][CMainMenu.Item.Town] = false;
        usable[Group.Account][CMainMenu.Item.PartyLobby] = false;

        SetUsable(usable);

        m_treasure.Visible = false;
    }

    public void SetMainMode()
    {
        // Starts from all locked and opens only world slot 3 when not on a raid map, character
        // slot 1, item slot 0, quest slot 0, setting slots 0 to 2, and account slot 4.
        var usable = new AllFlags(false);
        usable[Group.World][CMainMenu.Item.Town] = !MainScene.IsRaidMap();
        usable[Group.Character][CMainMenu.Item.Guild_Count] = true;
        usable[Group.Item][CMainMenu.Item.Guild] = true;
        usable[Group.Quest][CMainMenu.Item.Guild] = true;
        usable[Group.Setting][CMainMenu.Item.Guild] = true;
        usable[Group.Setting][CMainMenu.Item.Guild_Count] = true;
        usable[Group.Setting][CMainMenu.Item.PartyLobby] = true;
        usable[Group.Account][CMainMenu.Item.World_Count] = true;

        SetUsable(usable);

        m_treasure.Visible = false;
    }

    public void SetAllDisableMode()
    {
        // Locks every group except the lobby group, which keeps the usable default from new
        // AllFlags().
        var usable = new AllFlags();
        usable[Group.Guild] = new GroupFlags((int)Item.Guild_Count, false);
        usable[Group.World] = new GroupFlags((int)Item.World_Count, false);

        usable[Group.Search] = new GroupFlags((int)Item.Search_Count, false);
        usable[Group.Character] = new GroupFlags((int)Item.Character_Count, false);

        usable[Group.Item] = new GroupFlags((int)Item.Item_Count, false);

        usable[Group.Quest] = new GroupFlags((int)Item.Quest_Count, false);
        usable[Group.Gacha] = new GroupFlags((int)Item.Gacha_Count, false);
        usable[Group.Setting] = new GroupFlags((int)Item.Setting_Count, false);
        usable[Group.Account] = new GroupFlags((int)Item.Account_Count, false);

        SetUsable(usable);

        m_treasure.Visible = false;
    }

    public void SetGuild()
    {
        // Walks MenuContents/Anchor/GuildMenu/ScrollList/Grid and disables 06_lobby and 07_mission
        // at once. After the guild cache loads, 08_dropout is disabled when the guild has exactly
        // one member and enabled otherwise.
        var guildMenue = gameObject.FindChildObject("MenuContents", "Anchor", "GuildMenu", "ScrollList", "Grid");
        var memberMenu = guildMenue.gameObject.FindChildObject("06_lobby");
        memberMenu.GetComponent<UILabelButton>().isEnabled = false;
        var missionMenu = guildMenue.gameObject.FindChildObject("07_mission");
        missionMenu.GetComponent<UILabelButton>().isEnabled = false;

        GuildCache.Load(true).OnComplete(x =>
        {
            var dropoutMenu = guildMenue.gameObject.FindChildObject("08_dropout");
            var count = x.Result.guildData.GuildMemberNum();

            if (count == 1)
            {
                dropoutMenu.GetComponent<UILabelButton>().isEnabled = false;
            }
            else
            {
                dropoutMenu.GetComponent<UILabelButton>().isEnabled = true;
            }
        }).Start(new CoroutineRunner(this));
    }

    private void OnClickMenuButton()
    {
        // While hidden (Forward), taps are ignored if any Window is open. Otherwise the tween
        // toggles; ending Forward means closing, so OnMainmenuClose is raised and clicks are
        // blocked, while ending Reverse reopens clicks.
        if (m_TweenFrame.direction == AnimationOrTween.Direction.Forward && Window.isOpened)
            return;

        m_TweenFrame.Toggle();

        if (m_TweenFrame.direction == AnimationOrTween.Direction.Forward)
        {
            OnMainmenuClose();
            allowOpenWindow = false;
        }
        else
        {
            allowOpenWindow = true;
        }
    }

    private void MenuCloseOrApplicationQuit()
    {
        // Same open-window guard as OnClickMenuButton. When already hidden the back press asks
        // whether to quit the application; when shown it toggles the menu closed and blocks
        // clicks.
        if (m_TweenFrame.direction == AnimationOrTween.Direction.Forward && Window.isOpened)
            return;

        if (m_TweenFrame.direction == AnimationOrTween.Direction.Forward)
        {
            MainSystem.Instance.ApplicationQuitConfirmDialog();
        }
        else
        {
            m_TweenFrame.Toggle();
            OnMainmenuClose();
            allowOpenWindow = false;
        }
    }

    public void Show(bool openForce = false)
    {
        // Does nothing while any Window is open. openForce raises CloseGuildMenu first; the tween
        // then plays in reverse and clicks are allowed.
        if (Window.isOpened)
            return;

        if (openForce)
            CloseGuildMenu();

        m_TweenFrame.Play(false);
        allowOpenWindow = true;
    }

    public void Hide()
    {
        // Plays forward, blocks clicks and raises OnMainmenuClose even if already hidden.
        m_TweenFrame.Play(true);
        allowOpenWindow = false;
        OnMainmenuClose();
    }

    public void RequestClose()
    {
        // Every Internal click handler except the guild menu one closes the menu through this
        // before raising its event.
        Hide();
    }

    public void SetUsable(AllFlags Usable)
    {
        // A count mismatch only logs and applies nothing.
        if (m_Groups.Count != Usable.Count)
        {
            Debug.LogError("m_Groups.Count:" + m_Groups.Count + " != Usable.Count:" + Usable.Count);
            return;
        }

        // Each group gets the flags at the same position; the lambda's 0 is a placeholder and
        // Count() walks the zipped sequence so every call runs.
        m_Groups.ZipWith(Usable, (item, usable) => { item.SetUsable(usable); return 0; }).Count();
    }

    public AllFlags GetUsable()
    {
        // A snapshot built by asking each group for its flags in Group order.
        return new AllFlags(m_Groups, i => i.GetUsable());
    }

    public void SetNew(AllFlags New)
    {
        // Same count check and pairing as SetUsable, feeding each group's SetNew.
        if (m_Groups.Count != New.Count)
        {
            Debug.LogError("m_Groups.Count:" + m_Groups.Count + " != New.Count:" + New.Count);
            return;
        }

        m_Groups.ZipWith(New, (item, n) => { item.SetNew(n); return 0; }).Count();
    }

    private void OnClickMapInternal()
    {
        // Pattern for the handlers below: ignore the click while allowOpenWindow is false,
        // otherwise hide the menu and then raise the event.
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickMap();
    }

    private void OnClickDungeonInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickDungeon();
    }

    private void OnClickPartyLobbyInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickPartyLobby();
    }

    private void OnClickTownInternal()
    {
        if (!allowOpenWindow) return;
        // Town is also refused on a raid map, where SetMainMode locks the town slot.
        if (MainScene.IsRaidMap()) return;
        RequestClose();
        OnClickTown();
    }

    private void OnClickMypageInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickMypage();
    }

    private void OnClickGuildMenuInternal()
    {
        if (!allowOpenWindow) return;
        // The only handler here that raises its event without closing the menu.
        OnClickGuildMenu();
    }

    private void OnClickCharaSearchInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickCharaSearch();
    }

    private void OnClickDetailInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickDetail();
    }

    private void OnClickGuildSettingInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickGuildSetting();
    }

    private void OnClickRankingInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickRanking();
    }

    private void OnClickMissionInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickMission();
    }

    private void OnClickMemberInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickMember();
    }

    private void OnClickInvitationListInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickInvitationList();
    }

    private void OnClickGuildSearchInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickGuildSearch();
    }

    private void OnClickDropoutInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickDropout();
    }

    private void OnClickGuildMessageBoardInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickGuildMessageBoard();
    }

    private void OnClickLobbyRoom1()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        // Rooms 1 to 3 raise OnClickLobby with 0, 1 and 2.
        OnClickLobby(0);
    }

    private void OnClickLobbyRoom2()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickLobby(1);
    }

    private void OnClickLobbyRoom3()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickLobby(2);
    }

    private void OnClickEquipInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickEquip();
    }

    private void OnClickSkillInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickSkill();
    }

    private void OnClickGemInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickGem();
    }

    private void OnClickSynthesisInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickSynthesis();
    }

    private void OnClickStorageInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickStorage();
    }

    private void OnClickShopInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickShop();
    }

    private void OnClidCoinShopInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        // Raises OnClickCoinShop.
        OnClickCoinShop();
    }

    private void OnClickGachaInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickGacha();
    }

    private void OnClickPresentInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickPresent();
    }

    private void OnClickSettingInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickSetting();
    }

    private void OnClickHelpInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickHelp();
    }

    private void OnClickInquiryInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickInquiry();
    }

    private void OnClickPostInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickPost();
    }

    private void OnClickLogoutInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickLogout();
    }

    private void OnClickTreasureBoxInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickTreasureBox();
    }

    private void OnClickQuestInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickQuest();
    }

    private void OnClickCodeInternal()
    {
        if (!allowOpenWindow) return;
        RequestClose();
        OnClickCode();
    }

    public Window OnClickGuildMotionIcon()
    {
        // Logs and returns null when the prefab is unset; otherwise creates it under the scene
        // anchor, shifts it by -200 on z and returns its Window. The three icon methods below
        // follow the same steps with their own prefabs.
        if (null == m_guildMotionPrefab)
        {
            Debug.LogError("m_guildMotionPrefab is null");
            return null;
        }

        var go = NGUITools.AddChild(MainScene.Instance.Anchor.gameObject, m_guildMotionPrefab);
        go.transform.localPosition += new Vector3(0, 0, -200);
        return go.GetComponent<Window>();
    }

    public Window OnClickGuildInvitationIcon()
    {
        if (null == m_guildInvitationPrefab)
        {
            Debug.LogError("m_guildInvitationPrefab is null");
            return null;
        }

        var go = NGUITools.AddChild(MainScene.Instance.Anchor.gameObject, m_guildInvitationPrefab);
        go.transform.localPosition += new Vector3(0, 0, -200);
        return go.GetComponent<Window>();
    }

    public Window OnClickGuildVariationIcon()
    {
        if (null == m_guildTrendPrefab)
        {
            Debug.LogError("m_guildTrendPrefab is null");
            return null;
        }

        var go = NGUITools.AddChild(MainScene.Instance.Anchor.gameObject, m_guildTrendPrefab);
        go.transform.localPosition += new Vector3(0, 0, -200);
        return go.GetComponent<Window>();
    }

    public Window OnClickGuildMessageBoardIcon()
    {
        if (null == m_guildMessageBoardPrefab)
        {
            Debug.LogError("m_guildMessageBoardPrefab is null");
            return null;
        }

        var go = NGUITools.AddChild(MainScene.Instance.Anchor.gameObject, m_guildMessageBoardPrefab);
        go.transform.localPosition += new Vector3(0, 0, -200);
        return go.GetComponent<Window>();
    }

    //　ここから下は解析後の処理

    // レベル変更時の処理
    private void OnChangedNowLevel(uint nowLevel)
    {
        // Called with the current level from Start and on each level change.
        level.Text = nowLevel.ToString();
    }

    private void OnChangedNowClass(e_Class _class)
    {
        // Called with the current class from Start and on each class change.
        classIcon.ClassType = _class;
    }
}
