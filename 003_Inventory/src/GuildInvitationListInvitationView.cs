/*
 * Shows the guild's pending invitations in the Invitation tab. RequestUpdateList attaches the
 * result handler, requests the current page and darkens the screen. The result clears the waiter,
 * sizes the list and fills the count and member labels. For a non-empty page it fetches the
 * invited characters' my-page data, then their relations, and only then creates one
 * GuildInvitationListItem per invitation. GmClCliAction always removes the handler first, so
 * repeated attaches leave a single subscription.
 */
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

public class GuildInvitationListInvitationView : GuildInvitationListViewBase
{
    [SerializeField] UISysFontLabel _maximumInvitationLabel;
    [SerializeField] UISysFontLabel _guildMemberLabel;

    void Start()
    {
        // The maximum-invitation label is hidden from the start.
        _maximumInvitationLabel.enabled = false;
        _scrollList.OnChangedPage += x => ChangedPage();
    }

    protected override void RequestUpdateList()
    {
        if (CGmClCli.Instance != null)
        {
            // The handler is attached before sending so the reply is not missed.
            GmClCliAction(isAttach: true);
            GmsvGuildInvitationListRequest param = new GmsvGuildInvitationListRequest();
            param.page = (uint)_scrollList.CurrentPage;
            CGmClCli.Instance.sendGmsvGuildInvitationListRequest(param);
            // Stays darkened until the result handler calls WaiterClear.
            _common.Waiter.Darken();
        }
    }

    void RecvGmsvGuildInvitationListResult(GmsvGuildInvitationListResult param)
    {
        _common.WaiterClear();

        _scrollList.Clear();
        _scrollList.MaxCount = (int)param.total;
        _scrollList.MaxPerPage = (int)param.maxPerPage;

        _invitationNum.Text = param.total.ToString();

        // Shows current members over the guild maximum, for example "12/30".
        _guildMemberLabel.Text = string.Format("{0}/{1}", _guildCache.guildData.GuildMemberNum(), _guildCache.guildData.guildInfo.memberMaxNum);

        // Zero invitations sets ListEmpty and creates no items.
        if (param.total == 0)
        {
            ListEmpty = true;
            return;
        }

        ListEmpty = false;

        // 名前を取得する 相手キャラ
        List<CharacterUID> uids = param.invitations.Select(m => m.toCharacterUID).ToList();
        MyPageData.Instance.FetchMypageDataAsync(uids).OnComplete(mr => {
            RefreshListItems(param, mr.Result);
        }).Start(new CoroutineRunner(this));
    }

    void RefreshListItems(GmsvGuildInvitationListResult param, Dictionary<CharacterUID, t_MypageData> members)
    {
        // 相手キャラのrelationを取得する
        List<CharacterUID> uids = param.invitations.Select(m => m.toCharacterUID).ToList();
        // The relation fetch runs after the my-page fetch and is started with RunInGlobalContext
        // rather than a runner on this view.
        MyPageData.Instance.FetchRelationsAsync(uids).OnComplete(t => {
            Color color = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.YELLOW_COLOR);
            foreach (var invitation in param.invitations)
            {
                var item = _scrollList.AddChild<GuildInvitationListItem>(_listItemPrefab);
                item.RemovePanel();
                // The indexer requires every invited UID to be present in members.
                item.PlayerInfo = members[invitation.toCharacterUID];
                item.InvitationDate = invitation.date;
                // GetOr falls back to notFriend for a missing UID; friends get yellow names,
                // everyone else white.
                item.PlayerNameColor = t.Result.GetOr(invitation.toCharacterUID, Relation.notFriend) == Relation.friendship ? color : Color.white;
                // Since C# 5 each foreach iteration has its own invitation variable, so each
                // item's handlers use that item's UID.
                item.OnClickPlayerName += () => ShowPlayerPage(invitation.toCharacterUID);
                item.OnDelete += () => {
                    // UpdateList is handed to the cancel window so the list reloads afterwards.
                    GuildInvitationWindow.OpenInvitationCancelWindow(invitation.toCharacterUID, UpdateList);
                };
                // 自分が作った招待またはギルドマスターならキャンセルボタン表示
                if (invitation.fromCharacterUID == COwnPlayerData.Instance.Uid || (_guildCache && _guildCache.guildData.guildMasterID == COwnPlayerData.Instance.Uid))
                {
                    item.DeleteButtonIsActive = true;
                }
                else
                {
                    item.DeleteButtonIsActive = false;
                }
            }
        }).RunInGlobalContext();
    }

    public override void GmClCliAction(bool isAttach)
    {
        if (null == CGmClCli.Instance) { return; }

        // Removing before adding keeps at most one subscription however often this is called.
        CGmClCli.Instance.OnRecvGmsvGuildInvitationListResult -= this.RecvGmsvGuildInvitationListResult;
        if (isAttach)
        {
            CGmClCli.Instance.OnRecvGmsvGuildInvitationListResult += this.RecvGmsvGuildInvitationListResult;
        }
    }

    void ChangedPage()
    {
        // Reloads the list for the page now selected.
        UpdateList();
    }
}
