/*
 * Requests the current page of received invitations and rebuilds the scroll list from the reply.
 * RequestUpdateList attaches the result handler, sends the page request and darkens the screen.
 * The handler clears the wait and sets the paging and count. It then fetches each inviter's page
 * data, then their friend relations, before adding the rows.
 */
using System.Linq;
using SolteRex;
using UnityEngine;

/// <summary>
/// Tab of the guild invitation window listing the invitations this player has received; each row
/// can be accepted or declined, or opens the inviting guild, its members or the inviter's page.
/// </summary>
public class GuildInvitationListInviteView : GuildInvitationListViewBase
{
    void Start()
    {
        // Changing page requests that page from the server again.
        _scrollList.OnChangedPage += x => UpdateList();
    }

    protected override void RequestUpdateList()
    {
        if (CGmClCli.Instance == null) return;
        // The handler is attached before sending so that the reply reaches this view.
        GmClCliAction(isAttach: true);
        CGmClCli.Instance.sendGmsvGuildInvitationMessageListRequest(new GmsvGuildInvitationMessageListRequest { page = (uint)_scrollList.CurrentPage });
        _common.Waiter.Darken();
    }

    void RecvGmsvGuildInvitationMessageListResult(GmsvGuildInvitationMessageListResult param)
    {
        _common.WaiterClear();
        _scrollList.Clear();
        _scrollList.MaxCount = (int)param.total;
        _scrollList.MaxPerPage = (int)param.maxPerPage;
        _invitationNum.Text = param.total.ToString();
        ListEmpty = param.total == 0;
        // A total of 0 leaves the list cleared and marked empty, with no further fetches.
        if (param.total == 0) return;

        var uids = param.invitationMessages.Select(m => m.fromCharacterUID).ToList();
        // Relations are fetched only after the page data has arrived, and the rows are built
        // inside the second callback, so both results are ready when each row is filled.
        MyPageData.Instance.FetchMypageDataAsync(uids).OnComplete(mr =>
        MyPageData.Instance.FetchRelationsAsync(uids).OnComplete(t =>
        {
            var color = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.YELLOW_COLOR);
            foreach (var m in param.invitationMessages)
            {
                var item = _scrollList.AddChild<GuildInviteListItem>(_listItemPrefab);
                item.RemovePanel();
                item.GuildName = m.fromGuildName;
                item.SetGuildMemberNum(m.fromGuildMemberNum, m.fromGuildmemberMaxNum);
                item.PlayerInfo = mr.Result[m.fromCharacterUID];
                // Inviters who are friends get the yellow common colour; anyone else, including an
                // inviter with no relation entry, gets white.
                item.PlayerNameColor = t.Result.GetOr(m.fromCharacterUID, Relation.notFriend) == Relation.friendship ? color : Color.white;
                item.InvitationMessage = m.message;
                item.InvitationDate = m.date;
                // Accepting or declining reloads the list afterwards through UpdateList.
                item.OnClickAgree += () => GuildInvitationWindow.OpenInvitationAssentWindow(m.fromGuildID, m.fromCharacterUID,
                    _common.GetMessage(GuildUseMessageId.MessageID.InvitationAssentWindowMessage), CautionMessage(), UpdateList);
                item.OnClickPending += () => GuildInvitationWindow.OpenInvitationRejectWindow(m.fromGuildID, m.fromCharacterUID, UpdateList);
                item.OnClickGuildName += () => ShowGuildDetail(m.fromGuildID);
                item.OnClickGuildMembers += () => ShowGuildMember(m.fromGuildID);
                item.OnClickPlayerName += () => ShowPlayerPage(m.fromCharacterUID);
            }
        }).RunInGlobalContext()).Start(new CoroutineRunner(this));
    }

    /// <summary>ギルド加入中なら脱退の注意 (ギルドマスターは専用の文言)</summary>
    string CautionMessage()
    {
        // No cached guild, or a guild UID of 0, means the player is in no guild, so no caution
        // text is shown.
        if (!_guildCache || _guildCache.guildData.guildUID == 0) return string.Empty;
        return _common.GetMessage(_guildCache.guildData.guildMasterID == COwnPlayerData.Instance.Uid
            ? GuildUseMessageId.MessageID.InvitationAssentWindowCautionMessageGuildMaser
            : GuildUseMessageId.MessageID.InvitationAssentWindowCautionMessage);
    }

    public override void GmClCliAction(bool isAttach)
    {
        if (null == CGmClCli.Instance) return;
        // Removing first keeps the handler from being attached twice; passing false only detaches
        // it.
        CGmClCli.Instance.OnRecvGmsvGuildInvitationMessageListResult -= RecvGmsvGuildInvitationMessageListResult;
        if (isAttach) CGmClCli.Instance.OnRecvGmsvGuildInvitationMessageListResult += RecvGmsvGuildInvitationMessageListResult;
    }
}
