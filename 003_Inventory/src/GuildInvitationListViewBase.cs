/*
 * Shared behaviour for a guild invitation list tab. It loads the guild cache on Awake, shows or
 * hides its contents panel, and opens player, guild detail and member windows, reporting each
 * window's close through the matching event. Callers refresh through UpdateList, which defers to
 * the subclass's RequestUpdateList. Subclasses then fill _scrollList and set ListEmpty. Showing
 * takes effect at once, while hiding waits one frame.
 */
using System;
using System.Collections;
using SolteRex;
using UnityEngine;

/// <summary>
/// Common base for the two tabs of the guild invitation window; subclasses send the list request
/// in RequestUpdateList and fill _scrollList from the reply.
/// </summary>
public abstract class GuildInvitationListViewBase : MonoBehaviour
{
    [SerializeField] GameObject _contents;
    [SerializeField] protected GameObject _listItemPrefab;
    [SerializeField] protected UIPageScrollList _scrollList;
    [SerializeField] protected UISysFontLabel _invitationNum;
    [SerializeField] UISysFontLabel _nodataLabel;
    [SerializeField] MypageWindow _mypageWindowPrefab;
    [SerializeField] GuildDetail _guildDetailPrefab;
    [SerializeField] GuildMemberWindow _guildMemberWindowPrefab;

    /// <summary>
    /// Each event starts with a no-op handler, so raising it needs no null check.
    /// </summary>
    public event Action<MypageWindow> OnMypageClose = m => { };
    public event Action<GuildDetail> OnGuildDetailClose = m => { };
    public event Action<GuildMemberWindow> OnGuildMemberClose = m => { };

    /// <summary>
    /// Stays null until the GuildCache.Load task started in Awake completes, so code that runs
    /// earlier must not rely on it.
    /// </summary>
    protected GuildCache _guildCache;
    protected readonly GuildInvitationWindow GuildInvitationWindow = new GuildInvitationWindow();
    protected GuildCommonParameterByClient _common { get { return GuildCommonParameterByClient.Instance; } }

    protected virtual void Awake()
    {
        GuildCache.Load(false).OnComplete(r => _guildCache = r.Result).Start(new CoroutineRunner(this));
    }

    public bool isEnabled
    {
        get { return _contents.activeSelf; }
        // True activates _contents at once; false starts DoDisable, so the panel stays visible
        // until the next frame.
        set
        {
            if (value) _contents.SetActive(true);
            else StartCoroutine(DoDisable());
        }
    }

    IEnumerator DoDisable()
    {
        // 1フレーム遅らせて隠す (タブ切り替えで同じグリッドを使うため)
        yield return null;
        _contents.SetActive(false);
    }

    /// <summary>
    /// Write-only: true shows the no-data label and false hides it.
    /// </summary>
    protected bool ListEmpty { set { _nodataLabel.enabled = value; } }

    public void UpdateList()
    {
        RequestUpdateList();
    }

    protected abstract void RequestUpdateList();

    public abstract void GmClCliAction(bool isAttach);

    protected void ShowPlayerPage(CharacterUID uid)
    {
        // A new creator is made on every call, and the closed window is passed on to
        // OnMypageClose; the two methods below work the same way with their own events.
        new MypageWindowCreator(_mypageWindowPrefab).ShowMyPage(uid, w => OnMypageClose(w));
    }

    protected void ShowGuildDetail(GuildID uid)
    {
        new GuildDetailCreator(_guildDetailPrefab, w => OnGuildDetailClose(w)).ShowGuildDetail(uid);
    }

    protected void ShowGuildMember(GuildID uid)
    {
        new GuildMemberWindowCreator(_guildMemberWindowPrefab).ShowGuildMember(uid, w => OnGuildMemberClose(w));
    }
}
