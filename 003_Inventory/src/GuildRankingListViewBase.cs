/*
 * Shared base for guild ranking list tabs. It holds the grid, scroll and no-data label references,
 * shows or hides the tab's contents, and routes UpdateList to a RequestUpdateList hook that
 * subclasses override to fetch their data. Awake logs any unset reference, loads the guild cache
 * in the background into _guildCache, and hides the no-data label. UpdateList runs once per
 * instance: after the first call a flag makes later calls return early.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using SolteRex;
using Aiming.IteratorTasks;

public class GuildRankingListViewBase : MonoBehaviour
{
    [SerializeField]
    GameObject _contents;
    [SerializeField]
    protected GameObject _listItemPrefab;
    [SerializeField]
    protected GuildRankingRankList _guildRankingRankListPrefab;
    [SerializeField]
    protected UIGrid _grid;
    [SerializeField]
    protected UIDraggablePanel _scrollList;
    [SerializeField]
    protected UISysFontLabel _nodataLabel;

    [SerializeField]
    GuildDetail _guildDetail;
    /// <summary>
    /// Starts with an empty handler, so raising it with no subscribers is harmless. It is handed to
    /// GuildDetailCreator as the close callback.
    /// </summary>
    public event Action<GuildDetail> OnGuildDetailClose = m => {};
    protected GuildCache _guildCache;
    protected GuildCommonParameterByClient _common {
        get {
            return GuildCommonParameterByClient.Instance;
        }
    }

    void Awake() {
        if (_contents == null) {
            Debug.LogError("_contents is null");
        }
        if (_listItemPrefab == null) {
            Debug.LogError("_listItemPrefab is null");
        }
        if (_scrollList == null) {
            Debug.LogError("_scrollList is null");
        }
        if (_nodataLabel == null) {
            Debug.LogError("_nodataLabel is null");
        }
        if (_guildRankingRankListPrefab == null) {
            Debug.LogError("_guildRankingRankListPrefab is null");
        }
        if (_guildDetail == null) {
            Debug.LogError("_guildDetail is null");
        }
        // _guildCache stays null until this load completes, so code that reads it earlier sees
        // null.
        GuildCache.Load().OnComplete( r => {
            _guildCache = r.Result;
        })
        .Start(new CoroutineRunner(this));
        ListEmpty = false;
    }

    public bool isEnabled {
        get {
            return _contents.activeSelf;
        }
        // Showing takes effect at once, but hiding is deferred by one frame through a coroutine,
        // so isEnabled still reads true during that frame. StartCoroutine needs this object to be
        // active.
        set {
            if (value) {
                _contents.SetActive(true);
            } else {
                StartCoroutine(DoDisable());
            }
        }
    }
    public GuildRankingList ParentWindow { get; set; }
    IEnumerator DoDisable() {
        yield return null;
        _contents.SetActive(false);
    }
    /// <summary>
    /// Write-only. true shows the no-data label and false hides it.
    /// </summary>
    protected bool ListEmpty {
        set {
            _nodataLabel.enabled = value;
        }
    }

    protected void ShowGuildDetail(GuildID uid){
        var creator = new GuildDetailCreator(this._guildDetail, OnGuildDetailClose);
        creator.ShowGuildDetail(uid);
    }

    public virtual void GmClCliAction(bool isAttach){
        // Do nothing
    }

    public virtual void UpdateList(){
        if (hasCompletedLoading) {
            return;
        }
        StartCoroutine(DoUpdateList());
    }

    /// <summary>
    /// Set as soon as the request is sent, not when the reply arrives, so a second UpdateList never
    /// sends again even if the first reply is still pending.
    /// </summary>
    bool hasCompletedLoading = false;
    protected IEnumerator DoUpdateList() {
        RequestUpdateList();
        hasCompletedLoading = true;
        yield break;
    }

    /// <summary>
    /// Default does nothing, so a subclass that does not override it leaves the list unchanged.
    /// </summary>
    protected virtual void RequestUpdateList(){
        // Do nothing
    }
}
