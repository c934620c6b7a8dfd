/*
 * Fills one row of a dungeon room list and runs the join flow when that row's join button is
 * clicked. SetData stores the room's matching id, dungeon id and pass number, fills the labels and
 * member slots, and starts async lookups that set the leader's name and color. A click darkens the
 * screen and sends a stamina check for the dungeon. The confirm-warp reply then shows one or two
 * yes/no dialogs before an entry check is sent, and a successful check sends the entry request.
 * Reply handlers live on the shared CGmClCli.Instance, and OnDestroy detaches them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

/// <summary>
/// 各行
/// </summary>
public class DungeonRoomListItem : MonoBehaviour
{
    /// <summary>
    /// Inspector-wired references; Awake logs each one that is missing.
    /// </summary>
    [SerializeField]
    UISysFontLabel difficulty;
    [SerializeField]
    UISysFontLabel stamina;
    [SerializeField]
    UISysFontLabel leaderName;
    [SerializeField]
    UISysFontLabel comment;
    /// <summary>
    /// SetData indexes this array by each member's position in roomMembers, so it needs at least as
    /// many slots as the room has members.
    /// </summary>
    [SerializeField]
    GameObject[] members;
    [SerializeField]
    GameObject joinButton;

    /// <summary>
    /// The room's members with the leader moved first; SetData replaces it each time it runs.
    /// </summary>
    List<DungeonRoomMemberInfo> roomMembers = new List<DungeonRoomMemberInfo>();
    MatchingUID muid;
    DungeonId dgid;
    MatchingPassNumber pass;
    /// <summary>
    /// Awake copies this into pass, so a join request carries a pass value even if SetData never
    /// supplied one.
    /// </summary>
    MatchingPassNumber defaultPass = new MatchingPassNumber((uint)9999);
    DungeonRoomList dungeonRoomList;

    // 友好的なフレンド
    private Color? _FriendColor;
    private Color FriendColor
    {
        get
        {
            // The nullable cache means the loader is read only on the first access; later reads
            // reuse the stored color.
            _FriendColor = _FriendColor ?? CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_Friend);
            return _FriendColor.Value;
        }
    }

    // ギルドメンバーの色
    private Color? _GuildColor;
    private Color GuildMemberColor
    {
        get
        {
            _GuildColor = _GuildColor ?? CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_GuildMember);
            return _GuildColor.Value;
        }
    }

    /// <summary>
    /// The null checks only log and do not return, so the steps after them still run.
    /// </summary>
    private void Awake()
    {
        if (difficulty == null)
        {
            Debug.LogError("difficulty is null");
        }

        if (stamina == null)
        {
            Debug.LogError("stamina is null");
        }

        if (leaderName == null)
        {
            Debug.LogError("leaderName is null");
        }

        if (comment == null)
        {
            Debug.LogError("comment is null");
        }

        if (members == null)
        {
            Debug.LogError("members is null");
        }

        if (joinButton == null)
        {
            Debug.LogError("joinButton is null");
        }

        pass = defaultPass;

        // The click is taken from the child named "Sprite" under the join button, not from the
        // button object itself.
        UIClickListener.Get(joinButton.transform.FindChild("Sprite").gameObject).onClick += _ => OnClickJoin();
    }

    private void Start()
    {
        this.RemovePanel();
    }

    /// <summary>
    /// リレーションシップ別に色を変える(フレンド, ギルドメンバ)
    /// </summary>
    /// <param name="uid"></param>
    private void ChangeRelationshipsColor(CharacterUID uid)
    {
        // The leader's color is settled in two async steps: friendship sets the friend color and
        // stops here, and anything else goes on to the guild check.
        MyPageData.Instance.FetchRelationsAsync(uid).OnComplete(r =>
        {
            // A uid missing from the result counts as Relation.notFriend, which falls through to the
            // guild check.
            var relation = r.Result.GetOr(uid, Relation.notFriend);
            if (relation == Relation.friendship)
            {
                leaderName.color = FriendColor;
                return;
            }

            ChangeGuildMemberColor(uid);
        }).Start(new CoroutineRunner(this));
    }

    /// <summary>
    /// ギルドメンバなら色を変える
    /// </summary>
    /// <param name="uid"></param>
    private void ChangeGuildMemberColor(CharacterUID uid)
    {
        // A guild member gets the guild color; anyone else is reset to white, so a color left over
        // from an earlier leader does not remain.
        GuildCache.Load().OnComplete(g =>
        {
            if (g.Result.guildData.getGuildMember(uid) != null)
            {
                leaderName.color = GuildMemberColor;
            }
            else
            {
                leaderName.color = Color.white;
            }
        }).Start(new CoroutineRunner(this));
    }

    /// <summary>
    /// CharacterUIDからキャラクター名を設定
    /// </summary>
    /// <param name="uid"></param>
    private void SetCharcterNameFromCUID(CharacterUID uid)
    {
        // The name label keeps its previous text until the fetch completes.
        MyPageData.Instance.FetchMypageDataAsync(uid).OnComplete(r => { leaderName.Text = r.Result.m_name; }).Start(new CoroutineRunner(this));
    }

    public void SetData(DungeonRoomInfo info, MatchingPassNumber passNumber, DungeonRoomList _dungeonRoomList)
    {
        // CreateBasicDialog later uses this reference to refresh the list, so SetData must run
        // before any join reply can arrive.
        dungeonRoomList = _dungeonRoomList;
        muid = info.muid;
        dgid = info.dungeonID;
        pass = passNumber;

        // 内容の更新
        difficulty.Text = DungeonRoomMessageId.GetMessage((e_DungeonRoomListDifficulty)AreaMapDataLoader.Instance.Dungeons[info.dungeonID].Difficulty);
        stamina.Text = info.stamina.ToString();
        var leader = info.members.FirstOrDefault(x => x.isLeader);
        // When no member is flagged as leader, the name and color stay as they were.
        if (leader != null)
        {
            ChangeRelationshipsColor(leader.cuid);
            SetCharcterNameFromCUID(leader.cuid);
        }

        comment.Text = info.comment;
        // Sorting a bool in descending order puts true first, and LINQ ordering is stable, so [A,
        // B(leader), C] becomes [B, A, C].
        roomMembers = info.members.OrderByDescending(x => x.isLeader).ToList(); // リーダーからコンテンツに入れていく

        // Only the first roomMembers.Count slots are written; with 2 members and 4 slots, slots 2
        // and 3 are left untouched.
        for (int i = 0; i < roomMembers.Count; i++)
        {
            members[i].GetComponentInChildren<UISysFontLabel>().Text = roomMembers[i].level.ToString();
            var classIcon = members[i].transform.FindChild("ClassIcon").gameObject;
            classIcon.SetActive(true);
            // The member's class value indexes classIconNo to choose the sprite state.
            classIcon.GetComponent<UIStateSprite>().State = CharStatusExtensions.classIconNo[roomMembers[i].eClass];
        }
    }

    /// <summary>
    /// 「参加」押下時
    /// </summary>
    private void OnClickJoin()
    {
        // 通信系アンロック設定
        // 通信待機ダイアログ表示
        MainScene.Instance.Darken.Push();
        // Plain assignment replaces any earlier handler, so the confirm reply goes to the row
        // clicked most recently. It is set before the send so the reply has a handler when it
        // arrives.
        CGmClCli.Instance.OnRecvGmsvConfirmWarpToDungeonLobby = RecvGmsvConfirmWarpToDungeonLobby;
        CGmClCli.Instance.sendGmsvHaveNeedfulStaminaOfSelectedDungeon(new GmsvHaveNeedfulStaminaOfSelectedDungeon() { m_dungeonId = dgid });
    }

    /// <summary>
    /// ダンジョンロビーに入るか確認のボックスを受け取った時の処理
    /// </summary>
    /// <param name="message"></param>
    private void RecvGmsvConfirmWarpToDungeonLobby(GmsvConfirmWarpToDungeonLobby message)
    {
        //通信系アンロック解除
        //通信待機ダイアログ解除
        MainScene.Instance.Darken.Pop();

        // Sending the entry check happens only after the player agrees. It darkens the screen
        // again, which OnRecvEntryCheck undoes, and registers both reply handlers first.
        Action onConfirm = () =>
        {
            // 通信系アンロック設定
            // 通信待機ダイアログ表示
            MainScene.Instance.Darken.Push();

            CGmClCli.Instance.OnRecvGmsvReplyDungeonRoomEntryCheck = OnRecvEntryCheck;
            CGmClCli.Instance.OnRecvGmsvReplyDungeonRoomEntry = OnRecvEntry;
            CGmClCli.Instance.sendGmsvRequestDungeonRoomEntryCheck(new GmsvRequestDungeonRoomEntryCheck()
            {
                matchingUID = muid,
                dungeonID = dgid,
                passNumber = pass,
            });
        };

        // The darkening was already removed, so choosing no simply leaves the list usable with
        // nothing sent.
        Basic2ButtonDialog.CreateSimpleYesNoDialog(
            DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.CaptionConfirm),
            DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.ConfirmJoin),
            500f,
            () =>
            {
                // When the server asks for a caution, a second yes/no dialog must also be accepted
                // before onConfirm runs.
                if (message.showCautionDialog)
                {
                    Basic2ButtonDialog.CreateSimpleYesNoDialog(
                        DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.CaptionConfirm),
                        DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.CautionMessage),
                        500f,
                        onConfirm);
                    return;
                }

                onConfirm();
            });
    }

    /// <summary>
    /// VP支払い確認 受取時の処理
    /// </summary>
    /// <param name="param"></param>
    void RecvGmsvStaminaPaymentInformation(GmsvStaminaPaymentInformation param)
    {
        //ダイアログ表示
        var status = new UIAPRecovery();
        // Shows the VP payment confirmation through a new UIAPRecovery, then removes the
        // darkening.
        status.ConfirmPayVP(param);

        //通信系アンロック解除
        //通信待機ダイアログ解除
        MainScene.Instance.Darken.Pop();
    }

    /// <summary>
    /// AP回復確認 受取時の処理
    /// </summary>
    /// <param name="param"></param>
    void RecvGmsvConfirmUseAPPotion(GmsvConfirmUseAPPotion param)
    {
        //ダイアログ表示
        var status = new UIAPRecovery();
        // The flag is set before ConfirmUseAPPotion is called.
        status.waitUpdatingStamina = true;
        status.ConfirmUseAPPotion(param);

        //通信系アンロック解除
        //通信待機ダイアログ解除
        MainScene.Instance.Darken.Pop();
    }

    /// <summary>
    /// スタミナ最大値オーバー 受取時の処理
    /// </summary>
    /// <param name="param"></param>
    void RecvGmsvOverMaxStamina(GmsvOverMaxStamina param)
    {
        //通信系アンロック解除
        //通信待機ダイアログ解除
        MainScene.Instance.Darken.Pop();
    }

    /// <summary>
    /// ダイアログ作成
    /// </summary>
    /// <param name="body"></param>
    private void CreateBasicDialog(string body)
    {
        // Pressing OK closes the dialog and reloads the room list through the dungeonRoomList
        // stored by SetData.
        var dialog = BasicDialog.Instantiate(510);
        dialog.Setup(
            DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.CaptionCaution),
            body,
            DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.ButtonOk),
            _ =>
            {
                dialog.Close();
                dungeonRoomList.RefreshRoomList();
            }
        );
    }

    /// <summary>
    /// チェック要求受取時
    /// </summary>
    /// <param name="param"></param>
    private void OnRecvEntryCheck(GmsvReplyDungeonRoomEntryCheck param)
    {
        // On success the room key from the reply is sent back with the dungeon id as the entry
        // request. Each listed error maps to a message dialog, and a result not listed shows
        // nothing.
        switch (param.result)
        {
            case e_ReplyEntryDungeonRoom.SUCCESS:
                CGmClCli.Instance.sendGmsvRequestDungeonRoomEntry(new GmsvRequestDungeonRoomEntry()
                {
                    dungeonRoomKey = param.dungeonRoomKey,
                    dungeonID = dgid,
                });
                break;

            case e_ReplyEntryDungeonRoom.ERROR_DISAGREEMENT_PASSNUMBER:
                CreateBasicDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.NoMatchPasswordError));
                break;

            case e_ReplyEntryDungeonRoom.ERROR_QUALIFICATION_NOT_REACHED_LIGHT_LUCK:
            case e_ReplyEntryDungeonRoom.ERROR_QUALIFICATION_NOT_REACHED_STATUS:
                CreateBasicDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.UnqualifiedJoinError));
                break;

            case e_ReplyEntryDungeonRoom.ERROR_MEMBER_OVER:
                CreateBasicDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.FillRoomError));
                break;

            case e_ReplyEntryDungeonRoom.ERROR_NOT_ROOM:
                CreateBasicDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.NoExistRoomError));
                break;

            case e_ReplyEntryDungeonRoom.ERROR_ERASED_MATCHING:
            case e_ReplyEntryDungeonRoom.ERROR_UNKNOWN:
            case e_ReplyEntryDungeonRoom.ERROR_LIMIT_LEVEL:
            case e_ReplyEntryDungeonRoom.ERROR_QUEST_CENTER_CONDITION:
                CreateBasicDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.UnknownError));
                break;
        }

        // The darkening is removed for every result, success included, before any entry reply
        // arrives.
        MainScene.Instance.Darken.Pop();
    }

    /// <summary>
    /// ルーム参加メッセージ受取
    /// </summary>
    /// <param name="param"></param>
    private void OnRecvEntry(GmsvReplyDungeonRoomEntry param)
    {
        switch (param.result)
        {
            case e_ReplyEntryDungeonRoom.SUCCESS:
                break;

            case e_ReplyEntryDungeonRoom.ERROR_DISAGREEMENT_PASSNUMBER:
                break;

            case e_ReplyEntryDungeonRoom.ERROR_QUALIFICATION_NOT_REACHED_STATUS:
                break;

            case e_ReplyEntryDungeonRoom.ERROR_QUALIFICATION_NOT_REACHED_LIGHT_LUCK:
                break;

            case e_ReplyEntryDungeonRoom.ERROR_MEMBER_OVER:
                break;

            case e_ReplyEntryDungeonRoom.ERROR_NOT_ROOM:
                break;

            case e_ReplyEntryDungeonRoom.ERROR_ERASED_MATCHING:
                break;

            case e_ReplyEntryDungeonRoom.ERROR_LIMIT_LEVEL:
                break;
        }
    }

    private void OnDestroy()
    {
        // The confirm handler is removed with -=, while the other two are set to null, which
        // clears them whichever object registered them.
        CGmClCli.Instance.OnRecvGmsvConfirmWarpToDungeonLobby -= RecvGmsvConfirmWarpToDungeonLobby;
        CGmClCli.Instance.OnRecvGmsvReplyDungeonRoomEntryCheck = null;
        CGmClCli.Instance.OnRecvGmsvReplyDungeonRoomEntry = null;
    }
}
