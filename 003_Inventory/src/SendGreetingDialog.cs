/*
 * Shows a greeting dialog for a list of players, sends the typed message to the server and shows
 * the server's answer in a result window. InstantiateShowAsync creates a copy of this dialog and
 * opens it at once. In the background it asks the server which targets share the player's guild,
 * then fetches relations and fills the grid with colored names. Awake wires the buttons and the
 * reply handler, and OnDestroy removes the handler. SendGreet pushes the darken layer and sets
 * sent. ShowGreetingResultWindow pops that layer, and its OK button clears sent again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public sealed class SendGreetingDialog : MonoBehaviour
{
    [SerializeField] GameObject _greetTargetPlayerPrefab;
    [SerializeField] UICheckbox privateMessageCheckbox;
    [SerializeField] UISysFontInput inputField;
    /// <summary>
    /// Taken from the main scene in Awake, so that Push in SendGreet and PopAsync in
    /// ShowGreetingResultWindow work on one shared stack.
    /// </summary>
    DarkenStack darken;

    public event Action OnCanceled = () => {};
    public event Action<string> OnConfirmed = _ => {};

    public string defaultMessage = string.Empty;
    /// <summary>
    /// Set after a greeting is sent and cleared only by the result window's button, so repeated
    /// commit clicks send one request per reply.
    /// </summary>
    bool sent;

    List<t_MypageData> currentTargets;
    /// <summary>
    /// Static, so it is shared by every instance. CheckSameGuildPlayers spins while it is true, and
    /// ReceiveResultOfSameGuildPlayers clears it.
    /// </summary>
    static bool waitToCheckSameGuild;
    List<CharacterUID> sameGuildPlayers;
    static float offsetZforGreetingWindow = MypageWindow.offsetZforChild - 10;
    static float offsetZforResultWindow = offsetZforGreetingWindow - 10;

    public Task<SendGreetingDialog> InstantiateShowAsync(GameObject parent, IEnumerable<t_MypageData> targets, string defaultMessage)
    {
        var o = this.InstantiateAsChildOf(parent);
        o.defaultMessage = defaultMessage;
        // Drops the player's own character from the rows and from the send list. The guild check
        // and the relation fetch below still get the unfiltered targets.
        o.currentTargets = targets.Where(x => x.m_cuid != COwnPlayerData.Instance.Uid).ToList();
        var grid = o.FindChildAs<UIGrid>("Scroll", "Grid");
        // The coroutine runs on this instance, not on the copy o, so its reply fills
        // this.sameGuildPlayers. The lambda below reads that same field.
        var checkSameGuildPlayersTask = new Task(CheckSameGuildPlayers(targets.ToList()));
        checkSameGuildPlayersTask.OnComplete(__ =>
        {
            // サーバーから情報を取ってくる。
            MyPageData.Instance.FetchRelationsAsync(targets.Select(m => m.m_cuid))
                .OnComplete(t =>
                {
                    // フレンドかどうかの情報を加える
                    foreach (var m in o.currentTargets)
                    {
                        // Both colors are looked up again for each row. A guild member gets the
                        // guild color even when it is also a friend, a friend gets the friend
                        // color, and anyone else is white.
                        var highlightColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_Friend);
                        var sameGuildColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_GuildMember);
                        var isSameGuildPlayer = sameGuildPlayers.Any(cuid => cuid == m.m_cuid);
                        // GetOrDefault gives the default relation for a target missing from the
                        // fetched result, so that target is not shown as a friend.
                        var isFriend = t.Result.GetOrDefault(m.m_cuid) == Relation.friendship;
                        var item = _greetTargetPlayerPrefab.InstantiateAsChildOf(grid).RemovePanel();
                        var nameLabel = item.FindChildAs<UISysFontLabel>("NameLabel");
                        nameLabel.Text = m.m_name;
                        nameLabel.color = isSameGuildPlayer ? sameGuildColor : isFriend ? highlightColor : Color.white;
                        item.FindChildAs<UISysFontLabel>("LevelLabel").Text = "Lv" + m.m_level;                        
                    }
                    grid.Reposition();
                })
                .RunInGlobalContext();
        });
        checkSameGuildPlayersTask.RunInGlobalContext();
        // Returns without waiting for the guild check or the relation fetch, so the dialog can
        // open with an empty grid that fills in later.
        return o.OpenDialogAsync(offsetZforGreetingWindow);
    }

    void Awake()
    {
        darken = MainScene.Instance.Darken;

        CGmClCli.Instance.OnRecvGmsvGreetsReply += OnGreetsReply;

        UIClickListener.Get(this.FindChildObject("CommitButton")).onClick = _ => {
            SendGreet();
        };
        UIClickListener.Get(this.FindChildObject("CancelButton")).onClick = _ => {
            OnCanceled();
            this.CloseDestroyDialogBackground();
        };
    }

    void Start()
    {
        inputField.text = defaultMessage;
        // The validator returns '\0' to reject a typed character once the current text is longer
        // than maxChars + 1. Otherwise it passes the character through.
        inputField.validator = (text, next) => text.Length <= inputField.maxChars + 1 ? next : '\0';
    }
    
    private void OnDestroy()
    {
        // Clears the darken layer in case the dialog is destroyed while a send is still waiting
        // for a reply.
        darken.Clear();

        CGmClCli.Instance.OnRecvGmsvGreetsReply -= OnGreetsReply;
    }

    void OnGreetsReply(GmsvGreetsReply r)
    {
        var strings = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
        // Each known result shows its own system message. A result not tested here shows no
        // window, so the darken layer stays pushed and sent stays true.
        if (r.m_results == e_GreetResult.GreetWithSuccess) {
            ShowGreetingResultWindow(strings.GetString(new MessageDataId(110, 1, 6)));
            return;
        }
        if (r.m_results == e_GreetResult.NoMoyaiResidence) {
            ShowGreetingResultWindow(strings.GetString(new MessageDataId(110, 1, 7)));
            return;
        }
        if (r.m_results == e_GreetResult.OverLimitCharacters) {
            // Fills the message's placeholder with the character count of the message echoed back
            // in the reply.
            ShowGreetingResultWindow(string.Format(strings.GetString(new MessageDataId(110, 1, 4)), r.m_message.Count()));
            return;
        }
        if (r.m_results == e_GreetResult.TooManyTargets) {
            ShowGreetingResultWindow(strings.GetString(new MessageDataId(110, 1, 8)));
            return;
        }
        if (r.m_results == e_GreetResult.Unknown) {
            ShowGreetingResultWindow(strings.GetString(new MessageDataId(110, 1, 5)));
        }
    }

    void ShowGreetingResultWindow(string text)
    {
        // Pops the layer pushed by SendGreet before the result window is created on top of this
        // dialog.
        darken.PopAsync().ContinueWithTask(() =>
        {
            return CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam
            {
                parent = gameObject,
                offsetZ = offsetZforResultWindow,
                mainText = text,
                buttons = new[]
                {
                    new CommonWindow.ButtonCreateParam
                    {
                        text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 1, 0)),
                        onButtonClicked = w => {
                            // Closes the result window and then this dialog. sent is reset so a
                            // new greeting can be sent.
                            w.CloseDestroyDialogBackground();
                            this.CloseDestroyDialogAsync();
                            sent = false;
                        }
                    }
                }.ToList(),
            });
        })
        .Start(new CoroutineRunner(this));
    }

    void SendGreet()
    {
        if (sent) {
            return;
        }
        var text = inputField.text;
        // Checked on the client before any request goes out. For example, a 35-character text
        // shows the over-limit message with 35, does not push the darken layer and leaves sent
        // false.
        if (text.Length > 30) {
            CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam
            {
                parent = gameObject,
                offsetZ = offsetZforResultWindow,
                mainText = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(110, 1, 4)), text.Length),
                title = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 1, 0)),
                buttons = new[]
                {
                    new CommonWindow.ButtonCreateParam
                    {
                        text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 1, 0)),
                        onButtonClicked = w => {
                            w.CloseDestroyDialogBackground();
                        }
                    }
                }.ToList(),
            }).Start(new CoroutineRunner(this));
            return;
        }
        darken.Push();
        // Counts as a public greeting when no checkbox is assigned.
        var isPrivateMessage = null != privateMessageCheckbox && privateMessageCheckbox.isChecked;

        CGmClCli.Instance.sendGmsvGreets(new GmsvGreets {
            m_peerCUID = currentTargets.Select(x => x.m_cuid).ToArray(),
            m_message = text,
            m_privateFlag = isPrivateMessage,
        });
        sent = true;
    }

    void ResetEventHandler()
    {
    }

    IEnumerator<List<t_MypageData>> CheckSameGuildPlayers(List<t_MypageData> list)
    {
        // 応答を待機する
        waitToCheckSameGuild = true;

        // 応答を受け取るのに必要な処理を行う
        CGmClCli.Instance.OnRecvGmsvResultOfSameGuildPlayers += ReceiveResultOfSameGuildPlayers;
        // The handler is attached before the request is sent, so a reply that arrives at once is
        // still caught.
        CGmClCli.Instance.sendGmsvRequestToCheckSameGuildForPlayers(new GmsvRequestToCheckSameGuildForPlayers {
            players = list.Select(x => x.m_cuid).ToArray()
        });
        // Yields one frame at a time until the reply handler clears the flag. With no reply, the
        // task never completes and the grid is never filled.
        while (waitToCheckSameGuild)
        {
            yield return null;
        }
    }

    private void ReceiveResultOfSameGuildPlayers(GmsvResultOfSameGuildPlayers param) {
        // Detaches itself so that each request takes in only one reply.
        CGmClCli.Instance.OnRecvGmsvResultOfSameGuildPlayers -= ReceiveResultOfSameGuildPlayers;
        this.sameGuildPlayers = param.players.ToList();
        waitToCheckSameGuild = false;
    }
}
