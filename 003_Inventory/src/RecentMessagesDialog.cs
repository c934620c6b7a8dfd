/*
 * Shows a player's recent greeting messages in a dialog, one row per greeting, newest first.
 * InstantiateShowAsync creates the dialog, loads the greetings and the senders' profile data, then
 * hands both to SetItems. SetItems first asks the game server which senders share the local
 * player's guild and waits for the reply in CheckSameGuildPlayers. It then fetches friend
 * relations and builds each row. Name colours depend on guild membership and friendship, and
 * closing the dialog raises OnClose after guide checks are cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public sealed class RecentMessagesDialog : MonoBehaviour
{
    [SerializeField]
    private UIPageScrollList _pageScroll;

    [SerializeField]
    private GameObject _messageItemPrefab;

    private UIPageScrollList pageScroll;

    /// <summary>
    /// Set by InstantiateShowAsync on the instance it is called on, not on the dialog it creates.
    /// </summary>
    private MyPageData _cache;

    /// <summary>
    /// Static, so it is shared by every instance; set while a same-guild request is outstanding and
    /// cleared when the reply arrives.
    /// </summary>
    private static bool waitToCheckSameGuild;

    /// <summary>
    /// Filled only by ReceiveResultOfSameGuildPlayers; SetItems reads it after the guild check
    /// completes.
    /// </summary>
    private List<CharacterUID> sameGuildPlayers;

    private static readonly Color privateMessageColor = new Color(1f, 0.627451f, 0f, 1f);

    public event Action<t_GreetData> OnClickNameLabel
    {
        // Synchronized accessors lock on the instance, so concurrent subscribers do not lose each
        // other's handlers.
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            onClickNameLabel += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            onClickNameLabel -= value;
        }
    }

    public event Action OnClose
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            onClose += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            onClose -= value;
        }
    }

    /// <summary>
    /// The returned task finishes only when both the open animation and the data load have
    /// finished, and it then yields the new dialog.
    /// </summary>
    public Task<RecentMessagesDialog> InstantiateShowAsync(GameObject parent, CharacterUID target)
    {
        _cache = MyPageData.Instance;
        RecentMessagesDialog d = UnityExtensions.InstantiateAsChildOf<RecentMessagesDialog>(this, parent);
        // The rows go into the new dialog d, because SetItems runs on d and not on this instance.
        Task<Dictionary<CharacterUID, t_MypageData>> a = _cache.FetchGreetDataAsync(target).ContinueWithTask(new Func<List<t_GreetData>, Task<Dictionary<CharacterUID, t_MypageData>>>((List<t_GreetData> g) => {
            return _cache.FetchMypageDataAsync(g.Select((t_GreetData x) => {
                return x.m_greeterCUID;
            })).OnComplete(delegate (Task<Dictionary<CharacterUID, t_MypageData>> m)
            {
                d.SetItems(g, m.Result);
            });
        }));
        return Task.WhenAllTask(new Task[]
        {
            d.OpenDialogAsync(MypageWindow.offsetZforChild),
            a
        }).Select(() => d);
    }

    public void SetItems(IEnumerable<t_GreetData> list, IDictionary<CharacterUID, t_MypageData> prop)
    {
        // Wrapping the iterator in a Task turns the polling loop into something OnComplete can
        // chain on, so relations are fetched only after sameGuildPlayers is set.
        Task b = new Task(CheckSameGuildPlayers(list.ToList<t_GreetData>()));
        b.OnComplete(delegate(Task __)
        {
            MyPageData.Instance.FetchRelationsAsync(from m in list
            select m.m_greeterCUID).OnComplete(delegate (Task<Dictionary<CharacterUID, Relation>> t)
            {
                ClockSynchronizer clockSynchronizer = MainSystem.Instance.ClockSynchronizer;
                foreach (t_GreetData d in from x in list
                orderby x.m_insertTime descending
                select x)
                {
                    t_GreetData m = d;
                    // Senders with no profile data get no row at all.
                    t_MypageData mypage = prop.GetOr(m.m_greeterCUID, null);
                    if (mypage != null)
                    {
                        bool isGuildMember = sameGuildPlayers.Any((CharacterUID cuid) => cuid == m.m_greeterCUID);
                        // A sender missing from the relations result counts as notFriend, not as a
                        // friend.
                        bool isFriend = t.Result.GetOr(m.m_greeterCUID, Relation.notFriend) == Relation.friendship;
                        // The item is added to _pageScroll, which is the serialized field, not the
                        // pageScroll field.
                        GameObject gameObject = _pageScroll.AddChild(_messageItemPrefab).RemovePanel();
                        GameObject nameObject = gameObject.FindChildObject(new string[]
                        {
                            "PlayerName"
                        });
                        // The handler captures m, so each name label reports its own greeting when
                        // clicked.
                        UIClickListener.Get(nameObject).onClick = delegate(GameObject _)
                        {
                            onClickNameLabel.Invoke(m);
                        };
                        ChangeNameLabel(nameObject, mypage.m_name, isGuildMember, isFriend);
                        UISysFontLabel uisysFontLabel = gameObject.FindChildAs<UISysFontLabel>(new string[]
                        {
                            "MessageLabel"
                        });
                        uisysFontLabel.Text = m.m_message;
                        if (m.m_privateFlag)
                        {
                            uisysFontLabel.color = privateMessageColor;
                        }
                        gameObject.FindChildAs<UISysFontLabel>(new string[]
                        {
                            "DateLabel"
                        }).Text = clockSynchronizer.ToDisplayStringTimeAgo(clockSynchronizer.GetServerTime(m.m_insertTime));
                    }
                }
            }).RunInGlobalContext();
        }).RunInGlobalContext();
    }

    private void ChangeNameLabel(GameObject nameObject, string name, bool isGuildMember, bool isFriend)
    {
        Color white = Color.white;
        // Guild membership wins over friendship: a guild member who is also a friend gets the
        // guild colour, and anyone who is neither stays white.
        if (isGuildMember)
        {
            white = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_GuildMember);
        }
        else if (isFriend)
        {
            white = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_Friend);
        }
        UISysFontLabel uisysFontLabel = nameObject.FindChildAs<UISysFontLabel>(new string[]
        {
            "Label"
        });
        uisysFontLabel.Text = name;
        uisysFontLabel.color = white;
        UILabelButton component = nameObject.GetComponent<UILabelButton>();
        component.labelDefaultColor = white;
        component.labelHoverColor = white;
        // Unity scales every channel, alpha included, so white becomes (0.7, 0.7, 0.7, 0.7) when
        // pressed.
        component.labelPressedColor = white * 0.7f;
    }

    private System.Collections.Generic.IEnumerator<List<t_GreetData>> CheckSameGuildPlayers(List<t_GreetData> list)
    {
        RecentMessagesDialog.waitToCheckSameGuild = true;
        CGmClCli instance = CGmClCli.Instance;
        // The reply handler is added before the request is sent, so a fast reply is still caught.
        instance.OnRecvGmsvResultOfSameGuildPlayers = (CGmClCliBase.DelegateTypeGmsvResultOfSameGuildPlayers)Delegate.Combine(instance.OnRecvGmsvResultOfSameGuildPlayers, new CGmClCliBase.DelegateTypeGmsvResultOfSameGuildPlayers(this.ReceiveResultOfSameGuildPlayers));
        CGmClCli instance2 = CGmClCli.Instance;
        GmsvRequestToCheckSameGuildForPlayers request = new GmsvRequestToCheckSameGuildForPlayers();
        request.players = list.Select((t_GreetData x) => {
            return x.m_greeterCUID;
        }).ToArray<CharacterUID>();
        instance2.sendGmsvRequestToCheckSameGuildForPlayers(request);
        // Yields one frame at a time until ReceiveResultOfSameGuildPlayers clears the static flag.
        while (RecentMessagesDialog.waitToCheckSameGuild)
        {
            yield return null;
        }
        yield break;
    }

    private void ReceiveResultOfSameGuildPlayers(GmsvResultOfSameGuildPlayers param)
    {
        CGmClCli instance = CGmClCli.Instance;
        // Removing the handler makes it fire once per request, so later replies do not overwrite
        // this dialog's list.
        instance.OnRecvGmsvResultOfSameGuildPlayers = (CGmClCliBase.DelegateTypeGmsvResultOfSameGuildPlayers)Delegate.Remove(instance.OnRecvGmsvResultOfSameGuildPlayers, new CGmClCliBase.DelegateTypeGmsvResultOfSameGuildPlayers(this.ReceiveResultOfSameGuildPlayers));
        this.sameGuildPlayers = param.players.ToList<CharacterUID>();
        RecentMessagesDialog.waitToCheckSameGuild = false;
    }

    private void Awake()
    {
        // The close button and the Android back key both take the same close-and-destroy path.
        UIMixedEventListener.Get(this.FindChildObject(new string[] { "CloseButton" })).SetClickOrAndroidback(delegate (GameObject _)
        {
            MirrorzExtensions.CloseDestroyDialogBackground<RecentMessagesDialog>(this);
        });
    }

    private void OnDestroy()
    {
        // The greeting guide checks are cleared before listeners are told that the dialog closed.
        MainScene.Instance.MainMenu.GetGuide().GuideCheck(e_GuideKind.Greet, false);
        MainScene.Instance.MainMenu.GetGuide().GuideCheck(e_GuideKind.FRIENDGREET, false);
        MainScene.Instance.MainMenu.GetGuide().GuideCheck(e_GuideKind.GUILDGREET, false);
        onClose.Invoke();
    }

    /// <summary>
    /// The empty default delegates mean Invoke works even when no one has subscribed.
    /// </summary>
    private Action<t_GreetData> onClickNameLabel = delegate (t_GreetData _) { };

    private Action onClose = delegate { };
}
