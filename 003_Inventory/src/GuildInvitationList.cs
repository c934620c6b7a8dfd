/*
 * Holds a two-tab guild invitation window, Invite and Invitation, each backed by its own list
 * view. Switching tabs enables one view, swaps the tab sprite states and grid cell height,
 * refreshes that view's list and sets the page title. Awake wires tab clicks, loads the guild
 * cache, opens the Invite tab, and closes this window whenever either view opens a my-page, guild
 * detail or member screen. Both views detach their server handlers when the window is stacked or
 * destroyed and refresh when it is popped.
 */
using UnityEngine;

public class GuildInvitationList : Window
{
    [SerializeField] GuildPageBaseUI _baseUI;
    [SerializeField] GuildInvitationListInvitationView _invitationView;
    [SerializeField] GuildInvitationListInviteView _inviteView;
    [SerializeField] UIStateSprite _invitationTabButton;
    [SerializeField] UIStateSprite _inviteTabButton;
    [SerializeField] UIGrid _grid;

    GuildCache _guildCache;
    /// <summary>
    /// Checked by both tab handlers so clicking the already selected tab does nothing.
    /// </summary>
    GuildInvitationTab _currentTab;

    GuildCommonParameterByClient _common { get { return GuildCommonParameterByClient.Instance; } }

    void Awake()
    {
        // Listeners sit on each tab sprite's parent object.
        UIClickListener.Get(_inviteTabButton.transform.parent.gameObject).onClick += OnClickInviteTab;
        UIClickListener.Get(_invitationTabButton.transform.parent.gameObject).onClick += OnClickInvitationTab;
        _baseUI.onCloseButton += () => { Close(); };
        // Loads asynchronously; OnClickInvitationTab reads _guildCache.guildData, so the
        // Invitation tab depends on this having completed.
        GuildCache.Load(false)
            .OnComplete((x) => _guildCache = x.Result)
            .Start(new CoroutineRunner(this));
        // Opens the Invite tab first; the GameObject argument is ignored, so null is passed.
        OnClickInviteTab(null);

        // Any of these screens opened from either view closes this window.
        _inviteView.OnMypageClose += Close;
        _invitationView.OnMypageClose += Close;

        _inviteView.OnGuildDetailClose += Close;
        _invitationView.OnGuildDetailClose += Close;

        _inviteView.OnGuildMemberClose += Close;
        _invitationView.OnGuildMemberClose += Close;

        Tutorial();
    }

    protected override void OnDestroy()
    {
        // Clears the GuideInvitaion guide and detaches both views' server handlers.
        MainScene.Instance.MainMenu.GetGuide().GuideCheck(SolteRex.e_GuideKind.GuideInvitaion, false);
        _invitationView.GmClCliAction(isAttach: false);
        _inviteView.GmClCliAction(isAttach: false);
        base.OnDestroy();
    }

    protected override void OnStack()
    {
        base.OnStack();
        // While covered by another window, neither view handles list results.
        _invitationView.GmClCliAction(isAttach: false);
        _inviteView.GmClCliAction(isAttach: false);
    }

    protected override void OnPop()
    {
        base.OnPop();
        // Back on top, both lists are refreshed.
        _invitationView.UpdateList();
        _inviteView.UpdateList();
    }

    void Tutorial()
    {
        if (TutorialFactory.IsPlayerFlag(SolteRex.PlayerFlag.GuildIntroductionTutorial))
        {
            TutorialFactory.Create(TutorialFactory.TutorialID.INVITATION).Start(new CoroutineRunner(this));
        }
    }

    void OnClickInviteTab(GameObject a)
    {
        if (_currentTab == GuildInvitationTab.Invite)
        {
            return;
        }
        _invitationView.isEnabled = false;
        // Invite rows use 300-unit cells, Invitation rows 112.
        _grid.cellHeight          = 300f;
        _invitationTabButton.State = 0;
        _inviteView.isEnabled     = true;
        _inviteTabButton.State    = 1;
        _currentTab               = GuildInvitationTab.Invite;
        _inviteView.UpdateList();
        // Invitationのタイトルは自分の名前を表示
        MyPageData.Instance.FetchMypageDataAsync(COwnPlayerData.Instance.Uid).OnComplete(mr => {
            _baseUI.setPageName(string.Format(_common.GetMessage(GuildUseMessageId.MessageID.PageNameInvitationMessageList), mr.Result.m_name));
        }).Start(new CoroutineRunner(_common));
    }

    void OnClickInvitationTab(GameObject a)
    {
        if (_currentTab == GuildInvitationTab.Invitation)
        {
            return;
        }
        _inviteView.isEnabled     = false;
        _grid.cellHeight          = 112f;
        _inviteTabButton.State    = 0;
        _invitationView.isEnabled = true;
        _invitationTabButton.State = 1;
        _currentTab               = GuildInvitationTab.Invitation;
        _invitationView.UpdateList();
        // Title shows the guild name from the cache.
        _baseUI.setPageName(string.Format(_common.GetMessage(GuildUseMessageId.MessageID.PageNameInvitationList), _guildCache.guildData.guildName));
    }
}
